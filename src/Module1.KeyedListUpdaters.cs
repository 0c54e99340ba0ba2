using System;
using Runtime = NORRIRA.Empsl.Runtime;
using DataModel = NORRIRA.DataModel;

using InformationElement = NORRIRA.InformationElement;

internal partial class Module1
{
	/// <summary>
	/// Each updater writes one field into MainStatus at a fixed byte offset, then sets the two
	/// bytes of l to 0 and 1. Nothing checks the offsets, so they must match the native layout
	/// exactly.
	/// </summary>
	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsMacHarqMaximumNumberOfTransmissions(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetUShortFromElement(ie, (Runtime.aw*) ((byte*) status + 11972));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// The element's integer is narrowed to the ushort at the field with 2 in the flag byte at +2.
	/// An element without a value marks the field absent through Invalidate(aw*).
	/// </summary>
	internal static unsafe void SetUShortFromElement(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.aw* field)
	{
		process_InformationElementUintValue(ie, field);
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsPmchDecodingSuccessRate(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetFloatFromElement(ie, (Runtime.al*) ((byte*) status + 17400));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// The element's value is narrowed to the float at the field with 2 in the flag byte at +4.
	/// An element without a value marks the field absent through Invalidate(al*).
	/// </summary>
	internal static unsafe void SetFloatFromElement(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.al* field)
	{
		process_InformationElementFloatValue(ie, field);
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsPuschP0Nominal(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetSByteFromElement(ie, (Runtime.ax*) ((byte*) status + 17432));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// The element's integer is narrowed to the signed byte at the field with 2 in the flag byte at
	/// +1. An element without a value marks the field absent through Invalidate(ax*).
	/// </summary>
	internal static unsafe void SetSByteFromElement(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.ax* field)
	{
		int? value = ie.ToInt32();
		if (value.HasValue)
		{
			*(sbyte*) field = (sbyte) value.Value;
			*((sbyte*) field + 1) = 2;
		}
		else
		{
			Invalidate(field);
		}
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsPuschAlpha(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetFloatFromElement(ie, (Runtime.al*) ((byte*) status + 17436));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsPssPeakPosition(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillUShortList15(ie, (Runtime.bt*) ((byte*) status + 17444), 0, 1, DataModel.Unit.TimeSlotIndex);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// List filler for up to 15 ushorts (count at 32, flag at 36).
	/// </summary>
	internal static unsafe void FillUShortList15(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.bt* list, int missing, int firstKey, DataModel.Unit unit)
	{
		fillKeyedList(ie, (byte*) list, 15, (int*) ((byte*) list + 32), firstKey, unit, true, missing, &storeUShort);
	}

	/// <summary>
	/// The one rule of the keyed list fillers. Entry i takes the element's value at key firstKey +
	/// i, read through ToInt32(key, unit) when integral is set, else through ToDouble(key, unit),
	/// for at most capacity entries. The count runs to the last key that has a value, the list flag
	/// (the byte 4 past the count) becomes changed and present, and store writes each entry up to
	/// the count, with missing for a key without a value. An element out of context marks the list
	/// absent (flag | 6 unless bit 4 is set) and sets the count to 0.
	/// </summary>
	internal static unsafe void fillKeyedList(NORRIRA.Domain.Refinement.InformationElement ie, byte* list, int capacity, int* count, int firstKey, DataModel.Unit unit, bool integral, double missing, delegate*<byte*, int, double?, double, void> store)
	{
		double? value(int i) => integral ? ie.ToInt32(firstKey + i, unit) : ie.ToDouble(firstKey + i, unit);
		byte* flag = (byte*) (count + 1);
		if (ie.InContext)
		{
			int n = 0;
			for (int i = 0; i < capacity; i++)
			{
				if (value(i).HasValue)
				{
					n = i + 1;
				}
			}
			*count = n;
			*flag = (byte) ((*flag & 249) | 2);
			for (int i = 0; i < n; i++)
			{
				store(list, i, value(i), missing);
			}
		}
		else
		{
			if ((*flag & 4) == 0)
			{
				*flag = (byte) (*flag | 6);
			}
			*count = 0;
		}
	}

	/// <summary>
	/// Entry writers of fillKeyedList. Entry i of a list of ushorts, floats, signed bytes or bytes
	/// takes the value, or missing.
	/// </summary>
	internal static unsafe void storeUShort(byte* list, int i, double? value, double missing) => ((ushort*) list)[i] = (ushort) (int) (value ?? missing);
	internal static unsafe void storeFloat(byte* list, int i, double? value, double missing) => ((float*) list)[i] = (float) (value ?? missing);
	internal static unsafe void storeSByte(byte* list, int i, double? value, double missing) => ((sbyte*) list)[i] = (sbyte) (value ?? missing);
	internal static unsafe void storeByte(byte* list, int i, double? value, double missing) => list[i] = (byte) (int) (value ?? missing);

	/// <summary>
	/// Entry i of a list of slots (a byte, float, int or double followed by its flag byte; slots 2,
	/// 8, 8 and 16 bytes apart) takes the value with flag 2, or is marked absent through
	/// Invalidate(ak*), Invalidate(al*) or Invalidate(at*).
	/// </summary>
	internal static unsafe void storeByteSlot(byte* list, int i, double? value, double missing)
	{
		byte* slot = list + i * 2;
		if (value.HasValue)
		{
			*slot = (byte) (int) value.Value;
			slot[1] = 2;
		}
		else
		{
			Invalidate((Runtime.ak*) slot);
		}
	}

	internal static unsafe void storeFloatSlot(byte* list, int i, double? value, double missing)
	{
		byte* slot = list + i * 8;
		if (value.HasValue)
		{
			*(float*) slot = (float) value.Value;
			slot[4] = 2;
		}
		else
		{
			Invalidate((Runtime.al*) slot);
		}
	}

	internal static unsafe void storeIntSlot(byte* list, int i, double? value, double missing)
	{
		byte* slot = list + i * 8;
		if (value.HasValue)
		{
			*(int*) slot = (int) value.Value;
			slot[4] = 2;
		}
		else
		{
			Invalidate((Runtime.al*) slot);
		}
	}

	internal static unsafe void storeDoubleSlot(byte* list, int i, double? value, double missing)
	{
		byte* slot = list + i * 16;
		if (value.HasValue)
		{
			*(double*) slot = value.Value;
			slot[8] = 2;
		}
		else
		{
			Invalidate((Runtime.at*) slot);
		}
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsPssPeakPower(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillFloatList15(ie, (Runtime.cn*) ((byte*) status + 17484), 0.0, 1, DataModel.Unit.Decibel);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// List filler for up to 15 floats (count at 64, flag at 68).
	/// </summary>
	internal static unsafe void FillFloatList15(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.cn* list, double missing, int firstKey, DataModel.Unit unit)
	{
		fillKeyedList(ie, (byte*) list, 15, (int*) ((byte*) list + 64), firstKey, unit, false, missing, &storeFloat);
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsSssDetectedCellEarfcn(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillUShortList15(ie, (Runtime.bt*) ((byte*) status + 17804), 0, 1, DataModel.Unit.Integer);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsSssDetectedCellIdentity(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillUShortList15(ie, (Runtime.bt*) ((byte*) status + 17844), 0, 1, DataModel.Unit.Integer);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsSssDetectedCellPower(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillFloatList15(ie, (Runtime.cn*) ((byte*) status + 17884), 0.0, 1, DataModel.Unit.Decibel);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateChannelQualityIndicatorCodeword0Average(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		// The CQI fields are 12 bytes apart, from 144 to 204. A new field in this run has to keep
		// that spacing.
		FillByteSlotList1(ie, (Runtime.bi*) ((byte*) status + 144), 1, DataModel.Unit.Integer);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// List filler for one byte slot (count at 4, flag at 8).
	/// </summary>
	internal static unsafe void FillByteSlotList1(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.bi* list, int firstKey, DataModel.Unit unit)
	{
		fillKeyedList(ie, (byte*) list, 1, (int*) ((byte*) list + 4), firstKey, unit, true, 0.0, &storeByteSlot);
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateChannelQualityIndicatorCodeword1Average(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillByteSlotList1(ie, (Runtime.bi*) ((byte*) status + 156), 1, DataModel.Unit.Integer);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateChannelQualityIndicatorRank1CodeWord0(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillByteSlotList1(ie, (Runtime.bi*) ((byte*) status + 168), 1, DataModel.Unit.Integer);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateChannelQualityIndicatorRank2CodeWord0(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillByteSlotList1(ie, (Runtime.bi*) ((byte*) status + 180), 1, DataModel.Unit.Integer);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateChannelQualityIndicatorRank1CodeWord0Average(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillByteSlotList1(ie, (Runtime.bi*) ((byte*) status + 192), 1, DataModel.Unit.Integer);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateChannelQualityIndicatorRank2CodeWord0Average(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillByteSlotList1(ie, (Runtime.bi*) ((byte*) status + 204), 1, DataModel.Unit.Integer);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsSignalToNoiseRatioRank1(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetFloatFromElement(ie, (Runtime.al*) ((byte*) status + 552));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsSignalToNoiseRatioRank2(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		// Unlike rank 1, which goes through SetFloatFromElement, rank 2 goes through
		// FillFloatSlotList1 with 0 and Decibel.
		FillFloatSlotList1(ie, (Runtime.bh*) ((byte*) status + 560), 0, DataModel.Unit.Decibel);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// List filler for one float slot (count at 16, flag at 20).
	/// </summary>
	internal static unsafe void FillFloatSlotList1(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.bh* list, int firstKey, DataModel.Unit unit)
	{
		fillKeyedList(ie, (byte*) list, 1, (int*) ((byte*) list + 16), firstKey, unit, false, 0.0, &storeFloatSlot);
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsUeAverageTransmitPower(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetFloatFromElement(ie, (Runtime.al*) ((byte*) status + 4));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsUePucchTransmitPower(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetFloatFromElement(ie, (Runtime.al*) ((byte*) status + 12));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsUePuschTransmitPower(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetFloatFromElement(ie, (Runtime.al*) ((byte*) status + 20));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsServingCellTotalRsPower(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetFloatFromElement(ie, (Runtime.al*) ((byte*) status + 28));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsServingCellSinrDrs(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetFloatFromElement(ie, (Runtime.al*) ((byte*) status + 16716));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsAnrIntrafrequencyLteActivated(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillCharList15(ie, (Runtime.ck*) ((byte*) status + 17148));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// As FillCharList30, for a list of up to 15 characters (count at 16, flag at 20).
	/// </summary>
	internal static unsafe void FillCharList15(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.ck* list)
	{
		if (ie.InContext)
		{
			*(int*) ((byte*) list + 16) = 0;
			*((byte*) list + 20) = (byte) ((*((byte*) list + 20) & 249) | 2);
			foreach (char c in ie.ToString())
			{
				sbyte character = (sbyte) c;
				InsertAt(list, &character, -1);
			}
		}
		else
		{
			byte flags = *((byte*) list + 20);
			if ((flags & 4) == 0)
			{
				*((byte*) list + 20) = (byte) (flags | 6);
			}
			*(int*) ((byte*) list + 16) = 0;
		}
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsAnrLteConfigured(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillCharList5(ie, (Runtime.cl*) ((byte*) status + 17172));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// As FillCharList30, for a list of up to 5 characters (count at 8, flag at 12).
	/// </summary>
	internal static unsafe void FillCharList5(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.cl* list)
	{
		if (ie.InContext)
		{
			*(int*) ((byte*) list + 8) = 0;
			*((byte*) list + 12) = (byte) ((*((byte*) list + 12) & 249) | 2);
			foreach (char c in ie.ToString())
			{
				sbyte character = (sbyte) c;
				InsertAt(list, &character, -1);
			}
		}
		else
		{
			byte flags = *((byte*) list + 12);
			if ((flags & 4) == 0)
			{
				*((byte*) list + 12) = (byte) (flags | 6);
			}
			*(int*) ((byte*) list + 8) = 0;
		}
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsAnrReportedCell(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillCharList30(ie, (Runtime.ci*) ((byte*) status + 17188));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// Copies the element's text into a character list of up to 30 (count at 32, flag at 36),
	/// one character at a time through InsertAt, which drops what does not fit. An element out of
	/// context marks the list absent and empties it. FillCharList15, FillCharList5, FillCharList80
	/// and FillCharList8 do the same for their lists.
	/// </summary>
	internal static unsafe void FillCharList30(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.ci* list)
	{
		if (ie.InContext)
		{
			*(int*) ((byte*) list + 32) = 0;
			*((byte*) list + 36) = (byte) ((*((byte*) list + 36) & 249) | 2);
			foreach (char c in ie.ToString())
			{
				sbyte character = (sbyte) c;
				InsertAt(list, &character, -1);
			}
		}
		else
		{
			byte flags = *((byte*) list + 36);
			if ((flags & 4) == 0)
			{
				*((byte*) list + 36) = (byte) (flags | 6);
			}
			*(int*) ((byte*) list + 32) = 0;
		}
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsAnrReportedCgi(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillCharList80(ie, (Runtime.cm*) ((byte*) status + 17228));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// As FillCharList30, for a list of up to 80 characters (count at 80, flag at 84).
	/// </summary>
	internal static unsafe void FillCharList80(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.cm* list)
	{
		if (ie.InContext)
		{
			*(int*) ((byte*) list + 80) = 0;
			*((byte*) list + 84) = (byte) ((*((byte*) list + 84) & 249) | 2);
			foreach (char c in ie.ToString())
			{
				sbyte character = (sbyte) c;
				InsertAt(list, &character, -1);
			}
		}
		else
		{
			byte flags = *((byte*) list + 84);
			if ((flags & 4) == 0)
			{
				*((byte*) list + 84) = (byte) (flags | 6);
			}
			*(int*) ((byte*) list + 80) = 0;
		}
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsServingCellCount(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetByteFromElement(ie, (Runtime.ak*) ((byte*) status + 15840));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// The element's integer is narrowed to the byte at the field with 2 in the flag byte at +1.
	/// An element without a value marks the field absent through Invalidate(ak*).
	/// </summary>
	internal static unsafe void SetByteFromElement(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.ak* field)
	{
		process_InformationElementIntValue(ie, field);
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsCellBarredCellIdentity(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetUShortFromElement(ie, (Runtime.aw*) ((byte*) status + 19060));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsCellBarredEarfcn(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetUShortFromElement(ie, (Runtime.aw*) ((byte*) status + 19064));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsCellBarredIndicator(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillCharList8(ie, (Runtime.cp*) ((byte*) status + 19068));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// As FillCharList30, for a list of up to 8 characters (count at 8, flag at 12).
	/// </summary>
	internal static unsafe void FillCharList8(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.cp* list)
	{
		if (ie.InContext)
		{
			*(int*) ((byte*) list + 8) = 0;
			*((byte*) list + 12) = (byte) ((*((byte*) list + 12) & 249) | 2);
			foreach (char c in ie.ToString())
			{
				sbyte character = (sbyte) c;
				InsertAt(list, &character, -1);
			}
		}
		else
		{
			byte flags = *((byte*) list + 12);
			if ((flags & 4) == 0)
			{
				*((byte*) list + 12) = (byte) (flags | 6);
			}
			*(int*) ((byte*) list + 8) = 0;
		}
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsPdschSignalToNoiseRatio(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		// PDSCH SNR is the only field here written through FillDoubleSlotList1 and cq, at 19088.
		FillDoubleSlotList1(ie, (Runtime.cq*) ((byte*) status + 19088), 1, DataModel.Unit.Decibel);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// List filler for one double slot (count at 32, flag at 36).
	/// </summary>
	internal static unsafe void FillDoubleSlotList1(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.cq* list, int firstKey, DataModel.Unit unit)
	{
		fillKeyedList(ie, (byte*) list, 1, (int*) ((byte*) list + 32), firstKey, unit, false, 0.0, &storeDoubleSlot);
	}

	/// <summary>
	/// Maps a paired band to the decoder's Band by comparing descriptor identities one by one. Any
	/// identity not listed here returns Band.Invalid. The first match wins.
	/// </summary>
	internal static Band MapFrequencyBand(NORRIRA.Business.PairedBand band)
	{
		Band band2 = Band.Invalid;
		if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand1)
		{
			band2 = Band.Band1;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand2)
		{
			band2 = Band.Band2;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand3)
		{
			band2 = Band.Band3;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand4)
		{
			band2 = Band.Band4;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand5)
		{
			band2 = Band.Band5;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand6)
		{
			band2 = Band.Band6;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand7)
		{
			band2 = Band.Band7;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand8)
		{
			band2 = Band.Band8;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand9)
		{
			band2 = Band.Band9;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand10)
		{
			band2 = Band.Band10;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand11)
		{
			band2 = Band.Band11;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand13)
		{
			band2 = Band.Band13;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand14)
		{
			band2 = Band.Band14;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand33)
		{
			band2 = Band.Band33;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand34)
		{
			band2 = Band.Band34;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand35)
		{
			band2 = Band.Band35;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand36)
		{
			band2 = Band.Band36;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand37)
		{
			band2 = Band.Band37;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand38)
		{
			band2 = Band.Band38;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand39)
		{
			band2 = Band.Band39;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand40)
		{
			band2 = Band.Band40;
		}
		else if (((NORRIRA.Business.UniqueDescriptor) ((NORRIRA.Business.Band) band).Descriptor).Identity == NORRIRA.Business.Lte.IdentityBand41)
		{
			band2 = Band.Band41;
		}
		return band2;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateServingMobileCountryCode(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		// These identity fields sit at 10412, 10418, 10422 and 10426. Their offset order does not
		// follow the order of the methods: MNC comes before MCC.
		SetUShortFromElement(ie, (Runtime.aw*) ((byte*) status + 10422));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateServingMobileNetworkCode(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetUShortFromElement(ie, (Runtime.aw*) ((byte*) status + 10418));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsServingCellTrackingAreaCode(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetUShortFromElement(ie, (Runtime.aw*) ((byte*) status + 10426));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsServingCellUplinkEarfcn(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetUShortFromElement(ie, (Runtime.aw*) ((byte*) status + 10412));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// A valid element stores the mapped band as a 64-bit value at 10440 and sets the byte at 10448
	/// to 2. An invalid element hands the field to Invalidate instead.
	/// </summary>
	internal static unsafe empslutil.StatusUpdaterReturnValue* updateFrequencyBand(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
	{
		InformationElement.FrequencyBand frequencyBand = (InformationElement.FrequencyBand) _ie;
		if (((NORRIRA.Domain.Refinement.InformationElement) frequencyBand).IsValid())
		{
			Band band = MapFrequencyBand(frequencyBand.Value);
			// A band that is valid but has no mapping writes nothing and does not call Invalidate.
			// The field at 10440 keeps its earlier contents.
			if (band != Band.Invalid)
			{
				*(long*) ((byte*) status + 10440) = (int) band;
				*((sbyte*) status + 10448) = 2;
			}
		}
		else
		{
			Invalidate((Runtime.StatusStructure*) ((byte*) status + 10440));
		}
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsServingCellDownlinkFrequency(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillFloatSlotList1(ie, (Runtime.bh*) ((byte*) status + 10464), 1, DataModel.Unit.MegaHertz);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsServingCellType(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		FillByteList1(ie, (Runtime.gq*) ((byte*) status + 1052), 1, DataModel.Unit.Integer);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// List filler for one plain byte (count at 4, flag at 8).
	/// </summary>
	internal static unsafe void FillByteList1(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.gq* list, int firstKey, DataModel.Unit unit)
	{
		fillKeyedList(ie, (byte*) list, 1, (int*) ((byte*) list + 4), firstKey, unit, true, 0.0, &storeByte);
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsMcchConfigured(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		// The ak fields here take two bytes each: a value byte and a marker byte, as the RRC state
		// updater shows. That is why MCCH configured and area type sit at 17388 and 17390.
		SetByteFromElement(ie, (Runtime.ak*) ((byte*) status + 17388));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsEmbmsAreaType(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
	{
		SetByteFromElement(ie, (Runtime.ak*) ((byte*) status + 17390));
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// The state is written as one signed byte at 10560, with 2 in the marker byte at 10561. An
	/// invalid element passes the same two-byte field to Invalidate(ak*).
	/// </summary>
	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsRrcState(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
	{
		InformationElement.EpsRrcState epsRrcState = (InformationElement.EpsRrcState) _ie;
		// The enum value is narrowed to sbyte. Only values from -128 to 127 are stored unchanged.
		if (((NORRIRA.Domain.Refinement.InformationElement) epsRrcState).IsValid())
		{
			*((sbyte*) status + 10560) = (sbyte) epsRrcState.Value;
			*((sbyte*) status + 10561) = 2;
		}
		else
		{
			Invalidate((Runtime.ak*) ((byte*) status + 10560));
		}
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// This follows the same pattern as the RRC state, with the value at 14040 and the marker at
	/// 14041.
	/// </summary>
	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsMmState(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
	{
		InformationElement.EpsMmState epsMmState = (InformationElement.EpsMmState) _ie;
		if (((NORRIRA.Domain.Refinement.InformationElement) epsMmState).IsValid())
		{
			*((sbyte*) status + 14040) = (sbyte) epsMmState.Value;
			*((sbyte*) status + 14041) = 2;
		}
		else
		{
			Invalidate((Runtime.ak*) ((byte*) status + 14040));
		}
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// Unlike the other updaters, this one leaves the first byte of l at 1 and the second at 0. It
	/// is also the only one here that takes a ScanStatus. Its enhanced power scan block starts at
	/// byte 69740.
	/// </summary>
	internal static unsafe empslutil.StatusUpdaterReturnValue* updateEpsEnhancedPowerScan(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.ScanStatus* status)
	{
		InformationElement.EpsEnhancedPowerScan epsEnhancedPowerScan = (InformationElement.EpsEnhancedPowerScan) _ie;
		norrira.lte.decoder.ScanStatus* ptr;
		// This branch is chosen by InContext, not IsValid. An element that is in context but
		// invalid still goes down this path.
		if (((NORRIRA.Domain.Refinement.InformationElement) epsEnhancedPowerScan).InContext)
		{
			ptr = (norrira.lte.decoder.ScanStatus*) ((byte*) status + 69740);
			// ResetEnhancedPowerScan runs on the block before any field is written, in both
			// branches. Any later write therefore lands on top of whatever ResetEnhancedPowerScan
			// leaves.
			ResetEnhancedPowerScan((norrira.lte.decoder.EnhancedPowerScan*) ptr);
			// Hertz arrives as a long but is stored as a float, which holds only 24 significant
			// bits. For example, 2,110,000,001 Hz is stored as a multiple of 128 Hz, within 64 Hz
			// of the input.
			long value = epsEnhancedPowerScan.Value.MinimumFrequency.Hertz.Value;
			*(float*) ptr = (float) value;
			*((sbyte*) ptr + 4) = 2;
			// The frequency step is stored the same way: a float at 69748, with the byte after it
			// set to 2.
			long value2 = epsEnhancedPowerScan.Value.FrequencyStep.Hertz.Value;
			*(float*) ((byte*) status + 69748) = (float) value2;
			*((sbyte*) status + 69752) = 2;
			// The point array at 69756 gets its size from Count before the loop. Each later
			// GetElementAt index i is below that Count.
			ResizeEnhancedPowerScanPoints((Runtime.em*) ((byte*) status + 69756), (uint) epsEnhancedPowerScan.Value.DataPoints.Count);
			for (int i = 0; i < epsEnhancedPowerScan.Value.DataPoints.Count; i++)
			{
				// An invalid point is written as -15000, which reads as -150.00 dBm on the same
				// hundredths scale. It keeps its index, so the array stays aligned with
				// DataPoints.
				if (epsEnhancedPowerScan.Value.DataPoints[i].IsValid)
				{
					double? power = epsEnhancedPowerScan.Value.DataPoints[i].ToDouble(DataModel.Unit.DeciBelmW);
					// Points are stored as hundredths of a dBm, rounded half away from zero, in a
					// short. For example, -87.456 dBm gives -8745.6, then -8746.1, truncated to
					// -8746. A value of 12.345 gives 1234.5, then 1235.0, stored as 1235. Results
					// outside -32768..32767 are narrowed from int to short without a range check.
					double hundredths = power.Value * 100.0;
					*GetElementAt((Runtime.em*) ((byte*) status + 69756), (uint) i) = (short) (int) ((hundredths <= 0.0) ? (hundredths - 0.5) : (hundredths + 0.5));
				}
				else
				{
					*GetElementAt((Runtime.em*) ((byte*) status + 69756), (uint) i) = -15000;
				}
			}
		}
		else
		{
			// When the element is out of context, only ResetEnhancedPowerScan is run on the block.
			// The frequencies, the step and the points are not written.
			ptr = (norrira.lte.decoder.ScanStatus*) ((byte*) status + 69740);
			ResetEnhancedPowerScan((norrira.lte.decoder.EnhancedPowerScan*) ptr);
		}
		*(sbyte*) l = 1;
		*((sbyte*) l + 1) = 0;
		return l;
	}

	/// <summary>
	/// Sets the point count of the list at 69756 (shorts, count at 5120, flag at 5124) the way
	/// Resize does for the float lists: a size above 2560 (the 2559 points and the spare slot) or
	/// equal to the current count is ignored, growing zeroes the new points, and the flag loses 4
	/// and gains 2.
	/// </summary>
	internal static unsafe void ResizeEnhancedPowerScanPoints(Runtime.em* list, uint size)
	{
		uint count = (uint) (*(int*) ((byte*) list + 5120));
		if (count != size && size <= 2560u)
		{
			for (uint i = count; i < size; i++)
			{
				*(short*) ((byte*) list + i * 2) = 0;
			}
			*((byte*) list + 5124) = (byte) ((*((byte*) list + 5124) & 249) | 2);
			*(int*) ((byte*) list + 5120) = (int) size;
		}
	}

	/// <summary>
	/// This updater works on an InterSystemGsmNeighborStatus rather than MainStatus. The ARFCN sits
	/// at offset 0 and is passed -1.
	/// </summary>
	internal static unsafe empslutil.StatusUpdaterReturnValue* updateIntersystemGsmNeighborArfcn(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, InterSystemGsmNeighborStatus* status)
	{
		FillUShortList31(ie, (Runtime.bs*) status, -1, 1, DataModel.Unit.Integer);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// List filler for up to 31 ushorts (count at 64, flag at 68).
	/// </summary>
	internal static unsafe void FillUShortList31(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.bs* list, int missing, int firstKey, DataModel.Unit unit)
	{
		fillKeyedList(ie, (byte*) list, 31, (int*) ((byte*) list + 64), firstKey, unit, true, missing, &storeUShort);
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateIntersystemGsmNeighborBsic(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, InterSystemGsmNeighborStatus* status)
	{
		FillByteSlotList31(ie, (Runtime.br*) ((byte*) status + 72), 1, DataModel.Unit.Integer);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// List filler for up to 31 byte slots (count at 64, flag at 68).
	/// </summary>
	internal static unsafe void FillByteSlotList31(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.br* list, int firstKey, DataModel.Unit unit)
	{
		fillKeyedList(ie, (byte*) list, 31, (int*) ((byte*) list + 64), firstKey, unit, true, 0.0, &storeByteSlot);
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateIntersystemGsmNeighborSignalStrength(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, InterSystemGsmNeighborStatus* status)
	{
		// The signal strength is written at 144 with -127.0 dBm passed alongside it.
		FillSByteList31(ie, (Runtime.av*) ((byte*) status + 144), -127.0, 1, DataModel.Unit.DeciBelmW);
		// SortInterSystemGsmNeighborsByRssi runs after the signal strength has been written. Moving
		// the call above FillSByteList31 would make it run before the new value is in place.
		SortInterSystemGsmNeighborsByRssi(status);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}

	/// <summary>
	/// Orders the GSM neighbours by signal strength. The index bytes at 184 (one per neighbour,
	/// after the signal strength list, which ends at 181) get 0 to count - 1 for the count of the
	/// signal strength list at 144, and are then stable-sorted by StableSortGsmNeighborsByRssi with
	/// the RSSI comparer, which holds the record's address. With at most 31 neighbours
	/// StableSortGsmNeighborsByRssi never reaches the temporary buffer, so it stays empty and
	/// DestroyTempBuffer has nothing to free.
	/// </summary>
	internal static unsafe void SortInterSystemGsmNeighborsByRssi(InterSystemGsmNeighborStatus* status)
	{
		byte* order = (byte*) status + 184;
		uint count = (uint) (*(int*) ((byte*) status + 144 + 32));
		for (uint i = 0u; i < count; i++)
		{
			order[i] = (byte) i;
		}
		norrira.lte.decoder.CompareInterSystemGsmNeighborByRssi pred;
		*(InterSystemGsmNeighborStatus**) &pred = status;
		Runtime.cv tempbuf = default(Runtime.cv);
		StableSortGsmNeighborsByRssi(order, order + count, (int) count, &tempbuf, pred);
		DestroyTempBuffer(&tempbuf);
	}

	/// <summary>
	/// List filler for up to 31 signed bytes (count at 32, flag at 36).
	/// </summary>
	internal static unsafe void FillSByteList31(NORRIRA.Domain.Refinement.InformationElement ie, Runtime.av* list, double missing, int firstKey, DataModel.Unit unit)
	{
		fillKeyedList(ie, (byte*) list, 31, (int*) ((byte*) list + 32), firstKey, unit, false, missing, &storeSByte);
	}

	internal static unsafe empslutil.StatusUpdaterReturnValue* updateIntersystemTdscdmaNeighborUarfcn(empslutil.StatusUpdaterReturnValue* l, NORRIRA.Domain.Refinement.InformationElement ie, InterSystemTdscdmaNeighborStatus* status)
	{
		// The UARFCN sits at offset 0 of the TD-SCDMA neighbour record and is passed -1.
		FillUShortList15(ie, (Runtime.bt*) status, -1, 1, DataModel.Unit.Integer);
		*(sbyte*) l = 0;
		*((sbyte*) l + 1) = 1;
		return l;
	}
}
