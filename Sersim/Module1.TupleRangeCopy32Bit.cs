internal unsafe partial class Module1 {
    /// <summary>
    /// Copies records p1 through p2 inclusive, each made of nComp ints, from input to output
    /// without changing the values. Output is filled from its first element, so the chosen range is
    /// packed at the start of the output buffer. Output must hold (p2 - p1 + 1) * nComp ints, and
    /// no bounds are checked. Example: nComp = 3, p1 = 2, p2 = 4 reads input[6] through input[14]
    /// and writes output[0] through output[8].
    /// </summary>
    internal static void CopyTupleRangeInt32ToLong(int* input, int* output, int nComp, int p1, int p2) {

        int iComp;
        int* tempO = output;
        // Records lie back to back with no gaps, so record p1 starts nComp * p1 elements into the
        // input; for nComp = 3 and p1 = 2 that is element 6.
        int* tempI = input + (nComp * p1);
        // Number of records in the inclusive range, for example 4 - 2 + 1 = 3. When p2 is less
        // than p1 this is zero or negative and the outer loop never runs, so nothing is written.
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            // A do-while body always runs at least once, so without this guard nComp = 0 would
            // still read and write one value per record.
            if (nComp > 0) {

                iComp = nComp;
                // The inner loop walks these copies, so the record-level cursors are only ever
                // moved by the whole-record step at the end of each pass.
                int* tempI2 = tempI;
                int* tempO2 = tempO;

                // iComp counts down from nComp and the loop stops after exactly nComp values.
                do {
                    *tempO2 = *tempI2;
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            // Both cursors advance by one whole record, which keeps input and output records
            // aligned; with nComp = 0 they do not move.
            tempO += nComp;
            tempI += nComp;
        }

    }

    /// <summary>
    /// Same record walk as CopyTupleRangeInt32ToLong, but each int is reinterpreted as uint with its bits kept: -1
    /// becomes 4294967295, -2147483648 becomes 2147483648, and values from 0 up to int.MaxValue are
    /// unchanged.
    /// </summary>
    internal static void CopyTupleRangeInt32ToUInt32(int* input, uint* output, int nComp, int p1, int p2) {

        int iComp;
        uint* tempO = output;
        // Reading starts at record p1, while writing starts at the first output element.
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                int* tempI2 = tempI;
                uint* tempO2 = tempO;

                // In the default unchecked context the cast never throws; negative inputs wrap as
                // described above.
                do {
                    *tempO2 = (uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempO += nComp;
            tempI += nComp;
        }
    }

    /// <summary>
    /// Same conversion and layout as CopyTupleRangeInt32ToUInt32: bits are kept, so negative ints come out as large uints,
    /// for example -1 as 4294967295.
    /// </summary>
    internal static void CopyTupleRangeInt32ToULong(int* input, uint* output, int nComp, int p1, int p2) {

        int iComp;
        uint* tempO = output;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                int* tempI2 = tempI;
                uint* tempO2 = tempO;

                do {
                    *tempO2 = (uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempO += nComp;
            tempI += nComp;
        }
    }

    /// <summary>
    /// Narrows each int to short by keeping its low 16 bits: 70000 becomes 4464 and 40000 becomes
    /// -25536. Values from -32768 to 32767 pass through unchanged.
    /// </summary>
    internal static void CopyTupleRangeInt32ToInt16(int* input, short* output, int nComp, int p1, int p2) {

        // Output stride in bytes, because a short takes 2 bytes; for nComp = 3 it is 6 bytes,
        // which is one output record.
        int iStepO = 2 * nComp;
        // Input stride in bytes, because an int takes 4 bytes; for nComp = 3 it is 12 bytes, which
        // is the same as advancing an int pointer by nComp.
        int iStepI = 4 * nComp;
        int iComp;
        short* tempO = output;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                int* tempI2 = tempI;
                short* tempO2 = tempO;

                // The inner loop copies exactly nComp values through its own cursors, and the
                // record cursors stay where they are until the byte steps below.
                do {
                    *tempO2 = (short)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            // The byte* casts make the additions count bytes rather than elements, which is why
            // the strides above are multiplied by the element sizes. Both cursors end up exactly
            // one record further on.
            tempI = (int*)((byte*)tempI + iStepI);
            tempO = (short*)((byte*)tempO + iStepO);
        }

    }

    /// <summary>
    /// Narrows each int to ushort by keeping its low 16 bits: -1 becomes 65535 and 70000 becomes
    /// 4464. Values from 0 to 65535 are unchanged.
    /// </summary>
    internal static void CopyTupleRangeInt32ToUInt16(int* input, ushort* output, int nComp, int p1, int p2) {

        // 2 bytes per ushort times nComp gives one output record in bytes.
        int iStepO = 2 * nComp;
        int iStepI = 4 * nComp;
        int iComp;
        ushort* tempO = output;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                int* tempI2 = tempI;
                ushort* tempO2 = tempO;

                do {
                    *tempO2 = (ushort)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            // Byte-based steps, equal to moving nComp elements on each side.
            tempI = (int*)((byte*)tempI + iStepI);
            tempO = (ushort*)((byte*)tempO + iStepO);
        }
    }

    /// <summary>
    /// Narrows each int to sbyte by keeping its low 8 bits read as signed: 200 becomes -56, 300
    /// becomes 44, and -1 stays -1.
    /// </summary>
    internal static void CopyTupleRangeInt32ToChar(int* input, sbyte* output, int nComp, int p1, int p2) {

        // The output cursor only moves once per record; inside a record each value is addressed as
        // an offset iComp from it.
        var tempO = output;
        // Input stride in bytes, 4 per int; the output stride below is in elements instead, which
        // matches bytes here because an sbyte is one byte.
        int iStepI = 4 * nComp;
        int iComp;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            // iComp restarts at zero for every record and serves both as the write offset and as
            // the count that ends the loop at nComp.
            iComp = 0;
            if (nComp > 0) {

                int* tempI2 = tempI;

                do {
                    *(tempO + iComp) = (sbyte)(*tempI2);
                    iComp++;
                    tempI2++;
                }
                while (iComp < nComp);

            }

            tempI = (int*)((byte*)tempI + iStepI);
            // One sbyte per component, so the output record is nComp bytes long while the input
            // record is 4 * nComp bytes.
            tempO += nComp;
        }

    }

    /// <summary>
    /// Same conversion and layout as CopyTupleRangeInt32ToChar: the low 8 bits are kept as a signed value, so 255 becomes
    /// -1 and 128 becomes -128.
    /// </summary>
    internal static void CopyTupleRangeInt32ToSByte(int* input, sbyte* output, int nComp, int p1, int p2) {

        var tempO = output;
        int iStepI = 4 * nComp;
        int iComp;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            iComp = 0;
            if (nComp > 0) {

                int* tempI2 = tempI;

                do {
                    *(tempO + iComp) = (sbyte)(*tempI2);
                    iComp++;
                    tempI2++;
                }
                while (iComp < nComp);

            }

            tempI = (int*)((byte*)tempI + iStepI);
            tempO += nComp;
        }
    }

    /// <summary>
    /// Converts each int to byte through sbyte, which keeps its low 8 bits: 300 becomes 44, -1
    /// becomes 255 and 200 stays 200. Going through sbyte gives the same bits as a direct byte
    /// cast.
    /// </summary>
    internal static void CopyTupleRangeInt32ToByte(int* input, byte* output, int nComp, int p1, int p2) {

        var tempO = output;
        int iStepI = 4 * nComp;
        int iComp;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            iComp = 0;
            if (nComp > 0) {

                int* tempI2 = tempI;

                // Each component is written at offset iComp from the start of the current output
                // record.
                do {
                    *(tempO + iComp) = ((byte)(sbyte)(*tempI2));
                    iComp++;
                    tempI2++;
                }
                while (iComp < nComp);

            }

            tempI = (int*)((byte*)tempI + iStepI);
            tempO += nComp;
        }

    }

    /// <summary>
    /// Widens each int to double. Every int is exactly representable in a double, so no value is
    /// rounded: -7 becomes -7.0.
    /// </summary>
    internal static void CopyTupleRangeLongToDouble(int* input, double* output, int nComp, int p1, int p2) {

        // 8 bytes per double, so for nComp = 3 the output cursor moves 24 bytes per record while
        // the input cursor moves 12.
        int iStepO = 8 * nComp;
        int iStepI = 4 * nComp;
        int iComp;
        double* tempO = output;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                int* tempI2 = tempI;
                double* tempO2 = tempO;

                do {
                    *tempO2 = (double)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempI = (int*)((byte*)tempI + iStepI);
            tempO = (double*)((byte*)tempO + iStepO);
        }
    }

    /// <summary>
    /// Converts each int to float through the implicit conversion. Values beyond 2^24 in magnitude
    /// can round: 16777217 becomes 16777216.
    /// </summary>
    internal static void CopyTupleRangeLongToSingle(int* input, float* output, int nComp, int p1, int p2) {

        int iComp;
        float* tempO = output;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;

        // Both strides are counted in elements, so a float record and an int record each advance
        // by nComp.
        for (; sx > 0; sx--) {


            if (nComp > 0) {

                iComp = nComp;
                int* tempI2 = tempI;
                float* tempO2 = tempO;

                do {
                    *tempO2 = *tempI2;
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempO += nComp;
            tempI += nComp;
        }
    }

    /// <summary>
    /// Widens each int to long with sign extension, so every value is kept exactly; -1 stays -1.
    /// </summary>
    internal static void CopyTupleRangeLongToInt64(int* input, long* output, int nComp, int p1, int p2) {

        // 8 bytes per long against 4 per int; each cursor moves exactly one record per pass.
        int iStepO = 8 * nComp;
        int iStepI = 4 * nComp;
        int iComp;
        long* tempO = output;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                int* tempI2 = tempI;
                long* tempO2 = tempO;

                do {
                    *tempO2 = (long)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempI = (int*)((byte*)tempI + iStepI);
            tempO = (long*)((byte*)tempO + iStepO);
        }
    }

    /// <summary>
    /// Converts each int to ulong. A negative value is sign-extended and then read as unsigned: -1
    /// becomes 18446744073709551615 and -2 becomes 18446744073709551614. Non-negative values are
    /// unchanged.
    /// </summary>
    internal static void CopyTupleRangeLongToUInt64(int* input, ulong* output, int nComp, int p1, int p2) {

        int iStepO = 8 * nComp;
        int iStepI = 4 * nComp;
        int iComp;
        ulong* tempO = output;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                int* tempI2 = tempI;
                ulong* tempO2 = tempO;

                do {
                    *tempO2 = (ulong)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            // Byte steps of 4 * nComp and 8 * nComp keep both cursors on record boundaries.
            tempI = (int*)((byte*)tempI + iStepI);
            tempO = (ulong*)((byte*)tempO + iStepO);
        }

    }

    /// <summary>
    /// Plain int-to-int copy of records p1 through p2 into the start of output, the same as CopyTupleRangeInt32ToLong.
    /// </summary>
    internal static void CopyTupleRangeLongToInt32(int* input, int* output, int nComp, int p1, int p2) {

        int iComp;
        int* tempO = output;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;

        for (; sx > 0; sx--) {

            // Skipping the do-while when nComp is not positive keeps an empty record from writing
            // a stray value.
            if (nComp > 0) {

                iComp = nComp;
                int* tempI2 = tempI;
                int* tempO2 = tempO;

                do {
                    *tempO2 = *tempI2;
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempO += nComp;
            tempI += nComp;
        }

    }

    /// <summary>
    /// Same plain int copy as CopyTupleRangeInt32ToLong; output must hold (p2 - p1 + 1) * nComp ints.
    /// </summary>
    internal static void CopyTupleRangeLongToLong(int* input, int* output, int nComp, int p1, int p2) {

        int iComp;
        int* tempO = output;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;

        for (; sx > 0; sx--) {

            if (nComp > 0) {

                iComp = nComp;
                int* tempI2 = tempI;
                int* tempO2 = tempO;

                do {
                    *tempO2 = *tempI2;
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempO += nComp;
            tempI += nComp;
        }

    }

    /// <summary>
    /// Reinterprets each int as uint, the same as CopyTupleRangeInt32ToUInt32: -1 becomes 4294967295.
    /// </summary>
    internal static void CopyTupleRangeLongToUInt32(int* input, uint* output, int nComp, int p1, int p2) {

        int iComp;
        uint* tempO = output;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                int* tempI2 = tempI;
                uint* tempO2 = tempO;

                do {
                    *tempO2 = (uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempO += nComp;
            tempI += nComp;
        }
    }

    /// <summary>
    /// Same bit-preserving int-to-uint conversion as CopyTupleRangeInt32ToUInt32; negative values come out above
    /// int.MaxValue.
    /// </summary>
    internal static void CopyTupleRangeLongToULong(int* input, uint* output, int nComp, int p1, int p2) {

        int iComp;
        uint* tempO = output;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;

        for (; sx > 0; sx--) {

            // Guards the do-while so that nComp = 0 writes nothing.
            if (nComp > 0) {

                iComp = nComp;
                int* tempI2 = tempI;
                uint* tempO2 = tempO;

                do {
                    *tempO2 = (uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempO += nComp;
            tempI += nComp;
        }

    }

    /// <summary>
    /// Keeps the low 16 bits of each int as a short, the same as CopyTupleRangeInt32ToInt16: 70000 becomes 4464.
    /// </summary>
    internal static void CopyTupleRangeLongToInt16(int* input, short* output, int nComp, int p1, int p2) {

        int iStepO = 2 * nComp;
        int iStepI = 4 * nComp;
        int iComp;
        short* tempO = output;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                int* tempI2 = tempI;
                short* tempO2 = tempO;

                do {
                    *tempO2 = (short)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            // Byte-based advance; iStepI and iStepO are one record of ints and one record of
            // shorts respectively.
            tempI = (int*)((byte*)tempI + iStepI);
            tempO = (short*)((byte*)tempO + iStepO);
        }
    }

    /// <summary>
    /// Keeps the low 16 bits of each int as a ushort, the same as CopyTupleRangeInt32ToUInt16: -1 becomes 65535.
    /// </summary>
    internal static void CopyTupleRangeLongToUInt16(int* input, ushort* output, int nComp, int p1, int p2) {

        int iStepO = 2 * nComp;
        int iStepI = 4 * nComp;
        int iComp;
        ushort* tempO = output;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                int* tempI2 = tempI;
                ushort* tempO2 = tempO;

                do {
                    *tempO2 = (ushort)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempI = (int*)((byte*)tempI + iStepI);
            tempO = (ushort*)((byte*)tempO + iStepO);
        }

    }

    /// <summary>
    /// Keeps the low 8 bits of each int as an sbyte, the same as CopyTupleRangeInt32ToChar: 200 becomes -56.
    /// </summary>
    internal static void CopyTupleRangeLongToChar(int* input, sbyte* output, int nComp, int p1, int p2) {

        var tempO = output;
        int iStepI = 4 * nComp;
        int iComp;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            iComp = 0;
            if (nComp > 0) {

                int* tempI2 = tempI;

                do {
                    *(tempO + iComp) = (sbyte)(*tempI2);
                    iComp++;
                    tempI2++;
                }
                while (iComp < nComp);
            }

            // Input moves 4 * nComp bytes and output moves nComp one-byte elements.
            tempI = (int*)((byte*)tempI + iStepI);
            tempO += nComp;
        }
    }

    /// <summary>
    /// Same int-to-sbyte narrowing and layout as CopyTupleRangeInt32ToChar; 300 becomes 44.
    /// </summary>
    internal static void CopyTupleRangeLongToSByte(int* input, sbyte* output, int nComp, int p1, int p2) {

        var tempO = output;
        int iStepI = 4 * nComp;
        int iComp;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            iComp = 0;
            if (nComp > 0) {

                int* tempI2 = tempI;

                do {
                    *(tempO + iComp) = (sbyte)(*tempI2);
                    iComp++;
                    tempI2++;
                }
                while (iComp < nComp);
            }

            tempI = (int*)((byte*)tempI + iStepI);
            tempO += nComp;
        }
    }

    /// <summary>
    /// Keeps the low 8 bits of each int as a byte, the same as CopyTupleRangeInt32ToByte: -1 becomes 255.
    /// </summary>
    internal static void CopyTupleRangeLongToByte(int* input, byte* output, int nComp, int p1, int p2) {

        var tempO = output;
        int iStepI = 4 * nComp;
        int iComp;
        int* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {

            if (nComp > 0) {
                // Here iComp is reset inside the guard, which has the same effect because it is
                // only read when nComp is positive.
                iComp = 0;
                int* tempI2 = tempI;

                do {
                    *(tempO + iComp) = ((byte)(sbyte)(*tempI2));
                    iComp++;
                    tempI2++;
                }
                while (iComp < nComp);
            }

            tempI = (int*)((byte*)tempI + iStepI);
            tempO += nComp;
        }
    }

    /// <summary>
    /// Reads unsigned input and widens each value to double. Every uint is exact in a double, so
    /// 4294967295 becomes 4294967295.0.
    /// </summary>
    internal static void CopyTupleRangeUInt32ToDouble(uint* input, double* output, int nComp, int p1, int p2) {

        int iStepO = 8 * nComp;
        int iStepI = 4 * nComp;
        int iComp;
        double* tempO = output;
        // Records are addressed the same way for uint input: record p1 starts nComp * p1 elements
        // in.
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                uint* tempI2 = tempI;
                double* tempO2 = tempO;

                do {
                    *tempO2 = (double)(uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempI = (uint*)((byte*)tempI + iStepI);
            tempO = (double*)((byte*)tempO + iStepO);
        }

    }

    /// <summary>
    /// Converts each uint to float, which rounds large values: 16777217 becomes 16777216 and
    /// 4294967295 becomes 4294967296.
    /// </summary>
    internal static void CopyTupleRangeUInt32ToSingle(uint* input, float* output, int nComp, int p1, int p2) {

        int iComp;
        float* tempO = output;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;

        for (; sx > 0; sx--) {


            if (nComp > 0) {
                iComp = nComp;
                uint* tempI2 = tempI;
                float* tempO2 = tempO;
                do {
                    *tempO2 = (float)(uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempO += nComp;
            tempI += nComp;
        }
    }

    /// <summary>
    /// Going through ulong zero-extends the value, so every result lies between 0 and 4294967295
    /// and is never negative.
    /// </summary>
    internal static void CopyTupleRangeUInt32ToInt64(uint* input, long* output, int nComp, int p1, int p2) {

        int iStepO = 8 * nComp;
        int iStepI = 4 * nComp;
        int iComp;
        long* tempO = output;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                uint* tempI2 = tempI;
                long* tempO2 = tempO;

                do {
                    *tempO2 = (long)(ulong)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempI = (uint*)((byte*)tempI + iStepI);
            tempO = (long*)((byte*)tempO + iStepO);
        }
    }

    /// <summary>
    /// Zero-extends each uint to ulong, keeping every value exactly.
    /// </summary>
    internal static void CopyTupleRangeUInt32ToUInt64(uint* input, ulong* output, int nComp, int p1, int p2) {

        int iStepO = 8 * nComp;
        int iStepI = 4 * nComp;
        int iComp;
        ulong* tempO = output;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                uint* tempI2 = tempI;
                ulong* tempO2 = tempO;

                do {
                    *tempO2 = (uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempI = (uint*)((byte*)tempI + iStepI);
            tempO = (ulong*)((byte*)tempO + iStepO);
        }

    }

    /// <summary>
    /// Reinterprets each uint as int with its bits kept: 4294967295 becomes -1 and 2147483648
    /// becomes -2147483648. Values up to int.MaxValue are unchanged.
    /// </summary>
    internal static void CopyTupleRangeUInt32ToInt32(uint* input, int* output, int nComp, int p1, int p2) {

        int iComp;
        int* tempO = output;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;

        for (; sx > 0; sx--) {

            if (nComp > 0) {

                iComp = nComp;
                uint* tempI2 = tempI;
                int* tempO2 = tempO;

                do {
                    *tempO2 = (int)(uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempO += nComp;
            tempI += nComp;
        }

    }

    /// <summary>
    /// Same bit-preserving uint-to-int conversion as CopyTupleRangeUInt32ToInt32.
    /// </summary>
    internal static void CopyTupleRangeUInt32ToLong(uint* input, int* output, int nComp, int p1, int p2) {

        int iComp;
        int* tempO = output;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;

        for (; sx > 0; sx--) {

            if (nComp > 0) {

                iComp = nComp;
                uint* tempI2 = tempI;
                int* tempO2 = tempO;

                // Only the sign reading changes; the 32 bits are written as they are.
                do {
                    *tempO2 = (int)(uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempO += nComp;
            tempI += nComp;
        }

    }

    /// <summary>
    /// Plain uint copy: records p1 through p2 are packed at the start of output bit for bit.
    /// </summary>
    internal static void CopyTupleRangeUInt32ToUInt32(uint* input, uint* output, int nComp, int p1, int p2) {

        int iComp;
        uint* tempO = output;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;

        for (; sx > 0; sx--) {

            if (nComp > 0) {

                iComp = nComp;
                uint* tempI2 = tempI;
                uint* tempO2 = tempO;

                do {
                    *tempO2 = (uint)(uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempO += nComp;
            tempI += nComp;
        }

    }

    /// <summary>
    /// Same plain uint copy as CopyTupleRangeUInt32ToUInt32.
    /// </summary>
    internal static void CopyTupleRangeUInt32ToULong(uint* input, uint* output, int nComp, int p1, int p2) {

        int iComp;
        uint* tempO = output;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;

        for (; sx > 0; sx--) {

            if (nComp > 0) {

                iComp = nComp;
                uint* tempI2 = tempI;
                uint* tempO2 = tempO;

                do {
                    *tempO2 = (uint)(uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempO += nComp;
            tempI += nComp;
        }

    }

    /// <summary>
    /// Keeps the low 16 bits of each uint as a signed short: 65535 becomes -1, 32768 becomes -32768
    /// and 70000 becomes 4464.
    /// </summary>
    internal static void CopyTupleRangeUInt32ToInt16(uint* input, short* output, int nComp, int p1, int p2) {

        int iStepO = 2 * nComp;
        int iStepI = 4 * nComp;
        int iComp;
        short* tempO = output;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;

        for (; sx > 0; sx--) {

            if (nComp > 0) {

                iComp = nComp;
                uint* tempI2 = tempI;
                short* tempO2 = tempO;

                do {
                    *tempO2 = (short)(uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempI = (uint*)((byte*)tempI + iStepI);
            tempO = (short*)((byte*)tempO + iStepO);
        }

    }

    /// <summary>
    /// Keeps the low 16 bits of each uint as a ushort: 65536 becomes 0 and 70000 becomes 4464.
    /// </summary>
    internal static void CopyTupleRangeUInt32ToUInt16(uint* input, ushort* output, int nComp, int p1, int p2) {

        int iStepO = 2 * nComp;
        int iStepI = 4 * nComp;
        int iComp;
        ushort* tempO = output;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;

        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                uint* tempI2 = tempI;
                ushort* tempO2 = tempO;

                do {
                    *tempO2 = (ushort)(uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempI = (uint*)((byte*)tempI + iStepI);
            tempO = (ushort*)((byte*)tempO + iStepO);
        }

    }

    /// <summary>
    /// Keeps the low 8 bits of each uint as a signed sbyte: 255 becomes -1, 128 becomes -128 and
    /// 256 becomes 0.
    /// </summary>
    internal static void CopyTupleRangeUInt32ToChar(uint* input, sbyte* output, int nComp, int p1, int p2) {

        var tempO = output;
        int iStepI = 4 * nComp;
        int iComp;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;

        for (; sx > 0; sx--) {

            if (nComp > 0) {
                iComp = 0;

                uint* tempI2 = tempI;
                do {
                    *(tempO + iComp) = (sbyte)(uint)(*tempI2);
                    iComp++;
                    tempI2++;
                }
                while (iComp < nComp);
            }

            tempI = (uint*)((byte*)tempI + iStepI);
            // Output moves nComp one-byte elements per record, while input moves 4 * nComp bytes.
            tempO += nComp;
        }

    }

    /// <summary>
    /// Same uint-to-sbyte narrowing and layout as CopyTupleRangeUInt32ToChar.
    /// </summary>
    internal static void CopyTupleRangeUInt32ToSByte(uint* input, sbyte* output, int nComp, int p1, int p2) {

        var tempO = output;
        int iStepI = 4 * nComp;
        int iComp;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {
                iComp = 0;
                uint* tempI2 = tempI;

                do {
                    *(tempO + iComp) = (sbyte)(uint)(*tempI2);
                    iComp++;
                    tempI2++;
                }
                while (iComp < nComp);

            }

            tempI = (uint*)((byte*)tempI + iStepI);
            tempO += nComp;
        }
    }

    /// <summary>
    /// Keeps the low 8 bits of each uint as a byte: 256 becomes 0 and 511 becomes 255.
    /// </summary>
    internal static void CopyTupleRangeUInt32ToByte(uint* input, byte* output, int nComp, int p1, int p2) {

        var tempO = output;
        int iStepI = 4 * nComp;
        int iComp;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;

        for (; sx > 0; sx--) {
            if (nComp > 0) {
                iComp = 0;

                uint* tempI2 = tempI;

                // Going through sbyte before byte leaves the low 8 bits unchanged, so the result
                // equals value modulo 256.
                do {
                    *(tempO + iComp) = ((byte)(sbyte)(uint)(*tempI2));
                    iComp++;
                    tempI2++;
                }
                while (iComp < nComp);
            }

            tempI = (uint*)((byte*)tempI + iStepI);
            tempO += nComp;
        }

    }

    /// <summary>
    /// Widens each uint to double through the implicit conversion; every value is exact, the same
    /// as CopyTupleRangeUInt32ToDouble.
    /// </summary>
    internal static void CopyTupleRangeULongToDouble(uint* input, double* output, int nComp, int p1, int p2) {

        int iStepO = 8 * nComp;
        int iStepI = 4 * nComp;
        int iComp;
        double* tempO = output;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;

        for (; sx > 0; sx--) {

            if (nComp > 0) {

                iComp = nComp;
                uint* tempI2 = tempI;
                double* tempO2 = tempO;

                do {
                    *tempO2 = (uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempI = (uint*)((byte*)tempI + iStepI);
            tempO = (double*)((byte*)tempO + iStepO);
        }

    }

    /// <summary>
    /// Converts each uint to float, the same as CopyTupleRangeUInt32ToSingle; values above 2^24 can round.
    /// </summary>
    internal static void CopyTupleRangeULongToSingle(uint* input, float* output, int nComp, int p1, int p2) {

        int iComp;
        float* tempO = output;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;

        for (; sx > 0; sx--) {

            if (nComp > 0) {

                iComp = nComp;
                uint* tempI2 = tempI;
                float* tempO2 = tempO;

                do {
                    *tempO2 = (float)(uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempO += nComp;
            tempI += nComp;
        }

    }

    /// <summary>
    /// Zero-extends each uint to long: 4294967295 stays 4294967295, and no result is negative.
    /// </summary>
    internal static void CopyTupleRangeULongToInt64(uint* input, long* output, int nComp, int p1, int p2) {

        int iStepO = 8 * nComp;
        int iStepI = 4 * nComp;
        int iComp;
        long* tempO = output;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                uint* tempI2 = tempI;
                long* tempO2 = tempO;

                do {
                    *tempO2 = (long)(uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            tempI = (uint*)((byte*)tempI + iStepI);
            tempO = (long*)((byte*)tempO + iStepO);
        }

    }

    /// <summary>
    /// Zero-extends each uint to ulong, the same as CopyTupleRangeUInt32ToUInt64; for nComp = 3 the output cursor moves 24
    /// bytes per record and the input cursor 12.
    /// </summary>
    internal static void CopyTupleRangeULongToUInt64(uint* input, ulong* output, int nComp, int p1, int p2) {

        int iStepO = 8 * nComp;
        int iStepI = 4 * nComp;
        int iComp;
        ulong* tempO = output;
        uint* tempI = input + (nComp * p1);
        int sx = p2 - p1 + 1;



        for (; sx > 0; sx--) {
            if (nComp > 0) {

                iComp = nComp;
                uint* tempI2 = tempI;
                ulong* tempO2 = tempO;

                do {
                    *tempO2 = (uint)(*tempI2);
                    tempI2++;
                    tempO2++;
                    iComp--;
                }
                while (iComp > 0);

            }

            // Both byte steps land on the next record boundary, so the next pass starts at record
            // p1 + 1 in the input and at the next packed slot in the output.
            tempI = (uint*)((byte*)tempI + iStepI);
            tempO = (ulong*)((byte*)tempO + iStepO);
        }

    }

}
