/*
 * Resets, searches and compares fixed-layout decoder status records by reading and writing raw
 * byte offsets. Most values are followed by a flag byte, and most reset methods here are chains of
 * the three flag helpers at the top or other helpers applied at fixed offsets. Those helpers use
 * masks 4 and 2 together, mask 2 alone, and mask 8 to decide whether a block's count is zeroed.
 * The cell collection holds eight 116-byte measurements with its count at offset 928 and flags at
 * 932; the lookup and ticket methods read that count to bound indexes. The rest selects pivots and
 * sifts heaps for sorting, applies UMTS status changes to a main status, and assigns and compares
 * mobile-id, IMEI and IMSI buffers.
 */
using norrira.lte.decoder;
using NORRIRA.Empsl.Runtime;
using StandardLib;

internal partial class Module1
{
    /// <summary>
    /// Sets masks 4 and 2 only when mask 4 is clear; a byte that already has mask 4 is left
    /// untouched, so repeated calls change nothing.
    /// </summary>
    private static unsafe void InvalidateFlags(byte* flags)
    {
        byte value = *flags;
        if ((value & 4) == 0)
        {
            *flags = (byte)(value | 6);
        }
    }

    /// <summary>
    /// When mask 8 is set, the flags are invalidated, the paired count is zeroed and mask 8 is
    /// cleared, so mask 2 stays set. Otherwise only mask 2 is cleared and the count is kept.
    /// </summary>
    private static unsafe void ClearCountedFlags(byte* flags, int* count)
    {
        byte value = *flags;
        if ((value & 8) != 0)
        {
            if ((value & 4) == 0)
            {
                *flags = (byte)(value | 6);
            }
            *count = 0;
            *flags = (byte)(*flags & ~8);
        }
        else
        {
            *flags = (byte)(value & ~2);
        }
    }

    /// <summary>
    /// Unlike ClearCountedFlags, this clears mask 2 on every path, including just after
    /// invalidation, so a byte with mask 8 ends with masks 8 and 2 removed and, if mask 4 was
    /// clear, mask 4 set.
    /// </summary>
    private static unsafe void ClearNodeFlags(byte* flags)
    {
        byte value = *flags;
        if ((value & 8) != 0)
        {
            if ((value & 4) == 0)
            {
                *flags = (byte)(value | 6);
            }
            *flags = (byte)(*flags & ~8);
        }
        *flags = (byte)(*flags & ~2);
    }

    /// <summary>
    /// The measurement collection sits at offset 0, so its count (928) and flags (932) are cleared
    /// first; the remaining fields follow it at fixed offsets up to 996.
    /// </summary>
    internal static unsafe void ResetCellStatus2(CellStatus* status)
    {
        ClearCellCollectionState((CellMeasurementSet*)status);
        ClearObjectFlags((CellIdentity*)((byte*)status + 936));
        ClearValueFlags((ByteStatusValue*)((byte*)status + 940));
        ClearValueFlags((ByteStatusValue*)((byte*)status + 942));
        ClearObjectFlags((CellIdentity*)((byte*)status + 944));
        ClearObjectFlags((CellIdentity*)((byte*)status + 948));
        ClearObjectFlags((CellIdentity*)((byte*)status + 952));
        ClearFlaggedNodeState((FlaggedNode*)((byte*)status + 960));
        ReleaseUInt((CellSlotTable*)((byte*)status + 976));
        ReleaseUInt((CellSlotTable*)((byte*)status + 984));
        ClearObjectFlags((CellIdentity*)((byte*)status + 992));
        ClearObjectFlags((CellIdentity*)((byte*)status + 996));
    }

    /// <summary>
    /// Returns the resolved index through argumentIx and reports whether it is below the collection
    /// count at offset 928. Sort orders other than the three named here keep the ticket's raw
    /// index.
    /// </summary>
    internal static unsafe bool TryResolveCellIndex(CellStatus* status, CellTicket* ticket, byte* frequencyIx, uint* argumentIx)
    {
        CellTicket.SortOrder sortOrder = (CellTicket.SortOrder)(*(int*)ticket);
        *frequencyIx = (byte)(*(int*)((byte*)ticket + 8));
        uint index = (uint)(*(int*)((byte*)ticket + 4));
        *argumentIx = index;
        // ByDataIx ignores the ticket index and uses the byte stored at offset 1000.
        if (sortOrder == CellTicket.SortOrder.ByDataIx)
        {
            *argumentIx = *((byte*)status + 1000);
        }
        else if (sortOrder == CellTicket.SortOrder.ByNonMonitoredSetIx || sortOrder == CellTicket.SortOrder.ByHybridIx)
        {
            uint reportCount = (uint)(*(int*)((byte*)status + 928));
            // An index at or past the count fails before any mapping, which keeps the table read
            // at offset 1003 inside the used entries.
            if (index >= reportCount)
            {
                return false;
            }
            // The mode byte at 1001 picks direct order, reversed order, or a per-index byte table.
            // With a count of 5 and index 1, mode 1 gives 5 - 1 - 1 = 3.
            switch (*((byte*)status + 1001))
            {
                case 0:
                    *argumentIx = index;
                    break;
                case 1:
                    *argumentIx = reportCount - index - 1;
                    break;
                default:
                    *argumentIx = *((byte*)status + index + 1003);
                    break;
            }
            // Hybrid indexes skip the slot held at offset 1000: with that byte at 2, a resolved 3
            // becomes 4, which the final check accepts only if the count is above 4.
            if (sortOrder == CellTicket.SortOrder.ByHybridIx)
            {
                uint resolved = *argumentIx;
                if (resolved >= *((byte*)status + 1000))
                {
                    *argumentIx = resolved + 1;
                }
            }
        }
        return *argumentIx < (uint)(*(int*)((byte*)status + 928));
    }

    /// <summary>
    /// Clears a 116-byte measurement: two shorts at 0 and 4, an int at 8, then twelve floats at
    /// offsets 16 through 104. Each value gets a flag byte of exactly 4, which also clears masks 2
    /// and 8.
    /// </summary>
    internal static unsafe CellMeasurement* ResetCellMeasurement2(CellMeasurement* measurement)
    {
        byte* data = (byte*)measurement;
        *(short*)data = 0;
        *(data + 2) = 4;
        *(short*)(data + 4) = 0;
        *(data + 4 + 2) = 4;
        *(int*)(data + 8) = 0;
        *(data + 8 + 4) = 4;
        for (int offset = 16; offset <= 104; offset += 8)
        {
            *(float*)(data + offset) = 0f;
            *(data + offset + 4) = 4;
        }
        return measurement;
    }

    /// <summary>
    /// Returns the first index whose cell id, at offset 4 of the measurement, has mask 4 clear and
    /// equals cellId, or -1 if none does.
    /// </summary>
    internal static unsafe int FindCellIndexById(CellStatus* status, ushort cellId)
    {
        for (uint index = 0u; index < (uint)(*(int*)((byte*)status + 928)); index++)
        {
            CellIdentity* cell = (CellIdentity*)((byte*)GetCellMeasurementAt((CellMeasurementSet*)status, index) + 4);
            if ((*((byte*)cell + 2) & 4) == 0 && cellId == *(ushort*)cell)
            {
                return (int)index;
            }
        }
        return -1;
    }

    internal static unsafe int FindCellIndexByIdAndEarfcn(CellStatus* status, ushort cellId, ushort earfcn)
    {
        for (uint index = 0u; index < (uint)(*(int*)((byte*)status + 928)); index++)
        {
            CellIdentity* cell = (CellIdentity*)((byte*)GetCellMeasurementAt((CellMeasurementSet*)status, index) + 4);
            if ((*((byte*)cell + 2) & 4) == 0 && cellId == *(ushort*)cell)
            {
                // The channel value is the first field of the same measurement; both it and the
                // cell id must have mask 4 clear to match.
                CellIdentity* channel = (CellIdentity*)GetCellMeasurementAt((CellMeasurementSet*)status, index);
                if ((*((byte*)channel + 2) & 4) == 0 && earfcn == *(ushort*)channel)
                {
                    return (int)index;
                }
            }
        }
        return -1;
    }

    internal static unsafe bool IsCellIdMatch(CellIdentity* cell, ushort value)
    {
        if ((*((byte*)cell + 2) & 4) == 0)
        {
            return value == *(ushort*)cell;
        }
        return false;
    }

    /// <summary>
    /// Writing an equal value that is already set is reported as no change. Any other write sets
    /// the flag byte to exactly 2, which drops masks 4 and 8.
    /// </summary>
    internal static unsafe bool SetCellId(CellIdentity* cell, ushort value)
    {
        if ((*((byte*)cell + 2) & 4) == 0 && value == *(ushort*)cell)
        {
            return false;
        }
        *(ushort*)cell = value;
        *((byte*)cell + 2) = 2;
        return true;
    }

    /// <summary>
    /// Eight measurements of 116 bytes fill offsets 0 to 927, which is why the count sits at 928
    /// and its flags at 932.
    /// </summary>
    internal static unsafe CellMeasurementSet* ResetCellCollection(CellMeasurementSet* set)
    {
        byte* measurement = (byte*)set;
        for (int remaining = 7; remaining >= 0; remaining--)
        {
            ResetCellMeasurement2((CellMeasurement*)measurement);
            measurement += 116;
        }
        *(int*)((byte*)set + 928) = 0;
        *((byte*)set + 932) = 4;
        return set;
    }

    internal static unsafe CellMeasurement* GetCellEnd(CellMeasurementSet* set)
    {
        // With mask 4 set the end equals the start, giving an empty range regardless of the stored
        // count.
        if ((*((byte*)set + 932) & 4) != 0)
        {
            return (CellMeasurement*)set;
        }
        return (CellMeasurement*)((byte*)set + *(int*)((byte*)set + 928) * 116);
    }

    internal static unsafe void ClearCellCollectionState(CellMeasurementSet* set)
    {
        ClearCountedFlags((byte*)set + 932, (int*)((byte*)set + 928));
    }

    internal static unsafe void ClearFlaggedNodeState(FlaggedNode* node)
    {
        ClearNodeFlags((byte*)node + 8);
    }

    /// <summary>
    /// Only calls MedianOfThreeCellMeasurements on chosen triples and moves no other elements.
    /// Counts above 40 use three spread triples and then their middles. For count 49, step is 50 /
    /// 8 = 6, so the offsets are 696 and 1392 bytes.
    /// </summary>
    internal static unsafe void SortCellMeasurements(CellMeasurement* first, CellMeasurement* mid, CellMeasurement* last, CompareBasedOnSortParameter pred)
    {
        int count = (int)(((byte*)last - (byte*)first) / 116);
        if (40 < count)
        {
            uint step = (uint)((count + 1) / 8);
            int twoSteps = (int)step * 232;
            int oneStep = (int)step * 116;
            MedianOfThreeCellMeasurements(first, (CellMeasurement*)((byte*)first + oneStep), (CellMeasurement*)((byte*)first + twoSteps), pred);
            MedianOfThreeCellMeasurements((CellMeasurement*)((byte*)mid - oneStep), mid, (CellMeasurement*)((byte*)mid + oneStep), pred);
            CellMeasurement* upper = (CellMeasurement*)((byte*)last - oneStep);
            MedianOfThreeCellMeasurements((CellMeasurement*)((byte*)last - twoSteps), upper, last, pred);
            MedianOfThreeCellMeasurements((CellMeasurement*)((byte*)first + oneStep), mid, upper, pred);
        }
        else
        {
            MedianOfThreeCellMeasurements(first, mid, last, pred);
        }
    }

    /// <summary>
    /// Elements are single bytes, so pointer differences are element counts. For a length of 41,
    /// step is 42 / 8 = 5.
    /// </summary>
    internal static unsafe void SortCellIds(byte* first, byte* mid, byte* last, CompareCellId pred)
    {
        long length = last - first;
        if (length > 40)
        {
            int step = (int)((length + 1) / 8);
            MedianOfThreeCellIds(first, first + step, first + step * 2, pred);
            MedianOfThreeCellIds(mid - step, mid, mid + step, pred);
            byte* upper = last - step;
            MedianOfThreeCellIds(last - step * 2, upper, last, pred);
            MedianOfThreeCellIds(first + step, mid, upper, pred);
        }
        else
        {
            MedianOfThreeCellIds(first, mid, last, pred);
        }
    }

    /// <summary>
    /// Sifts each parent position from count / 2 - 1 down to 0; for 10 bytes that is positions 4,
    /// 3, 2, 1 and 0. An empty or one-byte range does nothing.
    /// </summary>
    internal static unsafe void BuildCellIdHeap(byte* first, byte* last, CompareCellId pred, int* distanceTag, byte* valueTag)
    {
        int count = (int)(last - first);
        int hole = count / 2;
        while (0 < hole)
        {
            hole = hole - 1;
            AdjustCellIdHeap(first, hole, count, first[hole], pred);
        }
    }

    /// <summary>
    /// Expects a heap built by BuildCellIdHeap. Each pass moves the root to the last unsorted byte
    /// and sifts the displaced value into the shorter prefix, stopping when one byte remains.
    /// </summary>
    internal static unsafe void InsertionSortCellIds(byte* first, byte* last, CompareCellId pred)
    {
        long count = last - first;
        if (count > 1)
        {
            long remaining = count;
            do
            {
                if (remaining > 1)
                {
                    byte value = first[remaining - 1];
                    first[remaining - 1] = *first;
                    AdjustCellIdHeap(first, 0, (int)(remaining - 1), value, pred);
                }
                remaining = remaining - 1;
            } while (remaining > 1);
        }
    }

    /// <summary>
    /// Invalidates directly instead of checking mask 8, so the count at 584 is zeroed on every
    /// call. The block at offset 8 has the count-and-flags layout that ClearPagingState uses.
    /// </summary>
    internal static unsafe void ResetRrcStatus(RrcStatus* status)
    {
        byte* data = (byte*)status;
        InvalidateFlags(data + 1);
        InvalidateFlags(data + 2 + 1);
        InvalidateFlags(data + 4 + 1);
        InvalidateFlags(data + 6 + 1);
        InvalidateFlags(data + 8 + 580);
        *(int*)(data + 8 + 576) = 0;
    }

    internal static unsafe void ClearPagingState(PagingState* state)
    {
        ClearCountedFlags((byte*)state + 580, (int*)((byte*)state + 576));
    }

    /// <summary>
    /// The two counted blocks at 8 and 376 use the 360/364 layout that ClearRadioBearerSlot
    /// expects; each count is zeroed unconditionally.
    /// </summary>
    internal static unsafe void ResetRlcStatus(RlcStatus* status)
    {
        byte* data = (byte*)status;
        InvalidateFlags(data + 1);
        InvalidateFlags(data + 2 + 1);
        InvalidateFlags(data + 4 + 1);
        InvalidateFlags(data + 8 + 364);
        *(int*)(data + 8 + 360) = 0;
        InvalidateFlags(data + 376 + 364);
        *(int*)(data + 376 + 360) = 0;
    }

    internal static unsafe void ClearRadioBearerSlot(CellEntry* slot)
    {
        ClearCountedFlags((byte*)slot + 364, (int*)((byte*)slot + 360));
    }

    internal static unsafe void ClearRadioBearerEntries(CellEntry* entries)
    {
        // Each entry is 24 bytes and the walk starts from offset 8, so the flag bytes touched are
        // at 1, 3, 8 and 13 within every entry.
        uint count = (uint)(*(int*)((byte*)entries + 360));
        if (0u < count)
        {
            byte* entry = (byte*)entries + 8;
            for (uint index = 0u; index < (uint)(*(int*)((byte*)entries + 360)); index++)
            {
                ClearNodeFlags(entry - 7);
                ClearNodeFlags(entry - 5);
                ClearNodeFlags(entry);
                ClearNodeFlags(entry + 5);
                entry += 24;
            }
        }
    }

    /// <summary>
    /// Same pivot selection as SortCellMeasurements, with 24-byte elements: a step of 3 gives
    /// offsets of 72 and 144 bytes.
    /// </summary>
    internal static unsafe void SortRadioBearers(RadioBearer* first, RadioBearer* mid, RadioBearer* last, CompareByRadioBearerId pred)
    {
        int count = (int)(((byte*)last - (byte*)first) / 24);
        if (40 < count)
        {
            uint step = (uint)((count + 1) / 8);
            int twoSteps = (int)step * 48;
            int oneStep = (int)step * 24;
            MedianOfThreeRadioBearers(first, (RadioBearer*)((byte*)first + oneStep), (RadioBearer*)((byte*)first + twoSteps), pred);
            MedianOfThreeRadioBearers((RadioBearer*)((byte*)mid - oneStep), mid, (RadioBearer*)((byte*)mid + oneStep), pred);
            RadioBearer* upper = (RadioBearer*)((byte*)last - oneStep);
            MedianOfThreeRadioBearers((RadioBearer*)((byte*)last - twoSteps), upper, last, pred);
            MedianOfThreeRadioBearers((RadioBearer*)((byte*)first + oneStep), mid, upper, pred);
        }
        else
        {
            MedianOfThreeRadioBearers(first, mid, last, pred);
        }
    }

    /// <summary>
    /// Invalidates the flag bytes of the same eight fields that ResetMacComponents clears, in the
    /// same order.
    /// </summary>
    internal static unsafe void ResetMacFlags(MacStatus* status)
    {
        byte* data = (byte*)status;
        InvalidateFlags(data + 1);
        InvalidateFlags(data + 4 + 4);
        InvalidateFlags(data + 20 + 2);
        InvalidateFlags(data + 12 + 4);
        InvalidateFlags(data + 24 + 2);
        InvalidateFlags(data + 28 + 1);
        InvalidateFlags(data + 32 + 4);
        InvalidateFlags(data + 40 + 2);
    }

    internal static unsafe void ResetMacComponents(MacStatus* status)
    {
        ClearValueFlags((ByteStatusValue*)status);
        ReleaseFloat((FloatValue*)((byte*)status + 4));
        ClearObjectFlags((CellIdentity*)((byte*)status + 20));
        ReleaseFloat((FloatValue*)((byte*)status + 12));
        ClearObjectFlags((CellIdentity*)((byte*)status + 24));
        ClearValueFlags((ByteStatusValue*)((byte*)status + 28));
        ReleaseFloat((FloatValue*)((byte*)status + 32));
        ClearObjectFlags((CellIdentity*)((byte*)status + 40));
    }

    internal static unsafe void ResetNasStatus(NasStatus* status)
    {
        byte* data = (byte*)status;
        // Two counted blocks: count 528 with flags 532, and count 1832 with flags 1836. The second
        // is the block that ClearNasSecurityState handles at offsets 1296 and 1300.
        InvalidateFlags(data + 532);
        *(int*)(data + 528) = 0;
        InvalidateFlags(data + 536 + 1300);
        *(int*)(data + 536 + 1296) = 0;
        InvalidateFlags(data + 1842 + 1);
        InvalidateFlags(data + 1840 + 1);
    }

    internal static unsafe void ClearNasCounterState(NasCounterState* state)
    {
        ClearCountedFlags((byte*)state + 532, (int*)((byte*)state + 528));
    }

    internal static unsafe void ClearNasSecurityState(NasSecurityState* state)
    {
        ClearCountedFlags((byte*)state + 1300, (int*)((byte*)state + 1296));
    }

    /// <summary>
    /// The result defaults to 0 with flag 4, and changes only when the list flags at 324 lack mask
    /// 4, nIndex is below the count at 320, and the entry flag lacks mask 4.
    /// </summary>
    internal static unsafe FlagsOnly* ReadGsmNeighborSignal(MainStatus* status, FlagsOnly* result, uint nIndex)
    {
        *(sbyte*)result = 0;
        *((byte*)result + 1) = 4;
        if ((*((byte*)status + 324) & 4) == 0 && nIndex < (uint)(*(int*)((byte*)status + 320)))
        {
            GsmNeighborData* neighbor = GetGsmNeighborAt((GsmNeighborList*)((byte*)status + 64), nIndex);
            if ((*((byte*)neighbor + 5) & 4) == 0)
            {
                // Bits 3 to 5 become tens and bits 0 to 2 units. A raw 26 (binary 011010) gives 3
                // * 10 + 2 = 32. The result flag copies the list flags from offset 324.
                sbyte value = *(sbyte*)((byte*)neighbor + 4);
                *(sbyte*)result = (sbyte)((value >> 3 & 7) * 10 + (value & 7));
                *((byte*)result + 1) = *((byte*)status + 324);
            }
        }
        return result;
    }

    internal static unsafe empslutil.StatusUpdaterReturnValue* UpdateMainStatus(MainStatusUpdater.Impl* impl, empslutil.StatusUpdaterReturnValue* result, MainStatus* mainStatus, norrira.decoder.UmtsSharedStatus* umtsStatus)
    {
        byte* umts = (byte*)umtsStatus;
        // A change flag on the field at offset 4 resets the counters and returns 1, 0 unless that
        // field is set and equals 7.
        if ((*(umts + 5) & 2) != 0)
        {
            bool isSeven = (*(umts + 4 + 1) & 4) == 0 && 7 == *(umts + 4);
            if (!isSeven)
            {
                ResetMainStatusCounters(mainStatus);
                *(sbyte*)result = 1;
                *((sbyte*)result + 1) = 0;
                return result;
            }
        }
        // A changed field at offset 2 that is set and equal to 1 also resets the counters; any
        // other input returns 0, 0 with nothing modified.
        if ((*(umts + 3) & 2) != 0 && (*(umts + 2 + 1) & 4) == 0 && 1 == *(umts + 2))
        {
            ResetMainStatusCounters(mainStatus);
            *(sbyte*)result = 1;
            *((sbyte*)result + 1) = 0;
            return result;
        }
        *(sbyte*)result = 0;
        *((sbyte*)result + 1) = 0;
        return result;
    }

    internal static unsafe void DisposeMainStatusUpdater(MainStatusUpdater* updater)
    {
        // The implementation is destroyed before its memory is freed, and a null pointer skips
        // both steps.
        MainStatusUpdater.Impl* impl = *(MainStatusUpdater.Impl**)updater;
        if (impl != null)
        {
            DestroyMainStatusUpdaterImpl(impl);
            delete((void*)impl);
        }
    }

    internal static unsafe void DisposeTimePosStatusUpdater(TimePosStatusUpdater* updater)
    {
        delete(*(void**)updater);
    }

    internal static unsafe bool UpdateMobileIdStatus(MobileIdStatusUpdater.Impl* impl, norrira.decoder.MobileIdStatus* status)
    {
        // Each of the three identifiers is considered only when the status count at offsets 36, 64
        // or 328 is zero and the source string is non-empty. All three are tried independently,
        // and the result is true if any assignment reports a change.
        bool changed = false;
        if (*(int*)((byte*)status + 36) == 0 && !IsEmptyString((StdString*)impl) && AssignMobileIdBuffer((StdString*)impl, (CellFlagHolder*)status))
        {
            changed = true;
        }
        if (*(int*)((byte*)status + 64) == 0)
        {
            StdString* imei = (StdString*)((byte*)impl + 28);
            if (!IsEmptyString(imei) && AssignImeiBuffer(imei, (ImeiBuffer*)((byte*)status + 44)))
            {
                changed = true;
            }
        }
        if (*(int*)((byte*)status + 328) == 0)
        {
            StdString* imsi = (StdString*)((byte*)impl + 56);
            if (!IsEmptyString(imsi) && AssignImsiBuffer(imsi, (ImsiBuffer*)((byte*)status + 72)))
            {
                changed = true;
            }
        }
        return changed;
    }

    /// <summary>
    /// Buffers match when their counts and whole flag bytes are equal; when both carry mask 4 the
    /// characters are not compared.
    /// </summary>
    internal static unsafe bool AreImeiBuffersEqual(ImeiBuffer* left, ImeiBuffer* right)
    {
        uint count = (uint)(*(int*)((byte*)left + 20));
        if ((int)count != *(int*)((byte*)right + 20))
        {
            return false;
        }
        byte flags = *((byte*)left + 24);
        if (flags != *((byte*)right + 24))
        {
            return false;
        }
        if ((flags & 4) == 0)
        {
            for (uint index = 0u; index < (uint)(*(int*)((byte*)left + 20)); index++)
            {
                if (*GetImeiCharAt(left, index) != *GetImeiCharAt(right, index))
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// The same rule as AreImeiBuffersEqual, with the count at 36 and the flags at 40.
    /// </summary>
    internal static unsafe bool AreMobileIdBuffersEqual(CellFlagHolder* left, CellFlagHolder* right)
    {
        uint count = (uint)(*(int*)((byte*)left + 36));
        if ((int)count != *(int*)((byte*)right + 36))
        {
            return false;
        }
        byte flags = *((byte*)left + 40);
        if (flags != *((byte*)right + 40))
        {
            return false;
        }
        if ((flags & 4) == 0)
        {
            for (uint index = 0u; index < (uint)(*(int*)((byte*)left + 36)); index++)
            {
                if (*GetMobileIdCharAt(left, index) != *GetMobileIdCharAt(right, index))
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// The same rule with the count at 256 and the flags at 260.
    /// </summary>
    internal static unsafe bool AreImsiBuffersEqual(ImsiBuffer* left, ImsiBuffer* right)
    {
        uint count = (uint)(*(int*)((byte*)left + 256));
        if ((int)count != *(int*)((byte*)right + 256))
        {
            return false;
        }
        byte flags = *((byte*)left + 260);
        if (flags != *((byte*)right + 260))
        {
            return false;
        }
        if ((flags & 4) == 0)
        {
            for (uint index = 0u; index < (uint)(*(int*)((byte*)left + 256)); index++)
            {
                if (*GetImsiCharAt(left, index) != *GetImsiCharAt(right, index))
                {
                    return false;
                }
            }
        }
        return true;
    }
}
