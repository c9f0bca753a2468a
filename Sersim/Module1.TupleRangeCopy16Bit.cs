/*
 * Copies an inclusive range of rows out of a packed, row-major buffer of numeric samples into a
 * second buffer of another or the same element type, with one method for each source and
 * destination pairing. Every method takes two base pointers, nComp as the number of values per
 * row, and first and last row indices p1 and p2. Reading starts at row p1 while writing starts at
 * the output's first element, so the selected rows arrive packed at the front of the output. An
 * outer loop walks the rows and an inner loop walks the values of one row, and each row pointer
 * then moves forward by nComp times its element size in bytes. Values are converted with ordinary
 * C# casts: widening keeps the value, narrowing keeps only the low bits, and a signed and unsigned
 * pair of equal width keeps the bit pattern; the methods share no state and check no bounds, so
 * callers must supply buffers large enough for every row written.
 */
using System.Runtime.CompilerServices;

partial class Module1
{
    /// <summary>
    /// Reads each 32-bit unsigned value and stores its bit pattern as a signed int, so values up to
    /// 2147483647 come through unchanged and larger ones turn negative: 4294967295 becomes -1 and
    /// 2147483648 becomes -2147483648. The output must hold (p2 - p1 + 1) * nComp ints, and the
    /// input must hold at least (p2 + 1) * nComp values.
    /// </summary>
    internal static unsafe void CopyTupleRangeULongToInt32(uint* input, int* output, int nComp, int p1, int p2)
    {
        int rowsLeft, count;
        uint* src, srcRow;
        int* dst, dstRow;
        // Rows are counted inclusively, so p1 = 2 and p2 = 4 gives 3 rows. When p2 < p1 the count
        // is zero or less, and the guard below then leaves the output untouched.
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstRow = output;
            // The start offset in bytes is row p1 times nComp values times 4 bytes. With nComp = 3
            // and p1 = 2 that is 24 bytes, which is element 6. The product is formed in int before
            // it is widened, so it must fit in an int.
            srcRow = (uint*)((p1 * nComp) * 4 + (long)input);
            rowsLeft = rowCount;
            do
            {
                // A do-while body always runs at least once, so this guard is what keeps a row of
                // zero or negative width from writing anything; the outer loop still counts down
                // its rows.
                if (0 < nComp)
                {
                    // src and dst are working copies that walk across one row. The row pointers
                    // stay at the row start until the stride step below.
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = *((int*)src);
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                // Both buffers use a 4-byte element size, so a single stride of nComp * 4 bytes
                // moves each row pointer to the next row, which is exactly where the inner loop's
                // src and dst stopped.
                dstRow = (int*)((nComp * 4) + (long)dstRow);
                srcRow = (uint*)((nComp * 4) + (long)srcRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Performs the same uint-to-int bit copy as CopyTupleRangeULongToInt32, with the same row handling. With nComp = 2,
    /// p1 = 0, p2 = 1 and source values 5, 4294967294, 7, 8, the output receives 5, -2, 7, 8.
    /// </summary>
    internal static unsafe void CopyTupleRangeULongToLong(uint* input, int* output, int nComp, int p1, int p2)
    {
        int rowsLeft, count;
        uint* src, srcRow;
        int* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstRow = output;
            srcRow = (uint*)((p1 * nComp) * 4 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = *((int*)src);
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                dstRow = (int*)((nComp * 4) + (long)dstRow);
                srcRow = (uint*)((nComp * 4) + (long)srcRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Copies 32-bit values from one uint buffer to another by moving them through int pointers,
    /// which leaves every bit pattern unchanged, so 4294967295 in the source is still 4294967295 in
    /// the output. Only rows p1 through p2 are taken, and they are written from the output's start.
    /// </summary>
    internal static unsafe void CopyTupleRangeULongToUInt32(uint* input, uint* output, int nComp, int p1, int p2)
    {
        int rowsLeft, count;
        uint* dst, dstRow;
        uint* src, srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstRow = output;
            srcRow = (uint*)((p1 * nComp) * 4 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *((int*)dst) = *((int*)src);
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                dstRow = (uint*)((nComp * 4) + (long)dstRow);
                srcRow = (uint*)((nComp * 4) + (long)srcRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Performs the same unchanged 32-bit copy as CopyTupleRangeULongToUInt32. With nComp = 4 and p1 = p2 = 10, it copies
    /// the single row at source elements 40 to 43 into output elements 0 to 3.
    /// </summary>
    internal static unsafe void CopyTupleRangeULongToULong(uint* input, uint* output, int nComp, int p1, int p2)
    {
        int rowsLeft, count;
        uint* dst, dstRow;
        uint* src, srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstRow = output;
            srcRow = (uint*)((p1 * nComp) * 4 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *((int*)dst) = *((int*)src);
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                dstRow = (uint*)((nComp * 4) + (long)dstRow);
                srcRow = (uint*)((nComp * 4) + (long)srcRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Narrows each uint to a short by reading it as an int and keeping its low 16 bits: 70000
    /// becomes 4464, 65535 becomes -1 and 32768 becomes -32768. Source and output have different
    /// element sizes, so each has its own row stride.
    /// </summary>
    internal static unsafe void CopyTupleRangeULongToInt16(uint* input, short* output, int nComp, int p1, int p2)
    {
        int rowsLeft, count;
        int srcStride, dstStride;
        uint* src, srcRow;
        short* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            // Each source value takes 4 bytes and each output value 2. With nComp = 5, the source
            // row pointer moves 20 bytes per row and the output pointer moves 10.
            srcStride = nComp * 4;
            dstStride = nComp * 2;
            dstRow = output;
            srcRow = (uint*)((p1 * nComp) * 4 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = (short)(*((int*)src));
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                // The two row pointers move by their own strides because a source row is twice as
                // wide in bytes as an output row.
                srcRow = (uint*)(srcStride + (long)srcRow);
                dstRow = (short*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Keeps the low 16 bits of each uint, as CopyTupleRangeULongToInt16 does, but writes them into a ushort buffer
    /// through a short pointer, so the stored bits read back as unsigned: 70000 becomes 4464 and
    /// 65535 stays 65535.
    /// </summary>
    internal static unsafe void CopyTupleRangeULongToUInt16(uint* input, ushort* output, int nComp, int p1, int p2)
    {
        int rowsLeft, count;
        int srcStride, dstStride;
        uint* src, srcRow;
        ushort* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            srcStride = nComp * 4;
            dstStride = nComp * 2;
            dstRow = output;
            srcRow = (uint*)((p1 * nComp) * 4 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *((short*)dst) = (short)(*((int*)src));
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (uint*)(srcStride + (long)srcRow);
                dstRow = (ushort*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Keeps the low 8 bits of each uint as a signed byte, so 300 becomes 44 and 200 becomes -56.
    /// The output row is addressed by index from a row base instead of by a moving pointer, and it
    /// advances by nComp bytes because each output element is one byte.
    /// </summary>
    internal static unsafe void CopyTupleRangeULongToChar(uint* input, sbyte* output, int nComp, int p1, int p2)
    {
        int rowsLeft, index;
        sbyte* dstRow;
        uint* src, srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            int srcStride;

            dstRow = output;
            // Only the source needs a byte stride; the output stride is simply nComp because an
            // sbyte is one byte wide.
            srcStride = nComp * 4;
            srcRow = (uint*)((p1 * nComp) * 4 + (long)input);
            rowsLeft = rowCount;
            do
            {
                // index restarts at 0 for each row and addresses the output row from its base,
                // while src walks the source row one value at a time.
                index = 0;
                if (0 < nComp)
                {
                    src = srcRow;
                    do
                    {
                        dstRow[index] = (sbyte)(*((int*)src));
                        index++;
                        src++;
                    }
                    while (index < nComp);
                }
                srcRow = (uint*)(srcStride + (long)srcRow);
                dstRow = (sbyte*)(nComp + (long)dstRow);
                rowsLeft = unchecked(rowsLeft - 1);
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Performs the same low-8-bit narrowing from uint to sbyte as CopyTupleRangeULongToChar. With nComp = 2, p1 = p2 = 1
    /// and source 1, 2, 511, 128, it reads elements 2 and 3 and writes -1 and -128.
    /// </summary>
    internal static unsafe void CopyTupleRangeULongToSByte(uint* input, sbyte* output, int nComp, int p1, int p2)
    {
        int rowsLeft, index;
        sbyte* dstRow;
        uint* src, srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            int srcStride;

            dstRow = output;
            srcStride = nComp * 4;
            srcRow = (uint*)((p1 * nComp) * 4 + (long)input);
            rowsLeft = rowCount;
            do
            {
                index = 0;
                if (0 < nComp)
                {
                    src = srcRow;
                    do
                    {
                        dstRow[index] = (sbyte)(*((int*)src));
                        index++;
                        src++;
                    }
                    while (index < nComp);
                }
                srcRow = (uint*)(srcStride + (long)srcRow);
                dstRow = (sbyte*)(nComp + (long)dstRow);
                rowsLeft = unchecked(rowsLeft - 1);
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Writes the low 8 bits of each uint into a byte buffer through an sbyte pointer, so the
    /// stored byte reads back as unsigned: 200 stays 200 and 300 becomes 44. Only the bits above
    /// the low byte are lost.
    /// </summary>
    internal static unsafe void CopyTupleRangeULongToByte(uint* input, byte* output, int nComp, int p1, int p2)
    {
        int rowsLeft, index;
        byte* dstRow;
        uint* src, srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            int srcStride;

            dstRow = output;
            srcStride = nComp * 4;
            srcRow = (uint*)((p1 * nComp) * 4 + (long)input);
            rowsLeft = rowCount;
            do
            {
                index = 0;
                if (0 < nComp)
                {
                    src = srcRow;
                    do
                    {
                        *(sbyte*)(dstRow + index) = (sbyte)(*((int*)src));
                        index++;
                        src++;
                    }
                    while (index < nComp);
                }
                srcRow = (uint*)(srcStride + (long)srcRow);
                dstRow = (byte*)(nComp + (long)dstRow);
                rowsLeft = unchecked(rowsLeft - 1);
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Widens each short to a double. Every short can be represented exactly, so -32768 becomes
    /// -32768.0 and 7 becomes 7.0. Source rows step by nComp * 2 bytes and output rows by nComp *
    /// 8.
    /// </summary>
    internal static unsafe void CopyTupleRangeInt16ToDouble(short* input, double* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        short* src, srcRow;
        double* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 8;
            srcStride = nComp * 2;
            dstRow = output;
            // Source elements are 2 bytes, so the start offset is p1 * nComp * 2. With nComp = 6
            // and p1 = 3, reading starts 36 bytes in, at element 18.
            srcRow = (short*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = *src;
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (short*)(srcStride + (long)srcRow);
                dstRow = (double*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Widens each short to a float. Every 16-bit integer fits in a float's 24-bit significand, so
    /// no rounding occurs and -1 becomes -1.0f.
    /// </summary>
    internal static unsafe void CopyTupleRangeInt16ToSingle(short* input, float* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        short* src, srcRow;
        float* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 4;
            srcStride = nComp * 2;
            dstRow = output;
            srcRow = (short*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = *src;
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (short*)(srcStride + (long)srcRow);
                dstRow = (float*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Sign-extends each short to a long, so -2 stays -2 and 32767 stays 32767. Each output value
    /// takes 8 bytes, so with nComp = 3 the output row pointer moves 24 bytes while the source
    /// pointer moves 6.
    /// </summary>
    internal static unsafe void CopyTupleRangeInt16ToInt64(short* input, long* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        short* src, srcRow;
        long* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 8;
            srcStride = nComp * 2;
            dstRow = output;
            srcRow = (short*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = *src;
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (short*)(srcStride + (long)srcRow);
                dstRow = (long*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Sign-extends each short to 64 bits and stores that bit pattern in a ulong buffer through a
    /// long pointer, so negative samples become very large unsigned values: -1 reads back as
    /// 18446744073709551615 and -2 as 18446744073709551614. Positive values keep their value.
    /// </summary>
    internal static unsafe void CopyTupleRangeInt16ToUInt64(short* input, ulong* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        short* src, srcRow;
        ulong* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 8;
            srcStride = nComp * 2;
            dstRow = output;
            srcRow = (short*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *((long*)dst) = *src;
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (short*)(srcStride + (long)srcRow);
                dstRow = (ulong*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Sign-extends each short to an int, so -300 stays -300. Output rows advance 4 bytes per value
    /// against the source's 2.
    /// </summary>
    internal static unsafe void CopyTupleRangeInt16ToInt32(short* input, int* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        short* src, srcRow;
        int* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 4;
            srcStride = nComp * 2;
            dstRow = output;
            srcRow = (short*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = *src;
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (short*)(srcStride + (long)srcRow);
                dstRow = (int*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Performs the same short-to-int widening as CopyTupleRangeInt16ToInt32. With nComp = 1 and p1 = 5, p2 = 7, it copies
    /// source elements 5, 6 and 7 into output elements 0, 1 and 2.
    /// </summary>
    internal static unsafe void CopyTupleRangeInt16ToLong(short* input, int* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        short* src, srcRow;
        int* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 4;
            srcStride = nComp * 2;
            dstRow = output;
            srcRow = (short*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = *src;
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (short*)(srcStride + (long)srcRow);
                dstRow = (int*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Sign-extends each short to 32 bits and stores the bits in a uint buffer through an int
    /// pointer. As a result -1 reads back as 4294967295 and -32768 as 4294934528, while
    /// non-negative shorts keep their value.
    /// </summary>
    internal static unsafe void CopyTupleRangeInt16ToUInt32(short* input, uint* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        short* src, srcRow;
        uint* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 4;
            srcStride = nComp * 2;
            dstRow = output;
            srcRow = (short*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *((int*)dst) = *src;
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (short*)(srcStride + (long)srcRow);
                dstRow = (uint*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Stores short values as uint bits in the same way as CopyTupleRangeInt16ToUInt32. A row of -3, 0, 3 becomes
    /// 4294967293, 0, 3.
    /// </summary>
    internal static unsafe void CopyTupleRangeInt16ToULong(short* input, uint* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        short* src, srcRow;
        uint* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 4;
            srcStride = nComp * 2;
            dstRow = output;
            srcRow = (short*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *((int*)dst) = *src;
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (short*)(srcStride + (long)srcRow);
                dstRow = (uint*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Copies shorts unchanged. Source and output both use 2-byte elements, so a single nComp * 2
    /// byte stride moves both row pointers.
    /// </summary>
    internal static unsafe void CopyTupleRangeInt16ToInt16(short* input, short* output, int nComp, int p1, int p2)
    {
        int rowsLeft, count;
        short* dst, dstRow;
        short* src, srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstRow = output;
            srcRow = (short*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = *src;
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                dstRow = (short*)((nComp * 2) + (long)dstRow);
                srcRow = (short*)((nComp * 2) + (long)srcRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Casts each short to ushort, which keeps all 16 bits: -1 becomes 65535 and -32768 becomes
    /// 32768, while non-negative values are unchanged.
    /// </summary>
    internal static unsafe void CopyTupleRangeInt16ToUInt16(short* input, ushort* output, int nComp, int p1, int p2)
    {
        int rowsLeft, count;
        ushort* dst, dstRow;
        short* src, srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstRow = output;
            srcRow = (short*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = (ushort)(*src);
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                dstRow = (ushort*)((nComp * 2) + (long)dstRow);
                srcRow = (short*)((nComp * 2) + (long)srcRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Keeps the low 8 bits of each short as an sbyte: 300 becomes 44, 128 becomes -128 and -1
    /// stays -1. The output row steps by nComp bytes and the source row by nComp * 2.
    /// </summary>
    internal static unsafe void CopyTupleRangeInt16ToChar(short* input, sbyte* output, int nComp, int p1, int p2)
    {
        int rowsLeft, index;
        sbyte* dstRow;
        short* src, srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            int srcStride;

            dstRow = output;
            srcStride = nComp * 2;
            srcRow = (short*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                index = 0;
                if (0 < nComp)
                {
                    src = srcRow;
                    do
                    {
                        dstRow[index] = (sbyte)(*src);
                        index++;
                        src++;
                    }
                    while (index < nComp);
                }
                srcRow = (short*)(srcStride + (long)srcRow);
                dstRow = (sbyte*)(nComp + (long)dstRow);
                rowsLeft = unchecked(rowsLeft - 1);
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Performs the same short-to-sbyte narrowing as CopyTupleRangeInt16ToChar. With nComp = 2, p1 = p2 = 0 and a first
    /// row of 255, 256, it writes -1 and 0.
    /// </summary>
    internal static unsafe void CopyTupleRangeInt16ToSByte(short* input, sbyte* output, int nComp, int p1, int p2)
    {
        int rowsLeft, index;
        sbyte* dstRow;
        short* src, srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            int srcStride;

            dstRow = output;
            srcStride = nComp * 2;
            srcRow = (short*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                index = 0;
                if (0 < nComp)
                {
                    src = srcRow;
                    do
                    {
                        dstRow[index] = (sbyte)(*src);
                        index++;
                        src++;
                    }
                    while (index < nComp);
                }
                srcRow = (short*)(srcStride + (long)srcRow);
                dstRow = (sbyte*)(nComp + (long)dstRow);
                rowsLeft = unchecked(rowsLeft - 1);
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Stores the low 8 bits of each short in a byte buffer through an sbyte pointer, so the bytes
    /// read back as unsigned: -1 becomes 255, 300 becomes 44 and 100 stays 100.
    /// </summary>
    internal static unsafe void CopyTupleRangeInt16ToByte(short* input, byte* output, int nComp, int p1, int p2)
    {
        int rowsLeft, index;
        byte* dstRow;
        short* src, srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            int srcStride;

            dstRow = output;
            srcStride = nComp * 2;
            srcRow = (short*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                index = 0;
                if (0 < nComp)
                {
                    src = srcRow;
                    do
                    {
                        *(sbyte*)(dstRow + index) = (sbyte)(*src);
                        index++;
                        src++;
                    }
                    while (index < nComp);
                }
                srcRow = (short*)(srcStride + (long)srcRow);
                dstRow = (byte*)(nComp + (long)dstRow);
                rowsLeft = unchecked(rowsLeft - 1);
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Zero-extends each ushort through uint before converting it to double, so 65535 becomes
    /// 65535.0 and never a negative value. Output rows advance 8 bytes per value and source rows 2.
    /// </summary>
    internal static unsafe void CopyTupleRangeUInt16ToDouble(ushort* input, double* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        ushort* src, srcRow;
        double* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 8;
            srcStride = nComp * 2;
            dstRow = output;
            srcRow = (ushort*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = (uint)(*src);
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (ushort*)(srcStride + (long)srcRow);
                dstRow = (double*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Converts each ushort to float. Every value up to 65535 is exact in a float, so 40000 becomes
    /// 40000.0f.
    /// </summary>
    internal static unsafe void CopyTupleRangeUInt16ToSingle(ushort* input, float* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        ushort* src, srcRow;
        float* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 4;
            srcStride = nComp * 2;
            dstRow = output;
            srcRow = (ushort*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = *src;
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (ushort*)(srcStride + (long)srcRow);
                dstRow = (float*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Zero-extends each ushort through uint and stores the result in a long buffer through a ulong
    /// pointer. The value never exceeds 65535, so the long reads it unchanged: 65535 stays 65535
    /// and never turns negative.
    /// </summary>
    internal static unsafe void CopyTupleRangeUInt16ToInt64(ushort* input, long* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        ushort* src, srcRow;
        long* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 8;
            srcStride = nComp * 2;
            dstRow = output;
            srcRow = (ushort*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *((ulong*)dst) = (uint)(*src);
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (ushort*)(srcStride + (long)srcRow);
                dstRow = (long*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Zero-extends each ushort to a ulong, so 50000 stays 50000. With nComp = 2 and p1 = 4, p2 =
    /// 5, it reads source elements 8 to 11 into output elements 0 to 3.
    /// </summary>
    internal static unsafe void CopyTupleRangeUInt16ToUInt64(ushort* input, ulong* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        ushort* src, srcRow;
        ulong* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 8;
            srcStride = nComp * 2;
            dstRow = output;
            srcRow = (ushort*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = (uint)(*src);
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (ushort*)(srcStride + (long)srcRow);
                dstRow = (ulong*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Widens each ushort to int with zero extension, so 65535 stays 65535. Output rows move 4
    /// bytes per value and source rows 2.
    /// </summary>
    internal static unsafe void CopyTupleRangeUInt16ToInt32(ushort* input, int* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        ushort* src, srcRow;
        int* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 4;
            srcStride = nComp * 2;
            dstRow = output;
            srcRow = (ushort*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = *src;
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (ushort*)(srcStride + (long)srcRow);
                dstRow = (int*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Performs the same ushort-to-int widening as CopyTupleRangeUInt16ToInt32. 40000 is written as 40000, not as the
    /// negative short that shares its bits.
    /// </summary>
    internal static unsafe void CopyTupleRangeUInt16ToLong(ushort* input, int* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        ushort* src, srcRow;
        int* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 4;
            srcStride = nComp * 2;
            dstRow = output;
            srcRow = (ushort*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = *src;
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (ushort*)(srcStride + (long)srcRow);
                dstRow = (int*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Widens each ushort to int and stores those bits in a uint buffer through an int pointer. The
    /// widened value is never negative, so the uint reads back the original value and 65535 stays
    /// 65535.
    /// </summary>
    internal static unsafe void CopyTupleRangeUInt16ToUInt32(ushort* input, uint* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        ushort* src, srcRow;
        uint* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 4;
            srcStride = nComp * 2;
            dstRow = output;
            srcRow = (ushort*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *((int*)dst) = *src;
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (ushort*)(srcStride + (long)srcRow);
                dstRow = (uint*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Performs the same ushort-to-uint widening as CopyTupleRangeUInt16ToUInt32. A row of 0, 1, 65535 is written as 0, 1,
    /// 65535.
    /// </summary>
    internal static unsafe void CopyTupleRangeUInt16ToULong(ushort* input, uint* output, int nComp, int p1, int p2)
    {
        int srcStride, count;
        int rowsLeft, dstStride;
        ushort* src, srcRow;
        uint* dst, dstRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 4;
            srcStride = nComp * 2;
            dstRow = output;
            srcRow = (ushort*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *((int*)dst) = *src;
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                srcRow = (ushort*)(srcStride + (long)srcRow);
                dstRow = (uint*)(dstStride + (long)dstRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Casts each ushort to short, which keeps all 16 bits: 65535 becomes -1, 40000 becomes -25536
    /// and 32767 stays 32767. Both element sizes are 2 bytes, so both row pointers step by nComp *
    /// 2.
    /// </summary>
    internal static unsafe void CopyTupleRangeUInt16ToInt16(ushort* input, short* output, int nComp, int p1, int p2)
    {
        int rowsLeft, count;
        short* dst, dstRow;
        ushort* src, srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstRow = output;
            srcRow = (ushort*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = (short)(*src);
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                dstRow = (short*)((nComp * 2) + (long)dstRow);
                srcRow = (ushort*)((nComp * 2) + (long)srcRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Copies ushort values unchanged from the selected rows to the front of the output, using one
    /// shared row stride of nComp * 2 bytes.
    /// </summary>
    internal static unsafe void CopyTupleRangeUInt16ToUInt16(ushort* input, ushort* output, int nComp, int p1, int p2)
    {
        int rowsLeft, count;
        ushort* dst, dstRow;
        ushort* src, srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstRow = output;
            srcRow = (ushort*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                if (0 < nComp)
                {
                    dst = dstRow;
                    src = srcRow;
                    count = nComp;
                    do
                    {
                        *dst = *src;
                        src++;
                        dst++;
                        count--;
                    }
                    while (count != 0);
                }
                dstRow = (ushort*)((nComp * 2) + (long)dstRow);
                srcRow = (ushort*)((nComp * 2) + (long)srcRow);
                rowsLeft--;
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Keeps the low 8 bits of each ushort as an sbyte: 511 becomes -1, 256 becomes 0 and 127 stays
    /// 127.
    /// </summary>
    internal static unsafe void CopyTupleRangeUInt16ToChar(ushort* input, sbyte* output, int nComp, int p1, int p2)
    {
        int rowsLeft, index;
        sbyte* dstRow;
        ushort* src, srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            int srcStride;

            dstRow = output;
            srcStride = nComp * 2;
            srcRow = (ushort*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                index = 0;
                if (0 < nComp)
                {
                    src = srcRow;
                    do
                    {
                        dstRow[index] = (sbyte)(*src);
                        index++;
                        src++;
                    }
                    while (index < nComp);
                }
                srcRow = (ushort*)(srcStride + (long)srcRow);
                dstRow = (sbyte*)(nComp + (long)dstRow);
                rowsLeft = unchecked(rowsLeft - 1);
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Performs the same ushort-to-sbyte narrowing as CopyTupleRangeUInt16ToChar. With nComp = 3 and p1 = p2 = 2, it reads
    /// source elements 6 to 8 and writes output elements 0 to 2.
    /// </summary>
    internal static unsafe void CopyTupleRangeUInt16ToSByte(ushort* input, sbyte* output, int nComp, int p1, int p2)
    {
        int rowsLeft, index;
        sbyte* dstRow;
        ushort* src, srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            int srcStride;

            dstRow = output;
            srcStride = nComp * 2;
            srcRow = (ushort*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                index = 0;
                if (0 < nComp)
                {
                    src = srcRow;
                    do
                    {
                        dstRow[index] = (sbyte)(*src);
                        index++;
                        src++;
                    }
                    while (index < nComp);
                }
                srcRow = (ushort*)(srcStride + (long)srcRow);
                dstRow = (sbyte*)(nComp + (long)dstRow);
                rowsLeft = unchecked(rowsLeft - 1);
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Stores the low 8 bits of each ushort in a byte buffer through an sbyte pointer, so the bytes
    /// read back as unsigned: 511 becomes 255 and 1000 becomes 232.
    /// </summary>
    internal static unsafe void CopyTupleRangeUInt16ToByte(ushort* input, byte* output, int nComp, int p1, int p2)
    {
        int rowsLeft, index;
        byte* dstRow;
        ushort* src, srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            int srcStride;

            dstRow = output;
            srcStride = nComp * 2;
            srcRow = (ushort*)((p1 * nComp) * 2 + (long)input);
            rowsLeft = rowCount;
            do
            {
                index = 0;
                if (0 < nComp)
                {
                    src = srcRow;
                    do
                    {
                        *(sbyte*)(dstRow + index) = (sbyte)(*src);
                        index++;
                        src++;
                    }
                    while (index < nComp);
                }
                srcRow = (ushort*)(srcStride + (long)srcRow);
                dstRow = (byte*)(nComp + (long)dstRow);
                rowsLeft = unchecked(rowsLeft - 1);
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Widens each sbyte to a double with its sign kept, so -128 becomes -128.0. The source is read
    /// by index from a row base, and the output pointer moves one double at a time.
    /// </summary>
    internal static unsafe void CopyTupleRangeCharToDouble(sbyte* input, double* output, int nComp, int p1, int p2)
    {
        int dstStride;
        int rowsLeft, index;
        double* dst, dstRow;
        sbyte* srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 8;
            // Source elements are single bytes, so the start offset is just nComp * p1. With nComp
            // = 4 and p1 = 3, reading starts at byte 12.
            srcRow = (sbyte*)(nComp * p1 + (long)input);
            dstRow = output;
            rowsLeft = rowCount;
            do
            {
                // index picks source values from the row base, while dst walks across the output
                // row.
                index = 0;
                if (0 < nComp)
                {
                    dst = dstRow;
                    do
                    {
                        *dst = srcRow[index];
                        index++;
                        dst++;
                    }
                    while (index < nComp);
                }
                dstRow = (double*)(dstStride + (long)dstRow);
                // The source row advances by nComp bytes and the output row by nComp * 8 bytes,
                // which keeps the two aligned on the same row.
                srcRow = (sbyte*)(nComp + (long)srcRow);
                rowsLeft = unchecked(rowsLeft - 1);
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Widens each sbyte to a float exactly, so -1 becomes -1.0f and 127 becomes 127.0f. Output
    /// rows advance 4 bytes per value and source rows 1.
    /// </summary>
    internal static unsafe void CopyTupleRangeCharToSingle(sbyte* input, float* output, int nComp, int p1, int p2)
    {
        int dstStride;
        int rowsLeft, index;
        float* dst, dstRow;
        sbyte* srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 4;
            srcRow = (sbyte*)(nComp * p1 + (long)input);
            dstRow = output;
            rowsLeft = rowCount;
            do
            {
                index = 0;
                if (0 < nComp)
                {
                    dst = dstRow;
                    do
                    {
                        *dst = srcRow[index];
                        index++;
                        dst++;
                    }
                    while (index < nComp);
                }
                dstRow = (float*)(dstStride + (long)dstRow);
                srcRow = (sbyte*)(nComp + (long)srcRow);
                rowsLeft = unchecked(rowsLeft - 1);
            }
            while (rowsLeft != 0);
        }
    }

    /// <summary>
    /// Sign-extends each sbyte to a long, so -100 stays -100. The output stride is nComp * 8 bytes
    /// against a source stride of nComp bytes; with nComp = 2 these are 16 and 2.
    /// </summary>
    internal static unsafe void CopyTupleRangeCharToInt64(sbyte* input, long* output, int nComp, int p1, int p2)
    {
        int dstStride;
        int rowsLeft, index;
        long* dst, dstRow;
        sbyte* srcRow;
        int rowCount = (p2 - p1) + 1;

        if (0 < rowCount)
        {
            dstStride = nComp * 8;
            srcRow = (sbyte*)(nComp * p1 + (long)input);
            dstRow = output;
            rowsLeft = rowCount;
            do
            {
                index = 0;
                if (0 < nComp)
                {
                    dst = dstRow;
                    do
                    {
                        *dst = srcRow[index];
                        index++;
                        dst++;
                    }
                    while (index < nComp);
                }
                dstRow = (long*)(dstStride + (long)dstRow);
                srcRow = (sbyte*)(nComp + (long)srcRow);
                rowsLeft = unchecked(rowsLeft - 1);
            }
            while (rowsLeft != 0);
        }
    }
}
