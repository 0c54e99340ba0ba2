using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    internal static unsafe void ResetChannelDataExtended(norrira.lte.decoder.ChannelDataExtended* l)
    {
        InvalidateContainer((byte*)l, 2496, 2500);
    }

    internal static unsafe void AddSignalDataExtended(norrira.lte.decoder.ChannelDataExtended* l, norrira.lte.decoder.SignalDataExtended* data)
    {
        InsertSignalDataExtended((NORRIRA.Empsl.Runtime.ha*)l, data, -1);
    }

    /// <summary>
    /// Appends a copy of the 156-byte SignalDataExtended to the channel's list of sixteen slots,
    /// with the count at 2496 and the flag at 2500, by the rules of InsertRecord. Its one caller,
    /// AddSignalDataExtended, passes index -1 (append).
    /// </summary>
    internal static unsafe void InsertSignalDataExtended(NORRIRA.Empsl.Runtime.ha* l, norrira.lte.decoder.SignalDataExtended* data, int index)
    {
        InsertRecord((byte*)l, (byte*)data, 156, 16u, 2496, 2500);
    }

    /// <summary>
    /// Each field is followed by a flag byte set to 4. The signal array starts at offset 20.
    /// </summary>
    internal static unsafe norrira.lte.decoder.ChannelData* InitChannelData(norrira.lte.decoder.ChannelData* l)
    {
        byte* p = (byte*)l;
        *(short*)p = 0;
        p[2] = 4;
        *(short*)(p + 4) = 0;
        p[6] = 4;
        *(float*)(p + 8) = 0f;
        p[12] = 4;
        p[16] = 0;
        p[17] = 4;
        InitSignalDataArray((NORRIRA.Empsl.Runtime.ei*)(p + 20));
        return l;
    }

    /// <summary>
    /// Layout: 12 channels of 1452 bytes end at 17424, followed by 4 extended blocks of 2504 bytes,
    /// which end at 27440.
    /// </summary>
    internal static unsafe void ResetPilotScan(norrira.lte.decoder.PilotScan* l)
    {
        byte* scan = (byte*)l;
        Invalidate((NORRIRA.Empsl.Runtime.ak*)(scan + 27632));
        byte* channel = scan;
        for (uint i = 0; i < 12u; i++)
        {
            ResetChannelData((norrira.lte.decoder.ChannelData*)channel);
            channel += 1452;
        }
        for (int i = 0; i < 4; i++)
        {
            ResetChannelDataExtended((norrira.lte.decoder.ChannelDataExtended*)(scan + 17424 + i * 2504));
        }
        // The flagged list at 27636, which CommitPilotScan commits, is emptied as well.
        InvalidateContainer(scan + 27636, 24, 28);
    }

    internal static unsafe void CommitPilotScan(norrira.lte.decoder.PilotScan* l)
    {
        byte* scan = (byte*)l;
        Commit((NORRIRA.Empsl.Runtime.ak*)(scan + 27632));
        byte* channel = scan;
        for (uint i = 0; i < 12u; i++)
        {
            ClearChannelDataChanges((norrira.lte.decoder.ChannelData*)channel);
            channel += 1452;
        }
        byte* extended = scan + 17424;
        for (uint i = 0; i < 4u; i++)
        {
            CommitSignalDataExtendedArray((NORRIRA.Empsl.Runtime.ha*)extended);
            extended += 2504;
        }
        byte* flagged = scan + 27636;
        // The flagged items must be committed before CommitFlaggedByteArray, because that call can zero
        // the count at +24 that bounds this loop.
        for (uint i = 0; i < *(uint*)(flagged + 24); i++)
        {
            Commit((NORRIRA.Empsl.Runtime.ak*)(flagged + i * 2));
        }
        CommitFlaggedByteArray((NORRIRA.Empsl.Runtime.ej*)flagged);
    }

    internal static unsafe uint FindSignalIndex(norrira.lte.decoder.PilotScan* l, uint ieSc, byte freqArgument)
    {
        // Channels are 1452 bytes apart. freqArgument is not range-checked and must be below the
        // 12 channels that ResetPilotScan walks.
        byte* channel = (byte*)l + freqArgument * 1452;
        uint count = *(uint*)(channel + 1428);
        byte* signals = channel + 20;
        for (byte index = 0; index < count; index++)
        {
            norrira.lte.decoder.SignalData* signal;
            // When the array's flag byte has bit 4 set, every iteration reads slot 15 (1320 / 88)
            // instead of slot index.
            if (index < count && (signals[1412] & 4) == 0)
            {
                signal = (norrira.lte.decoder.SignalData*)(signals + index * 88);
            }
            else
            {
                signal = (norrira.lte.decoder.SignalData*)(signals + 1320);
            }
            if (*(ushort*)signal == ieSc)
            {
                return index;
            }
        }
        // 15 is the not-found result. It is also the slot index read in the flagged case above.
        return 15u;
    }

    /// <summary>
    /// Sixteen 88-byte slots fill 1408 bytes, so the count sits at 1408 and the flag byte at 1412.
    /// </summary>
    internal static unsafe NORRIRA.Empsl.Runtime.ei* InitSignalDataArray(NORRIRA.Empsl.Runtime.ei* l)
    {
        byte* signal = (byte*)l;
        for (int i = 0; i < 16; i++)
        {
            InitSignalData((norrira.lte.decoder.SignalData*)signal);
            signal += 88;
        }
        *(int*)((byte*)l + 1408) = 0;
        ((byte*)l)[1412] = 4;
        return l;
    }

    internal static unsafe void ResetSignalDataArray(NORRIRA.Empsl.Runtime.ei* l)
    {
        CommitContainer((byte*)l, 1408, 1412);
    }

    internal static unsafe void CommitSignalDataExtendedArray(NORRIRA.Empsl.Runtime.ha* l)
    {
        CommitContainer((byte*)l, 2496, 2500);
    }

    /// <summary>
    /// Twelve 2-byte items fill 24 bytes, so the count is at 24 and the flags at 28.
    /// </summary>
    internal static unsafe NORRIRA.Empsl.Runtime.ej* InitFlaggedByteArray(NORRIRA.Empsl.Runtime.ej* l)
    {
        byte* item = (byte*)l;
        for (int i = 0; i < 12; i++)
        {
            item[0] = 0;
            item[1] = 4;
            item += 2;
        }
        *(int*)((byte*)l + 24) = 0;
        ((byte*)l)[28] = 4;
        return l;
    }

    internal static unsafe void CommitFlaggedByteArray(NORRIRA.Empsl.Runtime.ej* l)
    {
        CommitContainer((byte*)l, 24, 28);
    }

    internal static unsafe norrira.lte.decoder.SignalData* InitSignalData(norrira.lte.decoder.SignalData* l)
    {
        byte* p = (byte*)l;
        *(short*)p = 0;
        p[2] = 4;
        *(short*)(p + 4) = 0;
        p[6] = 4;
        *(int*)(p + 8) = 0;
        p[12] = 4;
        // Six float fields at 16, 24, ..., 56, each with its flag byte 4 bytes after the value.
        for (int offset = 16; offset <= 56; offset += 8)
        {
            *(float*)(p + offset) = 0f;
            p[offset + 4] = 4;
        }
        *(int*)(p + 64) = 0;
        p[68] = 4;
        p[72] = 0;
        p[73] = 4;
        *(float*)(p + 76) = 0f;
        p[80] = 4;
        p[84] = 0;
        p[85] = 4;
        p[86] = 0;
        p[87] = 4;
        return l;
    }

    internal static unsafe norrira.lte.decoder.SignalDataExtended* InitSignalDataExtended(norrira.lte.decoder.SignalDataExtended* l)
    {
        byte* p = (byte*)l;
        // Nineteen float fields at 0 to 144, 8 bytes apart, then a short at 152.
        for (int offset = 0; offset <= 144; offset += 8)
        {
            *(float*)(p + offset) = 0f;
            p[offset + 4] = 4;
        }
        *(short*)(p + 152) = 0;
        p[154] = 4;
        return l;
    }

    internal static unsafe void MedianScanCi(byte* _First, byte* _Mid, byte* _Last, norrira.lte.decoder.CompareScanCi _Pred)
    {
        int count = (int)(_Last - _First);
        // Ranges over 40 take a median of three medians, each drawn from three points step apart.
        // For example, count 80 gives step 81/8 = 10.
        if (40 < count)
        {
            int step = (int)(uint)((count + 1) / 8);
            Median3ScanCi(_First, _First + step, _First + step * 2, _Pred);
            Median3ScanCi(_Mid - step, _Mid, _Mid + step, _Pred);
            byte* lastMinusStep = _Last - step;
            Median3ScanCi(_Last - step * 2, lastMinusStep, _Last, _Pred);
            Median3ScanCi(_First + step, _Mid, lastMinusStep, _Pred);
        }
        else
        {
            Median3ScanCi(_First, _Mid, _Last, _Pred);
        }
    }

    /// <summary>
    /// Moves the median of the three byte indexes to _Mid: _Mid and _First swap when _Mid orders
    /// first by OrderSignalDataByCi, then _Last and _Mid when _Last orders first, and after that
    /// _Mid and _First once more.
    /// </summary>
    internal static unsafe void Median3ScanCi(byte* _First, byte* _Mid, byte* _Last, norrira.lte.decoder.CompareScanCi _Pred)
    {
        if (OrderSignalDataByCi(&_Pred, *_Mid, *_First))
        {
            SwapByte(_Mid, _First);
        }
        if (OrderSignalDataByCi(&_Pred, *_Last, *_Mid))
        {
            SwapByte(_Last, _Mid);
            if (OrderSignalDataByCi(&_Pred, *_Mid, *_First))
            {
                SwapByte(_Mid, _First);
            }
        }
    }

    internal static unsafe void MedianScanBasedOnSortParameter(norrira.lte.decoder.FreqArgIxPair* _First, norrira.lte.decoder.FreqArgIxPair* _Mid, norrira.lte.decoder.FreqArgIxPair* _Last, norrira.lte.decoder.CompareScanBasedOnSortParameter _Pred)
    {
        byte* first = (byte*)_First;
        byte* mid = (byte*)_Mid;
        byte* last = (byte*)_Last;
        int count = (int)(_Last - _First);
        // Same threshold and sampling as MedianScanCi, counted in 4-byte entries and stepped in
        // bytes.
        if (40 < count)
        {
            int step = (int)(uint)((count + 1) / 8) * 4;
            Median3FreqArgIxPairs(_First, (norrira.lte.decoder.FreqArgIxPair*)(first + step), (norrira.lte.decoder.FreqArgIxPair*)(first + step * 2), _Pred);
            Median3FreqArgIxPairs((norrira.lte.decoder.FreqArgIxPair*)(mid - step), _Mid, (norrira.lte.decoder.FreqArgIxPair*)(mid + step), _Pred);
            norrira.lte.decoder.FreqArgIxPair* lastMinusStep = (norrira.lte.decoder.FreqArgIxPair*)(last - step);
            Median3FreqArgIxPairs((norrira.lte.decoder.FreqArgIxPair*)(last - step * 2), lastMinusStep, _Last, _Pred);
            Median3FreqArgIxPairs((norrira.lte.decoder.FreqArgIxPair*)(first + step), _Mid, lastMinusStep, _Pred);
        }
        else
        {
            Median3FreqArgIxPairs(_First, _Mid, _Last, _Pred);
        }
    }

    /// <summary>
    /// Same median of three as Median3ScanCi, over 4-byte FreqArgIxPair entries ordered by
    /// OrderFreqArgIxPairs.
    /// </summary>
    internal static unsafe void Median3FreqArgIxPairs(norrira.lte.decoder.FreqArgIxPair* _First, norrira.lte.decoder.FreqArgIxPair* _Mid, norrira.lte.decoder.FreqArgIxPair* _Last, norrira.lte.decoder.CompareScanBasedOnSortParameter _Pred)
    {
        if (OrderFreqArgIxPairs(&_Pred, _Mid, _First))
        {
            SwapBytes((byte*)_Mid, (byte*)_First, 4);
        }
        if (OrderFreqArgIxPairs(&_Pred, _Last, _Mid))
        {
            SwapBytes((byte*)_Last, (byte*)_Mid, 4);
            if (OrderFreqArgIxPairs(&_Pred, _Mid, _First))
            {
                SwapBytes((byte*)_Mid, (byte*)_First, 4);
            }
        }
    }

    /// <summary>
    /// A FreqArgIxPair names a cell of the pilot scan: the ushort at 0 is the channel index, the
    /// ushort at 2 the cell's slot in that channel. The functor holds the PilotScan address at 0
    /// and the sort parameter at 4: the offset, within a SignalData, of the float value to order
    /// by, whose flag byte follows 4 bytes later, ordered by CompareStatusArrayValues. A slot past
    /// the count, or any slot while the list flag has bit 4, reads the spare slot at 1320, as
    /// OrderSignalDataByCi does.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OrderFreqArgIxPairs(norrira.lte.decoder.CompareScanBasedOnSortParameter* l, norrira.lte.decoder.FreqArgIxPair* left, norrira.lte.decoder.FreqArgIxPair* right)
    {
        byte* scan = (byte*)(*(int*)l);
        int parameter = *(int*)((byte*)l + 4);
        return CompareStatusArrayValues(null, (NORRIRA.Empsl.Runtime.al*)(PairSignal(scan, left) + parameter), (NORRIRA.Empsl.Runtime.al*)(PairSignal(scan, right) + parameter));
    }

    private static unsafe byte* PairSignal(byte* scan, norrira.lte.decoder.FreqArgIxPair* pair)
    {
        byte* signals = scan + *(ushort*)pair * 1452 + 20;
        uint slot = *(ushort*)((byte*)pair + 2);
        if (slot < *(uint*)(signals + 1408) && (signals[1412] & 4) == 0)
        {
            return signals + slot * 88;
        }
        return signals + 1320;
    }

    internal static unsafe void DestroyEventGeneratorMisc(LteEventGeneratorImpl* l)
    {
        DestroyMisc((LteEventGeneratorImpl_Misc*)l);
    }

    /// <summary>
    /// Destroys the three sets of the Misc part in the reverse order of
    /// ConstructEventGeneratorMisc: all nodes below each root are freed, then the head node. The
    /// root is the head's link at offset 4.
    /// </summary>
    internal static unsafe void DestroyMisc(LteEventGeneratorImpl_Misc* l)
    {
        byte* misc = (byte*)l;
        EraseFwTree((std.fl*)(misc + 16), *(std.fw**)(*(byte**)(misc + 16) + 4));
        DeleteFo((std.fo*)(misc + 16));
        EraseFvTree((std.fk*)(misc + 8), *(std.fv**)(*(byte**)(misc + 8) + 4));
        DeleteFn((std.fn*)(misc + 8));
        EraseFuTree((std.fj*)misc, *(std.fu**)(*(byte**)misc + 4));
        DeleteFm((std.fm*)misc);
    }

    internal static unsafe norrira.lte.decoder.MobileIdStatusUpdater* ConstructMobileIdStatusUpdater(norrira.lte.decoder.MobileIdStatusUpdater* l)
    {
        // If ConstructMobileIdStatusUpdaterImpl throws, the finally block frees the raw 100 bytes.
        // If @new returns null, a null impl is stored, and DestroyImplHolder accepts that.
        norrira.lte.decoder.MobileIdStatusUpdater.Impl* memory = (norrira.lte.decoder.MobileIdStatusUpdater.Impl*)@new(100u);
        bool constructed = false;
        norrira.lte.decoder.MobileIdStatusUpdater.Impl* impl;
        try
        {
            impl = memory != null ? ConstructMobileIdStatusUpdaterImpl(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)memory);
            }
        }
        *(norrira.lte.decoder.MobileIdStatusUpdater.Impl**)l = impl;
        return l;
    }

    /// <summary>
    /// Four empty strings of 24 bytes: the primary identity at 0, the secondary name at 24, the
    /// display name at 52 and the IMSI at 76. The byte at 48, between the second and third string,
    /// starts at 0 until a secondary name is given.
    /// </summary>
    internal static unsafe norrira.lte.decoder.MobileIdStatusUpdater.Impl* ConstructMobileIdStatusUpdaterImpl(norrira.lte.decoder.MobileIdStatusUpdater.Impl* l)
    {
        byte* impl = (byte*)l;
        ConstructString((std.ap*)impl);
        ConstructString((std.ap*)(impl + 24));
        impl[48] = 0;
        ConstructString((std.ap*)(impl + 52));
        ConstructString((std.ap*)(impl + 76));
        return l;
    }

    internal static unsafe void DestroyMobileIdStatusUpdater(norrira.lte.decoder.MobileIdStatusUpdater* l)
    {
        DestroyImplHolder((std.hg*)l);
    }

    internal static unsafe void PrepareMobileIdStatusUpdater(norrira.lte.decoder.MobileIdStatusUpdater* l)
    {
    }

    internal static unsafe void SetPrimaryIdentity(norrira.lte.decoder.MobileIdStatusUpdater* l, sbyte* text)
    {
        norrira.lte.decoder.MobileIdStatusUpdater.Impl* impl = *(norrira.lte.decoder.MobileIdStatusUpdater.Impl**)l;
        AssignChars((std.ap*)impl, text, CStringLength(text));
    }

    internal static unsafe void SetSecondaryName(norrira.lte.decoder.MobileIdStatusUpdater* l, sbyte* name)
    {
        SetImplSecondaryName(*(norrira.lte.decoder.MobileIdStatusUpdater.Impl**)l, name);
    }

    /// <summary>
    /// The string at offset 24 is the source for the 19-char status array at 44. The byte at 48
    /// records that a secondary name was given; ApplyIdentities copies it to status byte 360
    /// together with the name.
    /// </summary>
    internal static unsafe void SetImplSecondaryName(norrira.lte.decoder.MobileIdStatusUpdater.Impl* l, sbyte* name)
    {
        byte* impl = (byte*)l;
        AssignChars((std.ap*)(impl + 24), name, CStringLength(name));
        impl[48] = 1;
    }

    internal static unsafe void SetImsi(norrira.lte.decoder.MobileIdStatusUpdater* l, sbyte* imsi)
    {
        norrira.lte.decoder.MobileIdStatusUpdater.Impl* impl = *(norrira.lte.decoder.MobileIdStatusUpdater.Impl**)l;
        // The string at offset 76 is the source for the 16-char status array at 336.
        AssignChars((std.ap*)((byte*)impl + 76), imsi, CStringLength(imsi));
    }

    internal static unsafe void SetDisplayName(norrira.lte.decoder.MobileIdStatusUpdater* l, sbyte* name)
    {
        norrira.lte.decoder.MobileIdStatusUpdater.Impl* impl = *(norrira.lte.decoder.MobileIdStatusUpdater.Impl**)l;
        // The string at offset 52 is the source for the 255-char status array at 72.
        AssignChars((std.ap*)((byte*)impl + 52), name, CStringLength(name));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UpdateMobileIdStatus(norrira.lte.decoder.MobileIdStatusUpdater* l, norrira.lte.decoder.LteEmpslStatus* status, NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
    {
        return ApplyIdentities(*(norrira.lte.decoder.MobileIdStatusUpdater.Impl**)l, (norrira.decoder.MobileIdStatus*)status);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ApplyIdentities(norrira.lte.decoder.MobileIdStatusUpdater.Impl* l, norrira.decoder.MobileIdStatus* status)
    {
        byte* impl = (byte*)l;
        byte* target = (byte*)status;
        bool updated = false;
        // Each of the four fields is tried on its own, and the result is true if any was copied. A
        // field is filled only when the status array's count is zero, so existing values are never
        // overwritten. The counts are read at each array's own count offset: 44+20=64, 72+256=328,
        // 336+16=352.
        if (*(int*)(target + 36) == 0 && *(int*)(impl + 16) != 0
            && CopyToChars33((std.ap*)impl, (NORRIRA.Empsl.Runtime.en*)target))
        {
            updated = true;
        }
        if (*(int*)(target + 64) == 0 && *(int*)(impl + 40) != 0
            && CopyToChars19((std.ap*)(impl + 24), (NORRIRA.Empsl.Runtime.eo*)(target + 44)))
        {
            // This byte is copied only together with the second identity, never on its own.
            target[360] = impl[48];
            updated = true;
        }
        if (*(int*)(target + 328) == 0 && *(int*)(impl + 68) != 0
            && CopyToChars255((std.ap*)(impl + 52), (NORRIRA.Empsl.Runtime.ep*)(target + 72)))
        {
            updated = true;
        }
        if (*(int*)(target + 352) == 0 && *(int*)(impl + 92) != 0
            && CopyToChars16((std.ap*)(impl + 76), (NORRIRA.Empsl.Runtime.eq*)(target + 336)))
        {
            updated = true;
        }
        return updated;
    }

    /// <summary>
    /// Copies the string into the 33-char status array by CopyToChars; CopyToChars19,
    /// CopyToChars255 and CopyToChars16 do the same for the 19-, 255- and 16-char arrays. Returns
    /// true if it changed the array.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CopyToChars33(std.ap* text, NORRIRA.Empsl.Runtime.en* target)
    {
        return CopyToChars(text, target, 44, &InsertChar33, &Chars33Equal);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CopyToChars19(std.ap* text, NORRIRA.Empsl.Runtime.eo* target)
    {
        return CopyToChars(text, target, 28, &InsertChar19, &Chars19Equal);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CopyToChars255(std.ap* text, NORRIRA.Empsl.Runtime.ep* target)
    {
        return CopyToChars(text, target, 264, &InsertChar255, &Chars255Equal);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CopyToChars16(std.ap* text, NORRIRA.Empsl.Runtime.eq* target)
    {
        return CopyToChars(text, target, 24, &InsertChar16, &Chars16Equal);
    }

    /// <summary>
    /// Copies the string into a status char array of size bytes. The chars are appended one by one
    /// (insert at -1) to a fresh array (count 0, flag 4), so a longer string is cut at the
    /// capacity, and the fresh array, now with flag 2, replaces the status array unless the two
    /// are equal. Returns true if it did.
    /// </summary>
    private static unsafe bool CopyToChars<T>(std.ap* text, T* target, int size, delegate*<T*, sbyte*, int, bool> insert, delegate*<T*, T*, bool> equal) where T : unmanaged
    {
        byte* chars = stackalloc byte[size];
        *(uint*)(chars + size - 8) = 0;
        chars[size - 4] = 4;
        sbyte* source = StringData(text);
        uint length = *(uint*)((byte*)text + 16);
        for (uint i = 0; i < length; i++)
        {
            insert((T*)chars, source + i, -1);
        }
        if (equal((T*)chars, target))
        {
            return false;
        }
        memmove(target, chars, (uint)size);
        return true;
    }

    internal static unsafe std.ap* AssignString(std.ap* l, std.ap* _Right)
    {
        // Assignment to itself is skipped, since TidyString runs on l before MoveString reads
        // _Right.
        if (l != _Right)
        {
            TidyString(l, true, 0u);
            MoveString(l, _Right);
        }
        return l;
    }

    internal static unsafe std.ap* AssignCString(std.ap* l, sbyte* _Ptr)
    {
        return AssignCharsChained(l, _Ptr, CStringLength(_Ptr));
    }

    /// <summary>
    /// The same assignment as AssignChars, returning l so calls can chain.
    /// </summary>
    internal static unsafe std.ap* AssignCharsChained(std.ap* l, sbyte* _Ptr, uint _Count)
    {
        AssignChars(l, _Ptr, _Count);
        return l;
    }

    /// <summary>
    /// A null impl is allowed and skipped. Otherwise DestroyMobileIdStatusUpdaterImpl runs before
    /// the memory is freed.
    /// </summary>
    internal static unsafe void DestroyImplHolder(std.hg* l)
    {
        norrira.lte.decoder.MobileIdStatusUpdater.Impl* impl = *(norrira.lte.decoder.MobileIdStatusUpdater.Impl**)l;
        if (impl != null)
        {
            DestroyMobileIdStatusUpdaterImpl(impl);
            delete((void*)impl);
        }
    }

    /// <summary>
    /// Frees the four strings that ConstructMobileIdStatusUpdaterImpl built, in reverse order.
    /// </summary>
    internal static unsafe void DestroyMobileIdStatusUpdaterImpl(norrira.lte.decoder.MobileIdStatusUpdater.Impl* l)
    {
        byte* impl = (byte*)l;
        DestroyString((std.ap*)(impl + 76));
        DestroyString((std.ap*)(impl + 52));
        DestroyString((std.ap*)(impl + 24));
        DestroyString((std.ap*)impl);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Chars33Equal(NORRIRA.Empsl.Runtime.en* l, NORRIRA.Empsl.Runtime.en* r)
    {
        return FixedCharsEqual((byte*)l, (byte*)r, 36, 40);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Chars19Equal(NORRIRA.Empsl.Runtime.eo* l, NORRIRA.Empsl.Runtime.eo* r)
    {
        return FixedCharsEqual((byte*)l, (byte*)r, 20, 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Chars255Equal(NORRIRA.Empsl.Runtime.ep* l, NORRIRA.Empsl.Runtime.ep* r)
    {
        return FixedCharsEqual((byte*)l, (byte*)r, 256, 260);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Chars16Equal(NORRIRA.Empsl.Runtime.eq* l, NORRIRA.Empsl.Runtime.eq* r)
    {
        return FixedCharsEqual((byte*)l, (byte*)r, 16, 20);
    }

    /// <summary>
    /// An index of -1 appends at the current count and fails once count reaches 33. An explicit
    /// index fails only at 33 or above, so inserting into a full array succeeds and OpenGap drops
    /// the last char.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool InsertChar33(NORRIRA.Empsl.Runtime.en* l, sbyte* elem, int index)
    {
        byte* chars = (byte*)l;
        if (index == -1)
        {
            uint count = *(uint*)(chars + 36);
            if (count >= 33u)
            {
                return false;
            }
            SetChar33(l, elem, count);
            return true;
        }
        if (index >= 33)
        {
            return false;
        }
        if ((uint)index > *(uint*)(chars + 36))
        {
            ResizeChars33(l, (uint)index);
        }
        OpenGap(chars, 36, 33u, index);
        SetChar33(l, elem, (uint)index);
        return true;
    }

    /// <summary>
    /// Resizes the array to size chars, zeroing the new ones and marking the array present and
    /// changed (flag bits 4 and 2 cleared, 2 set). A size above the capacity, or equal to the
    /// count, changes nothing.
    /// </summary>
    internal static unsafe void ResizeChars33(NORRIRA.Empsl.Runtime.en* l, uint size)
    {
        ResizeBytes((byte*)l, size, 33u, 36, 40);
    }

    /// <summary>
    /// Stores *elem at index, first growing the count to index + 1 when index is not below it, and
    /// marks the array present and changed. Callers keep index below the capacity.
    /// </summary>
    internal static unsafe void SetChar33(NORRIRA.Empsl.Runtime.en* l, sbyte* elem, uint index)
    {
        SetCharAt((byte*)l, 36, 40, 33u, elem, index);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool InsertChar19(NORRIRA.Empsl.Runtime.eo* l, sbyte* elem, int index)
    {
        byte* chars = (byte*)l;
        if (index == -1)
        {
            uint count = *(uint*)(chars + 20);
            if (count >= 19u)
            {
                return false;
            }
            SetChar19(l, elem, count);
            return true;
        }
        if (index >= 19)
        {
            return false;
        }
        if ((uint)index > *(uint*)(chars + 20))
        {
            ResizeChars19(l, (uint)index);
        }
        OpenGap(chars, 20, 19u, index);
        SetChar19(l, elem, (uint)index);
        return true;
    }

    internal static unsafe void ResizeChars19(NORRIRA.Empsl.Runtime.eo* l, uint size)
    {
        ResizeBytes((byte*)l, size, 19u, 20, 24);
    }

    internal static unsafe void SetChar19(NORRIRA.Empsl.Runtime.eo* l, sbyte* elem, uint index)
    {
        SetCharAt((byte*)l, 20, 24, 19u, elem, index);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool InsertChar255(NORRIRA.Empsl.Runtime.ep* l, sbyte* elem, int index)
    {
        byte* chars = (byte*)l;
        if (index == -1)
        {
            uint count = *(uint*)(chars + 256);
            if (count >= 255u)
            {
                return false;
            }
            SetChar255(l, elem, count);
            return true;
        }
        if (index >= 255)
        {
            return false;
        }
        if ((uint)index > *(uint*)(chars + 256))
        {
            ResizeChars255(l, (uint)index);
        }
        OpenGap(chars, 256, 255u, index);
        SetChar255(l, elem, (uint)index);
        return true;
    }

    internal static unsafe void ResizeChars255(NORRIRA.Empsl.Runtime.ep* l, uint size)
    {
        ResizeBytes((byte*)l, size, 255u, 256, 260);
    }

    internal static unsafe void SetChar255(NORRIRA.Empsl.Runtime.ep* l, sbyte* elem, uint index)
    {
        SetCharAt((byte*)l, 256, 260, 255u, elem, index);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool InsertChar16(NORRIRA.Empsl.Runtime.eq* l, sbyte* elem, int index)
    {
        byte* chars = (byte*)l;
        if (index == -1)
        {
            uint count = *(uint*)(chars + 16);
            if (count >= 16u)
            {
                return false;
            }
            SetChar16(l, elem, count);
            return true;
        }
        if (index >= 16)
        {
            return false;
        }
        if ((uint)index > *(uint*)(chars + 16))
        {
            ResizeChars16(l, (uint)index);
        }
        OpenGap(chars, 16, 16u, index);
        SetChar16(l, elem, (uint)index);
        return true;
    }

    internal static unsafe void ResizeChars16(NORRIRA.Empsl.Runtime.eq* l, uint size)
    {
        ResizeBytes((byte*)l, size, 16u, 16, 20);
    }

    internal static unsafe void SetChar16(NORRIRA.Empsl.Runtime.eq* l, sbyte* elem, uint index)
    {
        SetCharAt((byte*)l, 16, 20, 16u, elem, index);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryMarkDense6Bit(NORRIRA.Empsl.Runtime.EmpslStatusDataDense6Bit* l)
    {
        byte value = *(byte*)l;
        if ((value & 128) != 0)
        {
            return false;
        }
        *(byte*)l = (byte)(value | 192);
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryMarkDense14Bit(NORRIRA.Empsl.Runtime.EmpslStatusDataDenseUnsigned14Bit* l)
    {
        ushort value = *(ushort*)l;
        if ((value & 32768) != 0)
        {
            return false;
        }
        *(ushort*)l = (ushort)(value | 49152);
        return true;
    }

    /// <summary>
    /// Bits 2 and 4 are set only when bit 4 was clear, so a container that already has bit 4 keeps
    /// its other bits. The count is zeroed in both cases.
    /// </summary>
    private static unsafe void InvalidateContainer(byte* container, int countOffset, int flagsOffset)
    {
        byte flags = container[flagsOffset];
        if ((flags & 4) == 0)
        {
            container[flagsOffset] = (byte)(flags | 6);
        }
        *(int*)(container + countOffset) = 0;
    }

    /// <summary>
    /// With bit 8 set, this clears fully and then drops bit 8. Otherwise it only drops bit 2 and
    /// leaves the count untouched.
    /// </summary>
    private static unsafe void CommitContainer(byte* container, int countOffset, int flagsOffset)
    {
        byte flags = container[flagsOffset];
        if ((flags & 8) != 0)
        {
            InvalidateContainer(container, countOffset, flagsOffset);
            container[flagsOffset] = (byte)(container[flagsOffset] & 247);
        }
        else
        {
            container[flagsOffset] = (byte)(flags & 253);
        }
    }

    /// <summary>
    /// Appends a copy of one record of size bytes to a list of capacity slots, at the count, and
    /// marks the list changed (bits 2 and 4 of the flag give way to 2). An append to a full list is
    /// dropped and nothing changes.
    /// </summary>
    private static unsafe void InsertRecord(byte* list, byte* data, int size, uint capacity, int countOffset, int flagsOffset)
    {
        uint count = *(uint*)(list + countOffset);
        if (count >= capacity)
        {
            return;
        }
        *(uint*)(list + countOffset) = count + 1;
        System.Buffer.MemoryCopy(data, list + count * size, size, size);
        list[flagsOffset] = (byte)((list[flagsOffset] & 249) | 2);
    }

    private static unsafe void SwapBytes(byte* left, byte* right, int size)
    {
        for (int i = 0; i < size; i++)
        {
            byte value = left[i];
            left[i] = right[i];
            right[i] = value;
        }
    }

    /// <summary>
    /// Count and flag byte must match first. If flag bit 4 is set on both sides, the contents are
    /// not compared. Otherwise only the first count bytes are compared.
    /// </summary>
    private static unsafe bool FixedCharsEqual(byte* left, byte* right, int countOffset, int flagsOffset)
    {
        uint count = *(uint*)(left + countOffset);
        if (count != *(uint*)(right + countOffset))
        {
            return false;
        }
        byte flags = left[flagsOffset];
        if (flags != right[flagsOffset])
        {
            return false;
        }
        if ((flags & 4) != 0)
        {
            return true;
        }
        for (uint i = 0; i < count; i++)
        {
            if ((sbyte)left[i] != (sbyte)right[i])
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Count grows only while below capacity, so inserting into a full array still shifts bytes up
    /// to slot capacity-1 and the final byte is dropped. For example, with capacity 16 and count
    /// 16, count stays 16 and chars[14] overwrites chars[15].
    /// </summary>
    private static unsafe void OpenGap(byte* chars, int countOffset, uint capacity, int index)
    {
        uint count = *(uint*)(chars + countOffset);
        if (count < capacity)
        {
            *(uint*)(chars + countOffset) = count + 1;
        }
        count = *(uint*)(chars + countOffset);
        uint last = count >= capacity - 1 ? capacity - 1 : count;
        for (uint i = last; i > (uint)index; i--)
        {
            chars[i] = chars[i - 1];
        }
    }

    private static unsafe void SetCharAt(byte* chars, int countOffset, int flagsOffset, uint capacity, sbyte* elem, uint index)
    {
        if (index >= *(uint*)(chars + countOffset))
        {
            ResizeBytes(chars, index + 1, capacity, countOffset, flagsOffset);
        }
        SetByteElement(chars, elem, index, flagsOffset);
    }

    /// <summary>
    /// The text of a string object: the buffer at 0 while the capacity at 20 is below 16, else the
    /// block whose address is at 0.
    /// </summary>
    private static unsafe sbyte* StringData(std.ap* text)
    {
        return *(uint*)((byte*)text + 20) < 16u ? (sbyte*)text : *(sbyte**)text;
    }

    /// <summary>
    /// text must be non-null and zero-terminated. The terminator is not counted.
    /// </summary>
    private static unsafe uint CStringLength(sbyte* text)
    {
        uint length = 0;
        while (text[length] != 0)
        {
            length++;
        }
        return length;
    }
}
