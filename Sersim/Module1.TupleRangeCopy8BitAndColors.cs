unsafe partial class Module1
{
    /// <summary>
    /// Copies tuples p1 through p2 (inclusive) from a signed-byte array into a ulong array, with
    /// nComp components per tuple. The output is filled from output[0], whatever p1 is. In the
    /// default unchecked context each value is sign-extended, so -1 becomes 18446744073709551615
    /// and 5 stays 5. Example: nComp 3, p1 2 and p2 4 read input[6..14] and fill output[0..8].
    /// </summary>
    unsafe internal static void CopyTupleRangeCharToUInt64(sbyte* input, ulong* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      ulong* outPtr;
      // Inclusive count of tuples. When p2 is below p1 this is zero or negative, and the guard
      // below then skips all work.
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        // Only the input is offset by the start tuple. The output is treated as holding just the
        // converted range, so it needs nComp*numPts elements.
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        // Byte stride of one output tuple. For nComp 3 it is 3*8 = 24 bytes, which is the same as
        // advancing the ulong pointer by 3 elements.
        int tuplesize = nComp * sizeof(ulong);
        do
          {
          compctr=0;
          // A do-while runs its body once before testing. This guard stops a zero or negative
          // nComp from copying one component anyway.
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            ulong *outPtr2 = outPtr;
            // The inner copy moves its own pointers, so the tuple pointers outside stay fixed
            // until the stride steps below.
            do
              {
              *outPtr2++ = (ulong)(*inPtr2++);
              compctr++;
              } while (compctr < nComp);
            }
          // The pointer is cast to byte so that adding the byte stride lands exactly on the next
          // output tuple.
          outPtr = (ulong *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Same tuple-range copy as CopyTupleRangeCharToUInt64, but into int. The sign is kept, so -128 stays -128 and every
    /// int holds the exact source value.
    /// </summary>
    unsafe internal static void CopyTupleRangeCharToInt32(sbyte* input, int* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      int* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        // Stride of nComp*4 bytes per output tuple. For nComp 2 that is 8 bytes.
        int tuplesize = nComp * sizeof(int);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            int *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (int *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Behaves exactly like CopyTupleRangeCharToInt32. Signed bytes are widened to int with their sign, and tuples p1..p2
    /// are packed from output[0].
    /// </summary>
    unsafe internal static void CopyTupleRangeCharToLong(sbyte* input, int* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      int* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(int);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            int *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (int *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Copies the tuple range into uint. The explicit cast sign-extends negatives: -1 becomes
    /// 4294967295 and -128 becomes 4294967168, while 0..127 are unchanged.
    /// </summary>
    unsafe internal static void CopyTupleRangeCharToUInt32(sbyte* input, uint* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      uint* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        // Each uint tuple takes nComp*4 bytes, so nComp 3 steps 12 bytes.
        int tuplesize = nComp * sizeof(uint);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            uint *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = (uint)(*inPtr2++);
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (uint *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Same conversion as CopyTupleRangeCharToUInt32. Negative signed bytes wrap to large uint values and non-negative
    /// ones are copied as they are.
    /// </summary>
    unsafe internal static void CopyTupleRangeCharToULong(sbyte* input, uint* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      uint* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(uint);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            uint *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = (uint)(*inPtr2++);
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (uint *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Copies into short. Every sbyte value fits, so the implicit widening keeps values exactly: -5
    /// stays -5.
    /// </summary>
    unsafe internal static void CopyTupleRangeCharToInt16(sbyte* input, short* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      short* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        // Stride of nComp*2 bytes per short tuple.
        int tuplesize = nComp * sizeof(short);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            short *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (short *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Copies into ushort with a cast that wraps negatives modulo 65536: -1 becomes 65535 and -128
    /// becomes 65408.
    /// </summary>
    unsafe internal static void CopyTupleRangeCharToUInt16(sbyte* input, ushort* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      ushort* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(ushort);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            ushort *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = (ushort )(*inPtr2++);
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (ushort *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Straight sbyte-to-sbyte copy of the tuple range. It indexes components by compctr and steps
    /// both tuple pointers by nComp, because the element sizes match.
    /// </summary>
    unsafe internal static void CopyTupleRangeCharToChar(sbyte* input, sbyte* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr = input;
      sbyte* outPtr = output;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        outPtr = output;
        inPtr = input + nComp*p1;
        int count = numPts;
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            do
              {
              // For nComp 4, the second tuple in the range writes output[4..7] from the input
              // tuple at index p1+1.
              outPtr[compctr] = inPtr[compctr];
              compctr++;
              } while (compctr < nComp);
            }
          inPtr += nComp;
          // Input and output advance by the same count, so the output stays packed with no gaps
          // between tuples.
          outPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Same packed sbyte copy as CopyTupleRangeCharToChar. The output receives tuples p1..p2 unchanged.
    /// </summary>
    unsafe internal static void CopyTupleRangeCharToSByte(sbyte* input, sbyte* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr = input;
      sbyte* outPtr = output;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        outPtr = output;
        inPtr = input + nComp*p1;
        int count = numPts;
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            do
              {
              outPtr[compctr] = inPtr[compctr];
              compctr++;
              } while (compctr < nComp);
            }
          inPtr += nComp;
          outPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Copies signed bytes into bytes. The cast keeps the bit pattern, so -1 becomes 255 and -128
    /// becomes 128, while 0..127 are unchanged.
    /// </summary>
    unsafe internal static void CopyTupleRangeCharToByte(sbyte* input, byte* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr = input;
      byte* outPtr = output;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        outPtr = output;
        inPtr = input + nComp*p1;
        int count = numPts;
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            do
              {
              // The conversion to byte happens per component. No scaling or clamping is applied.
              outPtr[compctr] = (byte)(inPtr[compctr]);
              compctr++;
              } while (compctr < nComp);
            }
          inPtr += nComp;
          outPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Copies into double. Every sbyte is exactly representable, so -3 becomes -3.0.
    /// </summary>
    unsafe internal static void CopyTupleRangeSByteToDouble(sbyte* input, double* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      double* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        // Each double tuple takes nComp*8 bytes. For nComp 3 that is 24 bytes.
        int tuplesize = nComp * sizeof(double);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            double *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (double *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Copies into float. All values from -128 to 127 are exact in float.
    /// </summary>
    unsafe internal static void CopyTupleRangeSByteToSingle(sbyte* input, float* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      float* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        // Stride of nComp*4 bytes per float tuple.
        int tuplesize = nComp * sizeof(float);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            float *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (float *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Copies into long with the sign kept: -100 stays -100.
    /// </summary>
    unsafe internal static void CopyTupleRangeSByteToInt64(sbyte* input, long* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      long* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        // Stride of nComp*8 bytes per long tuple.
        int tuplesize = nComp * sizeof(long);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            long *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (long *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Same as CopyTupleRangeCharToUInt64. Negative values sign-extend into very large ulong values, for example -2
    /// becomes 18446744073709551614.
    /// </summary>
    unsafe internal static void CopyTupleRangeSByteToUInt64(sbyte* input, ulong* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      ulong* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(ulong);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            ulong *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = (ulong)(*inPtr2++);
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (ulong *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Widens signed bytes to int with their sign. Tuples p1..p2 are packed from output[0].
    /// </summary>
    unsafe internal static void CopyTupleRangeSByteToInt32(sbyte* input, int* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      int* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(int);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            int *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (int *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Same signed widening to int as CopyTupleRangeSByteToInt32.
    /// </summary>
    unsafe internal static void CopyTupleRangeSByteToLong(sbyte* input, int* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      int* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(int);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            int *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (int *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Copies into uint with wraparound of negatives: -1 becomes 4294967295.
    /// </summary>
    unsafe internal static void CopyTupleRangeSByteToUInt32(sbyte* input, uint* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      uint* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(uint);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            uint *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = (uint)(*inPtr2++);
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (uint *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Same uint conversion as CopyTupleRangeSByteToUInt32. Only negative inputs change their numeric value.
    /// </summary>
    unsafe internal static void CopyTupleRangeSByteToULong(sbyte* input, uint* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      uint* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(uint);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            uint *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = (uint)(*inPtr2++);
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (uint *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Exact widening of signed bytes to short.
    /// </summary>
    unsafe internal static void CopyTupleRangeSByteToInt16(sbyte* input, short* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      short* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(short);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            short *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (short *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Copies into ushort, where negatives wrap: -2 becomes 65534.
    /// </summary>
    unsafe internal static void CopyTupleRangeSByteToUInt16(sbyte* input, ushort* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr;
      ushort* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(ushort);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            sbyte *inPtr2 = (sbyte *)inPtr;
            ushort *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = (ushort )(*inPtr2++);
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (ushort *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Packed sbyte copy of tuples p1..p2, component by component.
    /// </summary>
    unsafe internal static void CopyTupleRangeSByteToChar(sbyte* input, sbyte* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr = input;
      sbyte* outPtr = output;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        outPtr = output;
        inPtr = input + nComp*p1;
        int count = numPts;
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            do
              {
              outPtr[compctr] = inPtr[compctr];
              compctr++;
              } while (compctr < nComp);
            }
          inPtr += nComp;
          outPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Same packed sbyte copy as CopyTupleRangeSByteToChar.
    /// </summary>
    unsafe internal static void CopyTupleRangeSByteToSByte(sbyte* input, sbyte* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr = input;
      sbyte* outPtr = output;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        outPtr = output;
        inPtr = input + nComp*p1;
        int count = numPts;
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            do
              {
              outPtr[compctr] = inPtr[compctr];
              compctr++;
              } while (compctr < nComp);
            }
          inPtr += nComp;
          outPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Signed to unsigned byte by bit pattern: -56 becomes 200.
    /// </summary>
    unsafe internal static void CopyTupleRangeSByteToByte(sbyte* input, byte* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      sbyte* inPtr = input;
      byte* outPtr = output;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        outPtr = output;
        inPtr = input + nComp*p1;
        int count = numPts;
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            do
              {
              outPtr[compctr] = (byte)(inPtr[compctr]);
              compctr++;
              } while (compctr < nComp);
            }
          inPtr += nComp;
          outPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Unsigned-byte counterpart of CopyTupleRangeSByteToDouble. Values 0..255 carry over exactly, so 200 becomes 200.0.
    /// From here on the input is never negative, so wider targets get plain zero extension.
    /// </summary>
    unsafe internal static void CopyTupleRangeByteToDouble(byte* input, double* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      byte* inPtr;
      double* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        // Stride of nComp*8 bytes per double tuple.
        int tuplesize = nComp * sizeof(double);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            byte *inPtr2 = (byte *)inPtr;
            double *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (double *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Copies unsigned bytes into float. All values from 0 to 255 are exact.
    /// </summary>
    unsafe internal static void CopyTupleRangeByteToSingle(byte* input, float* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      byte* inPtr;
      float* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(float);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            byte *inPtr2 = (byte *)inPtr;
            float *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (float *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Widens unsigned bytes to long. The value range stays 0..255.
    /// </summary>
    unsafe internal static void CopyTupleRangeByteToInt64(byte* input, long* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      byte* inPtr;
      long* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(long);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            byte *inPtr2 = (byte *)inPtr;
            long *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (long *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Widens into ulong with zero extension: 255 stays 255. This differs from the sign-extending
    /// signed versions.
    /// </summary>
    unsafe internal static void CopyTupleRangeByteToUInt64(byte* input, ulong* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      byte* inPtr;
      ulong* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        // For nComp 4 each ulong tuple spans 32 bytes.
        int tuplesize = nComp * sizeof(ulong);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            byte *inPtr2 = (byte *)inPtr;
            ulong *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (ulong *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Widens unsigned bytes to int, producing values 0..255.
    /// </summary>
    unsafe internal static void CopyTupleRangeByteToInt32(byte* input, int* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      byte* inPtr;
      int* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(int);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            byte *inPtr2 = (byte *)inPtr;
            int *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (int *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Same unsigned widening to int as CopyTupleRangeByteToInt32.
    /// </summary>
    unsafe internal static void CopyTupleRangeByteToLong(byte* input, int* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      byte* inPtr;
      int* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(int);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            byte *inPtr2 = (byte *)inPtr;
            int *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (int *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Widens unsigned bytes to uint. No wraparound is possible.
    /// </summary>
    unsafe internal static void CopyTupleRangeByteToUInt32(byte* input, uint* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      byte* inPtr;
      uint* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(uint);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            byte *inPtr2 = (byte *)inPtr;
            uint *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (uint *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Same uint widening as CopyTupleRangeByteToUInt32.
    /// </summary>
    unsafe internal static void CopyTupleRangeByteToULong(byte* input, uint* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      byte* inPtr;
      uint* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(uint);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            byte *inPtr2 = (byte *)inPtr;
            uint *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (uint *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Unsigned bytes fit in short, so the implicit conversion keeps each value exactly.
    /// </summary>
    unsafe internal static void CopyTupleRangeByteToInt16(byte* input, short* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      byte* inPtr;
      short* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(short);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            byte *inPtr2 = (byte *)inPtr;
            short *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (short *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Widens unsigned bytes into ushort without any change in value.
    /// </summary>
    unsafe internal static void CopyTupleRangeByteToUInt16(byte* input, ushort* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      byte* inPtr;
      ushort* outPtr;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        inPtr = input + nComp*p1;
        outPtr = output;
        int count = numPts;
        int tuplesize = nComp * sizeof(ushort);
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            byte *inPtr2 = (byte *)inPtr;
            ushort *outPtr2 = outPtr;
            do
              {
              *outPtr2++ = *inPtr2++;
              compctr++;
              } while (compctr < nComp);
            }
          outPtr = (ushort *)((byte *)outPtr + tuplesize);
          inPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Unsigned to signed byte. The cast wraps values above 127: 200 becomes -56, 128 becomes -128
    /// and 255 becomes -1.
    /// </summary>
    unsafe internal static void CopyTupleRangeByteToChar(byte* input, sbyte* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      byte* inPtr = input;
      sbyte* outPtr = output;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        outPtr = output;
        inPtr = input + nComp*p1;
        int count = numPts;
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            do
              {
              // Values 0..127 pass through unchanged. Only the top half of the byte range changes
              // sign.
              outPtr[compctr] = (sbyte)(inPtr[compctr]);
              compctr++;
              } while (compctr < nComp);
            }
          inPtr += nComp;
          outPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Same byte-to-sbyte wrap as CopyTupleRangeByteToChar.
    /// </summary>
    unsafe internal static void CopyTupleRangeByteToSByte(byte* input, sbyte* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      byte* inPtr = input;
      sbyte* outPtr = output;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        outPtr = output;
        inPtr = input + nComp*p1;
        int count = numPts;
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            do
              {
              outPtr[compctr] = (sbyte)(inPtr[compctr]);
              compctr++;
              } while (compctr < nComp);
            }
          inPtr += nComp;
          outPtr += nComp;
          } while (--count != 0);
        }
    }
    /// <summary>
    /// Plain byte copy of tuples p1..p2, packed from output[0].
    /// </summary>
    unsafe internal static void CopyTupleRangeByteToByte(byte* input, byte* output,
                                                     int nComp,
                                                     int p1, int p2)
    {
      byte* inPtr = input;
      byte* outPtr = output;
      int numPts = p2 - p1 + 1;
      int compctr;

      if (numPts > 0)
        {
        outPtr = output;
        inPtr = input + nComp*p1;
        int count = numPts;
        do
          {
          compctr=0;
          if (0 < nComp)
            {
            do
              {
              outPtr[compctr] = inPtr[compctr];
              compctr++;
              } while (compctr < nComp);
            }
          inPtr += nComp;
          outPtr += nComp;
          } while (--count != 0);
        }
    }
/// <summary>
/// The result is the same constant for every instance passed in.
/// </summary>
unsafe internal static int IsOpaque (vtkScalarsToColors *a)
{ 
  return 1;
}
/// <summary>
/// Stores alpha into a's _Alpha, clamped to the range 0..1. For example, -0.2 stores 0.0, 1.7
/// stores 1.0 and 0.4 stores 0.4.
/// </summary>
unsafe internal static void SetAlpha (vtkScalarsToColors *a, double alpha)
{ 
    double temp = alpha;

  // The lower bound is checked first. Since the two bounds cannot both apply, the order of the
  // checks does not change the result.
  if (temp < 0.0)
    {
    temp = 0.0;
    }
  if (temp > 1.0)
    {
    temp = 1.0;
    }
  a->_Alpha = temp;
}
/// <summary>
/// Returns the address of a's own range storage, not a copy. The two ends at [0] and [1] can
/// therefore be read and changed through the result.
/// </summary>
unsafe internal static double * ScalarsToColorsGetRange (vtkScalarsToColors *a)
{ 
  return a->_Range; 
}
/// <summary>
/// Fixed value, independent of a.
/// </summary>
unsafe internal static int GetNumberOfAvailableColors (vtkScalarsToColors *a)
{ 
  return 16777216;
}
/// <summary>
/// Copies alpha, vector mode, vector size, vector component and both range ends from o into a. When
/// o is null, a is left unchanged. No other field of a is written.
/// </summary>
unsafe internal static void ScalarsToColorsDeepCopy (vtkScalarsToColors *a, vtkScalarsToColors *o)
{ if (o != null)
    {
    a->_Alpha = o->_Alpha;
    a->_VectorMode = o->_VectorMode;
    a->_VectorSize = o->_VectorSize;
    a->_VectorComponent = o->_VectorComponent;
    // The range is copied value by value, so both ends are set to o's current numbers.
    a->_Range[0] = o->_Range[0];
    a->_Range[1] = o->_Range[1];
    }
}
/// <summary>
/// The result is 1.0 for every v and every a.
/// </summary>
unsafe internal static double GetOpacity (vtkScalarsToColors *a, double v)
{ 
  return 1.0;
}
/// <summary>
/// Takes the first component of each of count input tuples and writes one byte per pixel.
/// numComponents is the input stride; with 2, for luminance-alpha bytes, L is kept and A dropped.
/// count must be at least 1, because the do-while writes before it tests.
/// </summary>
unsafe internal static void vtkScalarsToColorsLuminanceToLuminance(byte *inPtr, byte *outPtr, int count, int numComponents)
{
  byte *newOutPtr = outPtr;

  do
    {
    newOutPtr[0] = *inPtr;
    newOutPtr += 1;
    // Skips the rest of the tuple, so only component 0 is ever read.
    inPtr += numComponents;
    } while (--count != 0);
}
/// <summary>
/// Expands luminance to RGB. The first component of each tuple is written to all three output
/// bytes, so L 90 becomes 90, 90, 90. The output must hold 3*count bytes.
/// </summary>
unsafe internal static void vtkScalarsToColorsLuminanceToRGB(byte *inPtr, byte *outPtr, int count,
                  int numComponents)
{
  // The pointer sits on the third byte of the current output triple, so offsets -2, -1 and 0
  // address bytes 0, 1 and 2.
  byte *newOutPtr = outPtr + 2;
  byte val;

  do
    {
    val = *inPtr;
    newOutPtr[-2] = val;
    newOutPtr[-1] = val;
    newOutPtr[0] = val;
    inPtr += numComponents;
    // Moves to the next packed triple. The input advances by its own stride instead.
    newOutPtr += 3;
    } while (--count != 0);
}
/// <summary>
/// Converts RGB to one gray byte per pixel, weighting byte 0 by 0.3, byte 1 by 0.59 and byte 2 by
/// 0.11. Adding 0.5 makes the truncating cast round to nearest. The weights sum to 1, so white
/// (255, 255, 255) gives 255.5, which truncates to 255 and cannot overflow. Needs at least three
/// components per tuple.
/// </summary>
unsafe internal static void vtkScalarsToColorsRGBToLuminance(byte *inPtr, byte *outPtr, int count,
                  int numComponents)
{
  // Starting at byte 2 makes newInPtr-2, newInPtr-1 and newInPtr the first, second and third
  // components of the tuple.
  byte *newInPtr = inPtr + 2;

  do
    {
    outPtr[0] = (byte)((*(newInPtr - 1) * 0.59 +
                                  *(newInPtr - 2) * 0.3 + 
                                   0.11 * (*newInPtr) + 0.5));
    outPtr += 1;
    // Advances by the full tuple stride, so a fourth component such as alpha is skipped and never
    // read.
    newInPtr += numComponents;
    } while (--count != 0);
}
/// <summary>
/// Copies the first three components of each tuple into packed RGB, dropping any further component
/// such as alpha when numComponents is 4. The output holds 3*count bytes.
/// </summary>
unsafe internal static void vtkScalarsToColorsRGBToRGB(byte *inPtr, byte *outPtr, int count,
                  int numComponents)
{
  byte *newInPtr = inPtr + 2;
  byte *newOutPtr = outPtr + 2;

  do
    {
    newOutPtr[-2] = newInPtr[-2];
    newOutPtr[-1] = newInPtr[-1];
    newOutPtr[0] = newInPtr[0];
    newInPtr += numComponents;
    // The output steps 3 bytes while the input steps numComponents. The two stay in step only by
    // pixel count.
    newOutPtr += 3;
    } while (--count != 0);
}
/// <summary>
/// Builds luminance-alpha pairs. Each pixel gets its first component followed by one constant alpha
/// byte, so the output holds 2*count bytes and any alpha in the input is ignored.
/// </summary>
unsafe internal static void vtkScalarsToColorsLuminanceToLuminanceAlpha(byte *inPtr, byte *outPtr, int count,
                  int numComponents, double alpha)
{
  // Alpha in 0..1 maps to a rounded byte: 0.5 becomes 128.0, giving 128, and 1.0 becomes 255.5,
  // giving 255. It is computed once, before the loop.
  byte alphaChar = (byte)(alpha*255.0 + 0.5);

  do
    {
    outPtr[0] = inPtr[0];
    outPtr[1] = alphaChar;
    inPtr += numComponents;
    outPtr += 2;
    } while (--count != 0);
}
/// <summary>
/// Expands luminance to RGBA. L goes to bytes 0, 1 and 2 and the constant alpha to byte 3, so the
/// output holds 4*count bytes.
/// </summary>
unsafe internal static void vtkScalarsToColorsLuminanceToRGBA(byte *inPtr, byte *outPtr, int count,
                  int numComponents, double alpha)
{
  byte *newOutPtr = outPtr + 2;
  byte val;
  // Same rounding as vtkScalarsToColorsLuminanceToLuminanceAlpha: alpha 0.25 gives 64.25, which truncates to 64.
  byte alphaChar = (byte)(alpha*255.0 + 0.5);

  do
    {
    val = *inPtr;
    newOutPtr[-2] = val;
    newOutPtr[-1] = val;
    newOutPtr[0] = val;
    // With newOutPtr on byte 2 of the pixel, offset 1 is byte 3, the alpha slot.
    newOutPtr[1] = alphaChar;
    inPtr += numComponents;
    // Moves four bytes, one full RGBA pixel.
    newOutPtr += 4;
    } while (--count != 0);
}
/// <summary>
/// Converts RGB to luminance-alpha. It uses the same weighted, rounded gray as vtkScalarsToColorsRGBToLuminance, followed by the
/// constant alpha byte, two bytes per pixel. Example: (0, 0, 255) with alpha 1 gives 255*0.11 + 0.5
/// = 28.55, so 28, then 255.
/// </summary>
unsafe internal static void vtkScalarsToColorsRGBToLuminanceAlpha(byte *inPtr, byte *outPtr, int count,
                  int numComponents, double alpha)
{
  byte *newInPtr = inPtr + 2;
  // Alpha is converted once, outside the loop, with the same rounding as vtkScalarsToColorsLuminanceToLuminanceAlpha.
  byte alphaChar = (byte)(alpha*255.0 + 0.5);

  do
    {
    outPtr[0] = (byte)((*(newInPtr - 1) * 0.59 +
                                  *(newInPtr - 2) * 0.3 + 
                                  0.11 * (*newInPtr) + 0.5));
    outPtr[1] = alphaChar;
    // The input steps by the full tuple stride, so any component past the third is not read.
    newInPtr += numComponents;
    outPtr += 2;
    } while (--count != 0);
}
}
