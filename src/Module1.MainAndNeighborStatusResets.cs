/*
 * Prepares, resets and walks fixed-layout status records in place, reaching every field through
 * raw pointers and hard-coded byte offsets. The Construct methods write 0 into each value slot and
 * 4 into the flag byte just after it, and return the same pointer. The two neighbour-status
 * constructors then run their Reset method, which zeroes the counts, ORs 6 into any flag lacking
 * bit 4, and only then calls the matching RSCP sort. The ClearChanges methods pass the header to
 * Commit, then each list entry up to the int count stored after the entry area, then the list
 * itself. ResetMainStatus covers one large MainStatus, mixing Invalidate overloads, nested Reset
 * helpers and the same inline flag-and-count rule, and every method assumes the pointer covers the
 * highest offset it touches.
 */
using NORRIRA.Empsl.Runtime;
using norrira.lte.decoder;

internal partial class Module1
{
    /// <summary>
    /// Commits a GSM neighbour status in place. The header goes through Commit(bs*), then each
    /// listed entry through Commit(ak*), then the list through Commit(br*), then the block at byte
    /// 144. Entries start at byte 72 with a two-byte stride. Their count is the int at list byte
    /// 64, which is byte 136 of the status.
    /// </summary>
    internal unsafe static void ClearInterSystemGsmNeighborStatusChanges(InterSystemGsmNeighborStatus* status)
    {
        // Only the status pointer itself is cast to bs*; the list and the tail block are reached
        // by byte arithmetic, so moving any field in the struct layout shifts every address below
        // without a compile error.
        Commit((bs*)status);
        // neighbors keeps the status pointer type but serves only as a byte base: entries begin at
        // it and the count sits at neighbors + 64.
        var neighbors = (InterSystemGsmNeighborStatus*)((byte*)status + 72);
        var entry = default(InterSystemGsmNeighborStatus*);
        // The index is unsigned and the count is cast to uint before comparing, so a count of 0
        // skips the loop entirely.
        var index = 0u;
        // The count is reread on every test rather than cached, so the bound is whatever the int
        // at status + 136 holds at each check.
        if (index < (uint)*(int*)((byte*)neighbors + 64))
        {
            // The first entry is the list base itself, status + 72.
            entry = neighbors;
            do
            {
                // Each entry spans two bytes, so 32 entries fill list bytes 0–63 and end exactly
                // where the count int begins.
                Commit((ak*)entry);
                index = index + 1;
                // Trace with a count of 3: entries at status + 72, 74 and 76 are visited, and the
                // loop stops when index reaches 3.
                entry = (InterSystemGsmNeighborStatus*)((byte*)entry + 2);
            }            while (index < (uint)*(int*)((byte*)neighbors + 64));
        }
        
        // The list goes to Commit only after all of its entries.
        Commit((br*)neighbors);
        // The count int ends at status + 140, and the block at 144 is handled last.
        Commit((av*)((byte*)status + 144));
    }
    
    /// <summary>
    /// Prepares a WCDMA neighbour status in place and returns the same pointer. The 40-byte items
    /// at 0 and 40 each get their int at +32 zeroed and their flag at +36 set to 4, which puts the
    /// second pair at 72 and 76; the two lists then go through Initialize(ay*). Only these bytes
    /// are written directly, and the rest of each item is left as found.
    /// </summary>
    internal unsafe static InterSystemWcdmaNeighborStatus* ConstructInterSystemWcdmaNeighborStatus(InterSystemWcdmaNeighborStatus* status)
    {
        *(int*)((byte*)status + 32) = 0;
        *(sbyte*)((byte*)status + 36) = 4;
        *(int*)((byte*)status + 40 + 32) = 0;
        *(sbyte*)((byte*)status + 40 + 36) = 4;
        // The lists are 136 bytes apart (80 + 136 = 216), and the second one ends at 352.
        Initialize((ay*)((byte*)status + 80));
        Initialize((ay*)((byte*)status + 216));
        // The flags were just set to 4, so the reset in ResetInterSystemWcdmaNeighborStatus leaves
        // them as they are and only zeroes the counts again.
        ResetInterSystemWcdmaNeighborStatus(status);
        // Returning the input pointer lets a caller construct and use the record in a single
        // expression.
        return status;
    }
    
    /// <summary>
    /// Resets the WCDMA status for reuse. A flag byte without bit 4 gets bits 2 and 4 added (6 = 2
    /// | 4), and its other bits are kept. A byte that already has bit 4 is left untouched. The int
    /// just before each flag byte is zeroed either way. In the lists that int is at +128 and the
    /// flag at +132, after the entry area.
    /// </summary>
    internal unsafe static void ResetInterSystemWcdmaNeighborStatus(InterSystemWcdmaNeighborStatus* status)
    {
        {
            // The flag is read as an unsigned byte, so the bit test does not depend on sign.
            // Example: a flag of 1 becomes 7, while 4 or 5 stays unchanged.
            var flags = *(byte*)((byte*)status + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 32) = 0;
        {
            // The second item's flag is at status + 76 and its int at status + 72.
            var flags = *(byte*)((byte*)status + 40 + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 40 + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 40 + 32) = 0;
        {
            // The first list has its flag at status + 212 and its count at status + 208.
            var flags = *(byte*)((byte*)status + 80 + 132);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 80 + 132) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 80 + 128) = 0;
        {
            // The second list has its flag at status + 348 and its count at status + 344.
            var flags = *(byte*)((byte*)status + 216 + 132);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 216 + 132) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 216 + 128) = 0;
        // SortInterSystemWcdmaNeighborsByRscp runs only after every count above is zero.
        SortInterSystemWcdmaNeighborsByRscp(status);
    }
    
    /// <summary>
    /// The headers at 0 and 40 go through Commit(bt*) first. Each list at 80 and 216 is then walked
    /// entry by entry (eight-byte stride, count at list byte 128) before being passed to
    /// Commit(ay*). As in ClearInterSystemGsmNeighborStatusChanges, a count of 0 visits no entry.
    /// </summary>
    internal unsafe static void ClearInterSystemWcdmaNeighborStatusChanges(InterSystemWcdmaNeighborStatus* status)
    {
        // Both 40-byte headers are committed as bt* before either list is walked.
        Commit((bt*)status);
        Commit((bt*)((byte*)status + 40));
        // All cursors are declared up front; the second list's pointer is set only after the first
        // list is done.
        var secondList = default(InterSystemWcdmaNeighborStatus*);
        var firstList = (InterSystemWcdmaNeighborStatus*)((byte*)status + 80);
        var secondEntry = default(InterSystemWcdmaNeighborStatus*);
        var secondIndex = default(uint);
        var firstEntry = default(InterSystemWcdmaNeighborStatus*);
        var firstIndex = 0u;
        // The count is at status + 208. For a count of 2, the entries at status + 80 and 88 are
        // visited.
        if (firstIndex < (uint)*(int*)((byte*)firstList + 128))
        {
            firstEntry = firstList;
            do
            {
                // The stride is eight bytes, so 16 entries fill list bytes 0–127 and end just
                // before the count at +128.
                Commit((al*)firstEntry);
                firstIndex = firstIndex + 1;
                firstEntry = (InterSystemWcdmaNeighborStatus*)((byte*)firstEntry + 8);
            }            while (firstIndex < (uint)*(int*)((byte*)firstList + 128));
        }
        
        // Each list is committed after its entries and before the next list starts.
        Commit((ay*)firstList);
        // The second list's count is at status + 344, and its entries start at 216.
        secondList = (InterSystemWcdmaNeighborStatus*)((byte*)status + 216);
        secondIndex = 0u;
        if (secondIndex < (uint)*(int*)((byte*)secondList + 128))
        {
            secondEntry = secondList;
            do
            {
                // The entries of the second list use the same al* cast and eight-byte stride as
                // the first.
                Commit((al*)secondEntry);
                secondIndex = secondIndex + 1;
                secondEntry = (InterSystemWcdmaNeighborStatus*)((byte*)secondEntry + 8);
            }            while (secondIndex < (uint)*(int*)((byte*)secondList + 128));
        }
        
        // The second list is committed last, and nothing is written after it.
        Commit((ay*)secondList);
    }
    
    /// <summary>
    /// TD-SCDMA counterpart of ConstructInterSystemWcdmaNeighborStatus. The item at byte 40 is
    /// shorter here, with its int at +16 and flag at +20, so it ends before the first list at 64.
    /// Three 136-byte lists follow at 64, 200 and 336.
    /// </summary>
    internal unsafe static InterSystemTdscdmaNeighborStatus* ConstructInterSystemTdscdmaNeighborStatus(InterSystemTdscdmaNeighborStatus* status)
    {
        *(int*)((byte*)status + 32) = 0;
        *(sbyte*)((byte*)status + 36) = 4;
        *(int*)((byte*)status + 40 + 16) = 0;
        *(sbyte*)((byte*)status + 40 + 20) = 4;
        // With 136-byte lists, the counts land at 192, 328 and 464 and the flags at 196, 332 and
        // 468; the last list ends at 472.
        Initialize((ay*)((byte*)status + 64));
        Initialize((ay*)((byte*)status + 200));
        Initialize((ay*)((byte*)status + 336));
        // As in ConstructInterSystemWcdmaNeighborStatus, the flags already hold 4, so
        // ResetInterSystemTdscdmaNeighborStatus only zeroes the counts again.
        ResetInterSystemTdscdmaNeighborStatus(status);
        // As in the WCDMA constructor, the same pointer is returned after the reset and sort have
        // run.
        return status;
    }
    
    /// <summary>
    /// Applies the WCDMA reset rule to five flag-and-count pairs: the header (flag 36, int 32), the
    /// short item (flag 60, int 56) and the three lists (flags 196, 332, 468; counts 192, 328,
    /// 464).
    /// </summary>
    internal unsafe static void ResetInterSystemTdscdmaNeighborStatus(InterSystemTdscdmaNeighborStatus* status)
    {
        {
            var flags = *(byte*)((byte*)status + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 32) = 0;
        {
            // The short item at 40 keeps its flag at +20, not +36, so the absolute offset is 60.
            var flags = *(byte*)((byte*)status + 40 + 20);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 40 + 20) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 40 + 16) = 0;
        {
            // Each list keeps its count at +128 and its flag at +132, the same as in the WCDMA
            // lists.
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
        // The TD-SCDMA sort is called only after all five counts above have been zeroed.
        SortInterSystemTdscdmaNeighborsByRscp(status);
    }
    
    /// <summary>
    /// The item at 40 goes through Commit(bu*) instead of Commit(bt*), matching the shorter layout
    /// that ConstructInterSystemTdscdmaNeighborStatus gives it. The three lists are then walked the
    /// same way as in ClearInterSystemWcdmaNeighborStatusChanges.
    /// </summary>
    internal unsafe static void ClearInterSystemTdscdmaNeighborStatusChanges(InterSystemTdscdmaNeighborStatus* status)
    {
        // The header at 0 keeps the same bt* cast as in the WCDMA version; only the item at 40
        // differs.
        Commit((bt*)status);
        Commit((bu*)((byte*)status + 40));
        var thirdList = default(InterSystemTdscdmaNeighborStatus*);
        var secondList = default(InterSystemTdscdmaNeighborStatus*);
        // The first list starts at 64, right after the 24-byte item at 40.
        var firstList = (InterSystemTdscdmaNeighborStatus*)((byte*)status + 64);
        var thirdEntry = default(InterSystemTdscdmaNeighborStatus*);
        var thirdIndex = default(uint);
        var secondEntry = default(InterSystemTdscdmaNeighborStatus*);
        var secondIndex = default(uint);
        var firstEntry = default(InterSystemTdscdmaNeighborStatus*);
        var firstIndex = 0u;
        // The first list's count is at status + 192.
        if (firstIndex < (uint)*(int*)((byte*)firstList + 128))
        {
            firstEntry = firstList;
            do
            {
                Commit((al*)firstEntry);
                firstIndex = firstIndex + 1;
                firstEntry = (InterSystemTdscdmaNeighborStatus*)((byte*)firstEntry + 8);
            }            while (firstIndex < (uint)*(int*)((byte*)firstList + 128));
        }
        
        Commit((ay*)firstList);
        // The second list's count is at status + 328.
        secondList = (InterSystemTdscdmaNeighborStatus*)((byte*)status + 200);
        secondIndex = 0u;
        if (secondIndex < (uint)*(int*)((byte*)secondList + 128))
        {
            secondEntry = secondList;
            do
            {
                Commit((al*)secondEntry);
                secondIndex = secondIndex + 1;
                secondEntry = (InterSystemTdscdmaNeighborStatus*)((byte*)secondEntry + 8);
            }            while (secondIndex < (uint)*(int*)((byte*)secondList + 128));
        }
        
        Commit((ay*)secondList);
        // The third list's count is at status + 464.
        thirdList = (InterSystemTdscdmaNeighborStatus*)((byte*)status + 336);
        thirdIndex = 0u;
        if (thirdIndex < (uint)*(int*)((byte*)thirdList + 128))
        {
            thirdEntry = thirdList;
            do
            {
                Commit((al*)thirdEntry);
                thirdIndex = thirdIndex + 1;
                thirdEntry = (InterSystemTdscdmaNeighborStatus*)((byte*)thirdEntry + 8);
            }            while (thirdIndex < (uint)*(int*)((byte*)thirdList + 128));
        }
        
        // The third list is committed last.
        Commit((ay*)thirdList);
    }
    
    /// <summary>
    /// Fills four two-byte pairs at 0, 2, 4 and 6, each with a value byte of 0 and a flag byte of
    /// 4. No reset method runs afterwards, unlike the neighbour-status constructors.
    /// </summary>
    internal unsafe static RrcStatus* ConstructRrcStatus(RrcStatus* status)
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
    /// Sets byte slots at 0, 2 and 4 and float slots at 8 and 16, each followed by a flag of 4
    /// (flags at 1, 3, 5, 12 and 20); then two bg blocks are initialised.
    /// </summary>
    internal unsafe static RlcStatus* ConstructRlcStatus(RlcStatus* status)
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
        // gap ResetMainStatus leaves between RlcStatus at 10568 and PdcpStatus at 11328.
        InitRadioBearerList((bg*)((byte*)status + 24));
        // The second block starts at 392, which leaves 368 bytes for the first block at 24.
        InitRadioBearerList((bg*)((byte*)status + 392));
        return status;
    }
    
    /// <summary>
    /// Each flag sits right after its value, so its offset depends on the value's width: float
    /// slots at 4, 12 and 32 have flags at 8, 16 and 36; short slots at 20, 24 and 40 have flags at
    /// 22, 26 and 42; byte slots at 0 and 28 have flags at 1 and 29.
    /// </summary>
    internal unsafe static MacStatus* ConstructMacStatus(MacStatus* status)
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
        // The last byte written is the flag at 42, inside the 48 bytes ResetMainStatus leaves
        // between MacStatus at 11952 and NasStatus at 12000.
        return status;
    }
    
    /// <summary>
    /// Resets the whole MainStatus in place. Helpers are applied at fixed offsets. The inline
    /// blocks repeat the rule from ResetInterSystemWcdmaNeighborStatus: add bits 2 and 4 unless bit
    /// 4 is set, then zero the int just before the flag byte. The steps do not run in address
    /// order; for example, 16392 comes between 424 and 428.
    /// </summary>
    internal unsafe static void ResetMainStatus(MainStatus* status)
    {
        // The overload is picked by the cast. Here one ak slot at 0 is followed by ten al slots
        // from 4 to 76 in 8-byte steps.
        Invalidate((ak*)status);
        Invalidate((al*)((byte*)status + 4));
        Invalidate((al*)((byte*)status + 12));
        Invalidate((al*)((byte*)status + 20));
        Invalidate((al*)((byte*)status + 28));
        Invalidate((al*)((byte*)status + 36));
        Invalidate((al*)((byte*)status + 44));
        Invalidate((al*)((byte*)status + 52));
        Invalidate((al*)((byte*)status + 60));
        Invalidate((al*)((byte*)status + 68));
        Invalidate((al*)((byte*)status + 76));
        // Two au slots at 84 and 88 are four bytes apart, and an al slot at 92 follows.
        Invalidate((au*)((byte*)status + 84));
        Invalidate((au*)((byte*)status + 88));
        Invalidate((al*)((byte*)status + 92));
        Invalidate((au*)((byte*)status + 100));
        Invalidate((au*)((byte*)status + 104));
        Invalidate((al*)((byte*)status + 108));
        // Two am slots at 116 and 124.
        Invalidate((am*)((byte*)status + 116));
        Invalidate((am*)((byte*)status + 124));
        // Six ak slots from 132 to 142 in 2-byte steps end at 144, where the first inline block
        // starts.
        Invalidate((ak*)((byte*)status + 132));
        Invalidate((ak*)((byte*)status + 134));
        Invalidate((ak*)((byte*)status + 136));
        Invalidate((ak*)((byte*)status + 138));
        Invalidate((ak*)((byte*)status + 140));
        Invalidate((ak*)((byte*)status + 142));
        {
            // The blocks at 144 and 156 are 12 bytes each (int +4, flag +8), placed back to back.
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
            // The blocks at 216 and 276 are 60 bytes apart (int +52, flag +56); 276 + 60 = 336,
            // where the Invalidate calls resume.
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
        Invalidate((ak*)((byte*)status + 336));
        // The aw slots at 338 and 342 use a 4-byte stride, and 2-byte ak slots follow from 346.
        Invalidate((aw*)((byte*)status + 338));
        Invalidate((aw*)((byte*)status + 342));
        Invalidate((ak*)((byte*)status + 346));
        Invalidate((ak*)((byte*)status + 348));
        Invalidate((ak*)((byte*)status + 350));
        // Two al slots at 352 and 360, then seven ak slots from 368 to 380.
        Invalidate((al*)((byte*)status + 352));
        Invalidate((al*)((byte*)status + 360));
        Invalidate((ak*)((byte*)status + 368));
        Invalidate((ak*)((byte*)status + 370));
        Invalidate((ak*)((byte*)status + 372));
        Invalidate((ak*)((byte*)status + 374));
        Invalidate((ak*)((byte*)status + 376));
        Invalidate((ak*)((byte*)status + 378));
        Invalidate((ak*)((byte*)status + 380));
        // Four al slots from 384 to 408, then aw slots at 416, 420 and 424.
        Invalidate((al*)((byte*)status + 384));
        Invalidate((al*)((byte*)status + 392));
        Invalidate((al*)((byte*)status + 400));
        Invalidate((al*)((byte*)status + 408));
        Invalidate((aw*)((byte*)status + 416));
        Invalidate((aw*)((byte*)status + 420));
        Invalidate((aw*)((byte*)status + 424));
        Invalidate((aw*)((byte*)status + 16392));
        // The ak slots at 428 and 430 end at 432, where the 40-byte blocks start.
        Invalidate((ak*)((byte*)status + 428));
        Invalidate((ak*)((byte*)status + 430));
        {
            // These use the same 40-byte shape as the items in
            // ConstructInterSystemWcdmaNeighborStatus (int +32, flag +36). The same shape recurs at
            // 15720, 16808, 16848, 16888, 17084 and 17188.
            var flags = *(byte*)((byte*)status + 432 + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 432 + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 432 + 32) = 0;
        {
            // 432 + 40 = 472, and 472 + 40 = 512, where the ak slots continue.
            var flags = *(byte*)((byte*)status + 472 + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 472 + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 472 + 32) = 0;
        Invalidate((ak*)((byte*)status + 512));
        Invalidate((ak*)((byte*)status + 514));
        Invalidate((ak*)((byte*)status + 516));
        Invalidate((ak*)((byte*)status + 518));
        Invalidate((ak*)((byte*)status + 520));
        // The al slot at 524 ends at 532, but the sequence jumps above 16000 before it resumes
        // there.
        Invalidate((al*)((byte*)status + 524));
        // Slots from 16100 to 16732 are handled here, between 524 and 532 in call order.
        Invalidate((ak*)((byte*)status + 16100));
        Invalidate((ak*)((byte*)status + 16102));
        Invalidate((al*)((byte*)status + 16104));
        Invalidate((al*)((byte*)status + 16112));
        // Five at slots from 16400 to 16464 in 16-byte steps.
        Invalidate((at*)((byte*)status + 16400));
        Invalidate((at*)((byte*)status + 16416));
        Invalidate((at*)((byte*)status + 16432));
        Invalidate((at*)((byte*)status + 16448));
        Invalidate((at*)((byte*)status + 16464));
        // Three al slots at 16716, 16724 and 16732.
        Invalidate((al*)((byte*)status + 16716));
        Invalidate((al*)((byte*)status + 16724));
        Invalidate((al*)((byte*)status + 16732));
        // The sequence picks up again at 532, right after the al slot at 524.
        Invalidate((ak*)((byte*)status + 532));
        Invalidate((ak*)((byte*)status + 534));
        Invalidate((ak*)((byte*)status + 536));
        Invalidate((ak*)((byte*)status + 538));
        Invalidate((ak*)((byte*)status + 540));
        // One aw slot at 542 sits between the ak slots at 540 and 546.
        Invalidate((aw*)((byte*)status + 542));
        Invalidate((ak*)((byte*)status + 546));
        Invalidate((ak*)((byte*)status + 548));
        // The au slot at 15790 and the az slot at 15796 are handled here, far from their
        // neighbours at 15784–15788.
        Invalidate((au*)((byte*)status + 15790));
        Invalidate((az*)((byte*)status + 15796));
        // The protocol records sit back to back. ConstructRrcStatus fills bytes 0–7 of RrcStatus,
        // so RlcStatus starts 8 bytes later at 10568.
        Invalidate((RrcStatus*)((byte*)status + 10560));
        Invalidate((RlcStatus*)((byte*)status + 10568));
        Invalidate((PdcpStatus*)((byte*)status + 11328));
        // CellStatus at 616 lies below the protocol records in memory but is reset after
        // PdcpStatus.
        Invalidate((CellStatus*)((byte*)status + 616));
        Invalidate((MacStatus*)((byte*)status + 11952));
        Invalidate((NasStatus*)((byte*)status + 12000));
        // These two regions go through Reset helpers rather than Invalidate overloads.
        ResetNetworkParameters((NetworkParameters*)((byte*)status + 14048));
        ResetRandomAccess((RandomAccess*)((byte*)status + 14984));
        // ak slots at 15786 and 15788; the one at 15784 is handled later, and the au at 15790
        // earlier.
        Invalidate((ak*)((byte*)status + 15786));
        Invalidate((ak*)((byte*)status + 15788));
        {
            // The 24-byte blocks at 15032 and 15056 (int +16, flag +20) sit back to back, and
            // 15056 + 24 = 15080.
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
            // Eight 80-byte blocks from 15080 to 15640 (int +72, flag +76) follow; 15640 + 80 =
            // 15720, the next 40-byte block.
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
            // The block at 584 (int +20, flag +24) lies at a low address but is reset at this
            // point.
            var flags = *(byte*)((byte*)status + 584 + 24);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 584 + 24) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 584 + 20) = 0;
        {
            // The 40-byte block at 15720 ends at 15760.
            var flags = *(byte*)((byte*)status + 15720 + 36);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 15720 + 36) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 15720 + 32) = 0;
        Invalidate((ak*)((byte*)status + 15784));
        Invalidate((ak*)((byte*)status + 16740));
        // Four am slots from 16744 to 16768 in 8-byte steps, then ak slots at 16776 and 16778.
        Invalidate((am*)((byte*)status + 16744));
        Invalidate((am*)((byte*)status + 16752));
        Invalidate((am*)((byte*)status + 16760));
        Invalidate((am*)((byte*)status + 16768));
        Invalidate((ak*)((byte*)status + 16776));
        Invalidate((ak*)((byte*)status + 16778));
        Invalidate((aw*)((byte*)status + 16780));
        {
            // The block at 16784 keeps its int at +12 and flag at +16; it is 20 bytes long, ending
            // at the aw slot at 16804.
            var flags = *(byte*)((byte*)status + 16784 + 16);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 16784 + 16) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 16784 + 12) = 0;
        Invalidate((aw*)((byte*)status + 16804));
        {
            // Three 40-byte blocks at 16808, 16848 and 16888 are contiguous and end at the am slot
            // at 16928.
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
        Invalidate((am*)((byte*)status + 16928));
        {
            // The block at 16936 (int +112, flag +116) spans 120 bytes up to 17056.
            var flags = *(byte*)((byte*)status + 16936 + 116);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 16936 + 116) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 16936 + 112) = 0;
        {
            // The block at 17056 (int +20, flag +24) ends at 17084, where the next 40-byte block
            // starts.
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
            // Two 24-byte blocks at 17124 and 17148 are followed by a 16-byte block at 17172 (int
            // +8, flag +12) that ends at 17188.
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
            // The block at 17228 (int +80, flag +84) spans 88 bytes up to 17316.
            var flags = *(byte*)((byte*)status + 17228 + 84);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 17228 + 84) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 17228 + 80) = 0;
        {
            // The block at 15844 (int +56, flag +60) is out of address order, between 17228 and
            // 17316.
            var flags = *(byte*)((byte*)status + 15844 + 60);
            if ((byte)(flags & 4) == 0)
                *(sbyte*)((byte*)status + 15844 + 60) = (sbyte)(flags | 6);
        }
        
        *(int*)((byte*)status + 15844 + 56) = 0;
        {
            // Three 24-byte blocks at 17316, 17340 and 17364 use the same int +16, flag +20 shape
            // as 15032.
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
        // These al slots continue the 8-byte run from 16104 and 16112 (handled earlier) through
        // 16120 and 16128.
        Invalidate((al*)((byte*)status + 16120));
        Invalidate((al*)((byte*)status + 16128));
    }
}
