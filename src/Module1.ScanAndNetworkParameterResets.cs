using System;
using System.Runtime.InteropServices;

internal partial class Module1 {

    /// <summary>
    /// Elements start at offset 0, 16 bytes apart, and the count is at 144. An empty count skips
    /// the loop entirely.
    /// </summary>
    internal static unsafe void CommitElements(NORRIRA.Empsl.Runtime.bl* l) {

        uint num = 0u;

        if (num < (uint)(*(int*)((nint)l + 144))) {

            NORRIRA.Empsl.Runtime.bl* ptr = l;

            // The count is re-read on every pass, so it must not change while the elements are
            // being reset.
            do {
                Commit((NORRIRA.Empsl.Runtime.cs*)ptr);
                num = num + 1u;
                ptr = (NORRIRA.Empsl.Runtime.bl*)((nint)ptr + 16);
            }
            while (num < (uint)(*(int*)((nint)l + 144)));
        }
    }

    /// <summary>
    /// Flag byte at 52, count at 48. If bit 8 is set, the count is zeroed and bit 8 cleared. Bits 4
    /// and 2 are also set, unless bit 4 already was. Otherwise only bit 2 is cleared. The other
    /// single-container reset methods below repeat this exact sequence at their own offsets.
    /// </summary>
    internal static unsafe void Commit(NORRIRA.Empsl.Runtime.bm* l) {
        byte b = *(byte*)((nint)l + 52);

        if ((b & 8) != 0) {

            if ((b & 4) == 0) {
                *(sbyte*)((nint)l + 52) = (sbyte)(b | 6);
            }
            *(int*)((nint)l + 48) = 0;
            *(sbyte*)((nint)l + 52) = (sbyte)(*(byte*)((nint)l + 52) & 247);
        }
        else {
            *(sbyte*)((nint)l + 52) = (sbyte)(b & 253);
        }
    }

    /// <summary>
    /// Walks 5-byte elements from offset 0, with the count at 48, calling Commit(ct*) on each.
    /// </summary>
    internal static unsafe void CommitElements(NORRIRA.Empsl.Runtime.bm* l) {

        uint num = 0u;

        if (num < (uint)(*(int*)((nint)l + 48))) {

            NORRIRA.Empsl.Runtime.bm* ptr = l;

            do {
                Commit((NORRIRA.Empsl.Runtime.ct*)ptr);
                num = num + 1u;
                ptr = (NORRIRA.Empsl.Runtime.bm*)((nint)ptr + 5);
            }
            while (num < (uint)(*(int*)((nint)l + 48)));
        }
    }

    /// <summary>
    /// Same sequence as Commit(bm*), with the count at 972 and the flag at 976.
    /// </summary>
    internal static unsafe void Commit(NORRIRA.Empsl.Runtime.bn* l) {

        byte b = *(byte*)((nint)l + 976);

        if ((b & 8) != 0) {

            if ((b & 4) == 0) {
                *(sbyte*)((nint)l + 976) = (sbyte)(b | 6);
            }
            *(int*)((nint)l + 972) = 0;
            *(sbyte*)((nint)l + 976) = (sbyte)(*(byte*)((nint)l + 976) & 247);
        }
        else {
            *(sbyte*)((nint)l + 976) = (sbyte)(b & 253);
        }
    }

    /// <summary>
    /// Same sequence as Commit(bm*), with the count at 20 and the flag at 24.
    /// </summary>
    internal static unsafe void Commit(NORRIRA.Empsl.Runtime.bp* l) {
        byte b = *(byte*)((nint)l + 24);
        
        if ((b & 8) != 0) {

            if ((b & 4) == 0) {
                *(sbyte*)((nint)l + 24) = (sbyte)(b | 6);
            }
            *(int*)((nint)l + 20) = 0;
            *(sbyte*)((nint)l + 24) = (sbyte)(*(byte*)((nint)l + 24) & 247);
        }
        else {
            *(sbyte*)((nint)l + 24) = (sbyte)(b & 253);
        }
    }

    /// <summary>
    /// Walks 2-byte elements from offset 0, with the count at 20, calling Commit(ak*) on each.
    /// </summary>
    internal static unsafe void CommitElements(NORRIRA.Empsl.Runtime.bp* l) {

        uint num = 0u;

        if (num < (uint)(*(int*)((nint)l + 20))) {

            NORRIRA.Empsl.Runtime.bp* ptr = l;

            do {
                Commit((NORRIRA.Empsl.Runtime.ak*)ptr);
                num = num + 1u;
                ptr = (NORRIRA.Empsl.Runtime.bp*)((nint)ptr + 2);
            }
            while (num < (uint)(*(int*)((nint)l + 20)));
        }
    }

    /// <summary>
    /// Bit 8 triggers Invalidate(cs*), whose result is ignored, and then bit 8 is cleared. Bit 2 is
    /// cleared in every case.
    /// </summary>
    internal static unsafe void Commit(NORRIRA.Empsl.Runtime.cs* l) {

        if ((byte)(*(byte*)((nint)l + 8) & 8) != 0) {
            Invalidate(l);
            *(sbyte*)((nint)l + 8) = (sbyte)(*(byte*)((nint)l + 8) & 247);
        }
        *(sbyte*)((nint)l + 8) = (sbyte)(*(byte*)((nint)l + 8) & 253);
    }

    internal static unsafe void Commit(NORRIRA.Empsl.Runtime.ct* l) {

        if ((byte)(*(byte*)((nint)l + 4) & 8) != 0) {
            Invalidate(l);
            *(sbyte*)((nint)l + 4) = (sbyte)(*(byte*)((nint)l + 4) & 247);
        }
        *(sbyte*)((nint)l + 4) = (sbyte)(*(byte*)((nint)l + 4) & 253);
    }

    /// <summary>
    /// Sets bits 4 and 2 and returns true if bit 4 was clear. If bit 4 was already set, it returns
    /// false and writes nothing.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Invalidate(NORRIRA.Empsl.Runtime.cs* l) {
        bool result;
        byte b = *(byte*)((nint)l + 8);

        if ((b & 4) != 0) {
            result = false;
        }
        else {
            result = true;
            *(sbyte*)((nint)l + 8) = (sbyte)(b | 6);
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Invalidate(NORRIRA.Empsl.Runtime.ct* l) {
        bool result;
        byte b = *(byte*)((nint)l + 4);
        
        if ((b & 4) != 0) {
            result = false;
        }
        else {
            result = true;
            *(sbyte*)((nint)l + 4) = (sbyte)(b | 6);
        }
        return result;
    }

    /// <summary>
    /// Empties every embedded container unconditionally: it sets bits 4 and 2 when bit 4 is clear
    /// and zeroes the count, whatever bit 8 holds. Unlike ClearNetworkParametersChanges, it calls
    /// Invalidate(ak*), Invalidate(aw*) and Invalidate(al*) on the scalar fields. The offsets must
    /// match ClearNetworkParametersChanges field for field.
    /// </summary>
    internal static unsafe void ResetNetworkParameters(norrira.lte.decoder.NetworkParameters* l) {
        byte b = *(byte*)((nint)l + 36);

        if ((b & 4) == 0) {
            *(sbyte*)((nint)l + 36) = (sbyte)(b | 6);
        }

        *(int*)((nint)l + 32) = 0;

        // Each container's count and flag sit at the same relative offsets that its reset method
        // reads. For the dy at 40, that is 40 + 16 and 40 + 20, as in Commit(dy*).
        byte b8 = *(byte*)((nint)l + 40 + 20);

        if ((b8 & 4) == 0) {
            *(sbyte*)((nint)l + 40 + 20) = (sbyte)(b8 | 6);
        }

        *(int*)((nint)l + 40 + 16) = 0;

        byte b9 = *(byte*)((nint)l + 64 + 20);
        
        if ((b9 & 4) == 0) {
            *(sbyte*)((nint)l + 64 + 20) = (sbyte)(b9 | 6);
        }

        *(int*)((nint)l + 64 + 16) = 0;
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 88));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 90));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 92));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 856));
        byte b11 = *(byte*)((nint)l + 96 + 36);

        if ((b11 & 4) == 0) {
            *(sbyte*)((nint)l + 96 + 36) = (sbyte)(b11 | 6);
        }

        *(int*)((nint)l + 96 + 32) = 0;
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 858));
        byte b13 = *(byte*)((nint)l + 136 + 68);

        if ((b13 & 4) == 0) {
            *(sbyte*)((nint)l + 136 + 68) = (sbyte)(b13 | 6);
        }

        *(int*)((nint)l + 136 + 64) = 0;
        byte b14 = *(byte*)((nint)l + 208 + 20);

        if ((b14 & 4) == 0) {
            *(sbyte*)((nint)l + 208 + 20) = (sbyte)(b14 | 6);
        }

        *(int*)((nint)l + 208 + 16) = 0;
        byte b15 = *(byte*)((nint)l + 232 + 36);

        if ((b15 & 4) == 0) {
            *(sbyte*)((nint)l + 232 + 36) = (sbyte)(b15 | 6);
        }

        *(int*)((nint)l + 232 + 32) = 0;
        byte b17 = *(byte*)((nint)l + 272 + 68);

        if ((b17 & 4) == 0) {
            *(sbyte*)((nint)l + 272 + 68) = (sbyte)(b17 | 6);
        }

        *(int*)((nint)l + 272 + 64) = 0;
        byte b19 = *(byte*)((nint)l + 344 + 20);

        if ((b19 & 4) == 0) {
            *(sbyte*)((nint)l + 344 + 20) = (sbyte)(b19 | 6);
        }

        *(int*)((nint)l + 344 + 16) = 0;
        byte b20 = *(byte*)((nint)l + 368 + 36);

        if ((b20 & 4) == 0) {
            *(sbyte*)((nint)l + 368 + 36) = (sbyte)(b20 | 6);
        }

        *(int*)((nint)l + 368 + 32) = 0;
        byte b22 = *(byte*)((nint)l + 408 + 36);

        if ((b22 & 4) == 0) {
            *(sbyte*)((nint)l + 408 + 36) = (sbyte)(b22 | 6);
        }

        *(int*)((nint)l + 408 + 32) = 0;
        byte b26 = *(byte*)((nint)l + 448 + 36);

        if ((b26 & 4) == 0) {
            *(sbyte*)((nint)l + 448 + 36) = (sbyte)(b26 | 6);
        }

        *(int*)((nint)l + 448 + 32) = 0;
        byte b27 = *(byte*)((nint)l + 488 + 20);

        if ((b27 & 4) == 0) {
            *(sbyte*)((nint)l + 488 + 20) = (sbyte)(b27 | 6);
        }

        *(int*)((nint)l + 488 + 16) = 0;
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 860));
        byte b29 = *(byte*)((nint)l + 512 + 36);

        if ((b29 & 4) == 0) {
            *(sbyte*)((nint)l + 512 + 36) = (sbyte)(b29 | 6);
        }

        *(int*)((nint)l + 512 + 32) = 0;
        byte b31 = *(byte*)((nint)l + 552 + 260);

        if ((b31 & 4) == 0) {
            *(sbyte*)((nint)l + 552 + 260) = (sbyte)(b31 | 6);
        }

        *(int*)((nint)l + 552 + 256) = 0;
        byte b36 = *(byte*)((nint)l + 816 + 36);
        
        if ((b36 & 4) == 0) {
            *(sbyte*)((nint)l + 816 + 36) = (sbyte)(b36 | 6);
        }

        *(int*)((nint)l + 816 + 32) = 0;
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 862));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 864));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 866));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 868));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 870));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 872));
        Invalidate((NORRIRA.Empsl.Runtime.aw*)((nint)l + 874));
        Invalidate((NORRIRA.Empsl.Runtime.aw*)((nint)l + 878));
        Invalidate((NORRIRA.Empsl.Runtime.aw*)((nint)l + 882));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 886));
        Invalidate((NORRIRA.Empsl.Runtime.aw*)((nint)l + 888));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 912));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 914));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 916));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 918));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 920));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 922));
        Invalidate((NORRIRA.Empsl.Runtime.al*)((nint)l + 924));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 932));
    }

    /// <summary>
    /// Resets each field of NetworkParameters in offset order, using the bit-8 path for containers
    /// and Commit(ak*), Commit(aw*) and Commit(al*) for scalars. It covers the same offsets that
    /// ResetNetworkParameters clears.
    /// </summary>
    internal static unsafe void ClearNetworkParametersChanges(norrira.lte.decoder.NetworkParameters* l) {

        Commit((NORRIRA.Empsl.Runtime.dx*)l);
        Commit((NORRIRA.Empsl.Runtime.dy*)((byte*)l + 40));
        Commit((NORRIRA.Empsl.Runtime.dy*)((byte*)l + 64));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 88));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 90));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 92));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 856));
        Commit((NORRIRA.Empsl.Runtime.dz*)((byte*)l + 96));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 858));
        Commit((NORRIRA.Empsl.Runtime.br*)((byte*)l + 136));
        Commit((NORRIRA.Empsl.Runtime.dy*)((byte*)l + 208));
        Commit((NORRIRA.Empsl.Runtime.dz*)((byte*)l + 232));
        Commit((NORRIRA.Empsl.Runtime.br*)((byte*)l + 272));
        Commit((NORRIRA.Empsl.Runtime.dy*)((byte*)l + 344));
        Commit((NORRIRA.Empsl.Runtime.dz*)((byte*)l + 368));
        Commit((NORRIRA.Empsl.Runtime.dz*)((byte*)l + 408));
        Commit((NORRIRA.Empsl.Runtime.dz*)((byte*)l + 448));
        Commit((NORRIRA.Empsl.Runtime.dy*)((byte*)l + 488));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 860));
        Commit((NORRIRA.Empsl.Runtime.dz*)((byte*)l + 512));
        Commit((NORRIRA.Empsl.Runtime.ea*)((byte*)l + 552));
        Commit((NORRIRA.Empsl.Runtime.eb*)((byte*)l + 816));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 862));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 864));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 866));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 868));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 870));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 872));
        Commit((NORRIRA.Empsl.Runtime.aw*)((byte*)l + 874));
        Commit((NORRIRA.Empsl.Runtime.aw*)((byte*)l + 878));
        Commit((NORRIRA.Empsl.Runtime.aw*)((byte*)l + 882));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 886));
        Commit((NORRIRA.Empsl.Runtime.aw*)((byte*)l + 888));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 912));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 914));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 916));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 918));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 920));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 922));
        Commit((NORRIRA.Empsl.Runtime.al*)((byte*)l + 924));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 932));
    }

    internal static unsafe void Commit(NORRIRA.Empsl.Runtime.dx* l) {
        byte b = *(byte*)((nint)l + 36);

        if ((b & 8) != 0) {

            if ((b & 4) == 0) {
                *(sbyte*)((byte*)l + 36) = (sbyte)(b | 6);
            }
            *(int*)((byte*)l + 32) = 0;
            *(sbyte*)((byte*)l + 36) = (sbyte)(*((byte*)l + 36) & 247);
        }
        else {
            *(sbyte*)((byte*)l + 36) = (sbyte)(b & 253);
        }
    }

    internal static unsafe void Commit(NORRIRA.Empsl.Runtime.dy* l) {
        byte b = *(byte*)((nint)l + 20);

        if ((b & 8) != 0) {

            if ((b & 4) == 0) {
                *(sbyte*)((byte*)l + 20) = (sbyte)(b | 6);
            }
            *(int*)((byte*)l + 16) = 0;
            *(sbyte*)((byte*)l + 20) = (sbyte)(*((byte*)l + 20) & 247);
        }
        else {
            *(sbyte*)((byte*)l + 20) = (sbyte)(b & 253);
        }
    }

    internal static unsafe void Commit(NORRIRA.Empsl.Runtime.dz* l) {
        byte b = *(byte*)((nint)l + 36);

        if ((b & 8) != 0) {

            if ((b & 4) == 0) {
                *(sbyte*)((byte*)l + 36) = (sbyte)(b | 6);
            }
            *(int*)((byte*)l + 32) = 0;
            *(sbyte*)((byte*)l + 36) = (sbyte)(*((byte*)l + 36) & 247);
        }
        else {
            *(sbyte*)((byte*)l + 36) = (sbyte)(b & 253);
        }
    }

    internal static unsafe void Commit(NORRIRA.Empsl.Runtime.ea* l) {
        byte b = *(byte*)((nint)l + 260);

        if ((b & 8) != 0) {
            
            if ((b & 4) == 0) {
                *(sbyte*)((byte*)l + 260) = (sbyte)(b | 6);
            }
            *(int*)((byte*)l + 256) = 0;
            *(sbyte*)((byte*)l + 260) = (sbyte)(*((byte*)l + 260) & 247);
        }
        else {
            *(sbyte*)((byte*)l + 260) = (sbyte)(b & 253);
        }
    }

    internal static unsafe void Commit(NORRIRA.Empsl.Runtime.eb* l) {
        byte b = *(byte*)((nint)l + 36);

        if ((b & 8) != 0) {

            if ((b & 4) == 0) {
                *(sbyte*)((byte*)l + 36) = (sbyte)(b | 6);
            }
            *(int*)((byte*)l + 32) = 0;
            *(sbyte*)((byte*)l + 36) = (sbyte)(*((byte*)l + 36) & 247);
        }
        else {
            *(sbyte*)((byte*)l + 36) = (sbyte)(b & 253);
        }
    }

    /// <summary>
    /// Zeroes each value and sets the status byte just after it to 4. Float fields are 8 bytes
    /// apart, with the status byte at +4. Byte fields are 2 bytes apart, with the status byte at
    /// +1. Returns l so the call can be chained.
    /// </summary>
    internal static unsafe norrira.lte.decoder.RandomAccess* ConstructRandomAccess(norrira.lte.decoder.RandomAccess* l) {
        *(float*)l = 0f;
        *(sbyte*)((byte*)l + 4) = 4;
        *(int*)((byte*)l + 8) = 0;
        *(sbyte*)((byte*)l + 8 + 4) = 4;
        *(sbyte*)((byte*)l + 16) = 0;
        *(sbyte*)((byte*)l + 16 + 1) = 4;
        *(float*)((byte*)l + 20) = 0f;
        *(sbyte*)((byte*)l + 20 + 4) = 4;
        *(float*)((byte*)l + 28) = 0f;
        *(sbyte*)((byte*)l + 28 + 4) = 4;
        *(float*)((byte*)l + 36) = 0f;
        *(sbyte*)((byte*)l + 36 + 4) = 4;
        *(sbyte*)((byte*)l + 44) = 0;
        *(sbyte*)((byte*)l + 44 + 1) = 4;
        *(sbyte*)((byte*)l + 46) = 0;
        *(sbyte*)((byte*)l + 46 + 1) = 4;
        return l;
    }

    /// <summary>
    /// Calls Invalidate(al*), Invalidate(az*) and Invalidate(ak*) on the same offsets that
    /// ClearRandomAccessChanges handles with Commit(al*), Commit(az*) and Commit(ak*).
    /// </summary>
    internal static unsafe void ResetRandomAccess(norrira.lte.decoder.RandomAccess* l) {
        Invalidate((NORRIRA.Empsl.Runtime.al*)l);
        Invalidate((NORRIRA.Empsl.Runtime.az*)((byte*)l + 8));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 16));
        Invalidate((NORRIRA.Empsl.Runtime.al*)((byte*)l + 20));
        Invalidate((NORRIRA.Empsl.Runtime.al*)((byte*)l + 28));
        Invalidate((NORRIRA.Empsl.Runtime.al*)((byte*)l + 36));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 44));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 46));
    }

    internal static unsafe void ClearRandomAccessChanges(norrira.lte.decoder.RandomAccess* l) {
        Commit((NORRIRA.Empsl.Runtime.al*)l);
        Commit((NORRIRA.Empsl.Runtime.az*)((byte*)l + 8));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 16));
        Commit((NORRIRA.Empsl.Runtime.al*)((byte*)l + 20));
        Commit((NORRIRA.Empsl.Runtime.al*)((byte*)l + 28));
        Commit((NORRIRA.Empsl.Runtime.al*)((byte*)l + 36));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 44));
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 46));
    }

    internal static unsafe void ResetRssiScanData(norrira.lte.decoder.RssiScanData* l) {
        Invalidate((NORRIRA.Empsl.Runtime.aw*)l);
        Invalidate((NORRIRA.Empsl.Runtime.al*)((byte*)l + 4));
        Invalidate((NORRIRA.Empsl.Runtime.al*)((byte*)l + 12));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 20));
    }

    /// <summary>
    /// Clears the two leading 2-byte fields, then empties the RssiScanData array at +4, whose count
    /// and flag match Commit(eh*)'s 24000 and 24004. ResetRssiScanDataEntries runs only after the
    /// count is zero.
    /// </summary>
    internal static unsafe void ResetRssiScan(norrira.lte.decoder.RssiScan* l) {
        Invalidate((NORRIRA.Empsl.Runtime.ak*)l);
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 2));
        byte num = *((byte*)l + 4 + 24004);

        if ((num & 4) == 0) {
            *(sbyte*)((byte*)l + 4 + 24004) = (sbyte)(num | 6);
        }
        *(int*)((byte*)l + 4 + 24000) = 0;
        ResetRssiScanDataEntries(l);
    }

    /// <summary>
    /// Marks every one of the 1000 RssiScanData entries at +4 absent through ResetRssiScanData, the
    /// same walk that ConstructRssiScanDataArray makes with InitRssiScanData when the array is
    /// built. The count is already zero, so the walk covers the whole capacity, not the count.
    /// </summary>
    internal static unsafe void ResetRssiScanDataEntries(norrira.lte.decoder.RssiScan* l) {
        byte* entry = (byte*)l + 4;

        for (int i = 0; i < 1000; i++) {
            ResetRssiScanData((norrira.lte.decoder.RssiScanData*)entry);
            entry += 24;
        }
    }

    internal static unsafe void ClearRssiScanChanges(norrira.lte.decoder.RssiScan* l) {
        Commit((NORRIRA.Empsl.Runtime.ak*)l);
        Commit((NORRIRA.Empsl.Runtime.ak*)((byte*)l + 2));
        Commit((NORRIRA.Empsl.Runtime.eh*)((byte*)l + 4));
    }

    /// <summary>
    /// Returns the 24-byte RssiScanData at index, or the slot at 23976 when the index fails the
    /// checks. 23976 is 999 * 24, so the fallback is the last of the 1000 slots that fit below the
    /// count field at 24000. Callers get a pointer either way, never null.
    /// </summary>
    internal static unsafe norrira.lte.decoder.RssiScanData* GetForUpdate(NORRIRA.Empsl.Runtime.eh* l, uint index) {

        // The index is used only when it is below the count at 24000 and bit 4 of the flag byte at
        // 24004 is clear. Marking the access sets bit 2 and clears bit 4, giving (b & ~6) | 2.
        if (index < (uint)(*(int*)((nint)l + 24000))) {
            byte b = *(byte*)((nint)l + 24004);

            if ((b & 4) == 0) {
                *(sbyte*)((nint)l + 24004) = (sbyte)(b & 249 | 2);
                return (norrira.lte.decoder.RssiScanData*)((int)(index * 24u) + (nint)l);
            }
        }
        return (norrira.lte.decoder.RssiScanData*)((byte*)l + 23976);
    }

    /// <summary>
    /// Returns the end pointer l + count * 24 (count 3 gives l + 72). When bit 4 of the flag is
    /// set, it returns l itself, so the range is empty whatever the count holds.
    /// </summary>
    internal static unsafe norrira.lte.decoder.RssiScanData* GetRssiScanDataEnd(NORRIRA.Empsl.Runtime.eh* l) {
        norrira.lte.decoder.RssiScanData* result;
        byte b = *(byte*)((nint)l + 24004);

        if ((b & 4) != 0) {
            result = (norrira.lte.decoder.RssiScanData*)l;
        }
        else {
            result = (norrira.lte.decoder.RssiScanData*)(*(int*)((byte*)l + 24000) * 24 + (byte*)l);
        }
        return result;
    }

    internal static unsafe void Commit(NORRIRA.Empsl.Runtime.eh* l) {
        byte b = *(byte*)((nint)l + 24004);
        
        if ((b & 8) != 0) {

            if ((b & 4) == 0) {
                *(sbyte*)((byte*)l + 24004) = (sbyte)(b | 6);
            }
            *(int*)((byte*)l + 24000) = 0;
            *(sbyte*)((byte*)l + 24004) = (sbyte)(*((byte*)l + 24004) & 247);
        }
        else {
            *(sbyte*)((byte*)l + 24004) = (sbyte)(b & 253);
        }
    }

    /// <summary>
    /// Copies the two 32-bit words of the pair; _Dummy is not read.
    /// </summary>
    internal static unsafe std.gx* CopyPair(std.gx* l, std.gx* _Right, void** _Dummy) {
        *(int*)l = *(int*)_Right;
        *(int*)((nint)l + 4) = *(int*)((nint)_Right + 4);
        return l;
    }

    /// <summary>
    /// Chooses the pivot in place by reordering elements; nothing is returned. The span measured is
    /// _First to _Last in 2-byte elements. Above 40 it runs Median3ChannelRssi on three triples:
    /// one at the start, one around _Mid and one at the end. A last Median3ChannelRssi then works
    /// on the three middle positions. At 40 or fewer, Median3ChannelRssi runs once on _First, _Mid
    /// and _Last.
    /// </summary>
    internal static unsafe void MedianChannelRssi(ushort* _First, ushort* _Mid, ushort* _Last, norrira.lte.decoder.CompareChannelRssi _Pred) {
        int count = (int)((nint)_Last - (nint)_First >> 1);

        if (40 < count) {
            // Step between triple members. A span of 80 gives (80 + 1) / 8 = 10, so the triples
            // are First, +10, +20 and Mid-10, Mid, Mid+10 and Last-20, Last-10, Last.
            uint step = (uint)((count + 1) / 8);
            ushort* firstMiddle = (ushort*)((nint)_First + (int)(step * 2u));

            Median3ChannelRssi(_First, firstMiddle, (ushort*)((int)(step * 4u) + (nint)_First), _Pred);
            Median3ChannelRssi((ushort*)((nint)_Mid - (int)(step * 2u)), _Mid, (ushort*)((int)(step * 2u) + (nint)_Mid), _Pred);
            ushort* lastMiddle = (ushort*)((nint)_Last - (int)(step * 2u));

            Median3ChannelRssi((ushort*)((nint)_Last - (int)(step * 4u)), lastMiddle, _Last, _Pred);
            Median3ChannelRssi(firstMiddle, _Mid, lastMiddle, _Pred);
        }
        else {
            Median3ChannelRssi(_First, _Mid, _Last, _Pred);
        }
    }

    /// <summary>
    /// Sorts the three positions so the median of the three entries ends at _Mid: _First and _Mid
    /// swap when _Mid orders first, then _Mid and _Last when _Last orders first, and after that
    /// _First and _Mid once more. Entries are swapped with SwapUInt16; the predicate is
    /// OrderChannelsByRssi.
    /// </summary>
    internal static unsafe void Median3ChannelRssi(ushort* _First, ushort* _Mid, ushort* _Last, norrira.lte.decoder.CompareChannelRssi _Pred) {

        if (OrderChannelsByRssi(&_Pred, *_Mid, *_First)) {
            SwapUInt16(_Mid, _First);
        }

        if (OrderChannelsByRssi(&_Pred, *_Last, *_Mid)) {
            SwapUInt16(_Last, _Mid);

            if (OrderChannelsByRssi(&_Pred, *_Mid, *_First)) {
                SwapUInt16(_Mid, _First);
            }
        }
    }

    /// <summary>
    /// Ordering predicate over two 2-byte indexes into the 1000-entry RssiScanData list whose
    /// address the functor holds in its 4 bytes (count at 24000, flag at 24004). An index that is
    /// out of range, or any index while bit 4 of the list flag is set, reads the slot at 23976, the
    /// last of 1000, as GetForUpdate(eh*) does. The RSSIs (the float at 4, flag byte at 8) are
    /// ordered by CompareStatusArrayValues: the stronger first, an absent one after every present
    /// one.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OrderChannelsByRssi(norrira.lte.decoder.CompareChannelRssi* l, ushort index1, ushort index2) {
        NORRIRA.Empsl.Runtime.eh* list = (NORRIRA.Empsl.Runtime.eh*)(nint)(*(int*)l);
        bool inRange = (*(byte*)((nint)list + 24004) & 4) == 0;
        byte* first = index1 < (uint)(*(int*)((nint)list + 24000)) && inRange ? (byte*)list + index1 * 24 : (byte*)list + 23976;
        byte* second = index2 < (uint)(*(int*)((nint)list + 24000)) && inRange ? (byte*)list + index2 * 24 : (byte*)list + 23976;
        return CompareStatusArrayValues(null, (NORRIRA.Empsl.Runtime.al*)(first + 4), (NORRIRA.Empsl.Runtime.al*)(second + 4));
    }

    /// <summary>
    /// Packs two pointer values into an 8-byte pair by keeping only their low 32 bits. This is
    /// correct only in a 32-bit process.
    /// </summary>
    internal static unsafe std.gx* MakePair(std.gx* l, ushort** _Val1, ushort** _Val2, void** _Dummy) {
        *(int*)l = *(int*)_Val1;
        *(int*)((nint)l + 4) = *(int*)_Val2;
        return l;
    }

    /// <summary>
    /// Same pivot choice as MedianChannelRssi, but over 24-byte RssiScanData entries. All offsets
    /// must stay multiples of 24.
    /// </summary>
    internal static unsafe void MedianRssiScanData(norrira.lte.decoder.RssiScanData* _First, norrira.lte.decoder.RssiScanData* _Mid, norrira.lte.decoder.RssiScanData* _Last, norrira.lte.decoder.CompareRssiScanData _Pred) {
        int count = (int)(((nint)_Last - (nint)_First) / 24);

        if (40 < count) {
            uint step = (uint)((count + 1) / 8);
            // Two steps in bytes: a step of 10 gives 480, matching the +20-element outer member of
            // each end triple.
            uint twoStepBytes = step * 48;
            int stepBytes = (int)step * 24;
            norrira.lte.decoder.RssiScanData* firstMiddle = (norrira.lte.decoder.RssiScanData*)(stepBytes + (nint)_First);

            Median3RssiScanData(_First, firstMiddle, (norrira.lte.decoder.RssiScanData*)((int)twoStepBytes + (nint)_First), _Pred);
            Median3RssiScanData((norrira.lte.decoder.RssiScanData*)((nint)_Mid - stepBytes), _Mid, (norrira.lte.decoder.RssiScanData*)((int)(step * 24u) + (nint)_Mid), _Pred);
            norrira.lte.decoder.RssiScanData* lastMiddle = (norrira.lte.decoder.RssiScanData*)((nint)_Last - (int)(step * 24u));

            Median3RssiScanData((norrira.lte.decoder.RssiScanData*)((nint)_Last - (int)twoStepBytes), lastMiddle, _Last, _Pred);
            Median3RssiScanData(firstMiddle, _Mid, lastMiddle, _Pred);
        }
        else {
            Median3RssiScanData(_First, _Mid, _Last, _Pred);
        }
    }

    /// <summary>
    /// Same median-of-three as Median3ChannelRssi, over 24-byte RssiScanData entries that are
    /// swapped whole. The predicate is OrderRssiScanData.
    /// </summary>
    internal static unsafe void Median3RssiScanData(norrira.lte.decoder.RssiScanData* _First, norrira.lte.decoder.RssiScanData* _Mid, norrira.lte.decoder.RssiScanData* _Last, norrira.lte.decoder.CompareRssiScanData _Pred) {

        if (OrderRssiScanData(&_Pred, _Mid, _First)) {
            SwapBytes((byte*)_Mid, (byte*)_First, 24);
        }

        if (OrderRssiScanData(&_Pred, _Last, _Mid)) {
            SwapBytes((byte*)_Last, (byte*)_Mid, 24);

            if (OrderRssiScanData(&_Pred, _Mid, _First)) {
                SwapBytes((byte*)_Mid, (byte*)_First, 24);
            }
        }
    }

    /// <summary>
    /// Orders two RssiScanData entries by their RSSIs (float at 4, flag byte at 8) as
    /// OrderChannelsByRssi does; the functor's own 4 bytes are not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OrderRssiScanData(norrira.lte.decoder.CompareRssiScanData* l, norrira.lte.decoder.RssiScanData* left, norrira.lte.decoder.RssiScanData* right) {
        return CompareStatusArrayValues(null, (NORRIRA.Empsl.Runtime.al*)((byte*)left + 4), (NORRIRA.Empsl.Runtime.al*)((byte*)right + 4));
    }

    internal static unsafe void SwapUInt16(ushort* _Left, ushort* _Right) {
        ushort num = *_Left;
        *_Left = *_Right;
        *_Right = num;
    }

    /// <summary>
    /// Empties two containers. The first has its count at 6004 and flag at 6008. The second starts
    /// at 6012, with its count at +12004 and flag at +12008, the same offsets Commit(ek*) and
    /// Commit(el*) use.
    /// </summary>
    internal static unsafe void ResetSpectrumScan(norrira.lte.decoder.SpectrumScan* l) {
        byte b = *(byte*)((nint)l + 6008);

        if ((b & 4) == 0) {
            *(sbyte*)((nint)l + 6008) = (sbyte)(b | 6);
        }
        *(int*)((nint)l + 6004) = 0;
        byte b1 = *(byte*)((nint)l + 6012 + 12008);

        if ((b1 & 4) == 0) {
            *(sbyte*)((nint)l + 6012 + 12008) = (sbyte)(b1 | 6);
        }
        *(int*)((nint)l + 6012 + 12004) = 0;
    }

    internal static unsafe void ClearSpectrumScanChanges(norrira.lte.decoder.SpectrumScan* l) {
        Commit((NORRIRA.Empsl.Runtime.ek*)l);
        Commit((NORRIRA.Empsl.Runtime.el*)((nint)l + 6012));
    }

    internal static unsafe void Commit(NORRIRA.Empsl.Runtime.ek* l) {
        byte b = *(byte*)((nint)l + 6008);

        if ((b & 8) != 0) {

            if ((b & 4) == 0) {
                *(sbyte*)((nint)l + 6008) = (sbyte)(b | 6);
            }
            *(int*)((nint)l + 6004) = 0;
            *(sbyte*)((nint)l + 6008) = (sbyte)(*(byte*)((nint)l + 6008) & 247);
        }
        else {
            *(sbyte*)((nint)l + 6008) = (sbyte)(b & 253);
        }
    }

    internal static unsafe void Commit(NORRIRA.Empsl.Runtime.el* l) {
        byte b = *(byte*)((nint)l + 12008);

        if ((b & 8) != 0) {

            if ((b & 4) == 0) {
                *(sbyte*)((nint)l + 12008) = (sbyte)(b | 6);
            }
            *(int*)((nint)l + 12004) = 0;
            *(sbyte*)((nint)l + 12008) = (sbyte)(*(byte*)((nint)l + 12008) & 247);
        }
        else {
            *(sbyte*)((nint)l + 12008) = (sbyte)(b & 253);
        }
    }

    /// <summary>
    /// The power entries start at 16, after two 8-byte fields, with the count at +5120 and the flag
    /// at +5124, matching Commit(em*).
    /// </summary>
    internal static unsafe void ResetEnhancedPowerScan(norrira.lte.decoder.EnhancedPowerScan* l) {
        Invalidate((NORRIRA.Empsl.Runtime.al*)l);
        Invalidate((NORRIRA.Empsl.Runtime.al*)((byte*)l + 8));
        byte b = *((byte*)l + 16 + 5124);

        if ((b & 4) == 0) {
            *(sbyte*)((byte*)l + 16 + 5124) = (sbyte)(b | 6);
        }
        *(int*)((byte*)l + 16 + 5120) = 0;
    }

    internal static unsafe void ClearEnhancedPowerScanChanges(norrira.lte.decoder.EnhancedPowerScan* l) {
        Commit((NORRIRA.Empsl.Runtime.al*)l);
        Commit((NORRIRA.Empsl.Runtime.al*)((byte*)l + 8));
        Commit((NORRIRA.Empsl.Runtime.em*)((byte*)l + 16));
    }

    internal static unsafe void Commit(NORRIRA.Empsl.Runtime.em* l) {
        byte b = *(byte*)((nint)l + 5124);

        if ((b & 8) != 0) {

            if ((b & 4) == 0) {
                *(sbyte*)((nint)l + 5124) = (sbyte)(b | 6);
            }
            *(int*)((nint)l + 5120) = 0;
            *(sbyte*)((nint)l + 5124) = (sbyte)(*(byte*)((nint)l + 5124) & 247);
        }
        else {
            *(sbyte*)((nint)l + 5124) = (sbyte)(b & 253);
        }
    }

    /// <summary>
    /// Ordering predicate over two byte indexes into a SignalData array of 88-byte entries. The
    /// count is at 1408 and the flag byte at 1412. An index that is out of range, or any index
    /// while bit 4 of that flag is set, falls back to the slot at 1320, which is 15 * 88, the last
    /// of 16. The container pointer is read as a 32-bit value, so this layout holds only where
    /// pointers are 4 bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OrderSignalDataByCi(norrira.lte.decoder.CompareScanCi* l, byte index1, byte index2) {
        norrira.lte.decoder.SignalData* signal1;
        NORRIRA.Empsl.Runtime.ei* list1 = (NORRIRA.Empsl.Runtime.ei*)(nint)(*(int*)l);

        if (index1 < (uint)(*(int*)((nint)list1 + 1408)) && (*(byte*)((nint)list1 + 1412) & 4) == 0) {
            signal1 = (norrira.lte.decoder.SignalData*)((int)(index1 * 88u) + (nint)list1);
        }
        else {
            signal1 = (norrira.lte.decoder.SignalData*)((nint)list1 + 1320);
        }

        norrira.lte.decoder.SignalData* signal2;
        NORRIRA.Empsl.Runtime.ei* list2 = (NORRIRA.Empsl.Runtime.ei*)(nint)(*(int*)l);

        if (index2 < (uint)(*(int*)((nint)list2 + 1408)) && (*(byte*)((nint)list2 + 1412) & 4) == 0) {
            signal2 = (norrira.lte.decoder.SignalData*)((int)(index2 * 88u) + (nint)list2);
        }
        else {
            signal2 = (norrira.lte.decoder.SignalData*)((nint)list2 + 1320);
        }

        // An entry whose byte at offset 2 has bit 4 set orders before one without it. Only when
        // both agree is the ushort at offset 0 compared. Equal entries return false, which keeps
        // the predicate a strict ordering.
        byte absent1 = (byte)(*(byte*)((nint)signal1 + 2) & 4u);

        if (absent1 != 0 && (byte)(*(byte*)((nint)signal2 + 2) & 4) == 0) {
            return true;
        }

        if (absent1 == 0 && (byte)(*(byte*)((nint)signal2 + 2) & 4) != 0) {
            return false;
        }
        return (byte)((uint)(*(ushort*)signal1) < (uint)(*(ushort*)signal2) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Empties the SignalData container at 20, with its count at 20 + 1408 and flag at 20 + 1412,
    /// before rebuilding the index table.
    /// </summary>
    internal static unsafe void ResetChannelData(norrira.lte.decoder.ChannelData* l) {
        Invalidate((NORRIRA.Empsl.Runtime.aw*)l);
        Invalidate((NORRIRA.Empsl.Runtime.aw*)((nint)l + 4));
        Invalidate((NORRIRA.Empsl.Runtime.al*)((nint)l + 8));
        Invalidate((NORRIRA.Empsl.Runtime.ak*)((nint)l + 16));
        byte b = *(byte*)((nint)l + 20 + 1412);

        if ((b & 4) == 0) {
            *(sbyte*)((nint)l + 20 + 1412) = (sbyte)(b | 6);
        }
        *(int*)((nint)l + 20 + 1408) = 0;
        // Fills the 16 bytes at 1436 with 0..15, one index for each SignalData slot. The loop
        // stops at 16, so every value fits the byte indexes OrderSignalDataByCi takes.
        byte b2 = 0;

        do {
            *(byte*)((nint)l + (int)b2 + 1436) = b2;
            b2 = (byte)(b2 + 1u);
        }
        while (b2 < 16u);
    }

    internal static unsafe void ClearChannelDataChanges(norrira.lte.decoder.ChannelData* l) {
        Commit((NORRIRA.Empsl.Runtime.aw*)l);
        Commit((NORRIRA.Empsl.Runtime.aw*)((nint)l + 4));
        Commit((NORRIRA.Empsl.Runtime.al*)((nint)l + 8));
        Commit((NORRIRA.Empsl.Runtime.ak*)((nint)l + 16));
        ResetSignalDataArray((NORRIRA.Empsl.Runtime.ei*)((nint)l + 20));
    }

    internal static unsafe void AddSignalData(norrira.lte.decoder.ChannelData* l, norrira.lte.decoder.SignalData* data) {
        InsertSignalData((NORRIRA.Empsl.Runtime.ei*)((nint)l + 20), data, -1);
    }

    /// <summary>
    /// Appends a copy of the 88-byte SignalData to the list of sixteen slots, with the count at
    /// 1408 and the flag at 1412, by the rules of InsertRecord. Its one caller, AddSignalData,
    /// passes index -1 (append), and an append to a full list is dropped.
    /// </summary>
    internal static unsafe void InsertSignalData(NORRIRA.Empsl.Runtime.ei* l, norrira.lte.decoder.SignalData* data, int index) {
        InsertRecord((byte*)l, (byte*)data, 88, 16u, 1408, 1412);
    }
}
