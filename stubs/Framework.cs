// Stand-in for the host framework's refined information elements, their values and units.
namespace NORRIRA.Business
{
	internal class UniqueDescriptor
	{
		public object Identity;
	}
	internal class Band
	{
		public NORRIRA.Business.UniqueDescriptor Descriptor;
	}
	internal class Lte
	{
		public static object IdentityBand1;
		public static object IdentityBand10;
		public static object IdentityBand11;
		public static object IdentityBand13;
		public static object IdentityBand14;
		public static object IdentityBand2;
		public static object IdentityBand3;
		public static object IdentityBand33;
		public static object IdentityBand34;
		public static object IdentityBand35;
		public static object IdentityBand36;
		public static object IdentityBand37;
		public static object IdentityBand38;
		public static object IdentityBand39;
		public static object IdentityBand4;
		public static object IdentityBand40;
		public static object IdentityBand41;
		public static object IdentityBand5;
		public static object IdentityBand6;
		public static object IdentityBand7;
		public static object IdentityBand8;
		public static object IdentityBand9;
	}
	internal class PairedBand : NORRIRA.Business.Band
	{
	}
}
namespace NORRIRA.DataModel
{
	internal enum Unit { Decibel, Hz, MegabitPerSecond, None, Percent, Raster, Ratio, Unity, dBuV, DeciBelmW, Integer, MegaHertz, TimeSlotIndex }
}
namespace NORRIRA.Domain.Refinement
{
	internal class InformationElement
	{
		public bool InContext;
		public bool IsValid() { throw new System.NotImplementedException(); }
		public double? ToDouble() { throw new System.NotImplementedException(); }
		public double? ToDouble(int p0, NORRIRA.DataModel.Unit p1) { throw new System.NotImplementedException(); }
		public int? ToInt32() { throw new System.NotImplementedException(); }
		public int? ToInt32(int p0, NORRIRA.DataModel.Unit p1) { throw new System.NotImplementedException(); }
	}
}
namespace NORRIRA.InformationElement
{
	internal class EmmCause : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EmmCsFallbackResponse : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EmmServiceType : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsAttachType : NORRIRA.Domain.Refinement.InformationElement
	{
		public sbyte Value;
	}
	internal class EpsCellAllowedMeasurementBandwidthIntraFrequency : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsCellQHysteresis : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsCellQRxLevMin : NORRIRA.Domain.Refinement.InformationElement
	{
		public double Value;
	}
	internal class EpsCellQRxlevminOffset : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsCellReselectionPriorityIntraFrequency : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsCellTReselectionCdma2000 : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsCellTReselectionGeran : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsCellTReselectionIntraFrequencyEutra : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsCellTReselectionUtra : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsCellThresholdServingLow : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsCyclicPrefix : NORRIRA.Domain.Refinement.InformationElement
	{
		public sbyte Value;
	}
	internal class EpsDrxActiveRate : NORRIRA.Domain.Refinement.InformationElement
	{
		public ValueType Value;
		// nested ValueType
		internal class ValueType { public double? ToDouble(NORRIRA.DataModel.Unit unit) { throw new System.NotImplementedException(); } }
	}
	internal class EpsDrxAnrEnabled : NORRIRA.Domain.Refinement.InformationElement
	{
		public bool Value;
	}
	internal class EpsDrxEnabled : NORRIRA.Domain.Refinement.InformationElement
	{
		public bool Value;
	}
	internal class EpsDrxInactivityTimer : NORRIRA.Domain.Refinement.InformationElement
	{
		public ushort Value;
	}
	internal class EpsDrxInactivityTimerEnabled : NORRIRA.Domain.Refinement.InformationElement
	{
		public bool Value;
	}
	internal class EpsDrxLongCycle : NORRIRA.Domain.Refinement.InformationElement
	{
		public ushort Value;
	}
	internal class EpsDrxOnDurationTimer : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsDrxOnDurationTimerEnabled : NORRIRA.Domain.Refinement.InformationElement
	{
		public bool Value;
	}
	internal class EpsDrxRetransmissionTimer : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsDrxShortCycle : NORRIRA.Domain.Refinement.InformationElement
	{
		public ushort Value;
	}
	internal class EpsDrxShortCycleEnabled : NORRIRA.Domain.Refinement.InformationElement
	{
		public bool Value;
	}
	internal class EpsDrxShortCycleTimer : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsDrxStartOffset : NORRIRA.Domain.Refinement.InformationElement
	{
		public ushort Value;
	}
	internal class EpsDuplexMode : NORRIRA.Domain.Refinement.InformationElement
	{
		public sbyte Value;
	}
	internal class EpsEnhancedPowerScan : NORRIRA.Domain.Refinement.InformationElement
	{
		public ValueType Value;
		// nested ValueType
		internal class ValueType
		{
			public System.Collections.Generic.IList<DataPointsItem> DataPoints; public FrequencyStepType FrequencyStep; public MinimumFrequencyType MinimumFrequency;
			internal class DataPointsItem { public bool IsValid; public double? ToDouble(NORRIRA.DataModel.Unit unit) { throw new System.NotImplementedException(); } }
			internal class FrequencyStepType { public long? Hertz; }
			internal class MinimumFrequencyType { public long? Hertz; }
		}
	}
	internal class EpsMacBlockErrorRateDownlink : NORRIRA.Domain.Refinement.InformationElement
	{
	}
	internal class EpsMimoScannedNoOfTransmitAntennas : NORRIRA.Domain.Refinement.InformationElement
	{
		public System.Collections.Generic.IReadOnlyDictionary<int, byte> Value;
	}
	internal class EpsMmState : NORRIRA.Domain.Refinement.InformationElement
	{
		public sbyte Value;
	}
	internal class EpsMmeCode : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsMmeGroupId : NORRIRA.Domain.Refinement.InformationElement
	{
		public short Value;
	}
	internal class EpsMtmsi : NORRIRA.Domain.Refinement.InformationElement
	{
		public uint Value;
	}
	internal class EpsPbchBlockErrorRate : NORRIRA.Domain.Refinement.InformationElement
	{
		public ValueType Value;
		// nested ValueType
		internal class ValueType { public double? ToDouble(NORRIRA.DataModel.Unit unit) { throw new System.NotImplementedException(); } }
	}
	internal class EpsPbchBlockErrorRateAccumulated : NORRIRA.Domain.Refinement.InformationElement
	{
		public ValueType Value;
		// nested ValueType
		internal class ValueType { public double? ToDouble(NORRIRA.DataModel.Unit unit) { throw new System.NotImplementedException(); } }
	}
	internal class EpsPdcpTotalThroughputDownlink : NORRIRA.Domain.Refinement.InformationElement
	{
		public NORRIRA.Refinement.InformationElement.Throughput Value;
	}
	internal class EpsPdcpTotalThroughputUplink : NORRIRA.Domain.Refinement.InformationElement
	{
		public NORRIRA.Refinement.InformationElement.Throughput Value;
	}
	internal class EpsPdschModulation : NORRIRA.Domain.Refinement.InformationElement
	{
		public int? ToInt32(int p0) { throw new System.NotImplementedException(); }
	}
	internal class EpsPdschModulationCodingScheme : NORRIRA.Domain.Refinement.InformationElement
	{
		public int? ToInt32(int p0) { throw new System.NotImplementedException(); }
	}
	internal class EpsPdschResourceBlocks : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsPdschTransportBlockCount : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsPreCodingMatrixIndicator : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsProtocolVersion : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsPuschModulation : NORRIRA.Domain.Refinement.InformationElement
	{
	}
	internal class EpsPuschModulationCodingScheme : NORRIRA.Domain.Refinement.InformationElement
	{
	}
	internal class EpsPuschResourceBlocks : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsPuschResourceBlocksPercentage : NORRIRA.Domain.Refinement.InformationElement
	{
		public float Value;
	}
	internal class EpsRachContentionResolutionTimer : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsRachCurrentTxPower : NORRIRA.Domain.Refinement.InformationElement
	{
		public float Value;
	}
	internal class EpsRachInitialTxPower : NORRIRA.Domain.Refinement.InformationElement
	{
		public float Value;
	}
	internal class EpsRachLatency : NORRIRA.Domain.Refinement.InformationElement
	{
		public short Value;
	}
	internal class EpsRachMaxPreambles : NORRIRA.Domain.Refinement.InformationElement
	{
		public short Value;
	}
	internal class EpsRachNumberOfTransmits : NORRIRA.Domain.Refinement.InformationElement
	{
		public short Value;
	}
	internal class EpsRachPreambleResponsesWithPuschResource : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsRachPreambleStep : NORRIRA.Domain.Refinement.InformationElement
	{
		public bool IsValid(int p0, NORRIRA.DataModel.Unit p1) { throw new System.NotImplementedException(); }
		public byte Value;
	}
	internal class EpsRachReason : NORRIRA.Domain.Refinement.InformationElement
	{
		public sbyte Value;
	}
	internal class EpsRachResult : NORRIRA.Domain.Refinement.InformationElement
	{
		public sbyte Value;
	}
	internal class EpsRachSignature : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsRachType : NORRIRA.Domain.Refinement.InformationElement
	{
		public sbyte Value;
	}
	internal class EpsRlcTotalThroughputDownlink : NORRIRA.Domain.Refinement.InformationElement
	{
		public NORRIRA.Refinement.InformationElement.Throughput Value;
	}
	internal class EpsRlcTotalThroughputUplink : NORRIRA.Domain.Refinement.InformationElement
	{
		public NORRIRA.Refinement.InformationElement.Throughput Value;
	}
	internal class EpsRrcState : NORRIRA.Domain.Refinement.InformationElement
	{
		public sbyte Value;
	}
	internal class EpsSpectrumScanFrequencies : NORRIRA.Domain.Refinement.InformationElement
	{
		public System.Collections.Generic.IList<int> Value;
	}
	internal class EpsSpectrumScanSignalStrength : NORRIRA.Domain.Refinement.InformationElement
	{
		public System.Collections.Generic.IList<ValueItem> Value;
		// nested ValueItem
		internal class ValueItem { public double? ToDouble(NORRIRA.DataModel.Unit unit) { throw new System.NotImplementedException(); } }
	}
	internal class EpsTddAckReportingMode : NORRIRA.Domain.Refinement.InformationElement
	{
		public sbyte Value;
	}
	internal class EpsTddSpecialSubframeConfiguration : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsTddUlDlConfiguration : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class EpsTddUlDlConfigurationType : NORRIRA.Domain.Refinement.InformationElement
	{
		public byte Value;
	}
	internal class FrequencyBand : NORRIRA.Domain.Refinement.InformationElement
	{
		public NORRIRA.Business.PairedBand Value;
	}
	internal class Mode : NORRIRA.Domain.Refinement.InformationElement
	{
		public NORRIRA.Refinement.InformationElement.ModeValue Value;
	}
}
namespace NORRIRA.Refinement.InformationElement
{
	internal enum ModeValue { CellDchMode, CellFachMode, CellPchMode, IdleMode, Layer1IdleMode, Unknown, UraPchMode }
	internal class Throughput
	{
		public bool IsValid;
		public float ToDouble(NORRIRA.DataModel.Unit p0) { throw new System.NotImplementedException(); }
	}
}
