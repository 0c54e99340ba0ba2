/*
 * Message handlers that copy decoded Samsung LTE diagnostic messages into fixed byte offsets of a
 * MainStatus block, plus the small set-and-check helpers they share. Each status slot is a value
 * followed by a flag byte: a setter writes only when the value differs or the flag's 4 bit is set,
 * then stores flag 2. The range checks OR 6 into the flag, which sets the 4 bit and forces the
 * next setter to rewrite the slot. Every Update method decodes first; if decoding fails it changes
 * nothing and reports no update.
 */
using empslutil;
using System.Runtime.CompilerServices;
using NORRIRA.Core;
using NORRIRA.DataModel;
using NORRIRA.Empsl.Runtime;
using NORRIRA.Decoder.Framework.Base;
using NORRIRA.Decoder.Framework.Base.Context;
using NORRIRA.Decoder.Framework.DecodedMessages;
using NORRIRA.Decoder.Framework.TextDecoder;
using NORRIRA.Decoder.Framework.TextDecoder.Base;
using NORRIRA.Decoder.Framework.MessageIdentification;
using NORRIRA.Decoder.Messages.Shared.InformationElements;
using NORRIRA.Decoder.Messages.Qualcomm;
using NORRIRA.Decoder.Messages.Qualcomm.InformationElements;
using System.ComponentModel.Design;
using NORRIRA.Decoder.Messages.SharedUtility;
using NORRIRA.Business;
using norrira.lte.decoder;
using NORRIRA.Decoder.Messages.Samsung;

internal unsafe partial class Module1
{
	/// <summary>
	/// The PLMN is applied only when RawPlmn is nonzero, so a zero PLMN keeps the previous values.
	/// The TAC is always written. The one-hot band mask maps to a band number: 0x4 gives 3 and
	/// 0x10000 gives 17, while 0x4000, 0x8000 or any multi-bit mask gives 0. A band of 0 leaves the
	/// stored band untouched.
	/// </summary>
	internal static StatusUpdaterReturnValue* UpdateServingCellInfo(MainStatusUpdaterSamsung* updater, StatusUpdaterReturnValue* result, MainStatus* rStatus, DecodedMessage decodedMessage)
	{
		byte* status = (byte*)rStatus;
		SamsungLrrcServingCellInfoMessage message = (SamsungLrrcServingCellInfoMessage)decodedMessage;
		bool updated = false;
		if (((DecodedMessage)message).TryDecodeMessage())
		{
			CellIdentity* mnc = (CellIdentity*)(status + 1728);
			CellIdentity* mcc = (CellIdentity*)(status + 1732);
			CellIdentity* tac = (CellIdentity*)(status + 1736);
			FlaggedNode* band = (FlaggedNode*)(status + 1744);
			if (message.Plmn.RawPlmn != 0u)
			{
				updated = SetCellId(mcc, message.Plmn.Mcc);
				updated = SetCellId(mnc, message.Plmn.Mnc) | updated;
			}
			updated = SetCellId(tac, message.TAC) | updated;
			ClampUShortValue(tac, 0, 65535);
			ClampUShortValue(mcc, 1, 999);
			ClampUShortValue(mnc, 1, 999);
			ulong bandNumber;
			switch ((int)message.Band)
			{
			case 0x1:
				bandNumber = 1;
				break;
			case 0x2:
				bandNumber = 2;
				break;
			case 0x4:
				bandNumber = 3;
				break;
			case 0x8:
				bandNumber = 4;
				break;
			case 0x10:
				bandNumber = 5;
				break;
			case 0x20:
				bandNumber = 6;
				break;
			case 0x40:
				bandNumber = 7;
				break;
			case 0x80:
				bandNumber = 8;
				break;
			case 0x100:
				bandNumber = 9;
				break;
			case 0x200:
				bandNumber = 10;
				break;
			case 0x400:
				bandNumber = 11;
				break;
			case 0x800:
				bandNumber = 12;
				break;
			case 0x1000:
				bandNumber = 13;
				break;
			case 0x2000:
				bandNumber = 14;
				break;
			case 0x10000:
				bandNumber = 17;
				break;
			default:
				bandNumber = 0;
				break;
			}
			if (bandNumber != 0)
			{
				updated = SetLongValue(band, bandNumber) | updated;
			}
			// status[1752] is the flag byte of the band slot at 1744, which holds an 8-byte value.
			// A valid band is copied into the updater's own band field; otherwise that field is
			// marked instead. Neither result feeds into updated.
			BandStatusValue* updaterBand = (BandStatusValue*)((byte*)updater + 4);
			if ((status[1752] & 4) == 0)
			{
				SetBand(updaterBand, (Band)(int)(*(long*)band));
			}
			else
			{
				ConsumeChangeFlag(updaterBand);
			}
		}
		*(bool*)result = updated;
		*((sbyte*)result + 1) = 0;
		return result;
	}
	internal static StatusUpdaterReturnValue* UpdateChannelQuality(MainStatusUpdaterSamsung* updater, StatusUpdaterReturnValue* result, MainStatus* rStatus, DecodedMessage decodedMessage)
	{
		byte* status = (byte*)rStatus;
		SamsungLphyChannelQualityInfoMessage message = (SamsungLphyChannelQualityInfoMessage)decodedMessage;
		bool updated = false;
		if (((DecodedMessage)message).TryDecodeMessage())
		{
			ByteStatusValue* cqi0 = (ByteStatusValue*)(status + 46);
			ByteStatusValue* cqi1 = (ByteStatusValue*)(status + 48);
			ByteStatusValue* rankIndicator = (ByteStatusValue*)(status + 50);
			byte* pmi = status + 52;
			updated = TrySetValue(cqi0, message.CqiMetric0);
			updated = TrySetValue(cqi1, message.CqiMetric1) | updated;
			updated = TrySetValue(rankIndicator, message.Ri) | updated;
			byte pmiValue = message.Pmi;
			// PMI is handled inline with the same compare-and-set rule as the other byte slots.
			if ((pmi[1] & 4) != 0 || pmiValue != pmi[0])
			{
				pmi[0] = pmiValue;
				pmi[1] = 2;
				updated = true;
			}
			MarkOutOfRange(cqi0, 0, 15);
			MarkOutOfRange(cqi1, 0, 15);
			MarkOutOfRange(rankIndicator, 1, 4);
			// PMI above 15 is flagged, but only while the slot is still valid.
			if ((pmi[1] & 4) == 0 && pmi[0] > 15)
			{
				pmi[1] = (byte)(pmi[1] | 6);
			}
		}
		*(bool*)result = updated;
		*((sbyte*)result + 1) = 0;
		return result;
	}
	internal static StatusUpdaterReturnValue* UpdateDataThroughput(MainStatusUpdaterSamsung* updater, StatusUpdaterReturnValue* result, MainStatus* rStatus, DecodedMessage decodedMessage)
	{
		byte* status = (byte*)rStatus;
		SamsungLdataThroughputInfoMessage message = (SamsungLdataThroughputInfoMessage)decodedMessage;
		bool updated = false;
		if (((DecodedMessage)message).TryDecodeMessage())
		{
			// Throughput is divided by 1000, so 2500 becomes 2.5. Downlink goes to offset 20 and
			// uplink to offset 12.
			updated = SetFloatIfUnflagged((FloatValue*)(status + 20), (float)((float)message.DlThroughput / 1000.0));
			updated = SetFloatIfUnflagged((FloatValue*)(status + 12), (float)((float)message.UlThroughput / 1000.0)) | updated;
		}
		*(bool*)result = updated;
		*((sbyte*)result + 1) = 0;
		return result;
	}
	internal static StatusUpdaterReturnValue* UpdateRfInfo(MainStatusUpdaterSamsung* updater, StatusUpdaterReturnValue* result, MainStatus* rStatus, DecodedMessage decodedMessage)
	{
		SamsungLl1RfInfoMessage message = (SamsungLl1RfInfoMessage)decodedMessage;
		bool updated = false;
		if (((DecodedMessage)message).TryDecodeMessage())
		{
			FloatValue* txPower = (FloatValue*)((byte*)rStatus + 4);
			updated = SetFloatIfUnflagged(txPower, message.TxPower);
			// A transmit power outside -140..25 is flagged after it is stored. The value is still
			// kept.
			MarkOutOfRangeShort(txPower, -140, 25);
		}
		*(bool*)result = updated;
		*((sbyte*)result + 1) = 0;
		return result;
	}
	internal static StatusUpdaterReturnValue* UpdateDownlinkInfo(MainStatusUpdaterSamsung* updater, StatusUpdaterReturnValue* result, MainStatus* rStatus, DecodedMessage decodedMessage)
	{
		byte* status = (byte*)rStatus;
		SamsungLl1DownlinkInfoMessage message = (SamsungLl1DownlinkInfoMessage)decodedMessage;
		bool updated = false;
		if (((DecodedMessage)message).TryDecodeMessage())
		{
			FloatValue* pdschFer = (FloatValue*)(status + 28);
			ByteStatusValue* resourceBlocks = (ByteStatusValue*)(status + 54);
			ByteStatusValue* mcs0 = (ByteStatusValue*)(status + 58);
			byte* mcs1 = status + 60;
			// FER arrives scaled by 100, so 1250 becomes 12.5.
			updated = SetFloatIfUnflagged(pdschFer, (float)((float)message.PdschFer_x100 / 100.0));
			updated = TrySetValue(resourceBlocks, message.ResourceBlockNumber) | updated;
			updated = TrySetValue(mcs0, message.McsLevel0) | updated;
			byte mcs1Value = message.McsLevel1;
			if ((mcs1[1] & 4) != 0 || mcs1Value != mcs1[0])
			{
				mcs1[0] = mcs1Value;
				mcs1[1] = 2;
				updated = true;
			}
			MarkOutOfRange(mcs0, 0, 31);
			// The second MCS byte is cast back to a status slot so that it gets the same 0..31
			// check.
			MarkOutOfRange((ByteStatusValue*)mcs1, 0, 31);
			MarkOutOfRange(resourceBlocks, 1, 110);
			MarkOutOfRangeShort(pdschFer, 0, 100);
		}
		*(bool*)result = updated;
		*((sbyte*)result + 1) = 0;
		return result;
	}
	internal static StatusUpdaterReturnValue* UpdateUplinkInfo(MainStatusUpdaterSamsung* updater, StatusUpdaterReturnValue* result, MainStatus* rStatus, DecodedMessage decodedMessage)
	{
		byte* status = (byte*)rStatus;
		SamsungLl1UplinkInfoMessage message = (SamsungLl1UplinkInfoMessage)decodedMessage;
		bool updated = false;
		if (((DecodedMessage)message).TryDecodeMessage())
		{
			FloatValue* puschFer = (FloatValue*)(status + 36);
			byte* resourceBlocks = status + 56;
			byte* mcs = status + 62;
			updated = SetFloatIfUnflagged(puschFer, (float)((float)message.PuschFer_x100 / 100.0));
			updated = TrySetValue((ByteStatusValue*)resourceBlocks, message.ResourceBlockNumber) | updated;
			byte mcsValue = message.McsLevel;
			if ((mcs[1] & 4) != 0 || mcsValue != mcs[0])
			{
				mcs[0] = mcsValue;
				mcs[1] = 2;
				updated = true;
			}
			MarkOutOfRangeShort(puschFer, 0, 100);
			MarkOutOfRange((ByteStatusValue*)mcs, 0, 31);
			// The resource block count is range-checked inline against 1..110, matching the
			// downlink handler's check.
			if ((resourceBlocks[1] & 4) == 0)
			{
				byte blockCount = resourceBlocks[0];
				if (blockCount < 1 || blockCount > 110)
				{
					resourceBlocks[1] = (byte)(resourceBlocks[1] | 6);
				}
			}
		}
		*(bool*)result = updated;
		*((sbyte*)result + 1) = 0;
		return result;
	}
	/// <summary>
	/// The result starts as value 0 with flag 4. It is overwritten only for known modes. The high
	/// nibble 1..7 and the low nibble 0..1 give (high-1)*2+low, so 0x31 maps to 5. This uses the
	/// same index layout as MapTransmissionModeToIndex.
	/// </summary>
	internal static ByteStatusValue* MapTransmissionMode(MainStatusUpdaterSamsung* updater, ByteStatusValue* result, TransmissionMode mode)
	{
		byte* target = (byte*)result;
		target[0] = 0;
		target[1] = 4;
		byte index;
		switch ((int)mode)
		{
		case 0x10:
			index = 0;
			break;
		case 0x11:
			index = 1;
			break;
		case 0x20:
			index = 2;
			break;
		case 0x21:
			index = 3;
			break;
		case 0x30:
			index = 4;
			break;
		case 0x31:
			index = 5;
			break;
		case 0x40:
			index = 6;
			break;
		case 0x41:
			index = 7;
			break;
		case 0x50:
			index = 8;
			break;
		case 0x51:
			index = 9;
			break;
		case 0x60:
			index = 10;
			break;
		case 0x61:
			index = 11;
			break;
		case 0x70:
			index = 12;
			break;
		case 0x71:
			index = 13;
			break;
		default:
			return result;
		}
		target[0] = index;
		target[1] = 2;
		return result;
	}
	/// <summary>
	/// This helper returns true only when it writes. A set 4 bit in the flag byte forces the write
	/// even when the value is equal.
	/// </summary>
	internal static bool SetIntValue(CellSlotTable* target, uint value)
	{
		byte* flags = (byte*)target + 4;
		if ((*flags & 4) == 0 && (int)value == *(int*)target)
		{
			return false;
		}
		*(int*)target = (int)value;
		*flags = 2;
		return true;
	}
	/// <summary>
	/// This is the same rule for an 8-byte value, with the flag at offset 8.
	/// </summary>
	internal static bool SetLongValue(FlaggedNode* target, ulong value)
	{
		byte* flags = (byte*)target + 8;
		if ((*flags & 4) == 0 && (long)value == *(long*)target)
		{
			return false;
		}
		*(long*)target = (long)value;
		*flags = 2;
		return true;
	}
	/// <summary>
	/// It reports equality only when the slot is valid, meaning the 4 bit is clear. It never
	/// writes.
	/// </summary>
	internal static bool HasSameBand(BandStatusValue* target, Band value)
	{
		byte flags = *((byte*)target + 4);
		return (flags & 4) == 0 && (int)value == *(int*)target;
	}
	internal static bool SetBand(BandStatusValue* target, Band value)
	{
		byte* flags = (byte*)target + 4;
		if ((*flags & 4) == 0 && (int)value == *(int*)target)
		{
			return false;
		}
		*(int*)target = (int)value;
		*flags = 2;
		return true;
	}
	/// <summary>
	/// It returns false when the slot is already marked. Otherwise it ORs 6 into the flag and
	/// returns true, so calling it again does nothing.
	/// </summary>
	internal static bool ConsumeChangeFlag(BandStatusValue* target)
	{
		byte* flags = (byte*)target + 4;
		if ((*flags & 4) != 0)
		{
			return false;
		}
		*flags = (byte)(*flags | 6);
		return true;
	}
	/// <summary>
	/// Despite the name, the value is not changed. An out-of-range value only gets its flag marked,
	/// and a slot that is already marked is skipped.
	/// </summary>
	internal static void ClampUShortValue(CellIdentity* elem, int minVal, int maxVal)
	{
		byte* flags = (byte*)elem + 2;
		if ((*flags & 4) == 0)
		{
			ushort value = *(ushort*)elem;
			if (value < minVal || value > maxVal)
			{
				*flags = (byte)(*flags | 6);
			}
		}
	}
	/// <summary>
	/// This decodes a piecewise scale. 1..63 map to themselves. 64..127 step by 8 (64 gives 64, 127
	/// gives 568). 128..253 step by 64 (128 gives 576, 253 gives 8576). 255 gives 0.
	/// </summary>
	internal static uint DecodeExtendedUInt(byte value, byte valueExt)
	{
		if (value == 0)
		{
			return 0u;
		}
		if (value <= 63)
		{
			return value;
		}
		if (value <= 127)
		{
			return value * 8u - 448u;
		}
		if (value < 254)
		{
			return (value - 119u) * 64u;
		}
		// Only 254 goes on to the extension byte. An extension of 0 gives 8640. 1..74 step by 100
		// (1 gives 8700, 74 gives 16000). 75..186 step by 1000 (75 gives 17000). 187..250 step by
		// 2000 (187 gives 130000, 250 gives 256000). Anything higher gives 0.
		if (value != 254)
		{
			return 0u;
		}
		if (valueExt == 0)
		{
			return 8640u;
		}
		if (valueExt <= 74)
		{
			return (valueExt + 86u) * 100u;
		}
		if (valueExt <= 186)
		{
			return (valueExt - 58u) * 1000u;
		}
		if (valueExt <= 250)
		{
			return (valueExt - 122u) * 2000u;
		}
		return 0u;
	}
	/// <summary>
	/// Resource block counts 6, 15, 25, 50, 75 and 100 map to enum values 0..5. Any other count
	/// also returns 0, so it cannot be told apart from 6.
	/// </summary>
	internal static Bandwidth DecodeBandwidth(byte value)
	{
		switch (value)
		{
		case 6:
			return (Bandwidth)0;
		case 15:
			return (Bandwidth)1;
		case 25:
			return (Bandwidth)2;
		case 50:
			return (Bandwidth)3;
		case 75:
			return (Bandwidth)4;
		case 100:
			return (Bandwidth)5;
		default:
			return (Bandwidth)0;
		}
	}
	/// <summary>
	/// Modes 1..7 give (mode-1)*2, plus 1 when rank indication exceeds 2. For example, mode 3 with
	/// rank 4 gives 5. Any other mode returns 255.
	/// </summary>
	internal static byte MapTransmissionModeToIndex(LteTransmissionMode mode, byte rankIndication)
	{
		int modeIndex = (int)mode - 1;
		if (modeIndex < 0 || modeIndex > 6)
		{
			return byte.MaxValue;
		}
		return (byte)(modeIndex * 2 + (rankIndication > 2 ? 1 : 0));
	}
	/// <summary>
	/// When a dBm value is present, the usual compare-and-set applies. When it is absent, the slot
	/// is marked once; the method returns false if it was already marked. The two overloads below
	/// behave identically for their own RSRP types.
	/// </summary>
	internal static bool SetRsrp(FloatValue* statusValue, IeQualcommLteInstantaneousRsrp rsrp)
	{
		byte* flags = (byte*)statusValue + 4;
		double? valuedBm = rsrp.OptionalValuedBm;
		if (valuedBm.HasValue)
		{
			float value = (float)rsrp.OptionalValuedBm.Value;
			if ((*flags & 4) == 0 && value == *(float*)statusValue)
			{
				return false;
			}
			*(float*)statusValue = value;
			*flags = 2;
			return true;
		}
		if ((*flags & 4) != 0)
		{
			return false;
		}
		*flags = (byte)(*flags | 6);
		return true;
	}
	internal static bool SetRsrp(FloatValue* statusValue, IeQualcommLteRsrp16Bit rsrp)
	{
		byte* flags = (byte*)statusValue + 4;
		double? valuedBm = rsrp.OptionalValuedBm;
		if (valuedBm.HasValue)
		{
			float value = (float)rsrp.OptionalValuedBm.Value;
			if ((*flags & 4) == 0 && value == *(float*)statusValue)
			{
				return false;
			}
			*(float*)statusValue = value;
			*flags = 2;
			return true;
		}
		if ((*flags & 4) != 0)
		{
			return false;
		}
		*flags = (byte)(*flags | 6);
		return true;
	}
	internal static bool SetRsrp(FloatValue* statusValue, IeQualcommLteRsrp9Bit rsrp)
	{
		byte* flags = (byte*)statusValue + 4;
		double? valuedBm = rsrp.OptionalValuedBm;
		if (valuedBm.HasValue)
		{
			float value = (float)rsrp.OptionalValuedBm.Value;
			if ((*flags & 4) == 0 && value == *(float*)statusValue)
			{
				return false;
			}
			*(float*)statusValue = value;
			*flags = 2;
			return true;
		}
		if ((*flags & 4) != 0)
		{
			return false;
		}
		*flags = (byte)(*flags | 6);
		return true;
	}
}
