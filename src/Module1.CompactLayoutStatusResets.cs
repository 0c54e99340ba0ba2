/*
 * Resets, clears and reads fixed-offset status blocks in which each value is followed by a flag
 * byte, and bit 0x04 of that flag marks the value absent. ResetLteEmpslStatus prepares a whole
 * record by calling the per-block resets, and FinalizeLteEmpslStatus clears it again by calling
 * the per-block flag updates. The Get methods fill a caller-supplied output pair of value plus
 * flag and return that same pointer. They only read a list entry when the list's flag shows it
 * present and the index is below its stored count.
 */
using System.Runtime.InteropServices;
using NORRIRA.Empsl.Runtime;
using norrira.decoder;
using norrira.lte.decoder;

internal partial class Module1
{
	/// <summary>
	/// Marks each top-level value of the main block absent by ORing 6 into its flag, but only when
	/// bit 0x04 is still clear, so a flag already absent keeps its other bits. It then hands each
	/// nested block (cell, RRC, RLC, MAC, NAS) to its own reset.
	/// </summary>
	internal unsafe static void InitializeMainStatus(MainStatus* ptr)
	{
		// Offsets 1 and 45 to 63 are flags after one-byte values, and offsets 8, 16, 24, 32 and 40
		// are flags after the floats at 4, 12, 20, 28 and 36, as RefreshMainStatus shows.
		byte b = ((byte*)ptr)[1];
		if ((b & 4) == 0)
		{
			((byte*)ptr)[1] = (byte)((int)b | 6);
		}
		byte b2 = ((byte*)ptr)[8];
		if ((b2 & 4) == 0)
		{
			((byte*)ptr)[8] = (byte)((int)b2 | 6);
		}
		b2 = ((byte*)ptr)[24];
		if ((b2 & 4) == 0)
		{
			((byte*)ptr)[24] = (byte)((int)b2 | 6);
		}
		b2 = ((byte*)ptr)[16];
		if ((b2 & 4) == 0)
		{
			((byte*)ptr)[16] = (byte)((int)b2 | 6);
		}
		b2 = ((byte*)ptr)[32];
		if ((b2 & 4) == 0)
		{
			((byte*)ptr)[32] = (byte)((int)b2 | 6);
		}
		b2 = ((byte*)ptr)[40];
		if ((b2 & 4) == 0)
		{
			((byte*)ptr)[40] = (byte)((int)b2 | 6);
		}
		b2 = ((byte*)ptr)[45];
		if ((b2 & 4) == 0)
		{
			((byte*)ptr)[45] = (byte)((int)b2 | 6);
		}
		b2 = ((byte*)ptr)[47];
		if ((b2 & 4) == 0)
		{
			((byte*)ptr)[47] = (byte)((int)b2 | 6);
		}
		b2 = ((byte*)ptr)[49];
		if ((b2 & 4) == 0)
		{
			((byte*)ptr)[49] = (byte)((int)b2 | 6);
		}
		b2 = ((byte*)ptr)[51];
		if ((b2 & 4) == 0)
		{
			((byte*)ptr)[51] = (byte)((int)b2 | 6);
		}
		b2 = ((byte*)ptr)[53];
		if ((b2 & 4) == 0)
		{
			((byte*)ptr)[53] = (byte)((int)b2 | 6);
		}
		b2 = ((byte*)ptr)[55];
		if ((b2 & 4) == 0)
		{
			((byte*)ptr)[55] = (byte)((int)b2 | 6);
		}
		b2 = ((byte*)ptr)[57];
		if ((b2 & 4) == 0)
		{
			((byte*)ptr)[57] = (byte)((int)b2 | 6);
		}
		b2 = ((byte*)ptr)[59];
		if ((b2 & 4) == 0)
		{
			((byte*)ptr)[59] = (byte)((int)b2 | 6);
		}
		b2 = ((byte*)ptr)[61];
		if ((b2 & 4) == 0)
		{
			((byte*)ptr)[61] = (byte)((int)b2 | 6);
		}
		b2 = ((byte*)ptr)[63];
		if ((b2 & 4) == 0)
		{
			((byte*)ptr)[63] = (byte)((int)b2 | 6);
		}
		RrcStatus* ptr2 = (RrcStatus*)((byte*)ptr + 1800);
		ResetRrcStatus((RrcStatus*)ptr2);
		RlcStatus* ptr3 = (RlcStatus*)((byte*)ptr + 2392);
		ResetRlcStatus((RlcStatus*)ptr3);
		CellStatus* ptr4 = (CellStatus*)((byte*)ptr + 784);
		ResetCellStatus((CellStatus*)ptr4);
		MacStatus* ptr5 = (MacStatus*)((byte*)ptr + 3744);
		ResetMacFlags((MacStatus*)ptr5);
		NasStatus* ptr6 = (NasStatus*)((byte*)ptr + 3788);
		ResetNasStatus((NasStatus*)ptr6);
	}

	/// <summary>
	/// Empties the neighbor list at 64 (count at 320, flag at 324) and the report table at 328
	/// (count at 776, flag at 780). It marks both absent and zeroes their counts before the full
	/// InitializeMainStatus pass.
	/// </summary>
	internal unsafe static void ResetMainStatusCounters(MainStatus* ptr)
	{
		byte b = ((byte*)ptr)[324];
		if ((b & 4) == 0)
		{
			((byte*)ptr)[324] = (byte)((int)b | 6);
		}
		*(int*)((byte*)ptr + 64 + 256) = 0;
		b = ((byte*)ptr)[780];
		if ((b & 4) == 0)
		{
			((byte*)ptr)[780] = (byte)((int)b | 6);
		}
		*(int*)((byte*)ptr + 328 + 448) = 0;
		InitializeMainStatus((MainStatus*)ptr);
	}

	/// <summary>
	/// Clears the main block value by value, with the same offsets that InitializeMainStatus marks,
	/// and also clears each nested block's own fields.
	/// </summary>
	internal unsafe static void RefreshMainStatus(MainStatus* ptr)
	{
		ClearValueFlags((ByteStatusValue*)ptr);
		ReleaseFloat((FloatValue*)((byte*)ptr + 4));
		ReleaseFloat((FloatValue*)((byte*)ptr + 20));
		ReleaseFloat((FloatValue*)((byte*)ptr + 12));
		ReleaseFloat((FloatValue*)((byte*)ptr + 28));
		ReleaseFloat((FloatValue*)((byte*)ptr + 36));
		ClearValueFlags((ByteStatusValue*)((byte*)ptr + 44));
		ClearValueFlags((ByteStatusValue*)((byte*)ptr + 46));
		ClearValueFlags((ByteStatusValue*)((byte*)ptr + 48));
		ClearValueFlags((ByteStatusValue*)((byte*)ptr + 50));
		ClearValueFlags((ByteStatusValue*)((byte*)ptr + 52));
		ClearValueFlags((ByteStatusValue*)((byte*)ptr + 54));
		ClearValueFlags((ByteStatusValue*)((byte*)ptr + 56));
		ClearValueFlags((ByteStatusValue*)((byte*)ptr + 58));
		ClearValueFlags((ByteStatusValue*)((byte*)ptr + 60));
		ClearValueFlags((ByteStatusValue*)((byte*)ptr + 62));
		RrcStatus* ptr2 = (RrcStatus*)((byte*)ptr + 1800);
		ClearValueFlags((ByteStatusValue*)ptr2);
		ClearValueFlags((ByteStatusValue*)((byte*)ptr2 + 2));
		ClearValueFlags((ByteStatusValue*)((byte*)ptr2 + 4));
		ClearValueFlags((ByteStatusValue*)((byte*)ptr2 + 6));
		ClearPagingState((PagingState*)((byte*)ptr2 + 8));
		// The RLC block holds three one-byte values followed by two 368-byte CellEntry tables at
		// +8 and +376. Each table is 15 entries of 24 bytes (360 bytes) plus a count and a flag.
		RlcStatus* ptr3 = (RlcStatus*)((byte*)ptr + 2392);
		ClearValueFlags((ByteStatusValue*)ptr3);
		ClearValueFlags((ByteStatusValue*)((byte*)ptr3 + 2));
		ClearValueFlags((ByteStatusValue*)((byte*)ptr3 + 4));
		RlcStatus* ptr4 = (RlcStatus*)((byte*)ptr3 + 8);
		ClearRadioBearerSlot((CellEntry*)ptr4);
		ClearRadioBearerEntries((CellEntry*)ptr4);
		RlcStatus* ptr5 = (RlcStatus*)((byte*)ptr3 + 376);
		ClearRadioBearerSlot((CellEntry*)ptr5);
		ClearRadioBearerEntries((CellEntry*)ptr5);
		// The cell and MAC blocks are cleared through helpers other than the ones
		// InitializeMainStatus uses for them.
		ResetCellStatus2((CellStatus*)((byte*)ptr + 784));
		ResetMacComponents((MacStatus*)((byte*)ptr + 3744));
		NasStatus* ptr6 = (NasStatus*)((byte*)ptr + 3788);
		ClearNasCounterState((NasCounterState*)ptr6);
		ClearNasSecurityState((NasSecurityState*)((byte*)ptr6 + 536));
		ClearValueFlags((ByteStatusValue*)((byte*)ptr6 + 1842));
		ClearValueFlags((ByteStatusValue*)((byte*)ptr6 + 1840));
	}

	/// <summary>
	/// Counts how many of the values flagged at 59 and 61 are present. For example, both present
	/// gives value 2 with flag 2, one gives 1 with flag 2, and none leaves 0 with flag 4.
	/// </summary>
	internal unsafe static ByteStatusValue* GetStatusLevel(MainStatus* ptr, ByteStatusValue* ptr2)
	{
		*(byte*)ptr2 = 0;
		((byte*)ptr2)[1] = 4;
		int num = 0;
		if ((((byte*)ptr)[59] & 4) == 0)
		{
			num = 1;
		}
		if ((((byte*)ptr)[61] & 4) == 0)
		{
			num++;
		}
		if (num > 0)
		{
			*(byte*)ptr2 = (byte)num;
			((byte*)ptr2)[1] = 2;
		}
		return ptr2;
	}

	/// <summary>
	/// Resets a CellEntry table of 15 entries at a 24-byte stride. Each entry has byte values at 0
	/// and 2, a float at 4, and a byte at 12, each followed by an absent flag.
	/// </summary>
	internal unsafe static CellEntry* ResetCellEntries(CellEntry* ptr)
	{
		// The do-while with --i >= 0 runs 15 times (14 down to 0), so it covers 15 × 24 = 360
		// bytes, which is why the count sits at 360.
		int i = 14;
		byte* ptr2 = (byte*)ptr + 8;
		do
		{
			ptr2[-8] = 0;
			ptr2[-7] = 4;
			ptr2[-6] = 0;
			ptr2[-5] = 4;
			*(float*)(ptr2 - 4) = 0f;
			*ptr2 = 4;
			ptr2[4] = 0;
			ptr2[5] = 4;
			ptr2 += 24;
		}
		while (--i >= 0);
		*(int*)((byte*)ptr + 360) = 0;
		((byte*)ptr)[364] = 4;
		return ptr;
	}

	/// <summary>
	/// Resets 15 pilot entries at a 40-byte stride, each with floats at 0 and 8 flagged at 4 and
	/// 12. It ends at 15 × 40 = 600, where the count and its flag live.
	/// </summary>
	internal unsafe static PilotEntry* ResetPilotEntries(PilotEntry* ptr)
	{
		int i = 14;
		byte* ptr2 = (byte*)ptr + 4;
		do
		{
			*(float*)(ptr2 - 4) = 0f;
			*ptr2 = 4;
			*(float*)(ptr2 + 4) = 0f;
			ptr2[8] = 4;
			ptr2 += 40;
		}
		while (--i >= 0);
		*(int*)((byte*)ptr + 600) = 0;
		((byte*)ptr)[604] = 4;
		return ptr;
	}

	/// <summary>
	/// Resets 32 entries of 8 bytes: a short at 0 flagged at 2, and bytes at 4 and 6 flagged at 5
	/// and 7. 32 × 8 = 256 places the count at 256 and its flag at 260, matching the neighbor list
	/// that the Get methods read inside the main block.
	/// </summary>
	internal unsafe static GsmNeighborList* ResetShortEntries(GsmNeighborList* ptr)
	{
		int i = 31;
		byte* ptr2 = (byte*)ptr + 7;
		do
		{
			*(short*)(ptr2 - 7) = 0;
			ptr2[-5] = 4;
			ptr2[-3] = 0;
			ptr2[-2] = 4;
			ptr2[-1] = 0;
			*ptr2 = 4;
			ptr2 += 8;
		}
		while (--i >= 0);
		*(int*)((byte*)ptr + 256) = 0;
		((byte*)ptr)[260] = 4;
		return ptr;
	}

	/// <summary>
	/// Resets 32 entries of 14 bytes: shorts at 0 and 4 flagged at 2 and 6, and bytes at 8, 10 and
	/// 12 flagged one byte later. 32 × 14 = 448 places the count at 448 and its flag at 452.
	/// </summary>
	internal unsafe static ReportTable* ResetTableEntries(ReportTable* ptr)
	{
		int i = 31;
		byte* ptr2 = (byte*)ptr + 9;
		do
		{
			*(short*)(ptr2 - 9) = 0;
			ptr2[-7] = 4;
			*(short*)(ptr2 - 5) = 0;
			ptr2[-3] = 4;
			ptr2[-1] = 0;
			*ptr2 = 4;
			ptr2[1] = 0;
			ptr2[2] = 4;
			ptr2[3] = 0;
			ptr2[4] = 4;
			ptr2 += 14;
		}
		while (--i >= 0);
		*(int*)((byte*)ptr + 448) = 0;
		((byte*)ptr)[452] = 4;
		return ptr;
	}

	/// <summary>
	/// Writes zero and the absent flag 4 into each value of the structure, unconditionally, so any
	/// earlier flag bits are dropped.
	/// </summary>
	internal unsafe static RrcReportConfiguration* ResetReportConfiguration(RrcReportConfiguration* ptr)
	{
		*(byte*)ptr = 0;
		((byte*)ptr)[1] = 4;
		((byte*)ptr)[2] = 0;
		((byte*)ptr)[3] = 4;
		*(short*)((byte*)ptr + 4) = 0;
		((byte*)ptr)[6] = 4;
		*(short*)((byte*)ptr + 8) = 0;
		((byte*)ptr)[10] = 4;
		((byte*)ptr)[12] = 0;
		((byte*)ptr)[13] = 4;
		((byte*)ptr)[14] = 0;
		((byte*)ptr)[15] = 4;
		((byte*)ptr)[16] = 0;
		((byte*)ptr)[17] = 4;
		return ptr;
	}

	internal unsafe static RadioBearer* ResetRadioBearer(RadioBearer* ptr)
	{
		*(byte*)ptr = 0;
		((byte*)ptr)[1] = 4;
		((byte*)ptr)[2] = 0;
		((byte*)ptr)[3] = 4;
		*(float*)((byte*)ptr + 4) = 0f;
		((byte*)ptr)[8] = 4;
		((byte*)ptr)[12] = 0;
		((byte*)ptr)[13] = 4;
		return ptr;
	}

	/// <summary>
	/// Same pattern for a layout mixing one-byte values (flag one byte later) with ints at 4, 12,
	/// 24 and 32 (flag four bytes later).
	/// </summary>
	internal unsafe static EpsBearer* ResetEpsBearer(EpsBearer* ptr)
	{
		*(byte*)ptr = 0;
		((byte*)ptr)[1] = 4;
		*(int*)((byte*)ptr + 4) = 0;
		((byte*)ptr)[8] = 4;
		*(int*)((byte*)ptr + 12) = 0;
		((byte*)ptr)[16] = 4;
		((byte*)ptr)[20] = 0;
		((byte*)ptr)[21] = 4;
		((byte*)ptr)[22] = 0;
		((byte*)ptr)[23] = 4;
		*(int*)((byte*)ptr + 24) = 0;
		((byte*)ptr)[28] = 4;
		*(int*)((byte*)ptr + 32) = 0;
		((byte*)ptr)[36] = 4;
		((byte*)ptr)[40] = 0;
		((byte*)ptr)[41] = 4;
		((byte*)ptr)[42] = 0;
		((byte*)ptr)[43] = 4;
		((byte*)ptr)[44] = 0;
		((byte*)ptr)[45] = 4;
		((byte*)ptr)[46] = 0;
		((byte*)ptr)[47] = 4;
		return ptr;
	}

	/// <summary>
	/// Here the bytes 0 to 3 share the single flag at 4, and the eight shorts from 6 to 20 share
	/// the single flag at 22.
	/// </summary>
	internal unsafe static PdnConnection* ResetPdnConnection(PdnConnection* ptr)
	{
		*(byte*)ptr = 0;
		((byte*)ptr)[1] = 0;
		((byte*)ptr)[2] = 0;
		((byte*)ptr)[3] = 0;
		((byte*)ptr)[4] = 4;
		*(short*)((byte*)ptr + 6) = 0;
		*(short*)((byte*)ptr + 8) = 0;
		*(short*)((byte*)ptr + 10) = 0;
		*(short*)((byte*)ptr + 12) = 0;
		*(short*)((byte*)ptr + 14) = 0;
		*(short*)((byte*)ptr + 16) = 0;
		*(short*)((byte*)ptr + 18) = 0;
		*(short*)((byte*)ptr + 20) = 0;
		((byte*)ptr)[22] = 4;
		*(float*)((byte*)ptr + 24) = 0f;
		((byte*)ptr)[28] = 4;
		*(float*)((byte*)ptr + 32) = 0f;
		((byte*)ptr)[36] = 4;
		((byte*)ptr)[40] = 0;
		((byte*)ptr)[41] = 4;
		((byte*)ptr)[42] = 0;
		((byte*)ptr)[43] = 4;
		return ptr;
	}

	/// <summary>
	/// Narrows the count of the first RLC CellEntry table (2392 + 8 + 360 = 2760) to a signed byte.
	/// It copies the table's flag as it stands, so an absent count is returned together with its
	/// absent flag.
	/// </summary>
	internal unsafe static ByteStatusValue* GetStatusCode(MainStatus* ptr, ByteStatusValue* ptr2)
	{
		*(sbyte*)ptr2 = (sbyte)(*(int*)((byte*)ptr + 2760));
		((byte*)ptr2)[1] = ((byte*)ptr)[2764];
		return ptr2;
	}

	/// <summary>
	/// Same as GetStatusCode for the second RLC table, whose count sits at 2392 + 376 + 360 = 3128.
	/// </summary>
	internal unsafe static ByteStatusValue* GetSecondaryStatusCode(MainStatus* ptr, ByteStatusValue* ptr2)
	{
		*(sbyte*)ptr2 = (sbyte)(*(int*)((byte*)ptr + 3128));
		((byte*)ptr2)[1] = ((byte*)ptr)[3132];
		return ptr2;
	}

	/// <summary>
	/// Marks four counted buffers absent, with counts at 36, 64, 328 and 352 and flags four bytes
	/// later, and zeroes each count. These are the same offsets that the Update*Flags helpers clear
	/// in FinalizeLteEmpslStatus. The byte at 360 is set to 1.
	/// </summary>
	internal unsafe static void ResetMobileIdStatus(MobileIdStatus* ptr)
	{
		byte b = ((byte*)ptr)[40];
		if ((b & 4) == 0)
		{
			((byte*)ptr)[40] = (byte)((int)b | 6);
		}
		*(int*)((byte*)ptr + 36) = 0;
		b = ((byte*)ptr)[44 + 24];
		if ((b & 4) == 0)
		{
			((byte*)ptr)[44 + 24] = (byte)((int)b | 6);
		}
		*(int*)((byte*)ptr + 44 + 20) = 0;
		b = ((byte*)ptr)[72 + 260];
		if ((b & 4) == 0)
		{
			((byte*)ptr)[72 + 260] = (byte)((int)b | 6);
		}
		*(int*)((byte*)ptr + 72 + 256) = 0;
		b = ((byte*)ptr)[336 + 20];
		if ((b & 4) == 0)
		{
			((byte*)ptr)[336 + 20] = (byte)((int)b | 6);
		}
		*(int*)((byte*)ptr + 336 + 16) = 0;
		((byte*)ptr)[360] = 1;
	}

	/// <summary>
	/// Marks the six GPS values and the two int values at 88 and 96 absent, leaving their stored
	/// numbers untouched.
	/// </summary>
	internal unsafe static void InitTimePosFlags(TimePosStatus* ptr)
	{
		ClearGpsFlags((GpsData*)ptr);
		byte b = ((byte*)ptr)[88 + 4];
		if ((b & 4) == 0)
		{
			((byte*)ptr)[88 + 4] = (byte)((int)b | 6);
		}
		b = ((byte*)ptr)[96 + 4];
		if ((b & 4) == 0)
		{
			((byte*)ptr)[96 + 4] = (byte)((int)b | 6);
		}
	}

	/// <summary>
	/// Clears the time and position block: five doubles at a 16-byte stride, a short at 80, and the
	/// ints at 88 and 96.
	/// </summary>
	internal unsafe static void FinalizeTimePosStatus(TimePosStatus* ptr)
	{
		ReleaseDouble((DoubleValue*)ptr);
		ReleaseDouble((DoubleValue*)((byte*)ptr + 16));
		ReleaseDouble((DoubleValue*)((byte*)ptr + 32));
		ReleaseDouble((DoubleValue*)((byte*)ptr + 48));
		ReleaseDouble((DoubleValue*)((byte*)ptr + 64));
		ReleaseShort((PositionCounter*)((byte*)ptr + 80));
		UpdateStatusFlags((IntValue*)((byte*)ptr + 88));
		UpdateStatusFlags((IntValue*)((byte*)ptr + 96));
	}

	internal unsafe static void ClearGpsFlags(GpsData* ptr)
	{
		byte b = ((byte*)ptr)[8];
		if ((b & 4) == 0)
		{
			((byte*)ptr)[8] = (byte)((int)b | 6);
		}
		b = ((byte*)ptr)[16 + 8];
		if ((b & 4) == 0)
		{
			((byte*)ptr)[16 + 8] = (byte)((int)b | 6);
		}
		b = ((byte*)ptr)[32 + 8];
		if ((b & 4) == 0)
		{
			((byte*)ptr)[32 + 8] = (byte)((int)b | 6);
		}
		b = ((byte*)ptr)[48 + 8];
		if ((b & 4) == 0)
		{
			((byte*)ptr)[48 + 8] = (byte)((int)b | 6);
		}
		b = ((byte*)ptr)[64 + 8];
		if ((b & 4) == 0)
		{
			((byte*)ptr)[64 + 8] = (byte)((int)b | 6);
		}
		b = ((byte*)ptr)[80 + 2];
		if ((b & 4) == 0)
		{
			((byte*)ptr)[80 + 2] = (byte)((int)b | 6);
		}
	}

	/// <summary>
	/// The first four values match the RadioBearer layout. The counts at 36 and 64 are then zeroed
	/// and flagged absent before the remaining flags are cleared.
	/// </summary>
	internal unsafe static SpeechStatus* ResetSpeechStatus(SpeechStatus* ptr)
	{
		*(byte*)ptr = 0;
		((byte*)ptr)[1] = 4;
		((byte*)ptr)[2] = 0;
		((byte*)ptr)[3] = 4;
		*(float*)((byte*)ptr + 4) = 0f;
		((byte*)ptr)[8] = 4;
		((byte*)ptr)[12] = 0;
		((byte*)ptr)[13] = 4;
		*(int*)((byte*)ptr + 16 + 20) = 0;
		((byte*)ptr)[16 + 24] = 4;
		*(int*)((byte*)ptr + 44 + 20) = 0;
		((byte*)ptr)[44 + 24] = 4;
		ClearSpeechStatusFlags(ptr);
		return ptr;
	}

	/// <summary>
	/// Unlike ResetMobileIdStatus, it writes flag 4 outright instead of ORing it in, so no earlier
	/// flag bits survive at 40, 68, 332 or 356.
	/// </summary>
	internal unsafe static CommonDecoderStatus* ResetCommonDecoderStatus(CommonDecoderStatus* ptr)
	{
		*(int*)((byte*)ptr + 36) = 0;
		((byte*)ptr)[40] = 4;
		*(int*)((byte*)ptr + 44 + 20) = 0;
		((byte*)ptr)[44 + 24] = 4;
		*(int*)((byte*)ptr + 72 + 256) = 0;
		((byte*)ptr)[72 + 260] = 4;
		*(int*)((byte*)ptr + 336 + 16) = 0;
		((byte*)ptr)[336 + 20] = 4;
		ResetGpsData((GpsData*)((byte*)ptr + 368));
		*(int*)((byte*)ptr + 368 + 88) = 0;
		((byte*)ptr)[368 + 88 + 4] = 4;
		*(int*)((byte*)ptr + 368 + 96) = 0;
		((byte*)ptr)[368 + 96 + 4] = 4;
		InitUmtsSharedStatus((UmtsSharedStatus*)((byte*)ptr + 472));
		return ptr;
	}

	/// <summary>
	/// Passes the block at offset 8 inside the shared status at 472 to NoopPesqData.
	/// </summary>
	internal unsafe static void ClearUmtsSharedStatus(CommonDecoderStatus* ptr)
	{
		UmtsSharedStatus* ptr2 = (UmtsSharedStatus*)((byte*)ptr + 472);
		NoopPesqData((PesqData*)((byte*)ptr2 + 8));
	}

	internal unsafe static GpsData* ResetGpsData(GpsData* ptr)
	{
		*(double*)ptr = 0.0;
		((byte*)ptr)[8] = 4;
		*(double*)((byte*)ptr + 16) = 0.0;
		((byte*)ptr)[16 + 8] = 4;
		*(double*)((byte*)ptr + 32) = 0.0;
		((byte*)ptr)[32 + 8] = 4;
		*(double*)((byte*)ptr + 48) = 0.0;
		((byte*)ptr)[48 + 8] = 4;
		*(double*)((byte*)ptr + 64) = 0.0;
		((byte*)ptr)[64 + 8] = 4;
		*(short*)((byte*)ptr + 80) = 0;
		((byte*)ptr)[80 + 2] = 4;
		return ptr;
	}

	/// <summary>
	/// The order sets up the identity buffers, time and position at 368, shared status at 472, main
	/// status at 3872, and then the four scan tables inside the scan area at 9504. The scan tables
	/// are reset whatever the scanner mode byte holds.
	/// </summary>
	internal unsafe static void ResetLteEmpslStatus(LteEmpslStatus* ptr)
	{
		ResetMobileIdStatus((MobileIdStatus*)ptr);
		InitTimePosFlags((TimePosStatus*)((byte*)ptr + 368));
		ResetSharedStatus((UmtsSharedStatus*)((byte*)ptr + 472));
		InitializeMainStatus((MainStatus*)((byte*)ptr + 3872));
		ScanStatus* ptr2 = (ScanStatus*)((byte*)ptr + 9504);
		ResetRssiScanFlags((RssiScan*)ptr2);
		ResetSpectrumScanFlags((SpectrumScan*)((byte*)ptr2 + 47648));
		ResetEnhancedPowerScanFlags((EnhancedPowerScan*)((byte*)ptr2 + 59680));
		ResetPilotScanFlags((PilotScan*)((byte*)ptr2 + 28044));
		((byte*)ptr)[3865] = 1;
	}

	/// <summary>
	/// Byte 3864 is the scanner mode set by SetScannerMode, so the scan area is finalized only in
	/// scanner mode.
	/// </summary>
	internal unsafe static void FinalizeLteEmpslStatus(LteEmpslStatus* ptr)
	{
		UpdateCellFlags((CellFlagHolder*)ptr);
		UpdateRrcFlags((ImeiBuffer*)((byte*)ptr + 44));
		UpdateRlcFlags((ImsiBuffer*)((byte*)ptr + 72));
		UpdateMacFlags((MacFlagHolder*)((byte*)ptr + 336));
		FinalizeTimePosStatus((TimePosStatus*)((byte*)ptr + 368));
		ClearSharedStatus((UmtsSharedStatus*)((byte*)ptr + 472));
		RefreshMainStatus((MainStatus*)((byte*)ptr + 3872));
		ScanStatus* ptr2 = (ScanStatus*)((byte*)ptr + 9504);
		if (((byte*)ptr)[3864] != 0)
		{
			FinalizeScanStatus(ptr2);
		}
	}

	/// <summary>
	/// The bool is marshalled as one byte (U1), matching the single byte stored at 3864.
	/// </summary>
	internal unsafe static void SetScannerMode(LteEmpslStatus* ptr, [MarshalAs(UnmanagedType.U1)] bool isScanner)
	{
		((byte*)ptr)[3864] = (byte)(isScanner ? 1 : 0);
	}

	/// <summary>
	/// Returns the neighbor-list count (main block offset 320) as a signed byte when the list flag
	/// at 324 shows it present. Otherwise the output stays 0 with flag 4.
	/// </summary>
	internal unsafe static ByteStatusValue* GetMainStatusCode(LteEmpslStatus* ptr, ByteStatusValue* ptr2)
	{
		*(byte*)ptr2 = 0;
		((byte*)ptr2)[1] = 4;
		byte* ptr3 = (byte*)ptr + 3872;
		byte b = ptr3[324];
		if ((b & 4) == 0)
		{
			*(sbyte*)ptr2 = (sbyte)(*(int*)(ptr3 + 320));
			((byte*)ptr2)[1] = b;
		}
		return ptr2;
	}

	/// <summary>
	/// Reads the first two bytes of neighbor entry nIndex and tags them with the list's flag. An
	/// index at or past the count, or an absent list, leaves the output 0 with flag 4.
	/// </summary>
	internal unsafe static PositionCounter* GetCellEntry(LteEmpslStatus* ptr, PositionCounter* ptr2, uint nIndex)
	{
		*(short*)ptr2 = 0;
		((byte*)ptr2)[2] = 4;
		byte* ptr3 = (byte*)ptr + 3872;
		byte b = ptr3[324];
		// The count is cast to uint for the comparison, so with a count of 5, indexes 0 to 4 pass
		// and 5 fails.
		if ((b & 4) == 0 && nIndex < (uint)(*(int*)(ptr3 + 320)))
		{
			byte b2 = b;
			*(short*)ptr2 = (short)(*(ushort*)(CellIdentity*)GetNeighborEntry((GsmNeighborList*)(ptr3 + 64), nIndex));
			((byte*)ptr2)[2] = b2;
		}
		return ptr2;
	}

	/// <summary>
	/// Delegates to ReadGsmNeighborSignal with the main block at 3872 and returns the caller's
	/// output pointer.
	/// </summary>
	internal unsafe static FlagsOnly* GetMainStatusEntry(LteEmpslStatus* ptr, FlagsOnly* ptr2, uint nIndex)
	{
		ReadGsmNeighborSignal((MainStatus*)((byte*)ptr + 3872), ptr2, nIndex);
		return ptr2;
	}

	/// <summary>
	/// Same bounds check as GetCellEntry, but it returns the signed byte at offset 6 of the chosen
	/// neighbor entry.
	/// </summary>
	internal unsafe static FlagsOnly* GetPilotEntry(LteEmpslStatus* ptr, FlagsOnly* ptr2, uint nIndex)
	{
		byte* ptr3 = (byte*)ptr + 3872;
		*(byte*)ptr2 = 0;
		((byte*)ptr2)[1] = 4;
		byte b = ptr3[324];
		if ((b & 4) == 0 && nIndex < (uint)(*(int*)(ptr3 + 320)))
		{
			byte b2 = b;
			*(sbyte*)ptr2 = *(sbyte*)((byte*)GetNeighborEntry((GsmNeighborList*)(ptr3 + 64), nIndex) + 6);
			((byte*)ptr2)[1] = b2;
		}
		return ptr2;
	}

	/// <summary>
	/// When the flag at 780 has bit 0x04 set, the output stays 0 with flag 4 (absent).
	/// </summary>
	internal unsafe static FlagsOnly* GetServingStatus(LteEmpslStatus* ptr, FlagsOnly* ptr2)
	{
		*(byte*)ptr2 = 0;
		((byte*)ptr2)[1] = 4;
		// Offset 776 within the main block is the report-table count that ResetMainStatusCounters
		// zeroes.
		byte b = ((byte*)ptr)[3872 + 780];
		if ((b & 4) == 0)
		{
			*(sbyte*)ptr2 = (sbyte)(*(int*)((byte*)ptr + 3872 + 776));
			((byte*)ptr2)[1] = b;
		}
		else
		{
			*(byte*)ptr2 = 0;
			((byte*)ptr2)[1] = 4;
		}
		return ptr2;
	}

	/// <summary>
	/// If bit 0x08 is set, the flag is marked absent and 0x08 is dropped. Bit 0x02 is dropped in
	/// every case. For example, 0x08 becomes 0x0E, then 0x06, then 0x04, and 0x02 becomes 0x00. The
	/// int value itself is left unchanged.
	/// </summary>
	internal unsafe static void UpdateStatusFlags(IntValue* ptr)
	{
		byte b = ((byte*)ptr)[4];
		if ((b & 8) != 0)
		{
			if ((b & 4) == 0)
			{
				((byte*)ptr)[4] = (byte)((int)b | 6);
			}
			((byte*)ptr)[4] &= 247;
		}
		((byte*)ptr)[4] &= 253;
	}

	/// <summary>
	/// If bit 0x08 is set, the flag gains 6 when it is not already absent, the count at 36 is
	/// zeroed, and 0x08 is dropped, so 0x08 ends as 0x06. Otherwise only 0x02 is cleared.
	/// </summary>
	internal unsafe static void UpdateCellFlags(CellFlagHolder* ptr)
	{
		byte b = ((byte*)ptr)[40];
		if ((b & 8) != 0)
		{
			if ((b & 4) == 0)
			{
				((byte*)ptr)[40] = (byte)((int)b | 6);
			}
			*(int*)((byte*)ptr + 36) = 0;
			((byte*)ptr)[40] &= 247;
		}
		else
		{
			((byte*)ptr)[40] = (byte)(b & 0xFD);
		}
	}

	/// <summary>
	/// Same rule as UpdateCellFlags, applied to the count at 20 and the flag at 24.
	/// </summary>
	internal unsafe static void UpdateRrcFlags(ImeiBuffer* ptr)
	{
		byte b = ((byte*)ptr)[24];
		if ((b & 8) != 0)
		{
			if ((b & 4) == 0)
			{
				((byte*)ptr)[24] = (byte)((int)b | 6);
			}
			*(int*)((byte*)ptr + 20) = 0;
			((byte*)ptr)[24] &= 247;
		}
		else
		{
			((byte*)ptr)[24] = (byte)(b & 0xFD);
		}
	}

	/// <summary>
	/// Same rule as UpdateCellFlags, applied to the count at 256 and the flag at 260.
	/// </summary>
	internal unsafe static void UpdateRlcFlags(ImsiBuffer* ptr)
	{
		byte b = ((byte*)ptr)[260];
		if ((b & 8) != 0)
		{
			if ((b & 4) == 0)
			{
				((byte*)ptr)[260] = (byte)((int)b | 6);
			}
			*(int*)((byte*)ptr + 256) = 0;
			((byte*)ptr)[260] &= 247;
		}
		else
		{
			((byte*)ptr)[260] = (byte)(b & 0xFD);
		}
	}

	/// <summary>
	/// Same rule as UpdateCellFlags, applied to the count at 16 and the flag at 20.
	/// </summary>
	internal unsafe static void UpdateMacFlags(MacFlagHolder* ptr)
	{
		byte b = ((byte*)ptr)[20];
		if ((b & 8) != 0)
		{
			if ((b & 4) == 0)
			{
				((byte*)ptr)[20] = (byte)((int)b | 6);
			}
			*(int*)((byte*)ptr + 16) = 0;
			((byte*)ptr)[20] &= 247;
		}
		else
		{
			((byte*)ptr)[20] = (byte)(b & 0xFD);
		}
	}
}
