using System.Runtime.InteropServices;

// Named views of native records that Module1.ModulationAndThroughputUpdaters.cs and
// Module1.NeighborAndCellConfigUpdaters.cs reach by field name. Each offset agrees with the raw
// offsets that the resets (ResetMainStatus/CommitMainStatus,
// ResetNetworkParameters/ClearNetworkParametersChanges, ResetRandomAccess/ClearRandomAccessChanges,
// ConstructInterSystemTdscdmaNeighborStatus/ResetInterSystemTdscdmaNeighborStatus,
// ConstructInterSystemWcdmaNeighborStatus/ResetInterSystemWcdmaNeighborStatus,
// ResetUmtsSharedStatus), the readers (GetPdschModulationCodingSchemeDistribution,
// GetPuschModulationCodingSchemeDistribution, GetPdschModulationDistribution) and the other
// handlers use for the same slot. A value slot is the value followed by its flag byte (State): 4 =
// absent, 2 = changed.
namespace norrira.lte.decoder
{
	internal unsafe partial struct MainStatus
	{
		[FieldOffset(36)] public FloatSlot EpsMacBlockErrorRateDownlink_1;
		[FieldOffset(44)] public FloatSlot EpsMacBlockErrorRateDownlink_2;
		[FieldOffset(15720)] public byte EpsPdcchOfdmSymbolUsage;
		[FieldOffset(400)] public FloatSlot EpsPdcpTotalThroughputDownlink;
		[FieldOffset(408)] public FloatSlot EpsPdcpTotalThroughputUplink;
		[FieldOffset(17788)] public Distribution3 EpsPdschModulation2Distribution;
		[FieldOffset(17628)] public Distribution32 EpsPdschModulationCodingScheme2Distribution;
		[FieldOffset(17556)] public Distribution32 EpsPdschModulationCodingSchemeDistribution;
		[FieldOffset(132)] public SByteSlot EpsPdschModulationCodingScheme_1;
		[FieldOffset(134)] public SByteSlot EpsPdschModulationCodingScheme_2;
		[FieldOffset(17772)] public Distribution3 EpsPdschModulationDistribution;
		[FieldOffset(136)] public SByteSlot EpsPdschModulation_1;
		[FieldOffset(138)] public SByteSlot EpsPdschModulation_2;
		[FieldOffset(518)] public ByteSlot EpsPdschResourceBlocks;
		[FieldOffset(368)] public ByteSlot EpsPdschTransportBlockCount;
		[FieldOffset(350)] public ByteSlot EpsPreCodingMatrixIndicator;
		[FieldOffset(142)] public SByteSlot EpsPuschModulation;
		[FieldOffset(140)] public SByteSlot EpsPuschModulationCodingScheme;
		[FieldOffset(17700)] public Distribution32 EpsPuschModulationCodingSchemeDistribution;
		[FieldOffset(520)] public ByteSlot EpsPuschResourceBlocks;
		[FieldOffset(524)] public FloatSlot EpsPuschResourceBlocksPercentage;
		[FieldOffset(360)] public FloatSlot EpsRachCurrentTxPower;
		[FieldOffset(352)] public FloatSlot EpsRachInitialTxPower;
		[FieldOffset(424)] public ShortSlot EpsRachLatency;
		[FieldOffset(420)] public ShortSlot EpsRachMaxPreambles;
		[FieldOffset(416)] public ShortSlot EpsRachNumberOfTransmits;
		[FieldOffset(336)] public byte EpsRankIndication;
		[FieldOffset(384)] public FloatSlot EpsRlcTotalThroughputDownlink;
		[FieldOffset(392)] public FloatSlot EpsRlcTotalThroughputUplink;
		[FieldOffset(346)] public byte EpsTransmissionMode;
		[FieldOffset(348)] public byte EpsTransmissionScheme;
		[FieldOffset(16744)] public UIntSlot FeatureGroupIndicator1;
		[FieldOffset(16752)] public UIntSlot FeatureGroupIndicator2;
		[FieldOffset(16760)] public UIntSlot FeatureGroupIndicator3;
		[FieldOffset(15796)] public UIntSlot M_tmsi;
		[FieldOffset(14136)] public broadcast_bch_content_status_t broadcast_bch_content_status;
		[FieldOffset(14908)] public broadcast_bch_note_status_t broadcast_bch_note_status;
		[FieldOffset(17124)] public eps_neighbor_cell_measurements_status_t eps_neighbor_cell_measurements_status;
		[FieldOffset(14944)] public measurement_configuration_status_t measurement_configuration_status;
		[FieldOffset(14600)] public neighbor_earfcn_list_status_t neighbor_earfcn_list_status;
		[FieldOffset(14984)] public random_access_config_status_t random_access_config_status;
		/// <summary>
		/// A one-byte signed value, then its flag byte.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 2)]
		internal struct SByteSlot
		{
			[FieldOffset(0)] public sbyte Value;
			[FieldOffset(1)] public byte State;
			public void Uninitialize() { if ((State & 4) == 0) State = (byte)(State | 6); }
		}
		/// <summary>
		/// A one-byte value, then its flag byte.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 2)]
		internal struct ByteSlot
		{
			[FieldOffset(0)] public byte Value;
			[FieldOffset(1)] public byte State;
			public void Put(byte value) { Value = value; State = 2; }
			public void Uninitialize() { if ((State & 4) == 0) State = (byte)(State | 6); }
		}
		/// <summary>
		/// A two-byte value, then its flag byte.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 4)]
		internal struct ShortSlot
		{
			[FieldOffset(0)] public short Value;
			[FieldOffset(2)] public byte State;
			public void Uninitialize() { if ((State & 4) == 0) State = (byte)(State | 6); }
		}
		/// <summary>
		/// A float value, then its flag byte.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct FloatSlot
		{
			[FieldOffset(0)] public float Value;
			[FieldOffset(4)] public byte State;
			public void Put(float value) { Value = value; State = 2; }
			public void Uninitialize() { if ((State & 4) == 0) State = (byte)(State | 6); }
		}
		/// <summary>
		/// A four-byte unsigned value, then its flag byte.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct UIntSlot
		{
			[FieldOffset(0)] public uint Value;
			[FieldOffset(4)] public byte State;
			public void Put(uint value) { Value = value; State = 2; }
			public void Uninitialize() { if ((State & 4) == 0) State = (byte)(State | 6); }
		}
		/// <summary>
		/// An MCS distribution: 32 two-byte entries, the count at 64 and the flag at 68
		/// (GetPdschModulationCodingSchemeDistribution).
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 72)]
		internal struct Distribution32
		{
			[FieldOffset(0)] public fixed ushort Entries[32];
			[FieldOffset(64)] public int Size;
			[FieldOffset(68)] public byte State;
			/// <summary>
			/// Same rule as Resize(cn*): sizes above 32 and the current size are ignored; growing
			/// zeroes the new entries; the list is marked changed and present.
			/// </summary>
			public void Resize(int size)
			{
				if (Size != size && (uint)size <= 32u)
				{
					for (int i = Size; i < size; i++) Entries[i] = 0;
					State = (byte)((State & 0xF9) | 2);
					Size = size;
				}
			}
		}
		/// <summary>
		/// A modulation distribution: three two-byte entries (QPSK, 16QAM, 64QAM), the count at 8
		/// and the flag at 12 (GetPdschModulationDistribution).
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct Distribution3
		{
			[FieldOffset(0)] public fixed ushort Entries[3];
			[FieldOffset(8)] public int Size;
			[FieldOffset(12)] public byte State;
			/// <summary>
			/// Same rule as Resize(cn*): sizes above 3 and the current size are ignored; growing
			/// zeroes the new entries; the list is marked changed and present.
			/// </summary>
			public void Resize(int size)
			{
				if (Size != size && (uint)size <= 3u)
				{
					for (int i = Size; i < size; i++) Entries[i] = 0;
					State = (byte)((State & 0xF9) | 2);
					Size = size;
				}
			}
		}
		/// <summary>
		/// Byte slots of NetworkParameters (at 14048): 88, 90 and 92, then 856 and 858.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 772)]
		internal struct broadcast_bch_content_status_t
		{
			[FieldOffset(0)] public byte Q_Hyst_Value;
			[FieldOffset(2)] public byte Q_RxLevMin_Offset_Value;
			[FieldOffset(4)] public byte Thch_ServingLow_Q;
			[FieldOffset(768)] public byte AllowedMeasBandwidth_IntraFreq_Value;
			[FieldOffset(770)] public byte SIB5_PriorityReselection;
		}
		/// <summary>
		/// NetworkParameters 860 to 891: seven byte slots, three ushort slots, a byte slot and a
		/// ushort slot, as ResetNetworkParameters resets them.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 32)]
		internal struct broadcast_bch_note_status_t
		{
			[FieldOffset(0)] public byte Intra_FreqReSelNum;
			[FieldOffset(2)] public byte Inter_FreqReSelNumUtra;
			[FieldOffset(4)] public byte Inter_FreqReSelNumGeran;
			[FieldOffset(6)] public byte Inter_FreqReSelNumC;
			[FieldOffset(8)] public byte Contention_Resolution_Timer;
			[FieldOffset(10)] public byte OnDuration_Timer;
			[FieldOffset(12)] public byte Retrans_Timer;
			[FieldOffset(14)] public ushort Inactivity_Timer;
			[FieldOffset(18)] public ushort Long_Cycle;
			[FieldOffset(22)] public ushort Short_Cycle;
			[FieldOffset(26)] public byte ShortCycle_Timer;
			[FieldOffset(28)] public ushort DRX_Start_Offset;
		}
		/// <summary>
		/// The ck list at 17124: up to 15 bytes, count at +16, flag at +20.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 24)]
		internal struct eps_neighbor_cell_measurements_status_t
		{
			[FieldOffset(0)] public byte paging_receivingQpskStatus;
		}
		/// <summary>
		/// NetworkParameters 896 to 933: the eight-byte slot at 896 (flag at 904), six byte slots
		/// from 912, the float slot at 924 and the byte slot at 932.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 40)]
		internal struct measurement_configuration_status_t
		{
			[FieldOffset(0)] public double Q_RxLevMin;
			[FieldOffset(16)] public sbyte ANR_Enabled;
			[FieldOffset(18)] public sbyte DRX_CycleType;
			[FieldOffset(20)] public sbyte DRXEnabled;
			[FieldOffset(22)] public sbyte DRXInactivityTimerEnabled;
			[FieldOffset(24)] public sbyte DRXOnDurationTimerEnabled;
			[FieldOffset(26)] public sbyte DRXShortCycleEnabled;
			[FieldOffset(28)] public float DRX_ActiveRatio;
			[FieldOffset(36)] public sbyte eNodeB_Antennas;
		}
		/// <summary>
		/// The ea list of NetworkParameters at 552 (GetGeranArfcn reads it at 14600): 32 int slots,
		/// count at +256, flag at +260.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 264)]
		internal struct neighbor_earfcn_list_status_t
		{
			[FieldOffset(0)] public GeranArfcnLst_t GeranArfcnLst;
			[StructLayout(LayoutKind.Explicit, Size = 264)]
			internal struct GeranArfcnLst_t
			{
			}
		}
		/// <summary>
		/// RandomAccess at 14984 (ConstructRandomAccess, ResetRandomAccess): float slot at 0, byte
		/// slot at 16.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 48)]
		internal struct random_access_config_status_t
		{
			[FieldOffset(16)] public byte Cell_Root_Sequence_Index;
			[FieldOffset(0)] public NORRIRA.Empsl.Runtime.al maxPowerAdjustment;
		}
	}

	internal partial struct RadioBearer
	{
		// The Id slot at 0 (Commit(RadioBearer*)): value, then its flag byte; a bearer whose Id is
		// absent (4) is skipped.
		[FieldOffset(1)] public byte EntryFlags;
		[FieldOffset(0)] public byte Id;
	}
}

namespace norrira.decoder
{
	internal partial struct UmtsSharedStatus
	{
		// The byte slot at 72: ResetUmtsSharedStatus sets it with bfp (TrySetValue), the rule Put
		// follows.
		[FieldOffset(72)] public ProcedureMode_t ProcedureMode;
		[StructLayout(LayoutKind.Explicit, Size = 2)]
		internal struct ProcedureMode_t
		{
			[FieldOffset(0)] public byte Value;
			[FieldOffset(1)] public byte State;
			/// <summary>
			/// Writes only when the value differs or the slot is absent; the flag becomes 2.
			/// Returns true only when it wrote.
			/// </summary>
			public bool Put(int value)
			{
				if ((State & 4) == 0 && Value == (byte)value)
				{
					return false;
				}
				Value = (byte)value;
				State = 2;
				return true;
			}
			public void Uninitialize() { if ((State & 4) == 0) State = (byte)(State | 6); }
		}
	}
}

// Neighbour lists as
// ConstructInterSystemTdscdmaNeighborStatus/ResetInterSystemTdscdmaNeighborStatus and
// ConstructInterSystemWcdmaNeighborStatus/ResetInterSystemWcdmaNeighborStatus lay them out: a
// ushort list (count +32, flag +36) at 0, a byte list (count +16, flag +20) or a second ushort list
// at 40, then float lists (16 slots of 8 bytes, count +128, flag +132).
internal partial struct InterSystemTdscdmaNeighborStatus
{
	[FieldOffset(40)] public byte cellParameterId;
	[FieldOffset(200)] public float ec_No;
	[FieldOffset(336)] public float rscp;
	[FieldOffset(64)] public float rssi;
}

internal partial struct InterSystemWcdmaNeighborStatus
{
	[FieldOffset(80)] public float ecNo;
	[FieldOffset(216)] public float rscp;
	[FieldOffset(40)] public NORRIRA.Empsl.Runtime.bt scramblingCode;
	[FieldOffset(0)] public NORRIRA.Empsl.Runtime.bt uarfcn;
}

namespace NORRIRA.Empsl.Runtime
{
	// The bearer list bg (InitRadioBearerList): 15 bearers of 24 bytes; the last (336) is the
	// fallback slot, then the count at 360 and the flag at 364.
	[StructLayout(LayoutKind.Explicit, Size = 368)]
	internal struct RadioBearerArray
	{
		[FieldOffset(364)] public byte DictionaryFlag;
		[FieldOffset(336)] public norrira.lte.decoder.RadioBearer First;
		[FieldOffset(360)] public uint ItemsUsed;
	}
}
