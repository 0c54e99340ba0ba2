/*
 * Calls update handlers directly with elements built by InformationElement.Create from a name and
 * a text value. It passes a zeroed 19200-byte block as MainStatus, or a neighbour record inside
 * it, then reads the written values and flag bytes at fixed offsets. Flag 2 marks a present value
 * and 6 is what an invalid value leaves, while a 4 set beforehand survives an invalid update. Each
 * test gets its own blocks from the constructor, and Dispose frees them.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NORRIRA.Domain.Refinement;
using Xunit;

namespace LteDecoder.Tests
{
	/// <summary>
	/// The update handlers of Module1.ModulationAndThroughputUpdaters.cs,
	/// Module1.BlerAndDistributionUpdaters.cs and Module1.NeighborAndCellConfigUpdaters.cs write
	/// refined elements into a zeroed MainStatus-sized block.
	/// </summary>
	public unsafe class RefinementHandlerTests : IDisposable
	{
		readonly byte* status = (byte*)Marshal.AllocHGlobal(19200);
		/// <summary>
		/// Handlers take this result area; no test here reads it.
		/// </summary>
		readonly empslutil.StatusUpdaterReturnValue* result = (empslutil.StatusUpdaterReturnValue*)Marshal.AllocHGlobal(8);

		public RefinementHandlerTests()
		{
			// AllocHGlobal does not clear memory, so the block is zeroed before any handler runs.
			for (int i = 0; i < 19200; i++) status[i] = 0;
		}

		public void Dispose()
		{
			Marshal.FreeHGlobal((IntPtr)status);
			Marshal.FreeHGlobal((IntPtr)result);
		}

		norrira.lte.decoder.MainStatus* Main => (norrira.lte.decoder.MainStatus*)status;

		[Fact]
		public void RatioDistributionIsStoredInPercent()
		{
			// Ratios 0.25 and 0.5 land as 25 and 50 (value flag 2), with count 2 and list flag 2.
			Module1.updateEpsPdschTransmissionDistributionCw0Current(result, InformationElement.Create("EpsPdschTransmissionDistributionCw0Current", "0.25,0.5 Ratio"), Main);
			// List entries are 8 bytes apart and each value flag sits 4 bytes after its float, so
			// the second flag is at 15252. The count and list flag follow at 72 and 76.
			Assert.Equal(25f, *(float*)(status + 15240));
			Assert.Equal(50f, *(float*)(status + 15248));
			Assert.Equal(2, status[15252]);
			Assert.Equal(2, *(int*)(status + 15240 + 72));
			Assert.Equal(2, status[15240 + 76]);
		}

		[Fact]
		public void InvalidElementMarksSlotAbsentUnlessAlreadyAbsent()
		{
			Module1.updateEpsCyclicPrefix(result, InformationElement.Create("EpsCyclicPrefix", "1"), Main);
			Assert.Equal(2, status[15785]);
			Module1.updateEpsCyclicPrefix(result, InformationElement.Create("EpsCyclicPrefix", "invalid"), Main);
			Assert.Equal(6, status[15785]);

			// With the flag forced to 4, the invalid cyclic prefix keeps it, while the transport
			// block count, whose state starts at 0, becomes 6.
			status[15785] = 4;
			Module1.updateEpsPdschTransportBlockCount(result, InformationElement.Create("EpsPdschTransportBlockCount", "invalid"), Main);
			Module1.updateEpsCyclicPrefix(result, InformationElement.Create("EpsCyclicPrefix", "invalid"), Main);
			Assert.Equal(4, status[15785]);
			Assert.Equal(6, Main->EpsPdschTransportBlockCount.State);
		}

		[Fact]
		public void DistributionsAreSplitByStreamAndReadBack()
		{
			// The six values split by stream three apiece, 7, 8, 9 and 17, 18, 19, so stream 1
			// index 2 reads 19.
			Module1.updateEpsPdschModulationDistribution(result, InformationElement.Create("EpsPdschModulationDistribution", "7,8,9,17,18,19"), Main);
			// The modulation update sizes the modulation lists, not the MCS ones.
			Assert.Equal(3, Main->EpsPdschModulation2Distribution.Size);
			Assert.Equal(0, Main->EpsPdschModulationCodingSchemeDistribution.Size);
			// Sixty-four values from 100 to 163 give 32 per stream: stream 0 index 5 is 105, and
			// stream 1 index 31 is 100 + 32 + 31 = 163.
			string mcs = string.Join(",", new int[64].Select((_, i) => i + 100));
			Module1.updateEpsPdschModulationCodingSchemeDistribution(result, InformationElement.Create("EpsPdschModulationCodingSchemeDistribution", mcs), Main);

			var value = stackalloc byte[4];
			// The 4-byte buffer receives the ushort value and its flag at byte 2.
			Module1.GetPdschModulationCodingSchemeDistribution(Main, (NORRIRA.Empsl.Runtime.aw*)value, 0, 5);
			Assert.Equal(105, *(ushort*)value);
			Module1.GetPdschModulationCodingSchemeDistribution(Main, (NORRIRA.Empsl.Runtime.aw*)value, 1, 31);
			Assert.Equal(163, *(ushort*)value);
			Assert.Equal(2, value[2]);
			Module1.GetPdschModulationDistribution(Main, (NORRIRA.Empsl.Runtime.aw*)value, 1, 2);
			Assert.Equal(19, *(ushort*)value);
		}

		[Fact]
		public void NeighbourValuesLandInTheirRecordInDbm()
		{
			// Keys from 1 on are the neighbours; dBuV is converted to dBm (-107 dB).
			var record = (InterSystemTdscdmaNeighborStatus*)(status + 18204);
			// Key 0 goes to the record itself, 27 - 107 = -80. Key 1, 47 - 107 = -60, fills the
			// neighbour list at 64, with its count at 128.
			Module1.updateIntersystemTdscdmaNeighborRssi(result, InformationElement.Create("IntersystemTdscdmaNeighborRssi", "0,27,47 dBuV"), record);
			Assert.Equal(-80f, record->rssi);
			Assert.Equal(-60f, *(float*)(status + 18204 + 64 + 8));
			Assert.Equal(2, status[18204 + 64 + 12]);
			Assert.Equal(2, *(int*)(status + 18204 + 64 + 128));

			Module1.updateIntersystemTdscdmaNeighborCellParameterId(result, InformationElement.Create("IntersystemTdscdmaNeighborCellParameterId", "0,12,x"), record);
			// The count runs to the last key with a value; the trailing key without one is left
			// out.
			Assert.Equal(12, record->cellParameterId);
			Assert.Equal(0, status[18204 + 41]);
			Assert.Equal(1, *(int*)(status + 18204 + 40 + 16));
		}
	}
}
