using System.Runtime.InteropServices;

internal enum Band
{
	Band1,
	Band10,
	Band11,
	Band13,
	Band14,
	Band2,
	Band3,
	Band33,
	Band34,
	Band35,
	Band36,
	Band37,
	Band38,
	Band39,
	Band4,
	Band40,
	Band41,
	Band5,
	Band6,
	Band7,
	Band8,
	Band9,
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
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct LteEventGeneratorImpl
{
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct LteEventGeneratorImpl_Misc
{
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _s__ThrowInfo
{
}
