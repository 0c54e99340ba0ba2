/*
 * Reads values out of fixed-offset byte layouts inside MainStatus and ScanStatus, and builds,
 * resets and fills the scan tickets and scan status those layouts hold. Each value is paired with
 * a flag byte, and the code treats bit 4 of that flag as unset. Every getter first writes a zero
 * value with flag 4 into the caller's result. It then copies the value and its flag only when the
 * source flag lacks bit 4 and, for list getters, the index lies within the stored count, so
 * callers test bit 4 of the result flag rather than a return code. List reads take the slot at
 * index times the element size, or a fixed last slot when the list's own count or flag rules that
 * slot out.
 */
using System;
using NORRIRA.Empsl.Runtime;
using norrira.lte.decoder;

internal partial class Module1
{
	/// <summary>
	/// Reads the standalone int at +14248 as one signed byte, so a value above 127 wraps (200 gives
	/// -56); its flag lies at +14252.
	/// </summary>
	internal unsafe static ak* amc(MainStatus* status, ak* result)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14252);
		if ((flags & 4) == 0)
		{
			*(sbyte*)result = (sbyte)*(int*)((IntPtr)status + 14248);
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// Returns one byte from an 8-slot list of 2-byte entries at +14256. The list's count (+14272)
	/// and flag (+14276) sit right after the slots, at +16 and +20 of the list. Index is 0-based,
	/// so with a count of 3 only 0 to 2 pass.
	/// </summary>
	internal unsafe static ak* amd(MainStatus* status, ak* result, uint index)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14276);
		if ((flags & 4) == 0 && (uint)*(int*)((IntPtr)status + 14272) > index)
		{
			byte* array = (byte*)((IntPtr)status + 14256);
			byte* element;
			// The inner test checks the same count and flag again through the list pointer; when
			// it fails, the last slot at +14 is read instead.
			if (index < (uint)*(int*)(array + 16) && (*(array + 20) & 4) == 0)
			{
				// Only the first byte of each 2-byte slot is copied into result.
				element = array + (int)(index * 2u);
			}
			else
			{
				element = array + 14;
			}
			*(byte*)result = *element;
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// Count getter paired with amd: it reads the same count and flag, with the count narrowed to a
	/// signed byte.
	/// </summary>
	internal unsafe static ak* ame(MainStatus* status, ak* result)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14276);
		if ((flags & 4) == 0)
		{
			*(sbyte*)result = (sbyte)*(int*)((IntPtr)status + 14272);
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// Same lookup as amd over a 16-slot list at +14280, whose count and flag lie at +32 and +36 of
	/// the list, that is +14312 and +14316.
	/// </summary>
	internal unsafe static ak* amf(MainStatus* status, ak* result, uint index)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14316);
		if ((flags & 4) == 0 && (uint)*(int*)((IntPtr)status + 14312) > index)
		{
			byte* array = (byte*)((IntPtr)status + 14280);
			byte* element;
			if (index < (uint)*(int*)(array + 32) && (*(array + 36) & 4) == 0)
			{
				element = array + (int)(index * 2u);
			}
			else
			{
				element = array + 30;
			}
			*(byte*)result = *element;
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// Count for amf's list.
	/// </summary>
	internal unsafe static ak* amg(MainStatus* status, ak* result)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14316);
		if ((flags & 4) == 0)
		{
			*(sbyte*)result = (sbyte)*(int*)((IntPtr)status + 14312);
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// A 32-slot variant: the list starts at +14320, its count sits at +64 (status +14384), and a
	/// failed inner test falls back to the slot at +62.
	/// </summary>
	internal unsafe static ak* amh(MainStatus* status, ak* result, uint index)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14388);
		if ((flags & 4) == 0 && (uint)*(int*)((IntPtr)status + 14384) > index)
		{
			byte* array = (byte*)((IntPtr)status + 14320);
			byte* element;
			if (index < (uint)*(int*)(array + 64) && (*(array + 68) & 4) == 0)
			{
				element = array + (int)(index * 2u);
			}
			else
			{
				element = array + 62;
			}
			*(byte*)result = *element;
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// Count for amh's list.
	/// </summary>
	internal unsafe static ak* ami(MainStatus* status, ak* result)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14388);
		if ((flags & 4) == 0)
		{
			*(sbyte*)result = (sbyte)*(int*)((IntPtr)status + 14384);
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// An 8-slot variant like amd, with the list at +14392.
	/// </summary>
	internal unsafe static ak* amj(MainStatus* status, ak* result, uint index)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14412);
		if ((flags & 4) == 0 && (uint)*(int*)((IntPtr)status + 14408) > index)
		{
			byte* array = (byte*)((IntPtr)status + 14392);
			byte* element;
			if (index < (uint)*(int*)(array + 16) && (*(array + 20) & 4) == 0)
			{
				element = array + (int)(index * 2u);
			}
			else
			{
				element = array + 14;
			}
			*(byte*)result = *element;
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// Count for amj's list.
	/// </summary>
	internal unsafe static ak* amk(MainStatus* status, ak* result)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14412);
		if ((flags & 4) == 0)
		{
			*(sbyte*)result = (sbyte)*(int*)((IntPtr)status + 14408);
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// A 16-slot variant like amf, with the list at +14416.
	/// </summary>
	internal unsafe static ak* aml(MainStatus* status, ak* result, uint index)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14452);
		if ((flags & 4) == 0 && (uint)*(int*)((IntPtr)status + 14448) > index)
		{
			byte* array = (byte*)((IntPtr)status + 14416);
			byte* element;
			if (index < (uint)*(int*)(array + 32) && (*(array + 36) & 4) == 0)
			{
				element = array + (int)(index * 2u);
			}
			else
			{
				element = array + 30;
			}
			*(byte*)result = *element;
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// Count for aml's list.
	/// </summary>
	internal unsafe static ak* amm(MainStatus* status, ak* result)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14452);
		if ((flags & 4) == 0)
		{
			*(sbyte*)result = (sbyte)*(int*)((IntPtr)status + 14448);
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// A 16-slot variant, with the list at +14456.
	/// </summary>
	internal unsafe static ak* amn(MainStatus* status, ak* result, uint index)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14492);
		if ((flags & 4) == 0 && (uint)*(int*)((IntPtr)status + 14488) > index)
		{
			byte* array = (byte*)((IntPtr)status + 14456);
			byte* element;
			if (index < (uint)*(int*)(array + 32) && (*(array + 36) & 4) == 0)
			{
				element = array + (int)(index * 2u);
			}
			else
			{
				element = array + 30;
			}
			*(byte*)result = *element;
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// Count for amn's list.
	/// </summary>
	internal unsafe static ak* amo(MainStatus* status, ak* result)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14492);
		if ((flags & 4) == 0)
		{
			*(sbyte*)result = (sbyte)*(int*)((IntPtr)status + 14488);
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// A 16-slot variant, with the list at +14496.
	/// </summary>
	internal unsafe static ak* amp(MainStatus* status, ak* result, uint index)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14532);
		if ((flags & 4) == 0 && (uint)*(int*)((IntPtr)status + 14528) > index)
		{
			byte* array = (byte*)((IntPtr)status + 14496);
			byte* element;
			if (index < (uint)*(int*)(array + 32) && (*(array + 36) & 4) == 0)
			{
				element = array + (int)(index * 2u);
			}
			else
			{
				element = array + 30;
			}
			*(byte*)result = *element;
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// Count for amp's list.
	/// </summary>
	internal unsafe static ak* amq(MainStatus* status, ak* result)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14532);
		if ((flags & 4) == 0)
		{
			*(sbyte*)result = (sbyte)*(int*)((IntPtr)status + 14528);
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// An 8-slot variant, with the list at +14536.
	/// </summary>
	internal unsafe static ak* amr(MainStatus* status, ak* result, uint index)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14556);
		if ((flags & 4) == 0 && (uint)*(int*)((IntPtr)status + 14552) > index)
		{
			byte* array = (byte*)((IntPtr)status + 14536);
			byte* element;
			if (index < (uint)*(int*)(array + 16) && (*(array + 20) & 4) == 0)
			{
				element = array + (int)(index * 2u);
			}
			else
			{
				element = array + 14;
			}
			*(byte*)result = *element;
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// Count for amr's list.
	/// </summary>
	internal unsafe static ak* ams(MainStatus* status, ak* result)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14556);
		if ((flags & 4) == 0)
		{
			*(sbyte*)result = (sbyte)*(int*)((IntPtr)status + 14552);
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// A 16-slot variant, with the list at +14560.
	/// </summary>
	internal unsafe static ak* amu(MainStatus* status, ak* result, uint index)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14596);
		if ((flags & 4) == 0 && (uint)*(int*)((IntPtr)status + 14592) > index)
		{
			byte* array = (byte*)((IntPtr)status + 14560);
			byte* element;
			if (index < (uint)*(int*)(array + 32) && (*(array + 36) & 4) == 0)
			{
				element = array + (int)(index * 2u);
			}
			else
			{
				element = array + 30;
			}
			*(byte*)result = *element;
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// Count for amu's list.
	/// </summary>
	internal unsafe static ak* amv(MainStatus* status, ak* result)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14596);
		if ((flags & 4) == 0)
		{
			*(sbyte*)result = (sbyte)*(int*)((IntPtr)status + 14592);
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// Reads a 4-byte int from a 32-slot list of 8-byte entries at +14600, with the count at +256
	/// (status +14856), the flag at +260 and the fallback slot at +248. The result holds the int at
	/// 0 and the flag at 4.
	/// </summary>
	internal unsafe static az* GetGeranArfcn(MainStatus* status, az* result, uint index)
	{
		*(int*)result = 0;
		*(sbyte*)((IntPtr)result + 4) = 4;
		byte flags = *(byte*)((IntPtr)status + 14860);
		if ((flags & 4) == 0 && (uint)*(int*)((IntPtr)status + 14856) > index)
		{
			byte* array = (byte*)((IntPtr)status + 14600);
			byte* element;
			if (index < (uint)*(int*)(array + 256) && (*(array + 260) & 4) == 0)
			{
				// Stride is 8 bytes, so index 2 reads the int at +16 of the list.
				element = array + (int)(index * 8u);
			}
			else
			{
				element = array + 248;
			}
			*(int*)result = *(int*)element;
			*(byte*)((IntPtr)result + 4) = flags;
		}
		return result;
	}

	/// <summary>
	/// Count for GetGeranArfcn's list, narrowed to a signed byte, which holds the 32-slot maximum.
	/// </summary>
	internal unsafe static ak* GetGeranArfcnCount(MainStatus* status, ak* result)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14860);
		if ((flags & 4) == 0)
		{
			*(sbyte*)result = (sbyte)*(int*)((IntPtr)status + 14856);
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// Reads a 2-byte value from an 8-slot list of 4-byte entries at +14864 (count at +14896, flag
	/// at +14900, fallback at +28). The result keeps the short at 0 and the flag at 2.
	/// </summary>
	internal unsafe static au* amy(MainStatus* status, au* result, uint index)
	{
		*(short*)result = 0;
		*(sbyte*)((IntPtr)result + 2) = 4;
		byte flags = *(byte*)((IntPtr)status + 14900);
		if ((flags & 4) == 0 && (uint)*(int*)((IntPtr)status + 14896) > index)
		{
			byte* array = (byte*)((IntPtr)status + 14864);
			byte* element;
			if (index < (uint)*(int*)(array + 32) && (*(array + 36) & 4) == 0)
			{
				element = array + (int)(index * 4u);
			}
			else
			{
				element = array + 28;
			}
			*(short*)result = *(short*)element;
			*(byte*)((IntPtr)result + 2) = flags;
		}
		return result;
	}

	/// <summary>
	/// Count for amy's list.
	/// </summary>
	internal unsafe static ak* amz(MainStatus* status, ak* result)
	{
		*(sbyte*)result = 0;
		*(sbyte*)((IntPtr)result + 1) = 4;
		byte flags = *(byte*)((IntPtr)status + 14900);
		if ((flags & 4) == 0)
		{
			*(sbyte*)result = (sbyte)*(int*)((IntPtr)status + 14896);
			*(byte*)((IntPtr)result + 1) = flags;
		}
		return result;
	}

	/// <summary>
	/// A ScanTicket is four ints: the sort order at 0 and three arguments at 4, 8 and 12, with
	/// 65535 filling argument slots a ticket does not use.
	/// </summary>
	internal unsafe static ScanTicket.SortOrder GetScanTicketSortOrder(ScanTicket* ticket)
	{
		return (ScanTicket.SortOrder)(*(int*)ticket);
	}

	internal unsafe static uint GetScanTicketFirstArgument(ScanTicket* ticket)
	{
		return (uint)((int*)ticket)[1];
	}

	internal unsafe static uint GetScanTicketSecondArgument(ScanTicket* ticket)
	{
		return (uint)((int*)ticket)[2];
	}

	internal unsafe static uint GetScanTicketThirdArgument(ScanTicket* ticket)
	{
		return (uint)((int*)ticket)[3];
	}

	/// <summary>
	/// Orders 1 to 3 store argumentIx first and frequencyIx minus one second, turning a 1-based
	/// frequency index into a 0-based one. A frequencyIx of 0 wraps and is stored as -1.
	/// </summary>
	internal unsafe static ScanTicket* InitScanTicketOrder1(ScanTicket* ticket, uint frequencyIx, uint argumentIx)
	{
		*(int*)ticket = 1;
		((int*)ticket)[1] = (int)argumentIx;
		((int*)ticket)[2] = (int)(frequencyIx - 1);
		((int*)ticket)[3] = 65535;
		return ticket;
	}

	/// <summary>
	/// Same layout as InitScanTicketOrder1, with order 2; InitScanTicketOrder3 below does the same
	/// with order 3.
	/// </summary>
	internal unsafe static ScanTicket* InitScanTicketOrder2(ScanTicket* ticket, uint frequencyIx, uint argumentIx)
	{
		*(int*)ticket = 2;
		((int*)ticket)[1] = (int)argumentIx;
		((int*)ticket)[2] = (int)(frequencyIx - 1);
		((int*)ticket)[3] = 65535;
		return ticket;
	}

	internal unsafe static ScanTicket* InitScanTicketOrder3(ScanTicket* ticket, uint frequencyIx, uint argumentIx)
	{
		*(int*)ticket = 3;
		((int*)ticket)[1] = (int)argumentIx;
		((int*)ticket)[2] = (int)(frequencyIx - 1);
		((int*)ticket)[3] = 65535;
		return ticket;
	}

	/// <summary>
	/// Order 5 keeps frequencyIx 1-based; FindRssiScanIndex subtracts one when it matches the
	/// ticket.
	/// </summary>
	internal unsafe static ScanTicket* InitScanTicketByFrequency(ScanTicket* ticket, uint frequencyIx)
	{
		*(int*)ticket = 5;
		((int*)ticket)[1] = (int)frequencyIx;
		((int*)ticket)[2] = 65535;
		((int*)ticket)[3] = 65535;
		return ticket;
	}

	/// <summary>
	/// Order 7 stores the channel number that FindRssiScanIndex compares with each entry's ushort
	/// channel, so a channelNo above 65535 never matches.
	/// </summary>
	internal unsafe static ScanTicket* InitScanTicketByChannel(ScanTicket* ticket, uint channelNo)
	{
		*(int*)ticket = 7;
		((int*)ticket)[1] = (int)channelNo;
		((int*)ticket)[2] = 65535;
		((int*)ticket)[3] = 65535;
		return ticket;
	}

	/// <summary>
	/// Lays out ScanStatus: two flagged bytes at 0 and 2, the 1000-entry RSSI list at +4, the pilot
	/// scan at +24044, the spectrum level and spectrum frequency counts, the enhanced power scan at
	/// +69740, and two plain bytes at +74884 and +74885.
	/// </summary>
	internal unsafe static ScanStatus* ConstructScanStatus(ScanStatus* status)
	{
		*(sbyte*)status = 0;
		*(sbyte*)((IntPtr)status + 1) = 4;
		*(sbyte*)((IntPtr)status + 2) = 0;
		*(sbyte*)((IntPtr)status + 2 + 1) = 4;
		// The RSSI list count lands at status+24004 with its flag at +24008, the fields that
		// GetRssiScanCount and GetRssiScanValue test.
		ConstructRssiScanDataArray((eh*)((IntPtr)status + 4));
		// After this, only the counts and flags of the spectrum level list (+57720) and the
		// spectrum frequency list (+69732) are set. With those counts at 0, GetSpectrumLevel and
		// GetSpectrumFrequency keep returning flag 4.
		ConstructPilotScan((PilotScan*)((IntPtr)status + 24044));
		*(int*)((IntPtr)status + 57720) = 0;
		*(sbyte*)((IntPtr)status + 57724) = 4;
		*(int*)((IntPtr)status + 69732) = 0;
		*(sbyte*)((IntPtr)status + 69736) = 4;
		ConstructEnhancedPowerScan((EnhancedPowerScan*)((IntPtr)status + 69740));
		*(sbyte*)((IntPtr)status + 74884) = 0;
		*(sbyte*)((IntPtr)status + 74885) = 0;
		return status;
	}

	/// <summary>
	/// Builds the parts that ResetPilotScan and CommitPilotScan walk: 12 channels of 1452 bytes,
	/// then from 17424 four extended blocks of 2504 bytes (16 entries of 156 bytes, the count at
	/// 2496 and the flag at 2500), the byte value at 27632 and the flagged list at 27636. Each
	/// value starts at 0 with flag 4 and each count at 0 with flag 4.
	/// </summary>
	internal unsafe static void ConstructPilotScan(PilotScan* scan)
	{
		// Each of the 12 channels is 1452 bytes, so the extended blocks begin at 12 x 1452 =
		// 17424.
		byte* channel = (byte*)scan;
		for (int i = 0; i < 12; i++)
		{
			InitChannelData((ChannelData*)channel);
			channel += 1452;
		}
		byte* extended = (byte*)scan + 17424;
		for (int i = 0; i < 4; i++)
		{
			// Within a 2504-byte block, 16 entries of 156 bytes fill the first 2496 bytes,
			// followed by the count and its flag.
			byte* entry = extended;
			for (int j = 0; j < 16; j++)
			{
				InitSignalDataExtended((SignalDataExtended*)entry);
				entry += 156;
			}
			*(int*)(extended + 2496) = 0;
			*(sbyte*)(extended + 2500) = 4;
			extended += 2504;
		}
		*(sbyte*)((IntPtr)scan + 27632) = 0;
		*(sbyte*)((IntPtr)scan + 27632 + 1) = 4;
		InitFlaggedByteArray((ej*)((IntPtr)scan + 27636));
	}

	/// <summary>
	/// GetEnhancedPowerFrequency combines the start at +0 and the step at +8. The count at +5136 is
	/// the field that GetEnhancedPowerValue and GetEnhancedPowerCount read at status+74876.
	/// </summary>
	internal unsafe static EnhancedPowerScan* ConstructEnhancedPowerScan(EnhancedPowerScan* scan)
	{
		*(float*)scan = 0f;
		*(sbyte*)((IntPtr)scan + 4) = 4;
		*(float*)((IntPtr)scan + 8) = 0f;
		*(sbyte*)((IntPtr)scan + 8 + 4) = 4;
		*(int*)((IntPtr)scan + 16 + 5120) = 0;
		*(sbyte*)((IntPtr)scan + 16 + 5124) = 4;
		return scan;
	}

	/// <summary>
	/// This applies one routine to each scan part in the order RSSI, spectrum, enhanced power,
	/// pilot. The part offsets must match those reset in ConstructScanStatus.
	/// </summary>
	internal unsafe static void ResetScanStatus(ScanStatus* status)
	{
		// RssiScan is cast from the status base itself, so its entries start at +4, as in
		// ConstructScanStatus.
		ResetRssiScan((RssiScan*)status);
		// The spectrum part starts at +51716, where GetSpectrumLevel reads its slots.
		ResetSpectrumScan((SpectrumScan*)((IntPtr)status + 51716));
		ResetEnhancedPowerScan((EnhancedPowerScan*)((IntPtr)status + 69740));
		ResetPilotScan((PilotScan*)((IntPtr)status + 24044));
	}

	/// <summary>
	/// Walks the same four parts at the same offsets and in the same order as ResetScanStatus, but
	/// through the change-clearing and commit routines.
	/// </summary>
	internal unsafe static void CommitScanStatus(ScanStatus* status)
	{
		ClearRssiScanChanges((RssiScan*)status);
		ClearSpectrumScanChanges((SpectrumScan*)((IntPtr)status + 51716));
		ClearEnhancedPowerScanChanges((EnhancedPowerScan*)((IntPtr)status + 69740));
		CommitPilotScan((PilotScan*)((IntPtr)status + 24044));
	}

	/// <summary>
	/// Looks up the entry a ticket names and returns that entry's float at +4 together with the
	/// float's own flag at +8, not the list flag.
	/// </summary>
	internal unsafe static al* GetRssiScanValue(ScanStatus* status, al* result, ScanTicket ticket)
	{
		*(float*)result = 0f;
		*(sbyte*)((IntPtr)result + 4) = 4;
		uint index = FindRssiScanIndex((RssiScan*)status, ticket);
		// 65535 is FindRssiScanIndex's no-match value. The count at status+24004 is the same field
		// as data+24000 below.
		if (index != 65535u && (uint)*(int*)((IntPtr)status + 24004) > index)
		{
			byte* data = (byte*)((IntPtr)status + 4);
			uint count = (uint)*(int*)(data + 24000);
			byte* entry;
			// The entry pointer is chosen three times with the same test, so the flag check, the
			// flag and the value all come from one entry. A failing test uses the last entry at
			// 23976 = 999 x 24.
			if (index < count && (*(data + 24004) & 4) == 0)
			{
				entry = data + (int)(index * 24u);
			}
			else
			{
				entry = data + 23976;
			}
			// If the float at +4 carries flag bit 4, result keeps 0 with flag 4.
			if ((*(entry + 8) & 4) == 0)
			{
				byte* flagsEntry;
				if (index < count && (*(data + 24004) & 4) == 0)
				{
					flagsEntry = data + (int)(index * 24u);
				}
				else
				{
					flagsEntry = data + 23976;
				}
				byte flags = *(flagsEntry + 8);
				byte* valueEntry;
				if (index < count && (*(data + 24004) & 4) == 0)
				{
					valueEntry = data + (int)(index * 24u);
				}
				else
				{
					valueEntry = data + 23976;
				}
				*(float*)result = *(float*)(valueEntry + 4);
				*(byte*)((IntPtr)result + 4) = flags;
			}
		}
		return result;
	}

	/// <summary>
	/// Finds the RSSI entry a ticket names and returns its index, or 65535 when none matches. A
	/// channel ticket (7) matches the first entry whose channel, the ushort at 0 with its flag byte
	/// at 2, is present and equal to channelNo. A frequency ticket (5) holds the 1-based position
	/// in the list, like the 1-based ieArgument of the other scan getters. Other tickets name pilot
	/// scan cells, not RSSI entries, and match nothing here.
	/// </summary>
	internal unsafe static uint FindRssiScanIndex(RssiScan* status, ScanTicket ticket)
	{
		// The list sits 4 bytes after the status base; its count and list flag lie at +24000 and
		// +24004 of it.
		byte* data = (byte*)((IntPtr)status + 4);
		uint count = (uint)*(int*)(data + 24000);
		uint argument = (uint)((int*)&ticket)[1];
		if ((*(data + 24004) & 4) == 0)
		{
			switch (*(int*)&ticket)
			{
				case 5:
					// The compare is unsigned: argument 0 wraps to 4294967295 and fails, while
					// argument 3 with count 5 gives index 2.
					if (argument - 1 < count)
					{
						return argument - 1;
					}
					break;
				case 7:
					// A linear scan in which the first match wins, so a later entry with the same
					// channel is never returned. Channels whose flag has bit 4 are skipped.
					for (uint index = 0; index < count; index++)
					{
						byte* entry = data + (int)(index * 24u);
						if ((*(entry + 2) & 4) == 0 && *(ushort*)entry == argument)
						{
							return index;
						}
					}
					break;
			}
		}
		return 65535u;
	}

	/// <summary>
	/// The count is narrowed to short; the list holds at most 1000 entries.
	/// </summary>
	internal unsafe static aw* GetRssiScanCount(ScanStatus* status, aw* result)
	{
		*(short*)result = 0;
		*(sbyte*)((IntPtr)result + 2) = 4;
		byte flags = *(byte*)((IntPtr)status + 24008);
		if ((flags & 4) == 0)
		{
			*(short*)result = (short)*(int*)((IntPtr)status + 24004);
			*(byte*)((IntPtr)result + 2) = flags;
		}
		return result;
	}

	/// <summary>
	/// Sums the counts of the 12 pilot scan channels. Each count lies at +1428 of its 1452-byte
	/// channel, with its flag at +1432.
	/// </summary>
	internal unsafe static aw* GetPilotScanCellCount(ScanStatus* status, aw* result)
	{
		*(short*)result = 0;
		*(sbyte*)((IntPtr)result + 2) = 4;
		ushort total = 0;
		// Starts from channel 0's flag, so if every count is 0 the result is 0 with that flag.
		byte flags = *(byte*)((IntPtr)status + 25476);
		byte* entry = (byte*)((IntPtr)status + 25472);
		uint remaining = 12u;
		do
		{
			uint count = (uint)*(int*)entry;
			if (count > 0)
			{
				// The flag is taken from the last channel with a nonzero count: counts 3, 0, 5
				// give a total of 8 with the third channel's flag. The ushort total wraps past
				// 65535.
				total = (ushort)(total + count);
				flags = *(entry + 4);
			}
			entry += 1452;
			remaining--;
		}
		while (remaining > 0);
		*(ushort*)result = total;
		*(byte*)((IntPtr)result + 2) = flags;
		return result;
	}

	/// <summary>
	/// Returns level ieArgument (1-based) from a list of 2-byte values in hundredths at +51716;
	/// -8550 becomes -85.5.
	/// </summary>
	internal unsafe static al* GetSpectrumLevel(ScanStatus* status, al* result, uint ieArgument)
	{
		*(float*)result = 0f;
		*(sbyte*)((IntPtr)result + 4) = 4;
		// The count at +57720 is the list's own count at +6004, so only arguments 1 to count pass.
		// The flag at +57724 is not tested here, only through the slot choice below.
		if (ieArgument > 0 && ieArgument <= (uint)*(int*)((IntPtr)status + 57720))
		{
			uint index = ieArgument - 1;
			byte* array = (byte*)((IntPtr)status + 51716);
			short* element;
			if (index < (uint)*(int*)(array + 6004) && (*(array + 6008) & 4) == 0)
			{
				element = (short*)(array + (int)(index * 2u));
			}
			else
			{
				// When the list flag has bit 4, the slot at +6000 is read, and the result copies
				// that flag with bit 4 still set.
				element = (short*)(array + 6000);
			}
			*(float*)result = (float)(*element / 100.0);
			*(byte*)((IntPtr)result + 4) = *(byte*)((IntPtr)status + 57724);
		}
		return result;
	}

	internal unsafe static aw* GetSpectrumLevelCount(ScanStatus* status, aw* result)
	{
		*(short*)result = 0;
		*(sbyte*)((IntPtr)result + 2) = 4;
		byte flags = *(byte*)((IntPtr)status + 57724);
		if ((flags & 4) == 0)
		{
			*(short*)result = (short)*(int*)((IntPtr)status + 57720);
			*(byte*)((IntPtr)result + 2) = flags;
		}
		return result;
	}

	/// <summary>
	/// Returns frequency ieArgument (1-based) from 4-byte unsigned entries at +57728, stored in
	/// tenths and returned as a double: 18425 becomes 1842.5.
	/// </summary>
	internal unsafe static at* GetSpectrumFrequency(ScanStatus* status, at* result, uint ieArgument)
	{
		*(double*)result = 0.0;
		*(sbyte*)((IntPtr)result + 8) = 4;
		uint count = (uint)*(int*)((IntPtr)status + 69732);
		// The count at +69732 is the list's own count at +12004, and its flag sits at +69736.
		if (count > 0 && ieArgument > 0 && ieArgument <= count)
		{
			uint index = ieArgument - 1;
			byte* array = (byte*)((IntPtr)status + 57728);
			uint* element;
			if (index < (uint)*(int*)(array + 12004) && (*(array + 12008) & 4) == 0)
			{
				element = (uint*)(array + (int)(index * 4u));
			}
			else
			{
				element = (uint*)(array + 12000);
			}
			*(double*)result = *element / 10.0;
			*(byte*)((IntPtr)result + 8) = *(byte*)((IntPtr)status + 69736);
		}
		return result;
	}

	/// <summary>
	/// Same scheme as GetSpectrumLevel, applied to the enhanced power shorts at +69756, which
	/// follow the start and step of the scan at +69740.
	/// </summary>
	internal unsafe static al* GetEnhancedPowerValue(ScanStatus* status, al* result, uint ieArgument)
	{
		*(float*)result = 0f;
		*(sbyte*)((IntPtr)result + 4) = 4;
		if (ieArgument > 0 && ieArgument <= (uint)*(int*)((IntPtr)status + 74876))
		{
			byte flags = *(byte*)((IntPtr)status + 74880);
			uint index = ieArgument - 1;
			byte* array = (byte*)((IntPtr)status + 69756);
			short* element;
			if (index < (uint)*(int*)(array + 5120) && (*(array + 5124) & 4) == 0)
			{
				element = (short*)(array + (int)(index * 2u));
			}
			else
			{
				// +5118 is the last of 2560 two-byte slots.
				element = (short*)(array + 5118);
			}
			*(float*)result = (float)(*element / 100.0);
			*(byte*)((IntPtr)result + 4) = flags;
		}
		return result;
	}

	internal unsafe static aw* GetEnhancedPowerCount(ScanStatus* status, aw* result)
	{
		*(short*)result = 0;
		*(sbyte*)((IntPtr)result + 2) = 4;
		byte flags = *(byte*)((IntPtr)status + 74880);
		if ((flags & 4) == 0)
		{
			*(short*)result = (short)*(int*)((IntPtr)status + 74876);
			*(byte*)((IntPtr)result + 2) = flags;
		}
		return result;
	}

	/// <summary>
	/// Computes the frequency rather than storing it: (start + (ieArgument - 1) x step) / 1000,
	/// rounding to float at each step. Start 700000, step 100 and ieArgument 3 give 700.2.
	/// </summary>
	internal unsafe static al* GetEnhancedPowerFrequency(ScanStatus* status, al* result, uint ieArgument)
	{
		*(float*)result = 0f;
		*(sbyte*)((IntPtr)result + 4) = 4;
		uint count = (uint)*(int*)((IntPtr)status + 74876);
		// The flag bytes of start (+69744) and step (+69752) must both lack bit 4, and the
		// argument must lie within the power value count at +74876.
		if (count > 0 && (*(byte*)((IntPtr)status + 69744) & 4) == 0 && (*(byte*)((IntPtr)status + 69752) & 4) == 0 && ieArgument > 0 && ieArgument <= count)
		{
			float start = *(float*)((IntPtr)status + 69740);
			float step = *(float*)((IntPtr)status + 69748);
			*(float*)result = (float)((float)((double)(float)((double)(float)(double)(ieArgument - 1u) * (double)step) + (double)start) / 1000.0);
			*(byte*)((IntPtr)result + 4) = *(byte*)((IntPtr)status + 74880);
		}
		return result;
	}

	/// <summary>
	/// The loop runs i from 999 down to 0, 1000 passes, while entry moves forward 24 bytes each
	/// time; the list is then left empty with flag 4.
	/// </summary>
	internal unsafe static eh* ConstructRssiScanDataArray(eh* items)
	{
		byte* entry = (byte*)items;
		for (int i = 999; i >= 0; i--)
		{
			InitRssiScanData((RssiScanData*)entry);
			entry += 24;
		}
		*(int*)((IntPtr)items + 24000) = 0;
		*(sbyte*)((IntPtr)items + 24004) = 4;
		return items;
	}

	/// <summary>
	/// Sets each field of one entry to 0 with flag 4: the ushort channel at 0 (flag at 2), the
	/// floats at 4 and 12 (flags at 8 and 16) and the byte at 20 (flag at 21), the fields that
	/// ResetRssiScanData clears.
	/// </summary>
	internal unsafe static RssiScanData* InitRssiScanData(RssiScanData* entry)
	{
		*(short*)entry = 0;
		*(sbyte*)((IntPtr)entry + 2) = 4;
		*(float*)((IntPtr)entry + 4) = 0f;
		*(sbyte*)((IntPtr)entry + 8) = 4;
		*(float*)((IntPtr)entry + 12) = 0f;
		*(sbyte*)((IntPtr)entry + 16) = 4;
		*(sbyte*)((IntPtr)entry + 20) = 0;
		*(sbyte*)((IntPtr)entry + 21) = 4;
		return entry;
	}
}
