/*
 * Two fieldless structs, one nested in the other, each 4 bytes by StructLayout alone.
 */
using System.Runtime.InteropServices;

namespace b
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct Progress
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct State
		{
		}
	}
}
