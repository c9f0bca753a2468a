/*
 * Stand-in for the C runtime (MSVCR100 and the mixed-mode CRT start-up) under Mono.
 * Every block the program can reach through an int lies in one low arena below 2 GB, so the
 * 32-bit layouts of the decompiled code keep working in a 64-bit process. Main runs the CRT
 * start-up: the program's global initializers (__xc_a), then the MFC stand-in's WinMain.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    const int ArenaSize = 1 << 29;
    static readonly object arenaLock = new object();
    static nint arenaBase, arenaNext;
    static readonly Dictionary<int, Stack<nint>> freeBlocks = new Dictionary<int, Stack<nint>>();

    [DllImport("libc", EntryPoint = "mmap")]
    static extern nint mmap(nint addr, nuint length, int prot, int flags, int fd, nint offset);

    /// <summary>
    /// Reserves the arena once: MAP_32BIT on x86-64, a low address hint elsewhere. Pages are
    /// committed lazily (MAP_NORESERVE), so the reservation costs nothing until used.
    /// </summary>
    static void ArenaInit()
    {
        const int PROT_RW = 3, MAP_PRIVATE_ANON = 0x22, MAP_NORESERVE = 0x4000, MAP_32BIT = 0x40;
        bool x64 = RuntimeInformation.ProcessArchitecture == Architecture.X64;
        nint p = mmap(x64 ? 0 : 0x10000000, ArenaSize, PROT_RW,
                      MAP_PRIVATE_ANON | MAP_NORESERVE | (x64 ? MAP_32BIT : 0), -1, 0);
        if (p == -1 || p == 0 || (long)p + ArenaSize > int.MaxValue)
            throw new OutOfMemoryException("no low arena below 2 GB");
        arenaBase = arenaNext = p;
    }

    /// <summary>Size classes: multiples of 16 up to 4 KB, powers of two above.</summary>
    static int SizeClass(uint size)
    {
        if (size <= 4096) return (int)((size + 15) & ~15u) + 16;
        int c = 8192;
        while (c < size + 16) c <<= 1;
        return c;
    }

    /// <summary>Returns a zeroed block with its size class kept in the 16 bytes before it.</summary>
    internal static unsafe void* ArenaAlloc(uint size)
    {
        int cls = SizeClass(size);
        nint block;
        lock (arenaLock)
        {
            if (arenaBase == 0) ArenaInit();
            if (freeBlocks.TryGetValue(cls, out var stack) && stack.Count > 0)
                block = stack.Pop();
            else
            {
                if (arenaNext + cls > arenaBase + ArenaSize) return null;
                block = arenaNext;
                arenaNext += cls;
            }
        }
        for (long* q = (long*)block, end = (long*)(block + cls); q < end; q++) *q = 0;
        *(int*)block = cls;
        return (byte*)block + 16;
    }

    internal static unsafe void ArenaFree(void* p)
    {
        if (p == null) return;
        nint block = (nint)p - 16;
        lock (arenaLock)
        {
            int cls = *(int*)block;
            if (!freeBlocks.TryGetValue(cls, out var stack)) freeBlocks[cls] = stack = new Stack<nint>();
            stack.Push(block);
        }
    }

    internal static unsafe partial void* malloc(uint size) => ArenaAlloc(size);
    internal static unsafe partial void* calloc(uint number, uint size) => ArenaAlloc(number * size);
    internal static unsafe partial void free(void* memblock) => ArenaFree(memblock);
    internal static unsafe void free(uint memblock) => free((void*)memblock);
    internal static unsafe void delete(int block) => delete((void*)block);

    /// <summary>strcat_s: 0 when the text fits the size with its terminator; else the destination is emptied and ERANGE (34), or EINVAL (22) for a null argument.</summary>
    internal static unsafe int strcat_s(sbyte* dst, uint size, sbyte* src)
    {
        if (dst == null || src == null || size == 0) return 22;
        uint length = (uint)StrLen(dst), added = (uint)StrLen(src);
        if (length + added >= size) { *dst = 0; return 34; }
        Buffer.MemoryCopy(src, dst + length, added + 1, added + 1);
        return 0;
    }
    internal static unsafe void* realloc(void* memblock, uint size)
    {
        if (memblock == null) return ArenaAlloc(size);
        void* moved = ArenaAlloc(size);
        if (moved == null) return null;
        uint kept = (uint)(*(int*)((byte*)memblock - 16) - 16);
        Buffer.MemoryCopy(memblock, moved, size, Math.Min(kept, size));
        ArenaFree(memblock);
        return moved;
    }
    internal static unsafe partial void* @new(uint size) => ArenaAlloc(size);
    /// <summary>Byte by byte, in the direction that keeps an overlap: Mono's Buffer.MemoryCopy does not for short blocks.</summary>
    internal static unsafe partial void* memmove(void* _Dst, void* _Src, uint _Size)
    {
        byte* dest = (byte*)_Dst, src = (byte*)_Src;
        if (dest < src) for (uint i = 0; i < _Size; i++) dest[i] = src[i];
        else for (uint i = _Size; i > 0; i--) dest[i - 1] = src[i - 1];
        return _Dst;
    }

    [DllImport("libc", EntryPoint = "strcasecmp")]
    internal static extern unsafe int _strcmpi(sbyte* string1, sbyte* string2);

    [DllImport("libc")]
    internal static extern unsafe double strtod(sbyte* str, sbyte** endptr);

    internal static double log10(double x) => Math.Log10(x);
    internal static int _isnan(double x) => double.IsNaN(x) ? 1 : 0;
    internal static unsafe void* memcpy(void* dest, void* src, uint count)
    {
        Buffer.MemoryCopy(src, dest, count, count);
        return dest;
    }

    /// <summary>The unwind helper for a throwing constructor: the deleter frees the block.</summary>
    internal static unsafe void ___CxxCallUnwindDelDtor(delegate*<void*, void> deleter, void* block) => deleter(block);

    static readonly Dictionary<int, System.IO.FileStream> files = new Dictionary<int, System.IO.FileStream>();
    static int nextFile = 1;

    /// <summary>fopen: "r", "w" and "a", each with an optional "b" or "+".</summary>
    internal static unsafe partial _iobuf* fopen(sbyte* _FileName, sbyte* _Mode)
    {
        string mode = AnsiString(_Mode).Replace("b", "");
        var fileMode = mode.StartsWith("w") ? System.IO.FileMode.Create
            : mode.StartsWith("a") ? System.IO.FileMode.Append : System.IO.FileMode.Open;
        var access = mode.Contains("+") ? System.IO.FileAccess.ReadWrite
            : mode.StartsWith("r") ? System.IO.FileAccess.Read : System.IO.FileAccess.Write;
        try
        {
            var stream = new System.IO.FileStream(AnsiString(_FileName), fileMode, access);
            lock (files) files[nextFile] = stream;
            return (_iobuf*)nextFile++;
        }
        catch (Exception) { return null; }
    }

    static unsafe System.IO.FileStream FileOf(void* file)
    {
        lock (files) return files.TryGetValue((int)file, out var stream) ? stream : null;
    }

    internal static unsafe partial uint fwrite(void* buffer, uint size, uint count, _iobuf* file)
    {
        var stream = FileOf(file);
        if (stream == null || size == 0) return 0;
        var bytes = new byte[size * count];
        Marshal.Copy((nint)buffer, bytes, 0, bytes.Length);
        stream.Write(bytes, 0, bytes.Length);
        return count;
    }

    internal static unsafe partial uint fread(void* buffer, uint size, uint count, _iobuf* file)
    {
        var stream = FileOf(file);
        if (stream == null || size == 0) return 0;
        var bytes = new byte[size * count];
        int read = 0, n;
        while (read < bytes.Length && (n = stream.Read(bytes, read, bytes.Length - read)) > 0) read += n;
        Marshal.Copy(bytes, 0, (nint)buffer, read);
        return (uint)read / size;
    }

    /// <summary>fseek: from the start (0), the current position (1) or the end (2).</summary>
    internal static unsafe partial int fseek(_iobuf* file, int offset, int origin)
    {
        var stream = FileOf(file);
        if (stream == null) return -1;
        stream.Seek(offset, origin == 0 ? System.IO.SeekOrigin.Begin : origin == 1 ? System.IO.SeekOrigin.Current : System.IO.SeekOrigin.End);
        return 0;
    }

    internal static unsafe int fseek(int file, int offset, int origin) => fseek((_iobuf*)file, offset, origin);
    internal static unsafe uint fwrite(void* buffer, uint size, uint count, int file) => fwrite(buffer, size, count, (_iobuf*)file);

    /// <summary>getc: the next byte, or -1 (EOF) at the end, which feof then reports.</summary>
    internal static unsafe int getc(int file)
    {
        var stream = FileOf((void*)file);
        int c = stream == null ? -1 : stream.ReadByte();
        if (c < 0) lock (files) endOfFile.Add(file);
        return c;
    }

    internal static int feof(int file) { lock (files) return endOfFile.Contains(file) ? 1 : 0; }

    static readonly HashSet<int> endOfFile = new HashSet<int>();

    /// <summary>fgets: a line up to and with its newline, at most count - 1 bytes; null at the end.</summary>
    internal static unsafe sbyte* fgets(sbyte* str, int count, _iobuf* file)
    {
        int n = 0, c = 0;
        while (n < count - 1 && (c = getc((int)file)) >= 0)
        {
            str[n++] = (sbyte)c;
            if (c == '\n') break;
        }
        str[n] = 0;
        return n == 0 ? null : str;
    }

    internal static unsafe int _strcmpi(uint str1, sbyte* str2) => _strcmpi((sbyte*)str1, str2);

    internal static unsafe partial int fclose(_iobuf* file)
    {
        var stream = FileOf(file);
        if (stream == null) return -1;
        lock (files) { files.Remove((int)file); endOfFile.Remove((int)file); }
        stream.Dispose();
        return 0;
    }

    /// <summary>qsort: a stable insertion sort of num elements of width bytes.</summary>
    internal static unsafe void qsort(void* @base, uint num, uint width, delegate*<void*, void*, int> compare)
    {
        byte* a = (byte*)@base;
        byte* held = stackalloc byte[(int)width];
        for (uint i = 1; i < num; i++)
        {
            Buffer.MemoryCopy(a + i * width, held, width, width);
            uint j = i;
            for (; j > 0 && compare(a + (j - 1) * width, held) > 0; j--)
                Buffer.MemoryCopy(a + (j - 1) * width, a + j * width, width, width);
            Buffer.MemoryCopy(held, a + j * width, width, width);
        }
    }

    /// <summary>What longjmp unwinds with: the jump buffer's address and the value setjmp returns.</summary>
    internal sealed class LongJump : Exception
    {
        public readonly int Buffer, Value;
        public LongJump(int buffer, int value) { Buffer = buffer; Value = value; }
    }

    /// <summary>longjmp: the code that set the jump buffer (a try with a catch of LongJump) resumes.</summary>
    internal static void _longjmpex(int jmpbuf, int value) => throw new LongJump(jmpbuf, value);

    static readonly List<nint> codeHandles = new List<nint> { 0 };

    /// <summary>
    /// A routine's address as a 32-bit structure slot holds it: a small handle, since the
    /// routine itself may lie above 4 GB. CodeOf gives the address back.
    /// </summary>
    internal static unsafe int CodeHandle(void* routine)
    {
        lock (codeHandles)
        {
            int i = codeHandles.IndexOf((nint)routine);
            if (i > 0) return i;
            codeHandles.Add((nint)routine);
            return codeHandles.Count - 1;
        }
    }

    internal static unsafe void* CodeOf(int handle)
    {
        lock (codeHandles) return handle > 0 && handle < codeHandles.Count ? (void*)codeHandles[handle] : null;
    }

    /// <summary>_atexit_m: the routine runs when the process exits.</summary>
    internal static unsafe void _atexit_m(delegate*<void> func)
    {
        nint routine = (nint)func;
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => ((delegate*<void>)routine)();
    }
    internal static unsafe partial void delete(void* block) => ArenaFree(block);

    /// <summary>
    /// Runs the program's global initializers (the CRT's __xc_a table), which construct the
    /// application object, then hands over to WinMain.
    /// </summary>
    internal static partial uint _WinMainCRTStartup()
    {
        unsafe
        {
            foreach (nint initializer in __xc_a)
                ((delegate*<void>)initializer)();
            return (uint)AfxWinMain();
        }
    }

    [STAThread]
    static int Main() => (int)_WinMainCRTStartup();
}

/// <summary>Start-up progress states of the mixed-mode CRT.</summary>
internal static class Progress
{
    internal enum State { NotStarted, Started, Finished }
}

internal struct _iobuf { }
internal struct _s__ThrowInfo { }
internal struct _EXCEPTION_POINTERS { }
