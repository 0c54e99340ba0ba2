/*
 * Sets up and manages fixed-layout native records for an LTE scanner: status tracking, event
 * generation and log messages, plus the tree, vector and byte-buffer helpers those records rely
 * on. Every record is reached through raw offsets on 32-bit pointers, so each offset used here
 * must match the layout the rest of the program writes. The status updater and the event generator
 * are handles whose first word owns a heap implementation. Construct allocates and builds that
 * implementation, reset and update forward to it, and destroy tears it down and frees it. Live
 * reporting keeps a rolling 500 ms window on a 24-hour millisecond clock to decide whether a
 * status result is reported. The container helpers share one convention: vectors keep begin, end
 * and capacity pointers at offsets 12, 16 and 20, and tree nodes keep left, parent and right links
 * at 0, 4 and 8.
 */
#pragma warning disable 169, 626, 1591
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NORRIRA.Empsl.Runtime;
using norrira.lte.decoder;

internal unsafe partial class Module1 {
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void delete(void* p0);

    /// <summary>
    /// Zeroes the first 28 bytes as twelve 16-bit slots and one 32-bit slot, then stores 4 in the
    /// byte at offset 28. It returns the same pointer so the call can be chained.
    /// </summary>
    internal static PlmnList6* ConstructPlmnList(PlmnList6* d) {
        *(short*)d = (short)0;
        *(short*)((nint)d + 2) = (short)0;
        *(short*)((nint)d + 4) = (short)0;
        *(short*)((nint)d + 6) = (short)0;
        *(short*)((nint)d + 8) = (short)0;
        *(short*)((nint)d + 10) = (short)0;
        *(short*)((nint)d + 12) = (short)0;
        *(short*)((nint)d + 14) = (short)0;
        *(short*)((nint)d + 16) = (short)0;
        *(short*)((nint)d + 18) = (short)0;
        *(short*)((nint)d + 20) = (short)0;
        *(short*)((nint)d + 22) = (short)0;
        *(int*)((nint)d + 24) = 0;
        *((sbyte*)d + 28) = (sbyte)4;
        return d;
    }

    /// <summary>
    /// Type-1 scan ticket layout: word 0 holds the type code, word 1 the argument index, word 2 the
    /// frequency index shifted down by one, and word 3 gets 65535. Example: frequencyIx 1 stores 0,
    /// and frequencyIx 0 wraps to -1 through the int cast.
    /// </summary>
    internal static ScanTicket* InitScanTicketType1(ScanTicket* d, uint frequencyIx, uint argumentIx) {
        *(int*)d = 1;
        *(int*)((nint)d + 4) = (int)argumentIx;
        *(int*)((nint)d + 8) = (int)frequencyIx - 1;
        *(int*)((nint)d + 12) = 65535;
        return d;
    }

    /// <summary>
    /// Same layout as the type-1 ticket; only the type code 2 in word 0 differs.
    /// </summary>
    internal static ScanTicket* InitScanTicketType2(ScanTicket* d, uint frequencyIx, uint argumentIx) {
        *(int*)d = 2;
        *(int*)((nint)d + 4) = (int)argumentIx;
        *(int*)((nint)d + 8) = (int)frequencyIx - 1;
        *(int*)((nint)d + 12) = 65535;
        return d;
    }

    /// <summary>
    /// Same layout as the type-1 ticket; only the type code 3 in word 0 differs.
    /// </summary>
    internal static ScanTicket* InitScanTicketType3(ScanTicket* d, uint frequencyIx, uint argumentIx) {
        *(int*)d = 3;
        *(int*)((nint)d + 4) = (int)argumentIx;
        *(int*)((nint)d + 8) = (int)frequencyIx - 1;
        *(int*)((nint)d + 12) = 65535;
        return d;
    }

    /// <summary>
    /// Unlike types 1 to 3, the frequency index goes into word 1 unchanged, and words 2 and 3 both
    /// get 65535.
    /// </summary>
    internal static ScanTicket* InitScanTicketFrequency(ScanTicket* d, uint frequencyIx) {
        *(int*)d = 5;
        *(int*)((nint)d + 4) = (int)frequencyIx;
        *(int*)((nint)d + 8) = 65535;
        *(int*)((nint)d + 12) = 65535;
        return d;
    }

    /// <summary>
    /// Channel ticket with type code 7; the channel number is stored as given in word 1.
    /// </summary>
    internal static ScanTicket* InitScanTicketChannel(ScanTicket* d, uint channelNo) {
        *(int*)d = 7;
        *(int*)((nint)d + 4) = (int)channelNo;
        *(int*)((nint)d + 8) = 65535;
        *(int*)((nint)d + 12) = 65535;
        return d;
    }

    /// <summary>
    /// Cell ticket with type code 4 and no argument, so all three remaining words get 65535.
    /// </summary>
    internal static CellTicket* InitCellTicketType4(CellTicket* d) {
        *(int*)d = 4;
        *(int*)((nint)d + 4) = 65535;
        *(int*)((nint)d + 8) = 65535;
        *(int*)((nint)d + 12) = 65535;
        return d;
    }

    /// <summary>
    /// Type-5 cell ticket; the argument index goes in word 1 and the last two words get 65535.
    /// </summary>
    internal static CellTicket* InitCellTicketType5(CellTicket* d, uint argumentIx) {
        *(int*)d = 5;
        *(int*)((nint)d + 4) = (int)argumentIx;
        *(int*)((nint)d + 8) = 65535;
        *(int*)((nint)d + 12) = 65535;
        return d;
    }

    /// <summary>
    /// Type-6 cell ticket, laid out like the type-5 one.
    /// </summary>
    internal static CellTicket* InitCellTicketType6(CellTicket* d, uint argumentIx) {
        *(int*)d = 6;
        *(int*)((nint)d + 4) = (int)argumentIx;
        *(int*)((nint)d + 8) = 65535;
        *(int*)((nint)d + 12) = 65535;
        return d;
    }

    /// <summary>
    /// Returns the shorter way around a 24-hour millisecond clock (86,400,000 ms) between the
    /// stored stamp and compareTimeInMs, relying on uint wraparound. Example: stamp 86,399,000 and
    /// compare 500 give a direct distance of 86,398,500 and a wrapped distance of 1,500, so 1,500
    /// is returned.
    /// </summary>
    internal static uint TimeDistanceMs(empslutil.TimeStamp* d, uint compareTimeInMs) {
        uint i = (uint)(*(int*)d);
        if (i <= compareTimeInMs) {
            // Because i <= compareTimeInMs on this branch, the result equals a day minus
            // (compareTimeInMs - i). The unsigned subtraction wraps, and adding the day constant
            // brings it back into range.
            uint l = i - compareTimeInMs + 86400000;
            uint r = compareTimeInMs - i;
            return (r < l) ? r : l;
        } else {
            uint o = compareTimeInMs - i + 86400000;
            uint p = i - compareTimeInMs;
            return (p < o) ? p : o;
        }
    }

    /// <summary>
    /// Decides whether a status result should be reported. When the flag byte at offset 0 is clear,
    /// any set byte in retValue means yes. When it is set, a window start at offset 40 (-1 meaning
    /// unset) and a latch byte at offset 44 apply. Within each 500 ms window, the first call that
    /// sees either retValue flag sets the latch and reports. Later calls in that window report only
    /// when retValue's first byte is set.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CheckLiveReporting(LiveReportingChecker* d, uint msgTime, empslutil.StatusUpdaterReturnValue* retValue) {
        LiveReportingChecker* i;
        if (*(byte*)d != 0) {
            // The window start lives at offset 40 of the checker. ResetStatusUpdaterImpl writes -1
            // there, so the first message after a reset seeds it.
            i = (LiveReportingChecker*)((nint)d + 40);
            int l;
            if (*(int*)i == -1) {
                l = 0;
            } else {
                l = 1;
            }
            // s is true only while the stamp is still -1, that is, before any window has started.
            bool s = (sbyte)l == 0;
            if (s) {
                *(int*)i = (int)msgTime;
            }
            // Once more than 500 ms (measured around the clock) separate the window start from
            // this message, the start advances by exactly 500 ms, wrapped at one day. The latch
            // then clears so a new report can open. Example: start 1,000 and msgTime 1,700 move
            // the start to 1,500. Only one step is taken per call, so a gap of several windows
            // takes several calls to catch up.
            if (TimeDistanceMs((empslutil.TimeStamp*)i, msgTime) > 500) {
                *(int*)i = (int)((uint)(*(int*)i + 500) % 86400000);
                *((sbyte*)d + 44) = (sbyte)0;
            }
            // Nothing has been reported yet in this window, so either byte of retValue counts, and
            // the answer is stored as the latch.
            if (*((byte*)d + 44) == 0) {
                int p;
                if (*(byte*)retValue == 0 && *((byte*)retValue + 1) == 0) {
                    p = 0;
                } else {
                    p = 1;
                }
                byte o = (byte)p;
                *((sbyte*)d + 44) = (sbyte)o;
                return o != 0;
            }
            // With the latch already set, only retValue's first byte triggers another report in
            // the same window.
            return *(byte*)retValue != 0;
        }
        // The checker is disabled: report whenever either byte of retValue is set.
        int q;
        if (*(byte*)retValue == 0 && *((byte*)retValue + 1) == 0) {
            q = 0;
        } else {
            q = 1;
        }
        return (byte)q != 0;
    }

    /// <summary>
    /// Clears the per-run state of an LTE status updater implementation by following a chain of
    /// owned pointers. The implementation's first word points to a main updater, and that updater's
    /// words at offsets 16 and 20 point to two vendor-specific sub-updaters.
    /// </summary>
    internal static void ResetStatusUpdaterImpl(LteStatusUpdater.Impl* d) {
        LiveReportingChecker* i;
        StandardLib.TreeContainer* l;
        StandardLib.MapContainer* m;
        MainStatusUpdater.Impl* n = *(MainStatusUpdater.Impl**)d;
        // The four doubles at offsets 8 to 32 of this sub-updater are set to 0.0.
        MainStatusUpdaterQualcommImpl* o = *(MainStatusUpdaterQualcommImpl**)((nint)n + 16);
        *(double*)((nint)o + 8) = 0.0;
        *(double*)((nint)o + 16) = 0.0;
        *(double*)((nint)o + 24) = 0.0;
        *(double*)((nint)o + 32) = 0.0;
        // The trees at offsets 4 and 36 of this sub-updater go through bio, and the map at 68 goes
        // through bit.
        MainStatusUpdaterLGImpl* p = *(MainStatusUpdaterLGImpl**)((nint)n + 20);
        l = (StandardLib.TreeContainer*)((nint)p + 4);
        bio(l);
        l = (StandardLib.TreeContainer*)((nint)p + 36);
        bio(l);
        m = (StandardLib.MapContainer*)((nint)p + 68);
        bit(m);
        // The live-reporting checker sits 24 bytes into the implementation. Its stamp at +40
        // becomes -1 and its latch at +44 becomes zero, which is the unset state
        // CheckLiveReporting tests for.
        i = (LiveReportingChecker*)((nint)d + 24);
        *(int*)((nint)i + 4) = -1;
        // The tree at checker offset 8 is passed to ang.
        StandardLib.dh* q = (StandardLib.dh*)((nint)i + 8);
        ang(q);
        *(int*)((nint)i + 40) = -1;
        *((sbyte*)i + 44) = (sbyte)0;
    }

    /// <summary>
    /// Allocates a 72-byte implementation, builds it with amr using the cell file handler, and
    /// stores the result in the handle's first word. The flag r is set only after the construction
    /// path finishes, so the finally block frees the raw block only when amr throws. If the
    /// allocation yields null, the handle stores null.
    /// </summary>
    internal static LteStatusUpdater* ConstructLteStatusUpdater(LteStatusUpdater* d, LteCellFileHandler* lteCellFileHandler) {
        LteStatusUpdater.Impl* i = (LteStatusUpdater.Impl*)@new(72);
        bool r = false;
        LteStatusUpdater.Impl* l;
        try {
            if (i != null) {
                l = amr(i, lteCellFileHandler);
                r = true;
            } else {
                l = null;
                r = true;
            }
        } finally {
            if (!r) {
                delete(i);
            }
        }
        *(LteStatusUpdater.Impl**)d = l;
        return d;
    }

    /// <summary>
    /// Runs ani on the implementation, then frees it; a null handle is skipped. The handle word is
    /// not cleared, so the handle must not be used afterwards.
    /// </summary>
    internal static void DestroyLteStatusUpdater(LteStatusUpdater* d) {
        LteStatusUpdater.Impl* i = *(LteStatusUpdater.Impl**)d;
        if (i != null) {
            ani(i);
            delete(i);
        }
    }

    /// <summary>
    /// Forwards to ResetStatusUpdaterImpl with the stored implementation. There is no null check,
    /// so the handle must hold a constructed implementation.
    /// </summary>
    internal static void ResetLteStatusUpdater(LteStatusUpdater* d) {
        ResetStatusUpdaterImpl(*(LteStatusUpdater.Impl**)d);
    }

    /// <summary>
    /// Hands the implementation, status and log to amu and returns its result; the same
    /// precondition as the reset applies.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool UpdateLteStatus(LteStatusUpdater* d, LteEmpslStatus* status, Log* log) {
        return amu(*(LteStatusUpdater.Impl**)d, status, log);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GenerateStatusEvents(LteStatusUpdater* d, LteEmpslStatus* status, EventSink* eventSink) {
        return false;
    }

    /// <summary>
    /// Frees the proxy block whose pointer is the container's first word, the slot
    /// ConstructContainerProxy fills.
    /// </summary>
    internal static void DestroyContainerProxy(StandardLib.dk* d) {
        delete(*(void**)d);
    }

    /// <summary>
    /// Frees every node of a subtree without rebalancing. Each step recurses into the right child,
    /// moves to the left child and deletes the current node, until it reaches a node whose nil flag
    /// (byte 21) is set. Recursion depth follows right links only, and the sentinel head is never
    /// deleted because its nil flag ends the loop.
    /// </summary>
    internal static void EraseTreeNodes(StandardLib.dh* d, StandardLib.dl._Node* _Rootnode) {
        StandardLib.dl._Node* i = _Rootnode;
        sbyte l = *((sbyte*)_Rootnode + 21);
        if (l == 0) {
            do {
                EraseTreeNodes(d, *(StandardLib.dl._Node**)((nint)i + 8));
                // The left link is read before the node is deleted.
                i = *(StandardLib.dl._Node**)i;
                delete(_Rootnode);
                _Rootnode = i;
                l = *((sbyte*)i + 21);
            } while (l == 0);
        }
    }

    /// <summary>
    /// The container's head node pointer is at offset 24, and the root is kept in the head's parent
    /// slot at offset 4.
    /// </summary>
    internal static StandardLib.dl._Node** GetRootPointer(StandardLib.dh* d) {
        return (StandardLib.dl._Node**)((nint)(*(void**)((nint)d + 24)) + 4);
    }

    /// <summary>
    /// Node layout for this tree: left at 0, parent at 4, right at 8, color byte at 20, nil flag at
    /// 21.
    /// </summary>
    internal static sbyte* NodeIsNil(StandardLib.dl._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 21);
    }

    internal static StandardLib.dl._Node** NodeLeft(StandardLib.dl._Node* _Pnode) {
        return (StandardLib.dl._Node**)_Pnode;
    }

    internal static StandardLib.dl._Node** NodeParent(StandardLib.dl._Node* _Pnode) {
        return (StandardLib.dl._Node**)((nint)_Pnode + 4);
    }

    internal static StandardLib.dl._Node** NodeRight(StandardLib.dl._Node* _Pnode) {
        return (StandardLib.dl._Node**)((nint)_Pnode + 8);
    }

    /// <summary>
    /// The count is ignored; each call frees one block.
    /// </summary>
    internal static void Deallocate(StandardLib.dm* d, StandardLib.dl._Node* _Ptr, uint count) {
        delete(_Ptr);
    }

    internal static sbyte* NodeColor(StandardLib.dl._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 20);
    }

    /// <summary>
    /// Skips the swap when both pointers alias, so a self-swap leaves the byte unchanged.
    /// </summary>
    internal static void SwapChars(sbyte* _Left, sbyte* _Right) {
        if (_Left != _Right) {
            sbyte i = *_Left;
            *_Left = *_Right;
            *_Right = i;
        }
    }

    /// <summary>
    /// ORs a single flag into the first byte of the return value. A false value never clears a flag
    /// that is already set.
    /// </summary>
    internal static empslutil.StatusUpdaterReturnValue* MergeReturnValue(empslutil.StatusUpdaterReturnValue* d, [MarshalAs(UnmanagedType.U1)] bool val) {
        if (val) {
            *(sbyte*)d = (sbyte)1;
        }
        return d;
    }

    /// <summary>
    /// ORs both flag bytes of val into d, so after merging results from several updaters a flag is
    /// set if any of them set it.
    /// </summary>
    internal static empslutil.StatusUpdaterReturnValue* MergeReturnValue(empslutil.StatusUpdaterReturnValue* d, empslutil.StatusUpdaterReturnValue* val) {
        if (*(byte*)val != 0) {
            *(sbyte*)d = (sbyte)1;
        }
        if (*((byte*)val + 1) != 0) {
            *((sbyte*)d + 1) = (sbyte)1;
        }
        return d;
    }

    internal static void delete(void* d, void* i) {
    }

    /// <summary>
    /// Allocates a 136-byte event generator implementation, builds it through aoc and stores it in
    /// the handle; the finally block frees the block only if construction throws. bmc then runs on
    /// the stored pointer, the same call ResetLteEventGenerator makes, so a new generator starts in
    /// its reset state.
    /// </summary>
    internal static LteEventGenerator* ConstructLteEventGenerator(LteEventGenerator* d) {
        LteEventGeneratorImpl* i = (LteEventGeneratorImpl*)@new(136);
        bool r = false;
        LteEventGeneratorImpl* l;
        try {
            if (i != null) {
                aoc((LteEventGeneratorImpl_Misc*)i);
                l = i;
                r = true;
            } else {
                l = null;
                r = true;
            }
        } finally {
            if (!r) {
                delete(i);
            }
        }
        *(LteEventGeneratorImpl**)d = l;
        bmc((LteEventGeneratorImpl_Misc*)l);
        return d;
    }

    /// <summary>
    /// Tears the implementation down with aod, frees it and nulls the handle, so a second destroy
    /// finds null and does nothing.
    /// </summary>
    internal static void DestroyLteEventGenerator(LteEventGenerator* d) {
        LteEventGeneratorImpl* i = *(LteEventGeneratorImpl**)d;
        if (i != null) {
            aod((LteEventGeneratorImpl_Misc*)i);
            delete(i);
        }
        *(LteEventGeneratorImpl**)d = null;
    }

    /// <summary>
    /// Passes all collaborators to bdc. The handle must already hold a constructed implementation.
    /// </summary>
    internal static void InitializeLteEventGenerator(LteEventGenerator* d, MainStatus* mainStatus, ScanStatus* scanStatus, norrira.decoder.TimePosStatus* timePosStatus, Log* log, LteCellFileHandler* cellFileHandler, EventSink* rEventSink) {
        LteEventGeneratorImpl* i = *(LteEventGeneratorImpl**)d;
        bdc(i, mainStatus, scanStatus, timePosStatus, log, cellFileHandler, rEventSink);
    }

    internal static void ResetLteEventGenerator(LteEventGenerator* d) {
        LteEventGeneratorImpl* i = *(LteEventGeneratorImpl**)d;
        bmc((LteEventGeneratorImpl_Misc*)i);
    }

    internal static void DestroyContainerProxy(StandardLib.dy* d) {
        delete(*(void**)d);
    }

    internal static void DestroyContainerProxy(StandardLib.dz* d) {
        delete(*(void**)d);
    }

    internal static void DestroyContainerProxy(StandardLib.ea* d) {
        delete(*(void**)d);
    }

    /// <summary>
    /// eb, ec and ed nodes keep the same left, parent and right offsets as dl nodes, so these
    /// accessors match the dl versions.
    /// </summary>
    internal static StandardLib.eb._Node** NodeLeft(StandardLib.eb._Node* _Pnode) {
        return (StandardLib.eb._Node**)_Pnode;
    }

    internal static StandardLib.eb._Node** NodeParent(StandardLib.eb._Node* _Pnode) {
        return (StandardLib.eb._Node**)((nint)_Pnode + 4);
    }

    internal static StandardLib.eb._Node** NodeRight(StandardLib.eb._Node* _Pnode) {
        return (StandardLib.eb._Node**)((nint)_Pnode + 8);
    }

    internal static void Deallocate(StandardLib.ee* d, StandardLib.eb._Node* _Ptr, uint count) {
        delete(_Ptr);
    }

    internal static StandardLib.ec._Node** NodeLeft(StandardLib.ec._Node* _Pnode) {
        return (StandardLib.ec._Node**)_Pnode;
    }

    internal static StandardLib.ec._Node** NodeParent(StandardLib.ec._Node* _Pnode) {
        return (StandardLib.ec._Node**)((nint)_Pnode + 4);
    }

    internal static StandardLib.ec._Node** NodeRight(StandardLib.ec._Node* _Pnode) {
        return (StandardLib.ec._Node**)((nint)_Pnode + 8);
    }

    internal static void Deallocate(StandardLib.ef* d, StandardLib.ec._Node* _Ptr, uint count) {
        delete(_Ptr);
    }

    internal static StandardLib.ed._Node** NodeLeft(StandardLib.ed._Node* _Pnode) {
        return (StandardLib.ed._Node**)_Pnode;
    }

    internal static StandardLib.ed._Node** NodeParent(StandardLib.ed._Node* _Pnode) {
        return (StandardLib.ed._Node**)((nint)_Pnode + 4);
    }

    internal static StandardLib.ed._Node** NodeRight(StandardLib.ed._Node* _Pnode) {
        return (StandardLib.ed._Node**)((nint)_Pnode + 8);
    }

    internal static void Deallocate(StandardLib.eg* d, StandardLib.ed._Node* _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// eb and ec nodes keep the nil flag at byte 29 and the color at 28, while ed nodes use 33 and
    /// 32. Each tree's helpers must use its own offsets.
    /// </summary>
    internal static sbyte* NodeIsNil(StandardLib.eb._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 29);
    }

    /// <summary>
    /// Uses the same head-at-24, root-in-parent-slot layout as the dh tree.
    /// </summary>
    internal static StandardLib.eb._Node** GetRootPointer(StandardLib.dp* d) {
        return (StandardLib.eb._Node**)((nint)(*(void**)((nint)d + 24)) + 4);
    }

    internal static sbyte* NodeIsNil(StandardLib.ec._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 29);
    }

    internal static StandardLib.ec._Node** GetRootPointer(StandardLib.dq* d) {
        return (StandardLib.ec._Node**)((nint)(*(void**)((nint)d + 24)) + 4);
    }

    internal static sbyte* NodeIsNil(StandardLib.ed._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 33);
    }

    internal static StandardLib.ed._Node** GetRootPointer(StandardLib.dr* d) {
        return (StandardLib.ed._Node**)((nint)(*(void**)((nint)d + 24)) + 4);
    }

    /// <summary>
    /// Compares two const iterators of the dp tree: word 0 names the owning container and word 1
    /// the node. A null or mismatched owner is reported through _invalid_parameter_noinfo, and the
    /// result then depends only on whether the node pointers match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorsEqual(StandardLib.dp.const_iterator* d, StandardLib.dp.const_iterator* _Right) {
        uint i = (uint)(*(int*)d);
        int l;
        int p;
        if (i == 0) {
            l = 0;
        } else {
            l = 1;
        }
        bool s = (sbyte)l != 0 && (int)i == *(int*)_Right;
        if (!s) {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)d + 4) == *(int*)((nint)_Right + 4)) {
            p = 1;
        } else {
            p = 0;
        }
        return (uint)p != 0u;
    }

    /// <summary>
    /// Performs the same owner check and node comparison for the dq tree.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorsEqual(StandardLib.dq.const_iterator* d, StandardLib.dq.const_iterator* _Right) {
        uint i = (uint)(*(int*)d);
        int r;
        int l;
        if (i == 0) {
            l = 0;
        } else {
            l = 1;
        }
        bool s = (sbyte)l != 0 && (int)i == *(int*)_Right;
        if (!s) {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)d + 4) == *(int*)((nint)_Right + 4)) {
            r = 1;
        } else {
            r = 0;
        }
        return (uint)r != 0u;
    }

    internal static sbyte* NodeColor(StandardLib.eb._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 28);
    }

    /// <summary>
    /// Same erase loop as the dh version, with the nil flag at byte 29.
    /// </summary>
    internal static void EraseTreeNodes(StandardLib.dp* d, StandardLib.eb._Node* _Rootnode) {
        StandardLib.eb._Node* i = _Rootnode;
        sbyte l = *((sbyte*)_Rootnode + 29);
        if (l == 0) {
            do {
                EraseTreeNodes(d, *(StandardLib.eb._Node**)((nint)i + 8));
                i = *(StandardLib.eb._Node**)i;
                delete(_Rootnode);
                _Rootnode = i;
                l = *((sbyte*)i + 29);
            } while (l == 0);
        }
    }

    internal static sbyte* NodeColor(StandardLib.ec._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 28);
    }

    internal static void EraseTreeNodes(StandardLib.dq* d, StandardLib.ec._Node* _Rootnode) {
        StandardLib.ec._Node* i = _Rootnode;
        sbyte l = *((sbyte*)_Rootnode + 29);
        if (l == 0) {
            do {
                EraseTreeNodes(d, *(StandardLib.ec._Node**)((nint)i + 8));
                i = *(StandardLib.ec._Node**)i;
                delete(_Rootnode);
                _Rootnode = i;
                l = *((sbyte*)i + 29);
            } while (l == 0);
        }
    }

    internal static sbyte* NodeColor(StandardLib.ed._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 32);
    }

    /// <summary>
    /// ed nodes are larger, so the nil flag read here is at byte 33.
    /// </summary>
    internal static void EraseTreeNodes(StandardLib.dr* d, StandardLib.ed._Node* _Rootnode) {
        StandardLib.ed._Node* i = _Rootnode;
        sbyte l = *((sbyte*)_Rootnode + 33);
        if (l == 0) {
            do {
                EraseTreeNodes(d, *(StandardLib.ed._Node**)((nint)i + 8));
                i = *(StandardLib.ed._Node**)i;
                delete(_Rootnode);
                _Rootnode = i;
                l = *((sbyte*)i + 33);
            } while (l == 0);
        }
    }

    /// <summary>
    /// GeneratedLog layout: operation mode at 12, direction at 16, timestamp at 20, message id at
    /// 24, 16-bit record length at 28, and a payload byte vector at 32 whose begin and end pointers
    /// sit at 44 and 48.
    /// </summary>
    internal static OperationMode GetOperationMode(GeneratedLog* d) {
        return (OperationMode)(*(int*)((nint)d + 12));
    }

    internal static void SetOperationMode(GeneratedLog* d, OperationMode o) {
        *(int*)((nint)d + 12) = (int)o;
    }

    internal static Direction GetDirection(GeneratedLog* d) {
        return (Direction)(*(int*)((nint)d + 16));
    }

    internal static void SetDirection(GeneratedLog* i, Direction d) {
        *(int*)((nint)i + 16) = (int)d;
    }

    /// <summary>
    /// The payload size is end minus begin, so an empty or unallocated payload gives 0.
    /// </summary>
    internal static uint GetPayloadSize(GeneratedLog* d) {
        return (uint)(*(int*)((nint)d + 32 + 16) - *(int*)((nint)d + 32 + 12));
    }

    /// <summary>
    /// An empty payload is reported through _invalid_parameter_noinfo before the begin pointer is
    /// returned, so callers check GetPayloadSize first.
    /// </summary>
    internal static byte* GetPayloadData(GeneratedLog* d) {
        if (0u >= (uint)(*(int*)((nint)d + 32 + 16) - *(int*)((nint)d + 32 + 12))) {
            _invalid_parameter_noinfo();
        }
        return *(byte**)((nint)d + 32 + 12);
    }

    internal static uint GetTimeStamp(GeneratedLog* d) {
        return (uint)(*(int*)((nint)d + 20));
    }

    internal static void SetMessageId(GeneratedLog* d, uint msgId) {
        *(int*)((nint)d + 24) = (int)msgId;
    }

    internal static uint GetMessageId(GeneratedLog* d) {
        return (uint)(*(int*)((nint)d + 24));
    }

    /// <summary>
    /// The record length is stored separately from the payload vector, and nothing here keeps the
    /// two in step.
    /// </summary>
    internal static ushort GetRecordLength(GeneratedLog* d) {
        return *(ushort*)((nint)d + 28);
    }

    internal static void SetRecordLength(GeneratedLog* d, ushort rl) {
        *(ushort*)((nint)d + 28) = rl;
    }

    /// <summary>
    /// Performs the same empty check and returns the same pointer as GetPayloadData, typed for
    /// writing.
    /// </summary>
    internal static byte* GetMutablePayloadData(GeneratedLog* d) {
        if (0u >= (uint)(*(int*)((nint)d + 32 + 16) - *(int*)((nint)d + 32 + 12))) {
            _invalid_parameter_noinfo();
        }
        return *(byte**)((nint)d + 32 + 12);
    }

    internal static LteMessageGenerator* ConstructLteMessageGenerator(LteMessageGenerator* d) {
        return d;
    }

    internal static void DestroyLteMessageGenerator(LteMessageGenerator* d) {
    }

    /// <summary>
    /// Builds a checked end iterator: word 0 takes the vector's proxy pointer (its first word) and
    /// word 1 its end pointer. Begin must not exceed end, or the inconsistency is reported through
    /// _invalid_parameter_noinfo.
    /// </summary>
    internal static StandardLib.ej* VectorEnd(StandardLib.ep* d, StandardLib.ej* i) {
        byte* l = *(byte**)((nint)d + 16);
        *(int*)i = 0;
        StandardLib.ep* m = (StandardLib.ep*)((nint)d + 12);
        bool n = (nuint)(nint)(*(int*)m) <= (nuint)l;
        if (!n) {
            _invalid_parameter_noinfo();
        }
        *(int*)i = *(int*)d;
        *(int*)((nint)i + 4) = (int)l;
        return i;
    }

    /// <summary>
    /// The inverse of IteratorsEqual: the same owner check, then true when the position words
    /// differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorsDiffer(StandardLib.ek.el* d, StandardLib.ek.el* _Right) {
        uint i = (uint)(*(int*)d);
        int l;
        int p;
        if (i == 0) {
            l = 0;
        } else {
            l = 1;
        }
        bool s = (sbyte)l != 0 && (int)i == *(int*)_Right;
        if (!s) {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)d + 4) != *(int*)((nint)_Right + 4)) {
            p = 1;
        } else {
            p = 0;
        }
        return (uint)p != 0u;
    }

    internal static void DestroyContainerProxy(StandardLib.et* d) {
        delete(*(void**)d);
    }

    internal static void DestroyContainerProxy(StandardLib.ev* d) {
        delete(*(void**)d);
    }

    internal static void DestroyContainerProxy(StandardLib.ex* d) {
        delete(*(void**)d);
    }

    /// <summary>
    /// Builds a checked begin iterator like VectorEnd, but from the begin pointer at offset 12,
    /// checking that it does not exceed end.
    /// </summary>
    internal static StandardLib.ej* VectorBegin(StandardLib.ep* d, StandardLib.ej* i) {
        byte* l = *(byte**)((nint)d + 12);
        *(int*)i = 0;
        StandardLib.ep* m = (StandardLib.ep*)((nint)d + 16);
        bool n = (nuint)(nint)l <= (uint)*(int*)m;
        if (!n) {
            _invalid_parameter_noinfo();
        }
        *(int*)i = *(int*)d;
        *(int*)((nint)i + 4) = (int)l;
        return i;
    }

    /// <summary>
    /// Same as the ej overload, producing an eh iterator.
    /// </summary>
    internal static StandardLib.eh* VectorBegin(StandardLib.ep* d, StandardLib.eh* i) {
        byte* l = *(byte**)((nint)d + 12);
        *(int*)i = 0;
        StandardLib.ep* m = (StandardLib.ep*)((nint)d + 16);
        bool n = (nuint)(nint)l <= (uint)*(int*)m;
        if (!n) {
            _invalid_parameter_noinfo();
        }
        *(int*)i = *(int*)d;
        *(int*)((nint)i + 4) = (int)l;
        return i;
    }

    internal static StandardLib.eh* VectorEnd(StandardLib.ep* d, StandardLib.eh* i) {
        byte* l = *(byte**)((nint)d + 16);
        *(int*)i = 0;
        StandardLib.ep* m = (StandardLib.ep*)((nint)d + 12);
        bool n = (nuint)(nint)(*(int*)m) <= (nuint)l;
        if (!n) {
            _invalid_parameter_noinfo();
        }
        *(int*)i = *(int*)d;
        *(int*)((nint)i + 4) = (int)l;
        return i;
    }

    /// <summary>
    /// Resets begin, end and capacity to null, then for a nonzero capacity gets storage from ass
    /// through the allocator at offset 8. The new vector is empty (end equals begin) with its limit
    /// at begin plus _Capacity. Example: capacity 16 at address B gives begin B, end B and limit
    /// B+16. Zero capacity returns false and leaves all three pointers null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AllocateBuffer(StandardLib.ep* d, uint _Capacity) {
        *(int*)((nint)d + 12) = 0;
        *(int*)((nint)d + 16) = 0;
        *(int*)((nint)d + 20) = 0;
        if (_Capacity == 0) {
            return false;
        }
        if (uint.MaxValue < _Capacity) {
            asq();
        }
        StandardLib.StdStreamBuffer* i = (StandardLib.StdStreamBuffer*)((nint)d + 8);
        byte* l = ass(i, _Capacity);
        *(int*)((nint)d + 12) = (int)l;
        *(int*)((nint)d + 16) = (int)l;
        *(int*)((nint)d + 20) = (int)((nint)l + (int)_Capacity);
        return true;
    }

    /// <summary>
    /// Frees the storage at begin, if any, and nulls all three pointers, leaving an empty vector
    /// with no capacity.
    /// </summary>
    internal static void ReleaseBuffer(StandardLib.ep* d) {
        StandardLib.ep* i = (StandardLib.ep*)((nint)d + 12);
        void* l = *(void**)i;
        if (l != null) {
            delete(l);
        }
        *(int*)((nint)d + 12) = 0;
        *(int*)((nint)d + 16) = 0;
        *(int*)((nint)d + 20) = 0;
    }

    /// <summary>
    /// Writes the byte at _Val into each of _Count bytes from _Ptr and returns _Ptr + _Count. A
    /// zero count writes nothing and returns _Ptr.
    /// </summary>
    internal static byte* FillBytes(StandardLib.ep* d, byte* _Ptr, uint _Count, byte* _Val) {
        uint l = _Count;
        byte* q = _Ptr;
        if (0u < _Count) {
            do {
                *q = *_Val;
                l = l - 1;
                q = (byte*)((nint)q + 1);
            } while (l > 0);
        }
        byte* s = (byte*)((nint)_Ptr + (int)_Count);
        return s;
    }

    internal static void Deallocate(StandardLib.StdStreamBuffer* d, byte* _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Allocates a 4-byte proxy holding a back-pointer to the container and stores the proxy
    /// pointer in the container's first word; the checked iterators copy that word as their owner.
    /// A null allocation leaves the first word null.
    /// </summary>
    internal static StandardLib.ev* ConstructContainerProxy(StandardLib.ev* d, StandardLib.StdFacetHandle* _Al) {
        void* i = @new(4);
        bool q = false;
        StandardLib._Aux_cont* l;
        try {
            if (i != null) {
                *(StandardLib.ev**)i = d;
                l = (StandardLib._Aux_cont*)i;
                q = true;
            } else {
                l = null;
                q = true;
            }
        } finally {
            if (!q) {
                delete(i, i);
            }
        }
        *(StandardLib._Aux_cont**)d = l;
        return d;
    }

    /// <summary>
    /// Destroys every 24-byte element through atz using the allocator state at offset 8, then frees
    /// the storage and nulls all three pointers. A vector with no storage only has its pointers
    /// cleared.
    /// </summary>
    internal static void TidyVector(StandardLib.er* d) {
        StandardLib.ep* i = (StandardLib.ep*)((nint)d + 12);
        StandardLib.ep* l = *(StandardLib.ep**)i;
        if (l != null) {
            StandardLib._Nonscalar_ptr_iterator_tag o = default;
            StandardLib.ep* n;
            n = *(StandardLib.ep**)((nint)d + 16);
            atz(l, n, (StandardLib.StdCodecState*)((nint)d + 8), o);
            delete(*(void**)((nint)d + 12));
        }
        *(int*)((nint)d + 12) = 0;
        *(int*)((nint)d + 16) = 0;
        *(int*)((nint)d + 20) = 0;
    }

    internal static void Deallocate(StandardLib.fa* d, StandardLib.ey._Node* _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Destroys the elements in [_First, _Last) through atz without freeing their storage.
    /// </summary>
    internal static void DestroyRange(StandardLib.er* d, StandardLib.ep* _First, StandardLib.ep* _Last) {
        StandardLib._Nonscalar_ptr_iterator_tag l = default;
        StandardLib.StdCodecState* m;
        m = (StandardLib.StdCodecState*)((nint)d + 8);
        atz(_First, _Last, m, l);
    }

    internal static void Deallocate(StandardLib.StdCodecState* d, StandardLib.ep* _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Copies the bytes in [_First, _Last) to _Dest with memmove_s, so the ranges may overlap, and
    /// returns one past the last byte written. An empty range copies nothing and returns _Dest.
    /// </summary>
    internal static byte* CopyBytes(byte* _First, byte* _Last, byte* _Dest) {
        int l = (int)((nint)_Last - (nint)_First);
        nint i = (nint)l + (nint)_Dest;
        if (l > 0) {
            memmove_s(_Dest, (uint)l, _First, (uint)l);
        }
        return (byte*)i;
    }

    /// <summary>
    /// Same copy as CopyBytes; the vector pointer is not used.
    /// </summary>
    internal static byte* UncheckedCopyBytes(StandardLib.ep* d, byte* _First, byte* _Last, byte* _Ptr) {
        uint l = (uint)(int)((nint)_Last - (nint)_First);
        nint i = (int)l + (nint)_Ptr;
        if (l > 0) {
            memmove_s(_Ptr, l, _First, l);
        }
        return (byte*)i;
    }

    /// <summary>
    /// Places the copy so that it ends at _Dest and returns its start. Example: 5 bytes with _Dest
    /// at D land at D-5 through D-1, and D-5 is returned.
    /// </summary>
    internal static byte* CopyBytesBackward(byte* _First, byte* _Last, byte* _Dest) {
        int l = (int)((nint)_Last - (nint)_First);
        byte* i = (byte*)((nint)_Dest - l);
        if (l > 0) {
            memmove_s(i, (uint)l, _First, (uint)l);
        }
        return i;
    }

    /// <summary>
    /// Moves 24-byte elements from [_First, _Last) so they end at _Dest, last element first. A
    /// shift toward higher addresses in one buffer therefore never overwrites a source before it
    /// moves. Each element is handed to aup with its target slot. Example: three elements (72
    /// bytes) land starting at _Dest - 72, which is returned.
    /// </summary>
    internal static StandardLib.ep* MoveElementsBackward(StandardLib.ep* _First, StandardLib.ep* _Last, StandardLib.ep* _Dest) {
        StandardLib.ep* l;
        StandardLib.ep* m = (StandardLib.ep*)((nint)_Dest - ((nint)_Last - (nint)_First) / 24 * 24);
        l = _Last;
        if (_First != _Last) {
            // i is the fixed distance from source to target, added to each source address to find
            // its slot.
            StandardLib.ep* i = (StandardLib.ep*)((nint)_Dest - (nint)_Last);
            do {
                l = (StandardLib.ep*)((nint)l - 24);
                StandardLib.ep* n = (StandardLib.ep*)((nint)i + (nint)l);
                aup(n, l);
            } while (l != _First);
        }
        return m;
    }

    /// <summary>
    /// Copy-assigns a byte vector in one of three ways, depending on room. If the source fits in
    /// the current size, it is copied over the front and end is trimmed. If it fits in the
    /// capacity, the first size bytes are overwritten and the rest appended at end. Otherwise the
    /// old storage is freed and a buffer of exactly the source size is allocated. Example: size 4,
    /// capacity 8 and source 6 copy 4 bytes, then append 2, so end becomes begin + 6.
    /// </summary>
    internal static StandardLib.ep* AssignVector(StandardLib.ep* d, StandardLib.ep* _Right) {
        if (d != _Right) {
            StandardLib.ep* i;
            uint t;
            uint s;
            int r;
            int p;
            int o;
            int l = *(int*)((nint)_Right + 16);
            o = *(int*)((nint)_Right + 12);
            t = (uint)(l - o);
            if (t == 0) {
                asa(d);
            } else {
                s = (uint)*(int*)((nint)d + 16);
                i = (StandardLib.ep*)((nint)d + 12);
                uint u = (uint)*(int*)i;
                uint v = (uint)(int)((nint)s - (nint)u);
                bool w = t <= v;
                if (w) {
                    CopyBytes((byte*)o, (byte*)l, (byte*)u);
                    *(int*)((nint)d + 16) = *(int*)((nint)d + 12) - *(int*)((nint)_Right + 12) + *(int*)((nint)_Right + 16);
                } else {
                    if (u == 0) {
                        r = 0;
                    } else {
                        // Capacity counts as zero when there is no buffer, which sends the
                        // assignment down the reallocation path.
                        r = *(int*)((nint)d + 20) - (int)u;
                    }
                    uint x = (uint)r;
                    if (x >= t) {
                        p = *(int*)((nint)_Right + 12);
                        // y marks where the source continues past the bytes that overwrote
                        // existing contents: source begin plus the current size.
                        byte* y = (byte*)((nint)p - (nint)u + (nint)s);
                        StandardLib.ep* z = d;
                        CopyBytes((byte*)p, y, (byte*)u);
                        byte* b1 = *(byte**)((nint)d + 16);
                        byte* a2 = UninitializedMove(z, y, *(byte**)((nint)_Right + 16), b1);
                        *(int*)((nint)d + 16) = (int)a2;
                    } else {
                        // The old storage is freed first, and AllocateBuffer nulls the pointers
                        // before allocating, so the old contents are gone however the allocation
                        // ends.
                        if (u != 0) {
                            delete((void*)u);
                        }
                        uint c2 = (uint)(*(int*)((nint)_Right + 16) - *(int*)((nint)_Right + 12));
                        bool d2 = AllocateBuffer(d, c2);
                        if (d2) {
                            StandardLib.ep* e2 = d;
                            byte* f2 = *(byte**)((nint)_Right + 12);
                            byte* g2 = *(byte**)((nint)_Right + 16);
                            byte* h2 = *(byte**)i;
                            byte* a3 = UninitializedMove(e2, f2, g2, h2);
                            *(int*)((nint)d + 16) = (int)a3;
                        }
                    }
                }
            }
        }
        return d;
    }

    /// <summary>
    /// Reverses [_First, _Last) in place by swapping bytes from both ends inward. The loop stops
    /// when the pointers meet, so an odd-length range keeps its middle byte and an empty range is
    /// untouched.
    /// </summary>
    internal static void ReverseBytes(StandardLib.ep* d, byte* _First, byte* _Last) {
        if (_First != _Last) {
            byte* l;
            byte* j;
            byte* k;
            do {
                _Last = (byte*)((nint)_Last - 1);
                bool i = _First != _Last;
                if (!i) break;
                l = _First;
                byte m = *l;
                j = _Last;
                *l = *j;
                k = _Last;
                *k = m;
                _First = (byte*)((nint)_First + 1);
            } while (_First != _Last);
        }
    }

    /// <summary>
    /// Copy-builds an element into _Ptr from _Val through arv when _Ptr is non-null; a null slot is
    /// skipped.
    /// </summary>
    internal static void ConstructElement(StandardLib.StdCodecState* d, StandardLib.ep* _Ptr, StandardLib.ep* _Val) {
        void* l = _Ptr;
        StandardLib.ep* j = _Ptr;
        bool m = false;
        try {
            if (_Ptr != null) {
                arv(_Ptr, _Val);
                m = true;
            } else {
                m = true;
            }
        } finally {
            if (!m) {
                delete(j, l);
            }
        }
    }

    internal static void* GetDeleter(boost.detail.fb* d, type_info* i) {
        return null;
    }

    /// <summary>
    /// Copies with memmove_s, like UninitializedMove; the bytes are plain data, so the destination
    /// needs no prior setup. Returns one past the last byte written.
    /// </summary>
    internal static byte* UninitializedCopy(StandardLib.ep* d, byte* _First, byte* _Last, byte* _Ptr) {
        uint l = (uint)(int)((nint)_Last - (nint)_First);
        nint i = (int)l + (nint)_Ptr;
        if (l > 0) {
            memmove_s(_Ptr, l, _First, l);
        }
        return (byte*)i;
    }

    /// <summary>
    /// AssignVector uses this to fill or append bytes into raw storage and stores the returned end
    /// pointer as the vector's new end.
    /// </summary>
    internal static byte* UninitializedMove(StandardLib.ep* d, byte* _First, byte* _Last, byte* _Ptr) {
        uint l = (uint)(int)((nint)_Last - (nint)_First);
        nint i = (int)l + (nint)_Ptr;
        if (l > 0) {
            memmove_s(_Ptr, l, _First, l);
        }
        return (byte*)i;
    }
}
