/*
 * Fieldless structs, each given only a byte size by StructLayout, from 16 to 4892 bytes, so their
 * contents can be reached only through pointers or whole-struct copies; UmtsSharedStatus alone
 * uses explicit layout.
 */
using System.Runtime.InteropServices;

namespace norrira.decoder
{
	[StructLayout(LayoutKind.Sequential, Size = 84)]
	internal struct GpsData
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 364)]
	internal struct MobileIdStatus
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	internal struct SpeechStatus
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 104)]
	internal struct TimePosStatus
	{
	}
	[StructLayout(LayoutKind.Explicit, Size = 4892)]
	internal partial struct UmtsSharedStatus
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 148)]
	internal struct UmtsStatus_PdpContext
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct UmtsStatus_PdpContext_IPv6Address
	{
	}
}
