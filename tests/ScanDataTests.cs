using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using norrira.lte.decoder;
using NORRIRA.Empsl.Runtime;
using Xunit;

namespace LteDecoder.Tests
{
	// Job 7, scan data: pilot-scan slots found by an element's key (channel index << 16 | cell
	// index, both one-based; see stubs/Descriptors.cs), the cell append rule and the cell median.
	// (The RSSI lookup by ticket is StatusReadingTests.ScanValueIsReadByTicket.)
	public unsafe class ScanDataTests : IDisposable
	{
		const int PilotScanOffset = 24044;
		readonly byte* status;
		readonly List<IntPtr> blocks = new List<IntPtr>();

		public ScanDataTests()
		{
			status = Alloc(74888);
		}

		public void Dispose()
		{
			foreach (IntPtr block in blocks)
				Marshal.FreeHGlobal(block);
		}

		byte* Alloc(int size)
		{
			IntPtr block = Marshal.AllocHGlobal(size);
			blocks.Add(block);
			for (int i = 0; i < size; i++)
				((byte*)block)[i] = 0;
			return (byte*)block;
		}

		byte* Channel(int index) => status + PilotScanOffset + index * 1452;

		// A channel record at position index holds that index at offset 4, as the lookups expect.
		byte* AddChannel(int index)
		{
			byte* channel = Channel(index);
			Module1.InitChannelData((ChannelData*)channel);
			*(ushort*)(channel + 4) = (ushort)index;
			channel[6] = 2;
			return channel;
		}

		// Appends a cell through bbh; the cell's own slot index is its key (offset 4).
		void AddCell(byte* channel, ushort ci)
		{
			byte* cell = Alloc(88);
			Module1.InitSignalData((SignalData*)cell);
			*(ushort*)cell = ci;
			cell[2] = 2;
			*(ushort*)(cell + 4) = (ushort)*(int*)(channel + 1428);
			cell[6] = 2;
			Module1.bbh((ChannelData*)channel, (SignalData*)cell);
		}

		static int Key(int channel, int cell) => ((channel + 1) << 16) | (cell + 1);

		void UpdateTransmitAntennas(Dictionary<int, byte> values)
		{
			var ie = new NORRIRA.InformationElement.EpsMimoScannedNoOfTransmitAntennas { InContext = true, Value = values };
			empslutil.StatusUpdaterReturnValue result;
			Module1.updateEpsMimoScannedNoOfTransmitAntennas(&result, ie, (ScanStatus*)status);
		}

		static byte[] Bytes(byte* p, int n)
		{
			byte[] copy = new byte[n];
			Marshal.Copy((IntPtr)p, copy, 0, n);
			return copy;
		}

		static byte* Cell(byte* channel, int slot) => channel + 20 + slot * 88;

		[Fact]
		public void ElementLandsInItsChannelAndCellSlot_AndTheSameKeyUpdatesIt()
		{
			AddChannel(0);
			byte* channel = AddChannel(1);
			AddCell(channel, 300);
			AddCell(channel, 100);
			AddCell(channel, 200);

			UpdateTransmitAntennas(new Dictionary<int, byte> { [Key(1, 2)] = 4, [Key(1, 0)] = 2 });
			Assert.Equal(4, Cell(channel, 2)[72]);
			Assert.Equal(2, Cell(channel, 2)[73]);
			Assert.Equal(2, Cell(channel, 0)[72]);
			Assert.Equal(4, Cell(channel, 1)[73] & 4);

			// The same key again rewrites that slot and adds no cell.
			UpdateTransmitAntennas(new Dictionary<int, byte> { [Key(1, 2)] = 1 });
			Assert.Equal(1, Cell(channel, 2)[72]);
			Assert.Equal(2, Cell(channel, 2)[73]);
			Assert.Equal(3, *(int*)(channel + 1428));
			Assert.Equal(0, *(int*)(Channel(0) + 1428));
		}

		[Fact]
		public void FullCellListDropsANewCell_AndAKeyPastItIsSkipped()
		{
			byte* channel = AddChannel(0);
			for (ushort ci = 0; ci < 16; ci++)
				AddCell(channel, (ushort)(500 + ci));

			AddCell(channel, 999);
			Assert.Equal(16, *(int*)(channel + 1428));
			Assert.Equal(515, *(ushort*)Cell(channel, 15));

			UpdateTransmitAntennas(new Dictionary<int, byte> { [Key(0, 16)] = 2, [Key(0, 15)] = 4 });
			Assert.Equal(4, Cell(channel, 15)[72]);
			Assert.Equal(16, *(int*)(channel + 1428));
		}

		[Fact]
		public void ElementForAnUnknownChannelWithAllTwelveInUseLeavesTheStatusUnchanged()
		{
			for (int i = 0; i < 12; i++)
				AddCell(AddChannel(i), 7);
			UpdateTransmitAntennas(new Dictionary<int, byte>());
			byte[] before = Bytes(status, 74888);

			UpdateTransmitAntennas(new Dictionary<int, byte> { [Key(12, 0)] = 4 });

			Assert.Equal(before, Bytes(status, 74888));
		}

		[Fact]
		public void MedianOfThreeOrdersCellIndexesByCi_AbsentCisFirst()
		{
			byte* channel = AddChannel(0);
			AddCell(channel, 300);
			AddCell(channel, 100);
			AddCell(channel, 200);
			byte* order = channel + 1436;
			order[0] = 0; order[1] = 1; order[2] = 2;
			CompareScanCi pred;
			*(int*)&pred = (int)(channel + 20);

			Module1.MedianScanCi(order, order + 1, order + 2, pred);
			Assert.Equal(new byte[] { 1, 2, 0 }, Bytes(order, 3));

			Cell(channel, 0)[2] = 4;  // cell 0's CI is absent
			order[0] = 1; order[1] = 2; order[2] = 0;
			Module1.MedianScanCi(order, order + 1, order + 2, pred);
			Assert.Equal(new byte[] { 0, 1, 2 }, Bytes(order, 3));
		}
	}
}
