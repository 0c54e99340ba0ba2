/*
 * Builds, resets and commits fixed-layout status records by raw byte offset, and runs the lifetime
 * of the LTE event generator and status updater. Each field is a value followed by a flag byte.
 * Constructors set the value to 0 and the flag to 4, which marks the field absent. Reset routines
 * set flag bits 4 and 2 on any field not already absent and zero its value, and the
 * change-clearing routines commit those flags afterwards. A record must be constructed before it
 * is reset or committed. The generator and updater are 28- and 36-byte blocks from new, and the
 * handle keeps each block's address in its first 4 bytes.
 */
using System;
using System.Runtime.InteropServices;
using NORRIRA.Decoder.Framework.MessageIdentification;
using NORRIRA.Domain.Refinement;
using NORRIRA.Empsl.Runtime;
using NORRIRA.IdentityRepository;
using NORRIRA.InformationElement;
using empslutil;
using GpsData = norrira.decoder.GpsData;
using LteEmpslStatus = norrira.lte.decoder.LteEmpslStatus;
using MainStatus = norrira.lte.decoder.MainStatus;
using MobileIdStatus = norrira.decoder.MobileIdStatus;
using RssiScanData = norrira.lte.decoder.RssiScanData;
using ScanStatus = norrira.lte.decoder.ScanStatus;
using SpeechStatus = norrira.decoder.SpeechStatus;
using TimePosStatus = norrira.decoder.TimePosStatus;
using UmtsSharedStatus = norrira.decoder.UmtsSharedStatus;
using UmtsStatus_PdpContext = norrira.decoder.UmtsStatus_PdpContext;
using UmtsStatus_PdpContext_IPv6Address = norrira.decoder.UmtsStatus_PdpContext_IPv6Address;
using std;
using norrira.decoder;
using norrira.lte.decoder;
using tcl;

internal partial class Module1
{
	/// <summary>
	/// Lays out a short at 0 with its flag at 2, floats at 4 and 12 with flags at 8 and 16, and a
	/// byte at 20 with its flag at 21. Each value starts at 0 and is marked absent.
	/// </summary>
	internal static unsafe RssiScanData* ConstructRssiScanData(RssiScanData* l)
	{
		*(short*)((IntPtr)l + 0) = 0;
		*((sbyte*)((IntPtr)l + 2)) = 4;
		*(float*)((IntPtr)l + 4) = 0f;
		*((sbyte*)((IntPtr)l + 8)) = 4;
		*(float*)((IntPtr)l + 12) = 0f;
		*((sbyte*)((IntPtr)l + 16)) = 4;
		*((sbyte*)((IntPtr)l + 20)) = 0;
		*((sbyte*)((IntPtr)l + 21)) = 4;
		return l;
	}

	/// <summary>
	/// Resets the four parts that ClearMobileIdStatusChanges commits. Their int values and flags
	/// sit at 36/40, 64/68, 328/332 and 352/356. The byte at 360 is then set to 1.
	/// </summary>
	internal static unsafe void ResetMobileIdStatus(MobileIdStatus* l)
	{
		sbyte flags = *((sbyte*)((IntPtr)l + 40));
		// For example, a flag of 0x02 has bit 4 clear and becomes 0x06, while a flag of 0x04 is
		// left alone. The value is zeroed in both cases.
		byte validBit = (byte)(flags & 4);
		if (validBit == 0)
		{
			*((sbyte*)((IntPtr)l + 40)) = (sbyte)(flags | 6);
		}
		*(int*)((IntPtr)l + 36) = 0;
		sbyte secondFlags = *((sbyte*)((IntPtr)l + 44 + 24));
		byte secondValidBit = (byte)(secondFlags & 4);
		if (secondValidBit == 0)
		{
			*((sbyte*)((IntPtr)l + 44 + 24)) = (sbyte)(secondFlags | 6);
		}
		*(int*)((IntPtr)l + 44 + 20) = 0;
		sbyte thirdFlags = *((sbyte*)((IntPtr)l + 72 + 260));
		byte thirdValidBit = (byte)(thirdFlags & 4);
		if (thirdValidBit == 0)
		{
			*((sbyte*)((IntPtr)l + 72 + 260)) = (sbyte)(thirdFlags | 6);
		}
		*(int*)((IntPtr)l + 72 + 256) = 0;
		sbyte fourthFlags = *((sbyte*)((IntPtr)l + 336 + 20));
		byte fourthValidBit = (byte)(fourthFlags & 4);
		if (fourthValidBit == 0)
		{
			*((sbyte*)((IntPtr)l + 336 + 20)) = (sbyte)(fourthFlags | 6);
		}
		*(int*)((IntPtr)l + 336 + 16) = 0;
		*((sbyte*)((IntPtr)l + 360)) = 1;
	}

	/// <summary>
	/// Hands each of the four parts to its own commit routine. The part offsets 0, 44, 72 and 336
	/// match those in ResetMobileIdStatus.
	/// </summary>
	internal static unsafe void ClearMobileIdStatusChanges(MobileIdStatus* l)
	{
		ClearEnChanges((en*)l);
		ClearEoChanges((eo*)((IntPtr)l + 44));
		ClearEpChanges((ep*)((IntPtr)l + 72));
		ClearEqChanges((eq*)((IntPtr)l + 336));
	}

	/// <summary>
	/// Covers the five doubles at 0–64 and the short at 80 that ConstructGpsData lays out, in the
	/// same order as ClearGpsDataChanges.
	/// </summary>
	internal static unsafe void ResetGpsData(GpsData* l)
	{
		Invalidate((at*)l);
		Invalidate((at*)((IntPtr)l + 16));
		Invalidate((at*)((IntPtr)l + 32));
		Invalidate((at*)((IntPtr)l + 48));
		Invalidate((at*)((IntPtr)l + 64));
		Invalidate((au*)((IntPtr)l + 80));
	}

	internal static unsafe void ClearGpsDataChanges(GpsData* l)
	{
		Commit((at*)l);
		Commit((at*)((IntPtr)l + 16));
		Commit((at*)((IntPtr)l + 32));
		Commit((at*)((IntPtr)l + 48));
		Commit((at*)((IntPtr)l + 64));
		Commit((au*)((IntPtr)l + 80));
	}

	/// <summary>
	/// Lays out four fields with flags: a byte at 0 (flag 1), a byte at 2 (flag 3), a float at 4
	/// (flag 8) and a byte at 12 (flag 13). Two blocks at 16 and 44 each carry an int at +20 with
	/// its flag at +24. The last flag is at 68, so the record fits the 72 bytes before the byte at
	/// 4888 of UmtsSharedStatus.
	/// </summary>
	internal static unsafe SpeechStatus* ConstructSpeechStatus(SpeechStatus* l)
	{
		*((sbyte*)l) = 0;
		*((sbyte*)((IntPtr)l + 1)) = 4;
		*((sbyte*)((IntPtr)l + 2)) = 0;
		*((sbyte*)((IntPtr)l + 3)) = 4;
		*(float*)((IntPtr)l + 4) = 0f;
		*((sbyte*)((IntPtr)l + 8)) = 4;
		*((sbyte*)((IntPtr)l + 12)) = 0;
		*((sbyte*)((IntPtr)l + 13)) = 4;
		*(int*)((IntPtr)l + 16 + 20) = 0;
		*((sbyte*)((IntPtr)l + 16 + 24)) = 4;
		*(int*)((IntPtr)l + 44 + 20) = 0;
		*((sbyte*)((IntPtr)l + 44 + 24)) = 4;
		ResetSpeechStatus(l);
		return l;
	}

	/// <summary>
	/// The first four fields go through Invalidate. The ints at 36 and 64 are handled inline with
	/// the same flag rule as ResetMobileIdStatus.
	/// </summary>
	internal static unsafe void ResetSpeechStatus(SpeechStatus* l)
	{
		Invalidate((ak*)l);
		Invalidate((ax*)((IntPtr)l + 2));
		Invalidate((al*)((IntPtr)l + 4));
		Invalidate((ak*)((IntPtr)l + 12));
		sbyte flags = *((sbyte*)((IntPtr)l + 16 + 24));
		byte validBit = (byte)(flags & 4);
		if (validBit == 0)
		{
			*((sbyte*)((IntPtr)l + 16 + 24)) = (sbyte)(flags | 6);
		}
		*(int*)((IntPtr)l + 16 + 20) = 0;
		sbyte secondFlags = *((sbyte*)((IntPtr)l + 44 + 24));
		byte secondValidBit = (byte)(secondFlags & 4);
		if (secondValidBit == 0)
		{
			*((sbyte*)((IntPtr)l + 44 + 24)) = (sbyte)(secondFlags | 6);
		}
		*(int*)((IntPtr)l + 44 + 20) = 0;
	}

	/// <summary>
	/// Eight shorts fill 16 bytes. The address's flag lies just past them, and ConstructPdpContext
	/// writes it at 40.
	/// </summary>
	internal static unsafe UmtsStatus_PdpContext_IPv6Address* ConstructIPv6Address(UmtsStatus_PdpContext_IPv6Address* l)
	{
		*(short*)((IntPtr)l + 0) = 0;
		*(short*)((IntPtr)l + 2) = 0;
		*(short*)((IntPtr)l + 4) = 0;
		*(short*)((IntPtr)l + 6) = 0;
		*(short*)((IntPtr)l + 8) = 0;
		*(short*)((IntPtr)l + 10) = 0;
		*(short*)((IntPtr)l + 12) = 0;
		*(short*)((IntPtr)l + 14) = 0;
		return l;
	}

	/// <summary>
	/// One context spans 148 bytes, the stride of ConstructPdpContextArray. Bytes 0–4 are zeroed
	/// with their flag at 17, four bytes at 18 with their flag at 22, the IPv6 address at 24 with
	/// its flag at 40, and three byte/flag pairs at 42, 44 and 46.
	/// </summary>
	internal static unsafe UmtsStatus_PdpContext* ConstructPdpContext(UmtsStatus_PdpContext* l)
	{
		*((sbyte*)l) = 0;
		*((sbyte*)((IntPtr)l + 1)) = 0;
		*((sbyte*)((IntPtr)l + 2)) = 0;
		*((sbyte*)((IntPtr)l + 3)) = 0;
		*((sbyte*)((IntPtr)l + 4)) = 0;
		*((sbyte*)((IntPtr)l + 17)) = 4;
		*((sbyte*)((IntPtr)l + 18)) = 0;
		*((sbyte*)((IntPtr)l + 19)) = 0;
		*((sbyte*)((IntPtr)l + 20)) = 0;
		*((sbyte*)((IntPtr)l + 21)) = 0;
		*((sbyte*)((IntPtr)l + 22)) = 4;
		UmtsStatus_PdpContext* ptr = (UmtsStatus_PdpContext*)((IntPtr)l + 24);
		ConstructIPv6Address((UmtsStatus_PdpContext_IPv6Address*)ptr);
		*((sbyte*)((IntPtr)ptr + 16)) = 4;
		*((sbyte*)((IntPtr)l + 42)) = 0;
		*((sbyte*)((IntPtr)l + 43)) = 4;
		*((sbyte*)((IntPtr)l + 44)) = 0;
		*((sbyte*)((IntPtr)l + 45)) = 4;
		*((sbyte*)((IntPtr)l + 46)) = 0;
		*((sbyte*)((IntPtr)l + 47)) = 4;
		ResetPdpContext(l);
		return l;
	}

	/// <summary>
	/// Marks each field of the context absent, at the offsets ClearPdpContext commits: bits 4 and 2
	/// are set where bit 4 is clear. On a context just constructed every flag is already 4, so
	/// nothing changes, as with ResetSpeechStatus in ConstructSpeechStatus.
	/// </summary>
	internal static unsafe void ResetPdpContext(UmtsStatus_PdpContext* l)
	{
		SetNull((et*)l);
		// The four address bytes at 18 have their flag at 22, the IPv6 address at 24 its flag at
		// 40.
		sbyte flags = *((sbyte*)((IntPtr)l + 18 + 4));
		byte validBit = (byte)(flags & 4);
		if (validBit == 0)
		{
			*((sbyte*)((IntPtr)l + 18 + 4)) = (sbyte)(flags | 6);
		}
		sbyte secondFlags = *((sbyte*)((IntPtr)l + 24 + 16));
		byte secondValidBit = (byte)(secondFlags & 4);
		if (secondValidBit == 0)
		{
			*((sbyte*)((IntPtr)l + 24 + 16)) = (sbyte)(secondFlags | 6);
		}
		Invalidate((ak*)((IntPtr)l + 42));
		Invalidate((ak*)((IntPtr)l + 44));
		Invalidate((ak*)((IntPtr)l + 46));
	}

	/// <summary>
	/// Walks the three parts shared by the decoder records. MobileIdStatus is at 0, TimePosStatus
	/// at 368 (its GpsData, then the ints at 88 and 96) and UmtsSharedStatus at 472.
	/// </summary>
	internal static unsafe void ResetCommonDecoderStatus(CommonDecoderStatus* l)
	{
		ResetMobileIdStatus((MobileIdStatus*)l);
		CommonDecoderStatus* ptr = (CommonDecoderStatus*)((IntPtr)l + 368);
		ResetGpsData((GpsData*)ptr);
		Invalidate((az*)((IntPtr)ptr + 88));
		Invalidate((az*)((IntPtr)ptr + 96));
		ResetUmtsSharedStatus((UmtsSharedStatus*)((IntPtr)l + 472));
	}

	/// <summary>
	/// Mirrors ResetCommonDecoderStatus part for part, committing instead of invalidating.
	/// </summary>
	internal static unsafe void ClearCommonDecoderStatusChanges(CommonDecoderStatus* l)
	{
		ClearMobileIdStatusChanges((MobileIdStatus*)l);
		CommonDecoderStatus* ptr = (CommonDecoderStatus*)((IntPtr)l + 368);
		ClearGpsDataChanges((GpsData*)ptr);
		Commit((az*)((IntPtr)ptr + 88));
		Commit((az*)((IntPtr)ptr + 96));
		ClearUmtsSharedStatus((UmtsSharedStatus*)((IntPtr)l + 472));
	}

	/// <summary>
	/// Writes only the four values and their flags. The other bytes keep whatever was there, which
	/// ConstructLteEmpslStatus sets to 0 beforehand.
	/// </summary>
	internal static unsafe MobileIdStatus* ConstructMobileIdStatus(MobileIdStatus* l)
	{
		*(int*)((IntPtr)l + 36) = 0;
		*((sbyte*)((IntPtr)l + 40)) = 4;
		*(int*)((IntPtr)l + 44 + 20) = 0;
		*((sbyte*)((IntPtr)l + 44 + 24)) = 4;
		*(int*)((IntPtr)l + 72 + 256) = 0;
		*((sbyte*)((IntPtr)l + 72 + 260)) = 4;
		*(int*)((IntPtr)l + 336 + 16) = 0;
		*((sbyte*)((IntPtr)l + 336 + 20)) = 4;
		return l;
	}

	/// <summary>
	/// A GpsData takes 88 bytes, followed by two int/flag pairs at 88 and 96. That makes 104 bytes,
	/// so at 368 the record ends exactly at 472 where UmtsSharedStatus begins.
	/// </summary>
	internal static unsafe TimePosStatus* ConstructTimePosStatus(TimePosStatus* l)
	{
		ConstructGpsData((GpsData*)l);
		*(int*)((IntPtr)l + 88) = 0;
		*((sbyte*)((IntPtr)l + 88 + 4)) = 4;
		*(int*)((IntPtr)l + 96) = 0;
		*((sbyte*)((IntPtr)l + 96 + 4)) = 4;
		return l;
	}

	/// <summary>
	/// Fourteen byte/flag pairs fill 0–27. Doubles, floats, ints and shorts with flags follow up to
	/// the block at 132, then the sub-blocks at 164.
	/// </summary>
	internal static unsafe UmtsSharedStatus* ConstructUmtsSharedStatus(UmtsSharedStatus* l)
	{
		*((sbyte*)l) = 0;
		*((sbyte*)((IntPtr)l + 1)) = 4;
		*((sbyte*)((IntPtr)l + 2)) = 0;
		*((sbyte*)((IntPtr)l + 3)) = 4;
		*((sbyte*)((IntPtr)l + 4)) = 0;
		*((sbyte*)((IntPtr)l + 5)) = 4;
		*((sbyte*)((IntPtr)l + 6)) = 0;
		*((sbyte*)((IntPtr)l + 7)) = 4;
		*((sbyte*)((IntPtr)l + 8)) = 0;
		*((sbyte*)((IntPtr)l + 9)) = 4;
		*((sbyte*)((IntPtr)l + 10)) = 0;
		*((sbyte*)((IntPtr)l + 11)) = 4;
		*((sbyte*)((IntPtr)l + 12)) = 0;
		*((sbyte*)((IntPtr)l + 13)) = 4;
		*((sbyte*)((IntPtr)l + 14)) = 0;
		*((sbyte*)((IntPtr)l + 15)) = 4;
		*((sbyte*)((IntPtr)l + 16)) = 0;
		*((sbyte*)((IntPtr)l + 17)) = 4;
		*((sbyte*)((IntPtr)l + 18)) = 0;
		*((sbyte*)((IntPtr)l + 19)) = 4;
		*((sbyte*)((IntPtr)l + 20)) = 0;
		*((sbyte*)((IntPtr)l + 21)) = 4;
		*((sbyte*)((IntPtr)l + 22)) = 0;
		*((sbyte*)((IntPtr)l + 23)) = 4;
		*((sbyte*)((IntPtr)l + 24)) = 0;
		*((sbyte*)((IntPtr)l + 25)) = 4;
		*((sbyte*)((IntPtr)l + 26)) = 0;
		*((sbyte*)((IntPtr)l + 27)) = 4;
		*(double*)((IntPtr)l + 32) = 0.0;
		*((sbyte*)((IntPtr)l + 40)) = 4;
		*(double*)((IntPtr)l + 48) = 0.0;
		*((sbyte*)((IntPtr)l + 56)) = 4;
		*(float*)((IntPtr)l + 64) = 0f;
		*((sbyte*)((IntPtr)l + 68)) = 4;
		*((sbyte*)((IntPtr)l + 72)) = 0;
		*((sbyte*)((IntPtr)l + 73)) = 4;
		*((sbyte*)((IntPtr)l + 74)) = 0;
		*((sbyte*)((IntPtr)l + 75)) = 4;
		*(int*)((IntPtr)l + 76) = 0;
		*((sbyte*)((IntPtr)l + 80)) = 4;
		*(int*)((IntPtr)l + 84) = 0;
		*((sbyte*)((IntPtr)l + 88)) = 4;
		*(float*)((IntPtr)l + 92) = 0f;
		*((sbyte*)((IntPtr)l + 96)) = 4;
		*(int*)((IntPtr)l + 100 + 8) = 0;
		*((sbyte*)((IntPtr)l + 100 + 12)) = 4;
		*(short*)((IntPtr)l + 116) = 0;
		*((sbyte*)((IntPtr)l + 118)) = 4;
		*(short*)((IntPtr)l + 120) = 0;
		*((sbyte*)((IntPtr)l + 122)) = 4;
		*(int*)((IntPtr)l + 124) = 0;
		*((sbyte*)((IntPtr)l + 128)) = 4;
		*(int*)((IntPtr)l + 132 + 24) = 0;
		*((sbyte*)((IntPtr)l + 132 + 28)) = 4;
		// The sub-blocks follow each other with no gap. Ex ends at 252 (85 bytes rounded to 88)
		// and Ey ends at 500.
		ConstructEx((ex*)((IntPtr)l + 164));
		ConstructEy((ey*)((IntPtr)l + 252));
		ConstructEz((ez*)((IntPtr)l + 500));
		*(int*)((IntPtr)l + 532 + 72) = 0;
		*((sbyte*)((IntPtr)l + 532 + 76)) = 4;
		// Fa takes 2568 bytes (flag at 2564, rounded to 4), so 612 + 2568 = 3180 where the context
		// array starts. That array takes 1636 bytes, ending at 4816 where SpeechStatus starts.
		ConstructFa((fa*)((IntPtr)l + 612));
		ConstructPdpContextArray((fb*)((IntPtr)l + 3180));
		ConstructSpeechStatus((SpeechStatus*)((IntPtr)l + 4816));
		*((sbyte*)((IntPtr)l + 4888)) = 0;
		*((sbyte*)((IntPtr)l + 4889)) = 4;
		return l;
	}

	internal static unsafe GpsData* ConstructGpsData(GpsData* l)
	{
		*(double*)((IntPtr)l + 0) = 0.0;
		*((sbyte*)((IntPtr)l + 8)) = 4;
		*(double*)((IntPtr)l + 16) = 0.0;
		*((sbyte*)((IntPtr)l + 24)) = 4;
		*(double*)((IntPtr)l + 32) = 0.0;
		*((sbyte*)((IntPtr)l + 40)) = 4;
		*(double*)((IntPtr)l + 48) = 0.0;
		*((sbyte*)((IntPtr)l + 56)) = 4;
		*(double*)((IntPtr)l + 64) = 0.0;
		*((sbyte*)((IntPtr)l + 72)) = 4;
		*(short*)((IntPtr)l + 80) = 0;
		*((sbyte*)((IntPtr)l + 82)) = 4;
		return l;
	}

	/// <summary>
	/// Builds the record from the constructors of its parts: MobileIdStatus at 0, TimePosStatus
	/// (with its GpsData) at 368, UmtsSharedStatus (with its SpeechStatus) at 472, MainStatus at
	/// 5376 and ScanStatus at 24512. The record is zeroed first, so the scanner byte at 5368 starts
	/// false. MainStatus has no constructor of its own: its zeroed block is reset (ResetMainStatus)
	/// and committed (CommitMainStatus), which leaves every slot that ResetMainStatus knows at
	/// value 0 with flag 4.
	/// </summary>
	internal static unsafe LteEmpslStatus* ConstructLteEmpslStatus(LteEmpslStatus* l)
	{
		// Zeroing byte by byte covers the bytes that the part constructors never write, such as
		// the scanner byte at 5368.
		for (int i = 0; i < sizeof(LteEmpslStatus); i++)
		{
			*((byte*)l + i) = 0;
		}
		ConstructMobileIdStatus((MobileIdStatus*)l);
		ConstructTimePosStatus((TimePosStatus*)((IntPtr)l + 368));
		ConstructUmtsSharedStatus((UmtsSharedStatus*)((IntPtr)l + 472));
		ResetMainStatus((MainStatus*)((IntPtr)l + 5376));
		CommitMainStatus((MainStatus*)((IntPtr)l + 5376));
		// CellStatus sits inside MainStatus at 616, that is at 5992 in this record. It is built
		// after MainStatus's reset and commit.
		ConstructCellStatus((CellStatus*)((IntPtr)l + 5376 + 616));
		ConstructScanStatus((ScanStatus*)((IntPtr)l + 24512));
		return l;
	}

	/// <summary>
	/// Resets the common parts, MainStatus and ScanStatus, then sets the byte at 5369 to 1. The
	/// scanner byte at 5368 is not touched.
	/// </summary>
	internal static unsafe void ResetLteEmpslStatus(LteEmpslStatus* l)
	{
		ResetCommonDecoderStatus((CommonDecoderStatus*)l);
		ResetMainStatus((MainStatus*)((IntPtr)l + 5376));
		ResetScanStatus((ScanStatus*)((IntPtr)l + 24512));
		*((sbyte*)((IntPtr)l + 5369)) = 1;
	}

	/// <summary>
	/// The shared parts and MainStatus are always committed.
	/// </summary>
	internal static unsafe void ClearLteEmpslStatusChanges(LteEmpslStatus* l)
	{
		ClearCommonDecoderStatusChanges((CommonDecoderStatus*)l);
		CommitMainStatus((MainStatus*)((IntPtr)l + 5376));
		// ScanStatus is committed only when the scanner byte is set. Otherwise its change flags
		// stay as they are.
		if (*((sbyte*)((IntPtr)l + 5368)) != 0)
		{
			CommitScanStatus((ScanStatus*)((IntPtr)l + 24512));
		}
	}

	/// <summary>
	/// The value is stored as a single byte of 0 or 1, which ClearLteEmpslStatusChanges tests.
	/// </summary>
	internal static unsafe void SetIsScanner(LteEmpslStatus* l, [MarshalAs(UnmanagedType.U1)] bool isScanner)
	{
		*(byte*)((IntPtr)l + 5368) = (isScanner ? ((byte)1) : ((byte)0));
	}

	/// <summary>
	/// Commits the int at 36 with its flag at 40. When bit 8 is set, the field is made absent (if
	/// not already), the value is zeroed and bit 8 dropped, while bit 2 stays. Otherwise bit 2 is
	/// cleared. For example, 0x0A becomes 0x06, 0x0C becomes 0x04, and 0x02 becomes 0x00.
	/// </summary>
	internal static unsafe void ClearEnChanges(en* l)
	{
		sbyte flags = *((sbyte*)((IntPtr)l + 40));
		byte changedBit = (byte)(flags & 8);
		if (changedBit != 0)
		{
			byte validBit = (byte)(flags & 4);
			if (validBit == 0)
			{
				*((sbyte*)((IntPtr)l + 40)) = (sbyte)(flags | 6);
			}
			*(int*)((IntPtr)l + 36) = 0;
			byte newFlags = (byte)(*((sbyte*)((IntPtr)l + 40)) & 247);
			*((sbyte*)((IntPtr)l + 40)) = (sbyte)newFlags;
		}
		else
		{
			byte newFlags = (byte)(flags & 253);
			*((sbyte*)((IntPtr)l + 40)) = (sbyte)newFlags;
		}
	}

	/// <summary>
	/// Same rule as ClearEnChanges, for the int at 20 with its flag at 24.
	/// </summary>
	internal static unsafe void ClearEoChanges(eo* l)
	{
		sbyte flags = *((sbyte*)((IntPtr)l + 24));
		byte changedBit = (byte)(flags & 8);
		if (changedBit != 0)
		{
			byte validBit = (byte)(flags & 4);
			if (validBit == 0)
			{
				*((sbyte*)((IntPtr)l + 24)) = (sbyte)(flags | 6);
			}
			*(int*)((IntPtr)l + 20) = 0;
			byte newFlags = (byte)(*((sbyte*)((IntPtr)l + 24)) & 247);
			*((sbyte*)((IntPtr)l + 24)) = (sbyte)newFlags;
		}
		else
		{
			byte newFlags = (byte)(flags & 253);
			*((sbyte*)((IntPtr)l + 24)) = (sbyte)newFlags;
		}
	}

	/// <summary>
	/// Same rule, for the int at 256 with its flag at 260.
	/// </summary>
	internal static unsafe void ClearEpChanges(ep* l)
	{
		sbyte flags = *((sbyte*)((IntPtr)l + 260));
		byte changedBit = (byte)(flags & 8);
		if (changedBit != 0)
		{
			byte validBit = (byte)(flags & 4);
			if (validBit == 0)
			{
				*((sbyte*)((IntPtr)l + 260)) = (sbyte)(flags | 6);
			}
			*(int*)((IntPtr)l + 256) = 0;
			byte newFlags = (byte)(*((sbyte*)((IntPtr)l + 260)) & 247);
			*((sbyte*)((IntPtr)l + 260)) = (sbyte)newFlags;
		}
		else
		{
			byte newFlags = (byte)(flags & 253);
			*((sbyte*)((IntPtr)l + 260)) = (sbyte)newFlags;
		}
	}

	/// <summary>
	/// Same rule, for the int at 16 with its flag at 20.
	/// </summary>
	internal static unsafe void ClearEqChanges(eq* l)
	{
		sbyte flags = *((sbyte*)((IntPtr)l + 20));
		byte changedBit = (byte)(flags & 8);
		if (changedBit != 0)
		{
			byte validBit = (byte)(flags & 4);
			if (validBit == 0)
			{
				*((sbyte*)((IntPtr)l + 20)) = (sbyte)(flags | 6);
			}
			*(int*)((IntPtr)l + 16) = 0;
			byte newFlags = (byte)(*((sbyte*)((IntPtr)l + 20)) & 247);
			*((sbyte*)((IntPtr)l + 20)) = (sbyte)newFlags;
		}
		else
		{
			byte newFlags = (byte)(flags & 253);
			*((sbyte*)((IntPtr)l + 20)) = (sbyte)newFlags;
		}
	}

	internal static unsafe ex* ConstructEx(ex* l)
	{
		void* ptr = l;
		// The loop runs for i from 19 down to 0, which is 20 entries of two shorts. That clears 80
		// bytes, then sets the int at 80 and its flag at 84.
		for (int i = 19; i >= 0; i--)
		{
			*(short*)((IntPtr)ptr + 0) = 0;
			*(short*)((IntPtr)ptr + 2) = 0;
			ptr = (void*)((IntPtr)ptr + 4);
		}
		*(int*)((IntPtr)l + 80) = 0;
		*((sbyte*)((IntPtr)l + 84)) = 4;
		return l;
	}

	internal static unsafe ey* ConstructEy(ey* l)
	{
		void* ptr = l;
		// Runs 60 times over 4-byte entries, clearing 240 bytes before the int at 240 and its flag
		// at 244.
		for (int i = 59; i >= 0; i--)
		{
			*(short*)((IntPtr)ptr + 0) = 0;
			*(short*)((IntPtr)ptr + 2) = 0;
			ptr = (void*)((IntPtr)ptr + 4);
		}
		*(int*)((IntPtr)l + 240) = 0;
		*((sbyte*)((IntPtr)l + 244)) = 4;
		return l;
	}

	/// <summary>
	/// Twelve shorts fill 24 bytes, followed by the int at 24 and its flag at 28.
	/// </summary>
	internal static unsafe ez* ConstructEz(ez* l)
	{
		*(short*)((IntPtr)l + 0) = 0;
		*(short*)((IntPtr)l + 2) = 0;
		*(short*)((IntPtr)l + 4) = 0;
		*(short*)((IntPtr)l + 6) = 0;
		*(short*)((IntPtr)l + 8) = 0;
		*(short*)((IntPtr)l + 10) = 0;
		*(short*)((IntPtr)l + 12) = 0;
		*(short*)((IntPtr)l + 14) = 0;
		*(short*)((IntPtr)l + 16) = 0;
		*(short*)((IntPtr)l + 18) = 0;
		*(short*)((IntPtr)l + 20) = 0;
		*(short*)((IntPtr)l + 22) = 0;
		*(int*)((IntPtr)l + 24) = 0;
		*((sbyte*)((IntPtr)l + 28)) = 4;
		return l;
	}

	internal static unsafe fa* ConstructFa(fa* l)
	{
		// The do-while with --num >= 0 runs 32 times, for num 31 down to 0. Each 80-byte element
		// gets its int at 72 and flag at 76, reached as ptr - 4 and ptr. The elements span 32 × 80
		// = 2560 bytes, then the int at 2560 follows.
		int num = 31;
		void* ptr = (void*)((IntPtr)l + 76);
		do
		{
			*(int*)((IntPtr)ptr - 4) = 0;
			*((sbyte*)ptr) = 4;
			ptr = (void*)((IntPtr)ptr + 80);
		}
		while (--num >= 0);
		*(int*)((IntPtr)l + 2560) = 0;
		*((sbyte*)((IntPtr)l + 2564)) = 4;
		return l;
	}

	internal static unsafe fb* ConstructPdpContextArray(fb* l)
	{
		void* ptr = l;
		// The loop runs for num 10 down to 0, which is 11 contexts. At 148 bytes each that is 1628
		// bytes, where the trailing int and its flag at 1632 lie.
		int num = 10;
		do
		{
			ConstructPdpContext((UmtsStatus_PdpContext*)ptr);
			ptr = (void*)((IntPtr)ptr + 148);
		}
		while (--num >= 0);
		*(int*)((IntPtr)l + 1628) = 0;
		*((sbyte*)((IntPtr)l + 1632)) = 4;
		return l;
	}

	/// <summary>
	/// The result starts as value 0 with flag 4, so an empty container, a missing element or one
	/// not in context leaves it absent. A found element sets flag 2 instead.
	/// </summary>
	internal static unsafe ak* GetEmmCsFallbackResponse(ak* l, BaseObjectContainer* managedMessageContainer)
	{
		*((sbyte*)l) = 0;
		*((sbyte*)((IntPtr)l + 1)) = 4;
		ComposerGroupContainer composerGroupContainer = extractComposerGroupContainer(managedMessageContainer);
		if (composerGroupContainer != null)
		{
			InformationElementIdentity identity = new InformationElementIdentity(106513u);
			InformationElement informationElement = composerGroupContainer.GetInformationElement(identity);
			if (informationElement != null && informationElement.InContext)
			{
				*(byte*)l = ((EmmCsFallbackResponse)informationElement).Value;
				*((sbyte*)((IntPtr)l + 1)) = 2;
			}
		}
		return l;
	}

	/// <summary>
	/// The container keeps the message's managed objects as GC handles in 4-byte slots; the
	/// composer group container is the one at 4. An empty slot (0) gives null, which the callers
	/// test for.
	/// </summary>
	internal static unsafe ComposerGroupContainer extractComposerGroupContainer(BaseObjectContainer* container)
	{
		int handle = *(int*)((IntPtr)container + 4);
		if (handle == 0)
		{
			return null;
		}
		return (ComposerGroupContainer)((GCHandle)new IntPtr(handle)).Target;
	}

	/// <summary>
	/// Same lookup as GetEmmCsFallbackResponse, for a different element identity.
	/// </summary>
	internal static unsafe ak* GetEmmServiceType(ak* l, BaseObjectContainer* managedMessageContainer)
	{
		*((sbyte*)l) = 0;
		*((sbyte*)((IntPtr)l + 1)) = 4;
		ComposerGroupContainer composerGroupContainer = extractComposerGroupContainer(managedMessageContainer);
		if (composerGroupContainer != null)
		{
			InformationElementIdentity identity = new InformationElementIdentity(106512u);
			InformationElement informationElement = composerGroupContainer.GetInformationElement(identity);
			if (informationElement != null && informationElement.InContext)
			{
				*(byte*)l = ((EmmServiceType)informationElement).Value;
				*((sbyte*)((IntPtr)l + 1)) = 2;
			}
		}
		return l;
	}

	/// <summary>
	/// Same lookup again, for the cause element.
	/// </summary>
	internal static unsafe ak* GetEmmCause(ak* l, BaseObjectContainer* managedMessageContainer)
	{
		*((sbyte*)l) = 0;
		*((sbyte*)((IntPtr)l + 1)) = 4;
		ComposerGroupContainer composerGroupContainer = extractComposerGroupContainer(managedMessageContainer);
		if (composerGroupContainer != null)
		{
			InformationElementIdentity identity = new InformationElementIdentity(106510u);
			InformationElement informationElement = composerGroupContainer.GetInformationElement(identity);
			if (informationElement != null && informationElement.InContext)
			{
				*(byte*)l = ((EmmCause)informationElement).Value;
				*((sbyte*)((IntPtr)l + 1)) = 2;
			}
		}
		return l;
	}

	internal static unsafe LteEventGenerator* ConstructLteEventGenerator(LteEventGenerator* l)
	{
		// If ConstructEventGeneratorMisc throws, constructed stays false and the finally block
		// frees the 28 bytes. After a normal return the block belongs to the handle.
		LteEventGeneratorImpl* allocated = (LteEventGeneratorImpl*)@new(28u);
		bool constructed = false;
		LteEventGeneratorImpl* ptr;
		try
		{
			if (allocated != null)
			{
				ConstructEventGeneratorMisc((LteEventGeneratorImpl_Misc*)allocated);
				ptr = allocated;
			}
			else
			{
				ptr = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(allocated);
			}
		}
		*(int*)l = (int)ptr;
		// A freshly built implementation goes through the same reset as at the start of a new log
		// file.
		ResetLteEventGeneratorImpl(ptr);
		return l;
	}

	/// <summary>
	/// Builds the Misc part: three empty ordered sets at 0, 8 and 16 (the missing-neighbour infos
	/// already raised, see GenerateMissingNeighborEvents). Each set is a head node pointer and a
	/// count; the head node is the sentinel that EraseFuTree and the other walks stop at.
	/// </summary>
	internal static unsafe void ConstructEventGeneratorMisc(LteEventGeneratorImpl_Misc* l)
	{
		InitTreeHead((byte*)l, (byte*)AllocateFu(1u, null));
		InitTreeHead((byte*)((IntPtr)l + 8), (byte*)AllocateFv(1u, null));
		InitTreeHead((byte*)((IntPtr)l + 16), (byte*)AllocateFw(1u, null));
	}

	/// <summary>
	/// An empty tree: the head links to itself as root (4), leftmost (0) and rightmost (8), is
	/// black (byte 12 = 1) and marks the sentinel (byte 13 = 1). The count at 4 of the tree is 0.
	/// </summary>
	internal static unsafe void InitTreeHead(byte* tree, byte* head)
	{
		*(int*)((IntPtr)head + 0) = (int)head;
		*(int*)((IntPtr)head + 4) = (int)head;
		*(int*)((IntPtr)head + 8) = (int)head;
		*((sbyte*)((IntPtr)head + 12)) = 1;
		*((sbyte*)((IntPtr)head + 13)) = 1;
		*(int*)tree = (int)head;
		*(int*)((IntPtr)tree + 4) = 0;
	}

	/// <summary>
	/// A new log file starts: the missing-neighbour infos already raised are forgotten, so they
	/// can be raised again.
	/// </summary>
	internal static unsafe void ResetLteEventGeneratorImpl(LteEventGeneratorImpl* l)
	{
		ResetMisc((LteEventGeneratorImpl_Misc*)l);
	}

	/// <summary>
	/// Frees the Misc part and then the block. The handle is zeroed afterwards, so a second call
	/// finds null and frees nothing.
	/// </summary>
	internal static unsafe void DestroyLteEventGenerator(LteEventGenerator* l)
	{
		LteEventGeneratorImpl* ptr = (LteEventGeneratorImpl*)(*(int*)l);
		if (ptr != null)
		{
			DestroyEventGeneratorMisc(ptr);
			delete(ptr);
		}
		*(int*)l = 0;
	}

	/// <summary>
	/// Passes the implementation held in the handle on to GenerateLteEvents, together with all the
	/// other arguments.
	/// </summary>
	internal static unsafe void InitializeLteEventGenerator(LteEventGenerator* l, MainStatus* mainStatus, ScanStatus* scanStatus, TimePosStatus* timePosStatus, Log* log, LteCellFileHandler* cellFileHandler, EventSink* rEventSink)
	{
		GenerateLteEvents((LteEventGeneratorImpl*)(*(int*)l), mainStatus, scanStatus, timePosStatus, log, cellFileHandler, rEventSink);
	}

	/// <summary>
	/// The per-message step, after the status updater has run. When a channel of the pilot scan
	/// changed with this message (bit 2 of its signal list's flag byte, which the scan setters set
	/// and the commit after a report clears), GenerateScanEvents looks for missing neighbours. Each
	/// EMM element of the message (cause, service type, CS fallback response) raises one event with
	/// its value. Events carry the time of TimePosStatus (the int at 88, flag at 92), 0 when
	/// absent.
	/// </summary>
	internal static unsafe void GenerateLteEvents(LteEventGeneratorImpl* l, MainStatus* mainStatus, ScanStatus* scanStatus, TimePosStatus* timePosStatus, Log* log, LteCellFileHandler* cellFileHandler, EventSink* rEventSink)
	{
		// The twelve signal-list flag bytes of the pilot scan, 1452 bytes apart, as in
		// GenerateScanEvents.
		IntPtr entry = (IntPtr)scanStatus + 25476;
		// The loop stops at the first changed channel, so GenerateScanEvents runs at most once per
		// message however many channels changed.
		for (int i = 0; i < 12; i++)
		{
			if ((*(byte*)entry & 2) != 0)
			{
				GenerateScanEvents((LteEventGeneratorImpl_Misc*)l, mainStatus, scanStatus, timePosStatus, cellFileHandler, rEventSink);
				break;
			}
			entry += 1452;
		}
		// Bit 4 clear means the time is present. For example, a flag of 0 with 3600000 at 88 gives
		// time 3600000.
		uint time = ((*(byte*)((IntPtr)timePosStatus + 92) & 4) == 0) ? (*(uint*)((IntPtr)timePosStatus + 88)) : 0u;
		BaseObjectContainer* container = GetLogContainer(log);
		// One result pair is reused for all three elements. This works because each Get call first
		// resets it to absent.
		ak value;
		GetEmmCause(&value, container);
		if ((*((byte*)&value + 1) & 4) == 0)
		{
			EventSink.RaiseEvent(rEventSink, "LTE EMM Cause", time, *(byte*)&value);
		}
		GetEmmServiceType(&value, container);
		if ((*((byte*)&value + 1) & 4) == 0)
		{
			EventSink.RaiseEvent(rEventSink, "LTE EMM Service Type", time, *(byte*)&value);
		}
		GetEmmCsFallbackResponse(&value, container);
		if ((*((byte*)&value + 1) & 4) == 0)
		{
			EventSink.RaiseEvent(rEventSink, "LTE EMM CS Fallback Response", time, *(byte*)&value);
		}
	}

	/// <summary>
	/// Goes through the handle to the same reset that ConstructLteEventGenerator applies to a new
	/// implementation.
	/// </summary>
	internal static unsafe void ResetLteEventGenerator(LteEventGenerator* l)
	{
		ResetLteEventGeneratorImpl((LteEventGeneratorImpl*)(*(int*)l));
	}

	/// <summary>
	/// Frees the block whose address is kept in the first 4 bytes. The stored address is left as it
	/// is.
	/// </summary>
	internal static unsafe void DeleteFm(std.fm* l)
	{
		delete((void*)(*(int*)l));
	}

	internal static unsafe void DeleteFn(std.fn* l)
	{
		delete((void*)(*(int*)l));
	}

	internal static unsafe void DeleteFo(std.fo* l)
	{
		delete((void*)(*(int*)l));
	}

	/// <summary>
	/// Stops at once on a node with byte 13 set, such as the head sentinel. Otherwise it recurses
	/// into the right child at 8, steps to the left child at 0 and frees the node it left.
	/// Recursion thus follows right links only, while left chains are walked in the loop.
	/// </summary>
	internal static unsafe void EraseFuTree(std.fj* l, std.fu* _Rootnode)
	{
		std.fu* ptr = _Rootnode;
		if (*((sbyte*)((IntPtr)_Rootnode + 13)) == 0)
		{
			do
			{
				EraseFuTree(l, (std.fu*)(*(int*)((IntPtr)ptr + 8)));
				ptr = (std.fu*)(*(int*)ptr);
				delete(_Rootnode);
				_Rootnode = ptr;
			}
			while (*((sbyte*)((IntPtr)ptr + 13)) == 0);
		}
	}

	/// <summary>
	/// Same walk for fv nodes.
	/// </summary>
	internal static unsafe void EraseFvTree(std.fk* l, std.fv* _Rootnode)
	{
		std.fv* ptr = _Rootnode;
		if (*((sbyte*)((IntPtr)_Rootnode + 13)) == 0)
		{
			do
			{
				EraseFvTree(l, (std.fv*)(*(int*)((IntPtr)ptr + 8)));
				ptr = (std.fv*)(*(int*)ptr);
				delete(_Rootnode);
				_Rootnode = ptr;
			}
			while (*((sbyte*)((IntPtr)ptr + 13)) == 0);
		}
	}

	/// <summary>
	/// Same walk for fw nodes.
	/// </summary>
	internal static unsafe void EraseFwTree(std.fl* l, std.fw* _Rootnode)
	{
		std.fw* ptr = _Rootnode;
		if (*((sbyte*)((IntPtr)_Rootnode + 13)) == 0)
		{
			do
			{
				EraseFwTree(l, (std.fw*)(*(int*)((IntPtr)ptr + 8)));
				ptr = (std.fw*)(*(int*)ptr);
				delete(_Rootnode);
				_Rootnode = ptr;
			}
			while (*((sbyte*)((IntPtr)ptr + 13)) == 0);
		}
	}

	/// <summary>
	/// The iterator is just the node address in its first 4 bytes.
	/// </summary>
	internal static unsafe std.fz* ConstructFzIterator(std.fz* l, std.fu* _Pnode, std.fx* _Plist)
	{
		*(int*)l = (int)_Pnode;
		return l;
	}

	internal static unsafe std.ga* ConstructGaIterator(std.ga* l, std.fv* _Pnode, std.fy* _Plist)
	{
		*(int*)l = (int)_Pnode;
		return l;
	}

	/// <summary>
	/// A zero count returns null without allocating. 134217727 is the largest count whose size in
	/// 32-byte nodes fits in a uint, so the multiplication cannot overflow. RaiseBadAlloc is called
	/// on overflow or on failed allocation.
	/// </summary>
	internal static unsafe std.fu* AllocateFu(uint _Count, std.fu* unusedHint)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (134217727 < _Count)
			{
				RaiseBadAlloc();
				return null;
			}
			ptr = @new(_Count * 32);
			if (ptr == null)
			{
				RaiseBadAlloc();
				return null;
			}
		}
		return (std.fu*)ptr;
	}

	/// <summary>
	/// Same checks as AllocateFu with 32-byte nodes.
	/// </summary>
	internal static unsafe std.fv* AllocateFv(uint _Count, std.fv* unusedHint)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (134217727 < _Count)
			{
				RaiseBadAlloc();
				return null;
			}
			ptr = @new(_Count * 32);
			if (ptr == null)
			{
				RaiseBadAlloc();
				return null;
			}
		}
		return (std.fv*)ptr;
	}

	internal static unsafe std.fw* AllocateFw(uint _Count, std.fw* unusedHint)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// The node size here is 36 bytes. 119304647 × 36 = 4294967292 is the largest such
			// product that fits in a uint.
			if (119304647 < _Count)
			{
				RaiseBadAlloc();
				return null;
			}
			ptr = @new(_Count * 36);
			if (ptr == null)
			{
				RaiseBadAlloc();
				return null;
			}
		}
		return (std.fw*)ptr;
	}

	/// <summary>
	/// Times are milliseconds in a day of 86400000. The result is the shorter of the direct gap and
	/// the gap across midnight, so it never exceeds 43200000.
	/// </summary>
	internal static unsafe uint GetTimeDifference(TimeStamp* l, uint compareTimeInMs)
	{
		uint timeInMs = (uint)(*(int*)l);
		if (timeInMs > compareTimeInMs)
		{
			// For example, a stamp of 86399900 against 100 gives a direct gap of 86399800 and a
			// wrapped gap of 200. The function returns 200.
			uint wrappedDifference = compareTimeInMs - timeInMs + 86400000;
			uint directDifference = timeInMs - compareTimeInMs;
			return (directDifference >= wrappedDifference) ? wrappedDifference : directDifference;
		}
		uint wrappedDifferenceBefore = timeInMs - compareTimeInMs + 86400000;
		uint directDifferenceBefore = compareTimeInMs - timeInMs;
		return (directDifferenceBefore >= wrappedDifferenceBefore) ? wrappedDifferenceBefore : directDifferenceBefore;
	}

	/// <summary>
	/// With byte 0 clear, it reports whenever either result byte is set. With byte 0 set, the
	/// reports are throttled in 500 ms windows: the window start is the int at 16 and the byte at
	/// 20 records a report in the current window.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ShouldReport(LiveReportingChecker* l, uint msgTime, StatusUpdaterReturnValue* retValue)
	{
		if (*(byte*)((IntPtr)l + 0) != 0)
		{
			LiveReportingChecker* ptr = (LiveReportingChecker*)((IntPtr)l + 16);
			// A start of -1 means no window yet, so the first message opens one at its own time.
			sbyte hasTime = (sbyte)((*(int*)((IntPtr)ptr + 0) == -1) ? 0 : 1);
			if ((byte)hasTime == 0)
			{
				*(int*)((IntPtr)ptr + 0) = (int)msgTime;
			}
			// The window moves on by one 500 ms step, wrapped at the day length, not to the
			// message time. A start of 1000 with a message at 1700 gives a new start of 1500, and
			// the window reopens.
			if (GetTimeDifference((TimeStamp*)ptr, msgTime) > 500)
			{
				*(int*)((IntPtr)ptr + 0) = (int)((uint)(*(int*)((IntPtr)ptr + 0) + 500) % 86400000u);
				*((sbyte*)((IntPtr)l + 20)) = 0;
			}
			// The first report in a window is made if either result byte is set, and is then
			// recorded in the byte at 20.
			if (*(byte*)((IntPtr)l + 20) == 0)
			{
				byte firstResult = *(byte*)retValue;
				byte secondResult = *((byte*)retValue + 1);
				sbyte changed = (sbyte)((firstResult == 0 && secondResult == 0) ? 0 : 1);
				byte reported = (byte)changed;
				*(byte*)((IntPtr)l + 20) = (byte)changed;
				return reported != 0;
			}
			// Once a report has been made in the window, only the first result byte leads to
			// another.
			return *(byte*)retValue != 0;
		}
		byte first = *(byte*)retValue;
		byte second = *((byte*)retValue + 1);
		sbyte anyChanged = (sbyte)((first == 0 && second == 0) ? 0 : 1);
		return (byte)anyChanged != 0;
	}

	internal static unsafe DecodedMessage extractDecodedMessageFromMsg(Log* log)
	{
		// Reads the log's object container and takes the decoded message from its first slot.
		return extractDecodedMessageFromContainer((BaseObjectContainer*)GetLogContainer(log));
	}

	/// <summary>
	/// The decoded message is the GC handle in the container's first 4-byte slot.
	/// </summary>
	internal static unsafe DecodedMessage extractDecodedMessageFromContainer(BaseObjectContainer* container)
	{
		return (DecodedMessage)((GCHandle)new IntPtr(*(int*)container)).Target;
	}

	/// <summary>
	/// Cleans the members up in place, without freeing the block.
	/// </summary>
	internal static unsafe void CleanUpLteStatusUpdaterImpl(LteStatusUpdater.Impl* l)
	{
		FinalizeDataRefinementUpdater((DataRefinementUpdater*)((IntPtr)l + 4));
		PrepareMobileIdStatusUpdater((MobileIdStatusUpdater*)((IntPtr)l + 8));
		// Puts the live-reporting checker back to no window, an empty map and nothing reported.
		// Its throttling byte at 12 is kept.
		LteStatusUpdater.Impl* ptr = (LteStatusUpdater.Impl*)((IntPtr)l + 12);
		*(int*)((IntPtr)ptr + 4) = -1;
		ClearLiveReportingCheckerMap((gf*)((IntPtr)ptr + 8));
		*(int*)((IntPtr)ptr + 16) = -1;
		*((sbyte*)((IntPtr)ptr + 20)) = 0;
	}

	/// <summary>
	/// Empties the map: every node below the head is freed (EraseGiTree) and the head's root,
	/// leftmost and rightmost links point back at the head, with the size at 4 set to 0. The head
	/// node itself stays until DestroyLteStatusUpdaterImpl frees it.
	/// </summary>
	internal static unsafe void ClearLiveReportingCheckerMap(gf* l)
	{
		// The root is the head's link at 4. EraseGiTree frees the nodes from there and stops at
		// the head.
		EraseGiTree(l, *(gi**)((IntPtr)(*(gi**)l) + 4));
		ClearTreeHead((byte*)l);
	}

	/// <summary>
	/// Same allocate-and-free-on-throw pattern for a 36-byte implementation, and the return value
	/// of ConstructLteStatusUpdaterImpl becomes the handle.
	/// </summary>
	internal static unsafe LteStatusUpdater* ConstructLteStatusUpdater(LteStatusUpdater* l, LteCellFileHandler* lteCellFileHandler)
	{
		LteStatusUpdater.Impl* allocated = (LteStatusUpdater.Impl*)@new(36u);
		bool constructed = false;
		LteStatusUpdater.Impl* ptr;
		try
		{
			if (allocated != null)
			{
				ptr = ConstructLteStatusUpdaterImpl(allocated, lteCellFileHandler);
			}
			else
			{
				ptr = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(allocated);
			}
		}
		*(int*)l = (int)ptr;
		return l;
	}

	/// <summary>
	/// Builds the implementation in place. The cell file handler is kept at 0. The data-refinement
	/// updater at 4 holds its 8-byte implementation (null if new gives null, as in
	/// ConstructMobileIdStatusUpdater), whose slot at 4 gets a GC handle to the identity-to-handler
	/// map. The mobile-identity updater sits at 8 and the live-reporting checker at 12: throttling
	/// on (byte 1), -1 at 4 and 16 (no window yet), an empty map at 8 (a 24-byte head node linked
	/// to itself, with the color and nil bytes at 12 and 13 set, and size 0) and nothing reported
	/// in the window (byte 20).
	/// </summary>
	internal static unsafe LteStatusUpdater.Impl* ConstructLteStatusUpdaterImpl(LteStatusUpdater.Impl* l, LteCellFileHandler* lteCellFileHandler)
	{
		*(int*)l = (int)lteCellFileHandler;
		// The two slots of the 8-byte implementation are set (0 at 0, a handle at 4) before
		// InitializeDataRefinementUpdaterImpl runs on it.
		DataRefinementUpdaterImpl* refinement = (DataRefinementUpdaterImpl*)@new(8u);
		if (refinement != null)
		{
			*(int*)refinement = 0;
			AllocateHandle((ht*)((IntPtr)refinement + 4));
			InitializeDataRefinementUpdaterImpl(refinement);
		}
		*(int*)((IntPtr)l + 4) = (int)refinement;
		ConstructMobileIdStatusUpdater((MobileIdStatusUpdater*)((IntPtr)l + 8));
		LteStatusUpdater.Impl* ptr = (LteStatusUpdater.Impl*)((IntPtr)l + 12);
		*((sbyte*)ptr) = 1;
		*(int*)((IntPtr)ptr + 4) = -1;
		// The map's head comes from AllocateGi and is linked to itself by InitTreeHead.
		InitTreeHead((byte*)((IntPtr)ptr + 8), (byte*)AllocateGi(1u, null));
		*(int*)((IntPtr)ptr + 16) = -1;
		*((sbyte*)((IntPtr)ptr + 20)) = 0;
		return l;
	}

	/// <summary>
	/// Passes the handle itself, not the implementation it holds, to DeleteLteStatusUpdaterImpl.
	/// </summary>
	internal static unsafe void DestroyLteStatusUpdater(LteStatusUpdater* l)
	{
		DeleteLteStatusUpdaterImpl((ge*)l);
	}

	/// <summary>
	/// Cleans the implementation up through the handle. The block stays allocated and the handle
	/// unchanged.
	/// </summary>
	internal static unsafe void CleanUpLteStatusUpdater(LteStatusUpdater* l)
	{
		CleanUpLteStatusUpdaterImpl((LteStatusUpdater.Impl*)(*(int*)l));
	}

	/// <summary>
	/// Adds 8 to the implementation address held in the handle to reach its mobile-identity
	/// updater. The same path serves the three setters below.
	/// </summary>
	internal static unsafe void SetHardware(LteStatusUpdater* l, sbyte* hw)
	{
		SetPrimaryIdentity((MobileIdStatusUpdater*)(*(int*)l + 8), hw);
	}

	internal static unsafe void SetName(LteStatusUpdater* l, sbyte* name)
	{
		SetDisplayName((MobileIdStatusUpdater*)(*(int*)l + 8), name);
	}

	internal static unsafe void SetImsi(LteStatusUpdater* l, sbyte* imsi)
	{
		// The call resolves to the overload taking a MobileIdStatusUpdater pointer, not to this
		// method.
		SetImsi((MobileIdStatusUpdater*)(*(int*)l + 8), imsi);
	}

	internal static unsafe void SetSecondaryName(LteStatusUpdater* l, sbyte* name)
	{
		// This call also resolves to the MobileIdStatusUpdater overload by its argument type.
		SetSecondaryName((MobileIdStatusUpdater*)(*(int*)l + 8), name);
	}
}
