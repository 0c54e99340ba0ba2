/*
 * Holds the LTE decoder's status records in native memory addressed by byte offsets, and runs the
 * per-message status update. UpdateLteEmpslStatus hands a stored base address to
 * UpdateLteEmpslStatusImpl, which runs the data-refinement and mobile-identity updaters, merges
 * their two-byte results, and lets the live-reporting checker decide from the message time. The
 * records follow an initialize, invalidate and commit cycle: values and lists carry a flag byte,
 * with bit 4 set on a slot that holds no value, and lists also carry a count that a commit can
 * reset. Cell accessors turn a ticket into a slot of a small serving list or of a 64-slot table
 * reached through the order bytes at +9878. Teardown destroys the updater's members in reverse
 * order before its block is freed.
 */
using System.Security;
using System.Runtime.InteropServices;
using NORRIRA.Empsl.Runtime;

internal unsafe partial class Module1
{
    /// <summary>
    /// Only the first int of the updater is passed on to UpdateLteEmpslStatusImpl; the result comes
    /// back unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool UpdateLteEmpslStatus(norrira.lte.decoder.LteStatusUpdater* self, norrira.lte.decoder.LteEmpslStatus* status, NORRIRA.Empsl.Runtime.Log* log, NORRIRA.Empsl.Runtime.EventSink* eventSink)
    {
        // The int at the start of the updater is used as the implementation's base address;
        // UpdateLteEmpslStatusImpl adds 4, 8 and 12 to it to reach the refinement updater, the
        // mobile-identity updater and the live-reporting checker.
        bool result = Module1.UpdateLteEmpslStatusImpl(*(int*)self, status, log, eventSink);
        return result;
    }

    /// <summary>
    /// One update from one message. The data-refinement updater at 4 and the mobile-identity
    /// updater at 8 both run, and their results are merged (MergeReturnValue, sticky): a copied
    /// identity sets the first byte. The live-reporting checker at 12 then decides, with the
    /// message's own time of day in milliseconds.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool UpdateLteEmpslStatusImpl(int self, norrira.lte.decoder.LteEmpslStatus* status, NORRIRA.Empsl.Runtime.Log* log, NORRIRA.Empsl.Runtime.EventSink* eventSink)
    {
        // Both bytes of the merged result start at 0 because MergeReturnValue only ever sets bytes
        // to 1; a byte that started nonzero would stay set whatever the updaters report.
        empslutil.StatusUpdaterReturnValue result;
        *(sbyte*)&result = 0;
        *((sbyte*)&result + 1) = 0;
        // The decoded message is taken from the log once and shared: the mobile-identity updater
        // reads it, and its converted time feeds the reporting decision below.
        NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage = Module1.extractDecodedMessageFromMsg(log);
        // refinement is the buffer handed to UpdateDataRefinement, zeroed for the same reason as
        // result.
        empslutil.StatusUpdaterReturnValue refinement;
        *(sbyte*)&refinement = 0;
        *((sbyte*)&refinement + 1) = 0;
        // Both updaters run on each call, refinement first. A merge can never lower a byte already
        // set in result, so the merged bytes are the same whichever updater reports true.
        Module1.MergeReturnValue(&result, Module1.UpdateDataRefinement((norrira.lte.decoder.DataRefinementUpdater*)(self + 4), &refinement, status, log, eventSink));
        // The mobile-identity updater gives a bool, so the bool overload is used and only the
        // first byte of result can change here.
        Module1.MergeReturnValue(&result, Module1.UpdateMobileIdStatus((norrira.lte.decoder.MobileIdStatusUpdater*)(self + 8), status, decodedMessage));
        // TimeOfDay.TotalMilliseconds is a double from 0 up to just under 86400000, so it fits a
        // uint, and the cast drops any fraction. For 13:05:02.250 the value is 46800000 + 300000 +
        // 2250 = 47102250.
        uint msgTime = (uint)((NORRIRA.DataModel.Message)(object)decodedMessage).ConvertedTime.TimeOfDay.TotalMilliseconds;
        // ShouldReport gets the merged result by pointer together with the time, and its answer is
        // what this method returns.
        return Module1.ShouldReport((norrira.lte.decoder.LiveReportingChecker*)(self + 12), msgTime, &result);
    }

    /// <summary>
    /// A null Impl pointer is skipped. Otherwise DestroyLteStatusUpdaterImpl runs on it
    /// first and delete second, so DestroyLteStatusUpdaterImpl still sees live memory.
    /// </summary>
    unsafe internal static void DeleteLteStatusUpdaterImpl(std.ge* self)
    {
        // The first pointer-size word of self holds the implementation pointer; self itself is not
        // freed here.
        norrira.lte.decoder.LteStatusUpdater.Impl* impl = *(norrira.lte.decoder.LteStatusUpdater.Impl**)self;
        if (impl != null)
        {
            Module1.DestroyLteStatusUpdaterImpl(impl);
            Module1.delete(impl);
        }
    }

    /// <summary>
    /// Tears the implementation down in reverse order of its members: the live-reporting
    /// checker's map at 12+8 is emptied and its head node freed, then the mobile-identity updater
    /// at 8 and the data-refinement updater at 4 are destroyed. The block itself is freed by the
    /// caller.
    /// </summary>
    unsafe internal static void DestroyLteStatusUpdaterImpl(norrira.lte.decoder.LteStatusUpdater.Impl* self)
    {
        // The checker sits at +12 and its map 8 bytes into it, at +20 of the implementation. The
        // map is emptied before DeleteGh frees the block its first word points to, so that block
        // is still in place while the map is cleared.
        std.gf* map = (std.gf*)((byte*)self + 12 + 8);
        Module1.ClearLiveReportingCheckerMap(map);
        Module1.DeleteGh((std.gh*)map);
        Module1.DestroyMobileIdStatusUpdater((norrira.lte.decoder.MobileIdStatusUpdater*)((byte*)self + 8));
        Module1.DestroyDataRefinementUpdater((norrira.lte.decoder.DataRefinementUpdater*)((byte*)self + 4));
    }

    /// <summary>
    /// Frees the block whose address is in the first word of self; self itself stays allocated and
    /// the word is not cleared.
    /// </summary>
    unsafe internal static void DeleteGh(std.gh* self)
    {
        Module1.delete(*(void**)self);
    }

    /// <summary>
    /// Deletes the nodes of a subtree reached from _Rootnode: the child at +8 is erased by
    /// recursion and the child at +0 by the loop, so recursion depth follows only the +8 links. A
    /// node whose byte at +13 is nonzero ends a branch and is neither descended into nor deleted.
    /// </summary>
    unsafe internal static void EraseGiTree(std.gf* self, std.gi* _Rootnode)
    {
        std.gi* rootNode = _Rootnode;
        if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
        {
            do
            {
                // The +8 side is erased completely before this node goes, and the +0 link is read
                // into rootNode before delete, because the node's memory cannot be read once it is
                // freed.
                Module1.EraseGiTree(self, *(std.gi**)((byte*)rootNode + 8));
                rootNode = *(std.gi**)rootNode;
                Module1.delete(_Rootnode);
                _Rootnode = rootNode;
            }
            while (*(sbyte*)((byte*)rootNode + 13) == 0);
        }
    }

    /// <summary>
    /// Returns raw memory for _Count nodes of 24 bytes each; nothing is written into it here.
    /// </summary>
    unsafe internal static std.gi* AllocateGi(uint _Count, std.gi* unusedNode)
    {
        void* node = null;
        // The bound 178956970 is the largest count whose 24-byte product fits in a uint: 178956970
        // * 24 = 4294967280, and one more would wrap past 4294967295. A count of 0 returns null
        // without calling new or RaiseBadAlloc.
        if (_Count == 0 || (_Count <= 178956970u && (node = Module1.@new(_Count * 24)) != null))
        {
            return (std.gi*)node;
        }
        // Reached only when the count is over the bound or new gave null; RaiseBadAlloc runs before
        // null is returned. unusedNode is never read.
        Module1.RaiseBadAlloc();
        return null;
    }

    /// <summary>
    /// Raises only the first byte and leaves the second untouched; false changes nothing, so bool
    /// results can be merged in any order. self is returned for chaining.
    /// </summary>
    unsafe internal static empslutil.StatusUpdaterReturnValue* MergeReturnValue(empslutil.StatusUpdaterReturnValue* self, [MarshalAs(UnmanagedType.U1)] bool val)
    {
        if (val)
        {
            *(sbyte*)self = 1;
        }
        return self;
    }

    /// <summary>
    /// Each nonzero byte of val sets the same byte of self to 1, and nothing is ever cleared. For
    /// example self {0,1} merged with val {2,0} gives {1,1}.
    /// </summary>
    unsafe internal static empslutil.StatusUpdaterReturnValue* MergeReturnValue(empslutil.StatusUpdaterReturnValue* self, empslutil.StatusUpdaterReturnValue* val)
    {
        if ((*(byte*)val) != 0)
        {
            *(sbyte*)self = 1;
        }
        if ((*((byte*)val + 1)) != 0)
        {
            *(sbyte*)((byte*)self + 1) = 1;
        }
        return self;
    }

    /// <summary>
    /// RrcStatus is four 2-byte slots at 0, 2, 4 and 6, each invalidated through the ak overload;
    /// Commit(RrcStatus*) below handles the same four slots in the same order.
    /// </summary>
    unsafe internal static void Invalidate(norrira.lte.decoder.RrcStatus* self)
    {
        Module1.Invalidate((NORRIRA.Empsl.Runtime.ak*)self);
        Module1.Invalidate((NORRIRA.Empsl.Runtime.ak*)((byte*)self + 2));
        Module1.Invalidate((NORRIRA.Empsl.Runtime.ak*)((byte*)self + 4));
        Module1.Invalidate((NORRIRA.Empsl.Runtime.ak*)((byte*)self + 6));
    }

    unsafe internal static void Commit(norrira.lte.decoder.RrcStatus* self)
    {
        Module1.Commit((NORRIRA.Empsl.Runtime.ak*)self);
        Module1.Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)self + 2));
        Module1.Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)self + 4));
        Module1.Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)self + 6));
    }

    /// <summary>
    /// A radio bearer holds 2-byte slots at 0, 2 and 12 and an 8-byte al slot at 4.
    /// Commit(RlcStatus*) calls this for entries laid 24 bytes apart.
    /// </summary>
    unsafe internal static void Commit(norrira.lte.decoder.RadioBearer* self)
    {
        Module1.Commit((NORRIRA.Empsl.Runtime.ak*)self);
        Module1.Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)self + 2));
        Module1.Commit((NORRIRA.Empsl.Runtime.al*)((byte*)self + 4));
        Module1.Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)self + 12));
    }

    /// <summary>
    /// Both bearer lists end with bits 2 and 4 set in their flag byte (unless bit 4 was already
    /// set) and with count 0. Unlike CommitRadioBearerList, this does not depend on bit 8.
    /// </summary>
    unsafe internal static void Invalidate(norrira.lte.decoder.RlcStatus* self)
    {
        // The scalar part of RlcStatus: 2-byte slots at 0, 2 and 4 and 8-byte al slots at 8 and
        // 16, ahead of the two bearer lists at +24 and +392.
        Module1.Invalidate((NORRIRA.Empsl.Runtime.ak*)self);
        Module1.Invalidate((NORRIRA.Empsl.Runtime.ak*)((byte*)self + 2));
        Module1.Invalidate((NORRIRA.Empsl.Runtime.ak*)((byte*)self + 4));
        Module1.Invalidate((NORRIRA.Empsl.Runtime.al*)((byte*)self + 8));
        Module1.Invalidate((NORRIRA.Empsl.Runtime.al*)((byte*)self + 16));
        // The first list's flag byte is at +388 and its count at +384. Or-ing 6 sets bits 2 and 4,
        // so flags 0x08 become 0x0E; a byte that already has bit 4 keeps its bits as they are. The
        // count is cleared in either case.
        byte firstFlags = *((byte*)self + 24 + 364);
        if ((firstFlags & 4) == 0)
        {
            *(sbyte*)((byte*)self + 24 + 364) = (sbyte)(firstFlags | 6);
        }
        *(int*)((byte*)self + 24 + 360) = 0;
        // The second list's flag byte is at +756 and its count at +752. Each list is 368 bytes:
        // 360 bytes of slots, room for fifteen 24-byte bearers, then the count and the flag byte.
        byte secondFlags = *((byte*)self + 392 + 364);
        if ((secondFlags & 4) == 0)
        {
            *(sbyte*)((byte*)self + 392 + 364) = (sbyte)(secondFlags | 6);
        }
        *(int*)((byte*)self + 392 + 360) = 0;
    }

    /// <summary>
    /// For each of the two bearer lists (at +24 and +392, 368 bytes apart), CommitRadioBearerList
    /// runs before the entries are walked. When CommitRadioBearerList empties a list, its count is
    /// 0 and none of its entries are visited.
    /// </summary>
    unsafe internal static void Commit(norrira.lte.decoder.RlcStatus* self)
    {
        // The scalars are committed first, the same five slots that Invalidate(RlcStatus*) covers.
        Module1.Commit((NORRIRA.Empsl.Runtime.ak*)self);
        Module1.Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)self + 2));
        Module1.Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)self + 4));
        Module1.Commit((NORRIRA.Empsl.Runtime.al*)((byte*)self + 8));
        Module1.Commit((NORRIRA.Empsl.Runtime.al*)((byte*)self + 16));
        norrira.lte.decoder.RlcStatus* firstBearers = (norrira.lte.decoder.RlcStatus*)((byte*)self + 24);
        Module1.CommitRadioBearerList((NORRIRA.Empsl.Runtime.bg*)firstBearers);
        uint firstIndex = 0;
        // The count is read as uint and reread after each bearer, so the walk covers as many
        // bearers as the count holds once CommitRadioBearerList has run.
        if (firstIndex < (uint)(*(int*)((byte*)firstBearers + 360)))
        {
            norrira.lte.decoder.RlcStatus* bearer = firstBearers;
            do
            {
                Module1.Commit((norrira.lte.decoder.RadioBearer*)bearer);
                ++firstIndex;
                // Bearers are 24 bytes apart, starting at the list's own address.
                bearer = (norrira.lte.decoder.RlcStatus*)((byte*)bearer + 24);
            }
            while (firstIndex < (uint)(*(int*)((byte*)firstBearers + 360)));
        }
        norrira.lte.decoder.RlcStatus* secondBearers = (norrira.lte.decoder.RlcStatus*)((byte*)self + 392);
        // Same steps for the second list, which starts 368 bytes after the first.
        Module1.CommitRadioBearerList((NORRIRA.Empsl.Runtime.bg*)secondBearers);
        uint secondIndex = 0;
        if (secondIndex < (uint)(*(int*)((byte*)secondBearers + 360)))
        {
            norrira.lte.decoder.RlcStatus* bearer = secondBearers;
            do
            {
                Module1.Commit((norrira.lte.decoder.RadioBearer*)bearer);
                ++secondIndex;
                bearer = (norrira.lte.decoder.RlcStatus*)((byte*)bearer + 24);
            }
            while (secondIndex < (uint)(*(int*)((byte*)secondBearers + 360)));
        }
    }

    /// <summary>
    /// Commits a 24-byte-entry list by its flag byte at +364. With bit 8 set the list is emptied:
    /// bits 2 and 4 are set unless bit 4 already was, the count at +360 becomes 0, and bit 8 is
    /// cleared (247 masks it). Without bit 8 only bit 2 is cleared (253 masks it), and count and
    /// entries stay. For example flags 0x0A end as 0x06 with count 0, flags 0x0C as 0x04 with count
    /// 0, and flags 0x06 as 0x04 with the count kept.
    /// </summary>
    unsafe internal static void CommitRadioBearerList(NORRIRA.Empsl.Runtime.bg* self)
    {
        byte flags = *((byte*)self + 364);
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                *(sbyte*)((byte*)self + 364) = (sbyte)(flags | 6);
            }
            *(int*)((byte*)self + 360) = 0;
            *(sbyte*)((byte*)self + 364) = (sbyte)(*((byte*)self + 364) & 247);
        }
        else
        {
            *(sbyte*)((byte*)self + 364) = (sbyte)(flags & 253);
        }
    }

    /// <summary>
    /// The PDCP bearer list starts at +16. Its flag byte is at +16+604 and its count at +16+600,
    /// and it is emptied the same way as the lists in Invalidate(RlcStatus*).
    /// </summary>
    unsafe internal static void Invalidate(norrira.lte.decoder.PdcpStatus* self)
    {
        // The PdcpStatus scalars are two 8-byte al slots at 0 and 8, invalidated before the list
        // is emptied.
        Module1.Invalidate((NORRIRA.Empsl.Runtime.al*)self);
        Module1.Invalidate((NORRIRA.Empsl.Runtime.al*)((byte*)self + 8));
        // The 600 bytes before the count hold fifteen 40-byte entries.
        byte flags = *((byte*)self + 16 + 604);
        if ((flags & 4) == 0)
        {
            *(sbyte*)((byte*)self + 16 + 604) = (sbyte)(flags | 6);
        }
        *(int*)((byte*)self + 16 + 600) = 0;
    }

    unsafe internal static void Commit(norrira.lte.decoder.PdcpStatus* self)
    {
        // The two al scalars are committed before the list, in the same order
        // Invalidate(PdcpStatus*) uses.
        Module1.Commit((NORRIRA.Empsl.Runtime.al*)self);
        Module1.Commit((NORRIRA.Empsl.Runtime.al*)((byte*)self + 8));
        norrira.lte.decoder.PdcpStatus* bearers = (norrira.lte.decoder.PdcpStatus*)((byte*)self + 16);
        // CommitPdcpRadioBearerList must run before CommitPdcpRadioBearerListElements. If
        // CommitPdcpRadioBearerList empties the list, CommitPdcpRadioBearerListElements visits no
        // entries.
        Module1.CommitPdcpRadioBearerList((NORRIRA.Empsl.Runtime.bq*)bearers);
        Module1.CommitPdcpRadioBearerListElements((NORRIRA.Empsl.Runtime.bq*)bearers);
    }

    /// <summary>
    /// Returns the entry at index when index is below the count at +600 and the flag byte at +604
    /// has bit 4 clear, and then marks the list with bit 2 (249 clears bits 2 and 4, and 2 sets bit
    /// 2 again). Any other case returns the entry at +560, index 14, the last of the fifteen
    /// 40-byte entries, and leaves the flags alone. For example with count 3 and flags 0, index 1
    /// gives self+40 and flags 2, while index 5 gives self+560.
    /// </summary>
    unsafe internal static norrira.lte.decoder.PdcpRadioBearer* GetPdcpRadioBearerAt(NORRIRA.Empsl.Runtime.bq* self, uint index)
    {
        if (index < (uint)(*(int*)((byte*)self + 600)))
        {
            byte flags = *((byte*)self + 604);
            if ((flags & 4) == 0)
            {
                *(sbyte*)((byte*)self + 604) = (sbyte)(flags & 249 | 2);
                return (norrira.lte.decoder.PdcpRadioBearer*)((byte*)self + index * 40);
            }
        }
        return (norrira.lte.decoder.PdcpRadioBearer*)((byte*)self + 560);
    }

    /// <summary>
    /// Same rule as CommitRadioBearerList for the 40-byte-entry list, with its flag byte at +604
    /// and its count at +600.
    /// </summary>
    unsafe internal static void CommitPdcpRadioBearerList(NORRIRA.Empsl.Runtime.bq* self)
    {
        // For example flags 0x08 end as 0x06 with count 0, and flags 0x02 as 0x00 with the count
        // kept.
        byte flags = *((byte*)self + 604);
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                *(sbyte*)((byte*)self + 604) = (sbyte)(flags | 6);
            }
            *(int*)((byte*)self + 600) = 0;
            *(sbyte*)((byte*)self + 604) = (sbyte)(*((byte*)self + 604) & 247);
        }
        else
        {
            *(sbyte*)((byte*)self + 604) = (sbyte)(flags & 253);
        }
    }

    /// <summary>
    /// Commits the two al slots at +0 and +8 of each 40-byte entry, up to the count at +600, which
    /// is reread after each entry; the other 24 bytes of an entry are not touched here. A count of
    /// 0 visits nothing.
    /// </summary>
    unsafe internal static void CommitPdcpRadioBearerListElements(NORRIRA.Empsl.Runtime.bq* self)
    {
        uint index = 0;
        if (index < (uint)(*(int*)((byte*)self + 600)))
        {
            NORRIRA.Empsl.Runtime.bq* bearer = self;
            do
            {
                Module1.Commit((NORRIRA.Empsl.Runtime.al*)bearer);
                Module1.Commit((NORRIRA.Empsl.Runtime.al*)((byte*)bearer + 8));
                ++index;
                bearer = (NORRIRA.Empsl.Runtime.bq*)((byte*)bearer + 40);
            }
            while (index < (uint)(*(int*)((byte*)self + 600)));
        }
    }

    /// <summary>
    /// Writes the single byte 128, bit 7 alone, as the start state; InitializeCellStatus constructs
    /// its four dense 6-bit slots at +436 through this.
    /// </summary>
    unsafe internal static NORRIRA.Empsl.Runtime.EmpslStatusDataDense6Bit* ConstructEmpslStatusDataDense6Bit(NORRIRA.Empsl.Runtime.EmpslStatusDataDense6Bit* self)
    {
        *(sbyte*)self = unchecked((sbyte)128);
        return self;
    }

    /// <summary>
    /// Maps dense flag bits to status-value flag bits: bit 1 becomes bit 2, bit 2 becomes bit 4,
    /// and every other bit is dropped. For example 3 gives 6, 2 gives 4 and 4 gives 0.
    /// </summary>
    internal static byte ConvertDense6BitFlags(byte denseFlags)
    {
        byte statusFlags = 0;
        byte validFlag;
        if ((denseFlags & 1) == 0)
        {
            validFlag = statusFlags;
        }
        else
        {
            validFlag = 2;
        }
        statusFlags = validFlag;
        if ((denseFlags & 2) != 0)
        {
            statusFlags = (byte)(statusFlags | 4);
        }
        return statusFlags;
    }

    /// <summary>
    /// Writes 0x8000, bit 15 alone, as the 16-bit start state; InitializeCellStatus constructs the
    /// two slots at +16 and +18 through this.
    /// </summary>
    unsafe internal static NORRIRA.Empsl.Runtime.EmpslStatusDataDenseUnsigned14Bit* ConstructEmpslStatusDataDenseUnsigned14Bit(NORRIRA.Empsl.Runtime.EmpslStatusDataDenseUnsigned14Bit* self)
    {
        *(short*)self = unchecked((short)0x8000);
        return self;
    }

    /// <summary>
    /// Same mapping as ConvertDense6BitFlags: 1 becomes 2 and 2 becomes 4, so 3 gives 6.
    /// </summary>
    internal static byte ConvertDense14BitFlags(byte denseFlags)
    {
        byte statusFlags = 0;
        byte validFlag;
        if ((denseFlags & 1) == 0)
        {
            validFlag = statusFlags;
        }
        else
        {
            validFlag = 2;
        }
        statusFlags = validFlag;
        if ((denseFlags & 2) != 0)
        {
            statusFlags = (byte)(statusFlags | 4);
        }
        return statusFlags;
    }

    /// <summary>
    /// A strict ordering that puts larger values first. When both values have flag bit 4 clear, the
    /// result is value1 &gt; value2, so equal values give false. Otherwise a present value comes
    /// before an absent one: true only when value1 is present and value2 absent, and false when
    /// both are absent. A NaN compares false on either side of &gt;.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool CompareStatusArrayValues(norrira.lte.decoder.CompareByValuesFromStatusArray* self, NORRIRA.Empsl.Runtime.al* value1, NORRIRA.Empsl.Runtime.al* value2)
    {
        byte value1Absent = (byte)(*((byte*)value1 + 4) & 4);
        byte value2Absent = (byte)(*((byte*)value2 + 4) & 4);
        if (value1Absent == 0 && value2Absent == 0)
        {
            float value = (*(float*)value1);
            float value3 = (*(float*)value2);
            return ((value > value3) ? 1 : 0) != 0;
        }
        return value1Absent == 0;
    }

    /// <summary>
    /// Constructing a cell status is the same as putting it in its start state.
    /// </summary>
    unsafe internal static void ConstructCellStatus(norrira.lte.decoder.CellStatus* self)
    {
        Module1.InitializeCellStatus(self);
    }

    /// <summary>
    /// Puts the whole cell status in its start state: every value 0 with flag 4, every list and
    /// table empty (count 0, flag 4) with its slots cleared the same way, and the order bytes at
    /// +9878 back to 0..63. The layout is the one Commit(CellStatus*) walks.
    /// </summary>
    unsafe internal static void InitializeCellStatus(norrira.lte.decoder.CellStatus* self)
    {
        byte* status = (byte*)self;
        int offset;
        // The block at the start: two 4-byte slots, count at +8, flags at +12.
        Module1.Initialize((NORRIRA.Empsl.Runtime.aw*)status);
        Module1.Initialize((NORRIRA.Empsl.Runtime.aw*)(status + 4));
        *(int*)(status + 8) = 0;
        *(status + 12) = 4;
        // Two dense 14-bit slots at +16 (0x8000 each), count at +20, flags at +24.
        Module1.ConstructEmpslStatusDataDenseUnsigned14Bit((NORRIRA.Empsl.Runtime.EmpslStatusDataDenseUnsigned14Bit*)(status + 16));
        Module1.ConstructEmpslStatusDataDenseUnsigned14Bit((NORRIRA.Empsl.Runtime.EmpslStatusDataDenseUnsigned14Bit*)(status + 18));
        *(int*)(status + 20) = 0;
        *(status + 24) = 4;
        // The 24-byte lists from +28 to +412: two 8-byte slots, count at +16, flags at +20. Those
        // from +52 to +316 hold floats, the others ints.
        for (offset = 28; offset <= 412; offset += 24)
        {
            // The loop visits 17 lists, at 28, 52, ..., 412. The 12 from 52 to 316 are set up in
            // one call each, and the 5 others, at 28 and from 340 to 412, have their two slots,
            // count and flags set here.
            if (52 <= offset && offset <= 316)
            {
                Module1.Initialize((NORRIRA.Empsl.Runtime.bh*)(status + offset));
            }
            else
            {
                Module1.Initialize((NORRIRA.Empsl.Runtime.az*)(status + offset));
                Module1.Initialize((NORRIRA.Empsl.Runtime.az*)(status + offset + 8));
                *(int*)(status + offset + 16) = 0;
                *(status + offset + 20) = 4;
            }
        }
        // Four dense 6-bit slots at +436 (0x80 each), count at +440, flags at +444.
        for (offset = 436; offset < 440; offset++)
        {
            // The count at +440 of these four slots is what FindCellSlot reads as the number of
            // serving cells.
            Module1.ConstructEmpslStatusDataDense6Bit((NORRIRA.Empsl.Runtime.EmpslStatusDataDense6Bit*)(status + offset));
        }
        *(int*)(status + 440) = 0;
        *(status + 444) = 4;
        // The list at +448 is one more float list of the same 24-byte shape, placed between the
        // dense slots and the one-byte slots.
        Module1.Initialize((NORRIRA.Empsl.Runtime.bh*)(status + 448));
        // Two one-byte slots at +472, count at +476, flags at +480.
        Module1.Initialize((NORRIRA.Empsl.Runtime.ak*)(status + 472));
        Module1.Initialize((NORRIRA.Empsl.Runtime.ak*)(status + 474));
        *(int*)(status + 476) = 0;
        *(status + 480) = 4;
        // 64 four-byte slots at +484, count at +740, flags at +744.
        for (offset = 484; offset < 740; offset += 4)
        {
            Module1.Initialize((NORRIRA.Empsl.Runtime.aw*)(status + offset));
        }
        *(int*)(status + 740) = 0;
        *(status + 744) = 4;
        // The 14-bit table takes 136 bytes, from +748 to +884, and the 32-bit table after it 520
        // bytes, up to +1404: 64 eight-byte slots, then the count at +512 and the flags at +516.
        Module1.Initialize((NORRIRA.Empsl.Runtime.DenseArray14Bit64*)(status + 748));
        Module1.Initialize((NORRIRA.Empsl.Runtime.StatusArray32Bit64*)(status + 884));
        // The float tables from +1404 to +7124 and the int tables from +7644 to +9204, 520 bytes
        // apart.
        for (offset = 1404; offset <= 7124; offset += 520)
        {
            // This loop sets up 12 float tables (1404 + 11 × 520 = 7124), and the next loop 4 int
            // tables, ending at 9204 + 520 = 9724 where the dense 6-bit table starts.
            Module1.Initialize((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)(status + offset));
        }
        for (offset = 7644; offset <= 9204; offset += 520)
        {
            Module1.Initialize((NORRIRA.Empsl.Runtime.StatusArray32Bit64*)(status + offset));
        }
        // The dense 6-bit table holds 64 one-byte slots, so its count lands at +9788, the value
        // FindCellSlot reads as the number of best cells.
        Module1.Initialize((NORRIRA.Empsl.Runtime.DenseArray6Bit64*)(status + 9724));
        // The single values that Invalidate(CellStatus*) invalidates, and the list at +9848 that
        // Commit(CellStatus*) commits.
        Module1.Initialize((NORRIRA.Empsl.Runtime.aw*)(status + 9796));
        Module1.Initialize((NORRIRA.Empsl.Runtime.ak*)(status + 9800));
        Module1.Initialize((NORRIRA.Empsl.Runtime.aw*)(status + 9802));
        Module1.Initialize((NORRIRA.Empsl.Runtime.aw*)(status + 9806));
        Module1.Initialize((NORRIRA.Empsl.Runtime.aw*)(status + 9810));
        // The az slot at +9816 is followed by the StatusStructure at +9824, started here by
        // zeroing its 8 bytes and setting the byte at +9832 to 4.
        Module1.Initialize((NORRIRA.Empsl.Runtime.az*)(status + 9816));
        *(long*)(status + 9824) = 0;
        *(status + 9832) = 4;
        Module1.Initialize((NORRIRA.Empsl.Runtime.al*)(status + 9840));
        Module1.Initialize((NORRIRA.Empsl.Runtime.bh*)(status + 9848));
        Module1.Initialize((NORRIRA.Empsl.Runtime.aw*)(status + 9872));
        // The order bytes at +9878 to +9941 start as the identity 0..63, so best rank k maps to
        // table slot k; FindCellSlot reads them.
        byte index = 0;
        do
        {
            *(status + index + 9878) = index;
            index = (byte)(index + 1);
        }
        while (index < 64u);
    }

    /// <summary>
    /// Invalidates only the single values from +9796 to +9872 and resets the order bytes; the
    /// lists, the tables and the list at +9848 keep their contents.
    /// </summary>
    unsafe internal static void Invalidate(norrira.lte.decoder.CellStatus* self)
    {
        Module1.Invalidate((NORRIRA.Empsl.Runtime.aw*)((byte*)self + 9796));
        Module1.Invalidate((NORRIRA.Empsl.Runtime.ak*)((byte*)self + 9800));
        Module1.Invalidate((NORRIRA.Empsl.Runtime.aw*)((byte*)self + 9802));
        Module1.Invalidate((NORRIRA.Empsl.Runtime.aw*)((byte*)self + 9806));
        Module1.Invalidate((NORRIRA.Empsl.Runtime.aw*)((byte*)self + 9810));
        Module1.Invalidate((NORRIRA.Empsl.Runtime.az*)((byte*)self + 9816));
        Module1.Invalidate((NORRIRA.Empsl.Runtime.StatusStructure*)((byte*)self + 9824));
        Module1.Invalidate((NORRIRA.Empsl.Runtime.al*)((byte*)self + 9840));
        Module1.Invalidate((NORRIRA.Empsl.Runtime.aw*)((byte*)self + 9872));
        byte index = 0;
        do
        {
            *((byte*)self + index + 9878) = index;
            index = (byte)(index + 1);
        }
        while (index < 64u);
    }

    /// <summary>
    /// Commits the single values first and then the lists and tables. For each container its items
    /// are committed before the container's own Commit, the reverse of Commit(RlcStatus*) and
    /// Commit(PdcpStatus*), so items are visited under the count as it stands before that commit.
    /// </summary>
    unsafe internal static void Commit(norrira.lte.decoder.CellStatus* self)
    {
        Module1.Commit((NORRIRA.Empsl.Runtime.aw*)((byte*)self + 9796));
        Module1.Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)self + 9800));
        Module1.Commit((NORRIRA.Empsl.Runtime.aw*)((byte*)self + 9802));
        Module1.Commit((NORRIRA.Empsl.Runtime.aw*)((byte*)self + 9806));
        Module1.Commit((NORRIRA.Empsl.Runtime.aw*)((byte*)self + 9810));
        Module1.Commit((NORRIRA.Empsl.Runtime.az*)((byte*)self + 9816));
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusStructure*)((byte*)self + 9824));
        norrira.lte.decoder.CellStatus* list;
        norrira.lte.decoder.CellStatus* item;
        uint index;
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 9848);
        index = 0;
        // The list at +9848 holds 8-byte al items with its count 16 bytes in; a count of 0 skips
        // the walk, but the list's own Commit still runs.
        if (index < (uint)(*(int*)((byte*)list + 16)))
        {
            item = list;
            do
            {
                Module1.Commit((NORRIRA.Empsl.Runtime.al*)item);
                ++index;
                item = (norrira.lte.decoder.CellStatus*)((byte*)item + 8);
            }
            while (index < (uint)(*(int*)((byte*)list + 16)));
        }
        Module1.Commit((NORRIRA.Empsl.Runtime.bh*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.al*)((byte*)self + 9840));
        Module1.Commit((NORRIRA.Empsl.Runtime.aw*)((byte*)self + 9872));
        index = 0;
        // The 16-bit serving list at +0 holds 4-byte items counted by the int at +8.
        if (index < (uint)(*(int*)((byte*)self + 8)))
        {
            item = self;
            do
            {
                Module1.Commit((NORRIRA.Empsl.Runtime.aw*)item);
                ++index;
                item = (norrira.lte.decoder.CellStatus*)((byte*)item + 4);
            }
            while (index < (uint)(*(int*)((byte*)self + 8)));
        }
        // StatusArray16Bit2 is the list at +0 itself, committed after its items.
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArray16Bit2*)self);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 16);
        // For the 14-bit list at +16 and the containers from +220 on, CommitElements does the item
        // walk.
        Module1.CommitElements((NORRIRA.Empsl.Runtime.DenseArray14Bit2*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.DenseArray14Bit2*)list);
        // The int list at +28 is walked as 8-byte az items under its count at +44, then committed
        // as a two-slot 32-bit array.
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 28);
        index = 0;
        if (index < (uint)(*(int*)((byte*)list + 16)))
        {
            item = list;
            do
            {
                Module1.Commit((NORRIRA.Empsl.Runtime.az*)item);
                ++index;
                item = (norrira.lte.decoder.CellStatus*)((byte*)item + 8);
            }
            while (index < (uint)(*(int*)((byte*)list + 16)));
        }
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArray32Bit2*)list);
        // The float lists from +52 to +196 are each walked by hand as 8-byte al items under the
        // count 16 bytes in, then committed.
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 52);
        index = 0;
        if (index < (uint)(*(int*)((byte*)list + 16)))
        {
            item = list;
            do
            {
                Module1.Commit((NORRIRA.Empsl.Runtime.al*)item);
                ++index;
                item = (norrira.lte.decoder.CellStatus*)((byte*)item + 8);
            }
            while (index < (uint)(*(int*)((byte*)list + 16)));
        }
        Module1.Commit((NORRIRA.Empsl.Runtime.bh*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 76);
        index = 0;
        if (index < (uint)(*(int*)((byte*)list + 16)))
        {
            item = list;
            do
            {
                Module1.Commit((NORRIRA.Empsl.Runtime.al*)item);
                ++index;
                item = (norrira.lte.decoder.CellStatus*)((byte*)item + 8);
            }
            while (index < (uint)(*(int*)((byte*)list + 16)));
        }
        Module1.Commit((NORRIRA.Empsl.Runtime.bh*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 100);
        index = 0;
        if (index < (uint)(*(int*)((byte*)list + 16)))
        {
            item = list;
            do
            {
                Module1.Commit((NORRIRA.Empsl.Runtime.al*)item);
                ++index;
                item = (norrira.lte.decoder.CellStatus*)((byte*)item + 8);
            }
            while (index < (uint)(*(int*)((byte*)list + 16)));
        }
        Module1.Commit((NORRIRA.Empsl.Runtime.bh*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 124);
        index = 0;
        if (index < (uint)(*(int*)((byte*)list + 16)))
        {
            item = list;
            do
            {
                Module1.Commit((NORRIRA.Empsl.Runtime.al*)item);
                ++index;
                item = (norrira.lte.decoder.CellStatus*)((byte*)item + 8);
            }
            while (index < (uint)(*(int*)((byte*)list + 16)));
        }
        Module1.Commit((NORRIRA.Empsl.Runtime.bh*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 148);
        index = 0;
        if (index < (uint)(*(int*)((byte*)list + 16)))
        {
            item = list;
            do
            {
                Module1.Commit((NORRIRA.Empsl.Runtime.al*)item);
                ++index;
                item = (norrira.lte.decoder.CellStatus*)((byte*)item + 8);
            }
            while (index < (uint)(*(int*)((byte*)list + 16)));
        }
        Module1.Commit((NORRIRA.Empsl.Runtime.bh*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 172);
        index = 0;
        if (index < (uint)(*(int*)((byte*)list + 16)))
        {
            item = list;
            do
            {
                Module1.Commit((NORRIRA.Empsl.Runtime.al*)item);
                ++index;
                item = (norrira.lte.decoder.CellStatus*)((byte*)item + 8);
            }
            while (index < (uint)(*(int*)((byte*)list + 16)));
        }
        Module1.Commit((NORRIRA.Empsl.Runtime.bh*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 196);
        index = 0;
        if (index < (uint)(*(int*)((byte*)list + 16)))
        {
            item = list;
            do
            {
                Module1.Commit((NORRIRA.Empsl.Runtime.al*)item);
                ++index;
                item = (norrira.lte.decoder.CellStatus*)((byte*)item + 8);
            }
            while (index < (uint)(*(int*)((byte*)list + 16)));
        }
        Module1.Commit((NORRIRA.Empsl.Runtime.bh*)list);
        // The lists from +220 to +316 are 24 bytes apart, like those from +52 to +196, but they
        // are handled by CommitElements(bh*) then Commit(bh*), with no walk over their items.
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 220);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.bh*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.bh*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 244);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.bh*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.bh*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 268);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.bh*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.bh*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 292);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.bh*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.bh*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 316);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.bh*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.bh*)list);
        // The int lists from +340 to +412 have the same shape as the one at +28 but go through
        // CommitElements.
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 340);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArray32Bit2*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArray32Bit2*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 364);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArray32Bit2*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArray32Bit2*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 388);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArray32Bit2*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArray32Bit2*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 412);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArray32Bit2*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArray32Bit2*)list);
        // The four dense 6-bit slots at +436, whose count FindCellSlot reads as the serving-cell
        // count.
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 436);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.DenseArray6Bit4*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.DenseArray6Bit4*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 448);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.bh*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.bh*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 472);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.bi*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.bi*)list);
        // The 16-bit table at +484, count at +740, is the table that avr pairs with the list at
        // +0.
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 484);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArray16Bit64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArray16Bit64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 748);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.DenseArray14Bit64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.DenseArray14Bit64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 884);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArray32Bit64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArray32Bit64*)list);
        // The 12 float tables from +1404 to +7124, 520 bytes apart, are committed in address
        // order, then the 4 int tables, with the dense 6-bit table at +9724 last.
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 1404);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 1924);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 2444);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 2964);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 3484);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 4004);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 4524);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 5044);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 5564);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 6084);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 6604);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 7124);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArrayFloat64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 7644);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArray32Bit64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArray32Bit64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 8164);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArray32Bit64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArray32Bit64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 8684);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArray32Bit64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArray32Bit64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 9204);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.StatusArray32Bit64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.StatusArray32Bit64*)list);
        list = (norrira.lte.decoder.CellStatus*)((byte*)self + 9724);
        Module1.CommitElements((NORRIRA.Empsl.Runtime.DenseArray6Bit64*)list);
        Module1.Commit((NORRIRA.Empsl.Runtime.DenseArray6Bit64*)list);
    }

    /// <summary>
    /// Reads a 16-bit cell value through the list at +0 and the 64-slot table at +484.
    /// </summary>
    unsafe internal static NORRIRA.Empsl.Runtime.aw* avr(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.aw* result, norrira.lte.decoder.CellTicket* ticket)
    {
        Module1.GetCellData16Bit(self, result, ticket, (NORRIRA.Empsl.Runtime.gn*)self, (NORRIRA.Empsl.Runtime.gr*)((byte*)self + 484));
        return result;
    }

    /// <summary>
    /// Reads one cell's 16-bit value by ticket into result: 0 with flag 4 unless FindCellEntry
    /// finds the cell and its slot holds a value, which is then copied with its own flag byte.
    /// Serving cells are the 4-byte slots of list (count at +8, flags at +12), best cells those of
    /// table (count at +256, flags at +260).
    /// </summary>
    unsafe internal static void GetCellData16Bit(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.aw* result, norrira.lte.decoder.CellTicket* ticket, NORRIRA.Empsl.Runtime.gn* list, NORRIRA.Empsl.Runtime.gr* table)
    {
        *(short*)result = 0;
        *(sbyte*)((byte*)result + 2) = 4;
        // The result is set to 0 with flag 4 before the lookup, so a failed lookup returns that;
        // with stride 4 the value's own flag byte is checked at +2 of its slot.
        byte* entry = Module1.FindCellEntry(self, ticket, (byte*)list, (byte*)table, 4u);
        if (entry != null)
        {
            *(short*)result = *(short*)entry;
            *((byte*)result + 2) = *(entry + 2);
        }
    }

    /// <summary>
    /// Finds the cell a ticket names (sort order at 0, cell index at 4). The serving cells are
    /// counted by the int at +440 and the best cells by the int at +9788, the two counts that
    /// GetSortValue reads; the best cells are reached through the order bytes at +9878.
    /// SortByServing_Best_First takes cell index k from the serving lists,
    /// SortByBest_Best_Serving_First takes it from the 64-slot tables, and
    /// SortByWeighted_Best_Serving_First counts the serving cells first and the best cells after
    /// them. Returns false when the ticket names no cell: an index past its count or any other
    /// order. Otherwise inTable tells which of the two holds the cell and slot is its index there.
    /// For example, with 1 serving cell, order 3 and index 2 give table slot order[1].
    /// </summary>
    unsafe internal static bool FindCellSlot(norrira.lte.decoder.CellStatus* self, norrira.lte.decoder.CellTicket* ticket, out bool inTable, out uint slot)
    {
        uint servingCount = (uint)(*(int*)((byte*)self + 440));
        uint bestCount = (uint)(*(int*)((byte*)self + 9788));
        uint index = Module1.GetCellIndex(ticket);
        inTable = false;
        slot = index;
        // slot starts as the ticket's index, so a serving-list hit returns it unchanged with
        // inTable false.
        switch (Module1.GetSortOrder(ticket))
        {
            case norrira.lte.decoder.CellTicket.SortOrder.SortByServing_Best_First:
                return index < servingCount;
            case norrira.lte.decoder.CellTicket.SortOrder.SortByWeighted_Best_Serving_First:
                if (index < servingCount)
                {
                    return true;
                }
                // Past the serving cells, the index becomes a rank among best cells: with 2
                // serving cells, index 3 becomes rank 1.
                index -= servingCount;
                break;
            case norrira.lte.decoder.CellTicket.SortOrder.SortByBest_Best_Serving_First:
                // Best-first tickets use the index directly as the best-cell rank.
                break;
            default:
                return false;
        }
        // The rank must be below the best count and below 64, so the order byte read below stays
        // within the 64 bytes at +9878.
        if (index >= bestCount || index >= 64u)
        {
            return false;
        }
        inTable = true;
        // The order byte, not the rank, gives the table slot; after InitializeCellStatus or
        // Invalidate(CellStatus*) the two are equal.
        slot = *((byte*)self + index + 9878);
        return true;
    }

    /// <summary>
    /// The slot of the cell a ticket names in a list of 2 and a table of 64 slots stride bytes
    /// apart (count after the last slot, flags 4 bytes later; a value's flag sits at stride / 2),
    /// or null. A slot is read only below its container's count and while the container's flags
    /// have bit 4 clear; the value itself must have bit 4 clear too.
    /// </summary>
    unsafe internal static byte* FindCellEntry(norrira.lte.decoder.CellStatus* self, norrira.lte.decoder.CellTicket* ticket, byte* list, byte* table, uint stride)
    {
        if (!Module1.FindCellSlot(self, ticket, out bool inTable, out uint slot))
        {
            return null;
        }
        // The list has 2 slots and the table 64, so the count sits stride × 2 or stride × 64 bytes
        // from the container start, with the flags 4 bytes later. For stride 8 and table slot 5,
        // the entry is at +40, its flag byte at +44, the count at +512 and the flags at +516.
        byte* container = inTable ? table : list;
        uint capacity = inTable ? 64u : 2u;
        byte* entry = container + slot * stride;
        // The three tests run left to right and stop at the first failure: slot below the count,
        // container flag bit 4 clear, value flag bit 4 clear.
        if (slot < (uint)(*(int*)(container + capacity * stride)) && (*(container + capacity * stride + 4) & 4) == 0 && (*(entry + stride / 2) & 4) == 0)
        {
            return entry;
        }
        return null;
    }

    /// <summary>
    /// avt and the accessors after it up to awe pair the 12 float lists, 24 bytes apart from +52,
    /// with the 12 float tables, 520 bytes apart from +1404, in the same order; this one uses list
    /// +52 and table +1404.
    /// </summary>
    unsafe internal static NORRIRA.Empsl.Runtime.al* avt(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.al* result, norrira.lte.decoder.CellTicket* ticket)
    {
        Module1.GetCellDataFloat(self, result, ticket, (NORRIRA.Empsl.Runtime.bh*)((byte*)self + 52), (NORRIRA.Empsl.Runtime.gm*)((byte*)self + 1404));
        return result;
    }

    /// <summary>
    /// Same lookup as GetCellData16Bit for float values: list slots are 8 bytes with the count at
    /// +16 and the flags at +20, table slots 8 bytes with the count at +512 and the flags at +516.
    /// </summary>
    unsafe internal static void GetCellDataFloat(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.al* result, norrira.lte.decoder.CellTicket* ticket, NORRIRA.Empsl.Runtime.bh* list, NORRIRA.Empsl.Runtime.gm* table)
    {
        *(float*)result = 0;
        *(sbyte*)((byte*)result + 4) = 4;
        // With stride 8 each value's flag byte is at +4 of its slot, right after the float.
        byte* entry = Module1.FindCellEntry(self, ticket, (byte*)list, (byte*)table, 8u);
        if (entry != null)
        {
            *(float*)result = *(float*)entry;
            *((byte*)result + 4) = *(entry + 4);
        }
    }

    /// <summary>
    /// List +76 with table +1924, the second pair of the float series.
    /// </summary>
    unsafe internal static NORRIRA.Empsl.Runtime.al* avu(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.al* result, norrira.lte.decoder.CellTicket* ticket)
    {
        Module1.GetCellDataFloat(self, result, ticket, (NORRIRA.Empsl.Runtime.bh*)((byte*)self + 76), (NORRIRA.Empsl.Runtime.gm*)((byte*)self + 1924));
        return result;
    }

    unsafe internal static NORRIRA.Empsl.Runtime.al* avv(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.al* result, norrira.lte.decoder.CellTicket* ticket)
    {
        Module1.GetCellDataFloat(self, result, ticket, (NORRIRA.Empsl.Runtime.bh*)((byte*)self + 100), (NORRIRA.Empsl.Runtime.gm*)((byte*)self + 2444));
        return result;
    }

    unsafe internal static NORRIRA.Empsl.Runtime.al* avw(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.al* result, norrira.lte.decoder.CellTicket* ticket)
    {
        Module1.GetCellDataFloat(self, result, ticket, (NORRIRA.Empsl.Runtime.bh*)((byte*)self + 124), (NORRIRA.Empsl.Runtime.gm*)((byte*)self + 2964));
        return result;
    }

    unsafe internal static NORRIRA.Empsl.Runtime.al* avx(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.al* result, norrira.lte.decoder.CellTicket* ticket)
    {
        Module1.GetCellDataFloat(self, result, ticket, (NORRIRA.Empsl.Runtime.bh*)((byte*)self + 148), (NORRIRA.Empsl.Runtime.gm*)((byte*)self + 3484));
        return result;
    }

    unsafe internal static NORRIRA.Empsl.Runtime.al* avy(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.al* result, norrira.lte.decoder.CellTicket* ticket)
    {
        Module1.GetCellDataFloat(self, result, ticket, (NORRIRA.Empsl.Runtime.bh*)((byte*)self + 172), (NORRIRA.Empsl.Runtime.gm*)((byte*)self + 4004));
        return result;
    }

    unsafe internal static NORRIRA.Empsl.Runtime.al* avz(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.al* result, norrira.lte.decoder.CellTicket* ticket)
    {
        Module1.GetCellDataFloat(self, result, ticket, (NORRIRA.Empsl.Runtime.bh*)((byte*)self + 196), (NORRIRA.Empsl.Runtime.gm*)((byte*)self + 4524));
        return result;
    }

    /// <summary>
    /// List +220 with table +5044; this list is one of those that Commit(CellStatus*) commits
    /// through CommitElements rather than by a hand walk.
    /// </summary>
    unsafe internal static NORRIRA.Empsl.Runtime.al* awa(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.al* result, norrira.lte.decoder.CellTicket* ticket)
    {
        Module1.GetCellDataFloat(self, result, ticket, (NORRIRA.Empsl.Runtime.bh*)((byte*)self + 220), (NORRIRA.Empsl.Runtime.gm*)((byte*)self + 5044));
        return result;
    }

    unsafe internal static NORRIRA.Empsl.Runtime.al* awb(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.al* result, norrira.lte.decoder.CellTicket* ticket)
    {
        Module1.GetCellDataFloat(self, result, ticket, (NORRIRA.Empsl.Runtime.bh*)((byte*)self + 244), (NORRIRA.Empsl.Runtime.gm*)((byte*)self + 5564));
        return result;
    }

    unsafe internal static NORRIRA.Empsl.Runtime.al* awc(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.al* result, norrira.lte.decoder.CellTicket* ticket)
    {
        Module1.GetCellDataFloat(self, result, ticket, (NORRIRA.Empsl.Runtime.bh*)((byte*)self + 268), (NORRIRA.Empsl.Runtime.gm*)((byte*)self + 6084));
        return result;
    }

    unsafe internal static NORRIRA.Empsl.Runtime.al* awd(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.al* result, norrira.lte.decoder.CellTicket* ticket)
    {
        Module1.GetCellDataFloat(self, result, ticket, (NORRIRA.Empsl.Runtime.bh*)((byte*)self + 292), (NORRIRA.Empsl.Runtime.gm*)((byte*)self + 6604));
        return result;
    }

    /// <summary>
    /// List +316 with table +7124, the last pair of the float series.
    /// </summary>
    unsafe internal static NORRIRA.Empsl.Runtime.al* awe(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.al* result, norrira.lte.decoder.CellTicket* ticket)
    {
        Module1.GetCellDataFloat(self, result, ticket, (NORRIRA.Empsl.Runtime.bh*)((byte*)self + 316), (NORRIRA.Empsl.Runtime.gm*)((byte*)self + 7124));
        return result;
    }

    /// <summary>
    /// Reads a 32-bit int cell value from the int list at +340 and the first int table at +7644.
    /// </summary>
    unsafe internal static NORRIRA.Empsl.Runtime.az* awf(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.az* result, norrira.lte.decoder.CellTicket* ticket)
    {
        Module1.GetCellData32Bit(self, result, ticket, (NORRIRA.Empsl.Runtime.gp*)((byte*)self + 340), (NORRIRA.Empsl.Runtime.gt*)((byte*)self + 7644));
        return result;
    }

    /// <summary>
    /// Same lookup as GetCellDataFloat for 32-bit int values, with the same list and table layout.
    /// </summary>
    unsafe internal static void GetCellData32Bit(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.az* result, norrira.lte.decoder.CellTicket* ticket, NORRIRA.Empsl.Runtime.gp* list, NORRIRA.Empsl.Runtime.gt* table)
    {
        *(int*)result = 0;
        *(sbyte*)((byte*)result + 4) = 4;
        // Same 8-byte stride as the float lookup, so the int's flag byte is at +4 of its slot.
        byte* entry = Module1.FindCellEntry(self, ticket, (byte*)list, (byte*)table, 8u);
        if (entry != null)
        {
            *(int*)result = *(int*)entry;
            *((byte*)result + 4) = *(entry + 4);
        }
    }

    /// <summary>
    /// The second int pair: list +364 with table +8164.
    /// </summary>
    unsafe internal static NORRIRA.Empsl.Runtime.az* awg(norrira.lte.decoder.CellStatus* self, NORRIRA.Empsl.Runtime.az* result, norrira.lte.decoder.CellTicket* ticket)
    {
        Module1.GetCellData32Bit(self, result, ticket, (NORRIRA.Empsl.Runtime.gp*)((byte*)self + 364), (NORRIRA.Empsl.Runtime.gt*)((byte*)self + 8164));
        return result;
    }
}
