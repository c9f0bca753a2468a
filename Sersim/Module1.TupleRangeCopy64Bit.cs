/*
 * Copies a range of fixed-width records from one unmanaged numeric buffer into another and
 * converts every component to the target element type. Every method takes a source pointer, a
 * destination pointer, the component count per record and an inclusive record range p1..p2.
 * Reading starts at record p1 of the source, but writing always starts at element 0 of the
 * destination, so the output is a compact block of (p2 - p1 + 1) * nComp elements. The methods
 * share no state and can be called in any order. They differ only in their element types and in
 * the cast applied to each component.
 */
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// Truncates each float toward zero into an int, so 2.7f becomes 2 and -2.7f becomes -2. The
    /// source must hold at least (p2 + 1) * nComp floats and the destination must hold (p2 - p1 +
    /// 1) * nComp ints; the method checks neither bound.
    /// </summary>
    internal static void CopyTupleRangeSingleToLong(float* input, int* output, int nComp, int p1, int p2)
    {
        int ns;
        float* slp;
        int* dlp;
        int outer;
        float* inp;
        int* outp;
        // The range is inclusive, so p1 = 3 and p2 = 5 give ns = 3 records; p2 < p1 gives zero or
        // less, and then nothing is written.
        ns = p2 - p1 + 1;
        // The loops below are do-while loops and would run once even for a zero count, so this
        // guard is what turns an empty or reversed range into a no-op.
        if (0 < ns)
        {
            // The destination starts at its first element, not at record p1; only the source is
            // offset.
            outp = output;
            // This is the element offset of record p1: with nComp = 4 and p1 = 3, reading starts
            // 12 floats into the buffer.
            inp = input + nComp * p1;
            // outer takes over the record count so that ns can be reused below as the countdown of
            // components within one record.
            outer = ns;
            do
            {
                // Without this guard, nComp = 0 would let the do-while decrement ns from 0 to -1
                // and keep looping instead of writing nothing.
                if (0 < nComp)
                {
                    // dlp and slp walk the components of the current record, while outp and inp
                    // stay at the record start.
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (int)(*slp);
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                // Both cursors advance from the record starts by nComp, not from where dlp and slp
                // stopped, which keeps them on record boundaries; the two advances are
                // independent, so their order does not matter.
                outp = outp + nComp;
                inp = inp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Truncates each float toward zero into a uint, so 3.9f becomes 3. The range handling, guards
    /// and per-record stepping match CopyTupleRangeSingleToLong.
    /// </summary>
    internal static void CopyTupleRangeSingleToUInt32(float* input, uint* output, int nComp, int p1, int p2)
    {
        int ns;
        float* slp;
        uint* dlp;
        int outer;
        float* inp;
        uint* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (uint)*slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                outp = outp + nComp;
                inp = inp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Applies the same float-to-uint cast per component as CopyTupleRangeSingleToUInt32, with the same inclusive range and
    /// buffer sizes.
    /// </summary>
    internal static void CopyTupleRangeSingleToULong(float* input, uint* output, int nComp, int p1, int p2)
    {
        int ns;
        float* slp;
        uint* dlp;
        int outer;
        float* inp;
        uint* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (uint)*slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                outp = outp + nComp;
                inp = inp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Truncates to int first, then narrows to 16 bits and keeps only the low half. So 70000.5f
    /// becomes 70000 and then 4464 (70000 - 65536), while -1.5f becomes -1. Here the source pointer
    /// advances before the destination, which changes nothing because the two are independent.
    /// </summary>
    internal static void CopyTupleRangeSingleToInt16(float* input, System.Int16* output, int nComp, int p1, int p2)
    {
        int ns;
        float* slp;
        System.Int16* dlp;
        int outer;
        float* inp;
        System.Int16* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (System.Int16)(int)*slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Truncates through uint and then keeps the low 16 bits, so 65537.9f becomes 65537 and then 1,
    /// and 12.5f becomes 12.
    /// </summary>
    internal static void CopyTupleRangeSingleToUInt16(float* input, System.UInt16* output, int nComp, int p1, int p2)
    {
        int ns;
        float* slp;
        System.UInt16* dlp;
        int outer;
        float* inp;
        System.UInt16* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (System.UInt16)(uint)*slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Writes by index from outp rather than through a moving destination pointer. The float is
    /// truncated to int and then narrowed to its low 8 bits as a signed byte, so 200.0f becomes 200
    /// and then -56.
    /// </summary>
    internal static void CopyTupleRangeSingleToChar(float* input, System.SByte* output, int nComp, int p1, int p2)
    {
        int n, ns;
        float* slp;
        int outer;
        float* inp;
        System.SByte* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                // n serves as the component counter and also as the destination index inside the
                // current record; it restarts at 0 for each record because outp itself moves
                // forward by nComp.
                n = 0;
                // The do-while body runs before n < nComp is tested, so without this guard a zero
                // nComp would still write one element.
                if (0 < nComp)
                {
                    slp = inp;
                    do
                    {
                        outp[n] = (System.SByte)(int)(*slp);
                        n = n + 1;
                        slp = slp + 1;
                    } while (n < nComp);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Uses the same float-to-int-to-sbyte conversion and indexed record layout as CopyTupleRangeSingleToChar, so 130.0f
    /// becomes 130 and then -126.
    /// </summary>
    internal static void CopyTupleRangeSingleToSByte(float* input, System.SByte* output, int nComp, int p1, int p2)
    {
        int n, ns;
        float* slp;
        int outer;
        float* inp;
        System.SByte* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                n = 0;
                if (0 < nComp)
                {
                    slp = inp;
                    do
                    {
                        outp[n] = (System.SByte)(int)(*slp);
                        n = n + 1;
                        slp = slp + 1;
                    } while (n < nComp);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Truncates through uint and then keeps the low 8 bits, so 300.4f becomes 300 and then 44. The
    /// indexed writing follows CopyTupleRangeSingleToChar.
    /// </summary>
    internal static void CopyTupleRangeSingleToByte(float* input, System.Byte* output, int nComp, int p1, int p2)
    {
        int n, ns;
        float* slp;
        int outer;
        float* inp;
        System.Byte* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                n = 0;
                if (0 < nComp)
                {
                    slp = inp;
                    do
                    {
                        outp[n] = (System.Byte)(uint)(*slp);
                        n = n + 1;
                        slp = slp + 1;
                    } while (n < nComp);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Widens long components to double by implicit conversion. Magnitudes above 2^53 round to the
    /// nearest representable double, so 9007199254740993 becomes 9007199254740992.
    /// </summary>
    internal static void CopyTupleRangeInt64ToDouble(long* input, double* output, int nComp, int p1, int p2)
    {
        int ns;
        long* slp;
        double* dlp;
        int outer;
        long* inp;
        double* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            // Pointer arithmetic scales by element size, so with nComp = 2 and p1 = 10 this skips
            // 20 longs, that is 160 bytes.
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = *slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                outp = outp + nComp;
                inp = inp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Converts long to float, rounding to 24 bits of precision, so 16777217 becomes 16777216. The
    /// checked context cannot raise here, because every long lies within float range.
    /// </summary>
    internal static void CopyTupleRangeInt64ToSingle(long* input, float* output, int nComp, int p1, int p2)
    {
        int ns;
        long* slp;
        float* dlp;
        int outer;
        long* inp;
        float* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = checked((float)*slp);
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Copies between buffers of the same type: records p1..p2 of one long buffer go to the start
    /// of another without conversion, under the same range and guard rules as CopyTupleRangeSingleToLong.
    /// </summary>
    internal static void CopyTupleRangeInt64ToInt64(long* input, long* output, int nComp, int p1, int p2)
    {
        int ns;
        long* slp;
        long* dlp;
        int outer;
        long* inp;
        long* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = *slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                outp = outp + nComp;
                inp = inp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Takes each long's bits as a ulong, so negative values wrap: -1 becomes 18446744073709551615,
    /// while 5 stays 5.
    /// </summary>
    internal static void CopyTupleRangeInt64ToUInt64(long* input, ulong* output, int nComp, int p1, int p2)
    {
        int ns;
        long* slp;
        ulong* dlp;
        int outer;
        long* inp;
        ulong* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (ulong)*slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                outp = outp + nComp;
                inp = inp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Narrows long to int by keeping the low 32 bits, so 4294967297 (2^32 + 1) becomes 1 and -1
    /// stays -1.
    /// </summary>
    internal static void CopyTupleRangeInt64ToInt32(long* input, int* output, int nComp, int p1, int p2)
    {
        int ns;
        long* slp;
        int* dlp;
        int outer;
        long* inp;
        int* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (int)*slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Performs the same long-to-int narrowing as CopyTupleRangeInt64ToInt32, so 2147483648 becomes -2147483648.
    /// </summary>
    internal static void CopyTupleRangeInt64ToLong(long* input, int* output, int nComp, int p1, int p2)
    {
        int ns;
        long* slp;
        int* dlp;
        int outer;
        long* inp;
        int* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (int)*slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Keeps the low 32 bits of each long as an unsigned value, so -1 becomes 4294967295 and
    /// 4294967296 becomes 0.
    /// </summary>
    internal static void CopyTupleRangeInt64ToUInt32(long* input, System.UInt32* output, int nComp, int p1, int p2)
    {
        int ns;
        long* slp;
        System.UInt32* dlp;
        int outer;
        long* inp;
        System.UInt32* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (System.UInt32)(*slp);
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Performs the same long-to-uint narrowing as CopyTupleRangeInt64ToUInt32, with the same record stepping and
    /// empty-range handling.
    /// </summary>
    internal static void CopyTupleRangeInt64ToULong(long* input, System.UInt32* output, int nComp, int p1, int p2)
    {
        int ns;
        long* slp;
        System.UInt32* dlp;
        int outer;
        long* inp;
        System.UInt32* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (System.UInt32)(*slp);
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Keeps the low 16 bits of each long as a signed value, so 65535 becomes -1 and 32768 becomes
    /// -32768.
    /// </summary>
    internal static void CopyTupleRangeInt64ToInt16(long* input, System.Int16* output, int nComp, int p1, int p2)
    {
        int ns;
        long* slp;
        System.Int16* dlp;
        int outer;
        long* inp;
        System.Int16* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (System.Int16)(*slp);
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Keeps the low 16 bits of each long as an unsigned value, so -1 becomes 65535 and 65536
    /// becomes 0.
    /// </summary>
    internal static void CopyTupleRangeInt64ToUInt16(long* input, System.UInt16* output, int nComp, int p1, int p2)
    {
        int ns;
        long* slp;
        System.UInt16* dlp;
        int outer;
        long* inp;
        System.UInt16* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (System.UInt16)(*slp);
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Keeps the low 8 bits of each long as a signed byte, so 255 becomes -1 and 128 becomes -128.
    /// Writes use the per-record index n, as in CopyTupleRangeSingleToChar.
    /// </summary>
    internal static void CopyTupleRangeInt64ToChar(long* input, System.SByte* output, int nComp, int p1, int p2)
    {
        int n, ns;
        long* slp;
        int outer;
        long* inp;
        System.SByte* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                n = 0;
                if (0 < nComp)
                {
                    slp = inp;
                    do
                    {
                        outp[n] = (System.SByte)(*slp);
                        n = n + 1;
                        slp = slp + 1;
                    } while (n < nComp);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Performs the same long-to-sbyte narrowing and uses the same indexed layout as CopyTupleRangeInt64ToChar.
    /// </summary>
    internal static void CopyTupleRangeInt64ToSByte(long* input, System.SByte* output, int nComp, int p1, int p2)
    {
        int n, ns;
        long* slp;
        int outer;
        long* inp;
        System.SByte* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                n = 0;
                if (0 < nComp)
                {
                    slp = inp;
                    do
                    {
                        outp[n] = (System.SByte)(*slp);
                        n = n + 1;
                        slp = slp + 1;
                    } while (n < nComp);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Keeps the low 8 bits of each long as an unsigned byte, so 256 becomes 0 and -1 becomes 255.
    /// </summary>
    internal static void CopyTupleRangeInt64ToByte(long* input, System.Byte* output, int nComp, int p1, int p2)
    {
        int n, ns;
        long* slp;
        int outer;
        long* inp;
        System.Byte* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                n = 0;
                if (0 < nComp)
                {
                    slp = inp;
                    do
                    {
                        outp[n] = (System.Byte)(*slp);
                        n = n + 1;
                        slp = slp + 1;
                    } while (n < nComp);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Widens ulong to double. Values above 2^53 are rounded, so 18446744073709551615 becomes the
    /// double 2^64.
    /// </summary>
    internal static void CopyTupleRangeUInt64ToDouble(ulong* input, double* output, int nComp, int p1, int p2)
    {
        int ns;
        ulong* slp;
        double* dlp;
        int outer;
        ulong* inp;
        double* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = *slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                outp = outp + nComp;
                inp = inp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Reads each ulong through a long pointer, so the same 64 bits are taken as signed. Values of
    /// 2^63 and above become negative, and 18446744073709551615 becomes -1. The checked conversion
    /// goes from long to long and so cannot raise.
    /// </summary>
    internal static void CopyTupleRangeUInt64ToInt64(ulong* input, long* output, int nComp, int p1, int p2)
    {
        int ns;
        ulong* slp;
        long* dlp;
        int outer;
        ulong* inp;
        long* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = checked((long)*(long*)slp);
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                outp = outp + nComp;
                inp = inp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Copies records p1..p2 of a ulong buffer into the start of another ulong buffer without
    /// conversion.
    /// </summary>
    internal static void CopyTupleRangeUInt64ToUInt64(ulong* input, ulong* output, int nComp, int p1, int p2)
    {
        int ns;
        ulong* slp;
        ulong* dlp;
        int outer;
        ulong* inp;
        ulong* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = *slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                outp = outp + nComp;
                inp = inp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Reads each ulong as a long and keeps its low 32 bits as an int, so 4294967301 (2^32 + 5)
    /// becomes 5 and 4294967295 becomes -1.
    /// </summary>
    internal static void CopyTupleRangeUInt64ToInt32(ulong* input, int* output, int nComp, int p1, int p2)
    {
        int ns;
        ulong* slp;
        int* dlp;
        int outer;
        ulong* inp;
        int* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (int)*(long*)slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Follows the same reinterpret-then-narrow path as CopyTupleRangeUInt64ToInt32; System.Int32 is the same type as int,
    /// so the results are identical.
    /// </summary>
    internal static void CopyTupleRangeUInt64ToLong(ulong* input, System.Int32* output, int nComp, int p1, int p2)
    {
        int ns;
        ulong* slp;
        System.Int32* dlp;
        int outer;
        ulong* inp;
        System.Int32* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (System.Int32)(*(long*)slp);
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Reads each ulong as a long and keeps the low 32 bits unsigned, so 4294967296 becomes 0 and
    /// 4294967297 becomes 1.
    /// </summary>
    internal static void CopyTupleRangeUInt64ToUInt32(ulong* input, System.UInt32* output, int nComp, int p1, int p2)
    {
        int ns;
        ulong* slp;
        System.UInt32* dlp;
        int outer;
        ulong* inp;
        System.UInt32* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (uint)*(long*)slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Performs the same ulong-to-uint narrowing through a long read as CopyTupleRangeUInt64ToUInt32, with the same range
    /// and guard rules.
    /// </summary>
    internal static void CopyTupleRangeUInt64ToULong(ulong* input, System.UInt32* output, int nComp, int p1, int p2)
    {
        int ns;
        ulong* slp;
        System.UInt32* dlp;
        int outer;
        ulong* inp;
        System.UInt32* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (uint)*(long*)slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Keeps the low 16 bits as a signed value after reading the ulong as a long, so 65535 becomes
    /// -1 and 32769 becomes -32767.
    /// </summary>
    internal static void CopyTupleRangeUInt64ToInt16(ulong* input, System.Int16* output, int nComp, int p1, int p2)
    {
        int ns;
        ulong* slp;
        System.Int16* dlp;
        int outer;
        ulong* inp;
        System.Int16* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (System.Int16)(*(long*)slp);
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Keeps the low 16 bits unsigned, so 65537 becomes 1 and 65535 stays 65535.
    /// </summary>
    internal static void CopyTupleRangeUInt64ToUInt16(ulong* input, System.UInt16* output, int nComp, int p1, int p2)
    {
        int ns;
        ulong* slp;
        System.UInt16* dlp;
        int outer;
        ulong* inp;
        System.UInt16* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (System.UInt16)(*(long*)slp);
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Keeps the low 8 bits as a signed byte, so 200 becomes -56. Writes go by index n within each
    /// record.
    /// </summary>
    internal static void CopyTupleRangeUInt64ToChar(ulong* input, System.SByte* output, int nComp, int p1, int p2)
    {
        int n, ns;
        ulong* slp;
        int outer;
        ulong* inp;
        System.SByte* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            // Pointer arithmetic scales by element size, so this skips nComp * p1 ulongs, that is
            // 8 bytes each.
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                n = 0;
                if (0 < nComp)
                {
                    slp = inp;
                    do
                    {
                        // The read through long* means values of 2^63 and above enter the
                        // narrowing as negative numbers, but the low 8 bits that survive are the
                        // same either way.
                        outp[n] = (System.SByte)(*(long*)slp);
                        n = n + 1;
                        slp = slp + 1;
                    } while (n < nComp);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Performs the same ulong-to-sbyte narrowing and uses the same indexed layout as CopyTupleRangeUInt64ToChar.
    /// </summary>
    internal static void CopyTupleRangeUInt64ToSByte(ulong* input, System.SByte* output, int nComp, int p1, int p2)
    {
        int n, ns;
        ulong* slp;
        int outer;
        ulong* inp;
        System.SByte* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                n = 0;
                if (0 < nComp)
                {
                    slp = inp;
                    do
                    {
                        outp[n] = (System.SByte)(*(long*)slp);
                        n = n + 1;
                        slp = slp + 1;
                    } while (n < nComp);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Keeps the low 8 bits unsigned, so 511 becomes 255 and 256 becomes 0.
    /// </summary>
    internal static void CopyTupleRangeUInt64ToByte(ulong* input, System.Byte* output, int nComp, int p1, int p2)
    {
        int n, ns;
        ulong* slp;
        int outer;
        ulong* inp;
        System.Byte* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                n = 0;
                if (0 < nComp)
                {
                    slp = inp;
                    do
                    {
                        outp[n] = (System.Byte)(*(long*)slp);
                        n = n + 1;
                        slp = slp + 1;
                    } while (n < nComp);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Widens int to double by implicit conversion; every int is exactly representable, so no value
    /// changes.
    /// </summary>
    internal static void CopyTupleRangeInt32ToDouble(int* input, double* output, int nComp, int p1, int p2)
    {
        int ns;
        int* slp;
        double* dlp;
        int outer;
        int* inp;
        double* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = *slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Converts int to float, which rounds above 2^24, so 16777217 becomes 16777216 while 1000
    /// stays 1000.
    /// </summary>
    internal static void CopyTupleRangeInt32ToSingle(int* input, float* output, int nComp, int p1, int p2)
    {
        int ns;
        int* slp;
        float* dlp;
        int outer;
        int* inp;
        float* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = *slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                outp = outp + nComp;
                inp = inp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Widens int to long with sign extension, so -5 stays -5 and every value is preserved.
    /// </summary>
    internal static void CopyTupleRangeInt32ToInt64(int* input, long* output, int nComp, int p1, int p2)
    {
        int ns;
        int* slp;
        long* dlp;
        int outer;
        int* inp;
        long* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = *slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Sign-extends each int to 64 bits and takes the result as unsigned, so -1 becomes
    /// 18446744073709551615 while 7 stays 7.
    /// </summary>
    internal static void CopyTupleRangeInt32ToUInt64(int* input, ulong* output, int nComp, int p1, int p2)
    {
        int ns;
        int* slp;
        ulong* dlp;
        int outer;
        int* inp;
        ulong* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = (ulong)*slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                inp = inp + nComp;
                outp = outp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }

    /// <summary>
    /// Copies records p1..p2 of an int buffer into the start of another int buffer without
    /// conversion, under the same inclusive range and guard rules as CopyTupleRangeSingleToLong.
    /// </summary>
    internal static void CopyTupleRangeInt32ToInt32(int* input, int* output, int nComp, int p1, int p2)
    {
        int ns;
        int* slp;
        int* dlp;
        int outer;
        int* inp;
        int* outp;
        ns = p2 - p1 + 1;
        if (0 < ns)
        {
            outp = output;
            inp = input + nComp * p1;
            outer = ns;
            do
            {
                if (0 < nComp)
                {
                    dlp = outp;
                    slp = inp;
                    ns = nComp;
                    do
                    {
                        *dlp = *slp;
                        slp = slp + 1;
                        dlp = dlp + 1;
                        ns = ns - 1;
                    } while (ns != 0);
                }
                outp = outp + nComp;
                inp = inp + nComp;
                outer = outer - 1;
            } while (outer != 0);
        }
    }
}
