/*
 * Turns decoded Qualcomm LTE diagnostic messages into updates of a shared MainStatus block in
 * unmanaged memory. Each Update handler casts the message to one type and decodes it. It then
 * writes fields into MainStatus at fixed byte offsets through small setters and reports in the
 * two-byte StatusUpdaterReturnValue whether anything changed. The float helpers at the top store a
 * value with a flag byte and return whether the write changed the slot, so handlers can OR those
 * results together. CreateStatusUpdater allocates the per-updater block that the RLC and PDCP
 * handlers pass on, and DestroyStatusUpdater frees it.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NORRIRA.Empsl.Runtime;
using System.Collections.Generic;
using norrira.lte.decoder;
using norrira.decoder;
using empslutil;

internal unsafe partial class Module1
{
	/// <summary>
	/// A FloatValue holds the float at offset 0 and a flag byte at offset 4, where bit 0x04 marks
	/// the slot as empty. The method returns true only when the slot changes. For example, with 5.0
	/// and flags 2 stored, a new -10.5 is written and gives true, and the same -10.5 again gives
	/// false. A missing value then sets flags to 6 and gives true, and a second missing value gives
	/// false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool UpdateRsrq(FloatValue* statusValue, NORRIRA.Decoder.Messages.Qualcomm.IeQualcommLteInstantaneousRsrq rsrq)
	{
		// The decoder may omit the measurement, and the else branch handles that case.
		double? valuedB = rsrq.OptionalValuedB;
		bool result;
		if (valuedB != null)
		{
			float value = (float)valuedB.GetValueOrDefault();
			// An empty slot is always overwritten, even if its leftover float equals the new one,
			// so it can leave the empty state. Writing a value replaces the whole flag byte with
			// 2, which clears 0x04. A NaN never compares equal, so a NaN input counts as a change
			// on every call.
			if ((*((byte*)statusValue + 4) & 4) != 0 || (double)value != (double)(*(float*)statusValue))
			{
				*(float*)statusValue = value;
				*((sbyte*)statusValue + 4) = 2;
				result = true;
			}
			else
			{
				result = false;
			}
		}
		else
		{
			sbyte flags = *((sbyte*)statusValue + 4);
			// The slot is already marked empty, so there is nothing new to report.
			if ((flags & 4) != 0)
			{
				result = false;
			}
			else
			{
				// ORing in 6 sets 0x02 and the empty bit 0x04 and keeps any other bits. The stored
				// float is left as it was.
				result = true;
				*((sbyte*)statusValue + 4) = (sbyte)(flags | 6);
			}
		}
		return result;
	}

	/// <summary>
	/// Uses the same flag and compare rules as the overload above; only the decoded input type
	/// differs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool UpdateRsrq(FloatValue* statusValue, NORRIRA.Decoder.Messages.Qualcomm.IeQualcommLteRsrq16Bit rsrq)
	{
		double? valuedB = rsrq.OptionalValuedB;
		bool result;
		if (valuedB != null)
		{
			float value = (float)valuedB.GetValueOrDefault();
			if ((*((byte*)statusValue + 4) & 4) != 0 || (double)value != (double)(*(float*)statusValue))
			{
				*(float*)statusValue = value;
				*((sbyte*)statusValue + 4) = 2;
				result = true;
			}
			else
			{
				result = false;
			}
		}
		else
		{
			sbyte flags = *((sbyte*)statusValue + 4);
			if ((flags & 4) != 0)
			{
				result = false;
			}
			else
			{
				result = true;
				*((sbyte*)statusValue + 4) = (sbyte)(flags | 6);
			}
		}
		return result;
	}

	/// <summary>
	/// Uses the same rules as the RSRQ overloads, applied to an RSSI value in dB.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool UpdateRssi(FloatValue* statusValue, NORRIRA.Decoder.Messages.Qualcomm.IeQualcommLteInstantaneousRssi rssi)
	{
		double? valuedB = rssi.OptionalValuedB;
		bool result;
		if (valuedB != null)
		{
			float value = (float)valuedB.GetValueOrDefault();
			if ((*((byte*)statusValue + 4) & 4) != 0 || (double)value != (double)(*(float*)statusValue))
			{
				*(float*)statusValue = value;
				*((sbyte*)statusValue + 4) = 2;
				result = true;
			}
			else
			{
				result = false;
			}
		}
		else
		{
			sbyte flags = *((sbyte*)statusValue + 4);
			if ((flags & 4) != 0)
			{
				result = false;
			}
			else
			{
				result = true;
				*((sbyte*)statusValue + 4) = (sbyte)(flags | 6);
			}
		}
		return result;
	}

	/// <summary>
	/// Uses the same rules as the other RSRQ overloads, for the 7-bit RSRQ field.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool UpdateRsrq(FloatValue* statusValue, NORRIRA.Decoder.Messages.Qualcomm.IeQualcommLteRsrq7Bit rsrq)
	{
		double? valuedB = rsrq.OptionalValuedB;
		bool result;
		if (valuedB != null)
		{
			float value = (float)valuedB.GetValueOrDefault();
			if ((*((byte*)statusValue + 4) & 4) != 0 || (double)value != (double)(*(float*)statusValue))
			{
				*(float*)statusValue = value;
				*((sbyte*)statusValue + 4) = 2;
				result = true;
			}
			else
			{
				result = false;
			}
		}
		else
		{
			sbyte flags = *((sbyte*)statusValue + 4);
			if ((flags & 4) != 0)
			{
				result = false;
			}
			else
			{
				result = true;
				*((sbyte*)statusValue + 4) = (sbyte)(flags | 6);
			}
		}
		return result;
	}

	/// <summary>
	/// Uses the same rules as the other RSSI overload, for the 9-bit RSSI field.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool UpdateRssi(FloatValue* statusValue, NORRIRA.Decoder.Messages.Qualcomm.IeQualcommLteRssi9Bit rssi)
	{
		double? valuedB = rssi.OptionalValuedB;
		bool result;
		if (valuedB != null)
		{
			float value = (float)valuedB.GetValueOrDefault();
			if ((*((byte*)statusValue + 4) & 4) != 0 || (double)value != (double)(*(float*)statusValue))
			{
				*(float*)statusValue = value;
				*((sbyte*)statusValue + 4) = 2;
				result = true;
			}
			else
			{
				result = false;
			}
		}
		else
		{
			sbyte flags = *((sbyte*)statusValue + 4);
			if ((flags & 4) != 0)
			{
				result = false;
			}
			else
			{
				result = true;
				*((sbyte*)statusValue + 4) = (sbyte)(flags | 6);
			}
		}
		return result;
	}

	/// <summary>
	/// The transmit power here is not optional, so the slot never takes the empty path. A slot
	/// already marked empty is still overwritten and reported as changed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool UpdateTxPower(FloatValue* statusValue, NORRIRA.Decoder.Messages.Qualcomm.IeQualcommLteTxPower10Bit txPower)
	{
		float value = (float)txPower.ValuedBm;
		bool result;
		if ((*((byte*)statusValue + 4) & 4) != 0 || (double)value != (double)(*(float*)statusValue))
		{
			*(float*)statusValue = value;
			*((sbyte*)statusValue + 4) = 2;
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Allocates the 40-byte per-updater block, stores its address in the first int of d, and
	/// returns d. Pair each call with one DestroyStatusUpdater on the same d.
	/// </summary>
	internal static unsafe MainStatusUpdaterQualcomm* CreateStatusUpdater(MainStatusUpdaterQualcomm* d, LteCellFileHandler* lteCellFileHandler)
	{
		// The layout is the handler pointer as an int at offset 0, then four doubles at offsets 8,
		// 16, 24 and 32, which all start at zero.
		MainStatusUpdaterQualcommImpl* ptr = (MainStatusUpdaterQualcommImpl*)@new(40u);
		bool constructed = false;
		MainStatusUpdaterQualcommImpl* result;
		try
		{
			// The pointer is stored in a 32-bit int, so this layout relies on 32-bit addresses. If
			// the allocation returns null, null is stored in d.
			if (ptr != null)
			{
				*(int*)ptr = (int)lteCellFileHandler;
				*(double*)((byte*)ptr + 8) = 0.0;
				*(double*)((byte*)ptr + 16) = 0.0;
				*(double*)((byte*)ptr + 24) = 0.0;
				*(double*)((byte*)ptr + 32) = 0.0;
				result = ptr;
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			// The block is freed only if the try body exits before either branch sets constructed.
			// Once constructed is set, the block belongs to d.
			if (!constructed)
			{
				delete((void*)ptr);
			}
		}
		*(int*)d = (int)result;
		return d;
	}

	/// <summary>
	/// Frees the block whose address CreateStatusUpdater stored in d. It does not clear d, so d
	/// must not be destroyed or used again afterwards.
	/// </summary>
	internal static unsafe void DestroyStatusUpdater(MainStatusUpdaterQualcomm* d)
	{
		delete(*(void**)d);
	}

	/// <summary>
	/// Copies serving-cell details into MainStatus and sets byte 1 of i to 1 if any setter reports
	/// a change. Byte 0 is always left at 0. If decoding fails or version 2 is absent, nothing is
	/// written and i stays all zero.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateServingCellInfo(MainStatusUpdaterQualcommImpl* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, GpsData* gpsData, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
	{
		*(sbyte*)i = 0;
		*((sbyte*)i + 1) = 0;
		// This is a direct cast, so any other message type throws InvalidCastException. The same
		// applies to every handler below.
		NORRIRA.Decoder.Messages.Qualcomm.QualcommLteRrcServingCellInformation qualcommLteRrcServingCellInformation = (NORRIRA.Decoder.Messages.Qualcomm.QualcommLteRrcServingCellInformation)(object)decodedMessage;
		if (((NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage)(object)qualcommLteRrcServingCellInformation).TryDecodeMessage() && qualcommLteRrcServingCellInformation.OptionalVersion2 != null)
		{
			NORRIRA.Decoder.Messages.Qualcomm.IeLteBandwidth dl_BANDWIDTH = qualcommLteRrcServingCellInformation.OptionalVersion2.DL_BANDWIDTH;
			Bandwidth bandwidth;
			// Maps the LTE resource-block count to a bandwidth, for example N50 to 10 MHz. Any
			// value not listed falls back to 1.4 MHz, the same result as N6.
			switch (dl_BANDWIDTH)
			{
			case NORRIRA.Decoder.Messages.Qualcomm.IeLteBandwidth.N6:
				bandwidth = Bandwidth.BANDWIDTH_IS_1_4MHZ;
				break;
			case NORRIRA.Decoder.Messages.Qualcomm.IeLteBandwidth.N15:
				bandwidth = Bandwidth.BANDWIDTH_IS_3MHZ;
				break;
			case NORRIRA.Decoder.Messages.Qualcomm.IeLteBandwidth.N25:
				bandwidth = Bandwidth.BANDWIDTH_IS_5MHZ;
				break;
			case NORRIRA.Decoder.Messages.Qualcomm.IeLteBandwidth.N50:
				bandwidth = Bandwidth.BANDWIDTH_IS_10MHZ;
				break;
			case NORRIRA.Decoder.Messages.Qualcomm.IeLteBandwidth.N75:
				bandwidth = Bandwidth.BANDWIDTH_IS_15MHZ;
				break;
			case NORRIRA.Decoder.Messages.Qualcomm.IeLteBandwidth.N100:
				bandwidth = Bandwidth.BANDWIDTH_IS_20MHZ;
				break;
			default:
				bandwidth = Bandwidth.BANDWIDTH_IS_1_4MHZ;
				break;
			}
			// The downlink bandwidth goes to offset 1724 and the uplink bandwidth to offset 1726.
			// UpdateMibInfo also writes offset 1724, so the last of the two messages wins.
			if (TrySetValue((ByteStatusValue*)((byte*)rStatus + 1724), (byte)bandwidth))
			{
				*((sbyte*)i + 1) = 1;
			}
			NORRIRA.Decoder.Messages.Qualcomm.IeLteBandwidth ul_BANDWIDTH = qualcommLteRrcServingCellInformation.OptionalVersion2.UL_BANDWIDTH;
			Bandwidth bandwidth2;
			switch (ul_BANDWIDTH)
			{
			case NORRIRA.Decoder.Messages.Qualcomm.IeLteBandwidth.N6:
				bandwidth2 = Bandwidth.BANDWIDTH_IS_1_4MHZ;
				break;
			case NORRIRA.Decoder.Messages.Qualcomm.IeLteBandwidth.N15:
				bandwidth2 = Bandwidth.BANDWIDTH_IS_3MHZ;
				break;
			case NORRIRA.Decoder.Messages.Qualcomm.IeLteBandwidth.N25:
				bandwidth2 = Bandwidth.BANDWIDTH_IS_5MHZ;
				break;
			case NORRIRA.Decoder.Messages.Qualcomm.IeLteBandwidth.N50:
				bandwidth2 = Bandwidth.BANDWIDTH_IS_10MHZ;
				break;
			case NORRIRA.Decoder.Messages.Qualcomm.IeLteBandwidth.N75:
				bandwidth2 = Bandwidth.BANDWIDTH_IS_15MHZ;
				break;
			case NORRIRA.Decoder.Messages.Qualcomm.IeLteBandwidth.N100:
				bandwidth2 = Bandwidth.BANDWIDTH_IS_20MHZ;
				break;
			default:
				bandwidth2 = Bandwidth.BANDWIDTH_IS_1_4MHZ;
				break;
			}
			if (TrySetValue((ByteStatusValue*)((byte*)rStatus + 1726), (byte)bandwidth2))
			{
				*((sbyte*)i + 1) = 1;
			}
			ushort tracking_AREA_CODE = qualcommLteRrcServingCellInformation.OptionalVersion2.TRACKING_AREA_CODE;
			// Each setter below runs even if an earlier one already set the changed byte, so every
			// field is refreshed.
			if (SetCellId((CellIdentity*)((byte*)rStatus + 1736), tracking_AREA_CODE))
			{
				*((sbyte*)i + 1) = 1;
			}
			if (SetLongValue((FlaggedNode*)((byte*)rStatus + 1744), qualcommLteRrcServingCellInformation.OptionalVersion2.FREQ_BAND_INDICATOR))
			{
				*((sbyte*)i + 1) = 1;
			}
			ushort uL_FREQ = qualcommLteRrcServingCellInformation.OptionalVersion2.UL_FREQ;
			if (SetCellId((CellIdentity*)((byte*)rStatus + 1720), uL_FREQ))
			{
				*((sbyte*)i + 1) = 1;
			}
			ushort mCC = qualcommLteRrcServingCellInformation.OptionalVersion2.MCC;
			// MCC values above 999, including the 65535 sentinel, are skipped and the stored MCC
			// is kept.
			if (mCC <= 999 && mCC != 65535 && SetCellId((CellIdentity*)((byte*)rStatus + 1732), mCC))
			{
				*((sbyte*)i + 1) = 1;
			}
			byte numberOfMncDigits = qualcommLteRrcServingCellInformation.OptionalVersion2.NumberOfMncDigits;
			ushort mNC = qualcommLteRrcServingCellInformation.OptionalVersion2.MNC;
			// The MNC must fit its declared digit count. For example, 2 digits with MNC 123 is
			// skipped, and 3 digits with 123 is written to offset 1728. Any other digit count
			// skips the MNC.
			if (((int)numberOfMncDigits == 2 && mNC <= 99) || ((int)numberOfMncDigits == 3 && mNC <= 999))
			{
				if (mNC != 65535 && SetCellId((CellIdentity*)((byte*)rStatus + 1728), mNC))
				{
					*((sbyte*)i + 1) = 1;
				}
			}
			// The cell table starts at offset 784. This lookup matches on physical cell id only,
			// while the MIB and measurement handlers also match the EARFCN.
			ushort physicalCellId = qualcommLteRrcServingCellInformation.OptionalVersion2.PHYSICAL_CELL_ID;
			MainStatus* ptr = (MainStatus*)((byte*)rStatus + 784);
			int index = FindCellIndexById((CellStatus*)ptr, physicalCellId);
			// A return of -1 means no tracked cell has this id, so the downlink frequency is
			// dropped.
			if (index != -1)
			{
				CellMeasurement* cellMeasurement = GetCellMeasurement((CellMeasurementSet*)ptr, (uint)index);
				ushort dl_FREQ = qualcommLteRrcServingCellInformation.OptionalVersion2.DL_FREQ;
				// The downlink frequency is written at the very start of the matching cell's
				// measurement record.
				if (SetCellId((CellIdentity*)cellMeasurement, dl_FREQ))
				{
					*((sbyte*)i + 1) = 1;
				}
			}
		}
		return i;
	}

	/// <summary>
	/// Sets the downlink bandwidth from the MIB, but only for a tracked cell that matches both
	/// physical cell id and EARFCN.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateMibInfo(MainStatusUpdaterQualcommImpl* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, GpsData* gpsData, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
	{
		NORRIRA.Decoder.Messages.Qualcomm.QualcommLteRrcMibMessage qualcommLteRrcMibMessage = (NORRIRA.Decoder.Messages.Qualcomm.QualcommLteRrcMibMessage)(object)decodedMessage;
		bool flag = false;
		if (((NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage)(object)qualcommLteRrcMibMessage).TryDecodeMessage() && qualcommLteRrcMibMessage.OptionalVersion1 != null)
		{
			ushort physicalCellId = qualcommLteRrcMibMessage.OptionalVersion1.PhysicalCellId;
			ushort earfcn = qualcommLteRrcMibMessage.OptionalVersion1.Earfcn;
			int index = FindCellIndexByIdAndEarfcn((CellStatus*)((byte*)rStatus + 784), physicalCellId, earfcn);
			// The int at offset 112 of the cell record must equal 1, or the MIB bandwidth is
			// ignored.
			if (index != -1 && *(int*)((byte*)GetCellMeasurement((CellMeasurementSet*)((byte*)rStatus + 784), (uint)index) + 112) == 1)
			{
				byte bandwidth = (byte)DecodeBandwidth(qualcommLteRrcMibMessage.OptionalVersion1.DownlinkBandwidth);
				flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 1724), bandwidth);
			}
		}
		*(sbyte*)i = 0;
		*((sbyte*)i + 1) = 0;
		// i is cleared after the work here, unlike in UpdateServingCellInfo. Nothing reads i in
		// between, so the result is the same.
		if (flag)
		{
			*((sbyte*)i + 1) = 1;
		}
		return i;
	}

	/// <summary>
	/// Updates RSRP, RSRQ and RSSI in the cell record that matches both physical cell id and
	/// EARFCN. Measurements for a cell not in the table are dropped.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateServingCellMeasurements(MainStatusUpdaterQualcommImpl* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, GpsData* gpsData, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
	{
		NORRIRA.Decoder.Messages.Qualcomm.QualcommLteServingCellMeasurementsAndEvaluation qualcommLteServingCellMeasurementsAndEvaluation = (NORRIRA.Decoder.Messages.Qualcomm.QualcommLteServingCellMeasurementsAndEvaluation)(object)decodedMessage;
		bool flag = false;
		if (((NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage)(object)qualcommLteServingCellMeasurementsAndEvaluation).TryDecodeMessage() && qualcommLteServingCellMeasurementsAndEvaluation.OptionalVersion1 != null)
		{
			ushort physicalCellId = qualcommLteServingCellMeasurementsAndEvaluation.OptionalVersion1.PhysicalCellId;
			ushort earfcn = qualcommLteServingCellMeasurementsAndEvaluation.OptionalVersion1.Earfcn;
			int index = FindCellIndexByIdAndEarfcn((CellStatus*)((byte*)rStatus + 784), physicalCellId, earfcn);
			if (index != -1)
			{
				CellMeasurement* cellMeasurement = GetCellMeasurement((CellMeasurementSet*)((byte*)rStatus + 784), (uint)index);
				// Inside the cell record, RSRP is at offset 24, RSRQ at 32 and RSSI at 16. The
				// overload that runs is chosen by the static type of each decoded field.
				flag = SetRsrp((FloatValue*)((byte*)cellMeasurement + 24), qualcommLteServingCellMeasurementsAndEvaluation.OptionalVersion1.MeasuredRsrp);
				// The update call sits on the left of || so it always runs. With flag on the left,
				// a true flag would short-circuit and skip the write.
				flag = (UpdateRsrq((FloatValue*)((byte*)cellMeasurement + 32), qualcommLteServingCellMeasurementsAndEvaluation.OptionalVersion1.MeasuredRsrq) || flag);
				flag = (UpdateRssi((FloatValue*)((byte*)cellMeasurement + 16), qualcommLteServingCellMeasurementsAndEvaluation.OptionalVersion1.MeasuredRssi) || flag);
			}
		}
		*(sbyte*)i = 0;
		*((sbyte*)i + 1) = 0;
		if (flag)
		{
			*((sbyte*)i + 1) = 1;
		}
		return i;
	}

	/// <summary>
	/// Writes the reported transmit output power into the FloatValue at offset 4 of MainStatus.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateAgcTxPower(MainStatusUpdaterQualcommImpl* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, GpsData* gpsData, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
	{
		NORRIRA.Decoder.Messages.Qualcomm.QualcommLteAgcTxPowerReport qualcommLteAgcTxPowerReport = (NORRIRA.Decoder.Messages.Qualcomm.QualcommLteAgcTxPowerReport)(object)decodedMessage;
		bool flag = false;
		if (((NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage)(object)qualcommLteAgcTxPowerReport).TryDecodeMessage() && qualcommLteAgcTxPowerReport.OptionalVersion1 != null)
		{
			// This always writes a value, so an empty transmit power slot is filled and reported
			// as changed.
			flag = UpdateTxPower((FloatValue*)((byte*)rStatus + 4), qualcommLteAgcTxPowerReport.OptionalVersion1.TxOutputPower);
		}
		*(sbyte*)i = 0;
		*((sbyte*)i + 1) = 0;
		if (flag)
		{
			*((sbyte*)i + 1) = 1;
		}
		return i;
	}

	/// <summary>
	/// Passes each subpacket that carries uplink statistics, with its subpacket id and the message
	/// time, to the RLC status at offset 2392. Other subpackets are skipped.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateRlcUplinkStats(MainStatusUpdaterQualcommImpl* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, GpsData* gpsData, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
	{
		NORRIRA.Decoder.Messages.Qualcomm.QualcommLteRlcUplinkStatistics qualcommLteRlcUplinkStatistics = (NORRIRA.Decoder.Messages.Qualcomm.QualcommLteRlcUplinkStatistics)(object)decodedMessage;
		bool flag = false;
		if (((NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage)(object)qualcommLteRlcUplinkStatistics).TryDecodeMessage())
		{
			for (int j = 0; j < qualcommLteRlcUplinkStatistics.Contents.SubPackets.Count; j++)
			{
				NORRIRA.Decoder.Messages.Qualcomm.IeLteRlcLogSubpacketStructure ieLteRlcLogSubpacketStructure = qualcommLteRlcUplinkStatistics.Contents.SubPackets[j];
				if (ieLteRlcLogSubpacketStructure.OptionalUplinkStatistics != null)
				{
					// Gives the milliseconds since midnight of the message's converted time, for
					// example 13:00:01.250 becomes 46,801,250. The value restarts at zero each
					// midnight. It is the same for every subpacket of one message.
					double timeMs = ((NORRIRA.DataModel.Message)(object)decodedMessage).ConvertedTime.TimeOfDay.TotalMilliseconds;
					// The apply call comes first in the || so every subpacket is applied, even
					// after an earlier one reported a change.
					flag = (ApplyRlcUplinkStatistics(d, (RlcStatus*)((byte*)rStatus + 2392), ieLteRlcLogSubpacketStructure.OptionalUplinkStatistics, ieLteRlcLogSubpacketStructure.SubPacketId, timeMs) || flag);
				}
			}
		}
		*(sbyte*)i = 0;
		*((sbyte*)i + 1) = 0;
		if (flag)
		{
			*((sbyte*)i + 1) = 1;
		}
		return i;
	}

	/// <summary>
	/// Mirrors the uplink handler for downlink statistics and writes into the same RLC status at
	/// offset 2392.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateRlcDownlinkStats(MainStatusUpdaterQualcommImpl* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, GpsData* gpsData, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
	{
		NORRIRA.Decoder.Messages.Qualcomm.QualcommLteRlcDownlinkStatistics qualcommLteRlcDownlinkStatistics = (NORRIRA.Decoder.Messages.Qualcomm.QualcommLteRlcDownlinkStatistics)(object)decodedMessage;
		bool flag = false;
		if (((NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage)(object)qualcommLteRlcDownlinkStatistics).TryDecodeMessage())
		{
			for (int j = 0; j < qualcommLteRlcDownlinkStatistics.Contents.SubPackets.Count; j++)
			{
				NORRIRA.Decoder.Messages.Qualcomm.IeLteRlcLogSubpacketStructure ieLteRlcLogSubpacketStructure = qualcommLteRlcDownlinkStatistics.Contents.SubPackets[j];
				if (ieLteRlcLogSubpacketStructure.OptionalDownlinkStatistics != null)
				{
					double timeMs = ((NORRIRA.DataModel.Message)(object)decodedMessage).ConvertedTime.TimeOfDay.TotalMilliseconds;
					flag = (ApplyRlcDownlinkStatistics(d, (RlcStatus*)((byte*)rStatus + 2392), ieLteRlcLogSubpacketStructure.OptionalDownlinkStatistics, ieLteRlcLogSubpacketStructure.SubPacketId, timeMs) || flag);
				}
			}
		}
		*(sbyte*)i = 0;
		*((sbyte*)i + 1) = 0;
		if (flag)
		{
			*((sbyte*)i + 1) = 1;
		}
		return i;
	}

	/// <summary>
	/// Applies each PDCP uplink statistics subpacket to the PDCP status at offset 3136, using
	/// milliseconds since midnight as the time.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdatePdcpUlStats(MainStatusUpdaterQualcommImpl* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, GpsData* gpsData, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
	{
		NORRIRA.Decoder.Messages.Qualcomm.QualcommLtePdcpUlStatistics qualcommLtePdcpUlStatistics = (NORRIRA.Decoder.Messages.Qualcomm.QualcommLtePdcpUlStatistics)(object)decodedMessage;
		bool flag = false;
		if (((NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage)(object)qualcommLtePdcpUlStatistics).TryDecodeMessage())
		{
			for (int j = 0; j < qualcommLtePdcpUlStatistics.Contents.SubPackets.Count; j++)
			{
				NORRIRA.Decoder.Messages.Qualcomm.IeLtePdcpLogSubpacketStructure ieLtePdcpLogSubpacketStructure = qualcommLtePdcpUlStatistics.Contents.SubPackets[j];
				if (ieLtePdcpLogSubpacketStructure.OptionalPdcpUlStatistics != null)
				{
					double timeMs = ((NORRIRA.DataModel.Message)(object)decodedMessage).ConvertedTime.TimeOfDay.TotalMilliseconds;
					flag = (ApplyPdcpUlStatistics(d, (PdcpStatus*)((byte*)rStatus + 3136), ieLtePdcpLogSubpacketStructure.OptionalPdcpUlStatistics, ieLtePdcpLogSubpacketStructure.SubPacketId, timeMs) || flag);
				}
			}
		}
		*(sbyte*)i = 0;
		*((sbyte*)i + 1) = 0;
		if (flag)
		{
			*((sbyte*)i + 1) = 1;
		}
		return i;
	}

	/// <summary>
	/// Mirrors the PDCP uplink handler for downlink subpackets and uses the same PDCP status at
	/// offset 3136.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdatePdcpDlStats(MainStatusUpdaterQualcommImpl* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, GpsData* gpsData, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
	{
		NORRIRA.Decoder.Messages.Qualcomm.QualcommLtePdcpDlStatistics qualcommLtePdcpDlStatistics = (NORRIRA.Decoder.Messages.Qualcomm.QualcommLtePdcpDlStatistics)(object)decodedMessage;
		bool flag = false;
		if (((NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage)(object)qualcommLtePdcpDlStatistics).TryDecodeMessage())
		{
			for (int j = 0; j < qualcommLtePdcpDlStatistics.Contents.SubPackets.Count; j++)
			{
				NORRIRA.Decoder.Messages.Qualcomm.IeLtePdcpLogSubpacketStructure ieLtePdcpLogSubpacketStructure = qualcommLtePdcpDlStatistics.Contents.SubPackets[j];
				if (ieLtePdcpLogSubpacketStructure.OptionalPdcpDlStatistics != null)
				{
					double timeMs = ((NORRIRA.DataModel.Message)(object)decodedMessage).ConvertedTime.TimeOfDay.TotalMilliseconds;
					flag = (ApplyPdcpDlStatistics(d, (PdcpStatus*)((byte*)rStatus + 3136), ieLtePdcpLogSubpacketStructure.OptionalPdcpDlStatistics, ieLtePdcpLogSubpacketStructure.SubPacketId, timeMs) || flag);
				}
			}
		}
		*(sbyte*)i = 0;
		*((sbyte*)i + 1) = 0;
		if (flag)
		{
			*((sbyte*)i + 1) = 1;
		}
		return i;
	}

	/// <summary>
	/// Stores the EMM state as a code from 0 to 5 at offset 5628 and, for most states, refreshes
	/// MCC and MNC from the message's PLMN.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateNasEmmState(MainStatusUpdaterQualcommImpl* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, GpsData* gpsData, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
	{
		NORRIRA.Decoder.Messages.Qualcomm.QualcommLteNasEmmState qualcommLteNasEmmState = (NORRIRA.Decoder.Messages.Qualcomm.QualcommLteNasEmmState)(object)decodedMessage;
		bool flag = false;
		if (((NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage)(object)qualcommLteNasEmmState).TryDecodeMessage() && qualcommLteNasEmmState.OptionalVersion1 != null)
		{
			ByteStatusValue* emmStateStatus = (ByteStatusValue*)((byte*)rStatus + 5628);
			bool updatePlmn = true;
			switch (qualcommLteNasEmmState.OptionalVersion1.EmmState)
			{
			case NORRIRA.Decoder.Messages.Qualcomm.LteNasEmmState.EMM_NULL:
			case NORRIRA.Decoder.Messages.Qualcomm.LteNasEmmState.EMM_DEREGISTERED:
				// A null or deregistered state stores code 0 and resets the NAS status at offset
				// 3788. Only the state write counts toward the changed flag, and the PLMN is not
				// copied.
				flag = TrySetValue(emmStateStatus, 0);
				ResetNasStatus((NasStatus*)((byte*)rStatus + 3788));
				updatePlmn = false;
				break;
			case NORRIRA.Decoder.Messages.Qualcomm.LteNasEmmState.EMM_REGISTERED_INITIATED:
				flag = TrySetValue(emmStateStatus, 1);
				break;
			case NORRIRA.Decoder.Messages.Qualcomm.LteNasEmmState.EMM_REGISTERED:
				flag = TrySetValue(emmStateStatus, 2);
				break;
			case NORRIRA.Decoder.Messages.Qualcomm.LteNasEmmState.EMM_TRACKING_AREA_UPDATING_INITIATED:
				flag = TrySetValue(emmStateStatus, 3);
				break;
			case NORRIRA.Decoder.Messages.Qualcomm.LteNasEmmState.EMM_SERVICE_REQUEST_INITIATED:
				flag = TrySetValue(emmStateStatus, 4);
				break;
			case NORRIRA.Decoder.Messages.Qualcomm.LteNasEmmState.EMM_DEREGISTERED_INITIATED:
				flag = TrySetValue(emmStateStatus, 5);
				break;
			// An invalid state writes nothing, so flag stays false and the stored state and PLMN
			// are kept.
			case NORRIRA.Decoder.Messages.Qualcomm.LteNasEmmState.EMM_INVALID_STATE:
				updatePlmn = false;
				break;
			}
			// The PLMN goes to the same MCC and MNC slots at offsets 1732 and 1728 that
			// UpdateServingCellInfo fills. Unlike there, no range check is applied to these values
			// first.
			if (updatePlmn)
			{
				flag = (SetCellId((CellIdentity*)((byte*)rStatus + 1732), getMcc(qualcommLteNasEmmState.OptionalVersion1.Plmn)) || flag);
				flag = (SetCellId((CellIdentity*)((byte*)rStatus + 1728), getMnc(qualcommLteNasEmmState.OptionalVersion1.Plmn)) || flag);
			}
		}
		*(sbyte*)i = 0;
		*((sbyte*)i + 1) = 0;
		if (flag)
		{
			*((sbyte*)i + 1) = 1;
		}
		return i;
	}
}
