// Stand-in for the host framework's message containers: the decoded message (a message with its
// time) and the composer group container that holds a message's refined information elements by
// identity.
using System;
using System.Collections.Generic;

namespace NORRIRA.DataModel
{
	internal class Message
	{
		/// <summary>The message's time; the status updater takes its time of day in ms.</summary>
		public DateTime ConvertedTime;
	}
}
namespace NORRIRA.Decoder.Framework.MessageIdentification
{
	internal class ComposerGroupContainer
	{
		private readonly Dictionary<uint, NORRIRA.Domain.Refinement.InformationElement> elements = new Dictionary<uint, NORRIRA.Domain.Refinement.InformationElement>();

		/// <summary>Host side: puts the element of this identity into the container.</summary>
		public void Add(NORRIRA.IdentityRepository.InformationElementIdentity identity, NORRIRA.Domain.Refinement.InformationElement element)
		{
			elements[identity.Id] = element;
		}

		/// <summary>The element of that identity, or null when the message has none.</summary>
		public NORRIRA.Domain.Refinement.InformationElement GetInformationElement(NORRIRA.IdentityRepository.InformationElementIdentity p0)
		{
			NORRIRA.Domain.Refinement.InformationElement element;
			return elements.TryGetValue(p0.Id, out element) ? element : null;
		}
	}
	internal class DecodedMessage : NORRIRA.DataModel.Message
	{
	}
}
namespace NORRIRA.IdentityRepository
{
	/// <summary>Identifies an information element by its id; equal ids are the same identity (the
	/// refinement updater keys a Dictionary by it).</summary>
	internal partial class InformationElementIdentity
	{
		public readonly uint Id;
		public InformationElementIdentity(uint id) { Id = id; }
		public override bool Equals(object obj) { InformationElementIdentity other = obj as InformationElementIdentity; return other != null && other.Id == Id; }
		public override int GetHashCode() { return (int)Id; }
	}
}
