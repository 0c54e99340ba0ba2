/*
 * Translates decoded Qualcomm and LG LTE diagnostic messages into fields of a MainStatus block,
 * reached by fixed byte offsets. Each handler casts or identity-checks the message, decodes it,
 * writes values through helpers such as TrySetValue, SetRsrp and TryLatchFlag, then reports
 * through the caller's StatusUpdaterReturnValue. The Qualcomm handlers and most LG handlers signal
 * changes in its second byte. The LG RRC handlers use the first byte instead. Several LG handlers
 * read the RRC state byte at offset 1800, so messages that set it change how later L1, CQI, rank
 * and transmit-power messages are applied.
 */
using System.Collections.Generic;
using empslutil;
using NORRIRA.Decoder.Framework.MessageIdentification;
using NORRIRA.Decoder.Messages.LG;
using NORRIRA.Decoder.Messages.Qualcomm;
using NORRIRA.Empsl.Runtime;
using norrira.decoder;
using norrira.lte.decoder;

internal static partial class Module1
{
	/// <summary>
	/// Copies serving-cell measurements from each idle-mode subpacket into the serving cell's
	/// entry. When several subpackets carry them, the later ones overwrite the earlier ones. The
	/// result's second byte is set to 1 if any setter reports a change.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateIdleServingCellMeasurements(MainStatusUpdaterQualcommImpl* updater, StatusUpdaterReturnValue* result, MainStatus* status, GpsData* gpsData, DecodedMessage decodedMessage)
	{
		bool changed = false;
		QualcommLteIdleServingCellMeasurementResponseLogPacket packet = (QualcommLteIdleServingCellMeasurementResponseLogPacket)decodedMessage;
		// A failed decode or an empty subpacket list writes nothing, but the result is still
		// cleared below.
		if (packet.TryDecodeMessage() && packet.Subpackets.Count > 0)
		{
			using (IEnumerator<IeIdleModeLogSubpacketStructure> enumerator = packet.Subpackets.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					IeIdleModeLogSubpacketStructure subpacket = enumerator.Current;
					if (subpacket.OptionalServingCellMeasRes != null)
					{
						// Byte 1784 holds the serving-cell index, and 255 means no serving cell is
						// selected, so nothing is written.
						uint servingIndex = *((byte*)status + 1784);
						if (servingIndex != 255U)
						{
							CellMeasurement* cell = GetCellMeasurement((CellMeasurementSet*)((byte*)status + 784), servingIndex);
							// The setter is placed before "|| changed" so it always runs; swapping
							// the operands would short-circuit and skip later writes once one
							// change was seen.
							changed = SetRsrp((FloatValue*)((byte*)cell + 24), subpacket.OptionalServingCellMeasRes.RawInstMeasuredRsrp) || changed;
							changed = UpdateRsrq((FloatValue*)((byte*)cell + 32), subpacket.OptionalServingCellMeasRes.RawInstRsrq) || changed;
							changed = UpdateRssi((FloatValue*)((byte*)cell + 16), subpacket.OptionalServingCellMeasRes.RawInstRssi) || changed;
							// Offsets 40 and 72 take the per-antenna Rx0 and Rx1 RSRP, and 56 and
							// 88 the matching RSRQ, next to the combined values at 24, 32 and 16.
							changed = SetRsrp((FloatValue*)((byte*)cell + 40), subpacket.OptionalServingCellMeasRes.RawInstRsrpRx0) || changed;
							changed = SetRsrp((FloatValue*)((byte*)cell + 72), subpacket.OptionalServingCellMeasRes.RawInstRsrpRx1) || changed;
							changed = UpdateRsrq((FloatValue*)((byte*)cell + 56), subpacket.OptionalServingCellMeasRes.RawInstRsrqRx0) || changed;
							changed = UpdateRsrq((FloatValue*)((byte*)cell + 88), subpacket.OptionalServingCellMeasRes.RawInstRsrqRx1) || changed;
						}
					}
				}
			}
		}
		*(sbyte*)result = 0;
		*((sbyte*)result + 1) = 0;
		if (changed)
		{
			*((sbyte*)result + 1) = 1;
		}
		return result;
	}

	/// <summary>
	/// Applies PUCCH channel-state feedback (CQI for both codewords, rank index, wideband PMI) to
	/// status bytes 46, 48, 50 and 52, then derives a transmission-mode index into byte 44. Fields
	/// missing from the log leave their slots unchanged.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateFromPucchCsf(MainStatusUpdaterQualcommImpl* updater, StatusUpdaterReturnValue* result, MainStatus* status, GpsData* gpsData, DecodedMessage decodedMessage)
	{
		bool changed = false;
		QualcommLteLlPucchCsfLog csfLog = (QualcommLteLlPucchCsfLog)decodedMessage;
		if (csfLog.TryDecodeMessage() && csfLog.OptionalVersion2 != null)
		{
			if (csfLog.OptionalVersion2.OptionalCqiCw0 != null)
			{
				// This is the first possible write, so a plain assignment is enough here; the
				// later writes must OR into the flag.
				changed = TrySetValue((ByteStatusValue*)((byte*)status + 46), csfLog.OptionalVersion2.OptionalCqiCw0.Value);
			}
			if (csfLog.OptionalVersion2.OptionalCqiCw1 != null)
			{
				changed = TrySetValue((ByteStatusValue*)((byte*)status + 48), csfLog.OptionalVersion2.OptionalCqiCw1.Value) || changed;
			}
			if (csfLog.OptionalVersion2.OptionalRankIndex != null)
			{
				changed = TrySetValue((ByteStatusValue*)((byte*)status + 50), csfLog.OptionalVersion2.OptionalRankIndex.Value) || changed;
			}
			if (csfLog.OptionalVersion2.OptionalWidebandPmi != null)
			{
				changed = TrySetValue((ByteStatusValue*)((byte*)status + 52), csfLog.OptionalVersion2.OptionalWidebandPmi.Value) || changed;
			}
			// The rank is read back from status rather than from the log, so a log without a rank
			// index maps using the previously stored rank.
			byte rankIndex = *((byte*)status + 50);
			byte transmissionModeIndex = MapTransmissionModeToIndex(csfLog.OptionalVersion2.CsfTxMode, rankIndex);
			// MapTransmissionModeToIndex returns byte.MaxValue when it has no mapping, and then
			// byte 44 keeps its old value.
			if (transmissionModeIndex != byte.MaxValue)
			{
				changed = TrySetValue((ByteStatusValue*)((byte*)status + 44), transmissionModeIndex) || changed;
			}
		}
		*(sbyte*)result = 0;
		*((sbyte*)result + 1) = 0;
		if (changed)
		{
			*((sbyte*)result + 1) = 1;
		}
		return result;
	}

	/// <summary>
	/// Does the same as the PUCCH handler for PUSCH feedback, but wideband CQI for codeword 0 and
	/// the rank index are always present and are written unconditionally.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateFromPuschCsf(MainStatusUpdaterQualcommImpl* updater, StatusUpdaterReturnValue* result, MainStatus* status, GpsData* gpsData, DecodedMessage decodedMessage)
	{
		bool changed = false;
		QualcommLteLlPuschCsfLog csfLog = (QualcommLteLlPuschCsfLog)decodedMessage;
		if (csfLog.TryDecodeMessage() && csfLog.OptionalVersion2 != null)
		{
			changed = TrySetValue((ByteStatusValue*)((byte*)status + 46), csfLog.OptionalVersion2.WideBandCqiCw0);
			if (csfLog.OptionalVersion2.OptionalWideBandCqiCw1 != null)
			{
				changed = TrySetValue((ByteStatusValue*)((byte*)status + 48), csfLog.OptionalVersion2.OptionalWideBandCqiCw1.Value) || changed;
			}
			changed = TrySetValue((ByteStatusValue*)((byte*)status + 50), csfLog.OptionalVersion2.RankIndex) || changed;
			if (csfLog.OptionalVersion2.OptionalSingleWbPmi != null)
			{
				changed = TrySetValue((ByteStatusValue*)((byte*)status + 52), csfLog.OptionalVersion2.OptionalSingleWbPmi.Value) || changed;
			}
			byte rankIndex = *((byte*)status + 50);
			byte transmissionModeIndex = MapTransmissionModeToIndex(csfLog.OptionalVersion2.CsfTxMode, rankIndex);
			if (transmissionModeIndex != byte.MaxValue)
			{
				changed = TrySetValue((ByteStatusValue*)((byte*)status + 44), transmissionModeIndex) || changed;
			}
		}
		*(sbyte*)result = 0;
		*((sbyte*)result + 1) = 0;
		if (changed)
		{
			*((sbyte*)result + 1) = 1;
		}
		return result;
	}

	/// <summary>
	/// Walks the DCI records from the last to the first and takes the first one with new-data
	/// indicator 1, MCS index below 29 and a resource-block count. It stores that record's RB count
	/// at byte 56 and its MCS at byte 62, then stops. For example, with 4 records where only record
	/// 1 qualifies, records 3 and 2 are skipped and record 1 is written.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateFromDciRecords(MainStatusUpdaterQualcommImpl* updater, StatusUpdaterReturnValue* result, MainStatus* status, GpsData* gpsData, DecodedMessage decodedMessage)
	{
		bool changed = false;
		QualcommLteDciInformationReport report = (QualcommLteDciInformationReport)decodedMessage;
		if (report.TryDecodeMessage() && report.OptionalVersion1 != null)
		{
			for (int i = report.OptionalVersion1.NumberOfRecords - 1; i >= 0; i--)
			{
				QualcommLteDciInformationReport.TagVersion1.RecordsElement record = report.OptionalVersion1.Records[i];
				if (record.OptionalNewDataIndicator != null)
				{
					if (record.OptionalNewDataIndicator.Value == 1 && record.OptionalMcsIndex != null && record.OptionalMcsIndex.Value < 29 && record.OptionalNumberOfResourceBlocks != null)
					{
						changed = TrySetValue((ByteStatusValue*)((byte*)status + 56), record.OptionalNumberOfResourceBlocks.Value);
						changed = TrySetValue((ByteStatusValue*)((byte*)status + 62), record.OptionalMcsIndex.Value) || changed;
						break;
					}
				}
			}
		}
		*(sbyte*)result = 0;
		*((sbyte*)result + 1) = 0;
		if (changed)
		{
			*((sbyte*)result + 1) = 1;
		}
		return result;
	}

	/// <summary>
	/// Scans PDSCH records from newest to oldest, writing each record's RB count to byte 54 and the
	/// MCS of the first new-data transport block with index 0 (byte 58) and index 1 (byte 60). The
	/// scan stops once both are found. If both appear in the newest record, byte 54 keeps that
	/// record's count. If block 1 never appears, every record is visited and byte 54 ends with
	/// record 0's count.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateFromPdschStats(MainStatusUpdaterQualcommImpl* updater, StatusUpdaterReturnValue* result, MainStatus* status, GpsData* gpsData, DecodedMessage decodedMessage)
	{
		bool changed = false;
		QualcommLtePdschStatIndication indication = (QualcommLtePdschStatIndication)decodedMessage;
		if (indication.TryDecodeMessage() && indication.OptionalVersion2 != null)
		{
			bool firstBlockFound = false;
			bool secondBlockFound = false;
			for (int i = indication.OptionalVersion2.NumRecords - 1; i >= 0; i--)
			{
				QualcommLtePdschStatIndication.TagVersion2.RecordsElement record = indication.OptionalVersion2.Records[i];
				changed = TrySetValue((ByteStatusValue*)((byte*)status + 54), record.NumRbs) || changed;
				// Only the first NumTransportBlocksPresent entries are examined, so stale entries
				// past that count are ignored.
				for (int j = 0; j < (int)record.NumTransportBlocksPresent; j++)
				{
					if (record.TransportBlocks[j].NewDataIndicator == 1)
					{
						if (record.TransportBlocks[j].TbIndex == 0 && !firstBlockFound)
						{
							changed = TrySetValue((ByteStatusValue*)((byte*)status + 58), record.TransportBlocks[j].McsIndex) || changed;
							firstBlockFound = true;
						}
						else if (record.TransportBlocks[j].TbIndex == 1 && !secondBlockFound)
						{
							changed = TrySetValue((ByteStatusValue*)((byte*)status + 60), record.TransportBlocks[j].McsIndex) || changed;
							secondBlockFound = true;
						}
					}
					if (firstBlockFound && secondBlockFound)
					{
						break;
					}
				}
				if (firstBlockFound && secondBlockFound)
				{
					break;
				}
			}
			// A codeword with no new-data block in any record gets bits 2 and 4 ORed into its flag
			// byte (offset + 1). This happens only once, because bit 4 is checked first.
			if (!firstBlockFound)
			{
				byte* flags = (byte*)status + 58 + 1;
				if ((*flags & 4) == 0)
				{
					*flags = (byte)(*flags | 6);
					changed = true;
				}
			}
			if (!secondBlockFound)
			{
				byte* flags = (byte*)status + 60 + 1;
				if ((*flags & 4) == 0)
				{
					*flags = (byte)(*flags | 6);
					changed = true;
				}
			}
		}
		*(sbyte*)result = 0;
		*((sbyte*)result + 1) = 0;
		if (changed)
		{
			*((sbyte*)result + 1) = 1;
		}
		return result;
	}

	/// <summary>
	/// Returns true only when flag bit 4 is clear and the stored value is 5 or 3. These are the
	/// values UpdateRrcStateFromServingCell writes for raw RRC states 1 and 0.
	/// </summary>
	internal static unsafe bool IsRrcStateTransient(ByteStatusValue* rrcState)
	{
		byte flags = *((byte*)rrcState + 1);
		byte value = *(byte*)rrcState;
		return (flags & 4) == 0 && (value == 5 || value == 3);
	}

	/// <summary>
	/// Maps an RB count to a bucket: 6→0, 15→1, 25→2, 50→3, 75→4, 100→5. For example, 50 stores 3,
	/// while any other count such as 30 goes to TryLatchFlag and leaves the value unset.
	/// </summary>
	internal static unsafe bool UpdateBandwidthBucket(ushort rbCount, ByteStatusValue* bandwidth)
	{
		switch (rbCount)
		{
		case 6:
			return TrySetValue(bandwidth, 0);
		case 15:
			return TrySetValue(bandwidth, 1);
		case 25:
			return TrySetValue(bandwidth, 2);
		case 50:
			return TrySetValue(bandwidth, 3);
		case 75:
			return TrySetValue(bandwidth, 4);
		case 100:
			return TrySetValue(bandwidth, 5);
		default:
			return TryLatchFlag(bandwidth);
		}
	}

	/// <summary>
	/// The updater's first field points to the implementation object. A null pointer is skipped.
	/// Otherwise the object is destroyed before its memory is freed, so its teardown still runs on
	/// live memory.
	/// </summary>
	internal static unsafe void ReleaseImplementation(MainStatusUpdaterLG* updater)
	{
		MainStatusUpdaterLGImpl* implementation = *(MainStatusUpdaterLGImpl**)updater;
		if (implementation != null)
		{
			DestroyMainStatusUpdaterLGImpl(implementation);
			delete(implementation);
		}
	}

	/// <summary>
	/// Maps the LG RRC state 0→3, 1→5, 2→2, and anything else to 0, storing it at byte 1800. It
	/// writes only when the value differs or bit 4 is set, replacing the flag byte with 2, which
	/// clears bit 4. This handler reports through the result's first byte, not the second.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateRrcStateFromServingCell(MainStatusUpdaterLGImpl* updater, StatusUpdaterReturnValue* result, MainStatus* status, LGLteServingCellInformation msg)
	{
		*(sbyte*)result = 0;
		*((sbyte*)result + 1) = 0;
		byte state;
		switch ((int)msg.RrcState)
		{
		case 0:
			state = 3;
			break;
		case 1:
			state = 5;
			break;
		case 2:
			state = 2;
			break;
		default:
			state = 0;
			break;
		}
		byte* rrcState = (byte*)status + 1800;
		if ((rrcState[1] & 4) != 0 || state != rrcState[0])
		{
			rrcState[0] = state;
			rrcState[1] = 2;
			*(sbyte*)result = 1;
		}
		return result;
	}

	/// <summary>
	/// Zero MAC bytes in both directions set the RRC state to 3. Any traffic forces state 5
	/// directly, with the same value-or-bit-4 check as the serving-cell handler. Changes are
	/// reported in the result's first byte.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateFromMacThroughput(MainStatusUpdaterLGImpl* updater, StatusUpdaterReturnValue* result, MainStatus* status, LGLteMacThroughput msg)
	{
		*(sbyte*)result = 0;
		*((sbyte*)result + 1) = 0;
		if (msg.MacDlTotalBytes == 0U && msg.MacUlTotalBytes == 0U)
		{
			if (TrySetValue((ByteStatusValue*)((byte*)status + 1800), 3))
			{
				*(sbyte*)result = 1;
			}
		}
		else
		{
			byte* rrcState = (byte*)status + 1800;
			if ((rrcState[1] & 4) != 0 || rrcState[0] != 5)
			{
				rrcState[0] = 5;
				rrcState[1] = 2;
				*(sbyte*)result = 1;
			}
		}
		return result;
	}

	/// <summary>
	/// Unless the RRC state is 3 or 5 with bit 4 clear, the downlink (1724) and uplink (1726)
	/// bandwidth slots get bits 2 and 4 set. A decoded L1 status message can then overwrite them
	/// with a bucket from UpdateBandwidthBucket. So in RRC states 3 and 5 the old buckets survive
	/// until a new message arrives.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateFromL1Status(MainStatusUpdaterLGImpl* updater, StatusUpdaterReturnValue* result, MainStatus* status, GpsData* gpsData, DecodedMessage decodedMessage)
	{
		*(sbyte*)result = 0;
		*((sbyte*)result + 1) = 0;
		if (!IsRrcStateTransient((ByteStatusValue*)((byte*)status + 1800)))
		{
			byte* downlinkFlags = (byte*)status + 1724 + 1;
			if ((*downlinkFlags & 4) == 0)
			{
				*downlinkFlags = (byte)(*downlinkFlags | 6);
				*(sbyte*)result = 1;
			}
			byte* uplinkFlags = (byte*)status + 1726 + 1;
			if ((*uplinkFlags & 4) == 0)
			{
				*uplinkFlags = (byte)(*uplinkFlags | 6);
				*(sbyte*)result = 1;
			}
		}
		// The identity is checked before the cast because this handler receives messages whose
		// identity may differ from 43872.
		if ((int)decodedMessage.Identity == 43872 && decodedMessage.TryDecodeMessage())
		{
			LGLteL1StatusInformation l1Status = (LGLteL1StatusInformation)decodedMessage;
			// A main state equal to the enum's default value leaves both bandwidth slots as set
			// above.
			if (l1Status.MainState != default(L1MainState))
			{
				ushort dlBandwidth = l1Status.DlBandwidth;
				ushort ulBandwidth = l1Status.UlBandwidth;
				if (UpdateBandwidthBucket(dlBandwidth, (ByteStatusValue*)((byte*)status + 1724)))
				{
					*((sbyte*)result + 1) = 1;
				}
				if (UpdateBandwidthBucket(ulBandwidth, (ByteStatusValue*)((byte*)status + 1726)))
				{
					*((sbyte*)result + 1) = 1;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Copies RSRP, RSRQ and RSSI of the first intra-frequency entry whose cell type is the enum
	/// default into the serving cell's entry. The raw values are written without conversion and
	/// each flag byte is set to 2, after which the loop stops. The second result byte is set even
	/// if the values are the same as before.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateFromNeighborCellList(MainStatusUpdaterLGImpl* updater, StatusUpdaterReturnValue* result, MainStatus* status, LGLteNeighborCellList2 msg)
	{
		*(sbyte*)result = 0;
		*((sbyte*)result + 1) = 0;
		if (msg.OptionalIntraFrequencyCellList != null)
		{
			for (int i = 0; i < msg.OptionalIntraFrequencyCellList.IntraCellInfo.Count; i++)
			{
				IeIntraCellInfoItem cellInfo = msg.OptionalIntraFrequencyCellList.IntraCellInfo[i];
				if (cellInfo.IntraCellType == default(CellType))
				{
					uint servingIndex = *((byte*)status + 1784);
					if (servingIndex != 255U)
					{
						CellMeasurement* cell = GetCellMeasurement((CellMeasurementSet*)((byte*)status + 784), servingIndex);
						*(float*)((byte*)cell + 24) = (float)cellInfo.Rsrp;
						*((byte*)cell + 24 + 4) = 2;
						*(float*)((byte*)cell + 32) = (float)cellInfo.Rsrq;
						*((byte*)cell + 32 + 4) = 2;
						*(float*)((byte*)cell + 16) = (float)cellInfo.Rssi;
						*((byte*)cell + 16 + 4) = 2;
						*((sbyte*)result + 1) = 1;
						break;
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Transmit power is taken only while the RRC state is 5 and bit 4 is clear. In any other
	/// state, the power slot at byte 4 gets bits 2 and 4 set once.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateFromTxPower(MainStatusUpdaterLGImpl* updater, StatusUpdaterReturnValue* result, MainStatus* status, GpsData* gpsData, DecodedMessage decodedMessage)
	{
		*(sbyte*)result = 0;
		*((sbyte*)result + 1) = 0;
		byte* rrcState = (byte*)status + 1800;
		if ((rrcState[1] & 4) == 0 && rrcState[0] == 5)
		{
			if ((int)decodedMessage.Identity == 43828 && decodedMessage.TryDecodeMessage())
			{
				LGLteL1TxPowerInformation txPowerInformation = (LGLteL1TxPowerInformation)decodedMessage;
				for (int i = 0; i < txPowerInformation.TxPower.Count; i++)
				{
					IeTxPowerItem txPowerItem = txPowerInformation.TxPower[i];
					short txPower = txPowerItem.TxPower;
					// Only items of channel type 2 are used, and a raw value of 20000 is skipped.
					// The first remaining item is scaled by a tenth, so a raw value of -125
					// becomes -12.5, and the loop stops there.
					if ((int)txPowerItem.ChannelType == 2 && txPower != 20000)
					{
						float txPowerDbm = (float)((double)txPower / 10.0);
						if (SetFloatIfUnflagged((FloatValue*)((byte*)status + 4), txPowerDbm))
						{
							*((sbyte*)result + 1) = 1;
						}
						break;
					}
				}
			}
		}
		else
		{
			byte* flags = (byte*)status + 4 + 4;
			if ((*flags & 4) == 0)
			{
				*flags = (byte)(*flags | 6);
				*((sbyte*)result + 1) = 1;
			}
		}
		return result;
	}

	/// <summary>
	/// Marks both CQI slots (46, 48) with bits 2 and 4 unless the RRC state is 3 or 5, then applies
	/// a decoded CQI message. For a valid message: rank 0 latches both slots, rank 1 writes the
	/// rank-1 CQI and latches the second slot, rank 2 writes both codewords, and any other rank
	/// changes nothing. An invalid message latches both slots.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateFromCqiInformation(MainStatusUpdaterLGImpl* updater, StatusUpdaterReturnValue* result, MainStatus* status, GpsData* gpsData, DecodedMessage decodedMessage)
	{
		*(sbyte*)result = 0;
		*((sbyte*)result + 1) = 0;
		if (!IsRrcStateTransient((ByteStatusValue*)((byte*)status + 1800)))
		{
			byte* firstCqiFlags = (byte*)status + 46 + 1;
			if ((*firstCqiFlags & 4) == 0)
			{
				*firstCqiFlags = (byte)(*firstCqiFlags | 6);
				*((sbyte*)result + 1) = 1;
			}
			byte* secondCqiFlags = (byte*)status + 48 + 1;
			if ((*secondCqiFlags & 4) == 0)
			{
				*secondCqiFlags = (byte)(*secondCqiFlags | 6);
				*((sbyte*)result + 1) = 1;
			}
		}
		if ((int)decodedMessage.Identity == 43809 && decodedMessage.TryDecodeMessage())
		{
			LGLteL1CqiInformation cqiInformation = (LGLteL1CqiInformation)decodedMessage;
			if (cqiInformation.Validity == 1)
			{
				int rank = cqiInformation.Rank;
				switch (rank)
				{
				case 0:
					if (TryLatchFlag((ByteStatusValue*)((byte*)status + 46)))
					{
						*((sbyte*)result + 1) = 1;
					}
					if (TryLatchFlag((ByteStatusValue*)((byte*)status + 48)))
					{
						*((sbyte*)result + 1) = 1;
					}
					break;
				// Here the change byte is set unconditionally, even if the CQI equals the stored
				// value or the latch reports nothing.
				case 1:
					*((byte*)status + 46) = cqiInformation.WidebandCqiInformation.Rank1Cqi;
					*((byte*)status + 46 + 1) = 2;
					TryLatchFlag((ByteStatusValue*)((byte*)status + 48));
					*((sbyte*)result + 1) = 1;
					break;
				case 2:
					*((byte*)status + 46) = cqiInformation.WidebandCqiInformation.Rank2Carrier0Cqi;
					*((byte*)status + 46 + 1) = 2;
					*((byte*)status + 48) = cqiInformation.WidebandCqiInformation.Rank2Carrier1Cqi;
					*((byte*)status + 48 + 1) = 2;
					*((sbyte*)result + 1) = 1;
					break;
				}
			}
			else
			{
				if (TryLatchFlag((ByteStatusValue*)((byte*)status + 46)))
				{
					*((sbyte*)result + 1) = 1;
				}
				if (TryLatchFlag((ByteStatusValue*)((byte*)status + 48)))
				{
					*((sbyte*)result + 1) = 1;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Marks the rank slot at byte 50 the same way as the CQI handler, then stores a valid rank of
	/// 1 or 2. Any other rank, or validity other than 1, goes to TryLatchFlag instead.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateFromRankInformation(MainStatusUpdaterLGImpl* updater, StatusUpdaterReturnValue* result, MainStatus* status, GpsData* gpsData, DecodedMessage decodedMessage)
	{
		*(sbyte*)result = 0;
		*((sbyte*)result + 1) = 0;
		if (!IsRrcStateTransient((ByteStatusValue*)((byte*)status + 1800)))
		{
			byte* rankFlags = (byte*)status + 50 + 1;
			if ((*rankFlags & 4) == 0)
			{
				*rankFlags = (byte)(*rankFlags | 6);
				*((sbyte*)result + 1) = 1;
			}
		}
		if ((int)decodedMessage.Identity == 43809 && decodedMessage.TryDecodeMessage())
		{
			LGLteL1CqiInformation cqiInformation = (LGLteL1CqiInformation)decodedMessage;
			if (cqiInformation.Validity == 1)
			{
				byte rank = cqiInformation.Rank;
				switch (rank)
				{
				case 1:
				case 2:
					if (TrySetValue((ByteStatusValue*)((byte*)status + 50), rank))
					{
						*((sbyte*)result + 1) = 1;
					}
					break;
				default:
					if (TryLatchFlag((ByteStatusValue*)((byte*)status + 50)))
					{
						*((sbyte*)result + 1) = 1;
					}
					break;
				}
			}
			else
			{
				if (TryLatchFlag((ByteStatusValue*)((byte*)status + 50)))
				{
					*((sbyte*)result + 1) = 1;
				}
			}
		}
		return result;
	}
}
