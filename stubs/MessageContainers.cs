// Stand-in for the host framework's message containers: the decoded message and the
// composer group container that hold a message's refined information elements.
namespace NORRIRA.Decoder.Framework.MessageIdentification
{
	internal class ComposerGroupContainer
	{
		public NORRIRA.Domain.Refinement.InformationElement GetInformationElement(NORRIRA.IdentityRepository.InformationElementIdentity p0) { throw new System.NotImplementedException(); }
	}
	internal class DecodedMessage
	{
		public int Identity;
		public bool TryDecodeMessage() { throw new System.NotImplementedException(); }
	}
}
namespace NORRIRA.IdentityRepository
{
	internal class InformationElementIdentity
	{
		public InformationElementIdentity(uint id) { }
		public static NORRIRA.IdentityRepository.InformationElementIdentity EpsL1ProtocolRevision;
	}
}
