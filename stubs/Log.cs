// Stand-in for the host's log object: the host hands the component one Log per message, and
// the component reaches the message's object container through GetLogContainer (served by
// stubs/native/log.c). The container keeps the message's managed objects as GC handles in
// 4-byte slots: the DecodedMessage at 0 and the ComposerGroupContainer at 4 (0 = none).
using System;
using System.Runtime.InteropServices;
using NORRIRA.Decoder.Framework.MessageIdentification;

namespace NORRIRA.Empsl.Runtime
{
	/// <summary>Native layout (log.c): the object container sits at 0.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct Log
	{
	}

	/// <summary>The host's side: makes and frees the Log of one message.</summary>
	internal static unsafe class HostLog
	{
		/// <summary>A Log for one message at timeOfDayMs (ms since midnight) carrying elements
		/// (may be null).</summary>
		public static Log* Create(uint timeOfDayMs, ComposerGroupContainer elements)
		{
			DecodedMessage message = new DecodedMessage { ConvertedTime = DateTime.Today.AddMilliseconds(timeOfDayMs) };
			Log* log = (Log*)Marshal.AllocHGlobal(sizeof(Log));
			*(int*)log = (int)GCHandle.ToIntPtr(GCHandle.Alloc(message));
			*((int*)log + 1) = elements == null ? 0 : (int)GCHandle.ToIntPtr(GCHandle.Alloc(elements));
			return log;
		}

		public static void Free(Log* log)
		{
			for (int slot = 0; slot < 2; slot++)
			{
				int handle = *((int*)log + slot);
				if (handle != 0)
					GCHandle.FromIntPtr(new IntPtr(handle)).Free();
			}
			Marshal.FreeHGlobal((IntPtr)log);
		}
	}
}

namespace tcl
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct BaseObjectContainer
	{
	}
}
