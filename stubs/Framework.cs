// Stand-in for the host framework's refined information elements, their values and units.
// An element keeps its values (one per key) in its own unit and converts on request; its identity
// is the InformationElementIdentity field of the same name (InformationElementIdentities.cs).
// InformationElement.Create builds an element from text, e.g. Create("EpsRankIndication1Count", "3"),
// Create("IntersystemWcdmaNeighborRscp", "-80,-95.5 DeciBelmW") or Create("EpsRrcState", "invalid").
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
		public static object IdentityBand1 = new object();
		public static object IdentityBand10 = new object();
		public static object IdentityBand11 = new object();
		public static object IdentityBand13 = new object();
		public static object IdentityBand14 = new object();
		public static object IdentityBand2 = new object();
		public static object IdentityBand3 = new object();
		public static object IdentityBand33 = new object();
		public static object IdentityBand34 = new object();
		public static object IdentityBand35 = new object();
		public static object IdentityBand36 = new object();
		public static object IdentityBand37 = new object();
		public static object IdentityBand38 = new object();
		public static object IdentityBand39 = new object();
		public static object IdentityBand4 = new object();
		public static object IdentityBand40 = new object();
		public static object IdentityBand41 = new object();
		public static object IdentityBand5 = new object();
		public static object IdentityBand6 = new object();
		public static object IdentityBand7 = new object();
		public static object IdentityBand8 = new object();
		public static object IdentityBand9 = new object();
	}
	internal class PairedBand : NORRIRA.Business.Band
	{
	}
}
namespace NORRIRA.DataModel
{
	internal enum Unit { Decibel, Hz, MegabitPerSecond, None, Percent, Raster, Ratio, Unity, dBuV, DeciBelmW, Integer, MegaHertz, TimeSlotIndex }

	internal static class Units
	{
		/// <summary>
		/// Converts between units of one kind: Percent/Ratio (x100), Hz/MegaHertz (x1e6),
		/// DeciBelmW/dBuV (+107 dB, 50 ohm), Unity/Integer. None on either side means "as stored".
		/// Units of different kinds give null.
		/// </summary>
		public static double? Convert(double? value, Unit from, Unit to)
		{
			if (!value.HasValue || from == to || from == Unit.None || to == Unit.None)
			{
				return value;
			}
			int kindFrom = Kind(from), kindTo = Kind(to);
			if (kindFrom < 0 || kindFrom != kindTo)
			{
				return null;
			}
			return (value.Value - Offset(from)) * Scale(from) / Scale(to) + Offset(to);
		}
		static int Kind(Unit u)
		{
			switch (u)
			{
				case Unit.Percent: case Unit.Ratio: return 1;
				case Unit.Hz: case Unit.MegaHertz: return 2;
				case Unit.DeciBelmW: case Unit.dBuV: return 3;
				case Unit.Unity: case Unit.Integer: return 4;
				default: return -1;
			}
		}
		static double Scale(Unit u) { return u == Unit.Percent ? 0.01 : u == Unit.MegaHertz ? 1e6 : 1.0; }
		static double Offset(Unit u) { return u == Unit.dBuV ? 107.0 : 0.0; }
	}
}
namespace NORRIRA.Domain.Refinement
{
	internal class InformationElement
	{
		public bool InContext;
		internal int FirstKey;
		internal double?[] Values = new double?[0];
		internal NORRIRA.DataModel.Unit ValueUnit = NORRIRA.DataModel.Unit.None;
		internal string Text = "";

		public bool IsValid() { return InContext && Values.Length > 0; }
		public double? ToDouble(int key, NORRIRA.DataModel.Unit unit)
		{
			key -= FirstKey;
			if (!InContext || key < 0 || key >= Values.Length)
			{
				return null;
			}
			return NORRIRA.DataModel.Units.Convert(Values[key], ValueUnit, unit);
		}
		public double? ToDouble() { return ToDouble(0, NORRIRA.DataModel.Unit.None); }
		public int? ToInt32() { return ToInt32(0, NORRIRA.DataModel.Unit.None); }
		public int? ToInt32(int key, NORRIRA.DataModel.Unit unit)
		{
			double? value = ToDouble(key, unit);
			return value.HasValue ? (int?)(int)System.Math.Round(value.Value) : null;
		}
		public override string ToString() { return Text; }

		/// <summary>
		/// Builds element class NORRIRA.InformationElement.{name} (a plain element where the code
		/// casts to no class of that name) from "[k:]v[,v...][ Unit]" (a blank also separates values;
		/// only a unit's name is a unit), whose values have the keys k, k+1 … (k is 0 when left
		/// out), or an element out of context from "invalid". The class's Value field, if any, is
		/// filled from its type: a number, bool, enum name, band number, a quantity in the given
		/// unit, or an enhanced power scan "minimum Hz,step Hz,points".
		/// </summary>
		public static InformationElement Create(string name, string value)
		{
			System.Type type = typeof(InformationElement).Assembly.GetType("NORRIRA.InformationElement." + name) ?? typeof(InformationElement);
			InformationElement ie = (InformationElement)System.Activator.CreateInstance(type);
			ie.Text = value;
			if (value == "invalid")
			{
				return ie;
			}
			ie.InContext = true;
			string text = value.Trim();
			int blank = text.LastIndexOf(' ');
			NORRIRA.DataModel.Unit unit;
			if (blank > 0 && System.Enum.IsDefined(typeof(NORRIRA.DataModel.Unit), text.Substring(blank + 1)) && System.Enum.TryParse(text.Substring(blank + 1), out unit))
			{
				ie.ValueUnit = unit;
				text = text.Substring(0, blank);
			}
			int colon = text.IndexOf(':');
			if (colon > 0)
			{
				ie.FirstKey = int.Parse(text.Substring(0, colon));
				text = text.Substring(colon + 1);
			}
			string[] items = System.Text.RegularExpressions.Regex.Split(text, @"\s*,\s*|\s+");
			ie.Values = new double?[items.Length];
			for (int i = 0; i < items.Length; i++)
			{
				double number;
				bool flag;
				if (double.TryParse(items[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
					ie.Values[i] = number;
				else if (bool.TryParse(items[i], out flag))
					ie.Values[i] = flag ? 1 : 0;
			}
			System.Reflection.FieldInfo field = type.GetField("Value");
			if (field == null)
			{
				return ie;
			}
			System.Type valueType = field.FieldType;
			object fieldValue;
			if (valueType.IsEnum)
			{
				fieldValue = System.Enum.Parse(valueType, text);
				ie.Values = new double?[] { System.Convert.ToInt32(fieldValue) };
			}
			else if (valueType == typeof(bool))
			{
				fieldValue = ie.Values[0] != 0;
			}
			else if (valueType.IsPrimitive)
			{
				fieldValue = System.Convert.ChangeType(System.Math.Round(ie.Values[0].Value, valueType == typeof(float) || valueType == typeof(double) ? 15 : 0), valueType, System.Globalization.CultureInfo.InvariantCulture);
			}
			else if (valueType == typeof(NORRIRA.Business.PairedBand))
			{
				fieldValue = new NORRIRA.Business.PairedBand { Descriptor = new NORRIRA.Business.UniqueDescriptor { Identity = typeof(NORRIRA.Business.Lte).GetField("IdentityBand" + text).GetValue(null) } };
			}
			else if (typeof(NORRIRA.Refinement.InformationElement.Quantity).IsAssignableFrom(valueType))
			{
				fieldValue = NORRIRA.Refinement.InformationElement.Quantity.Make(valueType, ie.Values[0], ie.ValueUnit);
			}
			else if (valueType == typeof(System.Collections.Generic.IList<int>))
			{
				System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
				foreach (double? v in ie.Values) list.Add((int)v.Value);
				fieldValue = list;
			}
			else if (valueType == typeof(System.Collections.Generic.IReadOnlyDictionary<int, byte>))
			{
				System.Collections.Generic.Dictionary<int, byte> map = new System.Collections.Generic.Dictionary<int, byte>();
				for (int i = 0; i < ie.Values.Length; i++) map[ie.FirstKey + i] = (byte)ie.Values[i].Value;
				fieldValue = map;
			}
			else if (valueType == typeof(NORRIRA.InformationElement.EpsEnhancedPowerScan.ValueType))
			{
				// "minimum Hz,step Hz,point,point...[ Unit]": the unit is the points'.
				NORRIRA.InformationElement.EpsEnhancedPowerScan.ValueType scan = new NORRIRA.InformationElement.EpsEnhancedPowerScan.ValueType();
				scan.MinimumFrequency = new NORRIRA.InformationElement.EpsEnhancedPowerScan.ValueType.MinimumFrequencyType { Hertz = (long?)ie.Values[0] };
				scan.FrequencyStep = new NORRIRA.InformationElement.EpsEnhancedPowerScan.ValueType.FrequencyStepType { Hertz = (long?)ie.Values[1] };
				scan.DataPoints = new System.Collections.Generic.List<NORRIRA.InformationElement.EpsEnhancedPowerScan.ValueType.DataPointsItem>();
				for (int i = 2; i < ie.Values.Length; i++)
					scan.DataPoints.Add((NORRIRA.InformationElement.EpsEnhancedPowerScan.ValueType.DataPointsItem)NORRIRA.Refinement.InformationElement.Quantity.Make(typeof(NORRIRA.InformationElement.EpsEnhancedPowerScan.ValueType.DataPointsItem), ie.Values[i], ie.ValueUnit));
				fieldValue = scan;
			}
			else if (valueType.IsGenericType && valueType.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IList<>))
			{
				System.Type itemType = valueType.GetGenericArguments()[0];
				System.Collections.IList list = (System.Collections.IList)System.Activator.CreateInstance(typeof(System.Collections.Generic.List<>).MakeGenericType(itemType));
				foreach (double? v in ie.Values) list.Add(NORRIRA.Refinement.InformationElement.Quantity.Make(itemType, v, ie.ValueUnit));
				fieldValue = list;
			}
			else
			{
				throw new System.NotSupportedException(name + ": value type " + valueType.Name + " is not built from text");
			}
			field.SetValue(ie, fieldValue);
			return ie;
		}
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
		internal class ValueType : NORRIRA.Refinement.InformationElement.Quantity { }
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
			internal class DataPointsItem : NORRIRA.Refinement.InformationElement.Quantity { public bool IsValid; }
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
		internal class ValueType : NORRIRA.Refinement.InformationElement.Quantity { }
	}
	internal class EpsPbchBlockErrorRateAccumulated : NORRIRA.Domain.Refinement.InformationElement
	{
		public ValueType Value;
		// nested ValueType
		internal class ValueType : NORRIRA.Refinement.InformationElement.Quantity { }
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
		public int? ToInt32(int key) { return ToInt32(key, NORRIRA.DataModel.Unit.None); }
	}
	internal class EpsPdschModulationCodingScheme : NORRIRA.Domain.Refinement.InformationElement
	{
		public int? ToInt32(int key) { return ToInt32(key, NORRIRA.DataModel.Unit.None); }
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
	/// <summary>The L1 protocol revision is delivered as a protocol version element.</summary>
	internal class EpsL1ProtocolRevision : EpsProtocolVersion { }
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
		// Valid when the value, in the given unit, is present and not above max.
		public bool IsValid(int max, NORRIRA.DataModel.Unit unit) { double? v = ToDouble(0, unit); return v.HasValue && v.Value <= max; }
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
		internal class ValueItem : NORRIRA.Refinement.InformationElement.Quantity { }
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
	/// <summary>
	/// A value with its own unit, converted on request.
	/// </summary>
	internal class Quantity
	{
		internal double? Amount;
		internal NORRIRA.DataModel.Unit Unit = NORRIRA.DataModel.Unit.None;
		public double? ToDouble(NORRIRA.DataModel.Unit unit) { return NORRIRA.DataModel.Units.Convert(Amount, Unit, unit); }
		internal static Quantity Make(System.Type type, double? amount, NORRIRA.DataModel.Unit unit)
		{
			Quantity q = (Quantity)System.Activator.CreateInstance(type);
			q.Amount = amount;
			q.Unit = unit;
			System.Reflection.FieldInfo valid = type.GetField("IsValid");
			if (valid != null) valid.SetValue(q, amount.HasValue);
			return q;
		}
	}
	internal class Throughput : Quantity
	{
		public bool IsValid;
	}
}
