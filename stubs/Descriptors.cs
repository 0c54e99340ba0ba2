// Stand-in for the host framework's information element descriptors, which turn a scanner
// element's multidimensional key into its channel and cell components.
namespace NORRIRA.Refinement.InformationElement
{
	internal class ConcreteInformationElementDescriptor<T>
	{
		public int CalculateKeyComponentFromMultidimensionalKey(int key, int component) { throw new System.NotImplementedException(); }
		public int ConvertKey(int key) { throw new System.NotImplementedException(); }
	}
}
namespace NORRIRA.InformationElement
{
	internal class EpsMimoScannedNoOfTransmitAntennasDescriptor : NORRIRA.Refinement.InformationElement.ConcreteInformationElementDescriptor<int>
	{
		public static NORRIRA.InformationElement.EpsMimoScannedNoOfTransmitAntennasDescriptor Instance;
	}
	internal class EpsScannedEarfcnDescriptor : NORRIRA.Refinement.InformationElement.ConcreteInformationElementDescriptor<int>
	{
		public static NORRIRA.InformationElement.EpsScannedEarfcnDescriptor Instance;
	}
	internal class EpsScannedRsrpDiversityDescriptor : NORRIRA.Refinement.InformationElement.ConcreteInformationElementDescriptor<double>
	{
		public int CalculateKeyComponentFromMultidimensionalKey(int p0, int p1) { throw new System.NotImplementedException(); }
	}
	internal class EpsScannedRsrqDiversityDescriptor : NORRIRA.Refinement.InformationElement.ConcreteInformationElementDescriptor<double>
	{
		public int CalculateKeyComponentFromMultidimensionalKey(int p0, int p1) { throw new System.NotImplementedException(); }
	}
}
