// Stand-in for the host's event sink, which receives the events that the component raises.
using System.Runtime.InteropServices;

namespace NORRIRA.Empsl.Runtime
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct EventSink
	{
	}
}
