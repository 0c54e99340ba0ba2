using std;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NORRIRA.Empsl.Runtime;
using norrira.lte.decoder;

internal partial class Module1
{
    /// <summary>
    /// Runs Commit(al*) over the 8-byte entries that start at self itself, as many as the count
    /// stored at offset 0x20.
    /// </summary>
    internal unsafe static void CommitElements([In] [Out()] ca* self)
    {
        ca* item;
        uint index = 0;
        // A count of zero skips the loop entirely. The count is read again after every entry, so
        // it must not change while Commit(al*) runs.
        if (0u < (uint)*(int*)((nint)self + 0x20))
        {
            item = self;
            do
            {
                Commit((al*)item);
                index = index + 1;
                item = (ca*)((nint)item + 8);
            } while (index < (uint)*(int*)((nint)self + 0x20));
        }
    }
    /// <summary>
    /// Puts the value at 20 back to 0 with flag byte 4. The getters below only copy a value when
    /// bit 4 is clear, so this state reads as "no value". Returns self so the call can be chained.
    /// </summary>
    internal unsafe static cb* ConstructCb([In] [Out()] cb* self)
    {
        *(int*)((nint)self + 20) = 0;
        *(sbyte*)((nint)self + 24) = 4;
        return self;
    }
    /// <summary>
    /// Flag rule for the value at 20 with flags at 24. If bit 8 is set, the value is zeroed and bit
    /// 8 cleared, and bits 4 and 2 are added first unless bit 4 was already set. Otherwise only bit
    /// 2 is cleared. For example, 0x08 becomes 0x0E and then 0x06, 0x0C becomes 0x04, and 0x03
    /// becomes 0x01.
    /// </summary>
    internal unsafe static void Commit([In] [Out()] cb* self)
    {
        byte flags = *(byte*)((nint)self + 24);
        if ((flags & 8) != 0)
        {
            // Bits 4 and 2 are set together, and only when bit 4 is still clear.
            if ((flags & 4) == 0)
            {
                *(sbyte*)((nint)self + 24) = (sbyte)(flags | 6);
            }
            *(int*)((nint)self + 20) = 0;
            *(sbyte*)((nint)self + 24) = (sbyte)(*(byte*)((nint)self + 24) & 247);
        }
        else
        {
            *(sbyte*)((nint)self + 24) = (sbyte)(flags & 253);
        }
    }
    /// <summary>
    /// Same flag rule as Commit(cb*), with the value at 56 and the flags at 60.
    /// </summary>
    internal unsafe static void Commit([In] [Out()] cc* self)
    {
        byte flags = *(byte*)((nint)self + 60);
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                *(sbyte*)((nint)self + 60) = (sbyte)(flags | 6);
            }
            *(int*)((nint)self + 56) = 0;
            *(sbyte*)((nint)self + 60) = (sbyte)(*(byte*)((nint)self + 60) & 247);
        }
        else
        {
            *(sbyte*)((nint)self + 60) = (sbyte)(flags & 253);
        }
    }
    /// <summary>
    /// Same flag rule as Commit(cb*), with the value at 56 and the flags at 60.
    /// </summary>
    internal unsafe static void Commit([In] [Out()] ce* self)
    {
        byte flags = *(byte*)((nint)self + 60);
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                *(sbyte*)((nint)self + 60) = (sbyte)(flags | 6);
            }
            *(int*)((nint)self + 56) = 0;
            *(sbyte*)((nint)self + 60) = (sbyte)(*(byte*)((nint)self + 60) & 247);
        }
        else
        {
            *(sbyte*)((nint)self + 60) = (sbyte)(flags & 253);
        }
    }
    /// <summary>
    /// Same walk as CommitElements(ca*), but the count is at 0x38.
    /// </summary>
    internal unsafe static void CommitElements([In] [Out()] ce* self)
    {
        ce* item;
        uint index = 0;
        if (0u < (uint)*(int*)((nint)self + 0x38))
        {
            item = self;
            do
            {
                Commit((al*)item);
                index = index + 1;
                item = (ce*)((nint)item + 8);
            } while (index < (uint)*(int*)((nint)self + 0x38));
        }
    }
    /// <summary>
    /// Same flag rule as Commit(cb*), with the value at 56 and the flags at 60.
    /// </summary>
    internal unsafe static void Commit([In] [Out()] cf* self)
    {
        byte flags = *(byte*)((nint)self + 60);
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                *(sbyte*)((nint)self + 60) = (sbyte)(flags | 6);
            }
            *(int*)((nint)self + 56) = 0;
            *(sbyte*)((nint)self + 60) = (sbyte)(*(byte*)((nint)self + 60) & 247);
        }
        else
        {
            *(sbyte*)((nint)self + 60) = (sbyte)(flags & 253);
        }
    }
    /// <summary>
    /// Same walk as CommitElements(ce*), but each 8-byte entry goes to Commit(az*) instead of
    /// Commit(al*).
    /// </summary>
    internal unsafe static void CommitElements([In] [Out()] cf* self)
    {
        cf* item;
        uint index = 0;
        if (0u < (uint)*(int*)((nint)self + 0x38))
        {
            item = self;
            do
            {
                Commit((az*)item);
                index = index + 1;
                item = (cf*)((nint)item + 8);
            } while (index < (uint)*(int*)((nint)self + 0x38));
        }
    }
    /// <summary>
    /// Same flag rule as Commit(cb*), with the value at 12 and the flags at 16.
    /// </summary>
    internal unsafe static void Commit([In] [Out()] cg* self)
    {
        byte flags = *(byte*)((nint)self + 16);
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                *(sbyte*)((nint)self + 16) = (sbyte)(flags | 6);
            }
            *(int*)((nint)self + 12) = 0;
            *(sbyte*)((nint)self + 16) = (sbyte)(*(byte*)((nint)self + 16) & 247);
        }
        else
        {
            *(sbyte*)((nint)self + 16) = (sbyte)(flags & 253);
        }
    }
    /// <summary>
    /// Same flag rule as Commit(cb*), with the value at 32 and the flags at 36.
    /// </summary>
    internal unsafe static void Commit([In] [Out()] ch* self)
    {
        byte flags = *(byte*)((nint)self + 36);
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                *(sbyte*)((nint)self + 36) = (sbyte)(flags | 6);
            }
            *(int*)((nint)self + 32) = 0;
            *(sbyte*)((nint)self + 36) = (sbyte)(*(byte*)((nint)self + 36) & 247);
        }
        else
        {
            *(sbyte*)((nint)self + 36) = (sbyte)(flags & 253);
        }
    }
    /// <summary>
    /// Same walk as CommitElements(ca*) (count at 0x20), calling Commit(az*) on each 8-byte entry.
    /// </summary>
    internal unsafe static void CommitElements([In] [Out()] ch* self)
    {
        ch* item;
        uint index = 0;
        if (0u < (uint)*(int*)((nint)self + 0x20))
        {
            item = self;
            do
            {
                Commit((az*)item);
                index = index + 1;
                item = (ch*)((nint)item + 8);
            } while (index < (uint)*(int*)((nint)self + 0x20));
        }
    }
    /// <summary>
    /// Same flag rule as Commit(cb*), with the value at 32 and the flags at 36.
    /// </summary>
    internal unsafe static void Commit([In] [Out()] ci* self)
    {
        byte flags = *(byte*)((nint)self + 36);
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                *(sbyte*)((nint)self + 36) = (sbyte)(flags | 6);
            }
            *(int*)((nint)self + 32) = 0;
            *(sbyte*)((nint)self + 36) = (sbyte)(*(byte*)((nint)self + 36) & 247);
        }
        else
        {
            *(sbyte*)((nint)self + 36) = (sbyte)(flags & 253);
        }
    }
    /// <summary>
    /// Same flag rule as Commit(cb*), with the value at 112 and the flags at 116.
    /// </summary>
    internal unsafe static void Commit([In] [Out()] cj* self)
    {
        byte flags = *(byte*)((nint)self + 116);
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                *(sbyte*)((nint)self + 116) = (sbyte)(flags | 6);
            }
            *(int*)((nint)self + 112) = 0;
            *(sbyte*)((nint)self + 116) = (sbyte)(*(byte*)((nint)self + 116) & 247);
        }
        else
        {
            *(sbyte*)((nint)self + 116) = (sbyte)(flags & 253);
        }
    }
    /// <summary>
    /// Same flag rule as Commit(cb*), with the value at 16 and the flags at 20.
    /// </summary>
    internal unsafe static void Commit([In] [Out()] ck* self)
    {
        byte flags = *(byte*)((nint)self + 20);
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                *(sbyte*)((nint)self + 20) = (sbyte)(flags | 6);
            }
            *(int*)((nint)self + 16) = 0;
            *(sbyte*)((nint)self + 20) = (sbyte)(*(byte*)((nint)self + 20) & 247);
        }
        else
        {
            *(sbyte*)((nint)self + 20) = (sbyte)(flags & 253);
        }
    }
    /// <summary>
    /// Same flag rule as Commit(cb*), with the value at 8 and the flags at 12.
    /// </summary>
    internal unsafe static void Commit([In] [Out()] cl* self)
    {
        byte flags = *(byte*)((nint)self + 12);
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                *(sbyte*)((nint)self + 12) = (sbyte)(flags | 6);
            }
            *(int*)((nint)self + 8) = 0;
            *(sbyte*)((nint)self + 12) = (sbyte)(*(byte*)((nint)self + 12) & 247);
        }
        else
        {
            *(sbyte*)((nint)self + 12) = (sbyte)(flags & 253);
        }
    }
    /// <summary>
    /// Same flag rule as Commit(cb*), with the value at 80 and the flags at 84.
    /// </summary>
    internal unsafe static void Commit([In] [Out()] cm* self)
    {
        byte flags = *(byte*)((nint)self + 84);
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                *(sbyte*)((nint)self + 84) = (sbyte)(flags | 6);
            }
            *(int*)((nint)self + 80) = 0;
            *(sbyte*)((nint)self + 84) = (sbyte)(*(byte*)((nint)self + 84) & 247);
        }
        else
        {
            *(sbyte*)((nint)self + 84) = (sbyte)(flags & 253);
        }
    }
    /// <summary>
    /// Same flag rule as Commit(cb*), with the value at 64 and the flags at 68.
    /// </summary>
    internal unsafe static void Commit([In] [Out()] cn* self)
    {
        byte flags = *(byte*)((nint)self + 68);
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                *(sbyte*)((nint)self + 68) = (sbyte)(flags | 6);
            }
            *(int*)((nint)self + 64) = 0;
            *(sbyte*)((nint)self + 68) = (sbyte)(*(byte*)((nint)self + 68) & 247);
        }
        else
        {
            *(sbyte*)((nint)self + 68) = (sbyte)(flags & 253);
        }
    }
    /// <summary>
    /// Same flag rule as Commit(cb*), with the value at 8 and the flags at 12.
    /// </summary>
    internal unsafe static void Commit([In] [Out()] co* self)
    {
        byte flags = *(byte*)((nint)self + 12);
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                *(sbyte*)((nint)self + 12) = (sbyte)(flags | 6);
            }
            *(int*)((nint)self + 8) = 0;
            *(sbyte*)((nint)self + 12) = (sbyte)(*(byte*)((nint)self + 12) & 247);
        }
        else
        {
            *(sbyte*)((nint)self + 12) = (sbyte)(flags & 253);
        }
    }
    /// <summary>
    /// Same flag rule as Commit(cb*), with the value at 8 and the flags at 12.
    /// </summary>
    internal unsafe static void Commit([In] [Out()] cp* self)
    {
        byte flags = *(byte*)((nint)self + 12);
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                *(sbyte*)((nint)self + 12) = (sbyte)(flags | 6);
            }
            *(int*)((nint)self + 8) = 0;
            *(sbyte*)((nint)self + 12) = (sbyte)(*(byte*)((nint)self + 12) & 247);
        }
        else
        {
            *(sbyte*)((nint)self + 12) = (sbyte)(flags & 253);
        }
    }
    /// <summary>
    /// Three optional fields, two doubles and an int, each start at zero with flag byte 4 right
    /// after it.
    /// </summary>
    internal unsafe static cq* ConstructCq([Out] [In()] cq* self)
    {
        *(double*)self = 0;
        *(sbyte*)((nint)self + 8) = 4;
        *(double*)((nint)self + 16) = 0;
        *(sbyte*)((nint)self + 24) = 4;
        *(int*)((nint)self + 32) = 0;
        *(sbyte*)((nint)self + 36) = 4;
        return self;
    }
    /// <summary>
    /// Count at 0x20 like CommitElements(ca*), but the entries here are 16 bytes apart and each
    /// goes to Commit(at*).
    /// </summary>
    internal unsafe static void CommitElements([In] [Out()] cq* self)
    {
        cq* item;
        uint index = 0;
        if (0u < (uint)*(int*)((nint)self + 0x20))
        {
            item = self;
            do
            {
                Commit((at*)item);
                index = index + 1;
                item = (cq*)((nint)item + 16);
            } while (index < (uint)*(int*)((nint)self + 0x20));
        }
    }
    /// <summary>
    /// Four optional fields, each a value followed by its flag byte set to 4. The float at 4 is
    /// followed by its flag at 8.
    /// </summary>
    internal unsafe static RadioBearer* ConstructRadioBearer([Out] [In()] RadioBearer* self)
    {
        *(sbyte*)self = 0;
        *(sbyte*)((nint)self + 1) = 4;
        *(sbyte*)((nint)self + 2) = 0;
        *(sbyte*)((nint)self + 2 + 1) = 4;
        *(float*)((nint)self + 4) = 0;
        *(sbyte*)((nint)self + 4 + 4) = 4;
        *(sbyte*)((nint)self + 12) = 0;
        *(sbyte*)((nint)self + 12 + 1) = 4;
        return self;
    }
    /// <summary>
    /// Returns false when bit 4 is already set. Otherwise it sets bits 4 and 2 and returns true, so
    /// the result tells whether a value was present before.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool Invalidate([In] [Out()] ax* self)
    {
        bool result;
        byte flags = *(byte*)((nint)self + 1);
        if ((flags & 4) != 0)
        {
            result = false;
        }
        else
        {
            result = true;
            *(sbyte*)((nint)self + 1) = (sbyte)(flags | 6);
        }
        return result;
    }
    /// <summary>
    /// Only the flag at 8 is set; the bytes before it are left as they were.
    /// </summary>
    internal unsafe static cs* ConstructCs([Out] [In()] cs* self)
    {
        *(sbyte*)((nint)self + 8) = 4;
        return self;
    }
    /// <summary>
    /// Four zero bytes share the single flag byte at 4.
    /// </summary>
    internal unsafe static ct* ConstructCt([Out] [In()] ct* self)
    {
        *(sbyte*)self = 0;
        *(sbyte*)((nint)self + 1) = 0;
        *(sbyte*)((nint)self + 2) = 0;
        *(sbyte*)((nint)self + 3) = 0;
        *(sbyte*)((nint)self + 4) = 4;
        return self;
    }
    /// <summary>
    /// Only the value at 100 and its flag at 104 are set; the rest is untouched.
    /// </summary>
    internal unsafe static cu* ConstructCu([Out] [In()] cu* self)
    {
        *(int*)((nint)self + 100) = 0;
        *(sbyte*)((nint)self + 104) = 4;
        return self;
    }
    /// <summary>
    /// The buffer pointer lives at offset 0. A null pointer is skipped.
    /// </summary>
    internal unsafe static void DestroyTempBuffer([In] [Out()] cv* self)
    {
        void* buffer = *(void**)self;
        if (buffer != null)
        {
            delete(buffer);
        }
    }
    /// <summary>
    /// Recursive stable sort of the GSM neighbour range using the RSSI predicate. Every offset here
    /// is in bytes.
    /// </summary>
    internal unsafe static void StableSortGsmNeighborsByRssi([In] byte* _First, [In] byte* _Last, [In] int _Count, [In] [Out()] cv* _Tempbuf, [In] [Out()] CompareInterSystemGsmNeighborByRssi _Pred)
    {
        // Ranges of up to 32 are handed straight to InsertionSortGsmNeighbors with the predicate.
        if (_Count <= 32)
        {
            CompareInterSystemGsmNeighborByRssi pred = _Pred;
            InsertionSortGsmNeighbors(_First, _Last, pred, 0);
        }
        else
        {
            // The first half takes the extra element. For example, a count of 33 gives half 17 and
            // rest 16.
            int half = (_Count + 1) / 2;
            byte* mid = (byte*)(half + (nint)_First);
            int rest;
            // Halves that fit in the temporary buffer go to SortGsmNeighborRuns; larger ones are
            // split again by recursion.
            if (half <= GetTempBufferCapacity(_Tempbuf))
            {
                SortGsmNeighborRuns(_First, mid, half, _Tempbuf, _Pred);
                rest = _Count - half;
                SortGsmNeighborRuns(mid, _Last, rest, _Tempbuf, _Pred);
            }
            else
            {
                StableSortGsmNeighborsByRssi(_First, mid, half, _Tempbuf, _Pred);
                rest = _Count - half;
                StableSortGsmNeighborsByRssi(mid, _Last, rest, _Tempbuf, _Pred);
            }
            // Both halves are passed to MergeGsmNeighborRuns with their own lengths, so half + rest
            // must equal _Count.
            MergeGsmNeighborRuns(_First, mid, _Last, half, rest, _Tempbuf, _Pred);
        }
    }
    /// <summary>
    /// InsertionSortNeighbors with the GSM predicate; the int is the unused value-type tag.
    /// </summary>
    internal unsafe static void InsertionSortGsmNeighbors([In] byte* _First, [In] byte* _Last, [In] [Out()] CompareInterSystemGsmNeighborByRssi _Pred, [In] int tag)
    {
        InsertionSortNeighbors(_First, _Last, _Pred);
    }
    /// <summary>
    /// Insertion sort of the byte range with the predicate. A byte that orders before the first one
    /// moves the whole sorted part up by one; any other is shifted down only past the bytes it
    /// orders before, so equal bytes keep their order.
    /// </summary>
    internal unsafe static void InsertionSortNeighbors<TPred>([In] byte* _First, [In] byte* _Last, [In] TPred _Pred) where TPred : unmanaged, INeighborOrder
    {
        if (_First != _Last)
        {
            byte* next = _First;
            while (++next != _Last)
            {
                byte value = *next;
                if (_Pred.Less(value, *_First))
                {
                    memmove((byte*)((nint)_First + 1), _First, (uint)((nint)next - (nint)_First));
                    *_First = value;
                }
                else
                {
                    byte* hole = next;
                    while (_Pred.Less(value, *(byte*)((nint)hole - 1)))
                    {
                        *hole = *(byte*)((nint)hole - 1);
                        hole = (byte*)((nint)hole - 1);
                    }
                    *hole = value;
                }
            }
        }
    }
    /// <summary>
    /// Ordering predicate over two byte indexes into the GSM neighbour status that the predicate
    /// points to (a 32-bit pointer, as in OrderSignalDataByCi). The signal strengths are the signed
    /// bytes of the list at +144, one per neighbour, with the count at +176 and the flags at +180;
    /// -127 is the value of an empty one. An index out of range, or any index while bit 4 of the
    /// flags is set, reads the last of the 32 slots, +175. The stronger neighbour orders first, and
    /// equal strengths are not ordered.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CompareGsmNeighborRssi([In] CompareInterSystemGsmNeighborByRssi* self, byte index1, byte index2)
    {
        byte* list = (byte*)((nint)(*(int*)self) + 144);
        sbyte* value1 = (sbyte*)((nint)list + 31);
        if (index1 < (uint)*(int*)((nint)list + 32) && (*(byte*)((nint)list + 36) & 4) == 0)
        {
            value1 = (sbyte*)((nint)list + index1);
        }
        sbyte* value2 = (sbyte*)((nint)list + 31);
        if (index2 < (uint)*(int*)((nint)list + 32) && (*(byte*)((nint)list + 36) & 4) == 0)
        {
            value2 = (sbyte*)((nint)list + index2);
        }
        return *value1 > *value2;
    }
    /// <summary>
    /// The temporary buffer holds its pointer at offset 0 (the one DestroyTempBuffer frees) and its
    /// capacity in bytes at offset 4.
    /// </summary>
    internal unsafe static int GetTempBufferCapacity([In] [Out()] cv* self)
    {
        return *(int*)((nint)self + 4);
    }
    /// <summary>
    /// SortNeighborRuns with the GSM predicate and MergeGsmNeighborRunPairs.
    /// </summary>
    internal unsafe static void SortGsmNeighborRuns([In] byte* _First, [In] byte* _Last, [In] int _Count, [In] [Out()] cv* _Tempbuf, [In] [Out()] CompareInterSystemGsmNeighborByRssi _Pred)
    {
        SortNeighborRuns(_First, _Last, _Count, _Tempbuf, _Pred, &MergeGsmNeighborRunPairs);
    }
    /// <summary>
    /// Sorts the range through the temporary buffer, which must hold _Count bytes. Runs of 32 are
    /// sorted by InsertionSortNeighbors first. Each pass then merges pairs of runs into the buffer
    /// with _Pass (MergeGsmNeighborRunPairs, MergeWcdmaNeighborRunPairs or
    /// MergeTdscdmaNeighborRunPairs, which stay typed) and pairs of the doubled runs back again, so
    /// the run length grows fourfold per pass.
    /// </summary>
    internal unsafe static void SortNeighborRuns<TPred>([In] byte* _First, [In] byte* _Last, [In] int _Count, [In] [Out()] cv* _Tempbuf, [In] TPred _Pred, delegate*<byte*, byte*, byte*, int, int, TPred, void> _Pass) where TPred : unmanaged, INeighborOrder
    {
        byte* mid = _First;
        for (int left = _Count; 32 <= left; left -= 32)
        {
            byte* next = (byte*)((nint)mid + 32);
            InsertionSortNeighbors(mid, next, _Pred);
            mid = next;
        }
        InsertionSortNeighbors(mid, _Last, _Pred);
        byte* buffer = *(byte**)_Tempbuf;
        for (int chunk = 32; chunk < _Count; chunk *= 2)
        {
            _Pass(_First, _Last, buffer, chunk, _Count, _Pred);
            chunk *= 2;
            _Pass(buffer, (byte*)((nint)buffer + _Count), _First, chunk, _Count, _Pred);
        }
    }
    /// <summary>
    /// MergeNeighborRuns with the GSM predicate.
    /// </summary>
    internal unsafe static void MergeGsmNeighborRuns([In] byte* _First, [In] byte* _Mid, [In] byte* _Last, [In] int _Count1, [In] int _Count2, [In] [Out()] cv* _Tempbuf, [In] [Out()] CompareInterSystemGsmNeighborByRssi _Pred)
    {
        MergeNeighborRuns(_First, _Mid, _Last, _Count1, _Count2, _Tempbuf, _Pred);
    }
    /// <summary>
    /// Merges the sorted runs [_First, _Mid) and [_Mid, _Last), of _Count1 and _Count2 bytes; an
    /// empty run leaves the range as it is. Two single bytes are swapped when the second orders
    /// first. Otherwise a left run no longer than
    /// the right one that fits the buffer is copied out and merged forwards by
    /// MergeNeighborRunsInto; else a right run that fits is copied out and merged backwards from
    /// _Last. When neither fits, the longer run is cut in half, the other is cut where that middle
    /// byte belongs, the two inner parts are swapped by RotateBytes and each half is merged again.
    /// On ties the left run's byte stays first.
    /// </summary>
    internal unsafe static void MergeNeighborRuns<TPred>([In] byte* _First, [In] byte* _Mid, [In] byte* _Last, [In] int _Count1, [In] int _Count2, [In] [Out()] cv* _Tempbuf, [In] TPred _Pred) where TPred : unmanaged, INeighborOrder
    {
        byte* buffer = *(byte**)_Tempbuf;
        if (_Count1 == 0 || _Count2 == 0)
        {
            // An empty run leaves nothing to merge.
        }
        else if (_Count1 + _Count2 == 2)
        {
            if (_Pred.Less(*_Mid, *_First))
            {
                SwapByte(_First, _Mid);
            }
        }
        else if (_Count1 <= _Count2 && _Count1 <= GetTempBufferCapacity(_Tempbuf))
        {
            memmove(buffer, _First, (uint)_Count1);
            MergeNeighborRunsInto(buffer, (byte*)((nint)buffer + _Count1), _Mid, _Last, _First, _Pred);
        }
        else if (_Count2 <= GetTempBufferCapacity(_Tempbuf))
        {
            memmove(buffer, _Mid, (uint)_Count2);
            byte* last1 = _Mid;
            byte* last2 = (byte*)((nint)buffer + _Count2);
            byte* dest = _Last;
            // The right byte goes last unless it orders before the left one, so ties stay stable.
            while (_First != last1 && buffer != last2)
            {
                dest = (byte*)((nint)dest - 1);
                if (_Pred.Less(*(byte*)((nint)last2 - 1), *(byte*)((nint)last1 - 1)))
                {
                    last1 = (byte*)((nint)last1 - 1);
                    *dest = *last1;
                }
                else
                {
                    last2 = (byte*)((nint)last2 - 1);
                    *dest = *last2;
                }
            }
            // Bytes left in the buffer go just before dest; bytes left of the left run are
            // already in place.
            uint rest = (uint)((nint)last2 - (nint)buffer);
            memmove((byte*)((nint)dest - (nint)rest), buffer, rest);
        }
        else
        {
            byte* firstn;
            byte* lastn;
            int count1n;
            int count2n;
            byte* low;
            int length;
            if (_Count2 < _Count1)
            {
                // Left half at its middle; the right run is cut before the first byte that does
                // not order before it.
                count1n = _Count1 / 2;
                firstn = (byte*)((nint)_First + count1n);
                low = _Mid;
                length = _Count2;
                while (0 < length)
                {
                    int half = length / 2;
                    if (_Pred.Less(*(byte*)((nint)low + half), *firstn))
                    {
                        low = (byte*)((nint)low + half + 1);
                        length -= half + 1;
                    }
                    else
                    {
                        length = half;
                    }
                }
                lastn = low;
                count2n = (int)((nint)lastn - (nint)_Mid);
            }
            else
            {
                // Right half at its middle; the left run is cut before the first byte that the
                // middle byte orders before.
                count2n = _Count2 / 2;
                lastn = (byte*)((nint)_Mid + count2n);
                low = _First;
                length = _Count1;
                while (0 < length)
                {
                    int half = length / 2;
                    if (!_Pred.Less(*lastn, *(byte*)((nint)low + half)))
                    {
                        low = (byte*)((nint)low + half + 1);
                        length -= half + 1;
                    }
                    else
                    {
                        length = half;
                    }
                }
                firstn = low;
                count1n = (int)((nint)firstn - (nint)_First);
            }
            byte* midn = RotateBytes(firstn, _Mid, lastn);
            MergeNeighborRuns(_First, firstn, midn, count1n, count2n, _Tempbuf, _Pred);
            MergeNeighborRuns(midn, lastn, _Last, _Count1 - count1n, _Count2 - count2n, _Tempbuf, _Pred);
        }
    }
    /// <summary>
    /// Same scheme as StableSortGsmNeighborsByRssi for WCDMA neighbours compared by RSCP, using
    /// InsertionSortWcdmaNeighbors, SortWcdmaNeighborRuns and MergeWcdmaNeighborRuns.
    /// </summary>
    internal unsafe static void StableSortWcdmaNeighborsByRscp([In] byte* _First, [In] byte* _Last, [In] int _Count, [In] [Out()] cv* _Tempbuf, [In] [Out()] CompareInterSystemWcdmaNeighborByRscp _Pred)
    {
        if (_Count <= 32)
        {
            CompareInterSystemWcdmaNeighborByRscp pred = _Pred;
            InsertionSortWcdmaNeighbors(_First, _Last, pred, 0);
        }
        else
        {
            int half = (_Count + 1) / 2;
            byte* mid = (byte*)(half + (nint)_First);
            int rest;
            if (half <= GetTempBufferCapacity(_Tempbuf))
            {
                SortWcdmaNeighborRuns(_First, mid, half, _Tempbuf, _Pred);
                rest = _Count - half;
                SortWcdmaNeighborRuns(mid, _Last, rest, _Tempbuf, _Pred);
            }
            else
            {
                StableSortWcdmaNeighborsByRscp(_First, mid, half, _Tempbuf, _Pred);
                rest = _Count - half;
                StableSortWcdmaNeighborsByRscp(mid, _Last, rest, _Tempbuf, _Pred);
            }
            MergeWcdmaNeighborRuns(_First, mid, _Last, half, rest, _Tempbuf, _Pred);
        }
    }
    /// <summary>
    /// InsertionSortNeighbors with the WCDMA predicate; the int is the unused value-type tag.
    /// </summary>
    internal unsafe static void InsertionSortWcdmaNeighbors([In] byte* _First, [In] byte* _Last, [In] [Out()] CompareInterSystemWcdmaNeighborByRscp _Pred, [In] int tag)
    {
        InsertionSortNeighbors(_First, _Last, _Pred);
    }
    /// <summary>
    /// Ordering predicate over two byte indexes into the WCDMA neighbour status that the predicate
    /// points to. The RSCPs are the float/flag pairs of the list at +216, 8 bytes apart, with the
    /// count at +344 and the flags at +348; an index out of range, or any index while bit 4 of
    /// those flags is set, reads the last of the 16 slots, +336. As in CompareStatusArrayValues, a
    /// present RSCP orders before an absent one and the larger of two present ones orders first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CompareWcdmaNeighborRscp([In] CompareInterSystemWcdmaNeighborByRscp* self, byte index1, byte index2)
    {
        return CompareRscpList((byte*)((nint)(*(int*)self) + 216), index1, index2);
    }
    /// <summary>
    /// The RSCP order of the two indexes in a list of 16 float/flag pairs (count at +128, flags at
    /// +132) that CompareWcdmaNeighborRscp and CompareTdscdmaNeighborRscp describe.
    /// </summary>
    internal unsafe static bool CompareRscpList(byte* list, byte index1, byte index2)
    {
        byte* value1 = (byte*)((nint)list + 120);
        if (index1 < (uint)*(int*)((nint)list + 128) && (*(byte*)((nint)list + 132) & 4) == 0)
        {
            value1 = (byte*)((nint)list + index1 * 8);
        }
        byte* value2 = (byte*)((nint)list + 120);
        if (index2 < (uint)*(int*)((nint)list + 128) && (*(byte*)((nint)list + 132) & 4) == 0)
        {
            value2 = (byte*)((nint)list + index2 * 8);
        }
        return CompareStatusArrayValues(null, (al*)value1, (al*)value2);
    }
    /// <summary>
    /// SortNeighborRuns with the WCDMA predicate and MergeWcdmaNeighborRunPairs.
    /// </summary>
    internal unsafe static void SortWcdmaNeighborRuns([In] byte* _First, [In] byte* _Last, [In] int _Count, [In] [Out()] cv* _Tempbuf, [In] [Out()] CompareInterSystemWcdmaNeighborByRscp _Pred)
    {
        SortNeighborRuns(_First, _Last, _Count, _Tempbuf, _Pred, &MergeWcdmaNeighborRunPairs);
    }
    /// <summary>
    /// MergeNeighborRuns with the WCDMA predicate.
    /// </summary>
    internal unsafe static void MergeWcdmaNeighborRuns([In] byte* _First, [In] byte* _Mid, [In] byte* _Last, [In] int _Count1, [In] int _Count2, [In] [Out()] cv* _Tempbuf, [In] [Out()] CompareInterSystemWcdmaNeighborByRscp _Pred)
    {
        MergeNeighborRuns(_First, _Mid, _Last, _Count1, _Count2, _Tempbuf, _Pred);
    }
    /// <summary>
    /// Same scheme as StableSortGsmNeighborsByRssi for TD-SCDMA neighbours compared by RSCP, using
    /// InsertionSortTdscdmaNeighbors, SortTdscdmaNeighborRuns and MergeTdscdmaNeighborRuns.
    /// </summary>
    internal unsafe static void StableSortTdscdmaNeighborsByRscp([In] byte* _First, [In] byte* _Last, [In] int _Count, [In] [Out()] cv* _Tempbuf, [In] [Out()] CompareInterSystemTdscdmaNeighborByRscp _Pred)
    {
        if (_Count <= 32)
        {
            CompareInterSystemTdscdmaNeighborByRscp pred = _Pred;
            InsertionSortTdscdmaNeighbors(_First, _Last, pred, 0);
        }
        else
        {
            int half = (_Count + 1) / 2;
            byte* mid = (byte*)(half + (nint)_First);
            int rest;
            if (half <= GetTempBufferCapacity(_Tempbuf))
            {
                SortTdscdmaNeighborRuns(_First, mid, half, _Tempbuf, _Pred);
                rest = _Count - half;
                SortTdscdmaNeighborRuns(mid, _Last, rest, _Tempbuf, _Pred);
            }
            else
            {
                StableSortTdscdmaNeighborsByRscp(_First, mid, half, _Tempbuf, _Pred);
                rest = _Count - half;
                StableSortTdscdmaNeighborsByRscp(mid, _Last, rest, _Tempbuf, _Pred);
            }
            MergeTdscdmaNeighborRuns(_First, mid, _Last, half, rest, _Tempbuf, _Pred);
        }
    }
    /// <summary>
    /// InsertionSortNeighbors with the TD-SCDMA predicate; the int is the unused value-type tag.
    /// </summary>
    internal unsafe static void InsertionSortTdscdmaNeighbors([In] byte* _First, [In] byte* _Last, [In] [Out()] CompareInterSystemTdscdmaNeighborByRscp _Pred, [In] int tag)
    {
        InsertionSortNeighbors(_First, _Last, _Pred);
    }
    /// <summary>
    /// Same predicate as CompareWcdmaNeighborRscp for the TD-SCDMA neighbour status, whose RSCP
    /// list is the third of its three lists, at +336 (count at +464, flags at +468).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CompareTdscdmaNeighborRscp([In] CompareInterSystemTdscdmaNeighborByRscp* self, byte index1, byte index2)
    {
        return CompareRscpList((byte*)((nint)(*(int*)self) + 336), index1, index2);
    }
    /// <summary>
    /// SortNeighborRuns with the TD-SCDMA predicate and MergeTdscdmaNeighborRunPairs.
    /// </summary>
    internal unsafe static void SortTdscdmaNeighborRuns([In] byte* _First, [In] byte* _Last, [In] int _Count, [In] [Out()] cv* _Tempbuf, [In] [Out()] CompareInterSystemTdscdmaNeighborByRscp _Pred)
    {
        SortNeighborRuns(_First, _Last, _Count, _Tempbuf, _Pred, &MergeTdscdmaNeighborRunPairs);
    }
    /// <summary>
    /// MergeNeighborRuns with the TD-SCDMA predicate.
    /// </summary>
    internal unsafe static void MergeTdscdmaNeighborRuns([In] byte* _First, [In] byte* _Mid, [In] byte* _Last, [In] int _Count1, [In] int _Count2, [In] [Out()] cv* _Tempbuf, [In] [Out()] CompareInterSystemTdscdmaNeighborByRscp _Pred)
    {
        MergeNeighborRuns(_First, _Mid, _Last, _Count1, _Count2, _Tempbuf, _Pred);
    }
    /// <summary>
    /// One pass over runs of length _Chunk. Each adjacent pair of runs goes to
    /// MergeGsmNeighborRunsInto, and _Dest moves to whatever MergeGsmNeighborRunsInto returns. For
    /// example, chunk 4 and count 11 handle one pair and leave 3; count 14 leaves 6.
    /// </summary>
    internal unsafe static void MergeGsmNeighborRunPairs([In] byte* _First, [In] byte* _Last, [In] [Out()] byte* _Dest, [In] int _Chunk, [In] int _Count, [In] [Out()] CompareInterSystemGsmNeighborByRssi _Pred)
    {
        int doubleChunk = _Chunk << 1;
        byte* end;

        if (doubleChunk <= _Count)
        {
            byte* mid;
            do
            {
                mid = (byte*)((nint)_First + _Chunk);
                end = (byte*)((nint)mid + _Chunk);
                _Dest = MergeGsmNeighborRunsInto(_First, mid, mid, end, _Dest, _Pred);
                _First = end;
                _Count -= doubleChunk;
            } while (_Count >= doubleChunk);
        }
        // A tail no longer than one chunk has no partner and is copied as it is. Anything longer
        // is one full chunk plus a shorter run.
        if (_Count <= _Chunk)
        {
            memmove(_Dest, _First, (uint)((nint)_Last - (nint)_First));
        }
        else
        {
            end = (byte*)((nint)_First + _Chunk);
            MergeGsmNeighborRunsInto(_First, end, end, _Last, _Dest, _Pred);
        }
    }
    /// <summary>
    /// MergeNeighborRunsInto with the GSM predicate.
    /// </summary>
    internal unsafe static byte* MergeGsmNeighborRunsInto([In] byte* _First1, [In] byte* _Last1, [In] byte* _First2, [In] byte* _Last2, [In] [Out()] byte* _Dest, [In] [Out()] CompareInterSystemGsmNeighborByRssi _Pred)
    {
        return MergeNeighborRunsInto(_First1, _Last1, _First2, _Last2, _Dest, _Pred);
    }
    /// <summary>
    /// Merges two sorted byte runs into _Dest and returns the end of what was written. A byte of
    /// the second run is taken first only when it orders before the first run's byte, so ties keep
    /// the first run in front. What is left of either run is copied as it is.
    /// </summary>
    internal unsafe static byte* MergeNeighborRunsInto<TPred>([In] byte* _First1, [In] byte* _Last1, [In] byte* _First2, [In] byte* _Last2, [In] [Out()] byte* _Dest, [In] TPred _Pred) where TPred : unmanaged, INeighborOrder
    {
        for (; _First1 != _Last1 && _First2 != _Last2; _Dest = (byte*)((nint)_Dest + 1))
        {
            if (_Pred.Less(*_First2, *_First1))
            {
                *_Dest = *_First2;
                _First2 = (byte*)((nint)_First2 + 1);
            }
            else
            {
                *_Dest = *_First1;
                _First1 = (byte*)((nint)_First1 + 1);
            }
        }
        uint rest1 = (uint)((nint)_Last1 - (nint)_First1);
        memmove(_Dest, _First1, rest1);
        _Dest = (byte*)((nint)_Dest + (nint)rest1);
        uint rest2 = (uint)((nint)_Last2 - (nint)_First2);
        memmove(_Dest, _First2, rest2);
        return (byte*)((nint)_Dest + (nint)rest2);
    }
    /// <summary>
    /// Same pass as MergeGsmNeighborRunPairs, using MergeWcdmaNeighborRunsInto.
    /// </summary>
    internal unsafe static void MergeWcdmaNeighborRunPairs([In] byte* _First, [In] byte* _Last, [In] [Out()] byte* _Dest, [In] int _Chunk, [In] int _Count, [In] [Out()] CompareInterSystemWcdmaNeighborByRscp _Pred)
    {
        int doubleChunk = _Chunk << 1;
        byte* end;

        if (doubleChunk <= _Count)
        {
            byte* mid;
            do
            {
                mid = (byte*)((nint)_First + _Chunk);
                end = (byte*)((nint)mid + _Chunk);
                _Dest = MergeWcdmaNeighborRunsInto(_First, mid, mid, end, _Dest, _Pred);
                _First = end;
                _Count -= doubleChunk;
            } while (_Count >= doubleChunk);
        }
        if (_Count <= _Chunk)
        {
            memmove(_Dest, _First, (uint)((nint)_Last - (nint)_First));
        }
        else
        {
            end = (byte*)((nint)_First + _Chunk);
            MergeWcdmaNeighborRunsInto(_First, end, end, _Last, _Dest, _Pred);
        }
    }
    /// <summary>
    /// MergeNeighborRunsInto with the WCDMA predicate.
    /// </summary>
    internal unsafe static byte* MergeWcdmaNeighborRunsInto([In] byte* _First1, [In] byte* _Last1, [In] byte* _First2, [In] byte* _Last2, [In] [Out()] byte* _Dest, [In] [Out()] CompareInterSystemWcdmaNeighborByRscp _Pred)
    {
        return MergeNeighborRunsInto(_First1, _Last1, _First2, _Last2, _Dest, _Pred);
    }
    /// <summary>
    /// Same pass as MergeGsmNeighborRunPairs, using MergeTdscdmaNeighborRunsInto.
    /// </summary>
    internal unsafe static void MergeTdscdmaNeighborRunPairs([In] byte* _First, [In] byte* _Last, [In] [Out()] byte* _Dest, [In] int _Chunk, [In] int _Count, [In] [Out()] CompareInterSystemTdscdmaNeighborByRscp _Pred)
    {
        int doubleChunk = _Chunk << 1;
        byte* end;

        if (doubleChunk <= _Count)
        {
            byte* mid;
            do
            {
                mid = (byte*)((nint)_First + _Chunk);
                end = (byte*)((nint)mid + _Chunk);
                _Dest = MergeTdscdmaNeighborRunsInto(_First, mid, mid, end, _Dest, _Pred);
                _First = end;
                _Count -= doubleChunk;
            } while (_Count >= doubleChunk);
        }
        if (_Count <= _Chunk)
        {
            memmove(_Dest, _First, (uint)((nint)_Last - (nint)_First));
        }
        else
        {
            end = (byte*)((nint)_First + _Chunk);
            MergeTdscdmaNeighborRunsInto(_First, end, end, _Last, _Dest, _Pred);
        }
    }
    /// <summary>
    /// MergeNeighborRunsInto with the TD-SCDMA predicate.
    /// </summary>
    internal unsafe static byte* MergeTdscdmaNeighborRunsInto([In] byte* _First1, [In] byte* _Last1, [In] byte* _First2, [In] byte* _Last2, [In] [Out()] byte* _Dest, [In] [Out()] CompareInterSystemTdscdmaNeighborByRscp _Pred)
    {
        return MergeNeighborRunsInto(_First1, _Last1, _First2, _Last2, _Dest, _Pred);
    }
    /// <summary>
    /// Swaps exactly one byte.
    /// </summary>
    internal unsafe static void SwapByte([In] [Out()] byte* _Left, [In] [Out()] byte* _Right)
    {
        byte temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }
    /// <summary>
    /// Returns the position where the byte at _First ends up: _First + (_Last - _Mid). With offsets
    /// 0, 3 and 10 that is 7. If _First == _Mid it is _Last, and if _Mid == _Last it is _First.
    /// </summary>
    internal unsafe static byte* RotateBytes([In] byte* _First, [In] byte* _Mid, [In] byte* _Last)
    {
        // An empty side leaves nothing to move, so RotateByteCycles is not called.
        if (_First != _Mid && _Mid != _Last)
        {
            RotateByteCycles(_First, _Mid, _Last, 0, 0);
        }
        return (byte*)((nint)_First - (nint)_Mid + (nint)_Last);
    }
    /// <summary>
    /// Rotates [_First, _Last) in place so that _Mid becomes the first byte, with no buffer. The
    /// bytes fall into as many cycles as the greatest common divisor of the shift and the length,
    /// and each cycle is moved round by the shift. The two ints are the unused type tags.
    /// </summary>
    internal unsafe static void RotateByteCycles([In] byte* _First, [In] byte* _Mid, [In] byte* _Last, [In] int distanceTag, [In] int valueTag)
    {
        int shift = (int)((nint)_Mid - (nint)_First);
        int length = (int)((nint)_Last - (nint)_First);
        int count = length;
        for (int factor = shift; factor != 0; )
        {
            int remainder = count % factor;
            count = factor;
            factor = remainder;
        }
        if (count < length)
        {
            for (; 0 < count; count--)
            {
                byte* hole = (byte*)((nint)_First + count);
                byte* next = hole;
                byte holeValue = *hole;
                byte* next1 = (byte*)((nint)next + shift) == _Last ? _First : (byte*)((nint)next + shift);
                while (next1 != hole)
                {
                    *next = *next1;
                    next = next1;
                    next1 = shift < (int)((nint)_Last - (nint)next1) ? (byte*)((nint)next1 + shift) : (byte*)((nint)_First + (shift - (int)((nint)_Last - (nint)next1)));
                }
                *next = holeValue;
            }
        }
    }
    /// <summary>
    /// Copies the range so that it ends at _Dest and returns its new start. For example, 5 bytes
    /// with _Dest at 20 start at 15. memmove keeps this correct when source and destination
    /// overlap.
    /// </summary>
    internal unsafe static byte* CopyBytesBackward([In] byte* _First, [In] byte* _Last, [In] [Out()] byte* _Dest, [In, Out()] _Scalar_ptr_iterator_tag tag)
    {
        int length = (int)((nint)_Last - (nint)_First);
        byte* start = _Dest - length;
        memmove(start, _First, (uint)length);
        return start;
    }
    internal unsafe static void ahj([In] [Out()] dw* A_0)
    {
    }
    /// <summary>
    /// Assigning an object to itself is skipped, so AssignChars never reads from the object it is
    /// writing into.
    /// </summary>
    internal unsafe static ap* CopyAssignString([Out] [In()] ap* self, [In] [Out()] ap* _Right)
    {
        if (self != _Right)
        {
            AssignChars(self, _Right, 0u, 0xFFFFFFFFu);
        }
        return self;
    }
    /// <summary>
    /// Assigns at most _Count characters of _Right, from _Roff on, so 0xFFFFFFFF takes the rest.
    /// The characters sit in the object itself while the field at 20 is below 16, else behind
    /// the pointer at 0 (as in MoveString), and go through the sbyte* overload of AssignChars.
    /// </summary>
    internal unsafe static void AssignChars([Out] [In()] ap* self, [In] [Out()] ap* _Right, uint _Roff, uint _Count)
    {
        uint length = *(uint*)((nint)_Right + 16) - _Roff;
        if (_Count < length)
        {
            length = _Count;
        }
        sbyte* text = *(uint*)((nint)_Right + 20) < 16 ? (sbyte*)_Right : *(sbyte**)_Right;
        AssignChars(self, (sbyte*)((nint)text + (nint)_Roff), length);
    }
    /// <summary>
    /// Returns the same stream so calls can be chained.
    /// </summary>
    internal unsafe static ios_base* SetHexFormat([In, Out()] ios_base* _Iosbase)
    {
        SetFlags(_Iosbase, 2048, 3584);
        return _Iosbase;
    }
    /// <summary>
    /// Builds the object from a zero-terminated string.
    /// </summary>
    internal unsafe static ap* ConstructString([In] [Out()] ap* self, [In] [Out()] sbyte* _Ptr)
    {
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        // The fields at 16 and 20 are zeroed before TidyString runs on the object.
        TidyString(self, false, 0u);
        uint length;
        // An empty string gives length 0 without scanning.
        if (*_Ptr == 0)
        {
            length = 0;
        }
        else
        {
            // The scan can start one past _Ptr because the first byte is already known to be
            // non-zero. The length excludes the terminator, so "abc" gives 3.
            sbyte* end = _Ptr;
            do
            {
                end = (sbyte*)((nint)end + 1);
            } while (*end != 0);
            length = (uint)((nint)end - (nint)_Ptr);
        }
        AssignChars(self, _Ptr, length);
        return self;
    }
    /// <summary>
    /// Assigns _Count bytes from _Ptr. The text lives in the 16-byte buffer at 0 while the
    /// capacity at 20 is below 16, else in the block whose address is at 0; the size is at 16 and
    /// a zero byte follows the text. A count above the capacity gets a new block of capacity
    /// _Count | 15, or one and a half times the old capacity when that is more; the old block is
    /// freed through TidyString after the bytes are copied. memmove keeps a source inside the
    /// object right.
    /// </summary>
    internal unsafe static void AssignChars([In] [Out()] ap* self, [In] sbyte* _Ptr, uint _Count)
    {
        uint capacity = *(uint*)((nint)self + 20);
        if (capacity < _Count)
        {
            uint newCapacity = _Count | 15;
            if (capacity / 2 > newCapacity / 3)
            {
                newCapacity = capacity + capacity / 2;
            }
            sbyte* buffer = (sbyte*)@new(newCapacity + 1);
            memmove(buffer, _Ptr, _Count);
            TidyString(self, true, 0u);
            *(sbyte**)self = buffer;
            *(int*)((nint)self + 20) = (int)newCapacity;
        }
        else
        {
            sbyte* text = capacity < 16 ? (sbyte*)self : *(sbyte**)self;
            memmove(text, _Ptr, _Count);
        }
        *(int*)((nint)self + 16) = (int)_Count;
        sbyte* data = *(uint*)((nint)self + 20) < 16 ? (sbyte*)self : *(sbyte**)self;
        data[_Count] = 0;
    }
    /// <summary>
    /// Puts the object back in its small-buffer state with _Newsize bytes. With _Built set and a
    /// capacity at 20 of 16 or more, the first _Newsize bytes of the block are moved into the
    /// buffer at 0 and the block is freed; with _Built clear the fields are only set, so a
    /// half-built object (fields at 16 and 20 zeroed) or a moved-from one is never freed. The
    /// capacity becomes 15, the size _Newsize, and a zero byte ends the text.
    /// </summary>
    internal unsafe static void TidyString([In] [Out()] ap* self, [MarshalAs(UnmanagedType.U1)] bool _Built, uint _Newsize)
    {
        if (_Built && *(uint*)((nint)self + 20) >= 16)
        {
            sbyte* block = *(sbyte**)self;
            if (_Newsize > 0)
            {
                memmove(self, block, _Newsize);
            }
            delete((void*)block);
        }
        *(int*)((nint)self + 20) = 15;
        *(int*)((nint)self + 16) = (int)_Newsize;
        *((sbyte*)self + _Newsize) = 0;
    }
    /// <summary>
    /// Moves _Right into self and then resets _Right through TidyString.
    /// </summary>
    internal unsafe static void MoveString([In] [Out()] ap* self, [In] [Out()] ap* _Right)
    {
        // When the field at 20 is below 16, the bytes are copied directly: the count at 16 plus
        // one, so 5 gives 6 bytes. The +1 wraps to 0, and nothing is copied, only when the count
        // is 0xFFFFFFFF.
        if (*(uint*)((nint)_Right + 20) < 16)
        {
            uint size = *(uint*)((nint)_Right + 16) + 1;
            if (size != 0)
            {
                memmove(self, _Right, size);
            }
        }
        else
        {
            // From 16 up, only the first word is taken over, and _Right's copy of it is zeroed
            // afterwards.
            sbyte** buffer = (sbyte**)self;
            bool constructed = false;
            try
            {
                if (self != null)
                {
                    *(int*)self = *(int*)_Right;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)buffer, (void*)self);
                }
            }
            *(int*)_Right = 0;
        }
        *(int*)((nint)self + 16) = *(int*)((nint)_Right + 16);
        *(int*)((nint)self + 20) = *(int*)((nint)_Right + 20);
        // Runs after the fields at 16 and 20 have been copied from _Right.
        TidyString(_Right, false, 0u);
    }
    internal unsafe static void delete([In] [Out()] void* A_0, [In] [Out()] void* A_1)
    {
    }

    /// <summary>
    /// Empty object: both fields are zeroed before TidyString.
    /// </summary>
    internal unsafe static ap* ConstructString([In] [Out()] ap* self)
    {
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        TidyString(self, false, 0u);
        return self;
    }
    internal unsafe static void DestroyString([In] [Out()] ap* self)
	{
		TidyString(self, true, 0u);
	}
    
    /// <summary>
    /// Optional byte read. The result stays 0 with flag 4 unless source bit 4 is clear. The int is
    /// truncated to a signed byte (300 becomes 44), and the whole source flag byte is copied.
    /// </summary>
    internal unsafe static ak* aib([In] MainStatus* self, ak* result)
    {
        *(sbyte*)result = 0;
        *(sbyte*)((nint)result + 1) = 4;
        byte flag = *(byte*)((nint)self + 12252);
        if ((flag & 4) == 0)
        {
            *(sbyte*)result = (sbyte)(*(int*)((nint)self + 12248));
            *(byte*)((nint)result + 1) = flag;
        }
        return result;
    }
    /// <summary>
    /// Same as aib, with the value at 14004 and the flags at 14008.
    /// </summary>
    internal unsafe static ak* aio([In] MainStatus* self, ak* result)
    {
        *(sbyte*)result = 0;
        *(sbyte*)((nint)result + 1) = 4;
        byte flag = *(byte*)((nint)self + 14008);
        if ((flag & 4) == 0)
        {
            *(sbyte*)result = (sbyte)(*(int*)((nint)self + 14004));
            *(byte*)((nint)result + 1) = flag;
        }
        return result;
    }
    /// <summary>
    /// Low 8 bits of the int at 10432. For example, 0x1234 gives 0x34.
    /// </summary>
    internal unsafe static az* ajz([In] MainStatus* self, az* result)
    {
        *(int*)result = 0;
        *(sbyte*)((nint)result + 4) = 4;
        byte flag = *(byte*)((nint)self + 10436);
        if ((flag & 4) == 0)
        {
            *(int*)result = *(int*)((nint)self + 10432) & 255;
            *(byte*)((nint)result + 4) = flag;
        }
        return result;
    }
    /// <summary>
    /// Same int as ajz, shifted right by 8 with its sign kept. For example, 0x1234 gives 0x12.
    /// </summary>
    internal unsafe static az* akb([In] MainStatus* self, az* result)
    {
        *(int*)result = 0;
        *(sbyte*)((nint)result + 4) = 4;
        byte flag = *(byte*)((nint)self + 10436);
        if ((flag & 4) == 0)
        {
            *(int*)result = *(int*)((nint)self + 10432) >> 8;
            *(byte*)((nint)result + 4) = flag;
        }
        return result;
    }
    internal unsafe static ios_base* SetUppercaseFormat([In, Out()] ios_base* _Iosbase)
    {
        SetFlags(_Iosbase, 4);
        return _Iosbase;
    }
    /// <summary>
    /// Copied with no bit 4 check, so an absent source gives an absent result.
    /// </summary>
    internal unsafe static ak* GetRlcFirstBearerCount([In] MainStatus* self, ak* result)
    {
        *(sbyte*)result = (sbyte)(*(int*)((nint)self + 10952));
        *(byte*)((nint)result + 1) = *(byte*)((nint)self + 10956);
        return result;
    }
    /// <summary>
    /// Same as GetRlcFirstBearerCount, with the value at 11320 and the flags at 11324.
    /// </summary>
    internal unsafe static ak* GetRlcSecondBearerCount([In] MainStatus* self, ak* result)
    {
        *(sbyte*)result = (sbyte)(*(int*)((nint)self + 11320));
        *(byte*)((nint)result + 1) = *(byte*)((nint)self + 11324);
        return result;
    }
    /// <summary>
    /// Reads entry index, stored 4 bytes apart with 2 bytes used. The result flag is the list's
    /// flag at 14084.
    /// </summary>
    internal unsafe static aw* ale([In] MainStatus* self, aw* result, uint index)
    {
        *(short*)result = 0;
        *(sbyte*)((nint)result + 2) = 4;
        byte flag = *(byte*)((nint)self + 14084);
        // The index must be below the count at 14080, and bit 4 of the list flag must be clear.
        if ((flag & 4) == 0 && (uint)*(int*)((nint)self + 14080) > index)
        {
            byte flag2 = flag;
            var array = (MainStatus*)((nint)self + 14048);
            aw* element;
            // 14048 + 32 = 14080 and 14048 + 36 = 14084, so this test reads the same count and
            // flag as the outer one.
            if (index < (uint)*(int*)((nint)array + 32)
                && (*(byte*)((nint)array + 36) & 4) == 0)
            {
                element = (aw*)((nint)array + (int)(index * 4u));
            }
            else
            {
                // The fallback slot at 28 sits directly before the count.
                element = (aw*)((nint)array + 28);
            }
            *(ushort*)result = *(ushort*)element;
            *(byte*)((nint)result + 2) = flag2;
        }
        return result;
    }
    /// <summary>
    /// Returns the entry count at 14080 as an optional byte, truncated like aib.
    /// </summary>
    internal unsafe static ak* alf([In] MainStatus* self, ak* result)
    {
        *(sbyte*)result = 0;
        *(sbyte*)((nint)result + 1) = 4;
        byte flag = *(byte*)((nint)self + 14084);
        if ((flag & 4) == 0)
        {
            *(sbyte*)result = (sbyte)(*(int*)((nint)self + 14080));
            *(byte*)((nint)result + 1) = flag;
        }
        return result;
    }
    /// <summary>
    /// Same as ale for 1-byte entries spaced 2 apart from 14088. Here 14088 + 16 and + 20 match the
    /// outer count and flag, and the fallback at 14 sits before the count.
    /// </summary>
    internal unsafe static ak* alh([In] MainStatus* self, ak* result, uint index)
    {
        *(sbyte*)result = 0;
        *(sbyte*)((nint)result + 1) = 4;
        byte flag = *(byte*)((nint)self + 14108);
        if ((flag & 4) == 0 && (uint)*(int*)((nint)self + 14104) > index)
        {
            byte flag2 = flag;
            var array = (MainStatus*)((nint)self + 14088);
            ak* element;
            if (index < (uint)*(int*)((nint)array + 16)
                && (*(byte*)((nint)array + 20) & 4) == 0)
            {
                element = (ak*)((nint)array + (int)(index * 2u));
            }
            else
            {
                element = (ak*)((nint)array + 14);
            }
            *(byte*)result = *(byte*)element;
            *(byte*)((nint)result + 1) = flag2;
        }
        return result;
    }
    /// <summary>
    /// Count of the alh list as an optional byte.
    /// </summary>
    internal unsafe static ak* ali([In] MainStatus* self, ak* result)
    {
        *(sbyte*)result = 0;
        *(sbyte*)((nint)result + 1) = 4;
        byte flag = *(byte*)((nint)self + 14108);
        if ((flag & 4) == 0)
        {
            *(sbyte*)result = (sbyte)(*(int*)((nint)self + 14104));
            *(byte*)((nint)result + 1) = flag;
        }
        return result;
    }
    /// <summary>
    /// Same as alh, starting at 14112, with the count at 14128 and the flags at 14132.
    /// </summary>
    internal unsafe static ak* alk([In] MainStatus* self, ak* result, uint index)
    {
        *(sbyte*)result = 0;
        *(sbyte*)((nint)result + 1) = 4;
        byte flag = *(byte*)((nint)self + 14132);
        if ((flag & 4) == 0 && (uint)*(int*)((nint)self + 14128) > index)
        {
            byte flag2 = flag;
            var array = (MainStatus*)((nint)self + 14112);
            ak* element;
            if (index < (uint)*(int*)((nint)array + 16)
                && (*(byte*)((nint)array + 20) & 4) == 0)
            {
                element = (ak*)((nint)array + (int)(index * 2u));
            }
            else
            {
                element = (ak*)((nint)array + 14);
            }
            *(byte*)result = *(byte*)element;
            *(byte*)((nint)result + 1) = flag2;
        }
        return result;
    }
    /// <summary>
    /// Count of the alk list as an optional byte.
    /// </summary>
    internal unsafe static ak* all([In] MainStatus* self, ak* result)
    {
        *(sbyte*)result = 0;
        *(sbyte*)((nint)result + 1) = 4;
        byte flag = *(byte*)((nint)self + 14132);
        if ((flag & 4) == 0)
        {
            *(sbyte*)result = (sbyte)(*(int*)((nint)self + 14128));
            *(byte*)((nint)result + 1) = flag;
        }
        return result;
    }
    /// <summary>
    /// Same as alh, starting at 14144, with the count at + 32, the flags at + 36 and the fallback
    /// at 30.
    /// </summary>
    internal unsafe static ak* aly([In] MainStatus* self, ak* result, uint index)
    {
        *(sbyte*)result = 0;
        *(sbyte*)((nint)result + 1) = 4;
        byte flag = *(byte*)((nint)self + 14180);
        if ((flag & 4) == 0 && (uint)*(int*)((nint)self + 14176) > index)
        {
            byte flag2 = flag;
            var array = (MainStatus*)((nint)self + 14144);
            ak* element;
            if (index < (uint)*(int*)((nint)array + 32)
                && (*(byte*)((nint)array + 36) & 4) == 0)
            {
                element = (ak*)((nint)array + (int)(index * 2u));
            }
            else
            {
                element = (ak*)((nint)array + 30);
            }
            *(byte*)result = *(byte*)element;
            *(byte*)((nint)result + 1) = flag2;
        }
        return result;
    }
    /// <summary>
    /// Count of the aly list as an optional byte.
    /// </summary>
    internal unsafe static ak* alz([In] MainStatus* self, ak* result)
    {
        *(sbyte*)result = 0;
        *(sbyte*)((nint)result + 1) = 4;
        byte flag = *(byte*)((nint)self + 14180);
        if ((flag & 4) == 0)
        {
            *(sbyte*)result = (sbyte)(*(int*)((nint)self + 14176));
            *(byte*)((nint)result + 1) = flag;
        }
        return result;
    }
    /// <summary>
    /// Same as alh, starting at 14184, with the count at + 64, the flags at + 68 and the fallback
    /// at 62.
    /// </summary>
    internal unsafe static ak* amb([In] MainStatus* self, ak* result, uint index)
    {
        *(sbyte*)result = 0;
        *(sbyte*)((nint)result + 1) = 4;
        byte flag = *(byte*)((nint)self + 14252);
        if ((flag & 4) == 0 && (uint)*(int*)((nint)self + 14248) > index)
        {
            byte flag2 = flag;
            var array = (MainStatus*)((nint)self + 14184);
            ak* element;
            if (index < (uint)*(int*)((nint)array + 64)
                && (*(byte*)((nint)array + 68) & 4) == 0)
            {
                element = (ak*)((nint)array + (int)(index * 2u));
            }
            else
            {
                element = (ak*)((nint)array + 62);
            }
            *(byte*)result = *(byte*)element;
            *(byte*)((nint)result + 1) = flag2;
        }
        return result;
    }
}
