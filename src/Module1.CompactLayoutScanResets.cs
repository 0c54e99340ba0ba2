/*
 * Sets up and resets fixed-layout unmanaged scan records by writing raw byte offsets, and chooses
 * pivot positions and builds heaps for sorting arrays of bytes, pairs, ushorts and RssiScanData.
 * Most values are followed by a status byte, and the methods act on its bits of value 4, 2 and 8.
 * Full resets give each status byte whose 4 bit is clear the bits 4 and 2 (value 6) and zero the
 * matching count. Refresh methods reset a count only when its status byte has bit 8 set, then
 * clear that bit. A pilot scan holds twelve 1124-byte channel records of sixteen 68-byte signal
 * samples each, and a cell status holds eight 116-byte measurements, so every offset here must
 * match those struct layouts.
 */
using System;
using System.Runtime.InteropServices;
using norrira.lte.decoder;
using NORRIRA.Empsl.Runtime;

internal partial class Module1
{
	/// <summary>
	/// Orders two sample entries: an entry whose status byte at offset 2 has bit 4 set comes before
	/// one without it, and if both or neither have it the smaller ushort at offset 0 comes first.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CompareSignalsByFlag(CompareCi* d, byte index1, byte index2)
	{
		SignalData* ptr = avc(*(SignalBuffer**)d, index1);
		SignalData* ptr2 = avc(*(SignalBuffer**)d, index2);
		byte num = (byte)(*((byte*)ptr + 2) & 4);
		bool result;
		// For example, flags 4 and 0 give true and flags 0 and 4 give false; flags 4 and 4 with
		// keys 7 and 9 give 7 < 9, which is true.
		if (num != 0 && (byte)(*((byte*)ptr2 + 2) & 4) == 0)
		{
			result = true;
		}
		else if (num == 0 && (*((byte*)ptr2 + 2) & 4) != 0)
		{
			result = false;
		}
		else
		{
			result = *(ushort*)ptr < *(ushort*)ptr2;
		}
		return result;
	}

	/// <summary>
	/// Fully resets one 1124-byte channel record: it marks the status bytes at 2, 8 and 1104,
	/// zeroes the entry count at 1100 and rewrites the sixteen bytes at 1108 as the order 0..15.
	/// </summary>
	internal unsafe static void ResetChannelRecord(ChannelData* d)
	{
		byte* p = (byte*)d;
		byte b;
		byte b1 = p[2];
		if ((b1 & 4) == 0)
		{
			p[2] = (byte)(b1 | 6);
		}
		byte b2 = p[8];
		if ((b2 & 4) == 0)
		{
			p[8] = (byte)(b2 | 6);
		}
		byte b3 = p[1104];
		if ((b3 & 4) == 0)
		{
			p[1104] = (byte)(b3 | 6);
		}
		*(int*)(p + 1100) = 0;
		b = 0;
		// The order bytes run from 1108 through 1123, which is the last byte of the 1124-byte
		// record.
		do
		{
			p[1108 + b] = b;
			b += 1;
		}
		while ((uint)b < 16U);
	}

	/// <summary>
	/// Zeroes each value in a channel record and gives its status byte exactly 4, then sets up all
	/// sixteen sample slots; the bytes at 1108 and above are not written here.
	/// </summary>
	internal unsafe static ChannelData* InitChannelRecord(ChannelData* d)
	{
		byte* p = (byte*)d;
		*(short*)p = 0;
		p[2] = 4;
		*(float*)(p + 4) = 0.0f;
		p[8] = 4;
		byte* buffer = p + 12;
		byte* ptr = buffer;
		// Sixteen 68-byte samples fill 1088 bytes from offset 12, so the count and flag written
		// next land at record offsets 1100 and 1104, which are the same ones ResetChannelRecord
		// uses.
		for (int i = 15; i >= 0; i--)
		{
			InitSignalSample((SignalData*)ptr);
			ptr += 68;
		}
		*(int*)(buffer + 1088) = 0;
		buffer[1092] = 4;
		return d;
	}

	/// <summary>
	/// Runs a full reset on a pilot scan: it marks the flag at 19601, resets twelve channel records
	/// laid out back to back, then resets four count and flag pairs.
	/// </summary>
	internal unsafe static void ResetPilotScanFlags(PilotScan* d)
	{
		byte* p = (byte*)d;
		byte b;
		byte b0 = p[19601];
		if ((b0 & 4) == 0)
		{
			p[19601] = (byte)(b0 | 6);
		}
		byte* ptr = p;
		b = 12;
		do
		{
			ResetChannelRecord((ChannelData*)ptr);
			ptr += 1124;
			b--;
		}
		while (b != 0);
		// The four pairs sit 1480 bytes apart, with each count four bytes before its status byte:
		// 14960/14964, 16440/16444, 17920/17924 and 19400/19404.
		byte b1 = p[14964];
		if ((b1 & 4) == 0)
		{
			p[14964] = (byte)(b1 | 6);
		}
		*(int*)(p + 14960) = 0;
		byte b2 = p[16444];
		if ((b2 & 4) == 0)
		{
			p[16444] = (byte)(b2 | 6);
		}
		*(int*)(p + 16440) = 0;
		byte b3 = p[17924];
		if ((b3 & 4) == 0)
		{
			p[17924] = (byte)(b3 | 6);
		}
		*(int*)(p + 17920) = 0;
		byte b4 = p[19404];
		if ((b4 & 4) == 0)
		{
			p[19404] = (byte)(b4 | 6);
		}
		*(int*)(p + 19400) = 0;
	}

	/// <summary>
	/// Refreshes a pilot scan, acting only where bit 8 marks a field, unlike ResetPilotScanFlags,
	/// which marks every field whose 4 bit is clear.
	/// </summary>
	internal unsafe static void RefreshPilotScanFlags(PilotScan* d)
	{
		byte* p = (byte*)d;
		ClearValueFlags((ByteStatusValue*)(p + 19600));
		// Starting at offset 2 puts ptr[0] on each record's status byte at 2, ptr[6] on the one at
		// 8, and ptr + 10 on the sample buffer at record offset 12.
		byte* ptr = p + 2;
		uint num = 12U;
		do
		{
			byte b = ptr[0];
			if ((byte)(b & 8) != 0)
			{
				if ((b & 4) == 0)
				{
					ptr[0] = (byte)(b | 6);
				}
				ptr[0] = (byte)(ptr[0] & 247);
			}
			// For the channel flags, bit 2 is always cleared at the end: 8 becomes 14, then 6,
			// then 4, and 2 becomes 0.
			ptr[0] = (byte)(ptr[0] & 253);

			byte b2 = ptr[6];
			if ((byte)(b2 & 8) != 0)
			{
				if ((b2 & 4) == 0)
				{
					ptr[6] = (byte)(b2 | 6);
				}
				ptr[6] = (byte)(ptr[6] & 247);
			}
			ptr[6] = (byte)(ptr[6] & 253);

			ResetSignalBufferFlags((SignalBuffer*)(ptr + 10));
			ptr += 1124;
			num--;
		}
		while (num != 0U);
		// The four trailing pairs clear bit 2 only when bit 8 is clear, so 8 becomes 14 and then 6
		// with its count zeroed and bit 2 kept, while 2 becomes 0 and its count is untouched.
		byte b3 = p[14964];
		if ((byte)(b3 & 8) != 0)
		{
			if ((b3 & 4) == 0)
			{
				p[14964] = (byte)(b3 | 6);
			}
			*(int*)(p + 14960) = 0;
			p[14964] = (byte)(p[14964] & 247);
		}
		else
		{
			p[14964] = (byte)(b3 & 253);
		}

		byte b4 = p[16444];
		if ((byte)(b4 & 8) != 0)
		{
			if ((b4 & 4) == 0)
			{
				p[16444] = (byte)(b4 | 6);
			}
			*(int*)(p + 16440) = 0;
			p[16444] = (byte)(p[16444] & 247);
		}
		else
		{
			p[16444] = (byte)(b4 & 253);
		}

		byte b5 = p[17924];
		if ((byte)(b5 & 8) != 0)
		{
			if ((b5 & 4) == 0)
			{
				p[17924] = (byte)(b5 | 6);
			}
			*(int*)(p + 17920) = 0;
			p[17924] = (byte)(p[17924] & 247);
		}
		else
		{
			p[17924] = (byte)(b5 & 253);
		}

		byte b6 = p[19404];
		if ((byte)(b6 & 8) != 0)
		{
			if ((b6 & 4) == 0)
			{
				p[19404] = (byte)(b6 | 6);
			}
			*(int*)(p + 19400) = 0;
			p[19404] = (byte)(p[19404] & 247);
		}
		else
		{
			p[19404] = (byte)(b6 & 253);
		}
	}

	/// <summary>
	/// Searches the record for channel freqArgument, at freqArgument * 1124 bytes, checking at most
	/// its first count entries for a ushort key equal to ieSc; freqArgument must be below 12 to
	/// stay within the twelve records.
	/// </summary>
	internal unsafe static uint FindChannelIndex(PilotScan* d, uint ieSc, byte freqArgument)
	{
		byte* ptr = (byte*)d + 1124 * freqArgument;
		uint num = (uint)*(int*)(ptr + 1100);
		byte b = 0;
		if (0U < num)
		{
			SignalBuffer* ptr2 = (SignalBuffer*)(ptr + 12);
			do
			{
				if (*(ushort*)avc(ptr2, b) == ieSc)
				{
					return (uint)b;
				}
				b += 1;
			}
			while (b < num);
		}
		// 15 is returned when the count is zero or no key matches.
		return 15U;
	}

	/// <summary>
	/// Uses the refresh pattern on the single status byte at offset 2: it handles bit 8 if set,
	/// then always clears bit 2.
	/// </summary>
	internal unsafe static void ClearObjectFlags(CellIdentity* d)
	{
		byte* p = (byte*)d;
		byte b = p[2];
		if ((byte)(b & 8) != 0)
		{
			if ((b & 4) == 0)
			{
				p[2] = (byte)(b | 6);
			}
			p[2] = (byte)(p[2] & 247);
		}
		p[2] = (byte)(p[2] & 253);
	}

	/// <summary>
	/// Returns true and sets bits 4 and 2 only when bit 4 was clear: a flag of 0 becomes 6 and
	/// returns true, and a second call then returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryLockFlag(CellIdentity* d)
	{
		byte* p = (byte*)d;
		byte b = p[2];
		bool result;
		if ((b & 4) != 0)
		{
			result = false;
		}
		else
		{
			result = true;
			p[2] = (byte)(b | 6);
		}
		return result;
	}

	/// <summary>
	/// Relative to a channel record, the count at 1088 and flag at 1092 are record offsets 1100 and
	/// 1104, because the buffer starts at record offset 12.
	/// </summary>
	internal unsafe static void ResetSignalBufferFlags(SignalBuffer* d)
	{
		byte* p = (byte*)d;
		byte b = p[1092];
		if ((byte)(b & 8) != 0)
		{
			if ((b & 4) == 0)
			{
				p[1092] = (byte)(b | 6);
			}
			*(int*)(p + 1088) = 0;
			p[1092] = (byte)(p[1092] & 247);
		}
		else
		{
			p[1092] = (byte)(b & 253);
		}
	}

	/// <summary>
	/// Lays out a 68-byte sample as a short, an int, six floats and an int, each followed by a
	/// status byte set to 4, and CompareSignalsByFlag reads the short and its flag.
	/// </summary>
	internal unsafe static SignalData* InitSignalSample(SignalData* d)
	{
		byte* p = (byte*)d;
		*(short*)p = 0;
		p[2] = 4;

		*(int*)(p + 4) = 0;
		p[8] = 4;

		*(float*)(p + 12) = 0f;
		p[16] = 4;

		*(float*)(p + 20) = 0f;
		p[24] = 4;

		*(float*)(p + 28) = 0f;
		p[32] = 4;

		*(float*)(p + 36) = 0f;
		p[40] = 4;

		*(float*)(p + 44) = 0f;
		p[48] = 4;

		*(float*)(p + 52) = 0f;
		p[56] = 4;

		*(int*)(p + 60) = 0;
		p[64] = 4;
		return d;
	}

	/// <summary>
	/// Zeroes eleven floats and a trailing short in 4-byte steps and gives each status byte that
	/// follows exactly 4.
	/// </summary>
	internal unsafe static SignalDataExtended* InitExtendedSignalSample(SignalDataExtended* d)
	{
		byte* p = (byte*)d;
		*(float*)p = 0f;
		p[4] = 4;

		*(float*)(p + 8) = 0.0f;
		p[12] = 4;

		*(float*)(p + 16) = 0.0f;
		p[20] = 4;

		*(float*)(p + 24) = 0.0f;
		p[28] = 4;

		*(float*)(p + 32) = 0.0f;
		p[36] = 4;

		*(float*)(p + 40) = 0.0f;
		p[44] = 4;

		*(float*)(p + 48) = 0.0f;
		p[52] = 4;

		*(float*)(p + 56) = 0.0f;
		p[60] = 4;

		*(float*)(p + 64) = 0.0f;
		p[68] = 4;

		*(float*)(p + 72) = 0.0f;
		p[76] = 4;

		*(float*)(p + 80) = 0.0f;
		p[84] = 4;

		*(short*)(p + 88) = 0;
		p[90] = 4;
		return d;
	}

	/// <summary>
	/// For more than 40 elements it takes nine positions spaced by step = (n + 1) / 8; for example,
	/// n = 81 gives step 10, so the triples are First/+10/+20, Mid-10/Mid/Mid+10 and
	/// Last-20/Last-10/Last, and last of all First+10/Mid/Last-10.
	/// </summary>
	internal unsafe static void SortBytesWithPivots(byte* _First, byte* _Mid, byte* _Last, CompareCi _Pred)
	{
		int num = (int)((nint)_Last - (nint)_First);
		if (40 < num)
		{
			uint num2 = (uint)((num + 1) / 8);
			byte* ptr = _First + num2;
			byte* ptr2 = ptr + num2;
			avv(_First, ptr, ptr2, _Pred);
			avv(_Mid - num2, _Mid, _Mid + num2, _Pred);
			byte* ptr3 = _Last - num2;
			byte* ptr4 = ptr3 - num2;
			avv(ptr4, ptr3, _Last, _Pred);
			avv(ptr, _Mid, ptr3, _Pred);
			return;
		}
		avv(_First, _Mid, _Last, _Pred);
	}

	internal unsafe static void BuildByteHeap(byte* _First, byte* _Last, CompareCi _Pred, int* distanceTag, byte* valueTag)
	{
		int num = (int)((nint)_Last - (nint)_First);
		// Visits parent indices n/2 - 1 down to 0, passing each one's current byte to avw; for n =
		// 7 that is 2, 1, 0. distanceTag and valueTag are not read.
		for (int num2 = num / 2; num2 > 0; num2--)
		{
			avw(_First, num2 - 1, num, *(_First + num2 - 1), _Pred);
		}
	}

	internal unsafe static void HeapSortBytes(byte* _First, byte* _Last, CompareCi _Pred)
	{
		int num = (int)((nint)_Last - (nint)_First);
		// Each pass saves the byte at position num - 1, copies the front byte into that slot, and
		// has avw place the saved byte within the first num - 1 positions; this stops when one
		// element is left.
		while (1 < num)
		{
			if (1 < num)
			{
				byte left = *(_First + num - 1);
				*(_First + num - 1) = *_First;
				avw(_First, 0, num - 1, left, _Pred);
			}
			num--;
		}
	}

	internal unsafe static void SortFreqArgPairsWithPivots(FreqArgIxPair* _First, FreqArgIxPair* _Mid, FreqArgIxPair* _Last, CompareBasedOnSortParameter _Pred)
	{
		int num = (int)(_Last - _First);
		if (40 < num)
		{
			// Typed pointer subtraction already gives an element count, so for n = 81 the step is
			// 10 elements, which is then scaled to bytes.
			uint num2 = (uint)((num + 1) / 8 * sizeof(FreqArgIxPair));
			// The step is counted in elements and added in bytes, because of the byte* casts.
			FreqArgIxPair* ptr = (FreqArgIxPair*)((byte*)_First + num2);
			FreqArgIxPair* ptr2 = (FreqArgIxPair*)((byte*)ptr + num2);
			avx(_First, ptr, ptr2, _Pred);
			avx((FreqArgIxPair*)((byte*)_Mid - num2), _Mid, (FreqArgIxPair*)((byte*)_Mid + num2), _Pred);
			FreqArgIxPair* ptr3 = (FreqArgIxPair*)((byte*)_Last - num2);
			FreqArgIxPair* ptr4 = (FreqArgIxPair*)((byte*)ptr3 - num2);
			avx(ptr4, ptr3, _Last, _Pred);
			avx(ptr, _Mid, ptr3, _Pred);
			return;
		}
		avx(_First, _Mid, _Last, _Pred);
	}

	/// <summary>
	/// Marks the flags at 1, 3 and 28008 and zeroes the count at 28004, and only then calls awc.
	/// </summary>
	internal unsafe static void ResetRssiScanFlags(RssiScan* d)
	{
		byte* p = (byte*)d;
		byte b = p[1];
		if ((b & 4) == 0)
		{
			p[1] = (byte)(b | 6);
		}
		byte b2 = p[3];
		if ((b2 & 4) == 0)
		{
			p[3] = (byte)(b2 | 6);
		}
		byte b3 = p[28008];
		if ((b3 & 4) == 0)
		{
			p[28008] = (byte)(b3 | 6);
		}
		*(int*)(p + 28004) = 0;
		awc(d);
	}

	internal unsafe static void ResetRssiBufferFlags(ChannelTable* d)
	{
		byte* p = (byte*)d;
		byte b = p[28004];
		if ((byte)(b & 8) != 0)
		{
			if ((b & 4) == 0)
			{
				p[28004] = (byte)(b | 6);
			}
			*(int*)(p + 28000) = 0;
			p[28004] = (byte)(p[28004] & 247);
		}
		else
		{
			p[28004] = (byte)(b & 253);
		}
	}

	internal unsafe static void SortRssiWithPivots(ushort* _First, ushort* _Mid, ushort* _Last, CompareChannelRssi _Pred)
	{
		// The shift turns the byte distance into a ushort count, so a 100-byte span gives 50
		// elements and takes the single-triple path.
		int num = (int)((nint)_Last - (nint)_First >> 1);
		if (40 < num)
		{
			uint num2 = (uint)((num + 1) / 8);
			ushort* ptr = _First + num2;
			awu(_First, ptr, ptr + num2, _Pred);
			awu(_Mid - num2, _Mid, _Mid + num2, _Pred);
			ushort* ptr2 = _Last - num2;
			awu(ptr2 - num2, ptr2, _Last, _Pred);
			awu(ptr, _Mid, ptr2, _Pred);
			return;
		}
		awu(_First, _Mid, _Last, _Pred);
	}

	internal unsafe static void BuildRssiHeap(ushort* _First, ushort* _Last, CompareChannelRssi _Pred, int* distanceTag, ushort* valueTag)
	{
		int num = (int)((nint)_Last - (nint)_First >> 1);
		int num2 = num / 2;

		if (0 < num2)
		{
			do
			{
				// The index is decremented before the call, so as in BuildByteHeap the parents n/2
				// - 1 down to 0 are visited.
				num2--;
				awv(_First, num2, num, *(_First + num2), _Pred);
			}
			while (num2 > 0);
		}
	}

	internal unsafe static void SortRssiSamplesWithPivots(RssiScanData* _First, RssiScanData* _Mid, RssiScanData* _Last, CompareRssiScanData _Pred)
	{
		// The divisor 28 must equal sizeof(RssiScanData), because the steps that follow use typed
		// pointer arithmetic and would not agree with the count otherwise.
		int num = (int)(((nint)_Last - (nint)_First) / 28);
		if (40 < num)
		{
			uint num3 = (uint)((num + 1) / 8);
			RssiScanData* ptr = _First + num3;
			RssiScanData* ptr2 = ptr + num3;
			aww(_First, ptr, ptr2, _Pred);

			aww(_Mid - num3, _Mid, _Mid + num3, _Pred);

			RssiScanData* ptr3 = _Last - num3;
			RssiScanData* ptr4 = ptr3 - num3;
			aww(ptr4, ptr3, _Last, _Pred);
			aww(ptr, _Mid, ptr3, _Pred);

			return;
		}
		aww(_First, _Mid, _Last, _Pred);
	}

	/// <summary>
	/// The count and flag used here (12024/12028) sit 20 bytes past the ones
	/// ResetSpectrumBufferFlags uses on a SpectrumBuffer (12004/12008).
	/// </summary>
	internal unsafe static void ResetSpectrumScanFlags(SpectrumScan* d)
	{
		byte* p = (byte*)d;
		byte b = p[17];
		if ((b & 4) == 0)
		{
			p[17] = (byte)(b | 6);
		}
		byte b2 = p[4];
		if ((b2 & 4) == 0)
		{
			p[4] = (byte)(b2 | 6);
		}
		byte b3 = p[12];
		if ((b3 & 4) == 0)
		{
			p[12] = (byte)(b3 | 6);
		}
		byte b4 = p[12028];
		if ((b4 & 4) == 0)
		{
			p[12028] = (byte)(b4 | 6);
		}

		*(int*)(p + 12024) = 0;
	}

	internal unsafe static void ResetSpectrumBufferFlags(SpectrumBuffer* d)
	{
		byte* p = (byte*)d;
		byte b = p[12008];
		if ((byte)(b & 8) != 0)
		{
			if ((b & 4) == 0)
			{
				p[12008] = (byte)(b | 6);
			}
			*(int*)(p + 12004) = 0;
			p[12008] = (byte)(p[12008] & 247);
		}
		else
		{
			p[12008] = (byte)(b & 253);
		}
	}

	/// <summary>
	/// Follows the same pattern as ResetSpectrumScanFlags, with the count and flag at 10260/10264,
	/// 20 bytes past the 10240/10244 that ResetEnhancedPowerBufferFlags uses.
	/// </summary>
	internal unsafe static void ResetEnhancedPowerScanFlags(EnhancedPowerScan* d)
	{
		byte* p = (byte*)d;
		byte b = p[17];
		if ((b & 4) == 0)
		{
			p[17] = (byte)(b | 6);
		}
		byte b2 = p[4];
		if ((b2 & 4) == 0)
		{
			p[4] = (byte)(b2 | 6);
		}
		byte b3 = p[12];
		if ((b3 & 4) == 0)
		{
			p[12] = (byte)(b3 | 6);
		}
		byte b4 = p[10264];
		if ((b4 & 4) == 0)
		{
			p[10264] = (byte)(b4 | 6);
		}
		*(int*)(p + 10260) = 0;
	}

	internal unsafe static void ResetEnhancedPowerBufferFlags(EnhancedPowerBuffer* d)
	{
		byte* p = (byte*)d;
		byte b = p[10244];
		if ((byte)(b & 8) != 0)
		{
			if ((b & 4) == 0)
			{
				p[10244] = (byte)(b | 6);
			}
			*(int*)(p + 10240) = 0;
			p[10244] = (byte)(p[10244] & 247);
		}
		else
		{
			p[10244] = (byte)(b & 253);
		}
	}

	/// <summary>
	/// The int at offset 112 is also the one ResetCellMeasurement sets to 255.
	/// </summary>
	internal unsafe static void SetCellType(CellMeasurement* d, CellType cellType)
	{
		*(int*)((byte*)d + 112) = (int)cellType;
	}

	/// <summary>
	/// Marks fifteen status bytes of a 116-byte measurement without zeroing their values, then
	/// writes 255 into the cell-type int at 112, so a cell type must be set again after a reset.
	/// </summary>
	internal unsafe static void ResetCellMeasurement(CellMeasurement* d)
	{
		byte* p = (byte*)d;
		byte b = p[2];
		if ((b & 4) == 0)
		{
			p[2] = (byte)(b | 6);
		}
		byte b2 = p[6];
		if ((b2 & 4) == 0)
		{
			p[6] = (byte)(b2 | 6);
		}
		byte b3 = p[12];
		if ((b3 & 4) == 0)
		{
			p[12] = (byte)(b3 | 6);
		}
		byte b4 = p[20];
		if ((b4 & 4) == 0)
		{
			p[20] = (byte)(b4 | 6);
		}
		byte b5 = p[28];
		if ((b5 & 4) == 0)
		{
			p[28] = (byte)(b5 | 6);
		}
		byte b6 = p[44];
		if ((b6 & 4) == 0)
		{
			p[44] = (byte)(b6 | 6);
		}
		byte b7 = p[52];
		if ((b7 & 4) == 0)
		{
			p[52] = (byte)(b7 | 6);
		}
		byte b8 = p[36];
		if ((b8 & 4) == 0)
		{
			p[36] = (byte)(b8 | 6);
		}
		byte b9 = p[60];
		if ((b9 & 4) == 0)
		{
			p[60] = (byte)(b9 | 6);
		}
		byte b10 = p[68];
		if ((b10 & 4) == 0)
		{
			p[68] = (byte)(b10 | 6);
		}
		byte b11 = p[76];
		if ((b11 & 4) == 0)
		{
			p[76] = (byte)(b11 | 6);
		}
		byte b12 = p[84];
		if ((b12 & 4) == 0)
		{
			p[84] = (byte)(b12 | 6);
		}
		byte b13 = p[92];
		if ((b13 & 4) == 0)
		{
			p[92] = (byte)(b13 | 6);
		}
		byte b14 = p[100];
		if ((b14 & 4) == 0)
		{
			p[100] = (byte)(b14 | 6);
		}
		byte b15 = p[108];
		if ((b15 & 4) == 0)
		{
			p[108] = (byte)(b15 | 6);
		}
		*(int*)(p + 112) = 255;
	}

	/// <summary>
	/// Sets up eight 116-byte measurements through ResetCellMeasurement2, which fill the first 928
	/// bytes, then zeroes each status field after them and gives its flag byte 4.
	/// </summary>
	internal unsafe static CellStatus* InitCellStatus(CellStatus* d)
	{
		byte* p = (byte*)d;
		byte* ptr = p;
		for (int i = 7; i >= 0; i--)
		{
			ResetCellMeasurement2((CellMeasurement*)ptr);
			ptr += 116;
		}
		*(int*)(p + 928) = 0;
		p[932] = 4;

		*(short*)(p + 936) = 0;
		p[938] = 4;

		p[940] = 0;
		p[941] = 4;

		p[942] = 0;
		p[943] = 4;

		*(short*)(p + 944) = 0;
		p[946] = 4;

		*(short*)(p + 948) = 0;
		p[950] = 4;

		*(short*)(p + 952) = 0;
		p[954] = 4;

		*(long*)(p + 960) = 0L;
		p[968] = 4;

		*(int*)(p + 976) = 0;
		p[980] = 4;

		*(int*)(p + 984) = 0;
		p[988] = 4;

		*(short*)(p + 992) = 0;
		p[994] = 4;

		*(short*)(p + 996) = 0;
		p[998] = 4;

		// These three bytes have no status byte of their own, and ResetCellStatus restores only
		// the one at 1000.
		p[1000] = 255;
		p[1001] = 0;
		p[1002] = 1;
		return d;
	}

	/// <summary>
	/// Resets the status fields after the eight measurements and leaves the measurements as they
	/// are; bytes 1001 and 1002 also keep their values.
	/// </summary>
	internal unsafe static void ResetCellStatus(CellStatus* d)
	{
		byte* p = (byte*)d;
		byte b = p[932];
		if ((b & 4) == 0)
		{
			p[932] = (byte)(b | 6);
		}
		*(int*)(p + 928) = 0;
		byte b2 = p[938];
		if ((b2 & 4) == 0)
		{
			p[938] = (byte)(b2 | 6);
		}
		byte b3 = p[941];
		if ((b3 & 4) == 0)
		{
			p[941] = (byte)(b3 | 6);
		}
		byte b4 = p[943];
		if ((b4 & 4) == 0)
		{
			p[943] = (byte)(b4 | 6);
		}
		byte b5 = p[946];
		if ((b5 & 4) == 0)
		{
			p[946] = (byte)(b5 | 6);
		}
		byte b6 = p[950];
		if ((b6 & 4) == 0)
		{
			p[950] = (byte)(b6 | 6);
		}
		byte b7 = p[954];
		if ((b7 & 4) == 0)
		{
			p[954] = (byte)(b7 | 6);
		}
		byte b8 = p[968];
		if ((b8 & 4) == 0)
		{
			p[968] = (byte)(b8 | 6);
		}
		byte b9 = p[980];
		if ((b9 & 4) == 0)
		{
			p[980] = (byte)(b9 | 6);
		}
		byte b10 = p[988];
		if ((b10 & 4) == 0)
		{
			p[988] = (byte)(b10 | 6);
		}
		byte b11 = p[994];
		if ((b11 & 4) == 0)
		{
			p[994] = (byte)(b11 | 6);
		}
		byte b12 = p[998];
		if ((b12 & 4) == 0)
		{
			p[998] = (byte)(b12 | 6);
		}
		// Writes the identity order 0..7 into bytes 1003 through 1010, one byte for each
		// measurement.
		for (int i = 0; i < 8; i++)
		{
			p[1003 + i] = (byte)i;
		}
		p[1000] = 255;
	}
}
