using System.Runtime.InteropServices;

internal partial class Module1
{
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ArrayEquals(NORRIRA.Empsl.Runtime.cl* left, NORRIRA.Empsl.Runtime.cl* right)
	{
		uint leftCount = (uint)(*(int*)((nint)left + 8));
		uint rightCount = (uint)(*(int*)((nint)right + 8));
		if (leftCount != rightCount)
			return false;
		byte leftFlags = *(byte*)((nint)left + 12);
		byte rightFlags = *(byte*)((nint)right + 12);
		if (leftFlags != rightFlags)
			return false;
		// The flag bytes are already known to be equal here, so when both have bit 4 on, the
		// elements are never compared and the arrays count as equal.
		if ((leftFlags & 4) != 0)
			return true;
		// Elements are one byte each, starting at offset 0, and only the first count bytes take
		// part.
		for (uint i = 0; i < leftCount; i++)
		{
			if (*(sbyte*)((nint)left + (int)i) != *(sbyte*)((nint)right + (int)i))
				return false;
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ArrayEquals(NORRIRA.Empsl.Runtime.cm* left, NORRIRA.Empsl.Runtime.cm* right)
	{
		uint leftCount = (uint)(*(int*)((nint)left + 80));
		uint rightCount = (uint)(*(int*)((nint)right + 80));
		if (leftCount != rightCount)
			return false;
		byte leftFlags = *(byte*)((nint)left + 84);
		byte rightFlags = *(byte*)((nint)right + 84);
		if (leftFlags != rightFlags)
			return false;
		if ((leftFlags & 4) != 0)
			return true;
		for (uint i = 0; i < leftCount; i++)
		{
			if (*(sbyte*)((nint)left + (int)i) != *(sbyte*)((nint)right + (int)i))
				return false;
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ArrayEquals(NORRIRA.Empsl.Runtime.cp* left, NORRIRA.Empsl.Runtime.cp* right)
	{
		uint leftCount = (uint)(*(int*)((nint)left + 8));
		uint rightCount = (uint)(*(int*)((nint)right + 8));
		if (leftCount != rightCount)
			return false;
		byte leftFlags = *(byte*)((nint)left + 12);
		byte rightFlags = *(byte*)((nint)right + 12);
		if (leftFlags != rightFlags)
			return false;
		if ((leftFlags & 4) != 0)
			return true;
		for (uint i = 0; i < leftCount; i++)
		{
			if (*(sbyte*)((nint)left + (int)i) != *(sbyte*)((nint)right + (int)i))
				return false;
		}
		return true;
	}

	/// <summary>
	/// Copies two 32-bit fields in order and returns target. The third argument is never read.
	/// </summary>
	internal static unsafe std.hv* AssignPair(std.hv* target, std.hv* source, void** unused)
	{
		*(int*)target = *(int*)source;
		*(int*)((nint)target + 4) = *(int*)((nint)source + 4);
		return target;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ArrayEquals(NORRIRA.Empsl.Runtime.cj* left, NORRIRA.Empsl.Runtime.cj* right)
	{
		uint leftCount = (uint)(*(int*)((nint)left + 112));
		uint rightCount = (uint)(*(int*)((nint)right + 112));
		if (leftCount != rightCount)
			return false;
		byte leftFlags = *(byte*)((nint)left + 116);
		byte rightFlags = *(byte*)((nint)right + 116);
		if (leftFlags != rightFlags)
			return false;
		if ((leftFlags & 4) != 0)
			return true;
		for (uint i = 0; i < leftCount; i++)
		{
			if (*(sbyte*)((nint)left + (int)i) != *(sbyte*)((nint)right + (int)i))
				return false;
		}
		return true;
	}

	internal static unsafe int FindDiversityIndex(norrira.lte.decoder.ChannelData* channelData, int key, NORRIRA.InformationElement.EpsScannedRsrpDiversityDescriptor descriptor)
	{
		// Key component 1 is one-based. The zero-based value is what each signal is compared
		// against, and it is returned as is, not as the signal's position. -1 means no signal
		// carries it.
		int diversityIndex = descriptor.CalculateKeyComponentFromMultidimensionalKey(key, 1) - 1;
		uint signalCount = (uint)(*(int*)((nint)channelData + 1428));
		nint signals = (nint)channelData + 20;
		for (ushort i = 0; i < signalCount; i++)
		{
			// When bit 4 of the flag byte at offset 1412 is set, every pass reads the single entry
			// at offset 1320 (15 entries of 88 bytes in) instead of entry i.
			nint signal = (*(byte*)(signals + 1412) & 4) == 0 ? signals + i * 88 : signals + 1320;
			if (*(ushort*)(signal + 4) == diversityIndex)
				return diversityIndex;
		}
		return -1;
	}

	internal static unsafe int FindDiversityIndex(norrira.lte.decoder.ChannelData* channelData, int key, NORRIRA.InformationElement.EpsScannedRsrqDiversityDescriptor descriptor)
	{
		int diversityIndex = descriptor.CalculateKeyComponentFromMultidimensionalKey(key, 1) - 1;
		uint signalCount = (uint)(*(int*)((nint)channelData + 1428));
		nint signals = (nint)channelData + 20;
		for (ushort i = 0; i < signalCount; i++)
		{
			nint signal = (*(byte*)(signals + 1412) & 4) == 0 ? signals + i * 88 : signals + 1320;
			if (*(ushort*)(signal + 4) == diversityIndex)
				return diversityIndex;
		}
		return -1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InsertAt(NORRIRA.Empsl.Runtime.cg* array, sbyte* elem, int index)
	{
		const int Capacity = 10;
		int* count = (int*)((nint)array + 12);
		// -1 appends at the current count and fails only when the array is full. Any other index
		// at or beyond Capacity fails without changes.
		if (index == -1)
		{
			uint size = (uint)*count;
			if (size >= Capacity)
				return false;
			box(array, elem, size);
			return true;
		}
		if (index >= Capacity)
			return false;
		// An index past the current count first goes through bmu. The count is raised by one only
		// while it is below Capacity.
		if ((uint)index > (uint)*count)
			bmu(array, (uint)index);
		if ((uint)*count < Capacity)
			*count = *count + 1;
		uint newSize = (uint)*count;
		// When the array is already full, the count stays at Capacity and the shift starts at slot
		// Capacity - 1, so the element there is overwritten. With Capacity 10 and count 10,
		// inserting at 2 moves slots 2 through 8 up one and the old slot 9 is lost.
		uint last = newSize >= Capacity - 1 ? Capacity - 1 : newSize;
		for (uint i = last; i > (uint)index; i--)
			*(sbyte*)((nint)array + (int)i) = *(sbyte*)((nint)array + (int)i - 1);
		box(array, elem, (uint)index);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InsertAt(NORRIRA.Empsl.Runtime.ci* array, sbyte* elem, int index)
	{
		const int Capacity = 30;
		int* count = (int*)((nint)array + 32);
		if (index == -1)
		{
			uint size = (uint)*count;
			if (size >= Capacity)
				return false;
			bpa(array, elem, size);
			return true;
		}
		if (index >= Capacity)
			return false;
		if ((uint)index > (uint)*count)
			bnb(array, (uint)index);
		if ((uint)*count < Capacity)
			*count = *count + 1;
		uint newSize = (uint)*count;
		uint last = newSize >= Capacity - 1 ? Capacity - 1 : newSize;
		for (uint i = last; i > (uint)index; i--)
			*(sbyte*)((nint)array + (int)i) = *(sbyte*)((nint)array + (int)i - 1);
		bpa(array, elem, (uint)index);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InsertAt(NORRIRA.Empsl.Runtime.ck* array, sbyte* elem, int index)
	{
		const int Capacity = 15;
		int* count = (int*)((nint)array + 16);
		if (index == -1)
		{
			uint size = (uint)*count;
			if (size >= Capacity)
				return false;
			bpc(array, elem, size);
			return true;
		}
		if (index >= Capacity)
			return false;
		if ((uint)index > (uint)*count)
			bnd(array, (uint)index);
		if ((uint)*count < Capacity)
			*count = *count + 1;
		uint newSize = (uint)*count;
		uint last = newSize >= Capacity - 1 ? Capacity - 1 : newSize;
		for (uint i = last; i > (uint)index; i--)
			*(sbyte*)((nint)array + (int)i) = *(sbyte*)((nint)array + (int)i - 1);
		bpc(array, elem, (uint)index);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InsertAt(NORRIRA.Empsl.Runtime.cl* array, sbyte* elem, int index)
	{
		const int Capacity = 5;
		int* count = (int*)((nint)array + 8);
		if (index == -1)
		{
			uint size = (uint)*count;
			if (size >= Capacity)
				return false;
			bpe(array, elem, size);
			return true;
		}
		if (index >= Capacity)
			return false;
		if ((uint)index > (uint)*count)
			bnf(array, (uint)index);
		if ((uint)*count < Capacity)
			*count = *count + 1;
		uint newSize = (uint)*count;
		uint last = newSize >= Capacity - 1 ? Capacity - 1 : newSize;
		for (uint i = last; i > (uint)index; i--)
			*(sbyte*)((nint)array + (int)i) = *(sbyte*)((nint)array + (int)i - 1);
		bpe(array, elem, (uint)index);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InsertAt(NORRIRA.Empsl.Runtime.cm* array, sbyte* elem, int index)
	{
		const int Capacity = 80;
		int* count = (int*)((nint)array + 80);
		if (index == -1)
		{
			uint size = (uint)*count;
			if (size >= Capacity)
				return false;
			bpg(array, elem, size);
			return true;
		}
		if (index >= Capacity)
			return false;
		if ((uint)index > (uint)*count)
			bnh(array, (uint)index);
		if ((uint)*count < Capacity)
			*count = *count + 1;
		uint newSize = (uint)*count;
		uint last = newSize >= Capacity - 1 ? Capacity - 1 : newSize;
		for (uint i = last; i > (uint)index; i--)
			*(sbyte*)((nint)array + (int)i) = *(sbyte*)((nint)array + (int)i - 1);
		bpg(array, elem, (uint)index);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InsertAt(NORRIRA.Empsl.Runtime.cp* array, sbyte* elem, int index)
	{
		const int Capacity = 8;
		int* count = (int*)((nint)array + 8);
		if (index == -1)
		{
			uint size = (uint)*count;
			if (size >= Capacity)
				return false;
			bpi(array, elem, size);
			return true;
		}
		if (index >= Capacity)
			return false;
		if ((uint)index > (uint)*count)
			bnj(array, (uint)index);
		if ((uint)*count < Capacity)
			*count = *count + 1;
		uint newSize = (uint)*count;
		uint last = newSize >= Capacity - 1 ? Capacity - 1 : newSize;
		for (uint i = last; i > (uint)index; i--)
			*(sbyte*)((nint)array + (int)i) = *(sbyte*)((nint)array + (int)i - 1);
		bpi(array, elem, (uint)index);
		return true;
	}

	internal static unsafe void GuessMedian(norrira.lte.decoder.SignalDataFull* _First, norrira.lte.decoder.SignalDataFull* _Mid, norrira.lte.decoder.SignalDataFull* _Last, norrira.lte.decoder.CompareScanBasedOnSortParameter _Pred)
	{
		// _Last is itself passed to bpk as a candidate, and the count is the distance to it in
		// 244-byte elements.
		int count = (int)(((nint)_Last - (nint)_First) / 244);
		if (40 < count)
		{
			// With more than 40 elements of 244 bytes, a median of three medians spaced step apart
			// is taken. With 100 elements, step is 12, stepBytes is 2928 and twoStepBytes is 5856.
			uint step = (uint)((count + 1) / 8);
			int twoStepBytes = (int)step * 488;
			int stepBytes = (int)step * 244;
			bpk(_First, (norrira.lte.decoder.SignalDataFull*)((nint)_First + stepBytes), (norrira.lte.decoder.SignalDataFull*)((nint)_First + twoStepBytes), _Pred);
			bpk((norrira.lte.decoder.SignalDataFull*)((nint)_Mid - stepBytes), _Mid, (norrira.lte.decoder.SignalDataFull*)((nint)_Mid + stepBytes), _Pred);
			norrira.lte.decoder.SignalDataFull* lastMinusStep = (norrira.lte.decoder.SignalDataFull*)((nint)_Last - stepBytes);
			bpk((norrira.lte.decoder.SignalDataFull*)((nint)_Last - twoStepBytes), lastMinusStep, _Last, _Pred);
			// This call works on the middles of the three triples just ordered, so it has to run
			// after them.
			bpk((norrira.lte.decoder.SignalDataFull*)((nint)_First + stepBytes), _Mid, lastMinusStep, _Pred);
		}
		else
		{
			bpk(_First, _Mid, _Last, _Pred);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InsertAt(NORRIRA.Empsl.Runtime.cj* array, sbyte* elem, int index)
	{
		const int Capacity = 110;
		int* count = (int*)((nint)array + 112);
		if (index == -1)
		{
			uint size = (uint)*count;
			if (size >= Capacity)
				return false;
			bpn(array, elem, size);
			return true;
		}
		if (index >= Capacity)
			return false;
		if ((uint)index > (uint)*count)
			bob(array, (uint)index);
		if ((uint)*count < Capacity)
			*count = *count + 1;
		uint newSize = (uint)*count;
		uint last = newSize >= Capacity - 1 ? Capacity - 1 : newSize;
		for (uint i = last; i > (uint)index; i--)
			*(sbyte*)((nint)array + (int)i) = *(sbyte*)((nint)array + (int)i - 1);
		bpn(array, elem, (uint)index);
		return true;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* CreateStatusUpdaterReturnValue(empslutil.StatusUpdaterReturnValue* result, empslutil.SURVValue updateOption)
	{
		*(sbyte*)result = (sbyte)(updateOption == empslutil.SURVValue.Update ? 1 : 0);
		*(sbyte*)((nint)result + 1) = (sbyte)(updateOption == empslutil.SURVValue.Remove ? 1 : 0);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLess(EventMissingNeighborNoNeighborUniqueInfo* left, EventMissingNeighborNoNeighborUniqueInfo* right)
	{
		// Fields are compared as unsigned, so a stored -1 (4294967295) orders after every
		// non-negative value. Ties fall through to the next field in the order 0, 4, 8, 12.
		uint leftFirst = (uint)(*(int*)left);
		uint rightFirst = (uint)(*(int*)right);
		if (leftFirst != rightFirst)
			return leftFirst < rightFirst;
		uint leftSecond = (uint)(*(int*)((nint)left + 4));
		uint rightSecond = (uint)(*(int*)((nint)right + 4));
		if (leftSecond != rightSecond)
			return leftSecond < rightSecond;
		uint leftThird = (uint)(*(int*)((nint)left + 8));
		uint rightThird = (uint)(*(int*)((nint)right + 8));
		if (leftThird != rightThird)
			return leftThird < rightThird;
		return (uint)(*(int*)((nint)left + 12)) < (uint)(*(int*)((nint)right + 12));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLess(EventMissingNeighborDetectedDefinedUniqueInfo* left, EventMissingNeighborDetectedDefinedUniqueInfo* right)
	{
		uint leftFirst = (uint)(*(int*)left);
		uint rightFirst = (uint)(*(int*)right);
		if (leftFirst != rightFirst)
			return leftFirst < rightFirst;
		uint leftSecond = (uint)(*(int*)((nint)left + 4));
		uint rightSecond = (uint)(*(int*)((nint)right + 4));
		if (leftSecond != rightSecond)
			return leftSecond < rightSecond;
		uint leftThird = (uint)(*(int*)((nint)left + 8));
		uint rightThird = (uint)(*(int*)((nint)right + 8));
		if (leftThird != rightThird)
			return leftThird < rightThird;
		return (uint)(*(int*)((nint)left + 12)) < (uint)(*(int*)((nint)right + 12));
	}

	internal static unsafe void ResetMisc(LteEventGeneratorImpl_Misc* misc)
	{
		// The three members at offsets 0, 8 and 16 are reset in that order.
		asm((std.fj*)misc);
		asn((std.fk*)((nint)misc + 8));
		aso((std.fl*)((nint)misc + 16));
	}

	internal static unsafe void GenerateScanEvents(LteEventGeneratorImpl_Misc* misc, norrira.lte.decoder.MainStatus* mainStatus, norrira.lte.decoder.ScanStatus* scanStatus, norrira.decoder.TimePosStatus* timePosStatus, LteCellFileHandler* cellFileHandler, NORRIRA.Empsl.Runtime.EventSink* rEventSink)
	{
		// Twelve entries lie 1452 bytes apart. entry points at each one's flag byte, with the
		// channel 1432 bytes before it and a second flag byte 1430 bytes before it. An entry is
		// skipped when either flag byte has bit 4 set.
		nint entry = (nint)scanStatus + 25476;
		for (uint remaining = 12; remaining > 0; remaining--)
		{
			if ((*(byte*)(entry - 1430) & 4) == 0 && (*(byte*)entry & 4) == 0)
			{
				ushort channel = *(ushort*)(entry - 1432);
				int channelIndex = bps(misc, channel, scanStatus);
				// A result of -1 from bps raises no event for that channel. Any other result is
				// narrowed to byte before bpv gets it.
				if (channelIndex != -1)
					bpv(misc, timePosStatus, scanStatus, mainStatus, cellFileHandler, rEventSink, (byte)channelIndex);
			}
			entry += 1452;
		}
	}

	internal static unsafe std.ios_base* SetFixedFormat(std.ios_base* _Iosbase)
	{
		// The mask spans both float-format bits of the stream flags, 8192 and 4096.
		const int FixedFlag = 8192;
		const int FloatFieldMask = 12288;
		SetFlags(_Iosbase, FixedFlag, FloatFieldMask);
		return _Iosbase;
	}

	internal static unsafe void ClearSpeechStatus(norrira.decoder.SpeechStatus* status)
	{
		acm((NORRIRA.Empsl.Runtime.ak*)status);
		ach((NORRIRA.Empsl.Runtime.ax*)((nint)status + 2));
		acp((NORRIRA.Empsl.Runtime.al*)((nint)status + 4));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 12));
		ClearOptionalArray((NORRIRA.Empsl.Runtime.er*)((nint)status + 16));
		ClearOptionalArray((NORRIRA.Empsl.Runtime.er*)((nint)status + 44));
	}

	internal static unsafe void ClearPdpContext(norrira.decoder.UmtsStatus_PdpContext* context)
	{
		ClearOptionalValue((NORRIRA.Empsl.Runtime.et*)context);
		brg((NORRIRA.Empsl.Runtime.eu*)((nint)context + 18));
		bri((NORRIRA.Empsl.Runtime.ev*)((nint)context + 24));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)context + 42));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)context + 44));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)context + 46));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)context + 44));
	}

	/// <summary>
	/// Commit of the four address bytes, whose flag follows them at 4: with bit 8 set the value is
	/// marked absent (bits 4 and 2, unless bit 4 is already set) and bit 8 is dropped. Bit 2 is
	/// dropped on both paths, as in ClearOptionalValue.
	/// </summary>
	internal static unsafe void brg(NORRIRA.Empsl.Runtime.eu* value)
	{
		byte* flags = (byte*)((nint)value + 4);
		if ((*flags & 8) != 0)
		{
			if ((*flags & 4) == 0)
				*flags = (byte)(*flags | 6);
			*flags = (byte)(*flags & 247);
		}
		*flags = (byte)(*flags & 253);
	}

	/// <summary>
	/// Same commit as brg for the 16-byte IPv6 address, with its flag at 16.
	/// </summary>
	internal static unsafe void bri(NORRIRA.Empsl.Runtime.ev* value)
	{
		byte* flags = (byte*)((nint)value + 16);
		if ((*flags & 8) != 0)
		{
			if ((*flags & 4) == 0)
				*flags = (byte)(*flags | 6);
			*flags = (byte)(*flags & 247);
		}
		*flags = (byte)(*flags & 253);
	}

	internal static unsafe void ResetUmtsSharedStatus(norrira.decoder.UmtsSharedStatus* status)
	{
		acn((NORRIRA.Empsl.Runtime.ak*)status);
		acn((NORRIRA.Empsl.Runtime.ak*)((nint)status + 2));
		acn((NORRIRA.Empsl.Runtime.ak*)((nint)status + 4));
		acn((NORRIRA.Empsl.Runtime.ak*)((nint)status + 6));
		acn((NORRIRA.Empsl.Runtime.ak*)((nint)status + 8));
		acn((NORRIRA.Empsl.Runtime.ak*)((nint)status + 10));
		acn((NORRIRA.Empsl.Runtime.ak*)((nint)status + 12));
		acn((NORRIRA.Empsl.Runtime.ak*)((nint)status + 14));
		acn((NORRIRA.Empsl.Runtime.ak*)((nint)status + 16));
		acn((NORRIRA.Empsl.Runtime.ak*)((nint)status + 18));
		acn((NORRIRA.Empsl.Runtime.ak*)((nint)status + 20));
		acn((NORRIRA.Empsl.Runtime.ak*)((nint)status + 22));
		acn((NORRIRA.Empsl.Runtime.ak*)((nint)status + 24));
		acn((NORRIRA.Empsl.Runtime.ak*)((nint)status + 26));
		SetByteValue((NORRIRA.Empsl.Runtime.ak*)((nint)status + 72), 0);
		acn((NORRIRA.Empsl.Runtime.ak*)((nint)status + 74));
		acw((NORRIRA.Empsl.Runtime.au*)((nint)status + 116));
		acw((NORRIRA.Empsl.Runtime.au*)((nint)status + 120));
		adm((NORRIRA.Empsl.Runtime.am*)((nint)status + 124));

		// Each block below handles one array. When bit 4 is clear, bits 2 and 4 are both set, and
		// the count four bytes before the flag byte is zeroed either way. Bit 8 is neither checked
		// nor cleared, unlike in ClearOptionalArray. These are the same seven arrays, at offsets
		// 132 through 3180, that ClearUmtsSharedStatus clears.
		byte flags = *(byte*)((nint)status + 132 + 28);
		if ((flags & 4) == 0)
			*(byte*)((nint)status + 132 + 28) = (byte)(flags | 6);
		*(int*)((nint)status + 132 + 24) = 0;

		flags = *(byte*)((nint)status + 164 + 84);
		if ((flags & 4) == 0)
			*(byte*)((nint)status + 164 + 84) = (byte)(flags | 6);
		*(int*)((nint)status + 164 + 80) = 0;

		flags = *(byte*)((nint)status + 252 + 244);
		if ((flags & 4) == 0)
			*(byte*)((nint)status + 252 + 244) = (byte)(flags | 6);
		*(int*)((nint)status + 252 + 240) = 0;

		flags = *(byte*)((nint)status + 500 + 28);
		if ((flags & 4) == 0)
			*(byte*)((nint)status + 500 + 28) = (byte)(flags | 6);
		*(int*)((nint)status + 500 + 24) = 0;

		flags = *(byte*)((nint)status + 532 + 76);
		if ((flags & 4) == 0)
			*(byte*)((nint)status + 532 + 76) = (byte)(flags | 6);
		*(int*)((nint)status + 532 + 72) = 0;

		flags = *(byte*)((nint)status + 612 + 2564);
		if ((flags & 4) == 0)
			*(byte*)((nint)status + 612 + 2564) = (byte)(flags | 6);
		*(int*)((nint)status + 612 + 2560) = 0;

		flags = *(byte*)((nint)status + 3180 + 1632);
		if ((flags & 4) == 0)
			*(byte*)((nint)status + 3180 + 1632) = (byte)(flags | 6);
		*(int*)((nint)status + 3180 + 1628) = 0;

		ResetSpeechStatus((norrira.decoder.SpeechStatus*)((nint)status + 4816));
	}

	internal static unsafe void ClearUmtsSharedStatus(norrira.decoder.UmtsSharedStatus* status)
	{
		acm((NORRIRA.Empsl.Runtime.ak*)status);
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 2));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 4));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 6));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 8));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 10));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 12));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 14));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 16));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 18));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 20));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 22));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 24));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 26));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 72));
		acm((NORRIRA.Empsl.Runtime.ak*)((nint)status + 74));
		acv((NORRIRA.Empsl.Runtime.au*)((nint)status + 116));
		acv((NORRIRA.Empsl.Runtime.au*)((nint)status + 120));
		adl((NORRIRA.Empsl.Runtime.am*)((nint)status + 124));
		ResetIntArrayState((NORRIRA.Empsl.Runtime.ew*)((nint)status + 132));
		ResetPlmnListState((NORRIRA.Empsl.Runtime.ex*)((nint)status + 164));
		ResetPlmnList60State((NORRIRA.Empsl.Runtime.ey*)((nint)status + 252));
		ResetPlmnList6State((NORRIRA.Empsl.Runtime.ez*)((nint)status + 500));
		ClearOptionalArray((NORRIRA.Empsl.Runtime.es*)((nint)status + 532));
		ResetTestCodeListState((NORRIRA.Empsl.Runtime.fa*)((nint)status + 612));
		// The same array goes through brp and then brq, in that order.
		NORRIRA.Empsl.Runtime.fb* lastArray = (NORRIRA.Empsl.Runtime.fb*)((nint)status + 3180);
		brp(lastArray);
		brq(lastArray);
		ClearSpeechStatus((norrira.decoder.SpeechStatus*)((nint)status + 4816));
	}

	/// <summary>
	/// With bit 8 set, the contents are emptied through ClearIntArray and bit 8 is dropped. Bit 2
	/// stays as ClearIntArray left it. Otherwise only bit 2 is cleared and the count is kept.
	/// </summary>
	internal static unsafe void ResetIntArrayState(NORRIRA.Empsl.Runtime.ew* d)
	{
		byte* flags = (byte*)d + 28;
		if ((*flags & 8) != 0)
		{
			ClearIntArray(d);
			*flags &= 247;
		}
		else
		{
			*flags &= 253;
		}
	}

	/// <summary>
	/// Sets bits 4 and 2 only when bit 4 was clear. The count is reset to 0 in either case, but the
	/// stored items are not erased.
	/// </summary>
	internal static unsafe void ClearIntArray(NORRIRA.Empsl.Runtime.ew* d)
	{
		byte* flags = (byte*)d + 28;
		if ((*flags & 4) == 0) *flags |= 6;
		*(int*)((byte*)d + 24) = 0;
	}

	/// <summary>
	/// Same rule for the list of 20 four-byte items, with the count at 80 and the flags at 84.
	/// </summary>
	internal static unsafe void ResetPlmnListState(NORRIRA.Empsl.Runtime.ex* d)
	{
		byte* flags = (byte*)d + 84;
		if ((*flags & 8) != 0)
		{
			ClearPlmnList(d);
			*flags &= 247;
		}
		else
		{
			*flags &= 253;
		}
	}

	internal static unsafe void ClearPlmnList(NORRIRA.Empsl.Runtime.ex* d)
	{
		byte* flags = (byte*)d + 84;
		if ((*flags & 4) == 0) *flags |= 6;
		*(int*)((byte*)d + 80) = 0;
	}

	/// <summary>
	/// Same rule for the list of 60 four-byte items, with the count at 240 and the flags at 244.
	/// </summary>
	internal static unsafe void ResetPlmnList60State(NORRIRA.Empsl.Runtime.ey* d)
	{
		byte* flags = (byte*)d + 244;
		if ((*flags & 8) != 0)
		{
			ClearPlmnList60(d);
			*flags &= 247;
		}
		else
		{
			*flags &= 253;
		}
	}

	internal static unsafe void ClearPlmnList60(NORRIRA.Empsl.Runtime.ey* d)
	{
		byte* flags = (byte*)d + 244;
		if ((*flags & 4) == 0) *flags |= 6;
		*(int*)((byte*)d + 240) = 0;
	}

	/// <summary>
	/// Same rule for the list of 6 four-byte items, with the count at 24 and the flags at 28.
	/// </summary>
	internal static unsafe void ResetPlmnList6State(NORRIRA.Empsl.Runtime.ez* d)
	{
		byte* flags = (byte*)d + 28;
		if ((*flags & 8) != 0)
		{
			ClearPlmnList6(d);
			*flags &= 247;
		}
		else
		{
			*flags &= 253;
		}
	}

	internal static unsafe void ClearPlmnList6(NORRIRA.Empsl.Runtime.ez* d)
	{
		byte* flags = (byte*)d + 28;
		if ((*flags & 4) == 0) *flags |= 6;
		*(int*)((byte*)d + 24) = 0;
	}

	/// <summary>
	/// Same rule for the 32 entries of 80 bytes, with the count at 2560 and the flags at 2564.
	/// </summary>
	internal static unsafe void ResetTestCodeListState(NORRIRA.Empsl.Runtime.fa* d)
	{
		byte* flags = (byte*)d + 2564;
		if ((*flags & 8) != 0)
		{
			ClearTestCodeList(d);
			*flags &= 247;
		}
		else
		{
			*flags &= 253;
		}
	}

	internal static unsafe void ClearTestCodeList(NORRIRA.Empsl.Runtime.fa* d)
	{
		byte* flags = (byte*)d + 2564;
		if ((*flags & 4) == 0) *flags |= 6;
		*(int*)((byte*)d + 2560) = 0;
	}

	/// <summary>
	/// Commits each of the first count PDP contexts (148 bytes apart) through ClearPdpContext. The
	/// count at 1628 is reread on every pass; the list flags are left to brq.
	/// </summary>
	internal static unsafe void brp(NORRIRA.Empsl.Runtime.fb* array)
	{
		uint index = 0;
		byte* context = (byte*)array;
		while (index < (uint)(*(int*)((nint)array + 1628)))
		{
			ClearPdpContext((norrira.decoder.UmtsStatus_PdpContext*)context);
			index++;
			context += 148;
		}
	}

	/// <summary>
	/// Commit of the PDP context list itself, the rule of ClearOptionalArray with the count at 1628
	/// and the flags at 1632.
	/// </summary>
	internal static unsafe void brq(NORRIRA.Empsl.Runtime.fb* array)
	{
		byte* flags = (byte*)((nint)array + 1632);
		if ((*flags & 8) != 0)
		{
			if ((*flags & 4) == 0)
				*flags = (byte)(*flags | 6);
			*(int*)((nint)array + 1628) = 0;
			*flags = (byte)(*flags & 247);
		}
		else
		{
			*flags = (byte)(*flags & 253);
		}
	}

	internal static unsafe void GetPlmn(norrira.decoder.UmtsSharedStatus* status, std.ap* plmn)
	{
		// The PLMN is read from the cp array at offset 100, which InsertAt limits to 8 elements.
		bky(plmn, (NORRIRA.Empsl.Runtime.cp*)((nint)status + 100));
	}

	internal static unsafe void ClearOptionalArray(NORRIRA.Empsl.Runtime.er* array)
	{
		byte* flags = (byte*)((nint)array + 24);
		// If bit 8 is set, bits 2 and 4 are raised unless bit 4 already is, the count is zeroed
		// and bit 8 is dropped (247 is every bit but 8), so flags 8 end as 6. Otherwise only bit 2
		// is dropped (253 is every bit but 2).
		if ((*flags & 8) != 0)
		{
			if ((*flags & 4) == 0)
				*flags = (byte)(*flags | 6);
			*(int*)((nint)array + 20) = 0;
			*flags = (byte)(*flags & 247);
		}
		else
		{
			*flags = (byte)(*flags & 253);
		}
	}

	internal static unsafe void ClearOptionalArray(NORRIRA.Empsl.Runtime.es* array)
	{
		byte* flags = (byte*)((nint)array + 76);
		if ((*flags & 8) != 0)
		{
			if ((*flags & 4) == 0)
				*flags = (byte)(*flags | 6);
			*(int*)((nint)array + 72) = 0;
			*flags = (byte)(*flags & 247);
		}
		else
		{
			*flags = (byte)(*flags & 253);
		}
	}

	internal static unsafe void ClearOptionalValue(NORRIRA.Empsl.Runtime.et* value)
	{
		byte* flags = (byte*)((nint)value + 17);
		// Unlike ClearOptionalArray, bit 2 is dropped on both paths. Flags 8 become 14 inside
		// SetNull, 6 after bit 8 is cleared and 4 at the end.
		if ((*flags & 8) != 0)
		{
			SetNull(value);
			*flags = (byte)(*flags & 247);
		}
		*flags = (byte)(*flags & 253);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SetNull(NORRIRA.Empsl.Runtime.et* value)
	{
		byte flags = *(byte*)((nint)value + 17);
		// A value that already has bit 4 set is left untouched and reports false. True means the
		// flags were just changed.
		if ((flags & 4) != 0)
			return false;
		*(byte*)((nint)value + 17) = (byte)(flags | 6);
		return true;
	}
}
