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
	/// steps 4 bytes per component, while the output is addressed by index, the component index within
	/// the current row.
	/// </summary>
	internal static unsafe void CopyUInt32ToByte(uint* input, byte* output, int numTuples, int nComp)
	{
		// With numTuples of zero or less nothing is read or written; without this guard the
		// do-while below would run once even for a zero count.
		if (0 < numTuples)
		{
			int index;
			uint* src;
			int rowsLeft;
			uint* srcStart = input;
			// Bytes per input row: with nComp = 3 this is 12, so after each row the input moves 12
			// bytes, just past the three components the inner loop read.
			int srcStride = nComp * 4;
			byte* dstRow = output;
			uint* srcRow = srcStart;
			rowsLeft = numTuples;
			do
			{
				// index restarts at 0 for every row because it indexes the output from the row start
				// dstRow, not from the start of the buffer.
				index = 0;
				// When nComp is 0 the inner loop is skipped and both pointers advance by zero
				// bytes, so nothing is written.
				if (0 < nComp)
				{
					src = srcRow;
					do
					{
						// The value is read through an int pointer and cast to byte, keeping only
						// the low 8 bits: 300 (0x12C) becomes 44 (0x2C), and 4294967295 becomes
						// 255.
						dstRow[index] = (byte)(*(int*)src);
						index = index + 1;
						src = (uint*)((nint)unchecked((long)src) + 4L);
					}
					while (index < nComp);
				}
				// The row step starts from srcRow rather than from src, but both give the same
				// address because the inner loop already moved src by 4 * nComp bytes.
				srcRow = (uint*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				// The output advances by nComp bytes, one byte per component, which keeps the rows
				// of both buffers in step.
				dstRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
		}
	}

	/// <summary>
	/// Widens each signed 16-bit component to double, and every short is represented exactly, so
	/// -32768 becomes -32768.0. Two row pointers, srcRow for input and dstRow for output, each advance
	/// by their own row size in bytes.
	/// </summary>
	internal static unsafe void CopyInt16ToDouble(short* input, double* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int componentsLeft;
			short* src;
			double* dst;
			// Row sizes in bytes: for nComp = 4 the input row is 8 bytes and the output row is 32
			// bytes.
			int srcStride = nComp * 2;
			int dstStride = nComp * 8;
			short* srcRow = input;
			double* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					// src and dst are working copies, so the row start pointers stay fixed during
					// the inner loop, which counts componentsLeft down from nComp.
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					// The implicit short to double conversion in the loop body sign-extends, so
					// the stored value equals the source value.
					do
					{
						*dst = *src;
						src = (short*)((nint)unchecked((long)src) + 2L);
						dst = (double*)((nint)unchecked((long)dst) + 8L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				// After the inner loop, both row pointers move by whole rows and land where dst
				// and src already ended, so tuples are read and written contiguously.
				dstRow = (double*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (short*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			short* src;
			float* dst;
			int srcStride = nComp * 2;
			// A float is 4 bytes, so with nComp = 2 input rows are 4 bytes apart and output rows
			// are 8 bytes apart.
			int dstStride = nComp * 4;
			short* srcRow = input;
			float* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					do
					{
						*dst = *src;
						src = (short*)((nint)unchecked((long)src) + 2L);
						dst = (float*)((nint)unchecked((long)dst) + 4L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (float*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (short*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			short* src;
			long* dst;
			int srcStride = nComp * 2;
			// The output row is nComp * 8 bytes. Both strides must match their element widths, or
			// rows in the two buffers would drift apart.
			int dstStride = nComp * 8;
			short* srcRow = input;
			long* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					do
					{
						*dst = *src;
						src = (short*)((nint)unchecked((long)src) + 2L);
						dst = (long*)((nint)unchecked((long)dst) + 8L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (long*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (short*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			short* src;
			ulong* dst;
			int srcStride = nComp * 2;
			int dstStride = nComp * 8;
			short* srcRow = input;
			ulong* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					// The loop body converts short to long before the store, so -1 reads back as
					// 18446744073709551615 from the ulong slot, while 5 stays 5.
					do
					{
						*(long*)dst = *src;
						src = (short*)((nint)unchecked((long)src) + 2L);
						dst = (ulong*)((nint)unchecked((long)dst) + 8L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (ulong*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (short*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			short* src;
			int* dst;
			int srcStride = nComp * 2;
			int dstStride = nComp * 4;
			short* srcRow = input;
			int* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					do
					{
						*dst = *src;
						src = (short*)((nint)unchecked((long)src) + 2L);
						dst = (int*)((nint)unchecked((long)dst) + 4L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (int*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (short*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			short* src;
			int* dst;
			int srcStride = nComp * 2;
			int dstStride = nComp * 4;
			short* srcRow = input;
			int* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					do
					{
						*dst = *src;
						src = (short*)((nint)unchecked((long)src) + 2L);
						dst = (int*)((nint)unchecked((long)dst) + 4L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (int*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (short*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			short* src;
			uint* dst;
			int srcStride = nComp * 2;
			int dstStride = nComp * 4;
			short* srcRow = input;
			uint* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					do
					{
						*(int*)dst = *src;
						src = (short*)((nint)unchecked((long)src) + 2L);
						dst = (uint*)((nint)unchecked((long)dst) + 4L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (uint*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (short*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			short* src;
			uint* dst;
			int srcStride = nComp * 2;
			int dstStride = nComp * 4;
			short* srcRow = input;
			uint* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					do
					{
						*(int*)dst = *src;
						src = (short*)((nint)unchecked((long)src) + 2L);
						dst = (uint*)((nint)unchecked((long)dst) + 4L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (uint*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (short*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			short* dst;
			int rowsLeft;
			short* dstRow = output;
			int dstStride = nComp * 2;
			// Byte distance from output to input, kept as an int. With input at 0x1000 and output
			// at 0x2000 this is -4096, so the output slot at 0x2004 reads the input element at
			// 0x1004.
			int srcOffset = (int)unchecked((long)input - (long)output);
			rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					componentsLeft = nComp;
					// The body reads the short at dst plus srcOffset bytes and stores it at dst, so
					// input and output advance together with a single 2-byte step.
					do
					{
						*dst = *(short*)(srcOffset + unchecked((long)dst));
						dst = (short*)((nint)unchecked((long)dst) + 2L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				// Only the output row start needs to advance, because each read derives the input
				// position from it through srcOffset.
				dstRow = (short*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			ushort* dst;
			int rowsLeft;
			ushort* dstRow = output;
			int dstStride = nComp * 2;
			// Input address minus output address in bytes; adding it to each output position
			// locates the source short.
			int srcOffset = (int)unchecked((long)input - (long)output);
			rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					componentsLeft = nComp;
					do
					{
						*dst = (ushort)(*(short*)(srcOffset + unchecked((long)dst)));
						dst = (ushort*)((nint)unchecked((long)dst) + 2L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (ushort*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			short* src;
			int rowsLeft;
			short* srcStart = input;
			// Bytes per input row. The output row is nComp bytes, so for nComp = 3 the input moves
			// 6 bytes per row while the output moves 3.
			int srcStride = nComp * 2;
			sbyte* dstRow = output;
			short* srcRow = srcStart;
			rowsLeft = numTuples;
			do
			{
				index = 0;
				if (0 < nComp)
				{
					src = srcRow;
					do
					{
						// dstRow[index] indexes the byte within the current output row, while src
						// walks the source shorts two bytes at a time.
						dstRow[index] = (sbyte)(*src);
						index = index + 1;
						src = (short*)((nint)unchecked((long)src) + 2L);
					}
					while (index < nComp);
				}
				srcRow = (short*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				dstRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			short* src;
			int rowsLeft;
			short* srcStart = input;
			int srcStride = nComp * 2;
			sbyte* dstRow = output;
			short* srcRow = srcStart;
			rowsLeft = numTuples;
			do
			{
				index = 0;
				if (0 < nComp)
				{
					src = srcRow;
					do
					{
						dstRow[index] = (sbyte)(*src);
						index = index + 1;
						src = (short*)((nint)unchecked((long)src) + 2L);
					}
					while (index < nComp);
				}
				// Both buffers move forward one row together, the input by nComp * 2 bytes and the
				// output by nComp bytes.
				srcRow = (short*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				dstRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			short* src;
			int rowsLeft;
			short* srcStart = input;
			int srcStride = nComp * 2;
			byte* dstRow = output;
			short* srcRow = srcStart;
			rowsLeft = numTuples;
			do
			{
				index = 0;
				if (0 < nComp)
				{
					src = srcRow;
					do
					{
						// The cast from short to byte wraps rather than clamps, so values outside
						// 0 to 255 are reduced modulo 256.
						dstRow[index] = (byte)(*src);
						index = index + 1;
						src = (short*)((nint)unchecked((long)src) + 2L);
					}
					while (index < nComp);
				}
				srcRow = (short*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				dstRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
		}
	}

	/// <summary>
	/// Widens unsigned 16-bit components to double; all values from 0 to 65535 convert exactly.
	/// </summary>
	internal static unsafe void CopyUInt16ToDouble(ushort* input, double* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int componentsLeft;
			ushort* src;
			double* dst;
			// The strides are 2 and 8 bytes per component, so with nComp = 3 rows are 6 and 24
			// bytes apart.
			int srcStride = nComp * 2;
			int dstStride = nComp * 8;
			ushort* srcRow = input;
			double* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					do
					{
						*dst = *src;
						src = (ushort*)((nint)unchecked((long)src) + 2L);
						dst = (double*)((nint)unchecked((long)dst) + 8L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (double*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (ushort*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			ushort* src;
			float* dst;
			int srcStride = nComp * 2;
			int dstStride = nComp * 4;
			ushort* srcRow = input;
			float* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					do
					{
						*dst = *src;
						src = (ushort*)((nint)unchecked((long)src) + 2L);
						dst = (float*)((nint)unchecked((long)dst) + 4L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (float*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (ushort*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			ushort* src;
			long* dst;
			int srcStride = nComp * 2;
			int dstStride = nComp * 8;
			ushort* srcRow = input;
			long* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					// The loop body zero-extends the ushort before the store, so the upper 48 bits
					// of each slot are always zero.
					do
					{
						*(ulong*)dst = *src;
						src = (ushort*)((nint)unchecked((long)src) + 2L);
						dst = (long*)((nint)unchecked((long)dst) + 8L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (long*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (ushort*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			ushort* src;
			ulong* dst;
			int srcStride = nComp * 2;
			int dstStride = nComp * 8;
			ushort* srcRow = input;
			ulong* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					do
					{
						*dst = *src;
						src = (ushort*)((nint)unchecked((long)src) + 2L);
						dst = (ulong*)((nint)unchecked((long)dst) + 8L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				// Per row, the output advances by nComp * 8 bytes and the input by nComp * 2; for
				// one component that is 8 bytes and 2 bytes.
				dstRow = (ulong*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (ushort*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			ushort* src;
			int* dst;
			int srcStride = nComp * 2;
			int dstStride = nComp * 4;
			ushort* srcRow = input;
			int* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					do
					{
						*dst = *src;
						src = (ushort*)((nint)unchecked((long)src) + 2L);
						dst = (int*)((nint)unchecked((long)dst) + 4L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (int*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (ushort*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			ushort* src;
			int* dst;
			int srcStride = nComp * 2;
			int dstStride = nComp * 4;
			ushort* srcRow = input;
			int* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					do
					{
						*dst = *src;
						src = (ushort*)((nint)unchecked((long)src) + 2L);
						dst = (int*)((nint)unchecked((long)dst) + 4L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (int*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (ushort*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			ushort* src;
			uint* dst;
			int srcStride = nComp * 2;
			int dstStride = nComp * 4;
			ushort* srcRow = input;
			uint* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					do
					{
						*(int*)dst = *src;
						src = (ushort*)((nint)unchecked((long)src) + 2L);
						dst = (uint*)((nint)unchecked((long)dst) + 4L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (uint*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (ushort*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			ushort* src;
			uint* dst;
			int srcStride = nComp * 2;
			int dstStride = nComp * 4;
			ushort* srcRow = input;
			uint* dstRow = output;
			int rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					src = srcRow;
					componentsLeft = nComp;
					do
					{
						*(int*)dst = *src;
						src = (ushort*)((nint)unchecked((long)src) + 2L);
						dst = (uint*)((nint)unchecked((long)dst) + 4L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (uint*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow = (ushort*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			short* dst;
			int rowsLeft;
			short* dstRow = output;
			int dstStride = nComp * 2;
			// srcOffset is the byte distance from output to input, so each read at dst plus srcOffset
			// fetches the source ushort paired with the output slot at dst.
			int srcOffset = (int)unchecked((long)input - (long)output);
			rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					componentsLeft = nComp;
					do
					{
						*dst = (short)(*(ushort*)(srcOffset + unchecked((long)dst)));
						dst = (short*)((nint)unchecked((long)dst) + 2L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow = (short*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
		}
	}

	/// <summary>
	/// Copies unsigned 16-bit components unchanged, deriving every source address from the current
	/// output address plus the fixed byte offset srcOffset.
	/// </summary>
	internal static unsafe void CopyUInt16ToUInt16(ushort* input, ushort* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int componentsLeft;
			ushort* dst;
			int rowsLeft;
			ushort* dstRow = output;
			int dstStride = nComp * 2;
			int srcOffset = (int)unchecked((long)input - (long)output);
			rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					componentsLeft = nComp;
					do
					{
						*dst = *(ushort*)(srcOffset + unchecked((long)dst));
						dst = (ushort*)((nint)unchecked((long)dst) + 2L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				// Advancing only the output row start is enough, because every read is made
				// relative to dst through srcOffset.
				dstRow = (ushort*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			ushort* src;
			int rowsLeft;
			ushort* srcStart = input;
			int srcStride = nComp * 2;
			sbyte* dstRow = output;
			ushort* srcRow = srcStart;
			rowsLeft = numTuples;
			do
			{
				index = 0;
				if (0 < nComp)
				{
					src = srcRow;
					do
					{
						dstRow[index] = (sbyte)(*src);
						index = index + 1;
						src = (ushort*)((nint)unchecked((long)src) + 2L);
					}
					while (index < nComp);
				}
				srcRow = (ushort*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				dstRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			ushort* src;
			int rowsLeft;
			ushort* srcStart = input;
			int srcStride = nComp * 2;
			sbyte* dstRow = output;
			ushort* srcRow = srcStart;
			rowsLeft = numTuples;
			do
			{
				index = 0;
				if (0 < nComp)
				{
					src = srcRow;
					do
					{
						dstRow[index] = (sbyte)(*src);
						index = index + 1;
						src = (ushort*)((nint)unchecked((long)src) + 2L);
					}
					while (index < nComp);
				}
				srcRow = (ushort*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				dstRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			ushort* src;
			int rowsLeft;
			ushort* srcStart = input;
			int srcStride = nComp * 2;
			byte* dstRow = output;
			ushort* srcRow = srcStart;
			rowsLeft = numTuples;
			do
			{
				index = 0;
				if (0 < nComp)
				{
					src = srcRow;
					do
					{
						dstRow[index] = (byte)(*src);
						index = index + 1;
						src = (ushort*)((nint)unchecked((long)src) + 2L);
					}
					while (index < nComp);
				}
				srcRow = (ushort*)((ulong)(nint)srcRow + (ulong)unchecked((long)srcStride));
				dstRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
		}
	}

	/// <summary>
	/// Widens signed 8-bit components to double. Here the input is indexed by the component index from the row
	/// start srcRow and the output pointer steps 8 bytes, mirroring the narrowing methods.
	/// </summary>
	internal static unsafe void CopyCharToDouble(sbyte* input, double* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int index;
			double* dst;
			int rowsLeft;
			sbyte* srcRow = input;
			// Bytes per output row. The input row is nComp bytes, so srcRow advances by nComp after
			// each row.
			int dstStride = nComp * 8;
			double* dstRow = output;
			rowsLeft = numTuples;
			do
			{
				// index addresses the input row from srcRow, so it must restart at 0 for each row.
				index = 0;
				if (0 < nComp)
				{
					dst = dstRow;
					// Each sbyte converts exactly, so -128 becomes -128.0 and 127 becomes 127.0.
					do
					{
						*dst = (double)srcRow[index];
						index++;
						dst = (double*)((nint)unchecked((long)dst) + 8L);
					}
					while (index < nComp);
				}
				dstRow = (double*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			float* dst;
			int rowsLeft;
			sbyte* srcRow = input;
			int dstStride = nComp * 4;
			float* dstRow = output;
			rowsLeft = numTuples;
			do
			{
				index = 0;
				if (0 < nComp)
				{
					dst = dstRow;
					do
					{
						*dst = (float)srcRow[index];
						index++;
						dst = (float*)((nint)unchecked((long)dst) + 4L);
					}
					while (index < nComp);
				}
				dstRow = (float*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
		}
	}

	/// <summary>
	/// Sign-extends signed 8-bit components to 64-bit integers, so -5 stays -5.
	/// </summary>
	internal static unsafe void CopyCharToInt64(sbyte* input, long* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int index;
			long* dst;
			int rowsLeft;
			sbyte* srcRow = input;
			int dstStride = nComp * 8;
			long* dstRow = output;
			rowsLeft = numTuples;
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
						dst = (long*)((nint)unchecked((long)dst) + 8L);
					}
					while (index < nComp);
				}
				dstRow = (long*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			ulong* dst;
			int rowsLeft;
			sbyte* srcRow = input;
			int dstStride = nComp * 8;
			ulong* dstRow = output;
			rowsLeft = numTuples;
			do
			{
				index = 0;
				if (0 < nComp)
				{
					dst = dstRow;
					do
					{
						*(long*)dst = srcRow[index];
						index++;
						dst = (ulong*)((nint)unchecked((long)dst) + 8L);
					}
					while (index < nComp);
				}
				dstRow = (ulong*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			int* dst;
			int rowsLeft;
			sbyte* srcRow = input;
			int dstStride = nComp * 4;
			int* dstRow = output;
			rowsLeft = numTuples;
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
						dst = (int*)((nint)unchecked((long)dst) + 4L);
					}
					while (index < nComp);
				}
				dstRow = (int*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			int* dst;
			int rowsLeft;
			sbyte* srcRow = input;
			int dstStride = nComp * 4;
			int* dstRow = output;
			rowsLeft = numTuples;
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
						dst = (int*)((nint)unchecked((long)dst) + 4L);
					}
					while (index < nComp);
				}
				dstRow = (int*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			uint* dst;
			int rowsLeft;
			sbyte* srcRow = input;
			int dstStride = nComp * 4;
			uint* dstRow = output;
			rowsLeft = numTuples;
			do
			{
				index = 0;
				if (0 < nComp)
				{
					dst = dstRow;
					do
					{
						*(int*)dst = srcRow[index];
						index++;
						dst = (uint*)((nint)unchecked((long)dst) + 4L);
					}
					while (index < nComp);
				}
				dstRow = (uint*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			uint* dst;
			int rowsLeft;
			sbyte* srcRow = input;
			int dstStride = nComp * 4;
			uint* dstRow = output;
			rowsLeft = numTuples;
			do
			{
				index = 0;
				if (0 < nComp)
				{
					dst = dstRow;
					do
					{
						*(int*)dst = srcRow[index];
						index++;
						dst = (uint*)((nint)unchecked((long)dst) + 4L);
					}
					while (index < nComp);
				}
				dstRow = (uint*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			short* dst;
			int rowsLeft;
			sbyte* srcRow = input;
			int dstStride = nComp * 2;
			short* dstRow = output;
			rowsLeft = numTuples;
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
						dst = (short*)((nint)unchecked((long)dst) + 2L);
					}
					while (index < nComp);
				}
				dstRow = (short*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			ushort* dst;
			int rowsLeft;
			sbyte* srcRow = input;
			int dstStride = nComp * 2;
			ushort* dstRow = output;
			rowsLeft = numTuples;
			do
			{
				index = 0;
				if (0 < nComp)
				{
					dst = dstRow;
					do
					{
						*dst = (ushort)srcRow[index];
						index = index + 1;
						dst = (ushort*)((nint)unchecked((long)dst) + 2L);
					}
					while (index < nComp);
				}
				dstRow = (ushort*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
		}
	}

	/// <summary>
	/// Copies signed bytes unchanged. As in the 16-bit same-size copies, only the output is walked,
	/// and each source byte is read at dst plus the fixed offset srcOffset.
	/// </summary>
	internal static unsafe void CopyCharToChar(sbyte* input, sbyte* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int componentsLeft;
			sbyte* dst;
			int rowsLeft;
			sbyte* dstRow = output;
			// Input minus output in bytes. If input lies 100 bytes below output this is -100, so
			// dst[srcOffset] reads the input byte paired with dst.
			int srcOffset = (int)unchecked((long)input - (long)output);
			rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					componentsLeft = nComp;
					do
					{
						*dst = dst[srcOffset];
						dst = (sbyte*)((nint)unchecked((long)dst) + 1L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				// Output rows are nComp bytes apart, and because every read goes through srcOffset the
				// input needs no pointer of its own.
				dstRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
		}
	}

	/// <summary>
	/// Performs the same byte copy as CopyCharToChar: every signed byte is stored unchanged.
	/// </summary>
	internal static unsafe void CopyCharToSByte(sbyte* input, sbyte* output, int numTuples, int nComp)
	{
		if (0 < numTuples)
		{
			int componentsLeft;
			sbyte* dst;
			int rowsLeft;
			sbyte* dstRow = output;
			int srcOffset = (int)unchecked((long)input - (long)output);
			rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					componentsLeft = nComp;
					do
					{
						*dst = dst[srcOffset];
						dst = (sbyte*)((nint)unchecked((long)dst) + 1L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int componentsLeft;
			byte* dst;
			int rowsLeft;
			byte* dstRow = output;
			int srcOffset = (int)unchecked((long)input - (long)output);
			rowsLeft = numTuples;
			do
			{
				if (0 < nComp)
				{
					dst = dstRow;
					componentsLeft = nComp;
					do
					{
						*dst = (byte)dst[srcOffset];
						dst = (byte*)((nint)unchecked((long)dst) + 1L);
						componentsLeft--;
					}
					while (componentsLeft > 0);
				}
				dstRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			double* dst;
			int rowsLeft;
			sbyte* srcRow = input;
			int dstStride = nComp * 8;
			double* dstRow = output;
			rowsLeft = numTuples;
			do
			{
				index = 0;
				if (0 < nComp)
				{
					dst = dstRow;
					do
					{
						*dst = (double)srcRow[index];
						index++;
						dst = (double*)((nint)unchecked((long)dst) + 8L);
					}
					while (index < nComp);
				}
				dstRow = (double*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			float* dst;
			int rowsLeft;
			sbyte* srcRow = input;
			int dstStride = nComp * 4;
			float* dstRow = output;
			rowsLeft = numTuples;
			do
			{
				index = 0;
				if (0 < nComp)
				{
					dst = dstRow;
					do
					{
						*dst = (float)srcRow[index];
						index++;
						dst = (float*)((nint)unchecked((long)dst) + 4L);
					}
					while (index < nComp);
				}
				dstRow = (float*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			long* dst;
			int rowsLeft;
			sbyte* srcRow = input;
			int dstStride = nComp * 8;
			long* dstRow = output;
			rowsLeft = numTuples;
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
						dst = (long*)((nint)unchecked((long)dst) + 8L);
					}
					while (index < nComp);
				}
				dstRow = (long*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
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
			int index;
			ulong* dst;
			int rowsLeft;
			sbyte* srcRow = input;
			int dstStride = nComp * 8;
			ulong* dstRow = output;
			rowsLeft = numTuples;
			do
			{
				index = 0;
				if (0 < nComp)
				{
					dst = dstRow;
					do
					{
						*(long*)dst = srcRow[index];
						index++;
						dst = (ulong*)((nint)unchecked((long)dst) + 8L);
					}
					while (index < nComp);
				}
				// The output advances 8 bytes per component for each row, and the input 1 byte per
				// component.
				dstRow = (ulong*)((ulong)(nint)dstRow + (ulong)unchecked((long)dstStride));
				srcRow += nComp;
				rowsLeft--;
			}
			while (rowsLeft > 0);
		}
	}
}
