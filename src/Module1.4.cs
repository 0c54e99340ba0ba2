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
    /// Runs acp over the 8-byte entries that start at self itself, as many as the count stored at
    /// offset 0x20.
    /// </summary>
    internal unsafe static void aef([In] [Out()] ca* self)
    {
        ca* item;
        uint index = 0;
        // A count of zero skips the loop entirely. The count is read again after every entry, so
        // it must not change while acp runs.
        if (0u < (uint)*(int*)((nint)self + (nint)0x20))
        {
            item = self;
            do
            {
                acp((al*)item);
                index = index + 1;
                item = (ca*)((nint)item + 8);
            } while (index < (uint)*(int*)((nint)self + (nint)0x20));
        }
    }
    /// <summary>
    /// Puts the value at 20 back to 0 with flag byte 4. The getters below only copy a value when
    /// bit 4 is clear, so this state reads as "no value". Returns self so the call can be chained.
    /// </summary>
    internal unsafe static cb* aeg([In] [Out()] cb* self)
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
    internal unsafe static void aeh([In] [Out()] cb* self)
    {
        byte flags = *(byte*)((nint)self + (nint)24);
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
    /// Same flag rule as aeh, with the value at 56 and the flags at 60.
    /// </summary>
    internal unsafe static void aei([In] [Out()] cc* self)
    {
        byte flags = *(byte*)((nint)self + (nint)60);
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
    /// Same flag rule as aeh, with the value at 56 and the flags at 60.
    /// </summary>
    internal unsafe static void aej([In] [Out()] ce* self)
    {
        byte flags = *(byte*)((nint)self + (nint)60);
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
    /// Same walk as aef, but the count is at 0x38.
    /// </summary>
    internal unsafe static void aek([In] [Out()] ce* self)
    {
        ce* item;
        uint index = 0;
        if (0u < (uint)*(int*)((nint)self + (nint)0x38))
        {
            item = self;
            do
            {
                acp((al*)item);
                index = index + 1;
                item = (ce*)((nint)item + 8);
            } while (index < (uint)*(int*)((nint)self + (nint)0x38));
        }
    }
    /// <summary>
    /// Same flag rule as aeh, with the value at 56 and the flags at 60.
    /// </summary>
    internal unsafe static void ael([In] [Out()] cf* self)
    {
        byte flags = *(byte*)((nint)self + (nint)60);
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
    /// Same walk as aek, but each 8-byte entry goes to acy instead of acp.
    /// </summary>
    internal unsafe static void aem([In] [Out()] cf* self)
    {
        cf* item;
        uint index = 0;
        if (0u < (uint)*(int*)((nint)self + (nint)0x38))
        {
            item = self;
            do
            {
                acy((az*)item);
                index = index + 1;
                item = (cf*)((nint)item + 8);
            } while (index < (uint)*(int*)((nint)self + (nint)0x38));
        }
    }
    /// <summary>
    /// Same flag rule as aeh, with the value at 12 and the flags at 16.
    /// </summary>
    internal unsafe static void aen([In] [Out()] cg* self)
    {
        byte flags = *(byte*)((nint)self + (nint)16);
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
    /// Same flag rule as aeh, with the value at 32 and the flags at 36.
    /// </summary>
    internal unsafe static void aeo([In] [Out()] ch* self)
    {
        byte flags = *(byte*)((nint)self + (nint)36);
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
    /// Same walk as aef (count at 0x20), calling acy on each 8-byte entry.
    /// </summary>
    internal unsafe static void aep([In] [Out()] ch* self)
    {
        ch* item;
        uint index = 0;
        if (0u < (uint)*(int*)((nint)self + (nint)0x20))
        {
            item = self;
            do
            {
                acy((az*)item);
                index = index + 1;
                item = (ch*)((nint)item + 8);
            } while (index < (uint)*(int*)((nint)self + (nint)0x20));
        }
    }
    /// <summary>
    /// Same flag rule as aeh, with the value at 32 and the flags at 36.
    /// </summary>
    internal unsafe static void aeq([In] [Out()] ci* self)
    {
        byte flags = *(byte*)((nint)self + (nint)36);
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
    /// Same flag rule as aeh, with the value at 112 and the flags at 116.
    /// </summary>
    internal unsafe static void aer([In] [Out()] cj* self)
    {
        byte flags = *(byte*)((nint)self + (nint)116);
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
    /// Same flag rule as aeh, with the value at 16 and the flags at 20.
    /// </summary>
    internal unsafe static void aes([In] [Out()] ck* self)
    {
        byte flags = *(byte*)((nint)self + (nint)20);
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
    /// Same flag rule as aeh, with the value at 8 and the flags at 12.
    /// </summary>
    internal unsafe static void aet([In] [Out()] cl* self)
    {
        byte flags = *(byte*)((nint)self + (nint)12);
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
    /// Same flag rule as aeh, with the value at 80 and the flags at 84.
    /// </summary>
    internal unsafe static void aeu([In] [Out()] cm* self)
    {
        byte flags = *(byte*)((nint)self + (nint)84);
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
    /// Same flag rule as aeh, with the value at 64 and the flags at 68.
    /// </summary>
    internal unsafe static void aev([In] [Out()] cn* self)
    {
        byte flags = *(byte*)((nint)self + (nint)68);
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
    /// Same flag rule as aeh, with the value at 8 and the flags at 12.
    /// </summary>
    internal unsafe static void aew([In] [Out()] co* self)
    {
        byte flags = *(byte*)((nint)self + (nint)12);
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
    /// Same flag rule as aeh, with the value at 8 and the flags at 12.
    /// </summary>
    internal unsafe static void aex([In] [Out()] cp* self)
    {
        byte flags = *(byte*)((nint)self + (nint)12);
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
    internal unsafe static cq* aey([Out] [In()] cq* self)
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
    /// Count at 0x20 like aef, but the entries here are 16 bytes apart and each goes to acs.
    /// </summary>
    internal unsafe static void aez([In] [Out()] cq* self)
    {
        cq* item;
        uint index = 0;
        if (0u < (uint)*(int*)((nint)self + (nint)0x20))
        {
            item = self;
            do
            {
                acs((at*)item);
                index = index + 1;
                item = (cq*)((nint)item + 16);
            } while (index < (uint)*(int*)((nint)self + (nint)0x20));
        }
    }
    /// <summary>
    /// Four optional fields, each a value followed by its flag byte set to 4. The float at 4 is
    /// followed by its flag at 8.
    /// </summary>
    internal unsafe static RadioBearer* afh([Out] [In()] RadioBearer* self)
    {
        *(sbyte*)self = 0;
        *(sbyte*)((nint)self + 1) = 4;
        *(sbyte*)((nint)self + (nint)2) = 0;
        *(sbyte*)((nint)self + (nint)2 + 1) = 4;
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
    internal unsafe static bool afi([In] [Out()] ax* self)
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
    internal unsafe static cs* afj([Out] [In()] cs* self)
    {
        *(sbyte*)((nint)self + 8) = 4;
        return self;
    }
    /// <summary>
    /// Four zero bytes share the single flag byte at 4.
    /// </summary>
    internal unsafe static ct* afk([Out] [In()] ct* self)
    {
        *(sbyte*)self = 0;
        *(sbyte*)((nint)self + 1) = 0;
        *(sbyte*)((nint)self + (nint)2) = 0;
        *(sbyte*)((nint)self + (nint)3) = 0;
        *(sbyte*)((nint)self + (nint)4) = 4;
        return self;
    }
    /// <summary>
    /// Only the value at 100 and its flag at 104 are set; the rest is untouched.
    /// </summary>
    internal unsafe static cu* afl([Out] [In()] cu* self)
    {
        *(int*)((nint)self + (nint)100) = 0;
        *(sbyte*)((nint)self + (nint)104) = 4;
        return self;
    }
    /// <summary>
    /// The buffer pointer lives at offset 0. A null pointer is skipped.
    /// </summary>
    internal unsafe static void afp([In] [Out()] cv* self)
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
    internal unsafe static void afm([In] byte* _First, [In] byte* _Last, [In] int _Count, [In] [Out()] cv* _Tempbuf, [In] [Out()] CompareInterSystemGsmNeighborByRssi _Pred)
    {
        // Ranges of up to 32 are handed straight to afz with the predicate.
        if (_Count <= 32)
        {
            CompareInterSystemGsmNeighborByRssi pred = _Pred;
            afz(_First, _Last, pred, 0);
        }
        else
        {
            // The first half takes the extra element. For example, a count of 33 gives half 17 and
            // rest 16.
            int half = (_Count + 1) / 2;
            byte* mid = (byte*)(half + (nint)_First);
            int rest;
            // Halves that fit in the temporary buffer go to afr; larger ones are split again by
            // recursion.
            if (half <= afq(_Tempbuf))
            {
                afr(_First, mid, half, _Tempbuf, _Pred);
                rest = _Count - half;
                afr(mid, _Last, rest, _Tempbuf, _Pred);
            }
            else
            {
                afm(_First, mid, half, _Tempbuf, _Pred);
                rest = _Count - half;
                afm(mid, _Last, rest, _Tempbuf, _Pred);
            }
            // Both halves are passed to afs with their own lengths, so half + rest must equal
            // _Count.
            afs(_First, mid, _Last, half, rest, _Tempbuf, _Pred);
        }
    }
    /// <summary>
    /// Same scheme as afm for WCDMA neighbours compared by RSCP, using agg, aft and afu.
    /// </summary>
    internal unsafe static void afn([In] byte* _First, [In] byte* _Last, [In] int _Count, [In] [Out()] cv* _Tempbuf, [In] [Out()] CompareInterSystemWcdmaNeighborByRscp _Pred)
    {
        if (_Count <= 32)
        {
            CompareInterSystemWcdmaNeighborByRscp pred = _Pred;
            agg(_First, _Last, pred, 0);
        }
        else
        {
            int half = (_Count + 1) / 2;
            byte* mid = (byte*)(half + (nint)_First);
            int rest;
            if (half <= afq(_Tempbuf))
            {
                aft(_First, mid, half, _Tempbuf, _Pred);
                rest = _Count - half;
                aft(mid, _Last, rest, _Tempbuf, _Pred);
            }
            else
            {
                afn(_First, mid, half, _Tempbuf, _Pred);
                rest = _Count - half;
                afn(mid, _Last, rest, _Tempbuf, _Pred);
            }
            afu(_First, mid, _Last, half, rest, _Tempbuf, _Pred);
        }
    }
    /// <summary>
    /// Same scheme as afm for TD-SCDMA neighbours compared by RSCP, using agl, afv and afw.
    /// </summary>
    internal unsafe static void afo([In] byte* _First, [In] byte* _Last, [In] int _Count, [In] [Out()] cv* _Tempbuf, [In] [Out()] CompareInterSystemTdscdmaNeighborByRscp _Pred)
    {
        if (_Count <= 32)
        {
            CompareInterSystemTdscdmaNeighborByRscp pred = _Pred;
            agl(_First, _Last, pred, 0);
        }
        else
        {
            int half = (_Count + 1) / 2;
            byte* mid = (byte*)(half + (nint)_First);
            int rest;
            if (half <= afq(_Tempbuf))
            {
                afv(_First, mid, half, _Tempbuf, _Pred);
                rest = _Count - half;
                afv(mid, _Last, rest, _Tempbuf, _Pred);
            }
            else
            {
                afo(_First, mid, half, _Tempbuf, _Pred);
                rest = _Count - half;
                afo(mid, _Last, rest, _Tempbuf, _Pred);
            }
            afw(_First, mid, _Last, half, rest, _Tempbuf, _Pred);
        }
    }
    /// <summary>
    /// One pass over runs of length _Chunk. Each adjacent pair of runs goes to agd, and _Dest moves
    /// to whatever agd returns. For example, chunk 4 and count 11 handle one pair and leave 3;
    /// count 14 leaves 6.
    /// </summary>
    internal unsafe static void agb([In] byte* _First, [In] byte* _Last, [In] [Out()] byte* _Dest, [In] int _Chunk, [In] int _Count, [In] [Out()] CompareInterSystemGsmNeighborByRssi _Pred)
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
                _Dest = agd(_First, mid, mid, end, _Dest, _Pred);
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
            agd(_First, end, end, _Last, _Dest, _Pred);
        }
    }
    /// <summary>
    /// Same pass as agb, using agj.
    /// </summary>
    internal unsafe static void agi([In] byte* _First, [In] byte* _Last, [In] [Out()] byte* _Dest, [In] int _Chunk, [In] int _Count, [In] [Out()] CompareInterSystemWcdmaNeighborByRscp _Pred)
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
                _Dest = agj(_First, mid, mid, end, _Dest, _Pred);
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
            agj(_First, end, end, _Last, _Dest, _Pred);
        }
    }
    /// <summary>
    /// Same pass as agb, using ago.
    /// </summary>
    internal unsafe static void agn([In] byte* _First, [In] byte* _Last, [In] [Out()] byte* _Dest, [In] int _Chunk, [In] int _Count, [In] [Out()] CompareInterSystemTdscdmaNeighborByRscp _Pred)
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
                _Dest = ago(_First, mid, mid, end, _Dest, _Pred);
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
            ago(_First, end, end, _Last, _Dest, _Pred);
        }
    }
    /// <summary>
    /// Swaps exactly one byte.
    /// </summary>
    internal unsafe static void agr([In] [Out()] byte* _Left, [In] [Out()] byte* _Right)
    {
        byte temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }
    /// <summary>
    /// Returns the position where the byte at _First ends up: _First + (_Last - _Mid). With offsets
    /// 0, 3 and 10 that is 7. If _First == _Mid it is _Last, and if _Mid == _Last it is _First.
    /// </summary>
    internal unsafe static byte* agu([In] byte* _First, [In] byte* _Mid, [In] byte* _Last)
    {
        // An empty side leaves nothing to move, so ahd is not called.
        if (_First != _Mid && _Mid != _Last)
        {
            ahd(_First, _Mid, _Last, 0, 0);
        }
        return (byte*)((nint)_First - (nint)_Mid + (nint)_Last);
    }
    /// <summary>
    /// Copies the range so that it ends at _Dest and returns its new start. For example, 5 bytes
    /// with _Dest at 20 start at 15. memmove keeps this correct when source and destination
    /// overlap.
    /// </summary>
    internal unsafe static byte* ahc([In] byte* _First, [In] byte* _Last, [In] [Out()] byte* _Dest, [In, Out()] _Scalar_ptr_iterator_tag tag)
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
    /// Assigning an object to itself is skipped, so ahu never reads from the object it is writing
    /// into.
    /// </summary>
    internal unsafe static ap* ahr([Out] [In()] ap* self, [In] [Out()] ap* _Right)
    {
        if (self != _Right)
        {
            ahu(self, _Right, 0u, 0xFFFFFFFFu);
        }
        return self;
    }
    /// <summary>
    /// Assigns at most _Count characters of _Right, from _Roff on, so 0xFFFFFFFF takes the rest.
    /// The characters sit in the object itself while the field at 20 is below 16, else behind
    /// the pointer at 0 (as in ahv), and go through the sbyte* overload of ahu.
    /// </summary>
    internal unsafe static void ahu([Out] [In()] ap* self, [In] [Out()] ap* _Right, uint _Roff, uint _Count)
    {
        uint length = *(uint*)((nint)_Right + 16) - _Roff;
        if (_Count < length)
        {
            length = _Count;
        }
        sbyte* text = *(uint*)((nint)_Right + 20) < 16 ? (sbyte*)_Right : *(sbyte**)_Right;
        ahu(self, (sbyte*)((nint)text + (nint)_Roff), length);
    }
    /// <summary>
    /// Returns the same stream so calls can be chained.
    /// </summary>
    internal unsafe static ios_base* ahs([In, Out()] ios_base* _Iosbase)
    {
        SetFlags(_Iosbase, 2048, 3584);
        return _Iosbase;
    }
    /// <summary>
    /// Builds the object from a zero-terminated string.
    /// </summary>
    internal unsafe static ap* abv([In] [Out()] ap* self, [In] [Out()] sbyte* _Ptr)
    {
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        // The fields at 16 and 20 are zeroed before ahz runs on the object.
        ahz(self, false, 0u);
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
        ahu(self, _Ptr, length);
        return self;
    }
    /// <summary>
    /// Assigns _Count bytes from _Ptr. The text lives in the 16-byte buffer at 0 while the
    /// capacity at 20 is below 16, else in the block whose address is at 0; the size is at 16 and
    /// a zero byte follows the text. A count above the capacity gets a new block of capacity
    /// _Count | 15, or one and a half times the old capacity when that is more; the old block is
    /// freed through ahz after the bytes are copied. memmove keeps a source inside the object
    /// right.
    /// </summary>
    internal unsafe static void ahu([In] [Out()] ap* self, [In] sbyte* _Ptr, uint _Count)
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
            ahz(self, true, 0u);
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
    internal unsafe static void ahz([In] [Out()] ap* self, [MarshalAs(UnmanagedType.U1)] bool _Built, uint _Newsize)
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
    /// Moves _Right into self and then resets _Right through ahz.
    /// </summary>
    internal unsafe static void ahv([In] [Out()] ap* self, [In] [Out()] ap* _Right)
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
        ahz(_Right, false, 0u);
    }
    internal unsafe static void delete([In] [Out()] void* A_0, [In] [Out()] void* A_1)
    {
    }

    /// <summary>
    /// Empty object: both fields are zeroed before ahz.
    /// </summary>
    internal unsafe static ap* abv([In] [Out()] ap* self)
    {
        *(int*)((nint)self + (nint)16) = 0;
        *(int*)((nint)self + (nint)20) = 0;
        ahz(self, false, 0u);
        return self;
    }
    internal unsafe static void aia([In] [Out()] ap* self)
	{
		ahz(self, true, 0u);
	}
    
    /// <summary>
    /// Optional byte read. The result stays 0 with flag 4 unless source bit 4 is clear. The int is
    /// truncated to a signed byte (300 becomes 44), and the whole source flag byte is copied.
    /// </summary>
    internal unsafe static ak* aib([In] MainStatus* self, ak* result)
    {
        *(sbyte*)result = 0;
        *(sbyte*)((nint)result + 1) = 4;
        byte flag = *(byte*)((nint)self + (nint)12252);
        if ((flag & 4) == 0)
        {
            *(sbyte*)result = (sbyte)(*(int*)((nint)self + (nint)12248));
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
        byte flag = *(byte*)((nint)self + (nint)14008);
        if ((flag & 4) == 0)
        {
            *(sbyte*)result = (sbyte)(*(int*)((nint)self + (nint)14004));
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
        byte flag = *(byte*)((nint)self + (nint)10436);
        if ((flag & 4) == 0)
        {
            *(int*)result = *(int*)((nint)self + (nint)10432) & 255;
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
        byte flag = *(byte*)((nint)self + (nint)10436);
        if ((flag & 4) == 0)
        {
            *(int*)result = *(int*)((nint)self + (nint)10432) >> 8;
            *(byte*)((nint)result + 4) = flag;
        }
        return result;
    }
    internal unsafe static ios_base* akg([In, Out()] ios_base* _Iosbase)
    {
        SetFlags(_Iosbase, 4);
        return _Iosbase;
    }
    /// <summary>
    /// Copied with no bit 4 check, so an absent source gives an absent result.
    /// </summary>
    internal unsafe static ak* ako([In] MainStatus* self, ak* result)
    {
        *(sbyte*)result = (sbyte)(*(int*)((nint)self + (nint)10952));
        *(byte*)((nint)result + 1) = *(byte*)((nint)self + (nint)10956);
        return result;
    }
    /// <summary>
    /// Same as ako, with the value at 11320 and the flags at 11324.
    /// </summary>
    internal unsafe static ak* akp([In] MainStatus* self, ak* result)
    {
        *(sbyte*)result = (sbyte)(*(int*)((nint)self + (nint)11320));
        *(byte*)((nint)result + 1) = *(byte*)((nint)self + (nint)11324);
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
        byte flag = *(byte*)((nint)self + (nint)14084);
        // The index must be below the count at 14080, and bit 4 of the list flag must be clear.
        if ((flag & 4) == 0 && (uint)*(int*)((nint)self + (nint)14080) > index)
        {
            byte flag2 = flag;
            var array = (MainStatus*)((nint)self + (nint)14048);
            aw* element;
            // 14048 + 32 = 14080 and 14048 + 36 = 14084, so this test reads the same count and
            // flag as the outer one.
            if (index < (uint)*(int*)((nint)array + (nint)32)
                && (*(byte*)((nint)array + (nint)36) & 4) == 0)
            {
                element = (aw*)((nint)array + (int)(index * 4u));
            }
            else
            {
                // The fallback slot at 28 sits directly before the count.
                element = (aw*)((nint)array + (nint)28);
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
        byte flag = *(byte*)((nint)self + (nint)14084);
        if ((flag & 4) == 0)
        {
            *(sbyte*)result = (sbyte)(*(int*)((nint)self + (nint)14080));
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
        byte flag = *(byte*)((nint)self + (nint)14108);
        if ((flag & 4) == 0 && (uint)*(int*)((nint)self + (nint)14104) > index)
        {
            byte flag2 = flag;
            var array = (MainStatus*)((nint)self + (nint)14088);
            ak* element;
            if (index < (uint)*(int*)((nint)array + (nint)16)
                && (*(byte*)((nint)array + (nint)20) & 4) == 0)
            {
                element = (ak*)((nint)array + (int)(index * 2u));
            }
            else
            {
                element = (ak*)((nint)array + (nint)14);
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
        byte flag = *(byte*)((nint)self + (nint)14108);
        if ((flag & 4) == 0)
        {
            *(sbyte*)result = (sbyte)(*(int*)((nint)self + (nint)14104));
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
        byte flag = *(byte*)((nint)self + (nint)14132);
        if ((flag & 4) == 0 && (uint)*(int*)((nint)self + (nint)14128) > index)
        {
            byte flag2 = flag;
            var array = (MainStatus*)((nint)self + (nint)14112);
            ak* element;
            if (index < (uint)*(int*)((nint)array + (nint)16)
                && (*(byte*)((nint)array + (nint)20) & 4) == 0)
            {
                element = (ak*)((nint)array + (int)(index * 2u));
            }
            else
            {
                element = (ak*)((nint)array + (nint)14);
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
        byte flag = *(byte*)((nint)self + (nint)14132);
        if ((flag & 4) == 0)
        {
            *(sbyte*)result = (sbyte)(*(int*)((nint)self + (nint)14128));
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
        byte flag = *(byte*)((nint)self + (nint)14180);
        if ((flag & 4) == 0 && (uint)*(int*)((nint)self + (nint)14176) > index)
        {
            byte flag2 = flag;
            var array = (MainStatus*)((nint)self + (nint)14144);
            ak* element;
            if (index < (uint)*(int*)((nint)array + (nint)32)
                && (*(byte*)((nint)array + (nint)36) & 4) == 0)
            {
                element = (ak*)((nint)array + (int)(index * 2u));
            }
            else
            {
                element = (ak*)((nint)array + (nint)30);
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
        byte flag = *(byte*)((nint)self + (nint)14180);
        if ((flag & 4) == 0)
        {
            *(sbyte*)result = (sbyte)(*(int*)((nint)self + (nint)14176));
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
        byte flag = *(byte*)((nint)self + (nint)14252);
        if ((flag & 4) == 0 && (uint)*(int*)((nint)self + (nint)14248) > index)
        {
            byte flag2 = flag;
            var array = (MainStatus*)((nint)self + (nint)14184);
            ak* element;
            if (index < (uint)*(int*)((nint)array + (nint)64)
                && (*(byte*)((nint)array + (nint)68) & 4) == 0)
            {
                element = (ak*)((nint)array + (int)(index * 2u));
            }
            else
            {
                element = (ak*)((nint)array + (nint)62);
            }
            *(byte*)result = *(byte*)element;
            *(byte*)((nint)result + 1) = flag2;
        }
        return result;
    }
}
