// Stand-in for the host framework's refined information elements, their values and units.
// An element keeps its values (one per key) in its own unit and converts on request; each element
// class carries the static Identity that the identity->handler map is keyed by.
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
		internal double?[] Values = new double?[0];
		internal NORRIRA.DataModel.Unit ValueUnit = NORRIRA.DataModel.Unit.None;
		internal string Text = "";

		/// <summary>Number of keys (values) the element carries.</summary>
		public int Count { get { return Values.Length; } }
		public bool IsValid() { return InContext && Values.Length > 0; }
		public double? ToDouble(int key, NORRIRA.DataModel.Unit unit)
		{
			if (!InContext || key < 0 || key >= Values.Length)
			{
				return null;
			}
			return NORRIRA.DataModel.Units.Convert(Values[key], ValueUnit, unit);
		}
		public int? ToInt32() { return ToInt32(0, NORRIRA.DataModel.Unit.None); }
		public int? ToInt32(int key, NORRIRA.DataModel.Unit unit)
		{
			double? value = ToDouble(key, unit);
			return value.HasValue ? (int?)(int)System.Math.Round(value.Value) : null;
		}
		public override string ToString() { return Text; }

		/// <summary>
		/// Builds element class NORRIRA.InformationElement.{name} from "v[,v...][ Unit]", or an
		/// element out of context from "invalid". The class's Value field, if any, is filled
		/// from its type: a number, bool, enum name, band number or a quantity in the given unit.
		/// </summary>
		public static InformationElement Create(string name, string value)
		{
			System.Type type = typeof(InformationElement).Assembly.GetType("NORRIRA.InformationElement." + name, true);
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
			if (blank > 0 && System.Enum.TryParse(text.Substring(blank + 1), out unit))
			{
				ie.ValueUnit = unit;
				text = text.Substring(0, blank);
			}
			string[] items = text.Split(',');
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
				for (int i = 0; i < ie.Values.Length; i++) map[i] = (byte)ie.Values[i].Value;
				fieldValue = map;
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
	internal class ChannelQualityIndicatorCodeword0Average : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200001u); }
	internal class ChannelQualityIndicatorCodeword1Average : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200002u); }
	internal class ChannelQualityIndicatorRank1CodeWord0 : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200003u); }
	internal class ChannelQualityIndicatorRank1CodeWord0Average : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200004u); }
	internal class ChannelQualityIndicatorRank2CodeWord0 : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200005u); }
	internal class ChannelQualityIndicatorRank2CodeWord0Average : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200006u); }
	internal class EmmCause : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(106510u);
		public byte Value;
	}
	internal class EmmCsFallbackResponse : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(106513u);
		public byte Value;
	}
	internal class EmmServiceType : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(106512u);
		public byte Value;
	}
	internal class EpsAnrIntrafrequencyLteActivated : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200007u); }
	internal class EpsAnrLteConfigured : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200008u); }
	internal class EpsAnrReportedCell : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200009u); }
	internal class EpsAnrReportedCgi : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200010u); }
	internal class EpsAttachType : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200011u);
		public sbyte Value;
	}
	internal class EpsAutomaticFrequencyControlAdjustedOffset : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200012u); }
	internal class EpsAutomaticFrequencyControlPeriod : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200013u); }
	internal class EpsCellAllowedMeasurementBandwidthIntraFrequency : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200014u);
		public byte Value;
	}
	internal class EpsCellBarredCellIdentity : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200015u); }
	internal class EpsCellBarredEarfcn : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200016u); }
	internal class EpsCellBarredIndicator : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200017u); }
	internal class EpsCellGeranArfcn : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200018u); }
	internal class EpsCellQHysteresis : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200019u);
		public byte Value;
	}
	internal class EpsCellQRxLevMin : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200020u);
		public double Value;
	}
	internal class EpsCellQRxlevminOffset : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200021u);
		public byte Value;
	}
	internal class EpsCellReselectionPriorityIntraFrequency : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200022u);
		public byte Value;
	}
	internal class EpsCellTReselectionCdma2000 : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200023u);
		public byte Value;
	}
	internal class EpsCellTReselectionGeran : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200024u);
		public byte Value;
	}
	internal class EpsCellTReselectionIntraFrequencyEutra : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200025u);
		public byte Value;
	}
	internal class EpsCellTReselectionUtra : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200026u);
		public byte Value;
	}
	internal class EpsCellThresholdServingLow : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200027u);
		public byte Value;
	}
	internal class EpsCqiPeriodicity : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200028u); }
	internal class EpsCyclicPrefix : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200029u);
		public sbyte Value;
	}
	internal class EpsDrxActiveRate : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200030u);
		public ValueType Value;
		// nested ValueType
		internal class ValueType : NORRIRA.Refinement.InformationElement.Quantity { }
	}
	internal class EpsDrxAnrEnabled : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200031u);
		public bool Value;
	}
	internal class EpsDrxCycleType : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200032u); }
	internal class EpsDrxEnabled : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200033u);
		public bool Value;
	}
	internal class EpsDrxInactivityTimer : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200034u);
		public ushort Value;
	}
	internal class EpsDrxInactivityTimerEnabled : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200035u);
		public bool Value;
	}
	internal class EpsDrxLongCycle : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200036u);
		public ushort Value;
	}
	internal class EpsDrxOnDurationTimer : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200037u);
		public byte Value;
	}
	internal class EpsDrxOnDurationTimerEnabled : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200038u);
		public bool Value;
	}
	internal class EpsDrxRetransmissionTimer : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200039u);
		public byte Value;
	}
	internal class EpsDrxShortCycle : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200040u);
		public ushort Value;
	}
	internal class EpsDrxShortCycleEnabled : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200041u);
		public bool Value;
	}
	internal class EpsDrxShortCycleTimer : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200042u);
		public byte Value;
	}
	internal class EpsDrxStartOffset : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200043u);
		public ushort Value;
	}
	internal class EpsDuplexMode : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200044u);
		public sbyte Value;
	}
	internal class EpsENodeBAntennaCount : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200045u); }
	internal class EpsEmbmsAreaType : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200046u); }
	internal class EpsEnhancedPowerScan : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200047u);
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
	internal class EpsFeatureGroupIndicatorBitmask : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200048u); }
	internal class EpsMacBlockErrorRateDownlink : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200049u);
	}
	internal class EpsMimoScannedNoOfTransmitAntennas : NORRIRA.Domain.Refinement.InformationElement
	{
		public System.Collections.Generic.IReadOnlyDictionary<int, byte> Value;
	}
	internal class EpsMacHarqMaximumNumberOfTransmissions : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200050u); }
	internal class EpsMcchConfigured : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200051u); }
	internal class EpsMimoScannedNoOfReceiveAntennas : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200052u); }
	internal class EpsMmState : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200053u);
		public sbyte Value;
	}
	internal class EpsMmeCode : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200054u);
		public byte Value;
	}
	internal class EpsMmeGroupId : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200055u);
		public short Value;
	}
	internal class EpsMtmsi : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200056u);
		public uint Value;
	}
	internal class EpsNeighborCellType : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200057u); }
	internal class EpsPbchBlockErrorRate : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200058u);
		public ValueType Value;
		// nested ValueType
		internal class ValueType : NORRIRA.Refinement.InformationElement.Quantity { }
	}
	internal class EpsPbchBlockErrorRateAccumulated : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200059u);
		public ValueType Value;
		// nested ValueType
		internal class ValueType : NORRIRA.Refinement.InformationElement.Quantity { }
	}
	internal class EpsPdcchCceCountAccumulated : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200060u); }
	internal class EpsPdcchCceCountCurrent : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200061u); }
	internal class EpsPdcchOfdmSymbolUsage : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200062u); }
	internal class EpsPdcpTotalThroughputDownlink : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200063u);
		public NORRIRA.Refinement.InformationElement.Throughput Value;
	}
	internal class EpsPdcpTotalThroughputUplink : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200064u);
		public NORRIRA.Refinement.InformationElement.Throughput Value;
	}
	internal class EpsPdschBlerTb0 : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200065u); }
	internal class EpsPdschBlerTb0AckCount : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200066u); }
	internal class EpsPdschBlerTb0NackCount : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200067u); }
	internal class EpsPdschBlerTb1 : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200068u); }
	internal class EpsPdschBlerTb1AckCount : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200069u); }
	internal class EpsPdschBlerTb1NackCount : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200070u); }
	internal class EpsPdschModulation : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200071u);
		public int? ToInt32(int key) { return ToInt32(key, NORRIRA.DataModel.Unit.None); }
	}
	internal class EpsPdschModulationCodingScheme : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200072u);
		public int? ToInt32(int key) { return ToInt32(key, NORRIRA.DataModel.Unit.None); }
	}
	internal class EpsPdschModulationCodingSchemeDistribution : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200073u); }
	internal class EpsPdschModulationDistribution : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200074u); }
	internal class EpsPdschResidualBlockErrorRate : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200075u); }
	internal class EpsPdschResourceBlockStart : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200076u); }
	internal class EpsPdschResourceBlocks : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200077u);
		public byte Value;
	}
	internal class EpsPdschSignalToNoiseRatio : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200078u); }
	internal class EpsPdschTransmissionDistributionBlockCountCw0Accumulated : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200079u); }
	internal class EpsPdschTransmissionDistributionBlockCountCw0Current : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200080u); }
	internal class EpsPdschTransmissionDistributionBlockCountCw1Accumulated : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200081u); }
	internal class EpsPdschTransmissionDistributionBlockCountCw1Current : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200082u); }
	internal class EpsPdschTransmissionDistributionCw0Accumulated : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200083u); }
	internal class EpsPdschTransmissionDistributionCw0Current : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200084u); }
	internal class EpsPdschTransmissionDistributionCw1Accumulated : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200085u); }
	internal class EpsPdschTransmissionDistributionCw1Current : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200086u); }
	internal class EpsPdschTransportBlockCount : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200087u);
		public byte Value;
	}
	internal class EpsPmchDecodingSuccessRate : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200088u); }
	internal class EpsPreCodingMatrixIndicator : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200089u);
		public byte Value;
	}
	internal class EpsProtocolVersion : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200090u);
		public byte Value;
	}
	internal class EpsPssPeakPosition : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200091u); }
	internal class EpsPssPeakPower : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200092u); }
	internal class EpsPucchGI : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200093u); }
	internal class EpsPuschAlpha : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200094u); }
	internal class EpsPuschFI : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200095u); }
	internal class EpsPuschHarqMaxTransmissions : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200096u); }
	internal class EpsPuschModulation : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200097u);
	}
	internal class EpsPuschModulationCodingScheme : NORRIRA.Domain.Refinement.InformationElement
	{
	}
	internal class EpsPuschModulationCodingSchemeDistribution : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200098u); }
	internal class EpsPuschP0Nominal : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200099u); }
	internal class EpsPuschResourceBlockStart : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200100u); }
	internal class EpsPuschResourceBlocks : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200101u);
		public byte Value;
	}
	internal class EpsPuschResourceBlocksPercentage : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200102u);
		public float Value;
	}
	internal class EpsPuschTransmissionDistributionAccumulated : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200103u); }
	internal class EpsPuschTransmissionDistributionBlockCountAccumulated : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200104u); }
	internal class EpsPuschTransmissionDistributionBlockCountCurrent : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200105u); }
	internal class EpsPuschTransmissionDistributionCurrent : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200106u); }
	internal class EpsRachContentionResolutionTimer : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200107u);
		public byte Value;
	}
	internal class EpsRachContentionResolutionTimerStatus : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200108u); }
	internal class EpsRachCurrentTxPower : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200109u);
		public float Value;
	}
	internal class EpsRachInitialTxPower : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200110u);
		public float Value;
	}
	internal class EpsRachLatency : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200111u);
		public short Value;
	}
	internal class EpsRachMaxPreamblePower : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200112u); }
	internal class EpsRachMaxPreambles : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200113u);
		public short Value;
	}
	internal class EpsRachNumberOfTransmits : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200114u);
		public short Value;
	}
	internal class EpsRachPreambleResponsesWithPuschResource : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200115u);
		public byte Value;
	}
	internal class EpsRachPreambleStep : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200116u);
		// Valid when the value, in the given unit, is present and not above max.
		public bool IsValid(int max, NORRIRA.DataModel.Unit unit) { double? v = ToDouble(0, unit); return v.HasValue && v.Value <= max; }
		public byte Value;
	}
	internal class EpsRachReason : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200117u);
		public sbyte Value;
	}
	internal class EpsRachResult : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200118u);
		public sbyte Value;
	}
	internal class EpsRachSignature : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200119u);
		public byte Value;
	}
	internal class EpsRachType : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200120u);
		public sbyte Value;
	}
	internal class EpsRandomAccessPeriod : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200121u); }
	internal class EpsRankIndication1Count : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200122u); }
	internal class EpsRankIndication2Count : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200123u); }
	internal class EpsRlcTotalThroughputDownlink : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200124u);
		public NORRIRA.Refinement.InformationElement.Throughput Value;
	}
	internal class EpsRlcTotalThroughputUplink : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200125u);
		public NORRIRA.Refinement.InformationElement.Throughput Value;
	}
	internal class EpsRrcState : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200126u);
		public sbyte Value;
	}
	internal class EpsServingCellCount : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200127u); }
	internal class EpsServingCellDownlinkFrequency : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200128u); }
	internal class EpsServingCellSinrDrs : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200129u); }
	internal class EpsServingCellTotalRsPower : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200130u); }
	internal class EpsServingCellTrackingAreaCode : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200131u); }
	internal class EpsServingCellType : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200132u); }
	internal class EpsServingCellUplinkEarfcn : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200133u); }
	internal class EpsSignalToNoiseRatioRank1 : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200134u); }
	internal class EpsSignalToNoiseRatioRank2 : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200135u); }
	internal class EpsSpectrumScanFrequencies : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200136u);
		public System.Collections.Generic.IList<int> Value;
	}
	internal class EpsSpectrumScanSignalStrength : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200137u);
		public System.Collections.Generic.IList<ValueItem> Value;
		// nested ValueItem
		internal class ValueItem : NORRIRA.Refinement.InformationElement.Quantity { }
	}
	internal class EpsSrsResourceBlocks : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200138u); }
	internal class EpsSssDetectedCellEarfcn : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200139u); }
	internal class EpsSssDetectedCellIdentity : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200140u); }
	internal class EpsSssDetectedCellPower : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200141u); }
	internal class EpsTddAckReportingMode : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200142u);
		public sbyte Value;
	}
	internal class EpsTddSpecialSubframeConfiguration : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200143u);
		public byte Value;
	}
	internal class EpsTddUlDlConfiguration : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200144u);
		public byte Value;
	}
	internal class EpsTddUlDlConfigurationType : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200145u);
		public byte Value;
	}
	internal class EpsTransmissionMode : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200146u); }
	internal class EpsTransmissionScheme : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200147u); }
	internal class EpsUeAverageTransmitPower : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200148u); }
	internal class EpsUeCategory : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200149u); }
	internal class EpsUePucchTransmitPower : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200150u); }
	internal class EpsUePuschTransmitPower : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200151u); }
	internal class FrequencyBand : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200152u);
		public NORRIRA.Business.PairedBand Value;
	}
	internal class IntersystemGsmNeighborArfcn : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200153u); }
	internal class IntersystemGsmNeighborBsic : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200154u); }
	internal class IntersystemGsmNeighborSignalStrength : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200155u); }
	internal class IntersystemTdscdmaNeighborCellParameterId : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200156u); }
	internal class IntersystemTdscdmaNeighborEcNo : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200157u); }
	internal class IntersystemTdscdmaNeighborRscp : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200158u); }
	internal class IntersystemTdscdmaNeighborRssi : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200159u); }
	internal class IntersystemTdscdmaNeighborUarfcn : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200160u); }
	internal class IntersystemWcdmaNeighborEcNo : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200161u); }
	internal class IntersystemWcdmaNeighborRscp : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200162u); }
	internal class IntersystemWcdmaNeighborScramblingCode : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200163u); }
	internal class IntersystemWcdmaNeighborUarfcn : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200164u); }
	internal class Mode : NORRIRA.Domain.Refinement.InformationElement
	{
		public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200165u);
		public NORRIRA.Refinement.InformationElement.ModeValue Value;
	}
	internal class RankIndication : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200166u); }
	internal class ServingMobileCountryCode : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200167u); }
	internal class ServingMobileNetworkCode : NORRIRA.Domain.Refinement.InformationElement { public static readonly NORRIRA.IdentityRepository.InformationElementIdentity Identity = new NORRIRA.IdentityRepository.InformationElementIdentity(200168u); }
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
