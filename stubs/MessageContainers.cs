// Stand-in for the host framework's message containers: the decoded message and the
// composer group container that hold a message's refined information elements.
namespace NORRIRA.Decoder.Framework.MessageIdentification
{
	internal class ComposerGroupContainer
	{
		public System.Collections.Generic.Dictionary<NORRIRA.IdentityRepository.InformationElementIdentity, NORRIRA.Domain.Refinement.InformationElement> Elements = new System.Collections.Generic.Dictionary<NORRIRA.IdentityRepository.InformationElementIdentity, NORRIRA.Domain.Refinement.InformationElement>();
		public NORRIRA.Domain.Refinement.InformationElement GetInformationElement(NORRIRA.IdentityRepository.InformationElementIdentity p0) { NORRIRA.Domain.Refinement.InformationElement ie; return Elements.TryGetValue(p0, out ie) ? ie : null; }
	}
	internal class DecodedMessage
	{
		public int Identity;
		public bool TryDecodeMessage() { throw new System.NotImplementedException(); }
	}
}
namespace NORRIRA.IdentityRepository
{
	internal partial class InformationElementIdentity
	{
		public InformationElementIdentity(uint id) { }
	}
}
