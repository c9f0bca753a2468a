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
    internal struct gd { }
    internal struct exception { public int _vfptr, _Mywhat, _Mydofree; }
    internal struct _Container_base0 { }
}

internal partial class Module1
{
    /// <summary>_Iterator_base12::operator=: the iterator takes the other's container.</summary>
    internal static unsafe void AssignIterator(std._Iterator_base12* pThis, std._Iterator_base12* _Right)
    {
        *(int*)pThis = *(int*)_Right;
        *(int*)((nint)pThis + 4) = 0;
    }

    /// <summary>
    /// basic_string::assign(str, pos, n): at most n characters of _Right from pos; a text longer
    /// than the capacity moves to a heap block of capacity (length | 15).
    /// </summary>
    internal static unsafe std.NarrowString* AssignString(std.NarrowString* pThis, std.NarrowString* _Right, uint pos, uint n)
    {
        uint size = *(uint*)((nint)_Right + 16);
        if (pos > size) throw new ArgumentOutOfRangeException(nameof(pos), "invalid string position");
        uint count = Math.Min(n, size - pos);
        byte[] text = new byte[count];
        Marshal.Copy((nint)StringPtr(_Right) + (nint)pos, text, 0, (int)count);
        uint capacity = *(uint*)((nint)pThis + 20);
        if (count > capacity)
        {
            if (capacity >= 16) delete((void*)(nint)(*(int*)pThis));
            *(int*)((nint)pThis + 20) = (int)(count | 15);
            *(int*)pThis = (int)@new((count | 15) + 1);
        }
        sbyte* dest = StringPtr(pThis);
        Marshal.Copy(text, 0, (nint)dest, (int)count);
        dest[count] = 0;
        *(int*)((nint)pThis + 16) = (int)count;
        return pThis;
    }

    static unsafe sbyte* StringPtr(std.NarrowString* s) =>
        *(uint*)((nint)s + 20) >= 16 ? (sbyte*)(nint)(*(int*)s) : (sbyte*)s;
}
