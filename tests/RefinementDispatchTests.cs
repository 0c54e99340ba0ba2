using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NORRIRA.Decoder.Framework.MessageIdentification;
using NORRIRA.IdentityRepository;
using Xunit;
using Element = NORRIRA.Domain.Refinement.InformationElement;

namespace LteDecoder.Tests
{
	/// <summary>
	/// The refined elements of a message reach their handlers through the identity map of
	/// InitializeDataRefinementUpdaterImpl and UpdateDataRefinement.
	/// </summary>
	public unsafe class RefinementDispatchTests
	{
		const int StatusSize = 24512 + 74888;

		/// <summary>
		/// Builds the updater and a zeroed status, runs one message holding the given elements and
		/// returns the two result bytes. The log stand-in holds the container's GC handle.
		/// </summary>
		static byte[] Run(byte* status, Dictionary<InformationElementIdentity, Element> elements)
		{
			var impl = (norrira.lte.decoder.DataRefinementUpdaterImpl*)Marshal.AllocHGlobal(8);
			Module1.AllocateHandle((NORRIRA.Empsl.Runtime.ht*)((byte*)impl + 4));
			Module1.InitializeDataRefinementUpdaterImpl(impl);
			var container = new ComposerGroupContainer();
			foreach (var pair in elements)
				container.Add(pair.Key, pair.Value);
			NORRIRA.Empsl.Runtime.Log* log = NORRIRA.Empsl.Runtime.HostLog.Create(0, container);
			int updater = (int)impl;
			long result = -1;
			try
			{
				Module1.UpdateDataRefinement((norrira.lte.decoder.DataRefinementUpdater*)&updater, (empslutil.StatusUpdaterReturnValue*)&result,
					(norrira.lte.decoder.LteEmpslStatus*)status, log, null);
			}
			finally
			{
				NORRIRA.Empsl.Runtime.HostLog.Free(log);
				Module1.FreeHandle((NORRIRA.Empsl.Runtime.ht*)((byte*)impl + 4));
				Marshal.FreeHGlobal((IntPtr)impl);
			}
			return new[] { (byte)result, (byte)(result >> 8) };
		}

		static byte* NewStatus()
		{
			var status = (byte*)Marshal.AllocHGlobal(StatusSize);
			for (int i = 0; i < StatusSize; i++) status[i] = 0;
			return status;
		}

		[Fact]
		public void RegisteredElementIsWrittenIntoMainStatusWithFlag2()
		{
			byte* status = NewStatus();
			try
			{
				var drx = new NORRIRA.InformationElement.EpsDrxEnabled { InContext = true, Value = true };
				// The map's original entry: the L1 protocol revision goes through handler 12.
				Element revision = Element.Create("EpsL1ProtocolRevision", "9");
				byte[] result = Run(status, new Dictionary<InformationElementIdentity, Element>
				{
					{ InformationElementIdentity.EpsDrxEnabled, drx },
					{ InformationElementIdentity.EpsL1ProtocolRevision, revision },
				});
				var main = (norrira.lte.decoder.MainStatus*)(status + 5376);
				sbyte* field = &main->measurement_configuration_status.DRXEnabled;
				Assert.Equal(1, *field);
				Assert.Equal(2, *(field + 1));
				Assert.Equal(new byte[] { 9, 2 }, new[] { status[5376 + 16100], status[5376 + 16101] });
				// The handler sets only the second byte; the first stays as DispatchRefinedElements
				// started it.
				Assert.Equal(new byte[] { 0, 1 }, result);
			}
			finally { Marshal.FreeHGlobal((IntPtr)status); }
		}

		[Fact]
		public void ScanAndNeighbourElementsReachTheirOwnBlocks()
		{
			byte* status = NewStatus();
			try
			{
				// Spectrum scan frequencies: ScanStatus at 24512, list at 57728 (count +12004, flag
				// +12008).
				byte* frequencies = status + 24512 + 57728;
				*(int*)(frequencies + 12004) = 5;
				// GSM neighbour ARFCNs: MainStatus at 5376, GSM record at 17988 (count +64, flag
				// +68).
				byte* arfcns = status + 5376 + 17988;
				*(int*)(arfcns + 64) = 3;
				arfcns[68] = 2;
				byte[] result = Run(status, new Dictionary<InformationElementIdentity, Element>
				{
					{ InformationElementIdentity.EpsSpectrumScanFrequencies, new NORRIRA.InformationElement.EpsSpectrumScanFrequencies { InContext = false } },
					{ InformationElementIdentity.IntersystemGsmNeighborArfcn, new Element { InContext = false } },
				});
				// Out of context: each list is marked absent and changed (6) and emptied.
				Assert.Equal(0, *(int*)(frequencies + 12004));
				Assert.Equal(6, frequencies[12008]);
				Assert.Equal(0, *(int*)(arfcns + 64));
				Assert.Equal(6, arfcns[68]);
				Assert.Equal(new byte[] { 0, 1 }, result);
			}
			finally { Marshal.FreeHGlobal((IntPtr)status); }
		}

		[Fact]
		public void ElementWithoutHandlerLeavesStatusUnchanged()
		{
			byte* status = NewStatus();
			try
			{
				var other = new InformationElementIdentity(999999u);
				byte[] result = Run(status, new Dictionary<InformationElementIdentity, Element> { { other, new Element { InContext = true } } });
				for (int i = 0; i < StatusSize; i++) Assert.Equal(0, status[i]);
				Assert.Equal(new byte[] { 0, 0 }, result);
			}
			finally { Marshal.FreeHGlobal((IntPtr)status); }
		}

		/// <summary>All 170 handlers are reachable: each number of the switch has an identity.</summary>
		[Fact]
		public void EveryHandlerNumberIsRegistered()
		{
			var impl = (norrira.lte.decoder.DataRefinementUpdaterImpl*)Marshal.AllocHGlobal(8);
			Module1.AllocateHandle((NORRIRA.Empsl.Runtime.ht*)((byte*)impl + 4));
			try
			{
				Module1.InitializeDataRefinementUpdaterImpl(impl);
				Dictionary<InformationElementIdentity, int> map = Module1.GetHandleTarget((NORRIRA.Empsl.Runtime.ht*)((byte*)impl + 4));
				Assert.Equal(Enumerable.Range(0, 170), map.Values.Distinct().OrderBy(v => v));
			}
			finally
			{
				Module1.FreeHandle((NORRIRA.Empsl.Runtime.ht*)((byte*)impl + 4));
				Marshal.FreeHGlobal((IntPtr)impl);
			}
		}
	}
}
