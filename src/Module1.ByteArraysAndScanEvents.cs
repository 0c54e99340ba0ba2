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

	internal static unsafe int FindDiversitySignalIndex(norrira.lte.decoder.ChannelData* channelData, int key, NORRIRA.InformationElement.EpsScannedRsrpDiversityDescriptor descriptor)
	{
		// Key component 1 is one-based. The zero-based value is what each signal is compared
		// against, and the position of the signal that carries it is returned. -1 means no signal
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
				return i;
		}
		return -1;
	}

	internal static unsafe int FindDiversitySignalIndex(norrira.lte.decoder.ChannelData* channelData, int key, NORRIRA.InformationElement.EpsScannedRsrqDiversityDescriptor descriptor)
	{
		int diversityIndex = descriptor.CalculateKeyComponentFromMultidimensionalKey(key, 1) - 1;
		uint signalCount = (uint)(*(int*)((nint)channelData + 1428));
		nint signals = (nint)channelData + 20;
		for (ushort i = 0; i < signalCount; i++)
		{
			nint signal = (*(byte*)(signals + 1412) & 4) == 0 ? signals + i * 88 : signals + 1320;
			if (*(ushort*)(signal + 4) == diversityIndex)
				return i;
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
			SetElementAt(array, elem, size);
			return true;
		}
		if (index >= Capacity)
			return false;
		// An index past the current count first goes through Resize(cg*). The count is raised by
		// one only while it is below Capacity.
		if ((uint)index > (uint)*count)
			Resize(array, (uint)index);
		if ((uint)*count < Capacity)
			*count = *count + 1;
		uint newSize = (uint)*count;
		// When the array is already full, the count stays at Capacity and the shift starts at slot
		// Capacity - 1, so the element there is overwritten. With Capacity 10 and count 10,
		// inserting at 2 moves slots 2 through 8 up one and the old slot 9 is lost.
		uint last = newSize >= Capacity - 1 ? Capacity - 1 : newSize;
		for (uint i = last; i > (uint)index; i--)
			*(sbyte*)((nint)array + (int)i) = *(sbyte*)((nint)array + (int)i - 1);
		SetElementAt(array, elem, (uint)index);
		return true;
	}

	/// <summary>
	/// Writes elem at index of the 10-byte array (count at 12, flag at 16) and marks the array
	/// changed. An index at or past the count first grows the count to index + 1 through
	/// Resize(cg*), which is how InsertAt appends. The other element setters below follow the same
	/// rule with their own capacity and offsets.
	/// </summary>
	internal static unsafe void SetElementAt(NORRIRA.Empsl.Runtime.cg* array, sbyte* elem, uint index)
	{
		if (index >= (uint)(*(int*)((nint)array + 12)))
			Resize(array, index + 1);
		SetByteElement((byte*)array, elem, index, 16);
	}

	/// <summary>
	/// Grows or shrinks the count to size, as Resize does for its float list: sizes above the
	/// capacity of 10 and the current size are ignored, growing zeroes the new slots, and a change
	/// marks the array changed. The other growers below differ only in capacity and offsets.
	/// </summary>
	internal static unsafe void Resize(NORRIRA.Empsl.Runtime.cg* array, uint size)
	{
		ResizeBytes((byte*)array, size, 10u, 12, 16);
	}

	private static unsafe void SetByteElement(byte* array, sbyte* elem, uint index, int flagsOffset)
	{
		*(sbyte*)(array + index) = *elem;
		array[flagsOffset] = (byte)((array[flagsOffset] & 249) | 2);
	}

	private static unsafe void ResizeBytes(byte* array, uint size, uint capacity, int countOffset, int flagsOffset)
	{
		uint count = *(uint*)(array + countOffset);
		if (count == size || size > capacity)
			return;
		for (uint i = count; i < size; i++)
			array[i] = 0;
		array[flagsOffset] = (byte)((array[flagsOffset] & 249) | 2);
		*(uint*)(array + countOffset) = size;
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
			SetElementAt(array, elem, size);
			return true;
		}
		if (index >= Capacity)
			return false;
		if ((uint)index > (uint)*count)
			Resize(array, (uint)index);
		if ((uint)*count < Capacity)
			*count = *count + 1;
		uint newSize = (uint)*count;
		uint last = newSize >= Capacity - 1 ? Capacity - 1 : newSize;
		for (uint i = last; i > (uint)index; i--)
			*(sbyte*)((nint)array + (int)i) = *(sbyte*)((nint)array + (int)i - 1);
		SetElementAt(array, elem, (uint)index);
		return true;
	}

	internal static unsafe void SetElementAt(NORRIRA.Empsl.Runtime.ci* array, sbyte* elem, uint index)
	{
		if (index >= (uint)(*(int*)((nint)array + 32)))
			Resize(array, index + 1);
		SetByteElement((byte*)array, elem, index, 36);
	}

	internal static unsafe void Resize(NORRIRA.Empsl.Runtime.ci* array, uint size)
	{
		ResizeBytes((byte*)array, size, 30u, 32, 36);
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
			SetElementAt(array, elem, size);
			return true;
		}
		if (index >= Capacity)
			return false;
		if ((uint)index > (uint)*count)
			Resize(array, (uint)index);
		if ((uint)*count < Capacity)
			*count = *count + 1;
		uint newSize = (uint)*count;
		uint last = newSize >= Capacity - 1 ? Capacity - 1 : newSize;
		for (uint i = last; i > (uint)index; i--)
			*(sbyte*)((nint)array + (int)i) = *(sbyte*)((nint)array + (int)i - 1);
		SetElementAt(array, elem, (uint)index);
		return true;
	}

	internal static unsafe void SetElementAt(NORRIRA.Empsl.Runtime.ck* array, sbyte* elem, uint index)
	{
		if (index >= (uint)(*(int*)((nint)array + 16)))
			Resize(array, index + 1);
		SetByteElement((byte*)array, elem, index, 20);
	}

	internal static unsafe void Resize(NORRIRA.Empsl.Runtime.ck* array, uint size)
	{
		ResizeBytes((byte*)array, size, 15u, 16, 20);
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
			SetElementAt(array, elem, size);
			return true;
		}
		if (index >= Capacity)
			return false;
		if ((uint)index > (uint)*count)
			Resize(array, (uint)index);
		if ((uint)*count < Capacity)
			*count = *count + 1;
		uint newSize = (uint)*count;
		uint last = newSize >= Capacity - 1 ? Capacity - 1 : newSize;
		for (uint i = last; i > (uint)index; i--)
			*(sbyte*)((nint)array + (int)i) = *(sbyte*)((nint)array + (int)i - 1);
		SetElementAt(array, elem, (uint)index);
		return true;
	}

	internal static unsafe void SetElementAt(NORRIRA.Empsl.Runtime.cl* array, sbyte* elem, uint index)
	{
		if (index >= (uint)(*(int*)((nint)array + 8)))
			Resize(array, index + 1);
		SetByteElement((byte*)array, elem, index, 12);
	}

	internal static unsafe void Resize(NORRIRA.Empsl.Runtime.cl* array, uint size)
	{
		ResizeBytes((byte*)array, size, 5u, 8, 12);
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
			SetElementAt(array, elem, size);
			return true;
		}
		if (index >= Capacity)
			return false;
		if ((uint)index > (uint)*count)
			Resize(array, (uint)index);
		if ((uint)*count < Capacity)
			*count = *count + 1;
		uint newSize = (uint)*count;
		uint last = newSize >= Capacity - 1 ? Capacity - 1 : newSize;
		for (uint i = last; i > (uint)index; i--)
			*(sbyte*)((nint)array + (int)i) = *(sbyte*)((nint)array + (int)i - 1);
		SetElementAt(array, elem, (uint)index);
		return true;
	}

	internal static unsafe void SetElementAt(NORRIRA.Empsl.Runtime.cm* array, sbyte* elem, uint index)
	{
		if (index >= (uint)(*(int*)((nint)array + 80)))
			Resize(array, index + 1);
		SetByteElement((byte*)array, elem, index, 84);
	}

	internal static unsafe void Resize(NORRIRA.Empsl.Runtime.cm* array, uint size)
	{
		ResizeBytes((byte*)array, size, 80u, 80, 84);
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
			SetElementAt(array, elem, size);
			return true;
		}
		if (index >= Capacity)
			return false;
		if ((uint)index > (uint)*count)
			Resize(array, (uint)index);
		if ((uint)*count < Capacity)
			*count = *count + 1;
		uint newSize = (uint)*count;
		uint last = newSize >= Capacity - 1 ? Capacity - 1 : newSize;
		for (uint i = last; i > (uint)index; i--)
			*(sbyte*)((nint)array + (int)i) = *(sbyte*)((nint)array + (int)i - 1);
		SetElementAt(array, elem, (uint)index);
		return true;
	}

	internal static unsafe void SetElementAt(NORRIRA.Empsl.Runtime.cp* array, sbyte* elem, uint index)
	{
		if (index >= (uint)(*(int*)((nint)array + 8)))
			Resize(array, index + 1);
		SetByteElement((byte*)array, elem, index, 12);
	}

	internal static unsafe void Resize(NORRIRA.Empsl.Runtime.cp* array, uint size)
	{
		ResizeBytes((byte*)array, size, 8u, 8, 12);
	}

	internal static unsafe void GuessMedian(norrira.lte.decoder.SignalDataFull* _First, norrira.lte.decoder.SignalDataFull* _Mid, norrira.lte.decoder.SignalDataFull* _Last, norrira.lte.decoder.CompareScanBasedOnSortParameter _Pred)
	{
		// _Last is itself passed to Median3(SignalDataFull*) as a candidate, and the count is the
		// distance to it in 244-byte elements.
		int count = (int)(((nint)_Last - (nint)_First) / 244);
		if (40 < count)
		{
			// With more than 40 elements of 244 bytes, a median of three medians spaced step apart
			// is taken. With 100 elements, step is 12, stepBytes is 2928 and twoStepBytes is 5856.
			uint step = (uint)((count + 1) / 8);
			int twoStepBytes = (int)step * 488;
			int stepBytes = (int)step * 244;
			Median3(_First, (norrira.lte.decoder.SignalDataFull*)((nint)_First + stepBytes), (norrira.lte.decoder.SignalDataFull*)((nint)_First + twoStepBytes), _Pred);
			Median3((norrira.lte.decoder.SignalDataFull*)((nint)_Mid - stepBytes), _Mid, (norrira.lte.decoder.SignalDataFull*)((nint)_Mid + stepBytes), _Pred);
			norrira.lte.decoder.SignalDataFull* lastMinusStep = (norrira.lte.decoder.SignalDataFull*)((nint)_Last - stepBytes);
			Median3((norrira.lte.decoder.SignalDataFull*)((nint)_Last - twoStepBytes), lastMinusStep, _Last, _Pred);
			// This call works on the middles of the three triples just ordered, so it has to run
			// after them.
			Median3((norrira.lte.decoder.SignalDataFull*)((nint)_First + stepBytes), _Mid, lastMinusStep, _Pred);
		}
		else
		{
			Median3(_First, _Mid, _Last, _Pred);
		}
	}

	/// <summary>
	/// Moves the median of the three 244-byte SignalDataFull entries to _Mid: _Mid and _First swap
	/// when _Mid orders first, then _Last and _Mid when _Last orders first, and after that _Mid and
	/// _First once more. Entries are swapped whole.
	/// </summary>
	internal static unsafe void Median3(norrira.lte.decoder.SignalDataFull* _First, norrira.lte.decoder.SignalDataFull* _Mid, norrira.lte.decoder.SignalDataFull* _Last, norrira.lte.decoder.CompareScanBasedOnSortParameter _Pred)
	{
		if (OrderSignalDataFull(&_Pred, _Mid, _First))
			SwapBytes((byte*)_Mid, (byte*)_First, 244);
		if (OrderSignalDataFull(&_Pred, _Last, _Mid))
		{
			SwapBytes((byte*)_Last, (byte*)_Mid, 244);
			if (OrderSignalDataFull(&_Pred, _Mid, _First))
				SwapBytes((byte*)_Mid, (byte*)_First, 244);
		}
	}

	/// <summary>
	/// Orders two SignalDataFull entries by the float at the sort parameter (the offset held at 4
	/// of the functor, its flag byte 4 bytes later), with the rule of CompareStatusArrayValues.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool OrderSignalDataFull(norrira.lte.decoder.CompareScanBasedOnSortParameter* l, norrira.lte.decoder.SignalDataFull* left, norrira.lte.decoder.SignalDataFull* right)
	{
		int parameter = *(int*)((nint)l + 4);
		return CompareStatusArrayValues(null, (NORRIRA.Empsl.Runtime.al*)((byte*)left + parameter), (NORRIRA.Empsl.Runtime.al*)((byte*)right + parameter));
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
			SetElementAt(array, elem, size);
			return true;
		}
		if (index >= Capacity)
			return false;
		if ((uint)index > (uint)*count)
			Resize(array, (uint)index);
		if ((uint)*count < Capacity)
			*count = *count + 1;
		uint newSize = (uint)*count;
		uint last = newSize >= Capacity - 1 ? Capacity - 1 : newSize;
		for (uint i = last; i > (uint)index; i--)
			*(sbyte*)((nint)array + (int)i) = *(sbyte*)((nint)array + (int)i - 1);
		SetElementAt(array, elem, (uint)index);
		return true;
	}

	internal static unsafe void SetElementAt(NORRIRA.Empsl.Runtime.cj* array, sbyte* elem, uint index)
	{
		if (index >= (uint)(*(int*)((nint)array + 112)))
			Resize(array, index + 1);
		SetByteElement((byte*)array, elem, index, 116);
	}

	internal static unsafe void Resize(NORRIRA.Empsl.Runtime.cj* array, uint size)
	{
		ResizeBytes((byte*)array, size, 110u, 112, 116);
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
		ClearNoNeighborInfos((std.fj*)misc);
		ClearDetectedDefinedInfos((std.fk*)((nint)misc + 8));
		ClearDetectedUndefinedInfos((std.fl*)((nint)misc + 16));
	}

	/// <summary>
	/// Empties the set of no-neighbour infos: every node is freed and the head is linked to itself
	/// again as in ConstructEventGeneratorMisc.
	/// </summary>
	internal static unsafe void ClearNoNeighborInfos(std.fj* tree)
	{
		nint head = *(int*)tree;
		EraseFuTree(tree, (std.fu*)(*(int*)(head + 4)));
		ClearTreeHead((byte*)tree);
	}

	internal static unsafe void ClearDetectedDefinedInfos(std.fk* tree)
	{
		nint head = *(int*)tree;
		EraseFvTree(tree, (std.fv*)(*(int*)(head + 4)));
		ClearTreeHead((byte*)tree);
	}

	internal static unsafe void ClearDetectedUndefinedInfos(std.fl* tree)
	{
		nint head = *(int*)tree;
		EraseFwTree(tree, (std.fw*)(*(int*)(head + 4)));
		ClearTreeHead((byte*)tree);
	}

	/// <summary>
	/// After the nodes are freed: root, leftmost and rightmost are the head again and the count is
	/// 0.
	/// </summary>
	internal static unsafe void ClearTreeHead(byte* tree)
	{
		nint head = *(int*)tree;
		*(int*)(head + 0) = (int)head;
		*(int*)(head + 4) = (int)head;
		*(int*)(head + 8) = (int)head;
		*(int*)((nint)tree + 4) = 0;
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
				int channelIndex = FindPilotScanChannelIndex(misc, channel, scanStatus);
				// A result of -1 from FindPilotScanChannelIndex raises no event for that channel.
				// Any other result is narrowed to byte before GenerateMissingNeighborEvents gets
				// it.
				if (channelIndex != -1)
					GenerateMissingNeighborEvents(misc, timePosStatus, scanStatus, mainStatus, cellFileHandler, rEventSink, (byte)channelIndex);
			}
			entry += 1452;
		}
	}

	/// <summary>
	/// The slot (0 to 11) of the pilot scan whose channel, the ushort at 0 of its 1452-byte record
	/// with its flag byte at 2, is the given one, or -1. The first matching slot wins.
	/// </summary>
	internal static unsafe int FindPilotScanChannelIndex(LteEventGeneratorImpl_Misc* misc, ushort channel, norrira.lte.decoder.ScanStatus* scanStatus)
	{
		nint entry = (nint)scanStatus + 24044;
		for (int slot = 0; slot < 12; slot++)
		{
			if ((*(byte*)(entry + 2) & 4) == 0 && *(ushort*)entry == channel)
				return slot;
			entry += 1452;
		}
		return -1;
	}

	/// <summary>
	/// Missing-neighbour check of one scanned channel. The channel's first cell (the signal list at
	/// 20 of the record, 88 bytes per cell, PCI at 0 with its flag at 2, count at 1428) is the
	/// serving cell of the scan; each other cell detected on the channel must be one of its
	/// neighbours in the cell file. A cell that is not gives one event per unique info, which is
	/// kept in the Misc sets so it is not raised again until ResetMisc:
	/// - the serving cell is not in the cell file or has no neighbours there: "No Neighbor", kept
	///   at 0 as {EARFCN, serving PCI, detected PCI, serving cell index or -1};
	/// - the detected cell is in the cell file but not a neighbour: "Detected Defined", kept at 8
	///   as {EARFCN, serving PCI, detected PCI, detected cell index};
	/// - the detected cell is not in the cell file: "Detected Undefined", kept at 16 under
	///   {EARFCN, serving PCI, detected PCI, serving cell index} with the time it was raised.
	/// Every event carries EARFCN, serving PCI and detected PCI, and the time of TimePosStatus (the
	/// int at 88, flag at 92), 0 when absent.
	/// </summary>
	internal static unsafe void GenerateMissingNeighborEvents(LteEventGeneratorImpl_Misc* misc, norrira.decoder.TimePosStatus* timePosStatus, norrira.lte.decoder.ScanStatus* scanStatus, norrira.lte.decoder.MainStatus* mainStatus, LteCellFileHandler* cellFileHandler, NORRIRA.Empsl.Runtime.EventSink* rEventSink, byte channelIndex)
	{
		nint channel = (nint)scanStatus + 24044 + channelIndex * 1452;
		ushort earfcn = *(ushort*)channel;
		uint count = *(uint*)(channel + 1428);
		nint signals = channel + 20;
		if (count == 0 || (*(byte*)(signals + 2) & 4) != 0)
			return;
		uint time = ((*(byte*)((nint)timePosStatus + 92) & 4) == 0) ? (*(uint*)((nint)timePosStatus + 88)) : 0u;
		ushort servingPci = *(ushort*)signals;
		int servingCell = LteCellFileHandler.FindCell(cellFileHandler, earfcn, servingPci);
		bool noNeighbors = servingCell == -1 || LteCellFileHandler.GetNeighborCount(cellFileHandler, servingCell) == 0;
		// The list holds at most 16 cells.
		uint last = count < 16 ? count : 16;
		int* info = stackalloc int[4];
		for (uint i = 1; i < last; i++)
		{
			nint signal = signals + (int)(i * 88);
			ushort pci = *(ushort*)signal;
			if ((*(byte*)(signal + 2) & 4) != 0 || pci == servingPci)
				continue;
			info[0] = earfcn;
			info[1] = servingPci;
			info[2] = pci;
			if (noNeighbors)
			{
				info[3] = servingCell;
				if (InsertNoNeighborInfo((std.fj*)misc, (EventMissingNeighborNoNeighborUniqueInfo*)info))
					NORRIRA.Empsl.Runtime.EventSink.RaiseEvent(rEventSink, "LTE Missing Neighbor: No Neighbor", time, earfcn, servingPci, pci);
				continue;
			}
			int detectedCell = LteCellFileHandler.FindCell(cellFileHandler, earfcn, pci);
			if (detectedCell == -1)
			{
				info[3] = servingCell;
				if (InsertDetectedUndefinedInfo((std.fl*)((nint)misc + 16), (EventMissingNeighborDetectedDefinedUniqueInfo*)info, time))
					NORRIRA.Empsl.Runtime.EventSink.RaiseEvent(rEventSink, "LTE Missing Neighbor: Detected Undefined", time, earfcn, servingPci, pci);
			}
			else if (!LteCellFileHandler.IsNeighbor(cellFileHandler, servingCell, detectedCell))
			{
				info[3] = detectedCell;
				if (InsertDetectedDefinedInfo((std.fk*)((nint)misc + 8), (EventMissingNeighborDetectedDefinedUniqueInfo*)info))
					NORRIRA.Empsl.Runtime.EventSink.RaiseEvent(rEventSink, "LTE Missing Neighbor: Detected Defined", time, earfcn, servingPci, pci);
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InsertNoNeighborInfo(std.fj* tree, EventMissingNeighborNoNeighborUniqueInfo* info)
	{
		return InsertUniqueInfo<std.fu>((byte*)tree, (EventMissingNeighborDetectedDefinedUniqueInfo*)info, &AllocateFu) != null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InsertDetectedDefinedInfo(std.fk* tree, EventMissingNeighborDetectedDefinedUniqueInfo* info)
	{
		return InsertUniqueInfo<std.fv>((byte*)tree, info, &AllocateFv) != null;
	}

	/// <summary>
	/// Same as InsertDetectedDefinedInfo for the map at 16, whose 36-byte nodes keep the time of
	/// the event at 32, after the info.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InsertDetectedUndefinedInfo(std.fl* tree, EventMissingNeighborDetectedDefinedUniqueInfo* info, uint time)
	{
		byte* added = InsertUniqueInfo<std.fw>((byte*)tree, info, &AllocateFw);
		if (added != null)
			*(uint*)(added + 32) = time;
		return added != null;
	}

	/// <summary>
	/// Adds the info to the set at tree unless an equal one is there, in a node from allocate
	/// with the info at 16; returns that node, or null when the info was there. The descent orders
	/// by IsLess (the no-neighbour infos have the same four ints and order); the last node where
	/// it turned right is the greatest one not above the info, so the info is new unless that
	/// node is not below it either.
	/// </summary>
	internal static unsafe byte* InsertUniqueInfo<TNode>(byte* tree, EventMissingNeighborDetectedDefinedUniqueInfo* info, delegate*<uint, TNode*, TNode*> allocate) where TNode : unmanaged
	{
		nint head = *(int*)tree;
		nint parent = head;
		nint node = *(int*)(head + 4);
		nint notAbove = 0;
		bool addLeft = true;
		while (*(sbyte*)(node + 13) == 0)
		{
			parent = node;
			addLeft = IsLess(info, (EventMissingNeighborDetectedDefinedUniqueInfo*)(node + 16));
			if (!addLeft)
				notAbove = node;
			node = *(int*)(node + (addLeft ? 0 : 8));
		}
		if (notAbove != 0 && !IsLess((EventMissingNeighborDetectedDefinedUniqueInfo*)(notAbove + 16), info))
			return null;
		byte* added = (byte*)allocate(1u, null);
		*(EventMissingNeighborDetectedDefinedUniqueInfo*)(added + 16) = *info;
		LinkTreeNode(tree, (byte*)parent, addLeft, added);
		return added;
	}

	/// <summary>
	/// Links a new node below parent (as its left child when addLeft) and restores the red-black
	/// order. Node links: left 0, parent 4, right 8; color at 12 (0 red, 1 black); sentinel byte at
	/// 13. The head's links are root (4), leftmost (0) and rightmost (8); the count is at 4 of the
	/// tree.
	/// </summary>
	internal static unsafe void LinkTreeNode(byte* tree, byte* parent, bool addLeft, byte* node)
	{
		byte* head = *(byte**)tree;
		*(byte**)(node + 0) = head;
		*(byte**)(node + 4) = parent;
		*(byte**)(node + 8) = head;
		node[12] = 0;
		node[13] = 0;
		*(int*)(tree + 4) += 1;
		if (parent == head)
		{
			*(byte**)(head + 4) = node;
			*(byte**)(head + 0) = node;
			*(byte**)(head + 8) = node;
		}
		else if (addLeft)
		{
			*(byte**)(parent + 0) = node;
			if (parent == *(byte**)(head + 0))
				*(byte**)(head + 0) = node;
		}
		else
		{
			*(byte**)(parent + 8) = node;
			if (parent == *(byte**)(head + 8))
				*(byte**)(head + 8) = node;
		}
		byte* current = node;
		while ((*(byte**)(current + 4))[12] == 0)
		{
			byte* up = *(byte**)(current + 4);
			byte* grand = *(byte**)(up + 4);
			if (up == *(byte**)(grand + 0))
			{
				byte* uncle = *(byte**)(grand + 8);
				if (uncle[12] == 0)
				{
					up[12] = 1;
					uncle[12] = 1;
					grand[12] = 0;
					current = grand;
				}
				else
				{
					if (current == *(byte**)(up + 8))
					{
						current = up;
						RotateTreeLeft(head, current);
					}
					up = *(byte**)(current + 4);
					up[12] = 1;
					grand = *(byte**)(up + 4);
					grand[12] = 0;
					RotateTreeRight(head, grand);
				}
			}
			else
			{
				byte* uncle = *(byte**)(grand + 0);
				if (uncle[12] == 0)
				{
					up[12] = 1;
					uncle[12] = 1;
					grand[12] = 0;
					current = grand;
				}
				else
				{
					if (current == *(byte**)(up + 0))
					{
						current = up;
						RotateTreeRight(head, current);
					}
					up = *(byte**)(current + 4);
					up[12] = 1;
					grand = *(byte**)(up + 4);
					grand[12] = 0;
					RotateTreeLeft(head, grand);
				}
			}
		}
		(*(byte**)(head + 4))[12] = 1;
	}

	internal static unsafe void RotateTreeLeft(byte* head, byte* where)
	{
		byte* pivot = *(byte**)(where + 8);
		byte* inner = *(byte**)(pivot + 0);
		*(byte**)(where + 8) = inner;
		if (inner[13] == 0)
			*(byte**)(inner + 4) = where;
		byte* above = *(byte**)(where + 4);
		*(byte**)(pivot + 4) = above;
		if (where == *(byte**)(head + 4))
			*(byte**)(head + 4) = pivot;
		else if (where == *(byte**)(above + 0))
			*(byte**)(above + 0) = pivot;
		else
			*(byte**)(above + 8) = pivot;
		*(byte**)(pivot + 0) = where;
		*(byte**)(where + 4) = pivot;
	}

	internal static unsafe void RotateTreeRight(byte* head, byte* where)
	{
		byte* pivot = *(byte**)(where + 0);
		byte* inner = *(byte**)(pivot + 8);
		*(byte**)(where + 0) = inner;
		if (inner[13] == 0)
			*(byte**)(inner + 4) = where;
		byte* above = *(byte**)(where + 4);
		*(byte**)(pivot + 4) = above;
		if (where == *(byte**)(head + 4))
			*(byte**)(head + 4) = pivot;
		else if (where == *(byte**)(above + 8))
			*(byte**)(above + 8) = pivot;
		else
			*(byte**)(above + 0) = pivot;
		*(byte**)(pivot + 8) = where;
		*(byte**)(where + 4) = pivot;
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
		Commit((NORRIRA.Empsl.Runtime.ak*)status);
		Commit((NORRIRA.Empsl.Runtime.ax*)((nint)status + 2));
		Commit((NORRIRA.Empsl.Runtime.al*)((nint)status + 4));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 12));
		ClearOptionalArray((NORRIRA.Empsl.Runtime.er*)((nint)status + 16));
		ClearOptionalArray((NORRIRA.Empsl.Runtime.er*)((nint)status + 44));
	}

	internal static unsafe void ClearPdpContext(norrira.decoder.UmtsStatus_PdpContext* context)
	{
		ClearOptionalValue((NORRIRA.Empsl.Runtime.et*)context);
		Commit((NORRIRA.Empsl.Runtime.eu*)((nint)context + 18));
		Commit((NORRIRA.Empsl.Runtime.ev*)((nint)context + 24));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)context + 42));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)context + 44));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)context + 46));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)context + 44));
	}

	/// <summary>
	/// Commit of the four address bytes, whose flag follows them at 4: with bit 8 set the value is
	/// marked absent (bits 4 and 2, unless bit 4 is already set) and bit 8 is dropped. Bit 2 is
	/// dropped on both paths, as in ClearOptionalValue.
	/// </summary>
	internal static unsafe void Commit(NORRIRA.Empsl.Runtime.eu* value)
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
	/// Same commit as Commit(eu*) for the 16-byte IPv6 address, with its flag at 16.
	/// </summary>
	internal static unsafe void Commit(NORRIRA.Empsl.Runtime.ev* value)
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
		Invalidate((NORRIRA.Empsl.Runtime.ak*)status);
		Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)status + 2));
		Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)status + 4));
		Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)status + 6));
		Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)status + 8));
		Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)status + 10));
		Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)status + 12));
		Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)status + 14));
		Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)status + 16));
		Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)status + 18));
		Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)status + 20));
		Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)status + 22));
		Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)status + 24));
		Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)status + 26));
		SetByteValue((NORRIRA.Empsl.Runtime.ak*)((nint)status + 72), 0);
		Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)status + 74));
		Invalidate((NORRIRA.Empsl.Runtime.au*)((nint)status + 116));
		Invalidate((NORRIRA.Empsl.Runtime.au*)((nint)status + 120));
		Invalidate((NORRIRA.Empsl.Runtime.am*)((nint)status + 124));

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
		Commit((NORRIRA.Empsl.Runtime.ak*)status);
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 2));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 4));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 6));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 8));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 10));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 12));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 14));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 16));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 18));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 20));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 22));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 24));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 26));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 72));
		Commit((NORRIRA.Empsl.Runtime.ak*)((nint)status + 74));
		Commit((NORRIRA.Empsl.Runtime.au*)((nint)status + 116));
		Commit((NORRIRA.Empsl.Runtime.au*)((nint)status + 120));
		Commit((NORRIRA.Empsl.Runtime.am*)((nint)status + 124));
		Commit((NORRIRA.Empsl.Runtime.StatusList32*)((nint)status + 132));
		Commit((NORRIRA.Empsl.Runtime.cm*)((nint)status + 164));
		CommitCountedList((byte*)((nint)status + 252), 240);
		Commit((NORRIRA.Empsl.Runtime.StatusList32*)((nint)status + 500));
		ClearOptionalArray((NORRIRA.Empsl.Runtime.es*)((nint)status + 532));
		CommitCountedList((byte*)((nint)status + 612), 2560);
		// The same array goes through CommitElements(fb*) and then Commit(fb*), in that order.
		NORRIRA.Empsl.Runtime.fb* lastArray = (NORRIRA.Empsl.Runtime.fb*)((nint)status + 3180);
		CommitElements(lastArray);
		Commit(lastArray);
		ClearSpeechStatus((norrira.decoder.SpeechStatus*)((nint)status + 4816));
	}

	/// <summary>
	/// The commit rule of Commit(StatusList32*) and Commit(cm*) for a list whose count sits at
	/// countOffset and its flags 4 bytes later: with bit 8 set, the list is emptied (flags |= 6
	/// unless bit 4 is set, count 0, the items are not erased) and bit 8 is dropped; otherwise only
	/// bit 2 is cleared and the count is kept. ClearUmtsSharedStatus uses it for the list of 60
	/// four-byte items (count at 240) and the 32 test-code entries of 80 bytes (count at 2560).
	/// </summary>
	internal static unsafe void CommitCountedList(byte* list, int countOffset)
	{
		byte* flags = list + countOffset + 4;
		if ((*flags & 8) != 0)
		{
			if ((*flags & 4) == 0) *flags |= 6;
			*(int*)(list + countOffset) = 0;
			*flags &= 247;
		}
		else
		{
			*flags &= 253;
		}
	}

	/// <summary>
	/// Commits each of the first count PDP contexts (148 bytes apart) through ClearPdpContext. The
	/// count at 1628 is reread on every pass; the list flags are left to Commit(fb*).
	/// </summary>
	internal static unsafe void CommitElements(NORRIRA.Empsl.Runtime.fb* array)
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
	internal static unsafe void Commit(NORRIRA.Empsl.Runtime.fb* array)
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
		AssignCharArray(plmn, (NORRIRA.Empsl.Runtime.cp*)((nint)status + 100));
	}

	/// <summary>
	/// Assigns the array's count chars to the string through AssignChars. An array with bit 4 of
	/// its flag at 12 is absent and gives an empty string.
	/// </summary>
	internal static unsafe void AssignCharArray(std.ap* plmn, NORRIRA.Empsl.Runtime.cp* array)
	{
		uint count = (*(byte*)((nint)array + 12) & 4) != 0 ? 0u : (uint)(*(int*)((nint)array + 8));
		AssignChars(plmn, (sbyte*)array, count);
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
