// Stand-in for the host's log object: the host hands the component one Log per message, and
// the component reaches the message's object container through GetLogContainer.
using System.Runtime.InteropServices;

namespace NORRIRA.Empsl.Runtime
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct Log
	{
	}
}

namespace tcl
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct BaseObjectContainer
	{
	}
}
