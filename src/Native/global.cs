/*
 * Declares an enum of bands whose explicit values equal the numbers in their names, and fieldless
 * structs whose sizes, from 4 to 488 bytes, come from StructLayout alone; three of them use
 * explicit rather than sequential layout.
 */
using System.Runtime.InteropServices;

/// <summary>
/// Every member but Invalid has an explicit value, so the non-numeric listing order changes no
/// value; moving lines matters only for the one directly above Invalid.
/// </summary>
internal enum Band
{
	Band1 = 1,
	Band10 = 10,
	Band11 = 11,
	Band13 = 13,
	Band14 = 14,
	Band2 = 2,
	Band3 = 3,
	Band33 = 33,
	Band34 = 34,
	Band35 = 35,
	Band36 = 36,
	Band37 = 37,
	Band38 = 38,
	Band39 = 39,
	Band4 = 4,
	Band40 = 40,
	Band41 = 41,
	Band5 = 5,
	Band6 = 6,
	Band7 = 7,
	Band8 = 8,
	Band9 = 9,
	/// <summary>
	/// With no explicit value, Invalid takes one more than the member listed just above it, so its
	/// value moves if that line moves.
	/// </summary>
	Invalid,
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct EventMissingNeighborDetectedDefinedUniqueInfo
{
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct EventMissingNeighborNoNeighborUniqueInfo
{
}
[StructLayout(LayoutKind.Sequential, Size = 216)]
internal struct InterSystemGsmNeighborStatus
{
}
[StructLayout(LayoutKind.Explicit, Size = 488)]
internal partial struct InterSystemTdscdmaNeighborStatus
{
}
[StructLayout(LayoutKind.Explicit, Size = 368)]
internal partial struct InterSystemWcdmaNeighborStatus
{
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct LteEventGeneratorImpl
{
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct LteEventGeneratorImpl_Misc
{
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _s__ThrowInfo
{
}
