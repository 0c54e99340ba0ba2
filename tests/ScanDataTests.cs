/*
 * Builds a zeroed ScanStatus block, fills pilot-scan channel records with InitChannelData and
 * their cells with AddSignalData, then checks how the antenna update, the signal lookups and the
 * median helpers read and change those records. Alloc zeroes and records every block, so Dispose
 * frees the status, cells and pair arrays together. Key adds one to the EARFCN and to the id
 * before packing them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using norrira.lte.decoder;
using NORRIRA.Empsl.Runtime;
using Xunit;

namespace LteDecoder.Tests
{
	// Scan data: pilot-scan slots found by an element's key (EARFCN << 16 | cell id, both
	// one-based; see stubs/Descriptors.cs), the cell append rule and the medians.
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

		// A channel record holds its EARFCN at offset 4, by which the lookups find it.
		byte* AddChannel(int index, ushort earfcn)
		{
			byte* channel = Channel(index);
			// The EARFCN and its flag 2 are written after InitChannelData, so the record holds
			// them when the lookups search by EARFCN.
			Module1.InitChannelData((ChannelData*)channel);
			*(ushort*)(channel + 4) = earfcn;
			channel[6] = 2;
			return channel;
		}

		// Appends a cell through AddSignalData; the lookups find it by its id (offset 4).
		void AddCell(byte* channel, ushort ci, ushort id)
		{
			// The cell is built apart, and AddSignalData places its contents in the channel's next
			// slot, read by Cell at 20 + slot × 88.
			byte* cell = Alloc(88);
			Module1.InitSignalData((SignalData*)cell);
			*(ushort*)cell = ci;
			cell[2] = 2;
			*(ushort*)(cell + 4) = id;
			cell[6] = 2;
			Module1.AddSignalData((ChannelData*)channel, (SignalData*)cell);
		}

		/// <summary>
		/// Key(1300, 5) = 1301 &lt;&lt; 16 | 6 = 85262342, with the EARFCN in the high half and the
		/// cell id in the low half.
		/// </summary>
		static int Key(int earfcn, int id) => ((earfcn + 1) << 16) | (id + 1);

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
			AddChannel(0, 3050);
			byte* channel = AddChannel(1, 1300);
			AddCell(channel, 300, 7);
			AddCell(channel, 100, 3);
			AddCell(channel, 200, 5);

			// Id 5 is slot 2 and id 7 is slot 0. Each gets its count at byte 72 and flag 2 at 73,
			// while slot 1 (id 3), which the element lacks, has the 4 bit set in its flag.
			UpdateTransmitAntennas(new Dictionary<int, byte> { [Key(1300, 5)] = 4, [Key(1300, 7)] = 2 });
			Assert.Equal(4, Cell(channel, 2)[72]);
			Assert.Equal(2, Cell(channel, 2)[73]);
			Assert.Equal(2, Cell(channel, 0)[72]);
			Assert.Equal(4, Cell(channel, 1)[73] & 4);

			// The same key again rewrites that slot and adds no cell.
			UpdateTransmitAntennas(new Dictionary<int, byte> { [Key(1300, 5)] = 1 });
			Assert.Equal(1, Cell(channel, 2)[72]);
			Assert.Equal(2, Cell(channel, 2)[73]);
			Assert.Equal(3, *(int*)(channel + 1428));
			Assert.Equal(0, *(int*)(Channel(0) + 1428));
		}

		[Fact]
		public void FullCellListDropsANewCell_AndAKeyPastItIsSkipped()
		{
			byte* channel = AddChannel(0, 1300);
			for (ushort ci = 0; ci < 16; ci++)
				AddCell(channel, (ushort)(500 + ci), ci);

			// A seventeenth cell is dropped: the count stays 16 and slot 15 still holds CI 515.
			AddCell(channel, 999, 16);
			Assert.Equal(16, *(int*)(channel + 1428));
			Assert.Equal(515, *(ushort*)Cell(channel, 15));

			// Id 16 has no slot, so its key is skipped, while id 15 in the same element is still
			// written.
			UpdateTransmitAntennas(new Dictionary<int, byte> { [Key(1300, 16)] = 2, [Key(1300, 15)] = 4 });
			Assert.Equal(4, Cell(channel, 15)[72]);
			Assert.Equal(16, *(int*)(channel + 1428));
		}

		[Fact]
		public void ElementForAnUnknownChannelWithAllTwelveInUseLeavesTheStatusUnchanged()
		{
			for (int i = 0; i < 12; i++)
				AddCell(AddChannel(i, (ushort)(1000 + i)), 7, 0);
			// An update with no keys runs before the snapshot, so the comparison sees only what
			// the EARFCN 1012 key would change.
			UpdateTransmitAntennas(new Dictionary<int, byte>());
			byte[] before = Bytes(status, 74888);

			UpdateTransmitAntennas(new Dictionary<int, byte> { [Key(1012, 0)] = 4 });

			Assert.Equal(before, Bytes(status, 74888));
		}

		[Fact]
		public void MedianOfThreeOrdersCellIndexesByCi_AbsentCisFirst()
		{
			byte* channel = AddChannel(0, 1300);
			AddCell(channel, 300, 0);
			AddCell(channel, 100, 1);
			AddCell(channel, 200, 2);
			byte* order = channel + 1436;
			order[0] = 0; order[1] = 1; order[2] = 2;
			// The predicate's first 4 bytes hold the address of the cell list, where it reads each
			// index's CI.
			CompareScanCi pred;
			*(int*)&pred = (int)(channel + 20);

			// CIs 300, 100 and 200 at indexes 0, 1 and 2 sort as 1, 2, 0.
			Module1.MedianScanCi(order, order + 1, order + 2, pred);
			Assert.Equal(new byte[] { 1, 2, 0 }, Bytes(order, 3));

			// With its CI flagged 4, cell 0 sorts ahead of the present CIs, which gives 0, 1, 2.
			Cell(channel, 0)[2] = 4;  // cell 0's CI is absent
			order[0] = 1; order[1] = 2; order[2] = 0;
			Module1.MedianScanCi(order, order + 1, order + 2, pred);
			Assert.Equal(new byte[] { 0, 1, 2 }, Bytes(order, 3));
		}

		[Fact]
		public void DiversityLookupsFindTheSignalById_AndAMissingCellGivesNull()
		{
			var pilot = (PilotScan*)(status + PilotScanOffset);
			var rsrp = new NORRIRA.InformationElement.EpsScannedRsrpDiversityDescriptor();
			var rsrq = new NORRIRA.InformationElement.EpsScannedRsrqDiversityDescriptor();
			AddChannel(0, 3050);
			byte* channel = AddChannel(1, 1300);
			AddCell(channel, 300, 7);
			AddCell(channel, 100, 0);
			// 17424 is 12 × 1452, the end of the channel records; the extended record that gets a
			// signal lies past it.
			byte* extended = status + PilotScanOffset + 17424 + 2504;
			Module1.AddSignalDataExtended((ChannelDataExtended*)extended, (SignalDataExtended*)Alloc(156));

			Assert.Equal((IntPtr)Cell(channel, 1), (IntPtr)Module1.GetSignalData(pilot, Key(1300, 0), rsrp));
			Assert.Equal((IntPtr)extended, (IntPtr)Module1.GetSignalDataExtended(pilot, Key(1300, 0), rsrq));
			Assert.Equal((IntPtr)extended, (IntPtr)Module1.FindScannedRsrpDiversitySignal(pilot, Key(1300, 0), rsrp));
			Assert.Equal(IntPtr.Zero, (IntPtr)Module1.GetSignalDataExtended(pilot, Key(1300, 9), rsrq));
			Assert.Equal(IntPtr.Zero, (IntPtr)Module1.FindScannedRsrpDiversitySignal(pilot, Key(1300, 9), rsrp));
		}

		[Fact]
		public void MedianOfPairsOverThirteenEntriesMovesWholeEntries()
		{
			byte* channel = AddChannel(0, 1300);
			for (ushort slot = 0; slot < 13; slot++)
			{
				// The float at 16 is 5 for slot 0, 9 for slot 6, 7 for slot 12 and the slot number
				// elsewhere, with flag 2 at 20.
				AddCell(channel, slot, slot);
				*(float*)(Cell(channel, slot) + 16) = slot == 0 ? 5f : slot == 6 ? 9f : slot == 12 ? 7f : slot;
				Cell(channel, slot)[20] = 2;
			}
			// Each 4-byte pair keeps the cell slot in its second ushort; the first stays 0 from
			// Alloc.
			var pairs = (FreqArgIxPair*)Alloc(13 * 4);
			for (ushort slot = 0; slot < 13; slot++)
				((ushort*)pairs)[slot * 2 + 1] = slot;
			// The predicate holds the pilot scan address and 16, the offset of the float it
			// compares.
			CompareScanBasedOnSortParameter pred;
			((int*)&pred)[0] = (int)(status + PilotScanOffset);
			((int*)&pred)[1] = 16;

			// Twelve entries apart is below the threshold of 40, so only the ends and the middle
			// take part: their median by the float at 16 (larger first) is 7, from slot 12.
			Module1.MedianScanBasedOnSortParameter(pairs, pairs + 6, pairs + 12, pred);
			ushort[] slots = new ushort[13];
			for (int i = 0; i < 13; i++)
				slots[i] = ((ushort*)pairs)[i * 2 + 1];
			// Slots 6, 12 and 0 (floats 9, 7, 5) now sit at positions 0, 6 and 12; every other
			// entry is untouched.
			Assert.Equal(new ushort[] { 6, 1, 2, 3, 4, 5, 12, 7, 8, 9, 10, 11, 0 }, slots);
		}
	}
}
