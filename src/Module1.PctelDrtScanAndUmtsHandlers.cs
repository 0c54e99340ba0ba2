/*
 * Decodes scanner and handset messages into fixed-layout status blocks that are addressed by byte
 * offsets, and supplies the small helpers those handlers use. The three copy methods fill one
 * SignalDataFull record from different measurement sources. Each value is followed by a status
 * byte, which they set to 2; this leaves bit 4 clear, so later checks treat the value as present.
 * The scan handlers share one ScanStatus layout: a request stores a scan number at offset 2, and
 * the stop handlers compare incoming ids with those kept at offsets 2, 47644, 47664 and 59696
 * before resetting the matching scan block. The UMTS and main-status updaters write a changed flag
 * into byte 0 of the returned StatusUpdaterReturnValue and zero byte 1.
 */
using System;

partial class Module1
{
    /// <summary>
    /// Walks a fixed table of 12 pilot-scan entries spaced 1124 bytes apart and returns the first
    /// index that is either free (bit 4 set in the entry's status byte at offset 2) or already
    /// holds the same 16-bit id. For example, a match in the third entry returns 2. If all 12 are
    /// in use by other ids, it returns uint.MaxValue, so callers must check for that before
    /// indexing.
    /// </summary>
    internal unsafe static uint FindPilotScanIndex(norrira.lte.decoder.ScanStatusUpdater* updater, int value, norrira.lte.decoder.PilotScan* pilotScan)
    {
        int i = 0;
        byte* pilotScanPtr = (byte*)pilotScan;
        while (i < 12)
        {
            // A free slot wins as soon as it is reached, even if a later entry carries the same
            // id. Only the low 16 bits of value take part, so 65537 matches an entry holding 1.
            if ((*(pilotScanPtr + 2) & 4) != 0 || (ushort)value == *((ushort*)pilotScanPtr))
            {
                return (uint)i;
            }
            i++;
            // Advances to the next entry by raw byte stride rather than by element type, so the
            // stride must match the real entry size.
            pilotScanPtr = pilotScanPtr + 1124;
        }
        return uint.MaxValue;
    }
    
    /// <summary>
    /// Fills the sync-channel fields of a record from a block in which each measurement is
    /// optional. Only the cell id is always written; any absent optional leaves its slot and status
    /// byte as they were, so the caller decides whether the record starts clean.
    /// </summary>
    internal unsafe static void CopySyncSignalData(norrira.lte.decoder.ScanStatusUpdater* updater, norrira.lte.decoder.SignalDataFull* scanData, NORRIRA.Decoder.Messages.Pctel.IeSyncSignalDataBlock syncSignalDataBlock)
    {
        *((ushort*)scanData) = syncSignalDataBlock.CellId;
        *((sbyte*)scanData + 2) = 2;
        // Power-type values arrive scaled by 100 and are divided back, e.g. 1234 becomes 12.34.
        // The RP value goes to offset 68 and the RQ value to offset 20, each with its status byte
        // 4 bytes later.
        if (syncSignalDataBlock.OptionalPSCH_RQ_RP != null)
        {
            *(float*)((byte*)scanData + 68) = (float)(syncSignalDataBlock.OptionalPSCH_RQ_RP.PSCH_RP_x100 / 100.0);
            *((sbyte*)scanData + 68 + 4) = 2;
            *(float*)((byte*)scanData + 20) = (float)(syncSignalDataBlock.OptionalPSCH_RQ_RP.PSCH_RQ_x100 / 100.0);
            *((sbyte*)scanData + 20 + 4) = 2;
        }
        if (syncSignalDataBlock.OptionalSSCH_RQ_RP != null)
        {
            *(float*)((byte*)scanData + 76) = (float)(syncSignalDataBlock.OptionalSSCH_RQ_RP.SSCH_RP_x100 / 100.0);
            *((sbyte*)scanData + 76 + 4) = 2;
        }
        if (syncSignalDataBlock.OptionalSCH_CINR != null)
        {
            *(float*)((byte*)scanData + 28) = (float)(syncSignalDataBlock.OptionalSCH_CINR.SCH_CINR_x100 / 100.0);
            *((sbyte*)scanData + 28 + 4) = 2;
        }
        // The time offset is stored as a whole int at offset 4 after multiplying by 50, e.g. 3
        // becomes 150. Its status byte sits at offset 8.
        if (syncSignalDataBlock.OptionalTIME_OFFSET != null)
        {
            *(int*)((byte*)scanData + 4) = (int)syncSignalDataBlock.OptionalTIME_OFFSET.TimeOffset * 50;
            *((sbyte*)scanData + 4 + 4) = 2;
        }
    }
    
    /// <summary>
    /// Fills the reference-signal fields of the same record layout used by CopySyncSignalData and
    /// CopyLteMeasurementData. It writes the cell id unconditionally and each optional measurement
    /// only when present.
    /// </summary>
    internal unsafe static void CopyReferenceSignalData(norrira.lte.decoder.ScanStatusUpdater* updater, norrira.lte.decoder.SignalDataFull* scanData, NORRIRA.Decoder.Messages.Pctel.IeReferenceSignalDataBlock referenceSignalDataBlock)
    {
        *((ushort*)scanData) = referenceSignalDataBlock.CellId;
        *((sbyte*)scanData + 2) = 2;
        if (referenceSignalDataBlock.OptionalRS_CINR != null)
        {
            *(float*)((byte*)scanData + 44) = (float)(referenceSignalDataBlock.OptionalRS_CINR.RS_CINR_x100 / 100.0);
            *((sbyte*)scanData + 44 + 4) = 2;
        }
        if (referenceSignalDataBlock.OptionalRS_RQ_RP != null)
        {
            *(float*)((byte*)scanData + 52) = (float)(referenceSignalDataBlock.OptionalRS_RQ_RP.RS_RP_x100 / 100.0);
            *((sbyte*)scanData + 52 + 4) = 2;
            *(float*)((byte*)scanData + 36) = (float)(referenceSignalDataBlock.OptionalRS_RQ_RP.RS_RQ_x100 / 100.0);
            *((sbyte*)scanData + 36 + 4) = 2;
        }
        // Per-antenna values sit in two rows of 8-byte slots: RP at 92 + 8k and RQ at 124 + 8k for
        // antenna k. With 2 ports, for example, slots 100/132 and 92/124 are written.
        if (referenceSignalDataBlock.OptionalAntennas != null)
        {
            System.Collections.ObjectModel.ReadOnlyCollection<NORRIRA.Decoder.Messages.Pctel.IeReferenceSignalDataBlock.AntennasElement> item = referenceSignalDataBlock.OptionalAntennas;
            // The port count comes from a separate field, not from the collection's Count. The
            // collection must therefore hold at least that many entries, or the indexer throws
            // ArgumentOutOfRangeException.
            int antennaPorts = (int)referenceSignalDataBlock.NumberOfAntennaPorts;
            // A port count of 0 or above 4 writes no antenna values at all. The nested checks then
            // fill from the highest port down, and antenna 0 is always written.
            if (antennaPorts >= 1 && antennaPorts <= 4)
            {
                if (antennaPorts >= 4)
                {
                    *(float*)((byte*)scanData + 116) = (float)(item[3].RS_RP_x100 / 100.0);
                    *((sbyte*)scanData + 116 + 4) = 2;
                    *(float*)((byte*)scanData + 148) = (float)(item[3].RS_RQ_x100 / 100.0);
                    *((sbyte*)scanData + 148 + 4) = 2;
                }
                if (antennaPorts >= 3)
                {
                    *(float*)((byte*)scanData + 108) = (float)(item[2].RS_RP_x100 / 100.0);
                    *((sbyte*)scanData + 108 + 4) = 2;
                    *(float*)((byte*)scanData + 140) = (float)(item[2].RS_RQ_x100 / 100.0);
                    *((sbyte*)scanData + 140 + 4) = 2;
                }
                if (antennaPorts >= 2)
                {
                    *(float*)((byte*)scanData + 100) = (float)(item[1].RS_RP_x100 / 100.0);
                    *((sbyte*)scanData + 100 + 4) = 2;
                    *(float*)((byte*)scanData + 132) = (float)(item[1].RS_RQ_x100 / 100.0);
                    *((sbyte*)scanData + 132 + 4) = 2;
                }
                *(float*)((byte*)scanData + 92) = (float)(item[0].RS_RP_x100 / 100.0);
                *((sbyte*)scanData + 92 + 4) = 2;
                *(float*)((byte*)scanData + 124) = (float)(item[0].RS_RQ_x100 / 100.0);
                *((sbyte*)scanData + 124 + 4) = 2;
            }
        }
        // Delay spread is a 16-bit value, so its status byte sits 2 bytes after it rather than 4.
        if (referenceSignalDataBlock.OptionalDELAY_SPREAD != null)
        {
            *(ushort*)((byte*)scanData + 156) = (ushort)referenceSignalDataBlock.OptionalDELAY_SPREAD.DelaySpread;
            *((sbyte*)scanData + 156 + 2) = 2;
        }
    }
    
    /// <summary>
    /// Fills a record from a measurement record in which every field is present, so all scalar
    /// slots are overwritten on each call. It uses the same offsets as the other copy methods,
    /// which lets the record be read the same way whatever its source.
    /// </summary>
    internal unsafe static void CopyLteMeasurementData(norrira.lte.decoder.ScanStatusUpdater* updater, norrira.lte.decoder.SignalDataFull* scanData, NORRIRA.Decoder.Messages.Drt.IeLteMeasurementDataRec dataRecord)
    {
        System.Collections.ObjectModel.ReadOnlyCollection<int> rsrpList;
        System.Collections.ObjectModel.ReadOnlyCollection<int> rsrqList;
        // The cell id is rebuilt as group times 3 plus the id within the group, e.g. PCIG 5 and
        // PCI 2 give 17.
        int num = dataRecord.measurementData.PCIG * 3;
        *((short*)scanData) = (short)(dataRecord.measurementData.PCI + num);
        *((sbyte*)scanData + 2) = 2;
        *(float*)((byte*)scanData + 84) = (float)((float)dataRecord.measurementData.BchRssi_x100 / 100.0);
        *((sbyte*)scanData + 84 + 4) = 2;
        *(float*)((byte*)scanData + 12) = (float)((float)dataRecord.measurementData.CFO_x100 / 100.0);
        *((sbyte*)scanData + 12 + 4) = 2;
        *(float*)((byte*)scanData + 68) = (float)((float)dataRecord.measurementData.PschRssi_x100 / 100.0);
        *((sbyte*)scanData + 68 + 4) = 2;
        *(float*)((byte*)scanData + 44) = (float)((float)dataRecord.measurementData.RsCinr_x100 / 100.0);
        *((sbyte*)scanData + 44 + 4) = 2;
        *(float*)((byte*)scanData + 36) = (float)((float)dataRecord.measurementData.RSRQ_x100 / 100.0);
        *((sbyte*)scanData + 36 + 4) = 2;
        *(float*)((byte*)scanData + 52) = (float)((float)dataRecord.measurementData.RSRP_x100 / 100.0);
        *((sbyte*)scanData + 52 + 4) = 2;
        *(float*)((byte*)scanData + 28) = (float)((float)dataRecord.measurementData.SchCinr_x100 / 100.0);
        *((sbyte*)scanData + 28 + 4) = 2;
        *(float*)((byte*)scanData + 20) = (float)((float)dataRecord.measurementData.SchRQ_x100 / 100.0);
        *((sbyte*)scanData + 20 + 4) = 2;
        *(float*)((byte*)scanData + 76) = (float)((float)dataRecord.measurementData.SschRssi_x100 / 100.0);
        *((sbyte*)scanData + 76 + 4) = 2;
        *(int*)((byte*)scanData + 4) = dataRecord.measurementData.TimeOffset_x100 / 100;
        *((sbyte*)scanData + 4 + 4) = 2;
        rsrpList = dataRecord.measurementData.RSRPList;
        int rsrpCount = rsrpList.Count;
        // Per-antenna RSRP goes to 92 + 8k. A list of 0 or more than 4 entries writes nothing, and
        // slots beyond the list length keep their previous contents.
        if (rsrpCount >= 1 && rsrpCount <= 4)
        {
            if (rsrpCount >= 4)
            {
                *(float*)((byte*)scanData + 116) = (float)((float)rsrpList[3] / 100.0);
                *((sbyte*)scanData + 116 + 4) = 2;
            }
            if (rsrpCount >= 3)
            {
                *(float*)((byte*)scanData + 108) = (float)((float)rsrpList[2] / 100.0);
                *((sbyte*)scanData + 108 + 4) = 2;
            }
            if (rsrpCount >= 2)
            {
                *(float*)((byte*)scanData + 100) = (float)((float)rsrpList[1] / 100.0);
                *((sbyte*)scanData + 100 + 4) = 2;
            }
            *(float*)((byte*)scanData + 92) = (float)((float)rsrpList[0] / 100.0);
            *((sbyte*)scanData + 92 + 4) = 2;
        }
        rsrqList = dataRecord.measurementData.RSRQList;
        int rsrqCount = rsrqList.Count;
        // RSRQ is handled the same way at 124 + 8k. Its length check is independent of the RSRP
        // list, so the two lists may differ in size.
        if (rsrqCount >= 1 && rsrqCount <= 4)
        {
            if (rsrqCount >= 4)
            {
                *(float*)((byte*)scanData + 148) = (float)((float)rsrqList[3] / 100.0);
                *((sbyte*)scanData + 148 + 4) = 2;
            }
            if (rsrqCount >= 3)
            {
                *(float*)((byte*)scanData + 140) = (float)((float)rsrqList[2] / 100.0);
                *((sbyte*)scanData + 140 + 4) = 2;
            }
            if (rsrqCount >= 2)
            {
                *(float*)((byte*)scanData + 132) = (float)((float)rsrqList[1] / 100.0);
                *((sbyte*)scanData + 132 + 4) = 2;
            }
            *(float*)((byte*)scanData + 124) = (float)((float)rsrqList[0] / 100.0);
            *((sbyte*)scanData + 124 + 4) = 2;
        }
    }
    
    /// <summary>
    /// Handles a stop-pilot-scan message. It resets the pilot-scan block at offset 28044 only when
    /// the id stored at 47644 is present and its low byte equals the message's task id. It returns
    /// false for a failed decode or a mismatch.
    /// </summary>
    internal unsafe static bool HandlePilotScanStop(norrira.lte.decoder.ScanStatusUpdater* updater, norrira.lte.decoder.ScanStatus* status, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
    {
        bool flag = false;
        NORRIRA.Decoder.Messages.Drt.DrtLteStopPilotScan message = (NORRIRA.Decoder.Messages.Drt.DrtLteStopPilotScan)decodedMessage;
        if (message.TryDecodeMessage() != true)
        {
            return false;
        }
        byte item = (byte)message.TaskId;
        // The byte after the stored id is its status byte; bit 4 set means no id is held, so
        // nothing can match.
        if ((*((byte*)status + 47644 + 1) & 4) == 0)
        {
            if (item == *((byte*)status + 47644))
            {
                ResetPilotScanFlags((norrira.lte.decoder.PilotScan*)((byte*)status + 28044));
                flag = true;
            }
        }
        return flag;
    }
    
    /// <summary>
    /// Handles a stop-RSSI-scan message. Without a task id it always clears the first byte of the
    /// updater and resets the RSSI block. With one, it does so only when the id stored at offset 2
    /// is present and equal.
    /// </summary>
    internal unsafe static bool HandleRssiScanStop(norrira.lte.decoder.ScanStatusUpdater* updater, norrira.lte.decoder.ScanStatus* status, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
    {
        bool result = false;
        NORRIRA.Decoder.Messages.Drt.DrtStopRssiScan message = (NORRIRA.Decoder.Messages.Drt.DrtStopRssiScan)decodedMessage;
        if (message.TryDecodeMessage() != true)
        {
            return false;
        }
        System.Nullable<ushort> optionalTaskId = message.OptionalTaskId;
        if (optionalTaskId.HasValue)
        {
            // The task id is truncated to a byte before comparison, so 258 matches a stored 2.
            byte item2 = (byte)optionalTaskId.Value;
            if ((*((byte*)status + 2 + 1) & 4) == 0)
            {
                if (item2 == *((byte*)status + 2))
                {
                    *((sbyte*)updater) = 0;
                    ResetRssiScanFlags((norrira.lte.decoder.RssiScan*)status);
                    result = true;
                }
            }
        }
        else
        {
            *((sbyte*)updater) = 0;
            ResetRssiScanFlags((norrira.lte.decoder.RssiScan*)status);
            result = true;
        }
        return result;
    }
    
    /// <summary>
    /// Stores the request's scan number as a byte at offset 2 and marks it present. This is the id
    /// that HandleRssiScanStop and HandlePctelStopScan later compare against. A failed decode
    /// leaves the stored id untouched.
    /// </summary>
    internal unsafe static bool HandleRssiScanRequest(norrira.lte.decoder.ScanStatusUpdater* updater, norrira.lte.decoder.ScanStatus* status, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
    {
        bool result;
        NORRIRA.Decoder.Messages.Pctel.PctelRssiScanMessageRequest message = (NORRIRA.Decoder.Messages.Pctel.PctelRssiScanMessageRequest)decodedMessage;
        if (message.TryDecodeMessage() == true)
        {
            *((sbyte*)status + 2) = (sbyte)message.ScanNumber;
            *((sbyte*)status + 2 + 1) = 2;
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }
    
    /// <summary>
    /// Handles a generic stop-scan message, acting only when decoding succeeds and its Status field
    /// is 0. The scan number is tested against the stored ids in a fixed order: enhanced power
    /// scan, spectrum, RSSI, then pilot. At most one block is reset, because the first match
    /// returns or ends the chain.
    /// </summary>
    internal unsafe static bool HandlePctelStopScan(norrira.lte.decoder.ScanStatusUpdater* updater, norrira.lte.decoder.ScanStatus* status, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
    {
        bool result = false;
        NORRIRA.Decoder.Messages.Pctel.PctelStopScanMessage message = (NORRIRA.Decoder.Messages.Pctel.PctelStopScanMessage)decodedMessage;
        if (message.TryDecodeMessage() == true && message.Status == 0)
        {
            ushort scanNumber = message.ScanNumber;
            // The enhanced power scan is tested inline and returns at once. Its id sits at 59696,
            // inside the block that starts at 59680.
            if ((*((byte*)status + 59696 + 1) & 4) == 0)
            {
                if ((byte)scanNumber == *((byte*)status + 59696))
                {
                    ResetEnhancedPowerScanFlags((norrira.lte.decoder.EnhancedPowerScan*)((byte*)status + 59680));
                    return true;
                }
            }
            byte item = (byte)scanNumber;
            // The remaining three comparisons go through IsValueMatch on the same id offsets used
            // by HandleSduScanStop, HandleRssiScanRequest and HandlePilotScanStop.
            if (IsValueMatch((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)status + 47664), item))
            {
                ResetSpectrumScanFlags((norrira.lte.decoder.SpectrumScan*)((byte*)status + 47648));
                result = true;
            }
            else if (IsValueMatch((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)status + 2), item))
            {
                ResetRssiScanFlags((norrira.lte.decoder.RssiScan*)status);
                result = true;
            }
            else if (IsValueMatch((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)status + 47644), item))
            {
                ResetPilotScanFlags((norrira.lte.decoder.PilotScan*)((byte*)status + 28044));
                result = true;
            }
        }
        return result;
    }
    
    /// <summary>
    /// Handles a stop-SDU-scan message by resetting the spectrum-scan block at 47648. It does so
    /// only when the id held at 47664 is present and equals the low byte of the task id.
    /// </summary>
    internal unsafe static bool HandleSduScanStop(norrira.lte.decoder.ScanStatusUpdater* updater, norrira.lte.decoder.ScanStatus* status, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
    {
        bool flag = false;
        NORRIRA.Decoder.Messages.Drt.DrtStopSduScan message = (NORRIRA.Decoder.Messages.Drt.DrtStopSduScan)decodedMessage;
        if (message.TryDecodeMessage() != true)
        {
            return false;
        }
        byte item = (byte)message.TaskId;
        if ((*((byte*)status + 47664 + 1) & 4) == 0)
        {
            if (item == *((byte*)status + 47664))
            {
                ResetSpectrumScanFlags((norrira.lte.decoder.SpectrumScan*)((byte*)status + 47648));
                flag = true;
            }
        }
        return flag;
    }
    
    /// <summary>
    /// Aborts through _invalid_parameter_noinfo when the left pair's first int is zero or differs
    /// from the right pair's first int. It returns true when the second ints differ, e.g. (7,3) and
    /// (7,5) give true.
    /// </summary>
    internal unsafe static bool IsEqualTo(StandardLib.IntPair* left, StandardLib.IntPair* _Right)
    {
        uint container = *((uint*)left);
        if (container == 0 || (int)container != *((int*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)left + 4) != *(int*)((byte*)_Right + 4);
    }
    
    /// <summary>
    /// Passes the pointer held in the handle's first 32-bit word to delete.
    /// </summary>
    internal unsafe static void ReleaseHandle(StandardLib.IntHandle* handle)
    {
        delete((void*)*((int*)handle));
    }
    
    /// <summary>
    /// Frees the block at _Ptr with delete.
    /// </summary>
    internal unsafe static void DeallocateSignalData(StandardLib.StdFileTag* allocator, norrira.lte.decoder.SignalDataFull* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
    
    /// <summary>
    /// Stores value into a float slot and marks it present. It returns false only when the slot
    /// already holds a present value equal to the new one. An absent slot is always written, and
    /// because NaN never compares equal, a NaN value is always written too.
    /// </summary>
    internal unsafe static bool SetFloatIfUnflagged(NORRIRA.Empsl.Runtime.FloatValue* field, float value)
    {
        if ((*((byte*)field + 4) & 4) == 0)
        {
            if (value == *((float*)field))
            {
                return false;
            }
        }
        *((float*)field) = value;
        *((sbyte*)field + 4) = 2;
        return true;
    }
    
    /// <summary>
    /// Marks a present value as outside the inclusive range [minVal, maxVal] by setting bits 2 and
    /// 4 in its status byte. For example, with range 0..10, a value of 12 is marked. Since bit 4 is
    /// then set, later SetFloatIfUnflagged calls treat the slot as absent and overwrite it.
    /// </summary>
    internal unsafe static void MarkOutOfRangeFloat(NORRIRA.Empsl.Runtime.FloatValue* elem, int minVal, int maxVal)
    {
        byte item = *((byte*)elem + 4);
        if ((item & 4) == 0 && (*((float*)elem) < (float)minVal || *((float*)elem) > (float)maxVal))
        {
            *((sbyte*)elem + 4) = (sbyte)(item | 6);
        }
    }
    
    /// <summary>
    /// Same check as MarkOutOfRangeFloat, but the bounds are shorts that are promoted for the float
    /// comparison. Values already flagged absent are left alone.
    /// </summary>
    internal unsafe static void MarkOutOfRangeShort(NORRIRA.Empsl.Runtime.FloatValue* elem, short minVal, short maxVal)
    {
        byte item = *((byte*)elem + 4);
        if ((item & 4) == 0 && (*((float*)elem) < minVal || *((float*)elem) > maxVal))
        {
            *((sbyte*)elem + 4) = (sbyte)(item | 6);
        }
    }
    
    /// <summary>
    /// Picks a pivot among the records from _First to _Last, each 160 bytes. For spans over 40
    /// records it takes three medians of three, around the start, the middle and the end, then the
    /// median of those. Smaller spans use a single median of three. It reorders records through
    /// MedianOfThree with the given predicate and returns nothing.
    /// </summary>
    internal unsafe static void SortSignalDataRange(norrira.lte.decoder.SignalDataFull* _First, norrira.lte.decoder.SignalDataFull* _Mid, norrira.lte.decoder.SignalDataFull* _Last, norrira.lte.decoder.CompareBasedOnSortParameter _Pred)
    {
        int num = (int)(((byte*)_Last - (byte*)_First) / 160);
        if (40 < num)
        {
            // The sampling step is (num + 1) / 8 records; num2 is twice that step in bytes. For
            // num = 100 the step is 12, so samples sit 12 and 24 records from each anchor.
            uint item = (uint)((num + 1) / 8);
            int num2 = (int)item * 320;
            int num3 = (int)item * 160;
            MedianOfThree(_First, (norrira.lte.decoder.SignalDataFull*)((byte*)_First + num3), (norrira.lte.decoder.SignalDataFull*)((byte*)_First + num2), _Pred);
            MedianOfThree((norrira.lte.decoder.SignalDataFull*)((byte*)_Mid - num3), _Mid, (norrira.lte.decoder.SignalDataFull*)((byte*)_Mid + num3), _Pred);
            norrira.lte.decoder.SignalDataFull* ptr = (norrira.lte.decoder.SignalDataFull*)((byte*)_Last - num3);
            MedianOfThree((norrira.lte.decoder.SignalDataFull*)((byte*)_Last - num2), ptr, _Last, _Pred);
            MedianOfThree((norrira.lte.decoder.SignalDataFull*)((byte*)_First + num3), _Mid, ptr, _Pred);
        }
        else
        {
            MedianOfThree(_First, _Mid, _Last, _Pred);
        }
    }
    
    /// <summary>
    /// Handles a DM start response. It first marks the byte status value at offset 4 of the shared
    /// status as absent if it was present, counting that as a change. It then sets the value from
    /// the response's RAT. If decoding fails, it reports no change and leaves the status alone.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* UpdateSamsungDmStartStatus(norrira.lte.decoder.UmtsStatusUpdater* updater, empslutil.StatusUpdaterReturnValue* _Result, norrira.decoder.UmtsSharedStatus* rStatus, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
    {
        bool flag = false;
        bool item;
        byte value;
        NORRIRA.Empsl.Runtime.ByteStatusValue* pointer;
        NORRIRA.Decoder.Messages.Samsung.SamsungDmStartResponse message = (NORRIRA.Decoder.Messages.Samsung.SamsungDmStartResponse)decodedMessage;
        if (message.TryDecodeMessage() == true)
        {
            pointer = (NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 4);
            value = *((byte*)pointer + 1);
            // If bit 4 is already set, the value was absent and marking it again is no change.
            // Otherwise the status byte gains bits 2 and 4 and the change is recorded.
            if ((value & 4) != 0)
            {
                item = false;
            }
            else
            {
                item = true;
                *((sbyte*)pointer + 1) = (sbyte)(value | 6);
            }
            flag = item;
            // The RAT is shifted down by one: RAT 1 or 5 sets 7, RAT 2 sets 1, RAT 3 or 4 sets 2.
            // Any other RAT leaves the value absent.
            switch ((int)message.versionInfo.RAT - 1)
            {
            case 0:
            case 4:
                // The call is placed before || so it always runs; with flag first,
                // short-circuiting would skip the update once flag was already true.
                flag = TrySetValue((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 4), 7) || flag;
                break;
            case 1:
                flag = TrySetValue((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 4), 1) || flag;
                break;
            case 2:
            case 3:
                flag = TrySetValue((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 4), 2) || flag;
                break;
            }
        }
        *(bool*)_Result = flag;
        *((sbyte*)_Result + 1) = 0;
        return _Result;
    }
    
    /// <summary>
    /// Maps a system mode onto the RAT state value and reports whether any call signalled a change.
    /// Mode 0 calls TryLatchFlag on the RAT state and sets the global mode to 1. Modes 2, 6, 7 and
    /// 8, and any mode above 9, change nothing.
    /// </summary>
    internal unsafe static bool ResolveSystemModeRat(NORRIRA.Decoder.Messages.Qualcomm.QualcommSystemMode sysMode, NORRIRA.Empsl.Runtime.ByteStatusValue* ratState, NORRIRA.Empsl.Runtime.ByteStatusValue* globalMode)
    {
        bool result = false;
        switch ((int)sysMode)
        {
        case 0:
            result = TryLatchFlag(ratState);
            // Calling TrySetValue before || ensures the global mode is written even when the latch
            // already reported a change.
            result = TrySetValue(globalMode, 1) || result;
            break;
        case 1:
            result = TrySetValue(ratState, 5);
            break;
        case 2:
        case 6:
        case 7:
        case 8:
            break;
        case 3:
            result = TrySetValue(ratState, 2);
            break;
        case 4:
            result = TrySetValue(ratState, 4);
            break;
        case 5:
            result = TrySetValue(ratState, 1);
            break;
        case 9:
            result = TrySetValue(ratState, 7);
            break;
        }
        return result;
    }
    
    /// <summary>
    /// Decodes a serving-system event and passes its system mode to ResolveSystemModeRat. The RAT
    /// state is at offset 4 and the global mode at offset 2 of the shared status.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* UpdateServingSystemEvent(norrira.lte.decoder.UmtsStatusUpdater* updater, empslutil.StatusUpdaterReturnValue* _Result, norrira.decoder.UmtsSharedStatus* rStatus, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
    {
        NORRIRA.Decoder.Messages.Qualcomm.QualcommCMServingSystemEvent message = (NORRIRA.Decoder.Messages.Qualcomm.QualcommCMServingSystemEvent)decodedMessage;
        bool flag = false;
        if (message.TryDecodeMessage() == true)
        {
            flag = ResolveSystemModeRat(message.SystemMode, (NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 4), (NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 2));
        }
        *(bool*)_Result = flag;
        *((sbyte*)_Result + 1) = 0;
        return _Result;
    }
    
    /// <summary>
    /// Decodes a call event and applies its system mode as HandleServingSystemEvent does. It then
    /// always overwrites the global mode at offset 2: 2 when CallState is 0, otherwise 3. So a
    /// mode-0 event with CallState 0 sets the global mode to 1 and then to 2.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* UpdateCallEvent(norrira.lte.decoder.UmtsStatusUpdater* updater, empslutil.StatusUpdaterReturnValue* _Result, norrira.decoder.UmtsSharedStatus* rStatus, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
    {
        NORRIRA.Decoder.Messages.Qualcomm.QualcommCmCallEvent message = (NORRIRA.Decoder.Messages.Qualcomm.QualcommCmCallEvent)decodedMessage;
        bool flag = false;
        if (message.TryDecodeMessage() == true)
        {
            flag = ResolveSystemModeRat(message.SystemMode, (NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 4), (NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 2));
            if ((int)message.CallState == 0)
            {
                flag = TrySetValue((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 2), 2) || flag;
            }
            else
            {
                flag = TrySetValue((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 2), 3) || flag;
            }
        }
        *(bool*)_Result = flag;
        *((sbyte*)_Result + 1) = 0;
        return _Result;
    }
    
    /// <summary>
    /// Sets the global mode at offset 2 and the RAT state at offset 4 from the RRC state: 0 gives
    /// (2, 7), 1 gives (3, 7), 2 gives (1, 7). State 3 calls TryLatchFlag on both instead. Any
    /// other state reports no change.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* UpdateLgServingCell(norrira.lte.decoder.UmtsStatusUpdater* updater, empslutil.StatusUpdaterReturnValue* _Result, norrira.decoder.UmtsSharedStatus* rStatus, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
    {
        bool flag = false;
        NORRIRA.Decoder.Messages.LG.LGLteServingCellInformation message = (NORRIRA.Decoder.Messages.LG.LGLteServingCellInformation)decodedMessage;
        if (message.TryDecodeMessage() == true)
        {
            switch ((int)message.RrcState)
            {
            case 0:
                flag = TrySetValue((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 2), 2);
                flag = TrySetValue((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 4), 7) || flag;
                break;
            case 1:
                flag = TrySetValue((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 2), 3);
                flag = TrySetValue((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 4), 7) || flag;
                break;
            case 2:
                flag = TrySetValue((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 2), 1);
                flag = TrySetValue((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 4), 7) || flag;
                break;
            case 3:
                flag = TryLatchFlag((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 2));
                flag = TryLatchFlag((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 4)) || flag;
                break;
            }
        }
        *(bool*)_Result = flag;
        *((sbyte*)_Result + 1) = 0;
        return _Result;
    }
    
    /// <summary>
    /// Builds the three MCC digits into a decimal number, e.g. digits 3, 1, 0 give 310.
    /// </summary>
    internal static ushort getMcc(NORRIRA.Decoder.Messages.L3.IePlmnIdentity plmn)
    {
        int num = plmn.MccDigit1 * 10;
        int num2 = (plmn.MccDigit2 + num) * 10;
        return (ushort)(plmn.MccDigit3 + num2);
    }
    
    /// <summary>
    /// A digit value of 15 marks a missing MNC digit. Digits 2, 6, 0 give 260; 2, 6, 15 give 26;
    /// and when digits 2 and 3 are both 15 only digit 1 is returned.
    /// </summary>
    internal static ushort getMnc(NORRIRA.Decoder.Messages.L3.IePlmnIdentity plmn)
    {
        if (plmn.MncDigit3 != 15)
        {
            int num = plmn.MncDigit1 * 10;
            int num2 = (plmn.MncDigit2 + num) * 10;
            return (ushort)(plmn.MncDigit3 + num2);
        }
        if (plmn.MncDigit2 != 15)
        {
            int num3 = plmn.MncDigit1 * 10;
            return (ushort)(plmn.MncDigit2 + num3);
        }
        return plmn.MncDigit1;
    }
    
    /// <summary>
    /// Calls ResetMainStatusCounters and reports a change for every decoded message whose State is
    /// not 4. A failed decode or State 4 leaves the counters and reports no change.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* UpdateTvpCasRhRatState(norrira.lte.decoder.MainStatusUpdaterTvp* updater, empslutil.StatusUpdaterReturnValue* _Result, norrira.lte.decoder.MainStatus* rStatus, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
    {
        bool flag = false;
        NORRIRA.Decoder.Messages.SonyEricsson.TvpCasRHRatState message = (NORRIRA.Decoder.Messages.SonyEricsson.TvpCasRHRatState)decodedMessage;
        if (message.TryDecodeMessage() == true && message.State != 4)
        {
            ResetMainStatusCounters(rStatus);
            flag = true;
        }
        *(bool*)_Result = flag;
        *((sbyte*)_Result + 1) = 0;
        return _Result;
    }
    
    /// <summary>
    /// Decodes the message but updates nothing. Byte 0 of the result is always 0, whatever the
    /// decode outcome.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* HandleTvpL1Uci(norrira.lte.decoder.MainStatusUpdaterTvp* updater, empslutil.StatusUpdaterReturnValue* _Result, norrira.lte.decoder.MainStatus* rStatus, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
    {
        ((NORRIRA.Decoder.Messages.SonyEricsson.TvpLteLasL1Uci)decodedMessage).TryDecodeMessage();
        *((sbyte*)_Result) = 0;
        *((sbyte*)_Result + 1) = 0;
        return _Result;
    }
    
    /// <summary>
    /// Decodes and reports no change, exactly like HandleTvpL1Uci.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* HandleTvpRlcChannelBitrate(norrira.lte.decoder.MainStatusUpdaterTvp* updater, empslutil.StatusUpdaterReturnValue* _Result, norrira.lte.decoder.MainStatus* rStatus, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
    {
        ((NORRIRA.Decoder.Messages.SonyEricsson.TvpLteLasRlcChannelBitrate)decodedMessage).TryDecodeMessage();
        *((sbyte*)_Result) = 0;
        *((sbyte*)_Result + 1) = 0;
        return _Result;
    }
    
    /// <summary>
    /// Decodes and reports no change, exactly like HandleTvpL1Uci.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* HandleTvpRlcEvent(norrira.lte.decoder.MainStatusUpdaterTvp* updater, empslutil.StatusUpdaterReturnValue* _Result, norrira.lte.decoder.MainStatus* rStatus, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
    {
        ((NORRIRA.Decoder.Messages.SonyEricsson.TvpLteLasRlcEvent)decodedMessage).TryDecodeMessage();
        *((sbyte*)_Result) = 0;
        *((sbyte*)_Result + 1) = 0;
        return _Result;
    }
    
    /// <summary>
    /// Stores an uplink RLC state byte at offset 2394 of the main status, but only when the message
    /// decodes and carries the optional RLC state block.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* UpdateTvpRlcStateUl(norrira.lte.decoder.MainStatusUpdaterTvp* updater, empslutil.StatusUpdaterReturnValue* _Result, norrira.lte.decoder.MainStatus* rStatus, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
    {
        bool flag = false;
        NORRIRA.Decoder.Messages.SonyEricsson.TvpLteLasRlcStateUl message = (NORRIRA.Decoder.Messages.SonyEricsson.TvpLteLasRlcStateUl)decodedMessage;
        if (message.TryDecodeMessage() == true && message.OptionalrlcState != null)
        {
            // An incoming RlcState of 1 is stored as 0, and any other value is stored as 1.
            RlcState item = (RlcState)((message.OptionalrlcState.RlcState != 1) ? 1 : 0);
            flag = TrySetValue((NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 2394), (byte)item);
        }
        *(bool*)_Result = flag;
        *((sbyte*)_Result + 1) = 0;
        return _Result;
    }
}
