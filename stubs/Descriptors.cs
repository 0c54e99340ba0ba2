// Stand-in for the host framework's information element descriptors, which turn a scanner
// element's multidimensional key into its channel and cell components.
//
// Key packing (this stand-in's own, plain choice): a multidimensional key holds two one-based
// components of 16 bits each, component 0 in the high half and component 1 in the low half:
//     key = (component0 << 16) | component1
// Component 0 is the channel's EARFCN plus one (the value a channel record keeps at offset 4);
// component 1 is the id of the cell (signal) within that channel, or of its diversity entry, plus
// one (the value a signal record keeps at offset 4). The lookups return the positions of the
// records that hold these values.
// Example: EARFCN 2, cell id 0 -> key (3 << 16) | 1 = 196609.
// ConvertKey turns a one-based key (component) into the zero-based value the status stores, so
// EpsScannedEarfcnDescriptor.Instance.ConvertKey(3) gives EARFCN 2.
namespace NORRIRA.Refinement.InformationElement
{
	internal class ConcreteInformationElementDescriptor<T>
	{
		public int CalculateKeyComponentFromMultidimensionalKey(int key, int component)
		{
			return component == 0 ? (key >> 16) & 0xFFFF : key & 0xFFFF;
		}

		public int ConvertKey(int key)
		{
			return key - 1;
		}
	}
}
namespace NORRIRA.InformationElement
{
	internal class EpsMimoScannedNoOfTransmitAntennasDescriptor : NORRIRA.Refinement.InformationElement.ConcreteInformationElementDescriptor<int>
	{
		public static NORRIRA.InformationElement.EpsMimoScannedNoOfTransmitAntennasDescriptor Instance = new EpsMimoScannedNoOfTransmitAntennasDescriptor();
	}
	internal class EpsScannedEarfcnDescriptor : NORRIRA.Refinement.InformationElement.ConcreteInformationElementDescriptor<int>
	{
		public static NORRIRA.InformationElement.EpsScannedEarfcnDescriptor Instance = new EpsScannedEarfcnDescriptor();
	}
	internal class EpsScannedRsrpDiversityDescriptor : NORRIRA.Refinement.InformationElement.ConcreteInformationElementDescriptor<double>
	{
	}
	internal class EpsScannedRsrqDiversityDescriptor : NORRIRA.Refinement.InformationElement.ConcreteInformationElementDescriptor<double>
	{
	}
}
