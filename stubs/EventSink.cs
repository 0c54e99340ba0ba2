// Stand-in for the host's event sink, which receives the events that the component raises.
// The host hands the component an EventSink*; this one keeps, in its 4-byte slot, a GC handle
// to the list of events it was given, in order, each with its name, values and time (ms of
// day, from TimePosStatus: the int at +88, flag at +92, which the host's time-and-position part
// fills; the example, playing the host, writes each message's time there). The host (the
// example, the tests) creates it, reads the list and destroys it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NORRIRA.Empsl.Runtime
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct EventSink
	{
		internal sealed class Event
		{
			public string Name;
			public int[] Values;
			public uint TimeMs;

			public override string ToString()
			{
				return TimeSpan.FromMilliseconds(TimeMs).ToString(@"hh\:mm\:ss\.fff") + " " + Name + " " + string.Join(" ", Values);
			}
		}

		internal static unsafe EventSink* Create()
		{
			EventSink* sink = (EventSink*)Marshal.AllocHGlobal(4);
			*(int*)sink = (int)GCHandle.ToIntPtr(GCHandle.Alloc(new List<Event>()));
			return sink;
		}

		internal static unsafe void Destroy(EventSink* sink)
		{
			GCHandle.FromIntPtr((IntPtr)(*(int*)sink)).Free();
			Marshal.FreeHGlobal((IntPtr)sink);
		}

		/// <summary>The events given to the sink so far, oldest first.</summary>
		internal static unsafe List<Event> GetEvents(EventSink* sink)
		{
			return (List<Event>)GCHandle.FromIntPtr((IntPtr)(*(int*)sink)).Target;
		}

		/// <summary>Called by the component: records one event.</summary>
		internal static unsafe void RaiseEvent(EventSink* sink, string name, uint timeMs, params int[] values)
		{
			GetEvents(sink).Add(new Event { Name = name, Values = values, TimeMs = timeMs });
		}
	}
}
