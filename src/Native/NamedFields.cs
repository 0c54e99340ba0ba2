using System.Runtime.InteropServices;

namespace norrira.lte.decoder
{
	internal partial struct MainStatus
	{
		[FieldOffset(0)] public EpsMacBlockErrorRateDownlink_1_t EpsMacBlockErrorRateDownlink_1; // OFFSET?
		[FieldOffset(0)] public EpsMacBlockErrorRateDownlink_2_t EpsMacBlockErrorRateDownlink_2; // OFFSET?
		[FieldOffset(0)] public byte EpsPdcchOfdmSymbolUsage; // OFFSET?
		[FieldOffset(0)] public EpsPdcpTotalThroughputDownlink_t EpsPdcpTotalThroughputDownlink; // OFFSET?
		[FieldOffset(0)] public EpsPdcpTotalThroughputUplink_t EpsPdcpTotalThroughputUplink; // OFFSET?
		[FieldOffset(0)] public byte EpsPdschModulation2Distribution; // OFFSET?
		[FieldOffset(0)] public EpsPdschModulationCodingScheme2Distribution_t EpsPdschModulationCodingScheme2Distribution; // OFFSET?
		[FieldOffset(0)] public EpsPdschModulationCodingSchemeDistribution_t EpsPdschModulationCodingSchemeDistribution; // OFFSET?
		[FieldOffset(0)] public EpsPdschModulationCodingScheme_1_t EpsPdschModulationCodingScheme_1; // OFFSET?
		[FieldOffset(0)] public EpsPdschModulationCodingScheme_2_t EpsPdschModulationCodingScheme_2; // OFFSET?
		[FieldOffset(0)] public byte EpsPdschModulationDistribution; // OFFSET?
		[FieldOffset(0)] public EpsPdschModulation_1_t EpsPdschModulation_1; // OFFSET?
		[FieldOffset(0)] public EpsPdschModulation_2_t EpsPdschModulation_2; // OFFSET?
		[FieldOffset(0)] public EpsPdschResourceBlocks_t EpsPdschResourceBlocks; // OFFSET?
		[FieldOffset(0)] public EpsPdschTransportBlockCount_t EpsPdschTransportBlockCount; // OFFSET?
		[FieldOffset(0)] public EpsPreCodingMatrixIndicator_t EpsPreCodingMatrixIndicator; // OFFSET?
		[FieldOffset(0)] public EpsPuschModulation_t EpsPuschModulation; // OFFSET?
		[FieldOffset(0)] public EpsPuschModulationCodingScheme_t EpsPuschModulationCodingScheme; // OFFSET?
		[FieldOffset(0)] public EpsPuschModulationCodingSchemeDistribution_t EpsPuschModulationCodingSchemeDistribution; // OFFSET?
		[FieldOffset(0)] public EpsPuschResourceBlocks_t EpsPuschResourceBlocks; // OFFSET?
		[FieldOffset(0)] public EpsPuschResourceBlocksPercentage_t EpsPuschResourceBlocksPercentage; // OFFSET?
		[FieldOffset(0)] public EpsRachCurrentTxPower_t EpsRachCurrentTxPower; // OFFSET?
		[FieldOffset(0)] public EpsRachInitialTxPower_t EpsRachInitialTxPower; // OFFSET?
		[FieldOffset(0)] public EpsRachLatency_t EpsRachLatency; // OFFSET?
		[FieldOffset(0)] public EpsRachMaxPreambles_t EpsRachMaxPreambles; // OFFSET?
		[FieldOffset(0)] public EpsRachNumberOfTransmits_t EpsRachNumberOfTransmits; // OFFSET?
		[FieldOffset(0)] public byte EpsRankIndication; // OFFSET?
		[FieldOffset(0)] public EpsRlcTotalThroughputDownlink_t EpsRlcTotalThroughputDownlink; // OFFSET?
		[FieldOffset(0)] public EpsRlcTotalThroughputUplink_t EpsRlcTotalThroughputUplink; // OFFSET?
		[FieldOffset(0)] public byte EpsTransmissionMode; // OFFSET?
		[FieldOffset(0)] public byte EpsTransmissionScheme; // OFFSET?
		[FieldOffset(0)] public FeatureGroupIndicator1_t FeatureGroupIndicator1; // OFFSET?
		[FieldOffset(0)] public FeatureGroupIndicator2_t FeatureGroupIndicator2; // OFFSET?
		[FieldOffset(0)] public FeatureGroupIndicator3_t FeatureGroupIndicator3; // OFFSET?
		[FieldOffset(0)] public M_tmsi_t M_tmsi; // OFFSET?
		[FieldOffset(0)] public broadcast_bch_content_status_t broadcast_bch_content_status; // OFFSET?
		[FieldOffset(0)] public broadcast_bch_note_status_t broadcast_bch_note_status; // OFFSET?
		[FieldOffset(0)] public eps_neighbor_cell_measurements_status_t eps_neighbor_cell_measurements_status; // OFFSET?
		[FieldOffset(0)] public measurement_configuration_status_t measurement_configuration_status; // OFFSET?
		[FieldOffset(0)] public neighbor_earfcn_list_status_t neighbor_earfcn_list_status; // OFFSET?
		[FieldOffset(0)] public random_access_config_status_t random_access_config_status; // OFFSET?
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsMacBlockErrorRateDownlink_1_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public float Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsMacBlockErrorRateDownlink_2_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public float Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPdcpTotalThroughputDownlink_t
		{
			public void Put(float p0) { throw new System.NotImplementedException(); }
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPdcpTotalThroughputUplink_t
		{
			public void Put(float p0) { throw new System.NotImplementedException(); }
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPdschModulationCodingScheme2Distribution_t
		{
			[FieldOffset(0)] public int Size; // OFFSET?
			public void Resize(int p0) { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPdschModulationCodingSchemeDistribution_t
		{
			[FieldOffset(0)] public int Size; // OFFSET?
			public void Resize(int p0) { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPdschModulationCodingScheme_1_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public sbyte Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPdschModulationCodingScheme_2_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public sbyte Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPdschModulation_1_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public sbyte Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPdschModulation_2_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public sbyte Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPdschResourceBlocks_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public byte Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPdschTransportBlockCount_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public byte Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPreCodingMatrixIndicator_t
		{
			public void Put(byte p0) { throw new System.NotImplementedException(); }
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPuschModulationCodingSchemeDistribution_t
		{
			[FieldOffset(0)] public int Size; // OFFSET?
			public void Resize(int p0) { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPuschModulationCodingScheme_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public sbyte Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPuschModulation_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public sbyte Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPuschResourceBlocksPercentage_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public float Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsPuschResourceBlocks_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public byte Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsRachCurrentTxPower_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public float Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsRachInitialTxPower_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public float Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsRachLatency_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public short Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsRachMaxPreambles_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public short Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsRachNumberOfTransmits_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public short Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsRlcTotalThroughputDownlink_t
		{
			public void Put(float p0) { throw new System.NotImplementedException(); }
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct EpsRlcTotalThroughputUplink_t
		{
			public void Put(float p0) { throw new System.NotImplementedException(); }
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct FeatureGroupIndicator1_t
		{
			public void Put(uint p0) { throw new System.NotImplementedException(); }
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct FeatureGroupIndicator2_t
		{
			public void Put(uint p0) { throw new System.NotImplementedException(); }
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct FeatureGroupIndicator3_t
		{
			public void Put(uint p0) { throw new System.NotImplementedException(); }
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct M_tmsi_t
		{
			[FieldOffset(0)] public int State; // OFFSET?
			[FieldOffset(0)] public uint Value; // OFFSET?
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct broadcast_bch_content_status_t
		{
			[FieldOffset(0)] public byte AllowedMeasBandwidth_IntraFreq_Value; // OFFSET?
			[FieldOffset(0)] public byte Q_Hyst_Value; // OFFSET?
			[FieldOffset(0)] public byte Q_RxLevMin_Offset_Value; // OFFSET?
			[FieldOffset(0)] public byte SIB5_PriorityReselection; // OFFSET?
			[FieldOffset(0)] public byte Thch_ServingLow_Q; // OFFSET?
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct broadcast_bch_note_status_t
		{
			[FieldOffset(0)] public byte Contention_Resolution_Timer; // OFFSET?
			[FieldOffset(0)] public ushort DRX_Start_Offset; // OFFSET?
			[FieldOffset(0)] public ushort Inactivity_Timer; // OFFSET?
			[FieldOffset(0)] public byte Inter_FreqReSelNumC; // OFFSET?
			[FieldOffset(0)] public byte Inter_FreqReSelNumGeran; // OFFSET?
			[FieldOffset(0)] public byte Inter_FreqReSelNumUtra; // OFFSET?
			[FieldOffset(0)] public byte Intra_FreqReSelNum; // OFFSET?
			[FieldOffset(0)] public ushort Long_Cycle; // OFFSET?
			[FieldOffset(0)] public byte OnDuration_Timer; // OFFSET?
			[FieldOffset(0)] public byte Retrans_Timer; // OFFSET?
			[FieldOffset(0)] public byte ShortCycle_Timer; // OFFSET?
			[FieldOffset(0)] public ushort Short_Cycle; // OFFSET?
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct eps_neighbor_cell_measurements_status_t
		{
			[FieldOffset(0)] public byte paging_receivingQpskStatus; // OFFSET?
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct measurement_configuration_status_t
		{
			[FieldOffset(0)] public sbyte ANR_Enabled; // OFFSET?
			[FieldOffset(0)] public sbyte DRXEnabled; // OFFSET?
			[FieldOffset(0)] public sbyte DRXInactivityTimerEnabled; // OFFSET?
			[FieldOffset(0)] public sbyte DRXOnDurationTimerEnabled; // OFFSET?
			[FieldOffset(0)] public sbyte DRXShortCycleEnabled; // OFFSET?
			[FieldOffset(0)] public float DRX_ActiveRatio; // OFFSET?
			[FieldOffset(0)] public sbyte DRX_CycleType; // OFFSET?
			[FieldOffset(0)] public double Q_RxLevMin; // OFFSET?
			[FieldOffset(0)] public sbyte eNodeB_Antennas; // OFFSET?
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct neighbor_earfcn_list_status_t
		{
			[FieldOffset(0)] public GeranArfcnLst_t GeranArfcnLst; // OFFSET?
			[StructLayout(LayoutKind.Explicit, Size = 16)]
			internal struct GeranArfcnLst_t
			{
			}
		}
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct random_access_config_status_t
		{
			[FieldOffset(0)] public byte Cell_Root_Sequence_Index; // OFFSET?
			[FieldOffset(0)] public NORRIRA.Empsl.Runtime.al maxPowerAdjustment; // OFFSET?
		}
	}

	internal partial struct RadioBearer
	{
		[FieldOffset(0)] public int EntryFlags; // OFFSET?
		[FieldOffset(0)] public byte Id; // OFFSET?
	}
}

namespace norrira.decoder
{
	internal partial struct UmtsSharedStatus
	{
		[FieldOffset(0)] public ProcedureMode_t ProcedureMode; // OFFSET?
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct ProcedureMode_t
		{
			public bool Put(int p0) { throw new System.NotImplementedException(); }
			public void Uninitialize() { throw new System.NotImplementedException(); }
		}
	}
}

internal partial struct InterSystemTdscdmaNeighborStatus
{
	[FieldOffset(0)] public ushort cellParameterId; // OFFSET?
	[FieldOffset(0)] public float ec_No; // OFFSET?
	[FieldOffset(0)] public float rscp; // OFFSET?
	[FieldOffset(0)] public float rssi; // OFFSET?
}

internal partial struct InterSystemWcdmaNeighborStatus
{
	[FieldOffset(0)] public float ecNo; // OFFSET?
	[FieldOffset(0)] public float rscp; // OFFSET?
	[FieldOffset(0)] public NORRIRA.Empsl.Runtime.bt scramblingCode; // OFFSET?
	[FieldOffset(0)] public NORRIRA.Empsl.Runtime.bt uarfcn; // OFFSET?
}

namespace NORRIRA.Empsl.Runtime
{
	[StructLayout(LayoutKind.Explicit, Size = 16)]
	internal struct RadioBearerArray
	{
		[FieldOffset(0)] public int DictionaryFlag; // OFFSET?
		[FieldOffset(0)] public norrira.lte.decoder.RadioBearer First; // OFFSET?
		[FieldOffset(0)] public uint ItemsUsed; // OFFSET?
	}
}
