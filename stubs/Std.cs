/*
 * Stand-in for the C++ standard library types that the program's declarations name.
 */
using System;
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>std::string as MSVC laid it out: inline buffer or heap pointer at 0, size +16, capacity +20.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)] internal struct NarrowString { }
    /// <summary>std::wstring: the same layout, inline capacity 7.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)] internal struct WideString { }
    /// <summary>An iterator's base: its container proxy and the next iterator on that proxy.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)] internal struct _Iterator_base12 { }
    /// <summary>std::ostream, as PrintSelf receives it.</summary>
    internal struct ostream { }
    /// <summary>std::string (the same 24 bytes as NarrowString): text or its pointer, size +16, capacity +20.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    internal unsafe struct fy
    {
        [FieldOffset(0)] public int dynBuf;
        [FieldOffset(16)] public uint dynSize;
        [FieldOffset(20)] public uint bufSize;
    }
    /// <summary>
    /// basic_streambuf as this stand-in lays it out: eback +4, gptr +8, egptr +12, pbase +16,
    /// pptr +20, epptr +24.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 60)] internal struct basic_streambuf { }
    /// <summary>basic_stringbuf: a streambuf, then the end of the data (+60) and the state (+64).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 68)] internal struct basic_stringbuf { }
    /// <summary>An object holding a std::list at +80: head node, size.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 88)] internal struct mv { }
    /// <summary>A std::list: its head node (next +0, prev +4, value +8) and size.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)] internal struct list { }
    internal struct nl { }
    internal struct nm { }
    internal struct _Bool_struct { }
    internal struct exception { public int _vfptr, _Mywhat, _Mydofree; }
    internal struct _Container_base0 { }
    /// <summary>std::string under the name the math library code gives it: the layout of NarrowString.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)] internal struct basic_string { }
    /// <summary>std::string as the configuration pages step over it in a vector: text or its pointer, size +16, capacity +20, 28 bytes.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 28)] internal struct ce { }
    /// <summary>std::allocator (empty).</summary>
    internal struct allocator { }
}

internal partial class Module1
{
    /// <summary>_Container_base0::_Orphan_all: no iterators are tracked, nothing to do.</summary>
    internal static unsafe partial void _Orphan_all(std._Container_base0* pThis) { }

    /// <summary>_Iterator_base12::operator=: the iterator takes the other's container.</summary>
    internal static unsafe void AssignIterator(std._Iterator_base12* pThis, std._Iterator_base12* _Right)
    {
        *(int*)pThis = *(int*)_Right;
        *(int*)((nint)pThis + 4) = 0;
    }

    /// <summary>basic_string::assign(str, pos, n): at most n characters of _Right from pos.</summary>
    internal static unsafe std.NarrowString* AssignString(std.NarrowString* pThis, std.NarrowString* _Right, uint pos, uint n)
    {
        uint size = *(uint*)((nint)_Right + 16);
        if (pos > size) throw new ArgumentOutOfRangeException(nameof(pos), "invalid string position");
        return (std.NarrowString*)AssignString((std.fy*)pThis, StringPtr(_Right) + pos, Math.Min(n, size - pos));
    }

    static unsafe sbyte* StringPtr(std.NarrowString* s) =>
        *(uint*)((nint)s + 20) >= 16 ? (sbyte*)(nint)(*(int*)s) : (sbyte*)s;

    /// <summary>basic_string::_Tidy(built, newsize): a heap text is freed (keeping newsize characters of it when built), the string is inline again.</summary>
    internal static unsafe void TidyString(std.fy* s, bool built, uint newsize)
    {
        if (s->bufSize >= 16)
        {
            var heap = (sbyte*)s->dynBuf;
            if (built && newsize > 0) Buffer.MemoryCopy(heap, s, 15, Math.Min(newsize, 15u));
            delete(heap);
        }
        s->bufSize = 15;
        s->dynSize = Math.Min(newsize, 15u);
        ((sbyte*)s)[s->dynSize] = 0;
    }

    /// <summary>basic_string::assign(ptr, count): a text longer than the capacity moves to a heap block of capacity (count | 15).</summary>
    internal static unsafe std.fy* AssignString(std.fy* s, sbyte* ptr, uint count)
    {
        var text = new byte[count];
        Marshal.Copy((IntPtr)ptr, text, 0, (int)count);
        if (count > s->bufSize)
        {
            if (s->bufSize >= 16) delete((void*)s->dynBuf);
            s->bufSize = count | 15;
            *(int*)s = (int)@new((count | 15) + 1);
        }
        sbyte* dest = StringPtr((std.NarrowString*)s);
        Marshal.Copy(text, 0, (IntPtr)dest, (int)count);
        dest[count] = 0;
        s->dynSize = count;
        return s;
    }

    /// <summary>basic_string::assign(str, pos, n) under the name the math library code calls.</summary>
    internal static unsafe std.basic_string* AssignString(std.basic_string* s, std.basic_string* _Right, uint pos, uint n) =>
        (std.basic_string*)AssignString((std.NarrowString*)s, (std.NarrowString*)_Right, pos, n);

    /// <summary>allocator&lt;char&gt;::allocate.</summary>
    internal static unsafe sbyte* allocate(uint count, int hint) => (sbyte*)@new(count);

    static unsafe sbyte* StreamPtr(std.basic_streambuf* b, int offset) => (sbyte*)*(int*)((byte*)b + offset);
    internal static unsafe sbyte* eback(std.basic_streambuf* b) => StreamPtr(b, 4);
    internal static unsafe sbyte* gptr(std.basic_streambuf* b) => StreamPtr(b, 8);
    internal static unsafe sbyte* egptr(std.basic_streambuf* b) => StreamPtr(b, 12);
    internal static unsafe sbyte* pptr(std.basic_streambuf* b) => StreamPtr(b, 20);
    internal static unsafe sbyte* epptr(std.basic_streambuf* b) => StreamPtr(b, 24);

    /// <summary>basic_streambuf::setg(first, next, last).</summary>
    internal static unsafe void setg(std.basic_streambuf* b, sbyte* first, sbyte* next, sbyte* last)
    {
        *(int*)((byte*)b + 4) = (int)first;
        *(int*)((byte*)b + 8) = (int)next;
        *(int*)((byte*)b + 12) = (int)last;
    }

    /// <summary>basic_streambuf::setp(first, last).</summary>
    internal static unsafe void setp(std.basic_streambuf* b, sbyte* first, sbyte* last) => setp(b, first, first, last);

    /// <summary>basic_streambuf::setp(first, next, last).</summary>
    internal static unsafe void setp(std.basic_streambuf* b, sbyte* first, sbyte* next, sbyte* last)
    {
        *(int*)((byte*)b + 16) = (int)first;
        *(int*)((byte*)b + 20) = (int)next;
        *(int*)((byte*)b + 24) = (int)last;
    }

    /// <summary>list::clear: every node but the head goes; the head links to itself.</summary>
    internal static unsafe void ListClear(std.mv* list)
    {
        int head = *(int*)list;
        if (head == 0) return;
        for (int node = *(int*)head; node != head && node != 0;)
        {
            int next = *(int*)node;
            delete((void*)node);
            node = next;
        }
        *(int*)head = head;
        *(int*)(head + 4) = head;
        *(int*)((byte*)list + 4) = 0;
    }

    /// <summary>The list's storage goes: its head node.</summary>
    internal static unsafe void ListFreeHeadNode(std.list* list)
    {
        delete((void*)*(int*)list);
        *(int*)list = 0;
    }

    /// <summary>The base destructor that the derived one ends in: nothing of its own to release.</summary>
    internal static unsafe void mpy(std.nm* a) { }
}
