/*
 * Reads and writes fixed-layout records in unmanaged memory through raw byte offsets. Each
 * ElementAt overload treats its pointer as an inline array followed by an int count and a flags
 * byte. An index below the count, with flag value 4 clear, returns that slot and sets flag value
 * 2; any other index returns a fixed slot inside the array instead of reading past it. The cu*
 * list (100 sbyte slots, count at 100, flags at 104) also has InsertAt, SetElementAt, Resize and
 * Commit, and several SequenceEquals overloads compare lists by count, then flags, then bytes. The
 * scan helpers match key component 0 against each channel record's EARFCN and then find a signal
 * record within that channel, returning null when either step misses.
 */
using System.Runtime.InteropServices;
using norrira.lte.decoder;
using NORRIRA.InformationElement;
using NORRIRA.Refinement.InformationElement;

internal partial class Module1
{
	/// <summary>
	/// Looks up the plain signal record first and takes the ushort at offset 4 of it as the index
	/// into the extended channel's list. Returns null when the channel or the cell is not found or
	/// that index is out of range.
	/// </summary>
	internal static unsafe SignalDataExtended* GetSignalDataExtended(PilotScan* pilotScanStatus, int key, EpsScannedRsrqDiversityDescriptor descriptor)
	{
		// FindChannelIndex runs here and again inside GetSignalData with the same key, so both
		// calls land on the same plain channel position.
		int channelIndex = FindChannelIndex(pilotScanStatus, key, descriptor);
		// The unsigned compare rejects -1 and keeps only positions 0 to 3. A channel found at
		// position 4 to 11 has no extended record here, so the result is null.
		if ((uint)channelIndex <= 3u)
		{
			// Extended records start at 17424, which is 12 * 1452, just past the twelve plain
			// channel records, and each is 2504 bytes. Position 2, for example, starts at 17424 +
			// 5008 = 22432.
			ChannelDataExtended* channel = (ChannelDataExtended*)((byte*)pilotScanStatus + 17424 + channelIndex * 2504);
			SignalData* signal = GetSignalData(pilotScanStatus, key, descriptor);
			int signalIndex = signal == null ? -1 : *(ushort*)((byte*)signal + 4);
			// The int at 2496 of the extended record is its entry count, and the index taken from
			// the plain record must fall below it.
			if (signalIndex >= 0 && signalIndex < *(int*)((byte*)channel + 2496))
			{
				return GetSignalDataExtendedAt((global::NORRIRA.Empsl.Runtime.ha*)channel, (uint)signalIndex);
			}
		}
		return null;
	}

	/// <summary>
	/// Finds the channel by EARFCN (key component 0), then the cell within it through
	/// FindSignalIndex (key component 1), and returns that signal record, or null when either
	/// lookup misses.
	/// </summary>
	internal static unsafe SignalData* GetSignalData(PilotScan* pilotScanStatus, int key, EpsMimoScannedNoOfTransmitAntennasDescriptor descriptor)
	{
		int channelIndex = FindChannelIndex(pilotScanStatus, key, descriptor);
		if ((uint)channelIndex <= 11u)
		{
			ChannelData* channel = (ChannelData*)((byte*)pilotScanStatus + channelIndex * 1452);
			int signalIndex = FindSignalIndex(channel, key, descriptor);
			// 1428 is 20 + 1408: the count of the signal list that starts 20 bytes into the
			// channel record, the same int FindSignalIndex scans up to.
			if (signalIndex >= 0 && signalIndex < *(int*)((byte*)channel + 1428))
			{
				return GetSignalDataAt((global::NORRIRA.Empsl.Runtime.ei*)((byte*)channel + 20), (uint)signalIndex);
			}
		}
		return null;
	}

	/// <summary>
	/// Two 8-byte slots precede the count at 16. An index at or past the count, or any index while
	/// flag value 4 is set, returns the slot at 8 and leaves the flags untouched. For example,
	/// count 1 and index 1 gives the slot at 8.
	/// </summary>
	internal static unsafe global::NORRIRA.Empsl.Runtime.al* ElementAt(global::NORRIRA.Empsl.Runtime.bh* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 16)))
		{
			byte flags = *((byte*)l + 20);
			// Flag value 4 blocks element access entirely. Otherwise 0xF9 clears values 2 and 4
			// and then value 2 is set, so every in-range call changes the flags byte, whether it
			// is used to read or to write.
			if ((flags & 4) == 0)
			{
				*((byte*)l + 20) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.al*)((byte*)l + index * 8);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.al*)((byte*)l + 8);
	}

	/// <summary>
	/// Same pattern over 64 slots of 8 bytes, with the count at 512 and flags at 516; the fallback
	/// at 504 is slot 63, the last one.
	/// </summary>
	internal static unsafe global::NORRIRA.Empsl.Runtime.al* ElementAt(global::NORRIRA.Empsl.Runtime.gm* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 512)))
		{
			byte flags = *((byte*)l + 516);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 516) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.al*)((byte*)l + index * 8);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.al*)((byte*)l + 504);
	}

	/// <summary>
	/// With flag value 8 set, the list is emptied by zeroing the count and value 8 is cleared;
	/// values 2 and 4 are set first unless 4 was already set. With value 8 clear, only value 2 is
	/// cleared.
	/// </summary>
	internal static unsafe void Commit(global::NORRIRA.Empsl.Runtime.cu* l)
	{
		byte flags = *((byte*)l + 104);
		if ((flags & 8) != 0)
		{
			if ((flags & 4) == 0)
			{
				*((byte*)l + 104) = (byte)(flags | 6);
			}
			*(int*)((byte*)l + 100) = 0;
			*((byte*)l + 104) = (byte)(*((byte*)l + 104) & 0xF7);
		}
		else
		{
			*((byte*)l + 104) = (byte)(flags & 0xFD);
		}
	}

	/// <summary>
	/// ak* elements are 2 bytes wide, the count is at 20 and the flags at 24; the fallback at 16 is
	/// slot 8.
	/// </summary>
	internal static unsafe global::NORRIRA.Empsl.Runtime.ak* ElementAt(global::NORRIRA.Empsl.Runtime.bp* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 20)))
		{
			byte flags = *((byte*)l + 24);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 24) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.ak*)((byte*)l + index * 2);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.ak*)((byte*)l + 16);
	}

	/// <summary>
	/// 32 ushort slots fill the bytes before the count at 64, and the fallback at 62 is slot 31,
	/// the last.
	/// </summary>
	internal static unsafe ushort* ElementAt(global::NORRIRA.Empsl.Runtime.bs* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 64)))
		{
			byte flags = *((byte*)l + 68);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 68) = (byte)((flags & 0xF9) | 2);
				return (ushort*)((byte*)l + index * 2);
			}
		}
		return (ushort*)((byte*)l + 62);
	}

	/// <summary>
	/// Byte-wide slots 0 to 31 precede the count at 32; slot 31 is the fallback.
	/// </summary>
	internal static unsafe sbyte* ElementAt(global::NORRIRA.Empsl.Runtime.av* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 32)))
		{
			byte flags = *((byte*)l + 36);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 36) = (byte)((flags & 0xF9) | 2);
				return (sbyte*)((byte*)l + index);
			}
		}
		return (sbyte*)((byte*)l + 31);
	}

	internal static unsafe ushort* ElementAt(global::NORRIRA.Empsl.Runtime.bt* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 32)))
		{
			byte flags = *((byte*)l + 36);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 36) = (byte)((flags & 0xF9) | 2);
				return (ushort*)((byte*)l + index * 2);
			}
		}
		return (ushort*)((byte*)l + 30);
	}

	internal static unsafe global::NORRIRA.Empsl.Runtime.al* ElementAt(global::NORRIRA.Empsl.Runtime.ay* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 128)))
		{
			byte flags = *((byte*)l + 132);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 132) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.al*)((byte*)l + index * 8);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.al*)((byte*)l + 120);
	}

	internal static unsafe byte* ElementAt(global::NORRIRA.Empsl.Runtime.bu* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 16)))
		{
			byte flags = *((byte*)l + 20);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 20) = (byte)((flags & 0xF9) | 2);
				return (byte*)l + index;
			}
		}
		return (byte*)l + 15;
	}

	internal static unsafe ushort* ElementAt(global::NORRIRA.Empsl.Runtime.co* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 8)))
		{
			byte flags = *((byte*)l + 12);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 12) = (byte)((flags & 0xF9) | 2);
				return (ushort*)((byte*)l + index * 2);
			}
		}
		return (ushort*)((byte*)l + 4);
	}

	internal static unsafe global::NORRIRA.Empsl.Runtime.al* ElementAt(global::NORRIRA.Empsl.Runtime.ca* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 32)))
		{
			byte flags = *((byte*)l + 36);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 36) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.al*)((byte*)l + index * 8);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.al*)((byte*)l + 24);
	}

	internal static unsafe global::NORRIRA.Empsl.Runtime.al* ElementAt(global::NORRIRA.Empsl.Runtime.bo* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 72)))
		{
			byte flags = *((byte*)l + 76);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 76) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.al*)((byte*)l + index * 8);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.al*)((byte*)l + 64);
	}

	internal static unsafe global::NORRIRA.Empsl.Runtime.az* ElementAt(global::NORRIRA.Empsl.Runtime.bz* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 72)))
		{
			byte flags = *((byte*)l + 76);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 76) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.az*)((byte*)l + index * 8);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.az*)((byte*)l + 64);
	}

	internal static unsafe global::NORRIRA.Empsl.Runtime.az* ElementAt(global::NORRIRA.Empsl.Runtime.cd* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 88)))
		{
			byte flags = *((byte*)l + 92);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 92) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.az*)((byte*)l + index * 8);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.az*)((byte*)l + 80);
	}

	internal static unsafe global::NORRIRA.Empsl.Runtime.al* ElementAt(global::NORRIRA.Empsl.Runtime.ce* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 56)))
		{
			byte flags = *((byte*)l + 60);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 60) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.al*)((byte*)l + index * 8);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.al*)((byte*)l + 48);
	}

	internal static unsafe global::NORRIRA.Empsl.Runtime.az* ElementAt(global::NORRIRA.Empsl.Runtime.cf* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 56)))
		{
			byte flags = *((byte*)l + 60);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 60) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.az*)((byte*)l + index * 8);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.az*)((byte*)l + 48);
	}

	internal static unsafe global::NORRIRA.Empsl.Runtime.az* ElementAt(global::NORRIRA.Empsl.Runtime.ch* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 32)))
		{
			byte flags = *((byte*)l + 36);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 36) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.az*)((byte*)l + index * 8);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.az*)((byte*)l + 24);
	}

	/// <summary>
	/// 16 float slots sit before the count at 64 and the flags at 68, the same layout Resize(cn*)
	/// grows; the fallback at 60 is slot 15.
	/// </summary>
	internal static unsafe float* ElementAt(global::NORRIRA.Empsl.Runtime.cn* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 64)))
		{
			byte flags = *((byte*)l + 68);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 68) = (byte)((flags & 0xF9) | 2);
				return (float*)((byte*)l + index * 4);
			}
		}
		return (float*)((byte*)l + 60);
	}

	internal static unsafe global::NORRIRA.Empsl.Runtime.at* AssignDouble(global::NORRIRA.Empsl.Runtime.at* l, NORRIRA.Domain.Refinement.InformationElement ie, int key, NORRIRA.DataModel.Unit unit)
	{
		*(double*)l = 0.0;
		*((sbyte*)l + 8) = 4;
		double? value = ie.ToDouble(key, unit);
		if (value.HasValue)
		{
			*(double*)l = value.Value;
			*((sbyte*)l + 8) = 2;
		}
		else
		{
			Invalidate(l);
		}
		return l;
	}

	/// <summary>
	/// Only two 2-byte slots fit before the count at 4; the fallback at 2 is slot 1.
	/// </summary>
	internal static unsafe global::NORRIRA.Empsl.Runtime.ak* ElementAt(global::NORRIRA.Empsl.Runtime.bi* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 4)))
		{
			byte flags = *((byte*)l + 8);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 8) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.ak*)((byte*)l + index * 2);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.ak*)((byte*)l + 2);
	}

	/// <summary>
	/// The slots are 16 bytes wide, the at* layout that AssignDouble fills; the count is at 32 and
	/// the fallback at 16 is slot 1.
	/// </summary>
	internal static unsafe global::NORRIRA.Empsl.Runtime.at* ElementAt(global::NORRIRA.Empsl.Runtime.cq* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 32)))
		{
			byte flags = *((byte*)l + 36);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 36) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.at*)((byte*)l + index * 16);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.at*)((byte*)l + 16);
	}

	internal static unsafe global::NORRIRA.Empsl.Runtime.ak* ElementAt(global::NORRIRA.Empsl.Runtime.bj* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 24)))
		{
			byte flags = *((byte*)l + 28);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 28) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.ak*)((byte*)l + index * 2);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.ak*)((byte*)l + 20);
	}

	/// <summary>
	/// The am* slots are 8 bytes wide, the layout AssignInt32 fills; the count is at 88 and the
	/// fallback at 80 is slot 10.
	/// </summary>
	internal static unsafe global::NORRIRA.Empsl.Runtime.am* ElementAt(global::NORRIRA.Empsl.Runtime.bk* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 88)))
		{
			byte flags = *((byte*)l + 92);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 92) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.am*)((byte*)l + index * 8);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.am*)((byte*)l + 80);
	}

	/// <summary>
	/// The counts must match first, then the whole flags byte and not just value 4. Two lists that
	/// both carry value 4 compare equal whatever their bytes. Otherwise only the first count bytes
	/// are compared, so count 2 with bytes 5, 7, 1 and 5, 7, 3 compares equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SequenceEquals(global::NORRIRA.Empsl.Runtime.cu* l, global::NORRIRA.Empsl.Runtime.cu* r)
	{
		uint leftCount = (uint)(*(int*)((byte*)l + 100));
		uint rightCount = (uint)(*(int*)((byte*)r + 100));
		if (leftCount != rightCount)
		{
			return false;
		}
		byte leftFlags = *((byte*)l + 104);
		byte rightFlags = *((byte*)r + 104);
		if (leftFlags != rightFlags)
		{
			return false;
		}
		if ((leftFlags & 4) != 0)
		{
			return true;
		}
		for (uint i = 0u; i < leftCount; i++)
		{
			// Counts and flags already agree here, so both pointers take slot i on every pass.
			sbyte* left = i < leftCount ? (sbyte*)l + i : (sbyte*)l + 99;
			sbyte* right = (i < rightCount && (rightFlags & 4) == 0) ? (sbyte*)r + i : (sbyte*)r + 99;
			if (*left != *right)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The status elements are one byte wide, with the count at 4 and flags at 8; the fallback at 1
	/// is slot 1.
	/// </summary>
	internal static unsafe global::NORRIRA.Empsl.Runtime.EmpslStatusDataDense6Bit* ElementAt(global::NORRIRA.Empsl.Runtime.gq* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 4)))
		{
			byte flags = *((byte*)l + 8);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 8) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.EmpslStatusDataDense6Bit*)((byte*)l + index);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.EmpslStatusDataDense6Bit*)((byte*)l + 1);
	}

	internal static unsafe global::NORRIRA.Empsl.Runtime.EmpslStatusDataDense6Bit* ElementAt(global::NORRIRA.Empsl.Runtime.gu* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 64)))
		{
			byte flags = *((byte*)l + 68);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 68) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.EmpslStatusDataDense6Bit*)((byte*)l + index);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.EmpslStatusDataDense6Bit*)((byte*)l + 63);
	}

	/// <summary>
	/// 32 slots of 8 bytes precede the count at 256; the fallback at 248 is slot 31.
	/// </summary>
	internal static unsafe global::NORRIRA.Empsl.Runtime.az* ElementAt(global::NORRIRA.Empsl.Runtime.ea* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 256)))
		{
			byte flags = *((byte*)l + 260);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 260) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.az*)((byte*)l + index * 8);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.az*)((byte*)l + 248);
	}

	/// <summary>
	/// Takes the EARFCN from key component 0 and scans all twelve channel records for it in their
	/// ushort at offset 4, stepping 1452 bytes each time. Returns the position (0 to 11) of the
	/// record that holds it, or -1 when none match. The other FindChannelIndex overloads differ
	/// only in the descriptor type.
	/// </summary>
	internal static unsafe int FindChannelIndex(PilotScan* pilotScanStatus, int key, EpsScannedRsrpDiversityDescriptor descriptor)
	{
		EpsScannedEarfcnDescriptor instance = EpsScannedEarfcnDescriptor.Instance;
		// The overloads differ in this cast: double for the RSRP and RSRQ diversity descriptors,
		// int for the MIMO one.
		int keyComponent = ((ConcreteInformationElementDescriptor<double>)descriptor).CalculateKeyComponentFromMultidimensionalKey(key, 0);
		int channel = ((ConcreteInformationElementDescriptor<int>)instance).ConvertKey(keyComponent);
		int count = 0;
		// The converted EARFCN is cut to 16 bits to match the stored ushort, so 65541 would match
		// a record holding 5.
		ushort wanted = (ushort)channel;
		// Each channel record keeps its EARFCN 4 bytes in, so record i is read at 4 + i * 1452.
		byte* entry = (byte*)pilotScanStatus + 4;
		// No count limits the scan: all twelve slots are compared in order and the lowest matching
		// position wins.
		do
		{
			if (*(ushort*)entry == wanted)
			{
				return count;
			}
			count++;
			entry += 1452;
		}
		while (count < 12);
		return -1;
	}

	/// <summary>
	/// Same path as the MIMO overload, except that FindDiversitySignalIndex gives the cell
	/// position; the count check at 1428 still guards GetSignalDataAt.
	/// </summary>
	internal static unsafe SignalData* GetSignalData(PilotScan* pilotScanStatus, int key, EpsScannedRsrpDiversityDescriptor descriptor)
	{
		int channelIndex = FindChannelIndex(pilotScanStatus, key, descriptor);
		if ((uint)channelIndex <= 11u)
		{
			ChannelData* channel = (ChannelData*)((byte*)pilotScanStatus + channelIndex * 1452);
			int signalIndex = FindDiversitySignalIndex(channel, key, descriptor);
			if (signalIndex >= 0 && signalIndex < *(int*)((byte*)channel + 1428))
			{
				return GetSignalDataAt((global::NORRIRA.Empsl.Runtime.ei*)((byte*)channel + 20), (uint)signalIndex);
			}
		}
		return null;
	}

	/// <summary>
	/// Identical to the RSRP overload apart from the descriptor type. GetSignalDataExtended and the
	/// RSRQ GetSignalData both start here.
	/// </summary>
	internal static unsafe int FindChannelIndex(PilotScan* pilotScanStatus, int key, EpsScannedRsrqDiversityDescriptor descriptor)
	{
		EpsScannedEarfcnDescriptor instance = EpsScannedEarfcnDescriptor.Instance;
		int keyComponent = ((ConcreteInformationElementDescriptor<double>)descriptor).CalculateKeyComponentFromMultidimensionalKey(key, 0);
		int channel = ((ConcreteInformationElementDescriptor<int>)instance).ConvertKey(keyComponent);
		int count = 0;
		ushort wanted = (ushort)channel;
		byte* entry = (byte*)pilotScanStatus + 4;
		do
		{
			if (*(ushort*)entry == wanted)
			{
				return count;
			}
			count++;
			entry += 1452;
		}
		while (count < 12);
		return -1;
	}

	/// <summary>
	/// GetSignalDataExtended calls this and reads the ushort at offset 4 of the returned record as
	/// its extended index.
	/// </summary>
	internal static unsafe SignalData* GetSignalData(PilotScan* pilotScanStatus, int key, EpsScannedRsrqDiversityDescriptor descriptor)
	{
		int channelIndex = FindChannelIndex(pilotScanStatus, key, descriptor);
		if ((uint)channelIndex <= 11u)
		{
			ChannelData* channel = (ChannelData*)((byte*)pilotScanStatus + channelIndex * 1452);
			int signalIndex = FindDiversitySignalIndex(channel, key, descriptor);
			if (signalIndex >= 0 && signalIndex < *(int*)((byte*)channel + 1428))
			{
				return GetSignalDataAt((global::NORRIRA.Empsl.Runtime.ei*)((byte*)channel + 20), (uint)signalIndex);
			}
		}
		return null;
	}

	/// <summary>
	/// Casts the descriptor to its int form, and GetSignalData for the MIMO descriptor uses it to
	/// find the channel.
	/// </summary>
	internal static unsafe int FindChannelIndex(PilotScan* pilotScanStatus, int key, EpsMimoScannedNoOfTransmitAntennasDescriptor descriptor)
	{
		EpsScannedEarfcnDescriptor instance = EpsScannedEarfcnDescriptor.Instance;
		int keyComponent = ((ConcreteInformationElementDescriptor<int>)descriptor).CalculateKeyComponentFromMultidimensionalKey(key, 0);
		int channel = ((ConcreteInformationElementDescriptor<int>)instance).ConvertKey(keyComponent);
		int count = 0;
		ushort wanted = (ushort)channel;
		byte* entry = (byte*)pilotScanStatus + 4;
		do
		{
			if (*(ushort*)entry == wanted)
			{
				return count;
			}
			count++;
			entry += 1452;
		}
		while (count < 12);
		return -1;
	}

	/// <summary>
	/// Key component 1 is reduced by one before it is compared with the ushort at offset 4 of each
	/// signal record; the position of the first record that matches is returned.
	/// </summary>
	internal static unsafe int FindSignalIndex(ChannelData* channelData, int key, EpsMimoScannedNoOfTransmitAntennasDescriptor descriptor)
	{
		// A key component of 0 becomes -1, which no ushort equals, so the scan then ends with -1.
		int cellKey = ((ConcreteInformationElementDescriptor<int>)descriptor).CalculateKeyComponentFromMultidimensionalKey(key, 1) - 1;
		// This reads the same int as count below (channel + 1428 = signals + 1408), so position <
		// count holds on every pass and only flag value 4 sends reads to the spare slot.
		uint signalCount = (uint)(*(int*)((byte*)channelData + 1428));
		if (0u < signalCount)
		{
			byte* signals = (byte*)channelData + 20;
			// Signal records are 88 bytes. The spare slot at 1320 (15 * 88) comes before the
			// count at 1408 and the flags at 1412.
			uint count = (uint)(*(int*)(signals + 1408));
			ushort position = 0;
			do
			{
				SignalData* signal;
				// Positions at or past the count, or lists flagged with bit 4, read the spare
				// slot instead of running past the array.
				if (position < count && (*(signals + 1412) & 4) == 0)
				{
					signal = (SignalData*)(signals + position * 88);
				}
				else
				{
					signal = (SignalData*)(signals + 1320);
				}
				// For example, key component 1 of 3 gives a cell key of 2 and matches the first
				// record whose ushort at 4 is 2.
				if (*(ushort*)((byte*)signal + 4) == cellKey)
				{
					return position;
				}
				position++;
			}
			while (position < signalCount);
		}
		return -1;
	}

	/// <summary>
	/// 2-byte ak* slots precede the count at 24; the fallback at 22 is slot 11.
	/// </summary>
	internal static unsafe global::NORRIRA.Empsl.Runtime.ak* ElementAt(global::NORRIRA.Empsl.Runtime.ej* l, uint index)
	{
		if (index < (uint)(*(int*)((byte*)l + 24)))
		{
			byte flags = *((byte*)l + 28);
			if ((flags & 4) == 0)
			{
				*((byte*)l + 28) = (byte)((flags & 0xF9) | 2);
				return (global::NORRIRA.Empsl.Runtime.ak*)((byte*)l + index * 2);
			}
		}
		return (global::NORRIRA.Empsl.Runtime.ak*)((byte*)l + 22);
	}

	/// <summary>
	/// An index of -1 appends at the count and fails only when all 100 slots are in use. Indexes up
	/// to 99 shift the bytes from index onward up by one and write elem at index, returning true
	/// even on a full list, where the byte in slot 99 is pushed out. Indexes of 100 and above
	/// return false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InsertAt(global::NORRIRA.Empsl.Runtime.cu* l, sbyte* elem, int index)
	{
		if (index == -1)
		{
			uint count = (uint)(*(int*)((byte*)l + 100));
			if (count < 100u)
			{
				SetElementAt(l, elem, count);
				return true;
			}
			return false;
		}
		if (index < 100)
		{
			// An index beyond the count goes to Resize(cu*) with that index before the count is
			// raised.
			if ((uint)index > (uint)(*(int*)((byte*)l + 100)))
			{
				Resize(l, (uint)index);
			}
			// For example, count 3 holding a, b, c and an insert of x at 1: the count becomes 4,
			// bytes move up from position 4 down to 2, and x lands in slot 1, giving a, x, b, c.
			uint count = (uint)(*(int*)((byte*)l + 100));
			if (count < 100u)
			{
				*(int*)((byte*)l + 100) = (int)count + 1;
			}
			uint last = (uint)(*(int*)((byte*)l + 100));
			// The cap keeps the shift inside the 100 slots when the count is already 100.
			if (last >= 99u)
			{
				last = 99u;
			}
			// The shift runs from the top down so that each byte is copied upward before its own
			// slot is overwritten.
			for (uint position = last; position > (uint)index; position--)
			{
				*((sbyte*)l + position) = *((sbyte*)l + position - 1);
			}
			// The index is now below the count, so SetElementAt writes the byte without resizing.
			SetElementAt(l, elem, (uint)index);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Writes elem at index of the 100-byte list and marks the list changed, growing the count to
	/// index + 1 through Resize(cu*) first when the index is at or past it, as SetElementAt(cg*)
	/// does for its array.
	/// </summary>
	internal static unsafe void SetElementAt(global::NORRIRA.Empsl.Runtime.cu* l, sbyte* elem, uint index)
	{
		if (index >= (uint)(*(int*)((byte*)l + 100)))
		{
			Resize(l, index + 1);
		}
		SetByteElement((byte*)l, elem, index, 104);
	}

	/// <summary>
	/// Sets the count to size, zeroing new slots, as Resize(cg*) does; sizes above 100 are ignored.
	/// </summary>
	internal static unsafe void Resize(global::NORRIRA.Empsl.Runtime.cu* l, uint size)
	{
		ResizeBytes((byte*)l, size, 100u, 100, 104);
	}

	/// <summary>
	/// Same pattern as AssignDouble: zero with tag 4 first, then the value with tag 2, or
	/// Invalidate(am*) when the element gives no value.
	/// </summary>
	internal static unsafe global::NORRIRA.Empsl.Runtime.am* AssignInt32(global::NORRIRA.Empsl.Runtime.am* l, NORRIRA.Domain.Refinement.InformationElement ie, int key, NORRIRA.DataModel.Unit unit)
	{
		*(int*)l = 0;
		*((sbyte*)l + 4) = 4;
		int? value = ie.ToInt32(key, unit);
		if (value.HasValue)
		{
			*(int*)l = value.Value;
			*((sbyte*)l + 4) = 2;
		}
		else
		{
			Invalidate(l);
		}
		return l;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SequenceEquals(global::NORRIRA.Empsl.Runtime.cg* l, global::NORRIRA.Empsl.Runtime.cg* r)
	{
		// Same comparison as the cu* overload, with the count at 12 and the flags at 16.
		uint leftCount = (uint)(*(int*)((byte*)l + 12));
		uint rightCount = (uint)(*(int*)((byte*)r + 12));
		if (leftCount != rightCount)
		{
			return false;
		}
		byte leftFlags = *((byte*)l + 16);
		byte rightFlags = *((byte*)r + 16);
		if (leftFlags != rightFlags)
		{
			return false;
		}
		if ((leftFlags & 4) != 0)
		{
			return true;
		}
		for (uint i = 0u; i < leftCount; i++)
		{
			sbyte* left = i < leftCount ? (sbyte*)l + i : (sbyte*)l + 9;
			sbyte* right = (i < rightCount && (rightFlags & 4) == 0) ? (sbyte*)r + i : (sbyte*)r + 9;
			if (*left != *right)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// When size differs from the count and is at most 16, the list takes that size and flag value
	/// 2 is set. Growing zeroes the new slots; shrinking leaves the old floats in place. Sizes
	/// above 16 change nothing. For example, count 3 grown to 5 zeroes floats 3 and 4.
	/// </summary>
	internal static unsafe void Resize(global::NORRIRA.Empsl.Runtime.cn* l, uint size)
	{
		uint count = (uint)(*(int*)((byte*)l + 64));
		if (count != size && size <= 16u)
		{
			for (uint i = count; i < size; i++)
			{
				*((float*)l + i) = 0f;
			}
			*((byte*)l + 68) = (byte)((*((byte*)l + 68) & 0xF9) | 2);
			*(int*)((byte*)l + 64) = (int)size;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SequenceEquals(global::NORRIRA.Empsl.Runtime.cb* l, global::NORRIRA.Empsl.Runtime.cb* r)
	{
		// Same comparison as the cu* overload, with the count at 20 and the flags at 24.
		uint leftCount = (uint)(*(int*)((byte*)l + 20));
		uint rightCount = (uint)(*(int*)((byte*)r + 20));
		if (leftCount != rightCount)
		{
			return false;
		}
		byte leftFlags = *((byte*)l + 24);
		byte rightFlags = *((byte*)r + 24);
		if (leftFlags != rightFlags)
		{
			return false;
		}
		if ((leftFlags & 4) != 0)
		{
			return true;
		}
		for (uint i = 0u; i < leftCount; i++)
		{
			sbyte* left = i < leftCount ? (sbyte*)l + i : (sbyte*)l + 19;
			sbyte* right = (i < rightCount && (rightFlags & 4) == 0) ? (sbyte*)r + i : (sbyte*)r + 19;
			if (*left != *right)
			{
				return false;
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SequenceEquals(global::NORRIRA.Empsl.Runtime.ci* l, global::NORRIRA.Empsl.Runtime.ci* r)
	{
		// Same comparison as the cu* overload, with the count at 32 and the flags at 36.
		uint leftCount = (uint)(*(int*)((byte*)l + 32));
		uint rightCount = (uint)(*(int*)((byte*)r + 32));
		if (leftCount != rightCount)
		{
			return false;
		}
		byte leftFlags = *((byte*)l + 36);
		byte rightFlags = *((byte*)r + 36);
		if (leftFlags != rightFlags)
		{
			return false;
		}
		if ((leftFlags & 4) != 0)
		{
			return true;
		}
		for (uint i = 0u; i < leftCount; i++)
		{
			sbyte* left = i < leftCount ? (sbyte*)l + i : (sbyte*)l + 29;
			sbyte* right = (i < rightCount && (rightFlags & 4) == 0) ? (sbyte*)r + i : (sbyte*)r + 29;
			if (*left != *right)
			{
				return false;
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SequenceEquals(global::NORRIRA.Empsl.Runtime.ck* l, global::NORRIRA.Empsl.Runtime.ck* r)
	{
		// Same comparison as the cu* overload, with the count at 16 and the flags at 20.
		uint leftCount = (uint)(*(int*)((byte*)l + 16));
		uint rightCount = (uint)(*(int*)((byte*)r + 16));
		if (leftCount != rightCount)
		{
			return false;
		}
		byte leftFlags = *((byte*)l + 20);
		byte rightFlags = *((byte*)r + 20);
		if (leftFlags != rightFlags)
		{
			return false;
		}
		if ((leftFlags & 4) != 0)
		{
			return true;
		}
		for (uint i = 0u; i < leftCount; i++)
		{
			sbyte* left = i < leftCount ? (sbyte*)l + i : (sbyte*)l + 14;
			sbyte* right = (i < rightCount && (rightFlags & 4) == 0) ? (sbyte*)r + i : (sbyte*)r + 14;
			if (*left != *right)
			{
				return false;
			}
		}
		return true;
	}
}
