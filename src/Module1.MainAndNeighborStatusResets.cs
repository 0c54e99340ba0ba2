using NORRIRA.Empsl.Runtime;
using norrira.lte.decoder;

internal partial class Module1
{
    /// <summary>
    /// Resets a GSM neighbour status in place. The header goes through adu, then each listed entry
    /// through acm, then the list through adt, then the block at byte 144. Entries start at byte 72
    /// with a two-byte stride. Their count is the int at list byte 64, which is byte 136 of the
    /// status.
    /// </summary>
    internal unsafe static void wa(InterSystemGsmNeighborStatus* status)
    {
        adu((bs*)status);
        var neighbors = (InterSystemGsmNeighborStatus*)((byte*)status + 72);
        var entry = default(InterSystemGsmNeighborStatus*);
        var index = uint.MinValue;
        // A do-while runs its body before testing, so this pre-check keeps an empty list (count 0)
        // from touching any entry. The count is read again on every pass.
        if (index < (uint)*(int*)((byte*)neighbors + 64))
        {
            entry = neighbors;
            do
            {
                acm((ak*)entry);
                index = index + 1;
                // The cast to byte* makes this a two-byte step. Adding 1 to the typed pointer
                // would instead skip a whole InterSystemGsmNeighborStatus.
                entry = (InterSystemGsmNeighborStatus*)((byte*)entry + 2);
            }            while (index < (uint)*(int*)((byte*)neighbors + 64));
        }
        
        // The list itself is handled only after all of its entries have been visited.
        adt((br*)neighbors);
        adv((av*)((byte*)status + 144));
    }
    
    /// <summary>
    /// Builds a WCDMA neighbour status in place and returns the same pointer. Two items sit at
    /// bytes 0 and 40, each with an int at +32 and a flag byte at +36 set to 4. Two 136-byte lists
    /// follow at 80 and 216 (216 − 80 = 136).
    /// </summary>
    internal unsafe static InterSystemWcdmaNeighborStatus* wd(InterSystemWcdmaNeighborStatus* status)
    {
        *(int*)((byte*)status + 32) = 0;
        *(sbyte*)((byte*)status + 36) = 4;
        *(int*)((byte*)status + 40 + 32) = 0;
        *(sbyte*)((byte*)status + 40 + 36) = 4;
        adx((ay*)((byte*)status + 80));
        adx((ay*)((byte*)status + 216));
        // The flags were just set to 4, so the reset in we leaves them as they are and only zeroes
        // the counts again.
        we(status);
        return status;
    }
    
    /// <summary>
    /// Clears the WCDMA status for reuse. A flag byte without bit 4 gets bits 2 and 4 added (6 = 2
    /// | 4), and its other bits are kept. A byte that already has bit 4 is left untouched. The int
    /// just before each flag byte is zeroed either way. In the lists that int is at +128 and the
    /// flag at +132, after the entry area.
    /// </summary>
    internal unsafe static void we(InterSystemWcdmaNeighborStatus* status)
    {
        {
            var flags = *(byte*)((byte*)status + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 32) = 0;
        {
            var flags = *(byte*)((byte*)status + 40 + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 40 + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 40 + 32) = 0;
        {
            var flags = *(byte*)((byte*)status + 80 + 132);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 80 + 132) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 80 + 128) = 0;
        {
            var flags = *(byte*)((byte*)status + 216 + 132);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 216 + 132) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 216 + 128) = 0;
        // wg runs only after every count above is zero.
        wg(status);
    }
    
    /// <summary>
    /// The headers at 0 and 40 go through adw first. Each list at 80 and 216 is then walked entry
    /// by entry (eight-byte stride, count at list byte 128) before being passed to ady. As in wa, a
    /// count of 0 visits no entry.
    /// </summary>
    internal unsafe static void wf(InterSystemWcdmaNeighborStatus* status)
    {
        adw((bt*)status);
        adw((bt*)((byte*)status + 40));
        var secondList = default(InterSystemWcdmaNeighborStatus*);
        var firstList = (InterSystemWcdmaNeighborStatus*)((byte*)status + 80);
        var secondEntry = default(InterSystemWcdmaNeighborStatus*);
        var secondIndex = default(uint);
        var firstEntry = default(InterSystemWcdmaNeighborStatus*);
        var firstIndex = uint.MinValue;
        if (firstIndex < (uint)*(int*)((byte*)firstList + 128))
        {
            firstEntry = firstList;
            do
            {
                acp((al*)firstEntry);
                firstIndex = firstIndex + 1;
                firstEntry = (InterSystemWcdmaNeighborStatus*)((byte*)firstEntry + 8);
            }            while (firstIndex < (uint)*(int*)((byte*)firstList + 128));
        }
        
        ady((ay*)firstList);
        secondList = (InterSystemWcdmaNeighborStatus*)((byte*)status + 216);
        secondIndex = uint.MinValue;
        if (secondIndex < (uint)*(int*)((byte*)secondList + 128))
        {
            secondEntry = secondList;
            do
            {
                acp((al*)secondEntry);
                secondIndex = secondIndex + 1;
                secondEntry = (InterSystemWcdmaNeighborStatus*)((byte*)secondEntry + 8);
            }            while (secondIndex < (uint)*(int*)((byte*)secondList + 128));
        }
        
        ady((ay*)secondList);
    }
    
    /// <summary>
    /// TD-SCDMA counterpart of wd. The item at byte 40 is shorter here, with its int at +16 and
    /// flag at +20, so it ends before the first list at 64. Three 136-byte lists follow at 64, 200
    /// and 336.
    /// </summary>
    internal unsafe static InterSystemTdscdmaNeighborStatus* wi(InterSystemTdscdmaNeighborStatus* status)
    {
        *(int*)((byte*)status + 32) = 0;
        *(sbyte*)((byte*)status + 36) = 4;
        *(int*)((byte*)status + 40 + 16) = 0;
        *(sbyte*)((byte*)status + 40 + 20) = 4;
        adx((ay*)((byte*)status + 64));
        adx((ay*)((byte*)status + 200));
        adx((ay*)((byte*)status + 336));
        // As in wd, the flags already hold 4, so wj only zeroes the counts again.
        wj(status);
        return status;
    }
    
    internal unsafe static void wj(InterSystemTdscdmaNeighborStatus* status)
    {
        {
            var flags = *(byte*)((byte*)status + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 32) = 0;
        {
            var flags = *(byte*)((byte*)status + 40 + 20);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 40 + 20) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 40 + 16) = 0;
        {
            var flags = *(byte*)((byte*)status + 64 + 132);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 64 + 132) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 64 + 128) = 0;
        {
            var flags = *(byte*)((byte*)status + 200 + 132);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 200 + 132) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 200 + 128) = 0;
        {
            var flags = *(byte*)((byte*)status + 336 + 132);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 336 + 132) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 336 + 128) = 0;
        wl(status);
    }
    
    /// <summary>
    /// The item at 40 goes through adz instead of adw, matching the shorter layout that wi gives
    /// it. The three lists are then walked the same way as in wf.
    /// </summary>
    internal unsafe static void wk(InterSystemTdscdmaNeighborStatus* status)
    {
        adw((bt*)status);
        adz((bu*)((byte*)status + 40));
        var thirdList = default(InterSystemTdscdmaNeighborStatus*);
        var secondList = default(InterSystemTdscdmaNeighborStatus*);
        var firstList = (InterSystemTdscdmaNeighborStatus*)((byte*)status + 64);
        var thirdEntry = default(InterSystemTdscdmaNeighborStatus*);
        var thirdIndex = default(uint);
        var secondEntry = default(InterSystemTdscdmaNeighborStatus*);
        var secondIndex = default(uint);
        var firstEntry = default(InterSystemTdscdmaNeighborStatus*);
        var firstIndex = uint.MinValue;
        if (firstIndex < (uint)*(int*)((byte*)firstList + 128))
        {
            firstEntry = firstList;
            do
            {
                acp((al*)firstEntry);
                firstIndex = firstIndex + 1;
                firstEntry = (InterSystemTdscdmaNeighborStatus*)((byte*)firstEntry + 8);
            }            while (firstIndex < (uint)*(int*)((byte*)firstList + 128));
        }
        
        ady((ay*)firstList);
        secondList = (InterSystemTdscdmaNeighborStatus*)((byte*)status + 200);
        secondIndex = uint.MinValue;
        if (secondIndex < (uint)*(int*)((byte*)secondList + 128))
        {
            secondEntry = secondList;
            do
            {
                acp((al*)secondEntry);
                secondIndex = secondIndex + 1;
                secondEntry = (InterSystemTdscdmaNeighborStatus*)((byte*)secondEntry + 8);
            }            while (secondIndex < (uint)*(int*)((byte*)secondList + 128));
        }
        
        ady((ay*)secondList);
        thirdList = (InterSystemTdscdmaNeighborStatus*)((byte*)status + 336);
        thirdIndex = uint.MinValue;
        if (thirdIndex < (uint)*(int*)((byte*)thirdList + 128))
        {
            thirdEntry = thirdList;
            do
            {
                acp((al*)thirdEntry);
                thirdIndex = thirdIndex + 1;
                thirdEntry = (InterSystemTdscdmaNeighborStatus*)((byte*)thirdEntry + 8);
            }            while (thirdIndex < (uint)*(int*)((byte*)thirdList + 128));
        }
        
        ady((ay*)thirdList);
    }
    
    /// <summary>
    /// Sets four one-byte values (bytes 0, 2, 4, 6) to 0, each with its flag in the following byte
    /// set to 4. The record spans bytes 0–7.
    /// </summary>
    internal unsafe static RrcStatus* wn(RrcStatus* status)
    {
        *(sbyte*)status = 0;
        *(sbyte*)((byte*)status + 1) = 4;
        *(sbyte*)((byte*)status + 2) = 0;
        *(sbyte*)((byte*)status + 2 + 1) = 4;
        *(sbyte*)((byte*)status + 4) = 0;
        *(sbyte*)((byte*)status + 4 + 1) = 4;
        *(sbyte*)((byte*)status + 6) = 0;
        *(sbyte*)((byte*)status + 6 + 1) = 4;
        return status;
    }
    
    /// <summary>
    /// Byte values keep their flag at +1 and floats at +4. Bytes 6–7 are not written, and the first
    /// float begins at 8.
    /// </summary>
    internal unsafe static RlcStatus* wo(RlcStatus* status)
    {
        *(sbyte*)status = 0;
        *(sbyte*)((byte*)status + 1) = 4;
        *(sbyte*)((byte*)status + 2) = 0;
        *(sbyte*)((byte*)status + 2 + 1) = 4;
        *(sbyte*)((byte*)status + 4) = 0;
        *(sbyte*)((byte*)status + 4 + 1) = 4;
        *(float*)((byte*)status + 8) = (float)0;
        *(sbyte*)((byte*)status + 8 + 4) = 4;
        *(float*)((byte*)status + 16) = (float)0;
        *(sbyte*)((byte*)status + 16 + 4) = 4;
        // The two bg blocks are 368 bytes apart (392 − 24). Adding another 368 gives 760, the same
        // gap wr leaves between RlcStatus at 10568 and PdcpStatus at 11328.
        acr((bg*)((byte*)status + 24));
        acr((bg*)((byte*)status + 392));
        return status;
    }
    
    /// <summary>
    /// Each value's flag byte sits directly after it: +1 for bytes, +2 for shorts, +4 for floats.
    /// The values at 4, 12 and 32 are floats, and those at 20, 24 and 40 are shorts.
    /// </summary>
    internal unsafe static MacStatus* wp(MacStatus* status)
    {
        *(sbyte*)status = 0;
        *(sbyte*)((byte*)status + 1) = 4;
        *(float*)((byte*)status + 4) = (float)0;
        *(sbyte*)((byte*)status + 4 + 4) = 4;
        *(float*)((byte*)status + 12) = (float)0;
        *(sbyte*)((byte*)status + 12 + 4) = 4;
        *(short*)((byte*)status + 20) = (short)0;
        *(sbyte*)((byte*)status + 20 + 2) = 4;
        *(short*)((byte*)status + 24) = (short)0;
        *(sbyte*)((byte*)status + 24 + 2) = 4;
        *(sbyte*)((byte*)status + 28) = 0;
        *(sbyte*)((byte*)status + 28 + 1) = 4;
        *(float*)((byte*)status + 32) = (float)0;
        *(sbyte*)((byte*)status + 32 + 4) = 4;
        *(short*)((byte*)status + 40) = (short)0;
        *(sbyte*)((byte*)status + 40 + 2) = 4;
        return status;
    }
    
    /// <summary>
    /// Resets the whole MainStatus in place. Helpers are applied at fixed offsets. The inline
    /// blocks repeat the rule from we: add bits 2 and 4 unless bit 4 is set, then zero the int just
    /// before the flag byte. The steps do not run in address order; for example, 16392 comes
    /// between 424 and 428.
    /// </summary>
    internal unsafe static void wr(MainStatus* status)
    {
        acn((ak*)status);
        acq((al*)((byte*)status + 4));
        acq((al*)((byte*)status + 12));
        acq((al*)((byte*)status + 20));
        acq((al*)((byte*)status + 28));
        acq((al*)((byte*)status + 36));
        acq((al*)((byte*)status + 44));
        acq((al*)((byte*)status + 52));
        acq((al*)((byte*)status + 60));
        acq((al*)((byte*)status + 68));
        acq((al*)((byte*)status + 76));
        acw((au*)((byte*)status + 84));
        acw((au*)((byte*)status + 88));
        acq((al*)((byte*)status + 92));
        acw((au*)((byte*)status + 100));
        acw((au*)((byte*)status + 104));
        acq((al*)((byte*)status + 108));
        adm((am*)((byte*)status + 116));
        adm((am*)((byte*)status + 124));
        acn((ak*)((byte*)status + 132));
        acn((ak*)((byte*)status + 134));
        acn((ak*)((byte*)status + 136));
        acn((ak*)((byte*)status + 138));
        acn((ak*)((byte*)status + 140));
        acn((ak*)((byte*)status + 142));
        {
            // The blocks at 144 and 156 are 12 bytes apart, with the int at +4 and the flag at +8.
            var flags = *(byte*)((byte*)status + 144 + 8);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 144 + 8) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 144 + 4) = 0;
        {
            var flags = *(byte*)((byte*)status + 156 + 8);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 156 + 8) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 156 + 4) = 0;
        {
            // The blocks at 216 and 276 are 60 bytes apart, with the int at +52 and the flag at
            // +56.
            var flags = *(byte*)((byte*)status + 216 + 56);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 216 + 56) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 216 + 52) = 0;
        {
            var flags = *(byte*)((byte*)status + 276 + 56);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 276 + 56) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 276 + 52) = 0;
        acn((ak*)((byte*)status + 336));
        ack((aw*)((byte*)status + 338));
        ack((aw*)((byte*)status + 342));
        acn((ak*)((byte*)status + 346));
        acn((ak*)((byte*)status + 348));
        acn((ak*)((byte*)status + 350));
        acq((al*)((byte*)status + 352));
        acq((al*)((byte*)status + 360));
        acn((ak*)((byte*)status + 368));
        acn((ak*)((byte*)status + 370));
        acn((ak*)((byte*)status + 372));
        acn((ak*)((byte*)status + 374));
        acn((ak*)((byte*)status + 376));
        acn((ak*)((byte*)status + 378));
        acn((ak*)((byte*)status + 380));
        acq((al*)((byte*)status + 384));
        acq((al*)((byte*)status + 392));
        acq((al*)((byte*)status + 400));
        acq((al*)((byte*)status + 408));
        ack((aw*)((byte*)status + 416));
        ack((aw*)((byte*)status + 420));
        ack((aw*)((byte*)status + 424));
        ack((aw*)((byte*)status + 16392));
        acn((ak*)((byte*)status + 428));
        acn((ak*)((byte*)status + 430));
        {
            // These use the same 40-byte shape as the items in wd (int +32, flag +36). The same
            // shape recurs at 15720, 16808, 16848, 16888, 17084 and 17188.
            var flags = *(byte*)((byte*)status + 432 + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 432 + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 432 + 32) = 0;
        {
            var flags = *(byte*)((byte*)status + 472 + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 472 + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 472 + 32) = 0;
        acn((ak*)((byte*)status + 512));
        acn((ak*)((byte*)status + 514));
        acn((ak*)((byte*)status + 516));
        acn((ak*)((byte*)status + 518));
        acn((ak*)((byte*)status + 520));
        acq((al*)((byte*)status + 524));
        acn((ak*)((byte*)status + 16100));
        acn((ak*)((byte*)status + 16102));
        acq((al*)((byte*)status + 16104));
        acq((al*)((byte*)status + 16112));
        act((at*)((byte*)status + 16400));
        act((at*)((byte*)status + 16416));
        act((at*)((byte*)status + 16432));
        act((at*)((byte*)status + 16448));
        act((at*)((byte*)status + 16464));
        acq((al*)((byte*)status + 16716));
        acq((al*)((byte*)status + 16724));
        acq((al*)((byte*)status + 16732));
        acn((ak*)((byte*)status + 532));
        acn((ak*)((byte*)status + 534));
        acn((ak*)((byte*)status + 536));
        acn((ak*)((byte*)status + 538));
        acn((ak*)((byte*)status + 540));
        ack((aw*)((byte*)status + 542));
        acn((ak*)((byte*)status + 546));
        acn((ak*)((byte*)status + 548));
        acw((au*)((byte*)status + 15790));
        acz((az*)((byte*)status + 15796));
        // The protocol records sit back to back. wn fills bytes 0–7 of RrcStatus, so RlcStatus
        // starts 8 bytes later at 10568.
        aup((RrcStatus*)((byte*)status + 10560));
        aus((RlcStatus*)((byte*)status + 10568));
        aux((PdcpStatus*)((byte*)status + 11328));
        avp((CellStatus*)((byte*)status + 616));
        Invalidate((MacStatus*)((byte*)status + 11952));
        Invalidate((NasStatus*)((byte*)status + 12000));
        aze((NetworkParameters*)((byte*)status + 14048));
        azm((RandomAccess*)((byte*)status + 14984));
        acn((ak*)((byte*)status + 15786));
        acn((ak*)((byte*)status + 15788));
        {
            // The 24-byte blocks at 15032 and 15056 share the shorter layout of the TD-SCDMA item
            // at 40 (int +16, flag +20). The same shape returns at 17124, 17148, 17316, 17340 and
            // 17364.
            var flags = *(byte*)((byte*)status + 15032 + 20);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 15032 + 20) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 15032 + 16) = 0;
        {
            var flags = *(byte*)((byte*)status + 15056 + 20);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 15056 + 20) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 15056 + 16) = 0;
        {
            // There are eight 80-byte blocks from 15080 to 15640 (15080 + 7 × 80). Each has its
            // int at +72 and its flag at +76.
            var flags = *(byte*)((byte*)status + 15080 + 76);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 15080 + 76) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 15080 + 72) = 0;
        {
            var flags = *(byte*)((byte*)status + 15160 + 76);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 15160 + 76) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 15160 + 72) = 0;
        {
            var flags = *(byte*)((byte*)status + 15240 + 76);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 15240 + 76) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 15240 + 72) = 0;
        {
            var flags = *(byte*)((byte*)status + 15320 + 76);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 15320 + 76) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 15320 + 72) = 0;
        {
            var flags = *(byte*)((byte*)status + 15400 + 76);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 15400 + 76) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 15400 + 72) = 0;
        {
            var flags = *(byte*)((byte*)status + 15480 + 76);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 15480 + 76) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 15480 + 72) = 0;
        {
            var flags = *(byte*)((byte*)status + 15560 + 76);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 15560 + 76) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 15560 + 72) = 0;
        {
            var flags = *(byte*)((byte*)status + 15640 + 76);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 15640 + 76) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 15640 + 72) = 0;
        {
            var flags = *(byte*)((byte*)status + 584 + 24);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 584 + 24) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 584 + 20) = 0;
        {
            var flags = *(byte*)((byte*)status + 15720 + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 15720 + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 15720 + 32) = 0;
        acn((ak*)((byte*)status + 15784));
        acn((ak*)((byte*)status + 16740));
        adm((am*)((byte*)status + 16744));
        adm((am*)((byte*)status + 16752));
        adm((am*)((byte*)status + 16760));
        adm((am*)((byte*)status + 16768));
        acn((ak*)((byte*)status + 16776));
        acn((ak*)((byte*)status + 16778));
        ack((aw*)((byte*)status + 16780));
        {
            var flags = *(byte*)((byte*)status + 16784 + 16);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 16784 + 16) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 16784 + 12) = 0;
        ack((aw*)((byte*)status + 16804));
        {
            var flags = *(byte*)((byte*)status + 16808 + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 16808 + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 16808 + 32) = 0;
        {
            var flags = *(byte*)((byte*)status + 16848 + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 16848 + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 16848 + 32) = 0;
        {
            var flags = *(byte*)((byte*)status + 16888 + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 16888 + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 16888 + 32) = 0;
        adm((am*)((byte*)status + 16928));
        {
            var flags = *(byte*)((byte*)status + 16936 + 116);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 16936 + 116) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 16936 + 112) = 0;
        {
            var flags = *(byte*)((byte*)status + 17056 + 24);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 17056 + 24) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 17056 + 20) = 0;
        {
            var flags = *(byte*)((byte*)status + 17084 + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 17084 + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 17084 + 32) = 0;
        {
            var flags = *(byte*)((byte*)status + 17124 + 20);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 17124 + 20) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 17124 + 16) = 0;
        {
            var flags = *(byte*)((byte*)status + 17148 + 20);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 17148 + 20) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 17148 + 16) = 0;
        {
            var flags = *(byte*)((byte*)status + 17172 + 12);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 17172 + 12) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 17172 + 8) = 0;
        {
            var flags = *(byte*)((byte*)status + 17188 + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 17188 + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 17188 + 32) = 0;
        {
            var flags = *(byte*)((byte*)status + 17228 + 84);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 17228 + 84) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 17228 + 80) = 0;
        {
            var flags = *(byte*)((byte*)status + 15844 + 60);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 15844 + 60) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 15844 + 56) = 0;
        {
            var flags = *(byte*)((byte*)status + 17316 + 20);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 17316 + 20) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 17316 + 16) = 0;
        {
            var flags = *(byte*)((byte*)status + 17340 + 20);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 17340 + 20) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 17340 + 16) = 0;
        {
            var flags = *(byte*)((byte*)status + 17364 + 20);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 17364 + 20) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 17364 + 16) = 0;
        acq((al*)((byte*)status + 16120));
        acq((al*)((byte*)status + 16128));
    }
}
