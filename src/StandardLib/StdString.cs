/*
 * Value-type mirrors of native standard-library objects that carry static copy and release
 * helpers. StdString routes copying to Module1.AppendString and release to Module1.ReleaseString.
 * The copy helpers of the other types have empty bodies, so they leave the destination unchanged.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace StandardLib
{
	/// <summary>
	/// The 28-byte size is all that the managed side declares. The contents are reached only by
	/// pointer through Module1 helpers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	[UnsafeValueType]
	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct StdString
	{
		/// <summary>
		/// Copies by appending source onto destination through Module1.AppendString, rather than
		/// overwriting destination.
		/// </summary>
		[SpecialName]
		public unsafe static void CopyFromString(StdString* destination, StdString* source)
		{
			Module1.AppendString(destination, source);
		}

		[SpecialName]
		public unsafe static void ReleaseString(StdString* target)
		{
			Module1.ReleaseString(target);
		}
	}

	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct StdStreamBuffer
	{
		/// <summary>
		/// The empty body means a copy of this type transfers no bytes.
		/// </summary>
		[SpecialName]
		public unsafe static void CopyFromStreamBuffer(StdStreamBuffer* destination, StdStreamBuffer* source)
		{
		}
	}

	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct StdFacetHandle
	{
		[SpecialName]
		public unsafe static void CopyFromFacetHandle(StdFacetHandle* destination, StdFacetHandle* source)
		{
		}
	}

	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct StdCodecState
	{
		[SpecialName]
		public unsafe static void CopyFromCodecState(StdCodecState* destination, StdCodecState* source)
		{
		}
	}

	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct StdFileTag
	{
		[SpecialName]
		public unsafe static void CopyFromFileTag(StdFileTag* destination, StdFileTag* source)
		{
		}
	}

	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct StdGuard
	{
		[SpecialName]
		public unsafe static void CopyFromGuard(StdGuard* destination, StdGuard* source)
		{
		}
	}

	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct StdBandHandle
	{
		[SpecialName]
		public unsafe static void CopyFromBandHandle(StdBandHandle* destination, StdBandHandle* source)
		{
		}
	}
}
