/*
 * Handlers that each take one decoded information element and write it into a fixed-layout status
 * record through raw pointers. List elements go through FillByteList15, FillByteList16,
 * FillUShortList15, FillFloatSlotList16 and FillIntSlotList32, which hand the list address,
 * capacity and count location on to fillKeyedList or putSlotList. Scalar elements are either
 * written directly, with 2 stored in the byte just past the value, or passed to the Invalidate
 * overload that matches the field's width. Every update handler then writes 0 and 1 into the first
 * two bytes of the caller's return buffer and returns that same pointer. The two RSCP handlers
 * also rebuild an index byte array that orders the neighbours, so that array depends on the RSCP
 * list being written first.
 */
using NORRIRA.DataModel;
using NORRIRA.Decoder.Framework;
using NORRIRA.Domain.Refinement;
using NORRIRA.InformationElement;

internal unsafe partial class Module1
{
    /// <summary>
    /// Fills the cell parameter id byte list from the element, with keys starting at 1 and -1 as
    /// the default. The record is changed in place through the status pointer.
    /// </summary>
    internal static empslutil.StatusUpdaterReturnValue *updateIntersystemTdscdmaNeighborCellParameterId(empslutil.StatusUpdaterReturnValue *l, InformationElement ie, InterSystemTdscdmaNeighborStatus *status)
    {
        FillByteList16(ie, &status->cellParameterId, -1, 1, Unit.None);
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        // The caller's own buffer comes back as the result, with its first byte set to 0 and its
        // second to 1. Every update handler in this class ends this way, so a caller can handle
        // all of them alike.
        return l;
    }
    /// <summary>
    /// The cell parameter ids are the byte list at 40 (count at +16, flag at +20), by the rule of
    /// fillKeyedList; a key without a value stores defaultValue.
    /// </summary>
    internal static void FillByteList16(InformationElement ie, byte *list, int defaultValue, int firstKey, Unit unit)
    {
        // A capacity of 16 and a count at list + 16 line up exactly with sixteen one-byte slots.
        // If one of these is changed without the other, the slots and the count would overlap or
        // leave a gap.
        fillKeyedList(ie, list, 16, (int *)(list + 16), firstKey, unit, true, defaultValue, &storeByte);
    }
    /// <summary>
    /// RSSI is written in decibel-milliwatts with keys from 1. Unlike the RSCP handler, this method
    /// does not touch the index bytes used for RSCP ordering.
    /// </summary>
    internal static empslutil.StatusUpdaterReturnValue *updateIntersystemTdscdmaNeighborRssi(empslutil.StatusUpdaterReturnValue *l, InformationElement ie, InterSystemTdscdmaNeighborStatus *status)
    {
        FillFloatSlotList16(ie, &status->rssi, 1, Unit.DeciBelmW);
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    /// <summary>
    /// Neighbour float lists: 16 float slots of 8 bytes, count at +128, flag at +132
    /// (ConstructInterSystemTdscdmaNeighborStatus, ConstructInterSystemWcdmaNeighborStatus).
    /// </summary>
    internal static void FillFloatSlotList16(InformationElement ie, float *list, int firstKey, Unit unit)
    {
        // With 16 slots of 8 bytes, the count sits 16 × 8 = 128 bytes past the list start, and
        // that is where both RSCP sorters read it. The two trailing flags are the reverse of the
        // ones FillIntSlotList32 passes.
        putSlotList(ie, (byte *)list, 16, firstKey, unit, true, false);
    }
    internal static empslutil.StatusUpdaterReturnValue *updateIntersystemTdscdmaNeighborEcNo(empslutil.StatusUpdaterReturnValue *l, InformationElement ie, InterSystemTdscdmaNeighborStatus *status)
    {
        // Ec/No is stored in Unit.Ratio rather than dBm, with keys from 1.
        FillFloatSlotList16(ie, &status->ec_No, 1, Unit.Ratio);
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    /// <summary>
    /// The fill must come before the sort, because the sort reads the RSCP list count that this
    /// fill has just set.
    /// </summary>
    internal static empslutil.StatusUpdaterReturnValue *updateIntersystemTdscdmaNeighborRscp(empslutil.StatusUpdaterReturnValue *l, InformationElement ie, InterSystemTdscdmaNeighborStatus *status)
    {
        FillFloatSlotList16(ie, &status->rscp, 1, Unit.DeciBelmW);
        // Among the TD-SCDMA neighbour updaters, only this one calls
        // SortInterSystemTdscdmaNeighborsByRscp, and it does so only after rscp has been written.
        SortInterSystemTdscdmaNeighborsByRscp(status);
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    /// <summary>
    /// Orders the TD-SCDMA neighbours by RSCP, as SortInterSystemGsmNeighborsByRssi does for GSM.
    /// The index bytes at 472 (after the last list, which ends at 469) get 0 to count - 1 for the
    /// count of the RSCP list at 336, and are stable-sorted by StableSortTdscdmaNeighborsByRscp
    /// with the RSCP comparer, which holds the record's address. With at most 15 neighbours
    /// StableSortTdscdmaNeighborsByRscp never reaches the temporary buffer.
    /// </summary>
    internal static void SortInterSystemTdscdmaNeighborsByRscp(InterSystemTdscdmaNeighborStatus *status)
    {
        // The index array is stored inside the record itself, so sorting rewrites the record in
        // place. Its bytes are positions in the neighbour lists, not list values.
        byte *order = (byte *)status + 472;
        // Reads the int at 336 + 128 = 464, which is the count that FillFloatSlotList16 keeps for
        // the RSCP list.
        uint count = (uint)*(int *)((byte *)status + 336 + 128);
        // Starts from the identity order. For example, a count of 4 gives 0, 1, 2, 3, so the
        // stable sort keeps neighbours with equal RSCP in their list order. A count of 0 writes
        // nothing and gives the sort an empty range.
        for (uint i = 0u; i < count; i++)
        {
            order[i] = (byte)i;
        }
        // The comparer is not built through a constructor. Instead, the record pointer is written
        // over its leading bytes through a pointer cast.
        norrira.lte.decoder.CompareInterSystemTdscdmaNeighborByRscp pred;
        *(InterSystemTdscdmaNeighborStatus **)&pred = status;
        // The temporary buffer starts as the default value and is passed to DestroyTempBuffer once
        // the sort returns.
        NORRIRA.Empsl.Runtime.cv tempbuf = default(NORRIRA.Empsl.Runtime.cv);
        // The range runs from order to order + count, and the same count is also passed as an int
        // length.
        StableSortTdscdmaNeighborsByRscp(order, order + count, (int)count, &tempbuf, pred);
        DestroyTempBuffer(&tempbuf);
    }
    internal static empslutil.StatusUpdaterReturnValue *updateIntersystemWcdmaNeighborUarfcn(empslutil.StatusUpdaterReturnValue *l, InformationElement ie, InterSystemWcdmaNeighborStatus *status)
    {
        // Fills the UARFCN list through FillUShortList15 with keys from 1 and a default of -1. The
        // scrambling-code handler below uses the same arguments.
        FillUShortList15(ie, &status->uarfcn, -1, 1, Unit.None);
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateIntersystemWcdmaNeighborScramblingCode(empslutil.StatusUpdaterReturnValue *l, InformationElement ie, InterSystemWcdmaNeighborStatus *status)
    {
        // Only the target list differs from the UARFCN handler.
        FillUShortList15(ie, &status->scramblingCode, -1, 1, Unit.None);
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateIntersystemWcdmaNeighborEcNo(empslutil.StatusUpdaterReturnValue *l, InformationElement ie, InterSystemWcdmaNeighborStatus *status)
    {
        // Uses Unit.Ratio, as the TD-SCDMA Ec/No handler does.
        FillFloatSlotList16(ie, &status->ecNo, 1, Unit.Ratio);
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    /// <summary>
    /// Follows the same order as the TD-SCDMA RSCP handler: fill the list first, then rebuild the
    /// index bytes from the new count.
    /// </summary>
    internal static empslutil.StatusUpdaterReturnValue *updateIntersystemWcdmaNeighborRscp(empslutil.StatusUpdaterReturnValue *l, InformationElement ie, InterSystemWcdmaNeighborStatus *status)
    {
        FillFloatSlotList16(ie, &status->rscp, 1, Unit.DeciBelmW);
        // Among the WCDMA neighbour updaters, only this one calls
        // SortInterSystemWcdmaNeighborsByRscp, and it does so only after rscp has been written.
        SortInterSystemWcdmaNeighborsByRscp(status);
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    /// <summary>
    /// Orders the WCDMA neighbours by RSCP, as SortInterSystemTdscdmaNeighborsByRscp does: index
    /// bytes at 352 (after the RSCP list at 216, which ends at 349), count from that list,
    /// stable-sorted by StableSortWcdmaNeighborsByRscp.
    /// </summary>
    internal static void SortInterSystemWcdmaNeighborsByRscp(InterSystemWcdmaNeighborStatus *status)
    {
        // The index bytes start at 352. That is past the RSCP list at 216, whose count is at 344
        // and whose flag follows it, so the list and the index array do not overlap.
        byte *order = (byte *)status + 352;
        // 216 + 128 = 344, the count slot of the WCDMA RSCP list.
        uint count = (uint)*(int *)((byte *)status + 216 + 128);
        // Starts from the same identity order as the TD-SCDMA sorter. With a count of 2, the array
        // begins as 0, 1.
        for (uint i = 0u; i < count; i++)
        {
            order[i] = (byte)i;
        }
        // The record pointer is written into the comparer in the same way as for TD-SCDMA.
        norrira.lte.decoder.CompareInterSystemWcdmaNeighborByRscp pred;
        *(InterSystemWcdmaNeighborStatus **)&pred = status;
        NORRIRA.Empsl.Runtime.cv tempbuf = default(NORRIRA.Empsl.Runtime.cv);
        StableSortWcdmaNeighborsByRscp(order, order + count, (int)count, &tempbuf, pred);
        // The temporary buffer is released after the sort, as in the TD-SCDMA sorter.
        DestroyTempBuffer(&tempbuf);
    }
    /// <summary>
    /// Stores neighbour cell types with keys from 1. FillByteList15 fixes the default at 0, whereas
    /// FillByteList16 takes its default from the caller.
    /// </summary>
    internal static empslutil.StatusUpdaterReturnValue *updateEpsNeighborCellType(empslutil.StatusUpdaterReturnValue *l, InformationElement ie, norrira.lte.decoder.MainStatus *status)
    {
        FillByteList15(ie, &status->eps_neighbor_cell_measurements_status.paging_receivingQpskStatus, 1, Unit.None);
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    /// <summary>
    /// The cell types are the bytes of the ck list at 17124: up to 15, count at +16, flag at +20,
    /// by the rule of fillKeyedList.
    /// </summary>
    internal static void FillByteList15(InformationElement ie, byte *list, int firstKey, Unit unit)
    {
        // The capacity is 15, but the count is still at list + 16, so one byte lies between the
        // fifteenth slot and the count.
        fillKeyedList(ie, list, 15, (int *)(list + 16), firstKey, unit, true, 0.0, &storeByte);
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsCellQHysteresis(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        // The explicit cast throws InvalidCastException for an element of any other type, so this
        // handler only works when given this element kind.
        EpsCellQHysteresis ie = (EpsCellQHysteresis)_ie;
        // IsValid() decides here. Other handlers use the InContext property instead, so the test
        // that gates the write differs from field to field.
        if (ie.IsValid())
        {
            // The flag byte at +1 follows from this field's one-byte width. Both the value write
            // and the flag write happen only on this branch.
            status->broadcast_bch_content_status.Q_Hyst_Value = ie.Value;
            *((sbyte *)&status->broadcast_bch_content_status.Q_Hyst_Value + 1) = 2;
        }
        else
        {
            // The helper that handles the missing case has to match the field width.
            // Invalidate(byte*) takes the one-byte fields, Invalidate(ushort*) the ushort fields,
            // Invalidate(float*) the float field and Invalidate(double*) the eight-byte field.
            Invalidate(&status->broadcast_bch_content_status.Q_Hyst_Value);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    /// <summary>
    /// Invalidate(byte*), Invalidate(ushort*), Invalidate(float*) and Invalidate(double*) for a
    /// field given by the address of its value: the same flag rule on the byte that follows the
    /// value (at +1, +2, +4 and +8).
    /// </summary>
    internal static bool Invalidate(byte *l)
    {
        // Each overload only casts the pointer and forwards it to another Invalidate overload. The
        // pointer type picked here is what selects the target.
        return Invalidate((NORRIRA.Empsl.Runtime.ak *)l);
    }
    internal static bool Invalidate(sbyte *l)
    {
        // Signed one-byte fields, such as ANR_Enabled and eNodeB_Antennas, reach the same
        // forwarding target as byte fields.
        return Invalidate((NORRIRA.Empsl.Runtime.ak *)l);
    }
    internal static bool Invalidate(ushort *l)
    {
        // Used for the ushort timers and cycle lengths below, whose flag sits at +2.
        return Invalidate((NORRIRA.Empsl.Runtime.aw *)l);
    }
    internal static bool Invalidate(float *l)
    {
        // Used here only for DRX_ActiveRatio.
        return Invalidate((NORRIRA.Empsl.Runtime.al *)l);
    }
    internal static bool Invalidate(double *l)
    {
        return Invalidate((NORRIRA.Empsl.Runtime.at *)l);
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsCellQRxlevminOffset(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        // Same shape as the hysteresis handler, but gated on InContext rather than IsValid().
        EpsCellQRxlevminOffset ie = (EpsCellQRxlevminOffset)_ie;
        if (ie.InContext)
        {
            // Assigned without any cast, so the element's Value must be assignable to the field as
            // it is.
            status->broadcast_bch_content_status.Q_RxLevMin_Offset_Value = ie.Value;
            *((sbyte *)&status->broadcast_bch_content_status.Q_RxLevMin_Offset_Value + 1) = 2;
        }
        else
        {
            Invalidate(&status->broadcast_bch_content_status.Q_RxLevMin_Offset_Value);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsCellThresholdServingLow(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsCellThresholdServingLow ie = (EpsCellThresholdServingLow)_ie;
        if (ie.InContext)
        {
            // Same InContext pattern, with the flag at +1 after the one-byte value.
            status->broadcast_bch_content_status.Thch_ServingLow_Q = ie.Value;
            *((sbyte *)&status->broadcast_bch_content_status.Thch_ServingLow_Q + 1) = 2;
        }
        else
        {
            Invalidate(&status->broadcast_bch_content_status.Thch_ServingLow_Q);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsCellTReselectionIntraFrequencyEutra(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsCellTReselectionIntraFrequencyEutra ie = (EpsCellTReselectionIntraFrequencyEutra)_ie;
        if (ie.InContext)
        {
            // Writes into broadcast_bch_note_status, a different sub-record from the Q values
            // above, but with the same flag layout.
            status->broadcast_bch_note_status.Intra_FreqReSelNum = ie.Value;
            *((sbyte *)&status->broadcast_bch_note_status.Intra_FreqReSelNum + 1) = 2;
        }
        else
        {
            Invalidate(&status->broadcast_bch_note_status.Intra_FreqReSelNum);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsCellGeranArfcn(empslutil.StatusUpdaterReturnValue *l, InformationElement ie, norrira.lte.decoder.MainStatus *status)
    {
        // putSlotList gets no default value here, unlike the fillKeyedList path used for the byte
        // lists.
        FillIntSlotList32(ie, &status->neighbor_earfcn_list_status.GeranArfcnLst, 1, Unit.None);
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    /// <summary>
    /// The GERAN ARFCNs are the int slots of the ea list (GetGeranArfcn): 32 of 8 bytes, count at
    /// +256, flag at +260.
    /// </summary>
    internal static void FillIntSlotList32(InformationElement ie, norrira.lte.decoder.MainStatus.neighbor_earfcn_list_status_t.GeranArfcnLst_t *list, int firstKey, Unit unit)
    {
        // With 32 slots of 8 bytes, the count sits 32 × 8 = 256 bytes past the list start. The
        // last two arguments are the reverse of those in FillFloatSlotList16.
        putSlotList(ie, (byte *)list, 32, firstKey, unit, false, true);
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsCellAllowedMeasurementBandwidthIntraFrequency(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsCellAllowedMeasurementBandwidthIntraFrequency ie = (EpsCellAllowedMeasurementBandwidthIntraFrequency)_ie;
        if (ie.IsValid())
        {
            // Gated on IsValid(), with the flag at +1.
            status->broadcast_bch_content_status.AllowedMeasBandwidth_IntraFreq_Value = ie.Value;
            *((sbyte *)&status->broadcast_bch_content_status.AllowedMeasBandwidth_IntraFreq_Value + 1) = 2;
        }
        else
        {
            Invalidate(&status->broadcast_bch_content_status.AllowedMeasBandwidth_IntraFreq_Value);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsCellReselectionPriorityIntraFrequency(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsCellReselectionPriorityIntraFrequency ie = (EpsCellReselectionPriorityIntraFrequency)_ie;
        if (ie.IsValid())
        {
            // Stores the reselection priority with the same IsValid() and +1 flag pattern.
            status->broadcast_bch_content_status.SIB5_PriorityReselection = ie.Value;
            *((sbyte *)&status->broadcast_bch_content_status.SIB5_PriorityReselection + 1) = 2;
        }
        else
        {
            Invalidate(&status->broadcast_bch_content_status.SIB5_PriorityReselection);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsCellTReselectionUtra(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsCellTReselectionUtra ie = (EpsCellTReselectionUtra)_ie;
        if (ie.IsValid())
        {
            // The UTRA, GERAN and CDMA2000 reselection handlers differ only in their element type
            // and target field.
            status->broadcast_bch_note_status.Inter_FreqReSelNumUtra = ie.Value;
            *((sbyte *)&status->broadcast_bch_note_status.Inter_FreqReSelNumUtra + 1) = 2;
        }
        else
        {
            Invalidate(&status->broadcast_bch_note_status.Inter_FreqReSelNumUtra);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsCellTReselectionGeran(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsCellTReselectionGeran ie = (EpsCellTReselectionGeran)_ie;
        if (ie.IsValid())
        {
            status->broadcast_bch_note_status.Inter_FreqReSelNumGeran = ie.Value;
            *((sbyte *)&status->broadcast_bch_note_status.Inter_FreqReSelNumGeran + 1) = 2;
        }
        else
        {
            Invalidate(&status->broadcast_bch_note_status.Inter_FreqReSelNumGeran);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsCellTReselectionCdma2000(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsCellTReselectionCdma2000 ie = (EpsCellTReselectionCdma2000)_ie;
        if (ie.IsValid())
        {
            status->broadcast_bch_note_status.Inter_FreqReSelNumC = ie.Value;
            *((sbyte *)&status->broadcast_bch_note_status.Inter_FreqReSelNumC + 1) = 2;
        }
        else
        {
            Invalidate(&status->broadcast_bch_note_status.Inter_FreqReSelNumC);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsRachContentionResolutionTimer(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsRachContentionResolutionTimer ie = (EpsRachContentionResolutionTimer)_ie;
        if (ie.IsValid())
        {
            // The (byte) cast narrows the element value to fit the one-byte field before the flag
            // at +1 is set.
            status->broadcast_bch_note_status.Contention_Resolution_Timer = (byte)ie.Value;
            *((sbyte *)&status->broadcast_bch_note_status.Contention_Resolution_Timer + 1) = 2;
        }
        else
        {
            Invalidate(&status->broadcast_bch_note_status.Contention_Resolution_Timer);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsDrxOnDurationTimer(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsDrxOnDurationTimer ie = (EpsDrxOnDurationTimer)_ie;
        if (ie.IsValid())
        {
            // Same byte-narrowing pattern as the contention resolution timer.
            status->broadcast_bch_note_status.OnDuration_Timer = (byte)ie.Value;
            *((sbyte *)&status->broadcast_bch_note_status.OnDuration_Timer + 1) = 2;
        }
        else
        {
            Invalidate(&status->broadcast_bch_note_status.OnDuration_Timer);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsDrxRetransmissionTimer(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsDrxRetransmissionTimer ie = (EpsDrxRetransmissionTimer)_ie;
        if (ie.IsValid())
        {
            status->broadcast_bch_note_status.Retrans_Timer = (byte)ie.Value;
            *((sbyte *)&status->broadcast_bch_note_status.Retrans_Timer + 1) = 2;
        }
        else
        {
            Invalidate(&status->broadcast_bch_note_status.Retrans_Timer);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsDrxInactivityTimer(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsDrxInactivityTimer epsDrxInactivityTimer = (EpsDrxInactivityTimer)_ie;
        if (epsDrxInactivityTimer.IsValid())
        {
            // The value is narrowed to ushort, and the flag is written at +2, past both value
            // bytes. Writing it at +1 would overwrite the high byte of the value.
            status->broadcast_bch_note_status.Inactivity_Timer = (ushort)epsDrxInactivityTimer.Value;
            *((sbyte *)&status->broadcast_bch_note_status.Inactivity_Timer + 2) = 2;
        }
        else
        {
            // Two-byte fields go to Invalidate(ushort*) rather than Invalidate(byte*). Using
            // Invalidate(byte*) here would touch the wrong byte for a ushort field.
            Invalidate(&status->broadcast_bch_note_status.Inactivity_Timer);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsDrxLongCycle(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsDrxLongCycle epsDrxLongCycle = (EpsDrxLongCycle)_ie;
        if (epsDrxLongCycle.IsValid())
        {
            // Same two-byte pattern as the inactivity timer, with the flag at +2.
            status->broadcast_bch_note_status.Long_Cycle = (ushort)epsDrxLongCycle.Value;
            *((sbyte *)&status->broadcast_bch_note_status.Long_Cycle + 2) = 2;
        }
        else
        {
            Invalidate(&status->broadcast_bch_note_status.Long_Cycle);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsDrxShortCycle(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsDrxShortCycle epsDrxShortCycle = (EpsDrxShortCycle)_ie;
        if (epsDrxShortCycle.IsValid())
        {
            // Another ushort field, so its flag is also at +2.
            status->broadcast_bch_note_status.Short_Cycle = (ushort)epsDrxShortCycle.Value;
            *((sbyte *)&status->broadcast_bch_note_status.Short_Cycle + 2) = 2;
        }
        else
        {
            Invalidate(&status->broadcast_bch_note_status.Short_Cycle);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsDrxShortCycleTimer(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsDrxShortCycleTimer ie = (EpsDrxShortCycleTimer)_ie;
        if (ie.IsValid())
        {
            // This timer is a byte field, unlike the cycle lengths around it, so its flag goes
            // back to +1.
            status->broadcast_bch_note_status.ShortCycle_Timer = (byte)ie.Value;
            *((sbyte *)&status->broadcast_bch_note_status.ShortCycle_Timer + 1) = 2;
        }
        else
        {
            Invalidate(&status->broadcast_bch_note_status.ShortCycle_Timer);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsDrxStartOffset(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsDrxStartOffset epsDrxStartOffset = (EpsDrxStartOffset)_ie;
        if (epsDrxStartOffset.IsValid())
        {
            // The start offset is a ushort, so its flag goes at +2.
            status->broadcast_bch_note_status.DRX_Start_Offset = (ushort)epsDrxStartOffset.Value;
            *((sbyte *)&status->broadcast_bch_note_status.DRX_Start_Offset + 2) = 2;
        }
        else
        {
            Invalidate(&status->broadcast_bch_note_status.DRX_Start_Offset);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsCellQRxLevMin(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsCellQRxLevMin ie = (EpsCellQRxLevMin)_ie;
        if (ie.IsValid())
        {
            // The flag goes at +8, past the eight value bytes of this field.
            status->measurement_configuration_status.Q_RxLevMin = ie.Value;
            *((sbyte *)&status->measurement_configuration_status.Q_RxLevMin + 8) = 2;
        }
        else
        {
            // Invalidate(double*) is the missing-value helper used only for this eight-byte field.
            Invalidate(&status->measurement_configuration_status.Q_RxLevMin);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsDrxAnrEnabled(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsDrxAnrEnabled ie = (EpsDrxAnrEnabled)_ie;
        if (ie.InContext)
        {
            // The boolean is stored as 1 or 0 in a signed byte. A false value is still stored with
            // the flag set; it does not take the Invalidate path.
            status->measurement_configuration_status.ANR_Enabled = (sbyte)(ie.Value ? 1 : 0);
            *((sbyte *)&status->measurement_configuration_status.ANR_Enabled + 1) = 2;
        }
        else
        {
            Invalidate(&status->measurement_configuration_status.ANR_Enabled);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsDrxCycleType(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        // A null from ToInt32 selects the Invalidate path. No cast to a concrete element type is
        // done here, so the gate is just the nullable result.
        int? num = _ie.ToInt32();
        if (num != null)
        {
            // Narrowed to sbyte to fit the one-byte field. For example, a result of 2 is stored as
            // 2 and the flag goes at +1.
            status->measurement_configuration_status.DRX_CycleType = (sbyte)num.Value;
            *((sbyte *)&status->measurement_configuration_status.DRX_CycleType + 1) = 2;
        }
        else
        {
            Invalidate(&status->measurement_configuration_status.DRX_CycleType);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsDrxEnabled(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsDrxEnabled ie = (EpsDrxEnabled)_ie;
        if (ie.InContext)
        {
            // Same boolean-to-byte pattern as ANR_Enabled.
            status->measurement_configuration_status.DRXEnabled = (sbyte)(ie.Value ? 1 : 0);
            *((sbyte *)&status->measurement_configuration_status.DRXEnabled + 1) = 2;
        }
        else
        {
            Invalidate(&status->measurement_configuration_status.DRXEnabled);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsDrxInactivityTimerEnabled(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsDrxInactivityTimerEnabled ie = (EpsDrxInactivityTimerEnabled)_ie;
        if (ie.InContext)
        {
            // Stored as 1 or 0, with the flag at +1.
            status->measurement_configuration_status.DRXInactivityTimerEnabled = (sbyte)(ie.Value ? 1 : 0);
            *((sbyte *)&status->measurement_configuration_status.DRXInactivityTimerEnabled + 1) = 2;
        }
        else
        {
            Invalidate(&status->measurement_configuration_status.DRXInactivityTimerEnabled);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsDrxOnDurationTimerEnabled(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsDrxOnDurationTimerEnabled ie = (EpsDrxOnDurationTimerEnabled)_ie;
        if (ie.InContext)
        {
            status->measurement_configuration_status.DRXOnDurationTimerEnabled = (sbyte)(ie.Value ? 1 : 0);
            *((sbyte *)&status->measurement_configuration_status.DRXOnDurationTimerEnabled + 1) = 2;
        }
        else
        {
            Invalidate(&status->measurement_configuration_status.DRXOnDurationTimerEnabled);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsDrxShortCycleEnabled(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsDrxShortCycleEnabled ie = (EpsDrxShortCycleEnabled)_ie;
        if (ie.InContext)
        {
            // The last of the boolean DRX flags, using the same InContext gate.
            status->measurement_configuration_status.DRXShortCycleEnabled = (sbyte)(ie.Value ? 1 : 0);
            *((sbyte *)&status->measurement_configuration_status.DRXShortCycleEnabled + 1) = 2;
        }
        else
        {
            Invalidate(&status->measurement_configuration_status.DRXShortCycleEnabled);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsDrxActiveRate(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsDrxActiveRate ie = (EpsDrxActiveRate)_ie;
        if (ie.InContext)
        {
            // Converts the value to percent. For example, a converted 37.5 is stored as 37.5f,
            // with the flag at +4 after the four float bytes.
            double? num = ie.Value.ToDouble(Unit.Percent);
            status->measurement_configuration_status.DRX_ActiveRatio = (float)num.Value;
            *((sbyte *)&status->measurement_configuration_status.DRX_ActiveRatio + 4) = 2;
        }
        else
        {
            // Float fields use Invalidate(float*) for the missing case.
            Invalidate(&status->measurement_configuration_status.DRX_ActiveRatio);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsENodeBAntennaCount(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        int? num = _ie.ToInt32();
        if (num != null)
        {
            // The antenna count follows the same ToInt32 gate and sbyte narrowing as the cycle
            // type.
            status->measurement_configuration_status.eNodeB_Antennas = (sbyte)num.Value;
            *((sbyte *)&status->measurement_configuration_status.eNodeB_Antennas + 1) = 2;
        }
        else
        {
            Invalidate(&status->measurement_configuration_status.eNodeB_Antennas);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsRachMaxPreamblePower(empslutil.StatusUpdaterReturnValue *l, InformationElement ie, norrira.lte.decoder.MainStatus *status)
    {
        // The write and any flag handling are left to SetFloatFromElement. This handler does not
        // inspect the element itself.
        SetFloatFromElement(ie, &status->random_access_config_status.maxPowerAdjustment);
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        return l;
    }
    internal static empslutil.StatusUpdaterReturnValue *updateEpsRachSignature(empslutil.StatusUpdaterReturnValue *l, InformationElement _ie, norrira.lte.decoder.MainStatus *status)
    {
        EpsRachSignature ie = (EpsRachSignature)_ie;
        if (ie.InContext)
        {
            // Assigned without a cast, with the flag at +1 for a one-byte field.
            status->random_access_config_status.Cell_Root_Sequence_Index = ie.Value;
            *((sbyte *)&status->random_access_config_status.Cell_Root_Sequence_Index + 1) = 2;
        }
        else
        {
            Invalidate(&status->random_access_config_status.Cell_Root_Sequence_Index);
        }
        *((sbyte *)l) = 0;
        *(((sbyte *)l) + 1) = 1;
        // Returns the caller's buffer with the same two marker bytes as every other handler here.
        return l;
    }
}
