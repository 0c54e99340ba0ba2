/*
 * Reads single entries out of fixed-offset arrays inside a decoder MainStatus block into small
 * value slots. It also initializes, commits and invalidates those slots and the fixed-size lists
 * built from them. Each slot is a value followed by a flag byte: Initialize writes value zero with
 * flag 4, and the getters start from that same default before copying an entry and its list's flag
 * byte. Each list is a run of slots followed by an int count and its own flag byte, and list
 * Commit may zero that count while CommitElements walks the counted entries. Invalidate sets bits
 * 4 and 2 unless bit 4 is already set, and slot Commit uses it to resolve bit 8 before clearing
 * bit 2; alongside these sit helpers that build a string, release a string buffer and map a buffer
 * mode word.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;
#endregion

    internal partial class Module1
    {
        /// <summary>
        /// Copies one entry of a per-stream array into o and returns o. Stream 0 reads the 32-entry
        /// array based at 17556, and stream 1 reads the one at 17628; each array is followed by its
        /// count at +64 and its flag byte at +68. Any other stream, or an index not below the
        /// count, leaves o at value 0 with flag 4.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.aw* GetPdschModulationCodingSchemeDistribution(
            norrira.lte.decoder.MainStatus* l,
            NORRIRA.Empsl.Runtime.aw* o,
            byte streamIndex,
            uint mcsIndex)
        {
            *(short*)o = 0;
            *(sbyte*)((nint)o + 2) = 4;
            norrira.lte.decoder.MainStatus* r;
            ushort* s, t;
            byte u;
            if (streamIndex == 0)
            {
                // The count is compared as unsigned, so an index of 5 with a count of 5 fails here
                // and the default stays in o.
                if (mcsIndex < (uint)(*(int*)((nint)l + 17620)))
                {
                    // The list flag byte is captured before the entry is picked, and it becomes
                    // the flag of the result whichever entry is read.
                    byte v = *(byte*)((nint)l + 17624);
                    // This count is the same field as the outer test (17556 + 64 = 17620), so
                    // inside this branch only bit 4 of the list flag sends the read to the
                    // fallback.
                    if (mcsIndex < (uint)(*(int*)((nint)l + 17556 + 64)) && (byte)(*(byte*)((nint)l + 17556 + 68) & 4) == 0)
                    {
                        // Entries are two bytes apart: index 3 reads offset 17556 + 6, and its two
                        // bytes are copied whole into the value field before the flag byte is
                        // written.
                        t = (ushort*)((int)(mcsIndex * 2u) + ((nint)l + 17556));
                    }
                    else
                    {
                        // Offset 62 is entry 31, the last of the 32 entries. With a list flag of 4
                        // and index 3, the result carries entry 31's two bytes and flag 4.
                        t = (ushort*)((nint)l + 17556 + 62);
                    }
                    *(ushort*)o = *t;
                    *(byte*)((nint)o + 2) = v;
                }
            }
            else if (streamIndex == 1 && mcsIndex < (uint)(*(int*)((nint)l + 17692)))
            {
                // Stream 1 repeats the stream 0 steps with the array moved to 17628. Its count at
                // 17692 and flag at 17696 are the +64 and +68 fields of that array.
                u = *(byte*)((nint)l + 17696);
                r = (norrira.lte.decoder.MainStatus*)((nint)l + 17628);
                // As with stream 0, this count test repeats the one guarding the branch, so only
                // flag bit 4 picks the fallback at offset 62.
                if (mcsIndex < (uint)(*(int*)((nint)r + 64)) && (byte)(*(byte*)((nint)r + 68) & 4) == 0)
                {
                    s = (ushort*)((int)(mcsIndex * 2u) + (nint)r);
                }
                else
                {
                    s = (ushort*)((nint)r + 62);
                }
                *(ushort*)o = *s;
                *(byte*)((nint)o + 2) = u;
            }
            // A streamIndex of 2 or more reaches here with o still at value 0 and flag 4.
            return o;
        }

        /// <summary>
        /// Single-array form of GetPdschModulationCodingSchemeDistribution for the array at 17700,
        /// with its count at 17764 and its flag at 17768.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.aw* GetPuschModulationCodingSchemeDistribution(
            norrira.lte.decoder.MainStatus* l,
            NORRIRA.Empsl.Runtime.aw* o,
            uint mcsIndex)
        {
            *(short*)o = 0;
            *(sbyte*)((nint)o + 2) = 4;
            // The count at 17764 is the +64 field of the array at 17700, so the inner count test
            // below repeats this one.
            if (mcsIndex < (uint)(*(int*)((nint)l + 17764)))
            {
                norrira.lte.decoder.MainStatus* r;
                ushort* s;
                byte t = *(byte*)((nint)l + 17768);
                r = (norrira.lte.decoder.MainStatus*)((nint)l + 17700);
                // Inside the guard, only bit 4 of the list flag can pick the fallback. With flag 0
                // and index 2, the entry at 17700 + 4 is read.
                if (mcsIndex < (uint)(*(int*)((nint)r + 64)) && (byte)(*(byte*)((nint)r + 68) & 4) == 0)
                {
                    s = (ushort*)((int)(mcsIndex * 2u) + (nint)r);
                }
                else
                {
                    // Offset 62 is entry 31, the last two-byte slot of the array.
                    s = (ushort*)((nint)r + 62);
                }
                *(ushort*)o = *s;
                *(byte*)((nint)o + 2) = t;
            }
            return o;
        }

        /// <summary>
        /// Same lookup as GetPdschModulationCodingSchemeDistribution over shorter arrays: the count
        /// is at +8, the flag at +12 and the fallback entry at offset 4, which is entry 2. Stream 0
        /// is based at 17772 and stream 1 at 17788.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.aw* GetPdschModulationDistribution(
            norrira.lte.decoder.MainStatus* l,
            NORRIRA.Empsl.Runtime.aw* o,
            byte streamIndex,
            uint modulationIndex)
        {
            *(short*)o = 0;
            *(sbyte*)((nint)o + 2) = 4;
            norrira.lte.decoder.MainStatus* r;
            ushort* s, t;
            byte u;
            if (streamIndex == 0)
            {
                // The count at 17780 is the same field as the 17772 + 8 checked below, so an index
                // at or above it leaves value 0 with flag 4.
                if (modulationIndex < (uint)(*(int*)((nint)l + 17780)))
                {
                    byte v = *(byte*)((nint)l + 17784);
                    // Index 1 with flag 0 reads the entry at 17772 + 2. With flag bit 4 set, any
                    // index inside the count reads entry 2 at offset 4 and still copies the flag.
                    if (modulationIndex < (uint)(*(int*)((nint)l + 17772 + 8)) && (byte)(*(byte*)((nint)l + 17772 + 12) & 4) == 0)
                    {
                        t = (ushort*)((int)(modulationIndex * 2u) + ((nint)l + 17772));
                    }
                    else
                    {
                        t = (ushort*)((nint)l + 17772 + 4);
                    }
                    *(ushort*)o = *t;
                    *(byte*)((nint)o + 2) = v;
                }
            }
            else if (streamIndex == 1 && modulationIndex < (uint)(*(int*)((nint)l + 17796)))
            {
                // Stream 1 uses the array at 17788, whose count at 17796 and flag at 17800 are its
                // +8 and +12 fields.
                u = *(byte*)((nint)l + 17800);
                r = (norrira.lte.decoder.MainStatus*)((nint)l + 17788);
                if (modulationIndex < (uint)(*(int*)((nint)r + 8)) && (byte)(*(byte*)((nint)r + 12) & 4) == 0)
                {
                    s = (ushort*)((int)(modulationIndex * 2u) + (nint)r);
                }
                else
                {
                    s = (ushort*)((nint)r + 4);
                }
                *(ushort*)o = *s;
                *(byte*)((nint)o + 2) = u;
            }
            // Any stream other than 0 or 1 returns o with value 0 and flag 4.
            return o;
        }

        /// <summary>
        /// Reads from the 16-entry array at 17804, with its count at 17836 and its flag at 17840.
        /// Offset 30 is entry 15, the last slot, used as the fallback. GetSssDetectedCellIdentity
        /// does the same for the array at 17844.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.aw* GetSssDetectedCellEarfcn(
            norrira.lte.decoder.MainStatus* l,
            NORRIRA.Empsl.Runtime.aw* o,
            uint detectedCellIndex)
        {
            *(short*)o = 0;
            *(sbyte*)((nint)o + 2) = 4;
            // The count at 17836 is the +32 field of the array, the same one the inner test reads.
            // Inside this branch, only flag bit 4 leads to entry 15.
            if (detectedCellIndex < (uint)(*(int*)((nint)l + 17836)))
            {
                norrira.lte.decoder.MainStatus* r;
                ushort* s;
                // The flag byte at 17840 is copied to the result even when entry 15 is the one
                // read.
                byte t = *(byte*)((nint)l + 17840);
                r = (norrira.lte.decoder.MainStatus*)((nint)l + 17804);
                if (detectedCellIndex < (uint)(*(int*)((nint)r + 32)) && (byte)(*(byte*)((nint)r + 36) & 4) == 0)
                {
                    // Index 4 reads the two bytes at 17804 + 8.
                    s = (ushort*)((int)(detectedCellIndex * 2u) + (nint)r);
                }
                else
                {
                    s = (ushort*)((nint)r + 30);
                }
                *(ushort*)o = *s;
                *(byte*)((nint)o + 2) = t;
            }
            return o;
        }

        /// <summary>
        /// Uses the same lookup as GetSssDetectedCellEarfcn, with the count at 17876 (+32) and the
        /// flag at 17880 (+36). Index 2 with flag 0 reads offset 17844 + 4, and a flag with bit 4
        /// set sends every in-range index to entry 15 at offset 30.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.aw* GetSssDetectedCellIdentity(
            norrira.lte.decoder.MainStatus* l,
            NORRIRA.Empsl.Runtime.aw* o,
            uint detectedCellIndex)
        {
            *(short*)o = 0;
            *(sbyte*)((nint)o + 2) = 4;
            if (detectedCellIndex < (uint)(*(int*)((nint)l + 17876)))
            {
                norrira.lte.decoder.MainStatus* r;
                ushort* s;
                byte t = *(byte*)((nint)l + 17880);
                r = (norrira.lte.decoder.MainStatus*)((nint)l + 17844);
                if (detectedCellIndex < (uint)(*(int*)((nint)r + 32)) && (byte)(*(byte*)((nint)r + 36) & 4) == 0)
                {
                    s = (ushort*)((int)(detectedCellIndex * 2u) + (nint)r);
                }
                else
                {
                    s = (ushort*)((nint)r + 30);
                }
                *(ushort*)o = *s;
                *(byte*)((nint)o + 2) = t;
            }
            return o;
        }

        /// <summary>
        /// Float form of the same lookup: the result is an al slot with its float at 0 and flag at
        /// 4, defaulting to 0.0 with flag 4. The 16 four-byte entries are based at 17884, with the
        /// count at 17948 (+64) and the flag at 17952 (+68).
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.al* GetSssDetectedCellPower(
            norrira.lte.decoder.MainStatus* l,
            NORRIRA.Empsl.Runtime.al* o,
            uint detectedCellIndex)
        {
            *(float*)o = 0.0f;
            *(sbyte*)((nint)o + 4) = 4;
            if (detectedCellIndex < (uint)(*(int*)((nint)l + 17948)))
            {
                norrira.lte.decoder.MainStatus* r;
                float* s;
                byte t = *(byte*)((nint)l + 17952);
                r = (norrira.lte.decoder.MainStatus*)((nint)l + 17884);
                if (detectedCellIndex < (uint)(*(int*)((nint)r + 64)) && (byte)(*(byte*)((nint)r + 68) & 4) == 0)
                {
                    // The stride is four bytes, so index 3 with flag 0 reads the float at 17884 +
                    // 12.
                    s = (float*)((int)(detectedCellIndex * 4u) + (nint)r);
                }
                else
                {
                    // Offset 60 is entry 15, the last float, read for any in-range index when flag
                    // bit 4 is set.
                    s = (float*)((nint)r + 60);
                }
                *(float*)o = *s;
                *(byte*)((nint)o + 4) = t;
            }
            return o;
        }

        /// <summary>
        /// Returns the count of the array that GetSssDetectedCellEarfcn reads, not one of its
        /// entries. The count is narrowed to sbyte, so a count of 200 would come out as -56. When
        /// the array flag has bit 4 set, the result stays at value 0 with flag 4.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.ak* GetSssDetectedCellCount(
            norrira.lte.decoder.MainStatus* l,
            NORRIRA.Empsl.Runtime.ak* o)
        {
            *(sbyte*)o = 0;
            *(sbyte*)((nint)o + 1) = 4;
            // Only the flag is tested: the count is copied without a range check, and the flag
            // byte goes with it, so flag 0 with count 3 gives value 3 and flag 0.
            byte r = *(byte*)((nint)l + 17840);
            if ((byte)(r & 4) == 0)
            {
                *(sbyte*)o = (sbyte)(*(int*)((nint)l + 17836));
                *(byte*)((nint)o + 1) = r;
            }
            return o;
        }

        /// <summary>
        /// The fields at 16 and 20 are zeroed before TidyString runs. AssignChars is then called
        /// with _Right, 0 and uint.MaxValue, and l is returned so calls can chain.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal static unsafe std.ap* ConstructString(
            std.ap* l,
            std.ap* _Right)
        {
            *(int*)((nint)l + 16) = 0;
            *(int*)((nint)l + 20) = 0;
            TidyString(l, false, 0u);
            AssignChars(l, _Right, 0u, uint.MaxValue);
            return l;
        }

        internal static unsafe void FreeStringBufferStorage(
            std.bc* l)
        {
            // Bit 0 of the word at 60 gates the teardown, and the pointer returned by
            // GetStringData (the start of the buffer) is deleted only under it. Clearing that bit
            // at the end means a second call skips the delete. The stream buffer imports of
            // Module1.cs give the write position (GetStringBuffer), the write end (GetStringText)
            // and the read end (GetStringPointer); AssignRange and AssignText set the read and
            // write ranges.
            if ((*(int*)((nint)l + 60) & 1) != 0)
            {
                if (
                    GetStringBuffer(
                        (std.bd*)l) != null)
                {
                    GetStringText((std.bd*)l);
                }
                else
                {
                    GetStringPointer((std.bd*)l);
                }
                GetStringData((std.bd*)l);
                delete(
                    (void*)
                    GetStringData((std.bd*)l));
            }
            // This reset runs whether or not bit 0 was set. A buffer that owned nothing still ends
            // with null ranges, zero at 56 and bit 0 clear.
            AssignRange((std.bd*)l, null, null, null);
            AssignText((std.bd*)l, null, null);
            *(int*)((nint)l + 56) = 0;
            *(int*)((nint)l + 60) &= -2;
        }

        /// <summary>
        /// Builds a new flag word from the bits of _Mode. Bit 1 clear gives 4, bit 2 clear adds 2,
        /// bit 8 passes through as 8, and bit 4 becomes 16. For example, _Mode 0 gives 6, _Mode 1
        /// gives 2, _Mode 3 gives 0 and _Mode 7 gives 16.
        /// </summary>
        internal static unsafe int MapStringBufferMode(
            std.bc* l,
            int _Mode)
        {
            int o = 0;
            int r;
            if ((_Mode & 1) != 0)
            {
                r = o;
            }
            else
            {
                r = 4;
            }
            o = r;
            if ((_Mode & 2) == 0)
            {
                o |= 2;
            }
            if ((_Mode & 8) != 0)
            {
                o |= 8;
            }
            if ((_Mode & 4) != 0)
            {
                o |= 16;
            }
            return o;
        }

        /// <summary>
        /// Same flag handling as Commit(aw*), for the flag byte at offset 1, with Invalidate(ax*)
        /// called when bit 8 is set.
        /// </summary>
        internal static unsafe void Commit(NORRIRA.Empsl.Runtime.ax* l)
        {
            if ((byte)(*(byte*)((nint)l + 1) & 8) != 0)
            {
                Invalidate(l);
                *(sbyte*)((nint)l + 1) = (sbyte)(*(byte*)((nint)l + 1) & 247);
            }
            *(sbyte*)((nint)l + 1) = (sbyte)(*(byte*)((nint)l + 1) & 253);
        }

        /// <summary>
        /// Writes value 0 and flag 4, the same default each getter writes before it looks at its
        /// source array, and returns l.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.aw* Initialize(NORRIRA.Empsl.Runtime.aw* l)
        {
            *(short*)l = 0;
            *(sbyte*)((nint)l + 2) = 4;
            return l;
        }

        /// <summary>
        /// Only a field with bit 8 set goes through Invalidate(aw*); bit 8 is dropped afterwards
        /// and bit 2 is cleared on every call. For example, flag 0x0A becomes 0x0E, then 0x06, then
        /// 0x04. With bit 8 clear, only bit 2 is cleared and the value is kept.
        /// </summary>
        internal static unsafe void Commit(NORRIRA.Empsl.Runtime.aw* l)
        {
            // Invalidate leaves the flag alone when bit 4 is already set, so flag 0x0C comes out
            // as 0x04 with only bits 8 and 2 removed.
            if ((byte)(*(byte*)((nint)l + 2) & 8) != 0)
            {
                Invalidate(l);
                *(sbyte*)((nint)l + 2) = (sbyte)(*(byte*)((nint)l + 2) & 247);
            }
            *(sbyte*)((nint)l + 2) = (sbyte)(*(byte*)((nint)l + 2) & 253);
        }

        /// <summary>
        /// Returns false and changes nothing when bit 4 is already set. Otherwise it ORs in 6 (bits
        /// 4 and 2) and returns true, so flag 0x01 becomes 0x07. The value field is never touched,
        /// and the result is marshalled as a one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool Invalidate(NORRIRA.Empsl.Runtime.aw* l)
        {
            bool o;
            byte r = *(byte*)((nint)l + 2);
            if ((byte)(r & 4) != 0)
            {
                o = false;
            }
            else
            {
                o = true;
                *(sbyte*)((nint)l + 2) = (sbyte)(r | 6);
            }
            return o;
        }

        /// <summary>
        /// Byte slot: the value byte at 0 is set to 0 and the flag at 1 to 4, the layout
        /// GetSssDetectedCellCount fills and ReadElementAt points into.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.ak* Initialize(
            NORRIRA.Empsl.Runtime.ak* l)
        {
            *(sbyte*)l = 0;
            *(sbyte*)((nint)l + 1) = 4;
            return l;
        }

        /// <summary>
        /// Same flag handling as Commit(aw*), for the flag byte at offset 1.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.ak* l)
        {
            if ((byte)(*(byte*)((nint)l + 1) & 8) != 0)
            {
                Invalidate(l);
                *(sbyte*)((nint)l + 1) = (sbyte)(*(byte*)((nint)l + 1) & 247);
            }
            *(sbyte*)((nint)l + 1) = (sbyte)(*(byte*)((nint)l + 1) & 253);
        }

        /// <summary>
        /// Applies the same test as Invalidate(aw*) on the flag byte at offset 1. Bit 4 set returns
        /// false; otherwise bits 4 and 2 are set and true is returned.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool Invalidate(
            NORRIRA.Empsl.Runtime.ak* l)
        {
            bool o;
            byte r = *(byte*)((nint)l + 1);
            if ((byte)(r & 4) != 0)
            {
                o = false;
            }
            else
            {
                o = true;
                *(sbyte*)((nint)l + 1) = (sbyte)(r | 6);
            }
            return o;
        }

        /// <summary>
        /// Float slot with 0.0 at offset 0 and flag 4 at offset 4. The entries of the bh, bo and ay
        /// lists are handled with this same layout.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.al* Initialize(
            NORRIRA.Empsl.Runtime.al* l)
        {
            *(float*)l = 0.0f;
            *(sbyte*)((nint)l + 4) = 4;
            return l;
        }

        /// <summary>
        /// Same flag handling as Commit(aw*), for the flag byte at offset 4.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.al* l)
        {
            if ((byte)(*(byte*)((nint)l + 4) & 8) != 0)
            {
                Invalidate(l);
                *(sbyte*)((nint)l + 4) = (sbyte)(*(byte*)((nint)l + 4) & 247);
            }
            *(sbyte*)((nint)l + 4) = (sbyte)(*(byte*)((nint)l + 4) & 253);
        }

        /// <summary>
        /// Uses the flag byte at offset 4 and returns true only when bit 4 was clear, after setting
        /// bits 4 and 2.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool Invalidate(
            NORRIRA.Empsl.Runtime.al* l)
        {
            bool o;
            byte r = *(byte*)((nint)l + 4);
            if ((byte)(r & 4) != 0)
            {
                o = false;
            }
            else
            {
                o = true;
                *(sbyte*)((nint)l + 4) = (sbyte)(r | 6);
            }
            return o;
        }

        /// <summary>
        /// Runs ConstructRadioBearer on 15 entries, 24 bytes apart, at offsets 0 through 336. Then
        /// the count at 360 (15 × 24) is set to 0 and its flag at 364 to 4.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.bg* InitRadioBearerList(
            NORRIRA.Empsl.Runtime.bg* l)
        {
            int o;
            void* r = (void*)l;
            // Starting at 14 and looping while the counter stays at or above zero gives 15 passes.
            o = 14;
            do
            {
                ConstructRadioBearer(
                    (norrira.lte.decoder.RadioBearer*)
                    r);
                r = (void*)((nint)r + 24);
                o--;
            }
            while (o >= 0);
            *(int*)((nint)l + 360) = 0;
            *(sbyte*)((nint)l + 364) = 4;
            return l;
        }

        /// <summary>
        /// Same flag handling as Commit(aw*), for the flag byte at offset 8.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.at* l)
        {
            if ((byte)(*(byte*)((nint)l + 8) & 8) != 0)
            {
                Invalidate(l);
                *(sbyte*)((nint)l + 8) = (sbyte)(*(byte*)((nint)l + 8) & 247);
            }
            *(sbyte*)((nint)l + 8) = (sbyte)(*(byte*)((nint)l + 8) & 253);
        }

        /// <summary>
        /// Works on the flag byte at offset 8 with the same rule as the other Invalidate overloads:
        /// false if bit 4 is set, else bits 4 and 2 are added.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool Invalidate(
            NORRIRA.Empsl.Runtime.at* l)
        {
            bool o;
            byte r = *(byte*)((nint)l + 8);
            if ((byte)(r & 4) != 0)
            {
                o = false;
            }
            else
            {
                o = true;
                *(sbyte*)((nint)l + 8) = (sbyte)(r | 6);
            }
            return o;
        }

        /// <summary>
        /// Same layout as aw: a two-byte value at 0 set to 0, and the flag at 2 set to 4.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.au* Initialize(
            NORRIRA.Empsl.Runtime.au* l)
        {
            *(short*)l = 0;
            *(sbyte*)((nint)l + 2) = 4;
            return l;
        }

        /// <summary>
        /// Same flag handling as Commit(aw*): a flag of 0x08 with bit 4 clear passes through 0x0E
        /// and 0x06 and ends at 0x04.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.au* l)
        {
            if ((byte)(*(byte*)((nint)l + 2) & 8) != 0)
            {
                Invalidate(l);
                *(sbyte*)((nint)l + 2) = (sbyte)(*(byte*)((nint)l + 2) & 247);
            }
            *(sbyte*)((nint)l + 2) = (sbyte)(*(byte*)((nint)l + 2) & 253);
        }

        /// <summary>
        /// Works on the flag byte at offset 2: false if bit 4 is already set, otherwise it ORs in 6
        /// and returns true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool Invalidate(
            NORRIRA.Empsl.Runtime.au* l)
        {
            bool o;
            byte r = *(byte*)((nint)l + 2);
            if ((byte)(r & 4) != 0)
            {
                o = false;
            }
            else
            {
                o = true;
                *(sbyte*)((nint)l + 2) = (sbyte)(r | 6);
            }
            return o;
        }

        /// <summary>
        /// Int slot with value 0 at 0 and flag 4 at 4. The entries of the bz list are handled as az
        /// slots.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.az* Initialize(
            NORRIRA.Empsl.Runtime.az* l)
        {
            *(int*)l = 0;
            *(sbyte*)((nint)l + 4) = 4;
            return l;
        }

        /// <summary>
        /// Works on the flag at offset 4. With bit 8 clear, only bit 2 is cleared, so 0x02 becomes
        /// 0x00 and the int value is left as it is.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.az* l)
        {
            if ((byte)(*(byte*)((nint)l + 4) & 8) != 0)
            {
                Invalidate(l);
                *(sbyte*)((nint)l + 4) = (sbyte)(*(byte*)((nint)l + 4) & 247);
            }
            *(sbyte*)((nint)l + 4) = (sbyte)(*(byte*)((nint)l + 4) & 253);
        }

        /// <summary>
        /// Works on the flag byte at offset 4 and returns true only after turning a clear bit 4
        /// into bits 4 and 2 set.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool Invalidate(
            NORRIRA.Empsl.Runtime.az* l)
        {
            bool o;
            byte r = *(byte*)((nint)l + 4);
            if ((byte)(r & 4) != 0)
            {
                o = false;
            }
            else
            {
                o = true;
                *(sbyte*)((nint)l + 4) = (sbyte)(r | 6);
            }
            return o;
        }

        /// <summary>
        /// Sets up two float slots at 0 and 8, plus a list count at 16 with its flag at 20. Each
        /// slot and the list start at zero with flag 4.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.bh* Initialize(
            NORRIRA.Empsl.Runtime.bh* l)
        {
            *(float*)l = 0.0f;
            *(sbyte*)((nint)l + 4) = 4;
            *(float*)((nint)l + 8) = 0.0f;
            *(sbyte*)((nint)l + 12) = 4;
            *(int*)((nint)l + 16) = 0;
            *(sbyte*)((nint)l + 20) = 4;
            return l;
        }

        /// <summary>
        /// List form of Commit. With bit 8 set, bits 4 and 2 are added only if bit 4 was clear, the
        /// count at 16 is zeroed and bit 8 is dropped, while bit 2 is left as it stands. So flag
        /// 0x08 ends as 0x06 with count 0, and 0x0C ends as 0x04. With bit 8 clear, only bit 2 is
        /// cleared and the count is kept. Entries are not touched here.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.bh* l)
        {
            byte o = *(byte*)((nint)l + 20);
            if ((byte)(o & 8) != 0)
            {
                if ((byte)(o & 4) == 0)
                {
                    *(sbyte*)((nint)l + 20) = (sbyte)(o | 6);
                }
                *(int*)((nint)l + 16) = 0;
                *(sbyte*)((nint)l + 20) = (sbyte)(*(byte*)((nint)l + 20) & 247);
            }
            else
            {
                *(sbyte*)((nint)l + 20) = (sbyte)(o & 253);
            }
        }

        /// <summary>
        /// Runs Commit(al*) on each of the first count entries at a stride of 8; a count of zero
        /// touches nothing. The count is expected not to exceed the two entries that
        /// Initialize(bh*) sets up before offset 16.
        /// </summary>
        internal static unsafe void CommitElements(
            NORRIRA.Empsl.Runtime.bh* l)
        {
            NORRIRA.Empsl.Runtime.bh* o;
            uint r = 0u;
            // The count is compared as unsigned and re-read after each entry while the pointer
            // steps 8 bytes, so a count of 2 commits the slots at 0 and 8.
            if (0u < (uint)(*(int*)((nint)l + 16)))
            {
                o = l;
                do
                {
                    Commit(
                        (NORRIRA.Empsl.Runtime.al*)
                        o);
                    r++;
                    o = (NORRIRA.Empsl.Runtime.bh*)((nint)o + 8);
                }
                while (r < (uint)(*(int*)((nint)l + 16)));
            }
        }

        /// <summary>
        /// Returns a pointer into the list itself, not a copy. An index below the count at 4 with
        /// flag bit 4 clear gives the entry at index × 2; anything else gives entry 1 at offset 2.
        /// With count 2 and flag 0, index 0 gives offset 0 and index 5 gives offset 2.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.ak* ReadElementAt(
            NORRIRA.Empsl.Runtime.bi* l,
            uint index)
        {
            if (index < (uint)(*(int*)((nint)l + 4)) && (byte)(*(byte*)((nint)l + 8) & 4) == 0)
            {
                return (NORRIRA.Empsl.Runtime.ak*)((int)(index * 2u) + (nint)l);
            }
            return (NORRIRA.Empsl.Runtime.ak*)((nint)l + 2);
        }

        /// <summary>
        /// Same reset as Commit(bh*), for the count at 4 and the flag at 8.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.bi* l)
        {
            byte o = *(byte*)((nint)l + 8);
            if ((byte)(o & 8) != 0)
            {
                if ((byte)(o & 4) == 0)
                {
                    *(sbyte*)((nint)l + 8) = (sbyte)(o | 6);
                }
                *(int*)((nint)l + 4) = 0;
                *(sbyte*)((nint)l + 8) = (sbyte)(*(byte*)((nint)l + 8) & 247);
            }
            else
            {
                *(sbyte*)((nint)l + 8) = (sbyte)(o & 253);
            }
        }

        /// <summary>
        /// Runs Commit(ak*) on each of the first count two-byte entries; a count of zero touches
        /// nothing.
        /// </summary>
        internal static unsafe void CommitElements(
            NORRIRA.Empsl.Runtime.bi* l)
        {
            NORRIRA.Empsl.Runtime.bi* o;
            uint r = 0u;
            // Stepping 2 bytes per entry, a count of 2 reaches offsets 0 and 2, the two entries
            // ahead of the count at 4.
            if (0u < (uint)(*(int*)((nint)l + 4)))
            {
                o = l;
                do
                {
                    Commit(
                        (NORRIRA.Empsl.Runtime.ak*)
                        o);
                    r++;
                    o = (NORRIRA.Empsl.Runtime.bi*)((nint)o + 2);
                }
                while (r < (uint)(*(int*)((nint)l + 4)));
            }
        }

        /// <summary>
        /// Int slot with value 0 at 0 and flag 4 at 4, the same layout as az.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.am* Initialize(
            NORRIRA.Empsl.Runtime.am* l)
        {
            *(int*)l = 0;
            *(sbyte*)((nint)l + 4) = 4;
            return l;
        }

        /// <summary>
        /// Flag at offset 4: bit 8 triggers Invalidate and is then dropped, and bit 2 is cleared on
        /// every call.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.am* l)
        {
            if ((byte)(*(byte*)((nint)l + 4) & 8) != 0)
            {
                Invalidate(l);
                *(sbyte*)((nint)l + 4) = (sbyte)(*(byte*)((nint)l + 4) & 247);
            }
            *(sbyte*)((nint)l + 4) = (sbyte)(*(byte*)((nint)l + 4) & 253);
        }

        /// <summary>
        /// Works on the flag byte at offset 4: false if bit 4 is set, else bits 4 and 2 are added
        /// and true is returned.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool Invalidate(
            NORRIRA.Empsl.Runtime.am* l)
        {
            bool o;
            byte r = *(byte*)((nint)l + 4);
            if ((byte)(r & 4) != 0)
            {
                o = false;
            }
            else
            {
                o = true;
                *(sbyte*)((nint)l + 4) = (sbyte)(r | 6);
            }
            return o;
        }

        /// <summary>
        /// Sets up nine float slots at offsets 0 through 64, 8 bytes apart, then the list count at
        /// 72 and its flag at 76. Every value starts at zero and every flag at 4.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.bo* Initialize(
            NORRIRA.Empsl.Runtime.bo* l)
        {
            *(float*)l = 0.0f;
            *(sbyte*)((nint)l + 4) = 4;
            *(float*)((nint)l + 8) = 0.0f;
            *(sbyte*)((nint)l + 12) = 4;
            *(float*)((nint)l + 16) = 0.0f;
            *(sbyte*)((nint)l + 20) = 4;
            *(float*)((nint)l + 24) = 0.0f;
            *(sbyte*)((nint)l + 28) = 4;
            *(float*)((nint)l + 32) = 0.0f;
            *(sbyte*)((nint)l + 36) = 4;
            *(float*)((nint)l + 40) = 0.0f;
            *(sbyte*)((nint)l + 44) = 4;
            *(float*)((nint)l + 48) = 0.0f;
            *(sbyte*)((nint)l + 52) = 4;
            *(float*)((nint)l + 56) = 0.0f;
            *(sbyte*)((nint)l + 60) = 4;
            *(float*)((nint)l + 64) = 0.0f;
            *(sbyte*)((nint)l + 68) = 4;
            *(int*)((nint)l + 72) = 0;
            *(sbyte*)((nint)l + 76) = 4;
            return l;
        }

        /// <summary>
        /// Same reset as Commit(bh*), for the count at 72 and the flag at 76.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.bo* l)
        {
            byte o = *(byte*)((nint)l + 76);
            if ((byte)(o & 8) != 0)
            {
                if ((byte)(o & 4) == 0)
                {
                    *(sbyte*)((nint)l + 76) = (sbyte)(o | 6);
                }
                *(int*)((nint)l + 72) = 0;
                *(sbyte*)((nint)l + 76) = (sbyte)(*(byte*)((nint)l + 76) & 247);
            }
            else
            {
                *(sbyte*)((nint)l + 76) = (sbyte)(o & 253);
            }
        }

        /// <summary>
        /// Runs Commit(al*) on each of the first count eight-byte entries; a count of zero touches
        /// nothing.
        /// </summary>
        internal static unsafe void CommitElements(
            NORRIRA.Empsl.Runtime.bo* l)
        {
            NORRIRA.Empsl.Runtime.bo* o;
            uint r = 0u;
            // A count of 9 reaches the last slot at offset 64, and the count is re-read after each
            // Commit.
            if (0u < (uint)(*(int*)((nint)l + 72)))
            {
                o = l;
                do
                {
                    Commit(
                        (NORRIRA.Empsl.Runtime.al*)
                        o);
                    r++;
                    o = (NORRIRA.Empsl.Runtime.bo*)
                        ((nint)o + 8);
                }
                while (r < (uint)(*(int*)((nint)l + 72)));
            }
        }

        /// <summary>
        /// Sets up nine byte slots at even offsets 0 through 16, each a value byte followed by a
        /// flag byte. Then come the list count at 20 and its flag at 24. Values start at 0 and
        /// flags at 4.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.bp* Initialize(
            NORRIRA.Empsl.Runtime.bp* l)
        {
            *(sbyte*)l = 0;
            *(sbyte*)((nint)l + 1) = 4;
            *(sbyte*)((nint)l + 2) = 0;
            *(sbyte*)((nint)l + 3) = 4;
            *(sbyte*)((nint)l + 4) = 0;
            *(sbyte*)((nint)l + 5) = 4;
            *(sbyte*)((nint)l + 6) = 0;
            *(sbyte*)((nint)l + 7) = 4;
            *(sbyte*)((nint)l + 8) = 0;
            *(sbyte*)((nint)l + 9) = 4;
            *(sbyte*)((nint)l + 10) = 0;
            *(sbyte*)((nint)l + 11) = 4;
            *(sbyte*)((nint)l + 12) = 0;
            *(sbyte*)((nint)l + 13) = 4;
            *(sbyte*)((nint)l + 14) = 0;
            *(sbyte*)((nint)l + 15) = 4;
            *(sbyte*)((nint)l + 16) = 0;
            *(sbyte*)((nint)l + 17) = 4;
            *(int*)((nint)l + 20) = 0;
            *(sbyte*)((nint)l + 24) = 4;
            return l;
        }

        /// <summary>
        /// Sets up 15 entries 40 bytes apart, writing a float slot at +0 (flag at +4) and another
        /// at +8 (flag at +12) in each. The rest of each entry is not written. The count at 600 (15
        /// × 40) becomes 0 and its flag at 604 becomes 4.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.bq* InitPdcpRadioBearerList(
            NORRIRA.Empsl.Runtime.bq* l)
        {
            NORRIRA.Empsl.Runtime.bq* o;
            // Counting down from 14 while the counter stays at or above zero gives 15 entries.
            int r = 14;
            // o points 4 bytes into the current entry, so o - 4 is the first float and o itself
            // its flag, while o + 4 and o + 8 form the second slot.
            o = (NORRIRA.Empsl.Runtime.bq*)
                ((nint)l + 4);
            do
            {
                *(float*)((nint)o - 4) = 0.0f;
                *(sbyte*)o = 4;
                *(float*)((nint)o + 4) = 0.0f;
                *(sbyte*)((nint)o + 8) = 4;
                o = (NORRIRA.Empsl.Runtime.bq*)((nint)o + 40);
                r--;
            }
            while (r >= 0);
            *(int*)((nint)l + 600) = 0;
            *(sbyte*)((nint)l + 604) = 4;
            return l;
        }

        /// <summary>
        /// Fills 32 byte slots, 2 bytes apart (counter 31 down to 0), then sets the count at 64 to
        /// 0 and the flag at 68 to 4. This is the layout the MCS getters read: 32 two-byte entries
        /// with the count at +64, the flag at +68 and entry 31 as fallback.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.br* Initialize(
            NORRIRA.Empsl.Runtime.br* l)
        {
            void* o = (void*)l;
            int r = 31;
            do
            {
                *(sbyte*)o = 0;
                *(sbyte*)((nint)o + 1) = 4;
                o = (void*)((nint)o + 2);
                r--;
            }
            while (r >= 0);
            *(int*)((nint)l + 64) = 0;
            *(sbyte*)((nint)l + 68) = 4;
            return l;
        }

        /// <summary>
        /// Same reset as Commit(bh*), for the count at 64 and the flag at 68. Commit(bs*) is
        /// identical for a bs.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.br* l)
        {
            byte o = *(byte*)((nint)l + 68);
            if ((byte)(o & 8) != 0)
            {
                if ((byte)(o & 4) == 0)
                {
                    *(sbyte*)((nint)l + 68) = (sbyte)(o | 6);
                }
                *(int*)((nint)l + 64) = 0;
                *(sbyte*)((nint)l + 68) = (sbyte)(*(byte*)((nint)l + 68) & 247);
            }
            else
            {
                *(sbyte*)((nint)l + 68) = (sbyte)(o & 253);
            }
        }

        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.bs* l)
        {
            byte o = *(byte*)((nint)l + 68);
            if ((byte)(o & 8) != 0)
            {
                if ((byte)(o & 4) == 0)
                {
                    *(sbyte*)((nint)l + 68) = (sbyte)(o | 6);
                }
                *(int*)((nint)l + 64) = 0;
                *(sbyte*)((nint)l + 68) = (sbyte)(*(byte*)((nint)l + 68) & 247);
            }
            else
            {
                *(sbyte*)((nint)l + 68) = (sbyte)(o & 253);
            }
        }

        /// <summary>
        /// Same reset as Commit(bh*), for the count at 32 and the flag at 36. Commit(bt*) and
        /// Commit(bw*) are identical.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.av* l)
        {
            byte o = *(byte*)((nint)l + 36);
            if ((byte)(o & 8) != 0)
            {
                if ((byte)(o & 4) == 0)
                {
                    *(sbyte*)((nint)l + 36) = (sbyte)(o | 6);
                }
                *(int*)((nint)l + 32) = 0;
                *(sbyte*)((nint)l + 36) = (sbyte)(*(byte*)((nint)l + 36) & 247);
            }
            else
            {
                *(sbyte*)((nint)l + 36) = (sbyte)(o & 253);
            }
        }

        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.bt* l)
        {
            byte o = *(byte*)((nint)l + 36);
            if ((byte)(o & 8) != 0)
            {
                if ((byte)(o & 4) == 0)
                {
                    *(sbyte*)((nint)l + 36) = (sbyte)(o | 6);
                }
                *(int*)((nint)l + 32) = 0;
                *(sbyte*)((nint)l + 36) = (sbyte)(*(byte*)((nint)l + 36) & 247);
            }
            else
            {
                *(sbyte*)((nint)l + 36) = (sbyte)(o & 253);
            }
        }

        /// <summary>
        /// Sets up 16 float slots 8 bytes apart (counter 15 down to 0), then sets the count at 128
        /// (16 × 8) to 0 and its flag at 132 to 4.
        /// </summary>
        internal static unsafe NORRIRA.Empsl.Runtime.ay* Initialize(
            NORRIRA.Empsl.Runtime.ay* l)
        {
            void* o = (void*)l;
            int r = 15;
            do
            {
                *(float*)o = 0.0f;
                *(sbyte*)((nint)o + 4) = 4;
                o = (void*)((nint)o + 8);
                r--;
            }
            while (r >= 0);
            *(int*)((nint)l + 128) = 0;
            *(sbyte*)((nint)l + 132) = 4;
            return l;
        }

        /// <summary>
        /// Same reset as Commit(bh*) for the count at 128 and flag at 132. The 16 slots themselves
        /// are not committed here.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.ay* l)
        {
            byte o = *(byte*)((nint)l + 132);
            if ((byte)(o & 8) != 0)
            {
                if ((byte)(o & 4) == 0)
                {
                    *(sbyte*)((nint)l + 132) = (sbyte)(o | 6);
                }
                *(int*)((nint)l + 128) = 0;
                *(sbyte*)((nint)l + 132) = (sbyte)(*(byte*)((nint)l + 132) & 247);
            }
            else
            {
                *(sbyte*)((nint)l + 132) = (sbyte)(o & 253);
            }
        }

        /// <summary>
        /// Same reset as Commit(bh*) at the same offsets, with the count at 16 and the flag at 20.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.bu* l)
        {
            byte o = *(byte*)((nint)l + 20);
            if ((byte)(o & 8) != 0)
            {
                if ((byte)(o & 4) == 0)
                {
                    *(sbyte*)((nint)l + 20) = (sbyte)(o | 6);
                }
                *(int*)((nint)l + 16) = 0;
                *(sbyte*)((nint)l + 20) = (sbyte)(*(byte*)((nint)l + 20) & 247);
            }
            else
            {
                *(sbyte*)((nint)l + 20) = (sbyte)(o & 253);
            }
        }

        /// <summary>
        /// Same reset for the count at 52 and flag at 56. Flag 0x0A ends as 0x06 with count 0, and
        /// flag 0x02 ends as 0x00 with the count kept.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.bv* l)
        {
            byte o = *(byte*)((nint)l + 56);
            if ((byte)(o & 8) != 0)
            {
                if ((byte)(o & 4) == 0)
                {
                    *(sbyte*)((nint)l + 56) = (sbyte)(o | 6);
                }
                *(int*)((nint)l + 52) = 0;
                *(sbyte*)((nint)l + 56) = (sbyte)(*(byte*)((nint)l + 56) & 247);
            }
            else
            {
                *(sbyte*)((nint)l + 56) = (sbyte)(o & 253);
            }
        }

        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.bw* l)
        {
            byte o = *(byte*)((nint)l + 36);
            if ((byte)(o & 8) != 0)
            {
                if ((byte)(o & 4) == 0)
                {
                    *(sbyte*)((nint)l + 36) = (sbyte)(o | 6);
                }
                *(int*)((nint)l + 32) = 0;
                *(sbyte*)((nint)l + 36) = (sbyte)(*(byte*)((nint)l + 36) & 247);
            }
            else
            {
                *(sbyte*)((nint)l + 36) = (sbyte)(o & 253);
            }
        }

        /// <summary>
        /// Same reset as Commit(bh*) for the count at 20 and flag at 24, leaving bit 2 as it is on
        /// the bit 8 path.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.bx* l)
        {
            byte o = *(byte*)((nint)l + 24);
            if ((byte)(o & 8) != 0)
            {
                if ((byte)(o & 4) == 0)
                {
                    *(sbyte*)((nint)l + 24) = (sbyte)(o | 6);
                }
                *(int*)((nint)l + 20) = 0;
                *(sbyte*)((nint)l + 24) = (sbyte)(*(byte*)((nint)l + 24) & 247);
            }
            else
            {
                *(sbyte*)((nint)l + 24) = (sbyte)(o & 253);
            }
        }

        /// <summary>
        /// Same reset as Commit(bh*) for the count at 72 and flag at 76, the same offsets as the bo
        /// list.
        /// </summary>
        internal static unsafe void Commit(
            NORRIRA.Empsl.Runtime.bz* l)
        {
            byte o = *(byte*)((nint)l + 76);
            if ((byte)(o & 8) != 0)
            {
                if ((byte)(o & 4) == 0)
                {
                    *(sbyte*)((nint)l + 76) = (sbyte)(o | 6);
                }
                *(int*)((nint)l + 72) = 0;
                *(sbyte*)((nint)l + 76) = (sbyte)(*(byte*)((nint)l + 76) & 247);
            }
            else
            {
                *(sbyte*)((nint)l + 76) = (sbyte)(o & 253);
            }
        }

        /// <summary>
        /// Runs Commit(az*) on each of the first count eight-byte entries; a count of zero touches
        /// nothing.
        /// </summary>
        internal static unsafe void CommitElements(
            NORRIRA.Empsl.Runtime.bz* l)
        {
            NORRIRA.Empsl.Runtime.bz* o;
            uint r = 0u;
            if (0u < (uint)(*(int*)((nint)l + 72)))
            {
                o = l;
                do
                {
                    // Each 8-byte entry is handled as an int slot, so Commit(az*) checks bit 8 in
                    // the flag at entry offset 4.
                    Commit(
                        (NORRIRA.Empsl.Runtime.az*)o);
                    r++;
                    o = (NORRIRA.Empsl.Runtime.bz*)((nint)o + 8);
                }
                while (r < (uint)(*(int*)((nint)l + 72)));
            }
        }
    }
