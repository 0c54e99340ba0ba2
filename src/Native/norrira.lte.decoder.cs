/*
 * Mostly fieldless structs sized only by StructLayout, plus two sort-order enums and a
 * neighbour-order interface. The three inter-system comparators implement that interface the same
 * way: Less pins the comparator, passes its address and both byte indices to the matching Module1
 * predicate, and returns that answer unchanged. The ordering is therefore decided only in Module1.
 * Because the comparators have no fields, whatever their 4 bytes mean is also known only to those
 * predicates.
 */
using System.Runtime.InteropServices;

namespace norrira.lte.decoder
{
	[StructLayout(LayoutKind.Sequential, Size = 9944)]
	internal struct CellStatus
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CellTicket
	{
		/// <summary>
		/// Values run 1 to 6 and are declared out of numeric order. With no member at 0,
		/// default(SortOrder) matches none of them, so an unset field of this type equals no named
		/// order.
		/// </summary>
		internal enum SortOrder
		{
			ByDataIx = 4,
			ByHybridIx = 6,
			ByNonMonitoredSetIx = 5,
			SortByBest_Best_Serving_First = 2,
			SortByServing_Best_First = 1,
			SortByWeighted_Best_Serving_First = 3,
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 1452)]
	internal struct ChannelData
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 2504)]
	internal struct ChannelDataExtended
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 476)]
	internal struct CommonDecoderStatus
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CompareByValuesFromStatusArray
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CompareChannelRssi
	{
	}
	/// <summary>
	/// The order of the neighbour stable sorts of Module1 (StableSortGsmNeighborsByRssi,
	/// StableSortWcdmaNeighborsByRscp, StableSortTdscdmaNeighborsByRscp): whether the neighbour at
	/// byte index index1 orders before the one at index2. The comparators below hold the address of
	/// their neighbour status and answer through their Compare* predicate of Module1.
	/// </summary>
	internal interface INeighborOrder
	{
		/// <summary>
		/// Indices are bytes, so a sort through this interface can address at most 256 positions, 0
		/// to 255. An int index cast down wraps, so 256 becomes 0 and 300 becomes 44.
		/// </summary>
		bool Less(byte index1, byte index2);
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CompareInterSystemGsmNeighborByRssi : INeighborOrder
	{
		/// <summary>
		/// Taking the address of this needs fixed because the struct may sit in movable memory,
		/// such as an array element or the boxed copy an INeighborOrder call runs on. The pointer
		/// is valid only inside the block, so Module1 must not keep it after returning.
		/// </summary>
		public unsafe bool Less(byte index1, byte index2)
		{
			// When Less is called through INeighborOrder on a boxed value, self points into the
			// box. Module1 therefore sees the copy made at boxing, not later changes to the
			// original variable.
			fixed (CompareInterSystemGsmNeighborByRssi* self = &this)
			{
				// The predicate's answer is returned as is, so the order, ties included, is
				// decided wholly in Module1.CompareGsmNeighborRssi.
				return Module1.CompareGsmNeighborRssi(self, index1, index2);
			}
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CompareInterSystemTdscdmaNeighborByRscp : INeighborOrder
	{
		/// <summary>
		/// Same pinning as the GSM comparator; the address handed on is valid only for the duration
		/// of the call.
		/// </summary>
		public unsafe bool Less(byte index1, byte index2)
		{
			fixed (CompareInterSystemTdscdmaNeighborByRscp* self = &this)
			{
				return Module1.CompareTdscdmaNeighborRscp(self, index1, index2);
			}
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CompareInterSystemWcdmaNeighborByRscp : INeighborOrder
	{
		/// <summary>
		/// Same pinning as the GSM comparator; the order, ties included, comes wholly from
		/// Module1.CompareWcdmaNeighborRscp.
		/// </summary>
		public unsafe bool Less(byte index1, byte index2)
		{
			fixed (CompareInterSystemWcdmaNeighborByRscp* self = &this)
			{
				return Module1.CompareWcdmaNeighborRscp(self, index1, index2);
			}
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CompareRssiScanData
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CompareScanBasedOnSortParameter
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CompareScanCi
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct DataRefinementUpdater
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct DataRefinementUpdaterImpl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 5144)]
	internal struct EnhancedPowerScan
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct FreqArgIxPair
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct LiveReportingChecker
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 99400)]
	internal struct LteEmpslStatus
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct LteEventGenerator
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct LteStatusUpdater
	{
		[StructLayout(LayoutKind.Sequential, Size = 36)]
		internal struct Impl
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 44)]
	internal struct MacStatus
	{
	}
	[StructLayout(LayoutKind.Explicit, Size = 19136)]
	internal partial struct MainStatus
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct MobileIdStatusUpdater
	{
		[StructLayout(LayoutKind.Sequential, Size = 100)]
		internal struct Impl
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 2048)]
	internal struct NasStatus
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 936)]
	internal struct NetworkParameters
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PdcpRadioBearer
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 624)]
	internal struct PdcpStatus
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 27668)]
	internal struct PilotScan
	{
	}
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal partial struct RadioBearer
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	internal struct RandomAccess
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 760)]
	internal struct RlcStatus
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct RrcStatus
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24012)]
	internal struct RssiScan
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct RssiScanData
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 74888)]
	internal struct ScanStatus
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct ScanTicket
	{
		/// <summary>
		/// With no members at all, a value of this type comes only from default, which is 0, or
		/// from casting an integer.
		/// </summary>
		internal enum SortOrder
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 88)]
	internal struct SignalData
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 156)]
	internal struct SignalDataExtended
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 244)]
	internal struct SignalDataFull
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 18024)]
	internal struct SpectrumScan
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Scalar_ptr_iterator_tag
	{
	}
}
