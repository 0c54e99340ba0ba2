// Event generation, through the generator's entry points as the host calls them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using NORRIRA.Empsl.Runtime;
using NORRIRA.InformationElement;
using norrira.decoder;
using norrira.lte.decoder;
using Xunit;

namespace LteDecoder.Tests
{
	/// <summary>
	/// xUnit makes a new instance per test and calls Dispose after it, so each test gets a fresh
	/// generator, an empty sink, zeroed blocks and a Log without elements.
	/// </summary>
	public unsafe class EventGeneratorTests : IDisposable
	{
		// A (100/1) has the neighbour B only; C is defined but no neighbour of A; D (300/5) has none.
		const string CellFile = "100 1 A B\n100 2 B A\n100 3 C\n300 5 D\n";
		const string DetectedDefined = "LTE Missing Neighbor: Detected Defined";

		readonly LteEventGenerator* generator = (LteEventGenerator*)Marshal.AllocHGlobal(4);
		readonly LteCellFileHandler* cells = LteCellFileHandler.Parse(new StringReader(CellFile));
		readonly EventSink* sink = EventSink.Create();
		readonly byte* main = Zeroed(sizeof(MainStatus));
		/// <summary>
		/// Pilot scan channel records start at 24044 and sit 1452 bytes apart, 12 slots in all, as
		/// ScanChannel and the constructor address them.
		/// </summary>
		readonly byte* scan = Zeroed(74888);
		readonly TimePosStatus* timePos = (TimePosStatus*)Zeroed(104);
		/// <summary>
		/// Not readonly: the EMM test frees this Log and replaces it, and Dispose frees whichever
		/// one is current.
		/// </summary>
		Log* log = HostLog.Create(0, null);

		public EventGeneratorTests()
		{
			Module1.ConstructLteEventGenerator(generator);
			// The time written at offset 88 after construction is the TimeMs that raised events
			// report (3723004).
			Module1.ConstructTimePosStatus(timePos);
			*(int*)((byte*)timePos + 88) = 3723004;
			*((byte*)timePos + 92) = 2;
			// Every channel of the pilot scan starts absent.
			for (int slot = 0; slot < 12; slot++)
			{
				// Byte 2 is the channel flag and byte 1432 the cell list flag.
				scan[24044 + slot * 1452 + 2] = 4;
				scan[24044 + slot * 1452 + 1432] = 4;
			}
		}

		public void Dispose()
		{
			Module1.DestroyLteEventGenerator(generator);
			HostLog.Free(log);
			LteCellFileHandler.Destroy(cells);
			EventSink.Destroy(sink);
			foreach (IntPtr p in new[] { (IntPtr)generator, (IntPtr)main, (IntPtr)scan, (IntPtr)timePos })
				Marshal.FreeHGlobal(p);
		}

		static byte* Zeroed(int size)
		{
			byte* p = (byte*)Marshal.AllocHGlobal(size);
			for (int i = 0; i < size; i++)
				p[i] = 0;
			return p;
		}

		// Writes one channel record of the pilot scan: channel, cell list (PCIs) and list flag.
		void ScanChannel(int slot, ushort earfcn, byte listFlag, params ushort[] pcis)
		{
			byte* channel = scan + 24044 + slot * 1452;
			*(ushort*)channel = earfcn;
			channel[2] = 2;
			// Cell records are 88 bytes long from offset 20, with the PCI at 0 and its flag at 2,
			// so the third PCI lands at 20 + 2 × 88 = 196.
			for (int i = 0; i < pcis.Length; i++)
			{
				*(ushort*)(channel + 20 + i * 88) = pcis[i];
				channel[20 + i * 88 + 2] = 2;
			}
			*(int*)(channel + 1428) = pcis.Length;
			channel[1432] = listFlag;
		}

		void Message()
		{
			// Each call is one message over the same blocks, so repeated calls present an
			// unchanged scan.
			Module1.InitializeLteEventGenerator(generator, (MainStatus*)main, (ScanStatus*)scan, timePos, log, cells, sink);
		}

		List<EventSink.Event> Events => EventSink.GetEvents(sink);

		[Fact]
		public void MissingNeighbourIsRaisedOnceForTheSameScan()
		{
			// PCI 1 (A) serves and PCI 2 (B) is its neighbour. PCI 3 (C) is defined but is not A's
			// neighbour, which gives 100, 1, 3. The repeated message adds nothing.
			ScanChannel(0, 100, 2, 1, 2, 3);
			Message();
			Message();
			EventSink.Event e = Assert.Single(Events);
			Assert.Equal(DetectedDefined, e.Name);
			Assert.Equal(new[] { 100, 1, 3 }, e.Values);
			Assert.Equal(3723004u, e.TimeMs);
		}

		[Fact]
		public void ResetLetsTheEventBeRaisedAgain()
		{
			ScanChannel(0, 100, 2, 1, 3);
			Message();
			Module1.ResetLteEventGenerator(generator);
			Message();
			Assert.Equal(new[] { DetectedDefined, DetectedDefined }, Events.ConvertAll(e => e.Name));
		}

		[Fact]
		public void EmmMessageRaisesAnEvent()
		{
			HostLog.Free(log);
			var container = new NORRIRA.Decoder.Framework.MessageIdentification.ComposerGroupContainer();
			// Only the in-context EMM cause yields an event; the out-of-context service type adds
			// none.
			container.Add(new NORRIRA.IdentityRepository.InformationElementIdentity(106510u), new EmmCause { Value = 18, InContext = true });
			container.Add(new NORRIRA.IdentityRepository.InformationElementIdentity(106512u), new EmmServiceType { Value = 1, InContext = false });
			log = HostLog.Create(0, container);
			Message();
			EventSink.Event e = Assert.Single(Events);
			Assert.Equal("LTE EMM Cause", e.Name);
			Assert.Equal(new[] { 18 }, e.Values);
		}

		[Fact]
		public void ChannelFlaggedAbsentIsSkipped()
		{
			// Slot 0 would raise Detected Defined; the serving cell of slot 1 is not in the file.
			ScanChannel(0, 100, 6, 1, 3);
			ScanChannel(1, 200, 2, 7, 8);
			Message();
			EventSink.Event e = Assert.Single(Events);
			Assert.Equal("LTE Missing Neighbor: No Neighbor", e.Name);
			Assert.Equal(new[] { 200, 7, 8 }, e.Values);
		}

		[Fact]
		public void UndefinedCellAndServingCellWithoutNeighbours()
		{
			// PCI 4 is not in the file for EARFCN 100 and B is A's neighbour. D (300/5) has no
			// neighbours, so detected PCI 1 gives No Neighbor.
			ScanChannel(0, 100, 2, 1, 4, 2);
			ScanChannel(1, 300, 2, 5, 1);
			Message();
			Assert.Equal(new[] { "LTE Missing Neighbor: Detected Undefined 100 1 4", "LTE Missing Neighbor: No Neighbor 300 5 1" },
				Events.ConvertAll(e => e.Name + " " + string.Join(" ", e.Values)));
		}
	}
}
