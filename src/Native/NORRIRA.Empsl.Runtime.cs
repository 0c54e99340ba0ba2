/*
 * Gives native records their exact byte sizes without exposing any content. Every struct here is
 * empty apart from a StructLayout Size, so sizeof, allocation and pointer arithmetic over it use
 * that size, while its bytes can only be reached by casting to a byte pointer at an offset or by
 * handing the pointer to the native functions. The host program points its 16-byte result buffer
 * at ak, al, at, aw and az so that a reader can write a value and its flag there. The named views
 * embed al and bt, so their sizes must agree with the offsets placed around them.
 */
using System.Runtime.InteropServices;

namespace NORRIRA.Empsl.Runtime
{
	/// <summary>
	/// Each Size must equal the native record's byte count: one that is too small lets native
	/// writes run past an allocation sized with sizeof.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct DenseArray14Bit2
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 136)]
	internal struct DenseArray14Bit64
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct DenseArray6Bit4
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	internal struct DenseArray6Bit64
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct EmpslStatusDataDense6Bit
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct EmpslStatusDataDenseUnsigned14Bit
	{
	}
	/// <summary>
	/// These sizes match a 64-entry or 2-entry array of 4-byte or 8-byte value slots followed by an
	/// int count and a flag word: 64 × 4 + 8 = 264, 64 × 8 + 8 = 520, 2 × 4 + 8 = 16, 2 × 8 + 8 =
	/// 24.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct StatusArray16Bit2
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 264)]
	internal struct StatusArray16Bit64
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct StatusArray32Bit2
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 520)]
	internal struct StatusArray32Bit64
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 520)]
	internal struct StatusArrayFloat64
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct StatusData16Bit
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct StatusData32Bit
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct StatusData8Bit
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StatusDataFloat
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 152)]
	internal struct StatusList152
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StatusList28
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct StatusList32
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StatusList56
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StatusList80
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 96)]
	internal struct StatusList96
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StatusList980
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct StatusStructure
	{
	}
	/// <summary>
	/// Four bytes: the 'b' reader writes an sbyte at 0 and its flag at byte 1, where Program.Read
	/// takes them.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ak
	{
	}
	/// <summary>
	/// Eight bytes: a float at 0 and its flag at byte 4, the layout Read expects for 'f' rows.
	/// RandomAccess embeds one at offset 0, ahead of its byte slot at 16.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct al
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct am
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ar
	{
	}
	/// <summary>
	/// Twelve bytes, the largest reader result: a double at 0 and its flag at byte 8, so the
	/// 16-byte result buffer can hold it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct at
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct au
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct av
	{
	}
	/// <summary>
	/// Four bytes: a ushort at 0 and its flag at byte 2, read for every 's' row, list counts
	/// included.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ax
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 136)]
	internal struct ay
	{
	}
	/// <summary>
	/// Eight bytes: an int at 0 and its flag at byte 4, read for 'i' rows such as the GERAN ARFCN
	/// list.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct az
	{
	}
	/// <summary>
	/// 368 bytes: fifteen 24-byte entries end at 360, so the count at 360 and the flag at 364 close
	/// the record, matching the offsets of RadioBearerArray.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 368)]
	internal struct bg
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct bh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct bi
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct bj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 96)]
	internal struct bk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 148)]
	internal struct bl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	internal struct bm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 980)]
	internal struct bn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 80)]
	internal struct bo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct bp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 608)]
	internal struct bq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	internal struct br
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	internal struct bs
	{
	}
	/// <summary>
	/// 40 bytes, so the two bt fields at 0 and 40 of InterSystemWcdmaNeighborStatus sit back to
	/// back. The list at 0 keeps its count at +32 and its flag at +36.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct bt
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct bu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 60)]
	internal struct bv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct bw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct bx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 80)]
	internal struct bz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct ca
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct cb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	internal struct cc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 96)]
	internal struct cd
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	internal struct ce
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	internal struct cf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct cg
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct ch
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct ci
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 120)]
	internal struct cj
	{
	}
	/// <summary>
	/// 24 bytes: up to 15 byte entries, then a count at +16 and a flag at +20, the layout used at
	/// offset 17124 of MainStatus.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct ck
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 88)]
	internal struct cm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	internal struct cn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct co
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct cq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct cs
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ct
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 108)]
	internal struct cu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct cv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct dw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct dx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct dy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct dz
	{
	}
	/// <summary>
	/// 264 bytes: 32 eight-byte int slots end at 256, followed by the count at +256 and the flag at
	/// +260 of the list that GetGeranArfcn reads entry by entry.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 264)]
	internal struct ea
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct eb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24008)]
	internal struct eh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1416)]
	internal struct ei
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct ej
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 6012)]
	internal struct ek
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12012)]
	internal struct el
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 5128)]
	internal struct em
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 44)]
	internal struct en
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct eo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 264)]
	internal struct ep
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct eq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct er
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 80)]
	internal struct es
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct et
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 6)]
	internal struct eu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 18)]
	internal struct ev
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 88)]
	internal struct ex
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 248)]
	internal struct ey
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct ez
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 2568)]
	internal struct fa
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1636)]
	internal struct fb
	{
	}
	/// <summary>
	/// 520 bytes, the same size as StatusArray32Bit64 and StatusArrayFloat64. Equal sizes do not
	/// make their pointer types interchangeable, so each signature keeps its own type.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 520)]
	internal struct gm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct go
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct gq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gs
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gt
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	internal struct gu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 2504)]
	internal struct ha
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct hr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct hs
	{
	}
	/// <summary>
	/// Like the other four-byte records here, ht has no fields, so any code that needs its contents
	/// must read them through a byte pointer at a fixed offset.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ht
	{
	}
}
