/*
 * Fieldless structs whose only content is a byte size set by StructLayout, from 4 to 108 bytes.
 * With no fields or constructors, a new or default value is that many zero bytes, and sizeof
 * reports the StructLayout size. Their bytes can be reached only through pointers or by copying
 * the whole struct. Structs of equal size, such as the many 4-byte ones, remain distinct types, so
 * pointers to them do not convert into one another without a cast.
 */
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct PointerPair
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Container_base0
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct ap
	{
	}
	/// <summary>
	/// At 108 bytes, aq is the largest struct in this namespace.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 108)]
	internal struct aq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct bb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	internal struct bc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct bd
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct be
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct bf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct cr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct fj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct fk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct fl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct fm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct fn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct fo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct fu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct fv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 36)]
	internal struct fw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct fx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct fy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct fz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ga
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ge
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct gf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct gi
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct gx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct hg
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct hv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ios_base
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct nothrow_t
	{
	}
}
