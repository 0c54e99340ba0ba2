/*
 * A two-member enum (Remove 0, Update 1) and fieldless structs sized 8 and 4 bytes by StructLayout
 * alone.
 */
using System.Runtime.InteropServices;

namespace empslutil
{
	internal enum SURVValue
	{
		Remove,
		Update,
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct StatusUpdaterReturnValue
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct TimeStamp
	{
	}
}
