/// <summary>
/// Converts packed arrays of tuples, each holding nComp components, from one element type to
/// another through raw pointers, with one static method per source and destination pair. Every
/// method walks numTuples rows in an outer loop and nComp components in an inner loop, moving
/// source and destination by the byte width of their own element types. Both buffers must therefore
/// hold numTuples * nComp elements laid out back to back with no padding. Conversions are plain C#
/// casts: narrowing keeps the low-order bits, and signed sources stored into unsigned targets are
/// sign-extended. The methods share no state, allocate nothing and write nothing when numTuples is
/// zero or negative.
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// Narrows each 32-bit unsigned component to one byte. The input moves through a pointer that
	/// steps 4 bytes per component, while the output is addressed by the component index num within
	/// the current row.
	/// </summary>
	internal static unsafe void CopyUInt32ToByte(uint* input, byte* output, int numTuples, int nComp)
	{
		// With numTuples of zero or less nothing is read or written; without this guard the
		// do-while below would run once even for a zero count.
		if (0 < numTuples)
		{
			int num;
			uint* ptr;
			int num2;
			uint* ptr2 = input;
			// Bytes per input row: with nComp = 3 this is 12, so after each row the input moves 12
			// bytes, just past the three components the inner loop read.
			int num3 = nComp * 4;
			byte* ptr3 = output;
			uint* ptr4 = ptr2;
			num2 = numTuples;
			do
			{
				// num restarts at 0 for every row because it indexes the output from the row start
				// ptr3, not from the start of the buffer.
				num = 0;
				// When nComp is 0 the inner loop is skipped and both pointers advance by zero
				// bytes, so nothing is written.
				if (0 < nComp)
				{
					ptr = ptr4;
					do
					{
						// The value is read through an int pointer and cast to byte, keeping only
						// the low 8 bits: 300 (0x12C) becomes 44 (0x2C), and 4294967295 becomes
						// 255.
						ptr3[num] = (byte)(*(int*)ptr);
						num = num + 1;
						ptr = (uint*)((nint)unchecked((long)ptr) + 4L);
					}
					while (num < nComp);
				}
				// The row step starts from ptr4 rather than from ptr, but both give the same
				// address because the inner loop already moved ptr by 4 * nComp bytes.
				ptr4 = (uint*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				// The output advances by nComp bytes, one byte per component, which keeps the rows
				// of both buffers in step.
				ptr3 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Widens each signed 16-bit component to double, and every short is represented exactly, so
	/// -32768 becomes -32768.0. Two row pointers, ptr3 for input and ptr4 for output, each advance
	/// by their own row size in bytes.
	/// </summary>
	internal static unsafe void CopyInt16ToDouble(short* input, double* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			short* ptr;
			double* ptr2;
			// Row sizes in bytes: for nComp = 4 the input row is 8 bytes and the output row is 32
			// bytes.
			int num2 = nComp * 2;
			int num3 = nComp * 8;
			short* ptr3 = input;
			double* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					// ptr and ptr2 are working copies, so the row start pointers stay fixed during
					// the inner loop, which counts num down from nComp.
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					// The implicit short to double conversion in the loop body sign-extends, so
					// the stored value equals the source value.
					do
					{
						*ptr2 = *ptr;
						ptr = (short*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (double*)((nint)unchecked((long)ptr2) + 8L);
						num--;
					}
					while (num > 0);
				}
				// After the inner loop, both row pointers move by whole rows and land where ptr2
				// and ptr already ended, so tuples are read and written contiguously.
				ptr4 = (double*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (short*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// Widens signed 16-bit components to float. A float has a 24-bit significand, so every short
	/// from -32768 to 32767 converts without rounding.
	/// </summary>
	internal static unsafe void CopyInt16ToSingle(short* input, float* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			short* ptr;
			float* ptr2;
			int num2 = nComp * 2;
			// A float is 4 bytes, so with nComp = 2 input rows are 4 bytes apart and output rows
			// are 8 bytes apart.
			int num3 = nComp * 4;
			short* ptr3 = input;
			float* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					do
					{
						*ptr2 = *ptr;
						ptr = (short*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (float*)((nint)unchecked((long)ptr2) + 4L);
						num--;
					}
					while (num > 0);
				}
				ptr4 = (float*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (short*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// Sign-extends signed 16-bit components into 64-bit integers, so -1 stays -1 and 32767 stays
	/// 32767.
	/// </summary>
	internal static unsafe void CopyInt16ToInt64(short* input, long* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			short* ptr;
			long* ptr2;
			int num2 = nComp * 2;
			// The output row is nComp * 8 bytes. Both strides must match their element widths, or
			// rows in the two buffers would drift apart.
			int num3 = nComp * 8;
			short* ptr3 = input;
			long* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					do
					{
						*ptr2 = *ptr;
						ptr = (short*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (long*)((nint)unchecked((long)ptr2) + 8L);
						num--;
					}
					while (num > 0);
				}
				ptr4 = (long*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (short*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// Stores signed 16-bit components into 64-bit unsigned slots by writing through a long
	/// pointer, so negative values are sign-extended rather than rejected.
	/// </summary>
	internal static unsafe void CopyInt16ToUInt64(short* input, ulong* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			short* ptr;
			ulong* ptr2;
			int num2 = nComp * 2;
			int num3 = nComp * 8;
			short* ptr3 = input;
			ulong* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					// The loop body converts short to long before the store, so -1 reads back as
					// 18446744073709551615 from the ulong slot, while 5 stays 5.
					do
					{
						*(long*)ptr2 = *ptr;
						ptr = (short*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (ulong*)((nint)unchecked((long)ptr2) + 8L);
						num--;
					}
					while (num > 0);
				}
				ptr4 = (ulong*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (short*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// Sign-extends signed 16-bit components into 32-bit signed integers; every value fits, so -300
	/// stays -300.
	/// </summary>
	internal static unsafe void CopyInt16ToInt32(short* input, int* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			short* ptr;
			int* ptr2;
			int num2 = nComp * 2;
			int num3 = nComp * 4;
			short* ptr3 = input;
			int* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					do
					{
						*ptr2 = *ptr;
						ptr = (short*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (int*)((nint)unchecked((long)ptr2) + 4L);
						num--;
					}
					while (num > 0);
				}
				ptr4 = (int*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (short*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// Performs the same conversion as CopyInt16ToInt32: the output elements are 4-byte int values,
	/// the output row stride is nComp * 4, and each value is sign-extended.
	/// </summary>
	internal static unsafe void CopyInt16ToLong(short* input, int* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			short* ptr;
			int* ptr2;
			int num2 = nComp * 2;
			int num3 = nComp * 4;
			short* ptr3 = input;
			int* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					do
					{
						*ptr2 = *ptr;
						ptr = (short*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (int*)((nint)unchecked((long)ptr2) + 4L);
						num--;
					}
					while (num > 0);
				}
				ptr4 = (int*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (short*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// Writes each signed 16-bit component into a 32-bit unsigned slot through an int pointer,
	/// which sign-extends it: -1 is stored as 4294967295 and -2 as 4294967294.
	/// </summary>
	internal static unsafe void CopyInt16ToUInt32(short* input, uint* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			short* ptr;
			uint* ptr2;
			int num2 = nComp * 2;
			int num3 = nComp * 4;
			short* ptr3 = input;
			uint* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					do
					{
						*(int*)ptr2 = *ptr;
						ptr = (short*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (uint*)((nint)unchecked((long)ptr2) + 4L);
						num--;
					}
					while (num > 0);
				}
				ptr4 = (uint*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (short*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// The output is a uint buffer with a 4-byte step, and each short is stored through an int
	/// pointer as in CopyInt16ToUInt32, so -1 is stored as 4294967295.
	/// </summary>
	internal static unsafe void CopyInt16ToULong(short* input, uint* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			short* ptr;
			uint* ptr2;
			int num2 = nComp * 2;
			int num3 = nComp * 4;
			short* ptr3 = input;
			uint* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					do
					{
						*(int*)ptr2 = *ptr;
						ptr = (short*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (uint*)((nint)unchecked((long)ptr2) + 4L);
						num--;
					}
					while (num > 0);
				}
				ptr4 = (uint*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (short*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// Copies signed 16-bit components unchanged. Only the output pointer is walked; each source
	/// element sits at the same byte distance from the output position as input is from output.
	/// </summary>
	internal static unsafe void CopyInt16ToInt16(short* input, short* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			short* ptr;
			int num2;
			short* ptr2 = output;
			int num3 = nComp * 2;
			// Byte distance from output to input, kept as an int. With input at 0x1000 and output
			// at 0x2000 this is -4096, so the output slot at 0x2004 reads the input element at
			// 0x1004.
			int num4 = (int)unchecked((long)input - (long)output);
			num2 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr = ptr2;
					num = nComp;
					// The body reads the short at ptr plus num4 bytes and stores it at ptr, so
					// input and output advance together with a single 2-byte step.
					do
					{
						*ptr = *(short*)(num4 + unchecked((long)ptr));
						ptr = (short*)((nint)unchecked((long)ptr) + 2L);
						num--;
					}
					while (num > 0);
				}
				// Only the output row start needs to advance, because each read derives the input
				// position from it through num4.
				ptr2 = (short*)((ulong)(nint)ptr2 + (ulong)unchecked((long)num3));
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Reinterprets signed 16-bit components as unsigned, using the same offset walk as
	/// CopyInt16ToInt16. The cast keeps all 16 bits, so -1 becomes 65535 and -32768 becomes 32768.
	/// </summary>
	internal static unsafe void CopyInt16ToUInt16(short* input, ushort* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ushort* ptr;
			int num2;
			ushort* ptr2 = output;
			int num3 = nComp * 2;
			// Input address minus output address in bytes; adding it to each output position
			// locates the source short.
			int num4 = (int)unchecked((long)input - (long)output);
			num2 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr = ptr2;
					num = nComp;
					do
					{
						*ptr = (ushort)(*(short*)(num4 + unchecked((long)ptr)));
						ptr = (ushort*)((nint)unchecked((long)ptr) + 2L);
						num--;
					}
					while (num > 0);
				}
				ptr2 = (ushort*)((ulong)(nint)ptr2 + (ulong)unchecked((long)num3));
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Narrows signed 16-bit components to signed bytes by keeping the low 8 bits: 200 becomes -56,
	/// 300 becomes 44 and -129 becomes 127.
	/// </summary>
	internal static unsafe void CopyInt16ToChar(short* input, sbyte* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			short* ptr;
			int num2;
			short* ptr2 = input;
			// Bytes per input row. The output row is nComp bytes, so for nComp = 3 the input moves
			// 6 bytes per row while the output moves 3.
			int num3 = nComp * 2;
			sbyte* ptr3 = output;
			short* ptr4 = ptr2;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr4;
					do
					{
						// ptr3[num] indexes the byte within the current output row, while ptr
						// walks the source shorts two bytes at a time.
						ptr3[num] = (sbyte)(*ptr);
						num = num + 1;
						ptr = (short*)((nint)unchecked((long)ptr) + 2L);
					}
					while (num < nComp);
				}
				ptr4 = (short*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Performs the same conversion as CopyInt16ToChar: each short keeps only its low byte, read as
	/// signed, so -1 stays -1 and 128 becomes -128.
	/// </summary>
	internal static unsafe void CopyInt16ToSByte(short* input, sbyte* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			short* ptr;
			int num2;
			short* ptr2 = input;
			int num3 = nComp * 2;
			sbyte* ptr3 = output;
			short* ptr4 = ptr2;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr4;
					do
					{
						ptr3[num] = (sbyte)(*ptr);
						num = num + 1;
						ptr = (short*)((nint)unchecked((long)ptr) + 2L);
					}
					while (num < nComp);
				}
				// Both buffers move forward one row together, the input by nComp * 2 bytes and the
				// output by nComp bytes.
				ptr4 = (short*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Narrows signed 16-bit components to unsigned bytes by keeping the low 8 bits: -1 becomes
	/// 255, 256 becomes 0 and 300 becomes 44.
	/// </summary>
	internal static unsafe void CopyInt16ToByte(short* input, byte* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			short* ptr;
			int num2;
			short* ptr2 = input;
			int num3 = nComp * 2;
			byte* ptr3 = output;
			short* ptr4 = ptr2;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr4;
					do
					{
						// The cast from short to byte wraps rather than clamps, so values outside
						// 0 to 255 are reduced modulo 256.
						ptr3[num] = (byte)(*ptr);
						num = num + 1;
						ptr = (short*)((nint)unchecked((long)ptr) + 2L);
					}
					while (num < nComp);
				}
				ptr4 = (short*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Widens unsigned 16-bit components to double; all values from 0 to 65535 convert exactly.
	/// </summary>
	internal static unsafe void CopyUInt16ToDouble(ushort* input, double* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ushort* ptr;
			double* ptr2;
			// The strides are 2 and 8 bytes per component, so with nComp = 3 rows are 6 and 24
			// bytes apart.
			int num2 = nComp * 2;
			int num3 = nComp * 8;
			ushort* ptr3 = input;
			double* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					do
					{
						*ptr2 = *ptr;
						ptr = (ushort*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (double*)((nint)unchecked((long)ptr2) + 8L);
						num--;
					}
					while (num > 0);
				}
				ptr4 = (double*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (ushort*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// Widens unsigned 16-bit components to float. The value 65535 needs 16 significant bits and a
	/// float holds 24, so no value is rounded.
	/// </summary>
	internal static unsafe void CopyUInt16ToSingle(ushort* input, float* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ushort* ptr;
			float* ptr2;
			int num2 = nComp * 2;
			int num3 = nComp * 4;
			ushort* ptr3 = input;
			float* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					do
					{
						*ptr2 = *ptr;
						ptr = (ushort*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (float*)((nint)unchecked((long)ptr2) + 4L);
						num--;
					}
					while (num > 0);
				}
				ptr4 = (float*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (ushort*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// Stores unsigned 16-bit components into 64-bit signed slots by writing through a ulong
	/// pointer. Each value is zero-extended, so 65535 stays 65535 rather than turning negative.
	/// </summary>
	internal static unsafe void CopyUInt16ToInt64(ushort* input, long* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ushort* ptr;
			long* ptr2;
			int num2 = nComp * 2;
			int num3 = nComp * 8;
			ushort* ptr3 = input;
			long* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					// The loop body zero-extends the ushort before the store, so the upper 48 bits
					// of each slot are always zero.
					do
					{
						*(ulong*)ptr2 = *ptr;
						ptr = (ushort*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (long*)((nint)unchecked((long)ptr2) + 8L);
						num--;
					}
					while (num > 0);
				}
				ptr4 = (long*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (ushort*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// Zero-extends unsigned 16-bit components to 64-bit unsigned integers; 0 and 65535 map to
	/// themselves.
	/// </summary>
	internal static unsafe void CopyUInt16ToUInt64(ushort* input, ulong* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ushort* ptr;
			ulong* ptr2;
			int num2 = nComp * 2;
			int num3 = nComp * 8;
			ushort* ptr3 = input;
			ulong* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					do
					{
						*ptr2 = *ptr;
						ptr = (ushort*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (ulong*)((nint)unchecked((long)ptr2) + 8L);
						num--;
					}
					while (num > 0);
				}
				// Per row, the output advances by nComp * 8 bytes and the input by nComp * 2; for
				// one component that is 8 bytes and 2 bytes.
				ptr4 = (ulong*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (ushort*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// Zero-extends unsigned 16-bit components into 32-bit signed integers; every value from 0 to
	/// 65535 is positive as an int.
	/// </summary>
	internal static unsafe void CopyUInt16ToInt32(ushort* input, int* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ushort* ptr;
			int* ptr2;
			int num2 = nComp * 2;
			int num3 = nComp * 4;
			ushort* ptr3 = input;
			int* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					do
					{
						*ptr2 = *ptr;
						ptr = (ushort*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (int*)((nint)unchecked((long)ptr2) + 4L);
						num--;
					}
					while (num > 0);
				}
				ptr4 = (int*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (ushort*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// Performs the same conversion as CopyUInt16ToInt32: 4-byte int output elements, zero-extended
	/// values and an output row stride of nComp * 4 bytes.
	/// </summary>
	internal static unsafe void CopyUInt16ToLong(ushort* input, int* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ushort* ptr;
			int* ptr2;
			int num2 = nComp * 2;
			int num3 = nComp * 4;
			ushort* ptr3 = input;
			int* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					do
					{
						*ptr2 = *ptr;
						ptr = (ushort*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (int*)((nint)unchecked((long)ptr2) + 4L);
						num--;
					}
					while (num > 0);
				}
				ptr4 = (int*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (ushort*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// Zero-extends unsigned 16-bit components into 32-bit unsigned slots, storing through an int
	/// pointer. The int value is never negative, so its bits match the unsigned value and 65535
	/// reads back as 65535.
	/// </summary>
	internal static unsafe void CopyUInt16ToUInt32(ushort* input, uint* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ushort* ptr;
			uint* ptr2;
			int num2 = nComp * 2;
			int num3 = nComp * 4;
			ushort* ptr3 = input;
			uint* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					do
					{
						*(int*)ptr2 = *ptr;
						ptr = (ushort*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (uint*)((nint)unchecked((long)ptr2) + 4L);
						num--;
					}
					while (num > 0);
				}
				ptr4 = (uint*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (ushort*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// Writes to a uint buffer with a 4-byte step per component, zero-extending each ushort exactly
	/// as CopyUInt16ToUInt32 does.
	/// </summary>
	internal static unsafe void CopyUInt16ToULong(ushort* input, uint* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ushort* ptr;
			uint* ptr2;
			int num2 = nComp * 2;
			int num3 = nComp * 4;
			ushort* ptr3 = input;
			uint* ptr4 = output;
			int num4 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr2 = ptr4;
					ptr = ptr3;
					num = nComp;
					do
					{
						*(int*)ptr2 = *ptr;
						ptr = (ushort*)((nint)unchecked((long)ptr) + 2L);
						ptr2 = (uint*)((nint)unchecked((long)ptr2) + 4L);
						num--;
					}
					while (num > 0);
				}
				ptr4 = (uint*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 = (ushort*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num2));
				num4--;
			}
			while (num4 > 0);
		}
	}

	/// <summary>
	/// Reinterprets unsigned 16-bit components as signed, using the offset walk from
	/// CopyInt16ToInt16: 32767 stays 32767, 40000 becomes -25536 and 65535 becomes -1.
	/// </summary>
	internal static unsafe void CopyUInt16ToInt16(ushort* input, short* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			short* ptr;
			int num2;
			short* ptr2 = output;
			int num3 = nComp * 2;
			// num4 is the byte distance from output to input, so each read at ptr plus num4
			// fetches the source ushort paired with the output slot at ptr.
			int num4 = (int)unchecked((long)input - (long)output);
			num2 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr = ptr2;
					num = nComp;
					do
					{
						*ptr = (short)(*(ushort*)(num4 + unchecked((long)ptr)));
						ptr = (short*)((nint)unchecked((long)ptr) + 2L);
						num--;
					}
					while (num > 0);
				}
				ptr2 = (short*)((ulong)(nint)ptr2 + (ulong)unchecked((long)num3));
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Copies unsigned 16-bit components unchanged, deriving every source address from the current
	/// output address plus the fixed byte offset num4.
	/// </summary>
	internal static unsafe void CopyUInt16ToUInt16(ushort* input, ushort* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ushort* ptr;
			int num2;
			ushort* ptr2 = output;
			int num3 = nComp * 2;
			int num4 = (int)unchecked((long)input - (long)output);
			num2 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr = ptr2;
					num = nComp;
					do
					{
						*ptr = *(ushort*)(num4 + unchecked((long)ptr));
						ptr = (ushort*)((nint)unchecked((long)ptr) + 2L);
						num--;
					}
					while (num > 0);
				}
				// Advancing only the output row start is enough, because every read is made
				// relative to ptr through num4.
				ptr2 = (ushort*)((ulong)(nint)ptr2 + (ulong)unchecked((long)num3));
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Narrows unsigned 16-bit components to signed bytes by keeping the low 8 bits: 127 stays 127,
	/// 200 becomes -56 and 65535 becomes -1.
	/// </summary>
	internal static unsafe void CopyUInt16ToChar(ushort* input, sbyte* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ushort* ptr;
			int num2;
			ushort* ptr2 = input;
			int num3 = nComp * 2;
			sbyte* ptr3 = output;
			ushort* ptr4 = ptr2;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr4;
					do
					{
						ptr3[num] = (sbyte)(*ptr);
						num = num + 1;
						ptr = (ushort*)((nint)unchecked((long)ptr) + 2L);
					}
					while (num < nComp);
				}
				ptr4 = (ushort*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Performs the same conversion as CopyUInt16ToChar. With nComp = 2, the source moves 4 bytes
	/// and the destination 2 bytes per row.
	/// </summary>
	internal static unsafe void CopyUInt16ToSByte(ushort* input, sbyte* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ushort* ptr;
			int num2;
			ushort* ptr2 = input;
			int num3 = nComp * 2;
			sbyte* ptr3 = output;
			ushort* ptr4 = ptr2;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr4;
					do
					{
						ptr3[num] = (sbyte)(*ptr);
						num = num + 1;
						ptr = (ushort*)((nint)unchecked((long)ptr) + 2L);
					}
					while (num < nComp);
				}
				ptr4 = (ushort*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Narrows unsigned 16-bit components to bytes by keeping the low 8 bits, which is the value
	/// modulo 256: 255 stays 255, 256 becomes 0 and 300 becomes 44.
	/// </summary>
	internal static unsafe void CopyUInt16ToByte(ushort* input, byte* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ushort* ptr;
			int num2;
			ushort* ptr2 = input;
			int num3 = nComp * 2;
			byte* ptr3 = output;
			ushort* ptr4 = ptr2;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr4;
					do
					{
						ptr3[num] = (byte)(*ptr);
						num = num + 1;
						ptr = (ushort*)((nint)unchecked((long)ptr) + 2L);
					}
					while (num < nComp);
				}
				ptr4 = (ushort*)((ulong)(nint)ptr4 + (ulong)unchecked((long)num3));
				ptr3 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Widens signed 8-bit components to double. Here the input is indexed by num from the row
	/// start ptr2 and the output pointer steps 8 bytes, mirroring the narrowing methods.
	/// </summary>
	internal static unsafe void CopyCharToDouble(sbyte* input, double* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			double* ptr;
			int num2;
			sbyte* ptr2 = input;
			// Bytes per output row. The input row is nComp bytes, so ptr2 advances by nComp after
			// each row.
			int num3 = nComp * 8;
			double* ptr3 = output;
			num2 = numTuples;
			do
			{
				// num indexes the input row from ptr2, so it must restart at 0 for each row.
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr3;
					// Each sbyte converts exactly, so -128 becomes -128.0 and 127 becomes 127.0.
					do
					{
						*ptr = (double)ptr2[num];
						num++;
						ptr = (double*)((nint)unchecked((long)ptr) + 8L);
					}
					while (num < nComp);
				}
				ptr3 = (double*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num3));
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Widens signed 8-bit components to float, exactly for every value from -128 to 127; output
	/// rows are nComp * 4 bytes apart.
	/// </summary>
	internal static unsafe void CopyCharToSingle(sbyte* input, float* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			float* ptr;
			int num2;
			sbyte* ptr2 = input;
			int num3 = nComp * 4;
			float* ptr3 = output;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr3;
					do
					{
						*ptr = (float)ptr2[num];
						num++;
						ptr = (float*)((nint)unchecked((long)ptr) + 4L);
					}
					while (num < nComp);
				}
				ptr3 = (float*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num3));
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Sign-extends signed 8-bit components to 64-bit integers, so -5 stays -5.
	/// </summary>
	internal static unsafe void CopyCharToInt64(sbyte* input, long* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			long* ptr;
			int num2;
			sbyte* ptr2 = input;
			int num3 = nComp * 8;
			long* ptr3 = output;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr3;
					do
					{
						*ptr = ptr2[num];
						num++;
						ptr = (long*)((nint)unchecked((long)ptr) + 8L);
					}
					while (num < nComp);
				}
				ptr3 = (long*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num3));
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Stores signed 8-bit components into 64-bit unsigned slots through a long pointer, so
	/// negative values are sign-extended: -1 becomes 18446744073709551615 and -128 becomes
	/// 18446744073709551488.
	/// </summary>
	internal static unsafe void CopyCharToUInt64(sbyte* input, ulong* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ulong* ptr;
			int num2;
			sbyte* ptr2 = input;
			int num3 = nComp * 8;
			ulong* ptr3 = output;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr3;
					do
					{
						*(long*)ptr = ptr2[num];
						num++;
						ptr = (ulong*)((nint)unchecked((long)ptr) + 8L);
					}
					while (num < nComp);
				}
				ptr3 = (ulong*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num3));
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Sign-extends signed 8-bit components to 32-bit integers; output rows are nComp * 4 bytes
	/// apart.
	/// </summary>
	internal static unsafe void CopyCharToInt32(sbyte* input, int* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			int* ptr;
			int num2;
			sbyte* ptr2 = input;
			int num3 = nComp * 4;
			int* ptr3 = output;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr3;
					do
					{
						*ptr = ptr2[num];
						num++;
						ptr = (int*)((nint)unchecked((long)ptr) + 4L);
					}
					while (num < nComp);
				}
				ptr3 = (int*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num3));
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Performs the same conversion as CopyCharToInt32, storing sign-extended values into 4-byte
	/// int output elements.
	/// </summary>
	internal static unsafe void CopyCharToLong(sbyte* input, int* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			int* ptr;
			int num2;
			sbyte* ptr2 = input;
			int num3 = nComp * 4;
			int* ptr3 = output;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr3;
					do
					{
						*ptr = ptr2[num];
						num++;
						ptr = (int*)((nint)unchecked((long)ptr) + 4L);
					}
					while (num < nComp);
				}
				ptr3 = (int*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num3));
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Stores signed 8-bit components into 32-bit unsigned slots through an int pointer, which
	/// sign-extends them: -1 becomes 4294967295 and 100 stays 100.
	/// </summary>
	internal static unsafe void CopyCharToUInt32(sbyte* input, uint* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			uint* ptr;
			int num2;
			sbyte* ptr2 = input;
			int num3 = nComp * 4;
			uint* ptr3 = output;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr3;
					do
					{
						*(int*)ptr = ptr2[num];
						num++;
						ptr = (uint*)((nint)unchecked((long)ptr) + 4L);
					}
					while (num < nComp);
				}
				ptr3 = (uint*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num3));
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Makes the same stores as CopyCharToUInt32: 4-byte uint output elements written through an
	/// int pointer, so -128 becomes 4294967168.
	/// </summary>
	internal static unsafe void CopyCharToULong(sbyte* input, uint* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			uint* ptr;
			int num2;
			sbyte* ptr2 = input;
			int num3 = nComp * 4;
			uint* ptr3 = output;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr3;
					do
					{
						*(int*)ptr = ptr2[num];
						num++;
						ptr = (uint*)((nint)unchecked((long)ptr) + 4L);
					}
					while (num < nComp);
				}
				ptr3 = (uint*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num3));
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Sign-extends signed 8-bit components to 16-bit integers. With nComp = 3, output rows are 6
	/// bytes apart while input rows are 3 bytes apart.
	/// </summary>
	internal static unsafe void CopyCharToInt16(sbyte* input, short* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			short* ptr;
			int num2;
			sbyte* ptr2 = input;
			int num3 = nComp * 2;
			short* ptr3 = output;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr3;
					do
					{
						*ptr = ptr2[num];
						num++;
						ptr = (short*)((nint)unchecked((long)ptr) + 2L);
					}
					while (num < nComp);
				}
				ptr3 = (short*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num3));
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Converts signed 8-bit components to unsigned 16-bit values. The cast sign-extends first and
	/// then keeps 16 bits, so -1 becomes 65535 and -128 becomes 65408.
	/// </summary>
	internal static unsafe void CopyCharToUInt16(sbyte* input, ushort* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ushort* ptr;
			int num2;
			sbyte* ptr2 = input;
			int num3 = nComp * 2;
			ushort* ptr3 = output;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr3;
					do
					{
						*ptr = (ushort)ptr2[num];
						num = num + 1;
						ptr = (ushort*)((nint)unchecked((long)ptr) + 2L);
					}
					while (num < nComp);
				}
				ptr3 = (ushort*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num3));
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Copies signed bytes unchanged. As in the 16-bit same-size copies, only the output is walked,
	/// and each source byte is read at ptr plus the fixed offset num3.
	/// </summary>
	internal static unsafe void CopyCharToChar(sbyte* input, sbyte* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			sbyte* ptr;
			int num2;
			sbyte* ptr2 = output;
			// Input minus output in bytes. If input lies 100 bytes below output this is -100, so
			// ptr[num3] reads the input byte paired with ptr.
			int num3 = (int)unchecked((long)input - (long)output);
			num2 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr = ptr2;
					num = nComp;
					do
					{
						*ptr = ptr[num3];
						ptr = (sbyte*)((nint)unchecked((long)ptr) + 1L);
						num--;
					}
					while (num > 0);
				}
				// Output rows are nComp bytes apart, and because every read goes through num3 the
				// input needs no pointer of its own.
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Performs the same byte copy as CopyCharToChar: every signed byte is stored unchanged.
	/// </summary>
	internal static unsafe void CopyCharToSByte(sbyte* input, sbyte* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			sbyte* ptr;
			int num2;
			sbyte* ptr2 = output;
			int num3 = (int)unchecked((long)input - (long)output);
			num2 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr = ptr2;
					num = nComp;
					do
					{
						*ptr = ptr[num3];
						ptr = (sbyte*)((nint)unchecked((long)ptr) + 1L);
						num--;
					}
					while (num > 0);
				}
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Reinterprets signed bytes as unsigned through the offset walk: -1 becomes 255, -128 becomes
	/// 128, and 0 to 127 are unchanged.
	/// </summary>
	internal static unsafe void CopyCharToByte(sbyte* input, byte* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			byte* ptr;
			int num2;
			byte* ptr2 = output;
			int num3 = (int)unchecked((long)input - (long)output);
			num2 = numTuples;
			do
			{
				if (0 < nComp)
				{
					ptr = ptr2;
					num = nComp;
					do
					{
						*ptr = (byte)ptr[num3];
						ptr = (byte*)((nint)unchecked((long)ptr) + 1L);
						num--;
					}
					while (num > 0);
				}
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Widens signed 8-bit components to double, exactly for every value, in the same steps as
	/// CopyCharToDouble.
	/// </summary>
	internal static unsafe void CopySByteToDouble(sbyte* input, double* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			double* ptr;
			int num2;
			sbyte* ptr2 = input;
			int num3 = nComp * 8;
			double* ptr3 = output;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr3;
					do
					{
						*ptr = (double)ptr2[num];
						num++;
						ptr = (double*)((nint)unchecked((long)ptr) + 8L);
					}
					while (num < nComp);
				}
				ptr3 = (double*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num3));
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Widens signed 8-bit components to float; each output row is nComp * 4 bytes and each input
	/// row nComp bytes.
	/// </summary>
	internal static unsafe void CopySByteToSingle(sbyte* input, float* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			float* ptr;
			int num2;
			sbyte* ptr2 = input;
			int num3 = nComp * 4;
			float* ptr3 = output;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr3;
					do
					{
						*ptr = (float)ptr2[num];
						num++;
						ptr = (float*)((nint)unchecked((long)ptr) + 4L);
					}
					while (num < nComp);
				}
				ptr3 = (float*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num3));
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Sign-extends signed 8-bit components to 64-bit integers, matching CopyCharToInt64, so -128
	/// stays -128.
	/// </summary>
	internal static unsafe void CopySByteToInt64(sbyte* input, long* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			long* ptr;
			int num2;
			sbyte* ptr2 = input;
			int num3 = nComp * 8;
			long* ptr3 = output;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr3;
					do
					{
						*ptr = ptr2[num];
						num++;
						ptr = (long*)((nint)unchecked((long)ptr) + 8L);
					}
					while (num < nComp);
				}
				ptr3 = (long*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num3));
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Writes signed 8-bit components into 64-bit unsigned slots through a long pointer, so they
	/// are sign-extended exactly as in CopyCharToUInt64.
	/// </summary>
	internal static unsafe void CopySByteToUInt64(sbyte* input, ulong* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int num;
			ulong* ptr;
			int num2;
			sbyte* ptr2 = input;
			int num3 = nComp * 8;
			ulong* ptr3 = output;
			num2 = numTuples;
			do
			{
				num = 0;
				if (0 < nComp)
				{
					ptr = ptr3;
					do
					{
						*(long*)ptr = ptr2[num];
						num++;
						ptr = (ulong*)((nint)unchecked((long)ptr) + 8L);
					}
					while (num < nComp);
				}
				// The output advances 8 bytes per component for each row, and the input 1 byte per
				// component.
				ptr3 = (ulong*)((ulong)(nint)ptr3 + (ulong)unchecked((long)num3));
				ptr2 += nComp;
				num2--;
			}
			while (num2 > 0);
		}
	}
}
