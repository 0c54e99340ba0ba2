/*
 * Helpers for an event generator. Two comparators order records by four unsigned 32-bit words. A
 * scan handler takes a channel from a Top-N scan response and forwards the result by scan index.
 * ApplyApnAmbr and ApplyEpsQos turn encoded bit-rate bytes into numbers through DecodeBitRate,
 * store them at fixed byte offsets in PDN connection and bearer structs, and report whether
 * anything changed. The remaining methods map a transmission mode to a two-byte value, free native
 * memory and copy native strings into managed strings.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using StandardLib;
using NORRIRA.Decoder.Framework.MessageIdentification;
using NORRIRA.Decoder.Messages.L3Eps;
using NORRIRA.Decoder.Messages.Pctel;
using NORRIRA.Decoder.Messages.Samsung;
using NORRIRA.Empsl.Runtime;
using norrira.lte.decoder;

internal partial class Module1
{
	/// <summary>
	/// Strict less-than for sorting. It compares the unsigned words at byte offsets 0, 4, 8 and 12
	/// in turn and decides on the first pair that differs, so records equal in all four words
	/// return false. For example, words (1,5,…) against (1,7,…) return true at the second word.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLessNoNeighborInfo(EventMissingNeighborNoNeighborUniqueInfo* left, EventMissingNeighborNoNeighborUniqueInfo* right)
	{
		uint leftValue = *(uint*)left;
		uint rightValue = *(uint*)right;
		if (leftValue != rightValue)
		{
			return leftValue < rightValue;
		}
		leftValue = *(uint*)((byte*)left + 4);
		rightValue = *(uint*)((byte*)right + 4);
		if (leftValue != rightValue)
		{
			return leftValue < rightValue;
		}
		if (*(uint*)((byte*)left + 8) != *(uint*)((byte*)right + 8))
		{
			return *(uint*)((byte*)left + 8) < *(uint*)((byte*)right + 8);
		}
		return *(uint*)((byte*)left + 12) < *(uint*)((byte*)right + 12);
	}

	/// <summary>
	/// Uses the same four-word order as IsLessNoNeighborInfo on offsets 0 to 12, so it relies on
	/// the first 16 bytes of the record holding the key.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLessDetectedDefinedInfo(EventMissingNeighborDetectedDefinedUniqueInfo* left, EventMissingNeighborDetectedDefinedUniqueInfo* right)
	{
		uint leftValue = *(uint*)left;
		uint rightValue = *(uint*)right;
		if (leftValue != rightValue)
		{
			return leftValue < rightValue;
		}
		leftValue = *(uint*)((byte*)left + 4);
		rightValue = *(uint*)((byte*)right + 4);
		if (leftValue != rightValue)
		{
			return leftValue < rightValue;
		}
		if (*(uint*)((byte*)left + 8) != *(uint*)((byte*)right + 8))
		{
			return *(uint*)((byte*)left + 8) < *(uint*)((byte*)right + 8);
		}
		return *(uint*)((byte*)left + 12) < *(uint*)((byte*)right + 12);
	}

	/// <summary>
	/// The direct cast throws InvalidCastException if decodedMessage is not a Top-N response.
	/// Nothing happens when decoding fails or the CORRECT part is absent.
	/// </summary>
	internal static unsafe void ProcessTopNScanResponse(LteEventGeneratorImpl_Misc* impl, DecodedMessage decodedMessage, MainStatus* mainStatus, ScanStatus* scanStatus, norrira.decoder.TimePosStatus* timePosStatus, LteCellFileHandler* cellFileHandler, EventSink* rEventSink)
	{
		PctelTopNSignalScanDataMessageResponse pctelTopNSignalScanDataMessageResponse = (PctelTopNSignalScanDataMessageResponse)decodedMessage;
		if (pctelTopNSignalScanDataMessageResponse.TryDecodeMessage() && pctelTopNSignalScanDataMessageResponse.OptionalCORRECT != null)
		{
			// Stays -1 when no element carries a non-empty channel list, and is then passed to
			// GetScanIndex as it is.
			int channel = -1;
			ReadOnlyCollection<IeTlvElement> contents = pctelTopNSignalScanDataMessageResponse.OptionalCORRECT.Contents;
			if (contents != null)
			{
				// The loop does not stop at the first match, so the first channel of the last
				// element with a non-empty list wins.
				for (int i = 0; i < contents.Count; i++)
				{
					IeChannelListElement optionalchannelList = contents[i].OptionalchannelList;
					if (optionalchannelList != null)
					{
						ReadOnlyCollection<IeChannelListElement.ChannelDataElement> channelData = optionalchannelList.ChannelData;
						if (0 < channelData.Count)
						{
							channel = channelData[0].Channel;
						}
					}
				}
			}
			int scanIndex = GetScanIndex(impl, channel, scanStatus);
			// An index of -1 skips the result. Any other value is narrowed to a byte for
			// HandleScanResult.
			if (scanIndex != -1)
			{
				HandleScanResult(impl, timePosStatus, scanStatus, mainStatus, decodedMessage, cellFileHandler, rEventSink, (byte)scanIndex);
			}
		}
	}

	/// <summary>
	/// Writes a two-byte value into result and returns the same pointer. Both bytes start at 0 and
	/// 4, and these defaults are kept for any mode outside the table.
	/// </summary>
	internal static unsafe ByteStatusValue* MapTransmissionMode(LteEventGeneratorImpl_Misc* impl, ByteStatusValue* result, TransmissionMode mode)
	{
		*(sbyte*)result = 0;
		*((sbyte*)result + 1) = 4;
		// Listed modes come in pairs 16*k and 16*k+1 for k from 1 to 7. Each maps to first byte
		// 2*(k-1) plus the low bit, with second byte 2. For example, 49 = 16*3+1 gives 2*2+1 = 5.
		switch ((int)mode)
		{
		case 16:
			*(sbyte*)result = 0;
			*((sbyte*)result + 1) = 2;
			break;
		case 17:
			*(sbyte*)result = 1;
			*((sbyte*)result + 1) = 2;
			break;
		case 32:
			*(sbyte*)result = 2;
			*((sbyte*)result + 1) = 2;
			break;
		case 33:
			*(sbyte*)result = 3;
			*((sbyte*)result + 1) = 2;
			break;
		case 48:
			*(sbyte*)result = 4;
			*((sbyte*)result + 1) = 2;
			break;
		case 49:
			*(sbyte*)result = 5;
			*((sbyte*)result + 1) = 2;
			break;
		case 64:
			*(sbyte*)result = 6;
			*((sbyte*)result + 1) = 2;
			break;
		case 65:
			*(sbyte*)result = 7;
			*((sbyte*)result + 1) = 2;
			break;
		case 80:
			*(sbyte*)result = 8;
			*((sbyte*)result + 1) = 2;
			break;
		case 81:
			*(sbyte*)result = 9;
			*((sbyte*)result + 1) = 2;
			break;
		case 96:
			*(sbyte*)result = 10;
			*((sbyte*)result + 1) = 2;
			break;
		case 97:
			*(sbyte*)result = 11;
			*((sbyte*)result + 1) = 2;
			break;
		case 112:
			*(sbyte*)result = 12;
			*((sbyte*)result + 1) = 2;
			break;
		case 113:
			*(sbyte*)result = 13;
			*((sbyte*)result + 1) = 2;
			break;
		}
		return result;
	}

	/// <summary>
	/// Passes 8192 and 12288 to SetFlagsRange and hands back the same pointer so that calls can be
	/// chained.
	/// </summary>
	internal static unsafe ios_base* ApplyStreamFlags(ios_base* _Iosbase)
	{
		SetFlagsRange(_Iosbase, 8192, 12288);
		return _Iosbase;
	}

	/// <summary>
	/// Each direction is handled only when its main byte is present. Missing extension bytes become
	/// 0, which DecodeBitRate ignores. Downlink is written to the float at offset 24 and uplink to
	/// the float at offset 32.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ApplyApnAmbr(PdnConnection* pdnConnection, IeAPN_AMBR apnAmbr)
	{
		bool result = false;
		if (apnAmbr.OptionalAPN_AMBRForDownlink.HasValue)
		{
			byte downlink = apnAmbr.OptionalAPN_AMBRForDownlink.Value;
			byte downlinkExtended = 0;
			byte downlinkExtended2 = 0;
			if (apnAmbr.OptionalAPN_AMBRForDownlink_extended.HasValue)
			{
				downlinkExtended = apnAmbr.OptionalAPN_AMBRForDownlink_extended.Value;
			}
			if (apnAmbr.OptionalAPN_AMBRForDownlink_extended_2.HasValue)
			{
				downlinkExtended2 = apnAmbr.OptionalAPN_AMBRForDownlink_extended_2.Value;
			}
			result = SetFloatIfUnflagged((FloatValue*)((byte*)pdnConnection + 24), (float)DecodeBitRate(downlink, downlinkExtended, downlinkExtended2));
		}
		if (apnAmbr.OptionalAPN_AMBRForUplink.HasValue)
		{
			byte uplink = apnAmbr.OptionalAPN_AMBRForUplink.Value;
			byte uplinkExtended = 0;
			byte uplinkExtended2 = 0;
			if (apnAmbr.OptionalAPN_AMBRForUplink_extended.HasValue)
			{
				uplinkExtended = apnAmbr.OptionalAPN_AMBRForUplink_extended.Value;
			}
			if (apnAmbr.OptionalAPN_AMBRForUplink_extended_2.HasValue)
			{
				uplinkExtended2 = apnAmbr.OptionalAPN_AMBRForUplink_extended_2.Value;
			}
			// The set call comes before || so it still runs when result is already true. Swapping
			// the operands would skip the uplink write.
			result = (SetFloatIfUnflagged((FloatValue*)((byte*)pdnConnection + 32), (float)DecodeBitRate(uplink, uplinkExtended, uplinkExtended2)) || result);
		}
		return result;
	}

	/// <summary>
	/// Updates four rates in the bearer at offsets 4, 12, 24 and 32, each with a flag byte 4 bytes
	/// after it. A field is rewritten when bit 4 of its flag is set or the stored value differs.
	/// The flag is then set to 2, which clears that bit. Returns true if any field was written.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ApplyEpsQos(EpsBearer* epsBearer, IeEPSQoS epsQos)
	{
		bool changed = false;
		if (epsQos.OptionalGuaranteedBitRateForDownlink.HasValue)
		{
			byte guaranteedDownlink = epsQos.OptionalGuaranteedBitRateForDownlink.Value;
			byte guaranteedDownlinkExtended = 0;
			if (epsQos.OptionalGuaranteedBitRateForDownlink_extended.HasValue)
			{
				guaranteedDownlinkExtended = epsQos.OptionalGuaranteedBitRateForDownlink_extended.Value;
			}
			// Passing 0 as the second extension means these rates never get the 256000-step
			// addition that APN-AMBR can use.
			uint guaranteedDownlinkRate = DecodeBitRate(guaranteedDownlink, guaranteedDownlinkExtended, 0);
			if ((*((byte*)epsBearer + 4 + 4) & 4) != 0 || *(uint*)((byte*)epsBearer + 4) != guaranteedDownlinkRate)
			{
				*(uint*)((byte*)epsBearer + 4) = guaranteedDownlinkRate;
				*((sbyte*)epsBearer + 4 + 4) = 2;
				changed = true;
			}
		}
		if (epsQos.OptionalGuaranteedBitRateForUplink.HasValue)
		{
			byte guaranteedUplink = epsQos.OptionalGuaranteedBitRateForUplink.Value;
			byte guaranteedUplinkExtended = 0;
			if (epsQos.OptionalGuaranteedBitRateForUplink_extended.HasValue)
			{
				guaranteedUplinkExtended = epsQos.OptionalGuaranteedBitRateForUplink_extended.Value;
			}
			uint guaranteedUplinkRate = DecodeBitRate(guaranteedUplink, guaranteedUplinkExtended, 0);
			if ((*((byte*)epsBearer + 12 + 4) & 4) != 0 || *(uint*)((byte*)epsBearer + 12) != guaranteedUplinkRate)
			{
				*(uint*)((byte*)epsBearer + 12) = guaranteedUplinkRate;
				*((sbyte*)epsBearer + 12 + 4) = 2;
				changed = true;
			}
		}
		if (epsQos.OptionalMaximumBitRateForDownlink.HasValue)
		{
			byte maximumDownlink = epsQos.OptionalMaximumBitRateForDownlink.Value;
			byte maximumDownlinkExtended = 0;
			if (epsQos.OptionalMaximumBitRateForDownlink_extended.HasValue)
			{
				maximumDownlinkExtended = epsQos.OptionalMaximumBitRateForDownlink_extended.Value;
			}
			uint maximumDownlinkRate = DecodeBitRate(maximumDownlink, maximumDownlinkExtended, 0);
			if ((*((byte*)epsBearer + 24 + 4) & 4) != 0 || *(uint*)((byte*)epsBearer + 24) != maximumDownlinkRate)
			{
				*(uint*)((byte*)epsBearer + 24) = maximumDownlinkRate;
				*((sbyte*)epsBearer + 24 + 4) = 2;
				changed = true;
			}
		}
		if (epsQos.OptionalMaximumBitRateForUplink.HasValue)
		{
			byte maximumUplink = epsQos.OptionalMaximumBitRateForUplink.Value;
			byte maximumUplinkExtended = 0;
			if (epsQos.OptionalMaximumBitRateForUplink_extended.HasValue)
			{
				maximumUplinkExtended = epsQos.OptionalMaximumBitRateForUplink_extended.Value;
			}
			uint maximumUplinkRate = DecodeBitRate(maximumUplink, maximumUplinkExtended, 0);
			if ((*((byte*)epsBearer + 32 + 4) & 4) != 0 || *(uint*)((byte*)epsBearer + 32) != maximumUplinkRate)
			{
				*(uint*)((byte*)epsBearer + 32) = maximumUplinkRate;
				*((sbyte*)epsBearer + 32 + 4) = 2;
				changed = true;
			}
		}
		return changed;
	}

	/// <summary>
	/// Decodes a main byte plus two optional extension bytes into one rate.
	/// </summary>
	internal static uint DecodeBitRate(byte normal, byte extension, byte extension2)
	{
		uint bitRate = 0u;
		// Main byte ranges: 0–63 are used as they are, 64–127 become 8*n-448 (100 gives 352),
		// 128–254 become 64*(n-119) (200 gives 5184), and 255 gives 0.
		if (normal <= 63)
		{
			bitRate = normal;
		}
		else if (normal <= 127)
		{
			bitRate = (uint)(normal * 8 - 448);
		}
		else if (normal <= 254)
		{
			bitRate = (uint)((normal - 119) * 64);
		}
		else if (normal == byte.MaxValue)
		{
			bitRate = 0u;
		}
		// Only main byte 254 lets the first extension replace the base: 1–74 gives 100*(e+86),
		// 75–186 gives 1000*(e-58), and 187–250 gives 2000*(e-122). For example, e=80 gives 22000,
		// while e of 0 or 251–255 keeps 64*(254-119) = 8640.
		if (normal == 254)
		{
			if (extension >= 1 && extension <= 74)
			{
				bitRate = (uint)((extension + 86) * 100);
			}
			else if (extension >= 75 && extension <= 186)
			{
				bitRate = (uint)((extension - 58) * 1000);
			}
			else if (extension >= 187 && extension <= 250)
			{
				bitRate = (uint)((extension - 122) * 2000);
			}
		}
		// A second extension from 1 to 254 adds 256000 per step on top of whatever was decoded.
		// For example, extension2 = 2 with base 352 gives 512352.
		if (extension2 >= 1 && extension2 <= 254)
		{
			bitRate = (uint)(extension2 * 256000) + bitRate;
		}
		return bitRate;
	}

	/// <summary>
	/// Frees the pointer stored in the handle's first word. The handle itself is neither freed nor
	/// cleared.
	/// </summary>
	internal static unsafe void ReleaseHandle(StdHandle* handle)
	{
		delete(*(int**)handle);
	}

	/// <summary>
	/// Frees the block at _Ptr with delete. The allocator and count do not affect the call.
	/// </summary>
	internal static unsafe void ReleaseBandInformation(StdBandHandle* allocator, BandInformation* _Ptr, uint count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Copies the null-terminated ANSI text returned by GetCString into a new managed string.
	/// </summary>
	internal static unsafe string ToAnsiString(StdString* s)
	{
		string result = null;
		result = Marshal.PtrToStringAnsi((IntPtr)(void*)GetCString(s));
		return result;
	}

	/// <summary>
	/// Copies the null-terminated UTF-16 text returned by GetWideData into a new managed string.
	/// </summary>
	internal static unsafe string ToWideString(StdWideString* s)
	{
		string result = null;
		result = Marshal.PtrToStringUni((IntPtr)(void*)GetWideData(s));
		return result;
	}
}
