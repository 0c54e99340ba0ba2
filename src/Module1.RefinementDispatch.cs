/*
 * Routes refined information elements from a decoded log into fixed-offset fields of the LTE
 * status, and supplies the flagged-value and bounded-list helpers those writes use.
 * InitializeDataRefinementUpdaterImpl fills a dictionary from element identity to handler number
 * and roots it through a GC handle whose int slot sits 4 bytes into the impl block.
 * UpdateDataRefinement passes that block to DispatchRefinedElements, which looks up each
 * registered identity in the message's composer group container and sends every element found to
 * UpdateRefinedElement; that switch picks the handler and the sub-block it writes. AllocateHandle
 * must fill the slot before initialization, and DeleteDataRefinementUpdaterImpl frees the handle
 * before the block is deleted. Stored values carry a flag byte in which 2 marks a set value and
 * bit 4 an invalid one, and each list keeps a count, a flag byte and a fallback slot for rejected
 * indices.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using empslutil;
using std;
using norrira.lte.decoder;
using NORRIRA.Business;
using NORRIRA.DataModel;
using NORRIRA.Empsl.Runtime;
using NORRIRA.IdentityRepository;
using NORRIRA.InformationElement;
using NORRIRA.Refinement.InformationElement;
using InformationElement = NORRIRA.Domain.Refinement.InformationElement;

internal partial class Module1{

	/// <summary>
	/// Like every updater here, this leaves false in the first byte of result and 1 in the second,
	/// whatever the element held.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* updateEpsRandomAccessPeriod(StatusUpdaterReturnValue* result, InformationElement ie, MainStatus* status)
	{
		// The byte field at 15028 of MainStatus takes the element's value through
		// SetByteFromElement. The result bytes below are written after that call, whatever it
		// stored, so callers cannot tell from them whether the field changed.
		SetByteFromElement(ie, (ak*)((long)status + 15028L));
		*(bool*)result = false;
		*(byte*)((long)result + 1L) = 1;
		return result;
	}

	/// <summary>
	/// Same shape as the random access period handler, aimed at the byte field at 16714 of
	/// MainStatus.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* updateEpsRachContentionResolutionTimerStatus(StatusUpdaterReturnValue* result, InformationElement ie, MainStatus* status)
	{
		SetByteFromElement(ie, (ak*)((long)status + 16714L));
		*(bool*)result = false;
		*(byte*)((long)result + 1L) = 1;
		return result;
	}

	/// <summary>
	/// Unlike its neighbours, this handler reads the element itself rather than going through
	/// SetByteFromElement, so it writes the value and flag at 16100 directly and only falls back to
	/// Invalidate when IsValid reports false.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* updateEpsProtocolVersion(StatusUpdaterReturnValue* result, InformationElement _ie, MainStatus* status)
	{
		// The cast throws InvalidCastException if the element is not an EpsProtocolVersion.
		EpsProtocolVersion epsProtocolVersion = (EpsProtocolVersion)_ie;
		// When valid, Value is narrowed to a byte and the byte after it gets flag 2.
		if (epsProtocolVersion.IsValid())
		{
			*(byte*)((long)status + 16100L) = (byte)epsProtocolVersion.Value;
			*(byte*)((long)status + 16100L + 1L) = 2;
		}
		else
		{
			// The field is passed as ak*, the one-byte value with its flag byte right after it,
			// the same layout SetByteValue writes.
			Invalidate((ak*)((long)status + 16100L));
		}
		*(bool*)result = false;
		*(byte*)((long)result + 1L) = 1;
		return result;
	}

	/// <summary>
	/// 16102 is two bytes past the protocol version at 16100, matching one value byte plus one flag
	/// byte per field in this area.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* updateEpsUeCategory(StatusUpdaterReturnValue* result, InformationElement ie, MainStatus* status)
	{
		SetByteFromElement(ie, (ak*)((long)status + 16102L));
		*(bool*)result = false;
		*(byte*)((long)result + 1L) = 1;
		return result;
	}

	/// <summary>
	/// There are 4 channel blocks, 2504 bytes apart. Each block's entry count sits 2496 bytes into
	/// it, so the walk starts at 17424 + 2496 = 19920 and steps back 2496 to reach the block start.
	/// </summary>
	internal static unsafe void ClearExtendedSignalValuesLow(PilotScan* pilotScanStatus)
	{
		// entryCount starts at channel 0's entry count. It is typed PilotScan* only to carry the
		// address and is read through an int cast.
		PilotScan* entryCount = (PilotScan*)((long)pilotScanStatus + 19920L);
		// The loop body runs exactly four times, once per channel block, and the do-while is safe
		// here because the count is a nonzero constant.
		uint channelsLeft = 4u;
		do
		{
			// The index restarts at 0 for each channel and is widened to uint when compared with
			// the entry count.
			ushort index = 0;
			// This guard keeps the do-while from touching a channel with no entries.
			if (0u < (uint)(*(int*)entryCount))
			{
				do
				{
					// Handing the block start to GetSignalDataExtendedAt lets it bound the index
					// by this same count. If that list's flag has bit 4 set, every call returns
					// the spare slot at 2340, so the entries themselves keep their values and only
					// the spare is invalidated.
					SignalDataExtended* signal = GetSignalDataExtendedAt((ha*)((long)entryCount - 2496L), index);
					// This covers eight 8-byte fields at offsets 24..80. The High variant covers
					// 88..144, so together they span bytes 24..151 of each 156-byte entry.
					Invalidate((al*)((long)signal + 24L));
					Invalidate((al*)((long)signal + 32L));
					Invalidate((al*)((long)signal + 40L));
					Invalidate((al*)((long)signal + 48L));
					Invalidate((al*)((long)signal + 56L));
					Invalidate((al*)((long)signal + 64L));
					Invalidate((al*)((long)signal + 72L));
					Invalidate((al*)((long)signal + 80L));
					// The increment stays within 16 bits, so the loop relies on counts staying
					// well below 65536, as the 15-entry arrays do.
					index = (ushort)(index + 1);
				}
				while (index < (uint)(*(int*)entryCount));
			}
			// Adding the block stride to the count pointer lands on the next channel's count,
			// because every block keeps its count at the same offset.
			entryCount = (PilotScan*)((long)entryCount + 2504L);
			channelsLeft -= 1u;
		}
		while (channelsLeft > 0u);
	}

	/// <summary>
	/// Same walk as ClearExtendedSignalValuesLow over the same four channels, invalidating the
	/// upper eight 8-byte fields of each extended entry instead of the lower eight.
	/// </summary>
	internal static unsafe void ClearExtendedSignalValuesHigh(PilotScan* pilotScanStatus)
	{
		PilotScan* entryCount = (PilotScan*)((long)pilotScanStatus + 19920L);
		uint channelsLeft = 4u;
		do
		{
			ushort index = 0;
			if (0u < (uint)(*(int*)entryCount))
			{
				do
				{
					SignalDataExtended* signal = GetSignalDataExtendedAt((ha*)((long)entryCount - 2496L), index);
					// Offsets 88 through 144 step by 8, the al layout of a float followed by its
					// flag byte 4 bytes in.
					Invalidate((al*)((long)signal + 88L));
					Invalidate((al*)((long)signal + 96L));
					Invalidate((al*)((long)signal + 104L));
					Invalidate((al*)((long)signal + 112L));
					Invalidate((al*)((long)signal + 120L));
					Invalidate((al*)((long)signal + 128L));
					Invalidate((al*)((long)signal + 136L));
					Invalidate((al*)((long)signal + 144L));
					index = (ushort)(index + 1);
				}
				while (index < (uint)(*(int*)entryCount));
			}
			entryCount = (PilotScan*)((long)entryCount + 2504L);
			channelsLeft -= 1u;
		}
		while (channelsLeft > 0u);
	}

	/// <summary>
	/// There are 12 channel blocks, 1452 bytes apart. Each entry array starts 20 bytes into its
	/// block and its count lies 1408 bytes past the array start (20 + 1408 = 1428).
	/// </summary>
	internal static unsafe void ClearTransmitAntennaCounts(PilotScan* pilotScanStatus)
	{
		// The first channel's count lies at 1428. Each of the other 11 counts lies a further 1452
		// bytes on.
		PilotScan* entryCount = (PilotScan*)((long)pilotScanStatus + 1428L);
		// Twelve channel blocks are walked, three times as many as the extended signal lists have.
		uint channelsLeft = 12u;
		do
		{
			ushort index = 0;
			if (0u < (uint)(*(int*)entryCount))
			{
				// entries is the array start that GetSignalDataAt expects; that helper checks the
				// index against the count 1408 bytes into the array, which is this same
				// entryCount.
				PilotScan* entries = (PilotScan*)((long)entryCount - 1408L);
				do
				{
					// GetSignalDataAt also rewrites the list's flag byte to 2 when bit 4 is clear,
					// so a clear pass marks every non-empty list as set.
					Invalidate((ak*)((long)GetSignalDataAt((ei*)entries, index) + 72L));
					index = (ushort)(index + 1);
				}
				while (index < (uint)(*(int*)entryCount));
			}
			// 1452 is the stride between channel blocks, so this moves to the next block's count
			// without recomputing the array start.
			entryCount = (PilotScan*)((long)entryCount + 1452L);
			channelsLeft -= 1u;
		}
		while (channelsLeft > 0u);
	}

	/// <summary>
	/// Same twelve-channel walk as ClearTransmitAntennaCounts, invalidating the float field at 76
	/// of each 88-byte entry. al is the float-plus-flag layout that SetFloatValue writes, with its
	/// flag 4 bytes in.
	/// </summary>
	internal static unsafe void ClearSignalDataValueAt76(PilotScan* pilotScanStatus)
	{
		PilotScan* entryCount = (PilotScan*)((long)pilotScanStatus + 1428L);
		uint channelsLeft = 12u;
		do
		{
			ushort index = 0;
			if (0u < (uint)(*(int*)entryCount))
			{
				PilotScan* entries = (PilotScan*)((long)entryCount - 1408L);
				do
				{
					// As in the other clear loops, a list whose flag already has bit 4 set sends
					// every call to the spare slot at 1320.
					Invalidate((al*)((long)GetSignalDataAt((ei*)entries, index) + 76L));
					index = (ushort)(index + 1);
				}
				while (index < (uint)(*(int*)entryCount));
			}
			entryCount = (PilotScan*)((long)entryCount + 1452L);
			channelsLeft -= 1u;
		}
		while (channelsLeft > 0u);
	}

	/// <summary>
	/// Same walk, invalidating the one-byte field at 84 of each entry, laid out as value plus flag
	/// like the antenna count at 72.
	/// </summary>
	internal static unsafe void ClearSignalDataValueAt84(PilotScan* pilotScanStatus)
	{
		PilotScan* entryCount = (PilotScan*)((long)pilotScanStatus + 1428L);
		uint channelsLeft = 12u;
		do
		{
			ushort index = 0;
			if (0u < (uint)(*(int*)entryCount))
			{
				PilotScan* entries = (PilotScan*)((long)entryCount - 1408L);
				do
				{
					// Each call also passes through GetSignalDataAt, so a non-empty list with bit
					// 4 clear ends with its flag at 2.
					Invalidate((ak*)((long)GetSignalDataAt((ei*)entries, index) + 84L));
					index = (ushort)(index + 1);
				}
				while (index < (uint)(*(int*)entryCount));
			}
			entryCount = (PilotScan*)((long)entryCount + 1452L);
			channelsLeft -= 1u;
		}
		while (channelsLeft > 0u);
	}

	/// <summary>
	/// Same walk again for the one-byte field at 86, directly after the field at 84.
	/// </summary>
	internal static unsafe void ClearSignalDataValueAt86(PilotScan* pilotScanStatus)
	{
		PilotScan* entryCount = (PilotScan*)((long)pilotScanStatus + 1428L);
		uint channelsLeft = 12u;
		do
		{
			ushort index = 0;
			if (0u < (uint)(*(int*)entryCount))
			{
				PilotScan* entries = (PilotScan*)((long)entryCount - 1408L);
				do
				{
					// These four single-field clears touch offsets 72, 76, 84 and 86 of each entry
					// and leave the rest of the entry alone.
					Invalidate((ak*)((long)GetSignalDataAt((ei*)entries, index) + 86L));
					index = (ushort)(index + 1);
				}
				while (index < (uint)(*(int*)entryCount));
			}
			entryCount = (PilotScan*)((long)entryCount + 1452L);
			channelsLeft -= 1u;
		}
		while (channelsLeft > 0u);
	}

	/// <summary>
	/// The pilot scan block used here sits 24044 bytes into ScanStatus. ClearTransmitAntennaCounts
	/// and GetSignalData both work on it, so the clear and the later writes reach the same entries.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* updateEpsMimoScannedNoOfTransmitAntennas(StatusUpdaterReturnValue* result, InformationElement _ie, ScanStatus* status)
	{
		// All counts are cleared first. A channel missing from this element, or an element that is
		// not in context, therefore keeps no stale count.
		ClearTransmitAntennaCounts((PilotScan*)((long)status + 24044L));
		// The cast throws InvalidCastException if the element is not this type, so the handler
		// number must stay tied to this identity.
		EpsMimoScannedNoOfTransmitAntennas epsMimoScannedNoOfTransmitAntennas = (EpsMimoScannedNoOfTransmitAntennas)_ie;
		if (epsMimoScannedNoOfTransmitAntennas.InContext)
		{
			// Value maps each key to a transmit antenna count. Each count goes into the byte at 72
			// of the matching signal entry, with flag 2, which is the field
			// ClearTransmitAntennaCounts just invalidated.
			IReadOnlyDictionary<int, byte> dictionary = epsMimoScannedNoOfTransmitAntennas.Value;
			// The keys are copied once so the loop indexes a fixed list while reading values from
			// the dictionary.
			List<int> keys = new List<int>(dictionary.Keys);
			// position walks the copied key list. The guard below keeps the do-while from indexing
			// an empty list.
			int position = 0;
			if (0 < keys.Count)
			{
				do
				{
					// The key both selects the signal entry through GetSignalData and reads the
					// count back from the dictionary in the lines below.
					int key = keys[position];
					// A key with no matching entry yields null and is skipped, leaving that entry
					// cleared.
					SignalData* signal = GetSignalData((PilotScan*)((long)status + 24044L), key, EpsMimoScannedNoOfTransmitAntennasDescriptor.Instance);
					if (signal != null)
					{
						*(byte*)((long)signal + 72L) = dictionary[key];
						*(byte*)((long)signal + 72L + 1L) = 2;
					}
					// Every key is visited once, whether or not an entry was found for it.
					position++;
				}
				while (position < keys.Count);
			}
		}
		*(bool*)result = false;
		*(byte*)((long)result + 1L) = 1;
		return result;
	}

	/// <summary>
	/// The receive antenna counts go to a small byte list at 51680 of ScanStatus, not to the
	/// per-entry field that the transmit counts use.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* updateEpsMimoScannedNoOfReceiveAntennas(StatusUpdaterReturnValue* result, InformationElement ie, ScanStatus* status)
	{
		// Key numbering starts at 1 and no unit conversion is requested. The rest of the filling
		// rule lies in fillKeyedList.
		FillByteSlotList(ie, (ej*)((long)status + 51680L), 1, Unit.None);
		*(bool*)result = false;
		*(byte*)((long)result + 1L) = 1;
		return result;
	}

	/// <summary>
	/// List filler for up to 11 byte slots (count at 24, flag at 28), by the rule of fillKeyedList.
	/// </summary>
	internal static unsafe void FillByteSlotList(InformationElement ie, ej* list, int firstKey, Unit unit)
	{
		// The list holds 11 byte slots, with the count at 24 and the flag byte after it at 28.
		// storeByteSlot is the per-slot writer, and the true flag and 0.0 are passed through as
		// fillKeyedList requires.
		fillKeyedList(ie, (byte*)list, 11, (int*)((long)list + 24L), firstKey, unit, true, 0.0, &storeByteSlot);
	}

	/// <summary>
	/// Levels go to a 3000-entry list of 16-bit values at 51716 of ScanStatus, with the count at
	/// 6004 and the flag byte at 6008 of that list.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* updateEpsSpectrumScanSignalStrength(StatusUpdaterReturnValue* result, InformationElement _ie, ScanStatus* status)
	{
		// As in the other handlers, a wrong element type throws InvalidCastException at this cast.
		EpsSpectrumScanSignalStrength epsSpectrumScanSignalStrength = (EpsSpectrumScanSignalStrength)_ie;
		// An element out of context empties and invalidates the list instead of leaving old levels
		// in place.
		if (epsSpectrumScanSignalStrength.InContext)
		{
			int count;
			// At most 3001 levels are copied and any beyond that are dropped.
			if (epsSpectrumScanSignalStrength.Value.Count <= 3001)
			{
				// For example, 120 levels give a count of 120, and 5000 levels are cut to 3001.
				count = epsSpectrumScanSignalStrength.Value.Count;
			}
			else
			{
				count = 3001;
			}
			// Resize sets the count before any write so GetElementAt accepts indices below it.
			// Because Resize skips a size equal to the current count, it clears bit 4 only when
			// the count changes. An invalidated list resized to the same count keeps bit 4, and
			// every write below then lands in the spare slot at 6000.
			Resize((ek*)((long)status + 51716L), (uint)count);
			int index = 0;
			if (0 < count)
			{
				do
				{
					// Each level is asked for in dBuV, so the stored number does not depend on the
					// unit the element carries.
					double? level = epsSpectrumScanSignalStrength.Value[index].ToDouble(Unit.dBuV);
					// A level with no value is stored as -15000, which reads as -150.00 in the
					// stored hundredths.
					if (level.HasValue)
					{
						// Levels are stored in hundredths of a dBuV and rounded half away from
						// zero, since the cast truncates toward zero. For example, 12.345 becomes
						// 1234.5 + 0.5 = 1235, and -12.345 becomes -1235.
						double scaled = level.Value * 100.0;
						double rounded;
						// Zero takes the else branch and becomes -0.5, which still truncates to 0.
						if (scaled > 0.0)
						{
							rounded = scaled + 0.5;
						}
						else
						{
							rounded = scaled - 0.5;
						}
						*GetElementAt((ek*)((long)status + 51716L), (uint)index) = (short)(int)rounded;
					}
					else
					{
						*GetElementAt((ek*)((long)status + 51716L), (uint)index) = -15000;
					}
					index++;
				}
				while (index < count);
			}
		}
		else
		{
			// When bit 4 of the flag byte is clear, flag values 2 and 4 are both set (mask 6). The
			// count is zeroed in either case.
			byte flags = *(byte*)((long)status + 51716L + 6008L);
			// If bit 4 is already set, the list was invalidated earlier and its flag is left
			// unchanged.
			if ((flags & 4) == 0)
			{
				*(sbyte*)((long)status + 51716L + 6008L) = (sbyte)(flags | 6);
			}
			*(int*)((long)status + 51716L + 6004L) = 0;
		}
		*(bool*)result = false;
		*(byte*)((long)result + 1L) = 1;
		return result;
	}

	/// <summary>
	/// Sets the level count the way Resize does for the float lists: a size above 3001 (3000 levels
	/// and the spare slot) or equal to the current count is ignored, growing zeroes the new levels,
	/// and the flag at 6008 loses 4 and gains 2. Resize(el*) does the same for the frequency list.
	/// </summary>
	internal static unsafe void Resize(ek* list, uint size)
	{
		// The current count is read as unsigned, so the compare below treats the whole range the
		// same way.
		uint count = (uint)(*(int*)((long)list + 6004L));
		// For example, a count of 5 resized to 8 zeroes levels 5, 6 and 7 and sets the count to 8.
		// A request for 3002 returns with nothing changed, and shrinking only lowers the count, so
		// levels past it keep their old values until a later grow zeroes them.
		if (count != size && size <= 3001u)
		{
			// Only the newly added levels are zeroed. Levels below the old count keep their
			// values.
			for (uint i = count; i < size; i++)
			{
				*(short*)((long)list + i * 2L) = 0;
			}
			*(byte*)((long)list + 6008L) = (byte)(*(byte*)((long)list + 6008L) & 249 | 2);
			*(int*)((long)list + 6004L) = (int)size;
		}
	}

	/// <summary>
	/// Frequencies go to a list of 3000 four-byte values at 57728 of ScanStatus, with a spare slot
	/// at 12000, the count at 12004 and the flag at 12008.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* updateEpsSpectrumScanFrequencies(StatusUpdaterReturnValue* result, InformationElement _ie, ScanStatus* status)
	{
		EpsSpectrumScanFrequencies epsSpectrumScanFrequencies = (EpsSpectrumScanFrequencies)_ie;
		if (epsSpectrumScanFrequencies.InContext)
		{
			int count;
			if (epsSpectrumScanFrequencies.Value.Count <= 3001)
			{
				count = epsSpectrumScanFrequencies.Value.Count;
			}
			else
			{
				count = 3001;
			}
			// This is the el overload of Resize, which follows the same rules as the level list
			// but with 4-byte entries.
			Resize((el*)((long)status + 57728L), (uint)count);
			int i = 1;
			if (1 <= count)
			{
				do
				{
					// The frequency is read in Hz, and the division below turns it into the stored
					// 100 Hz units.
					double? frequency = epsSpectrumScanFrequencies.ToDouble(i, Unit.Hz);
					// A frequency with no value is stored as 0 rather than marked invalid, so 0 in
					// this list means no reading.
					if (frequency.HasValue)
					{
						// Frequencies are stored in units of 100 Hz, rounded half away from zero.
						// For example, 1,800,000,070 Hz gives 18,000,000.7, then 18,000,001.2,
						// which truncates to 18,000,001.
						double scaled = frequency.Value / 100.0;
						double rounded;
						if (scaled > 0.0)
						{
							rounded = scaled + 0.5;
						}
						else
						{
							rounded = scaled - 0.5;
						}
						*GetElementAt((el*)((long)status + 57728L), (uint)(i - 1)) = (uint)rounded;
					}
					else
					{
						*(int*)GetElementAt((el*)((long)status + 57728L), (uint)(i - 1)) = 0;
					}
					i++;
				}
				while (i <= count);
			}
		}
		else
		{
			// This is the same invalidation as the level list, applied to the frequency list's
			// flag at 12008 and count at 12004.
			byte flags = *(byte*)((long)status + 57728L + 12008L);
			if ((flags & 4) == 0)
			{
				*(sbyte*)((long)status + 57728L + 12008L) = (sbyte)(flags | 6);
			}
			*(int*)((long)status + 57728L + 12004L) = 0;
		}
		*(bool*)result = false;
		*(byte*)((long)result + 1L) = 1;
		return result;
	}

	/// <summary>
	/// Same rule as Resize(ek*) with 4-byte entries: sizes above 3001 or equal to the count are
	/// ignored, new entries are zeroed, and the flag at 12008 loses 4 and gains 2.
	/// </summary>
	internal static unsafe void Resize(el* list, uint size)
	{
		// The count lives at 12004, right after the 3000 entries and the spare slot at 12000.
		uint count = (uint)(*(int*)((long)list + 12004L));
		if (count != size && size <= 3001u)
		{
			for (uint i = count; i < size; i++)
			{
				*(uint*)((long)list + i * 4L) = 0u;
			}
			*(byte*)((long)list + 12008L) = (byte)(*(byte*)((long)list + 12008L) & 249 | 2);
			*(int*)((long)list + 12004L) = (int)size;
		}
	}

	internal static unsafe void InitializeDataRefinementUpdaterImpl(DataRefinementUpdaterImpl* impl)
	{
		// The slot 4 bytes in must already hold a handle from AllocateHandle, because
		// SetHandleTarget converts whatever int is stored there.
		DataRefinementUpdaterImpl* handle = (DataRefinementUpdaterImpl*)((long)impl + 4L);
		// The handle now roots a new, empty dictionary. The native block can reach the managed map
		// only through this handle, so FreeHandle must run before the block goes away.
		SetHandleTarget((ht*)handle, new Dictionary<InformationElementIdentity, int>());
		// Dictionary.Add throws ArgumentException on a duplicate key, so each identity may appear
		// only once in this method. This one differs from EpsProtocolVersion, which is added later
		// with the same number.
		GetHandleTarget((ht*)handle).Add(InformationElementIdentity.EpsL1ProtocolRevision, 12);
		// The value is the handler number that UpdateRefinedElement switches on. 12 is the protocol
		// version handler, which stores the UE's protocol revision (at 16100 of MainStatus) and is
		// also registered under the element it casts to. The others are numbered in the order the
		// handlers stand in the updater files, each under the element it reads.
		Dictionary<InformationElementIdentity, int> handlers = GetHandleTarget((ht*)handle);
		// DispatchRefinedElements walks this dictionary, so registering an identity here is the
		// only way its handler is reached. A new number also needs a case in UpdateRefinedElement,
		// or that element is silently dropped.
		handlers.Add(InformationElementIdentity.Mode, 0);
		handlers.Add(InformationElementIdentity.EpsMtmsi, 1);
		handlers.Add(InformationElementIdentity.EpsFeatureGroupIndicatorBitmask, 2);
		handlers.Add(InformationElementIdentity.RankIndication, 3);
		handlers.Add(InformationElementIdentity.EpsRlcTotalThroughputDownlink, 4);
		handlers.Add(InformationElementIdentity.EpsRlcTotalThroughputUplink, 5);
		handlers.Add(InformationElementIdentity.EpsPreCodingMatrixIndicator, 6);
		handlers.Add(InformationElementIdentity.EpsPdschTransportBlockCount, 7);
		handlers.Add(InformationElementIdentity.EpsPdschModulationCodingScheme, 8);
		handlers.Add(InformationElementIdentity.EpsPdschModulation, 9);
		handlers.Add(InformationElementIdentity.EpsPdschModulationCodingSchemeDistribution, 10);
		handlers.Add(InformationElementIdentity.EpsPdschModulationDistribution, 11);
		handlers.Add(InformationElementIdentity.EpsProtocolVersion, 12);
		handlers.Add(InformationElementIdentity.EpsPuschModulationCodingScheme, 13);
		handlers.Add(InformationElementIdentity.EpsPuschModulation, 14);
		handlers.Add(InformationElementIdentity.EpsPuschModulationCodingSchemeDistribution, 15);
		handlers.Add(InformationElementIdentity.EpsPdcpTotalThroughputDownlink, 16);
		handlers.Add(InformationElementIdentity.EpsPdcpTotalThroughputUplink, 17);
		handlers.Add(InformationElementIdentity.EpsTransmissionMode, 18);
		handlers.Add(InformationElementIdentity.EpsTransmissionScheme, 19);
		handlers.Add(InformationElementIdentity.EpsMacBlockErrorRateDownlink, 20);
		handlers.Add(InformationElementIdentity.EpsRachInitialTxPower, 21);
		handlers.Add(InformationElementIdentity.EpsRachCurrentTxPower, 22);
		handlers.Add(InformationElementIdentity.EpsRachNumberOfTransmits, 23);
		handlers.Add(InformationElementIdentity.EpsRachMaxPreambles, 24);
		handlers.Add(InformationElementIdentity.EpsRachLatency, 25);
		handlers.Add(InformationElementIdentity.EpsPdschResourceBlocks, 26);
		handlers.Add(InformationElementIdentity.EpsPuschResourceBlocks, 27);
		handlers.Add(InformationElementIdentity.EpsPuschResourceBlocksPercentage, 28);
		handlers.Add(InformationElementIdentity.EpsPdcchOfdmSymbolUsage, 29);
		handlers.Add(InformationElementIdentity.EpsCyclicPrefix, 30);
		handlers.Add(InformationElementIdentity.EpsPbchBlockErrorRate, 31);
		handlers.Add(InformationElementIdentity.EpsPbchBlockErrorRateAccumulated, 32);
		handlers.Add(InformationElementIdentity.EpsPdschResidualBlockErrorRate, 33);
		handlers.Add(InformationElementIdentity.EpsPdschTransmissionDistributionCw0Current, 34);
		handlers.Add(InformationElementIdentity.EpsPdschTransmissionDistributionCw1Current, 35);
		handlers.Add(InformationElementIdentity.EpsPdschTransmissionDistributionCw0Accumulated, 36);
		handlers.Add(InformationElementIdentity.EpsPdschTransmissionDistributionCw1Accumulated, 37);
		handlers.Add(InformationElementIdentity.EpsPdschTransmissionDistributionBlockCountCw0Current, 38);
		handlers.Add(InformationElementIdentity.EpsPdschTransmissionDistributionBlockCountCw1Current, 39);
		handlers.Add(InformationElementIdentity.EpsPdschTransmissionDistributionBlockCountCw0Accumulated, 40);
		handlers.Add(InformationElementIdentity.EpsPdschTransmissionDistributionBlockCountCw1Accumulated, 41);
		handlers.Add(InformationElementIdentity.EpsTddUlDlConfiguration, 42);
		handlers.Add(InformationElementIdentity.EpsTddUlDlConfigurationType, 43);
		handlers.Add(InformationElementIdentity.EpsTddSpecialSubframeConfiguration, 44);
		handlers.Add(InformationElementIdentity.EpsTddAckReportingMode, 45);
		handlers.Add(InformationElementIdentity.EpsDuplexMode, 46);
		handlers.Add(InformationElementIdentity.EpsRachType, 47);
		handlers.Add(InformationElementIdentity.EpsRachReason, 48);
		handlers.Add(InformationElementIdentity.EpsRachResult, 49);
		handlers.Add(InformationElementIdentity.EpsRachPreambleStep, 50);
		handlers.Add(InformationElementIdentity.EpsRachPreambleResponsesWithPuschResource, 51);
		handlers.Add(InformationElementIdentity.EpsMmeGroupId, 52);
		handlers.Add(InformationElementIdentity.EpsMmeCode, 53);
		handlers.Add(InformationElementIdentity.EpsAttachType, 54);
		handlers.Add(InformationElementIdentity.EpsPdschBlerTb0, 55);
		handlers.Add(InformationElementIdentity.EpsPdschBlerTb1, 56);
		handlers.Add(InformationElementIdentity.EpsPdschBlerTb0AckCount, 57);
		handlers.Add(InformationElementIdentity.EpsPdschBlerTb0NackCount, 58);
		handlers.Add(InformationElementIdentity.EpsPdschBlerTb1AckCount, 59);
		handlers.Add(InformationElementIdentity.EpsPdschBlerTb1NackCount, 60);
		handlers.Add(InformationElementIdentity.EpsRankIndication1Count, 61);
		handlers.Add(InformationElementIdentity.EpsRankIndication2Count, 62);
		handlers.Add(InformationElementIdentity.EpsAutomaticFrequencyControlAdjustedOffset, 63);
		handlers.Add(InformationElementIdentity.EpsAutomaticFrequencyControlPeriod, 64);
		handlers.Add(InformationElementIdentity.EpsPuschTransmissionDistributionAccumulated, 65);
		handlers.Add(InformationElementIdentity.EpsPuschTransmissionDistributionBlockCountAccumulated, 66);
		handlers.Add(InformationElementIdentity.EpsPuschTransmissionDistributionCurrent, 67);
		handlers.Add(InformationElementIdentity.EpsPuschTransmissionDistributionBlockCountCurrent, 68);
		handlers.Add(InformationElementIdentity.EpsPuschResourceBlockStart, 69);
		handlers.Add(InformationElementIdentity.EpsPdschResourceBlockStart, 70);
		handlers.Add(InformationElementIdentity.EpsCqiPeriodicity, 71);
		handlers.Add(InformationElementIdentity.EpsPuschHarqMaxTransmissions, 72);
		handlers.Add(InformationElementIdentity.EpsPdcchCceCountAccumulated, 73);
		handlers.Add(InformationElementIdentity.EpsPdcchCceCountCurrent, 74);
		handlers.Add(InformationElementIdentity.EpsSrsResourceBlocks, 75);
		handlers.Add(InformationElementIdentity.EpsPuschFI, 76);
		// The number assigned here must match the case label in UpdateRefinedElement. Renumbering
		// one side without the other sends the element to a handler whose cast then throws.
		handlers.Add(InformationElementIdentity.EpsPucchGI, 77);
		handlers.Add(InformationElementIdentity.EpsMacHarqMaximumNumberOfTransmissions, 78);
		handlers.Add(InformationElementIdentity.EpsPmchDecodingSuccessRate, 79);
		handlers.Add(InformationElementIdentity.EpsPuschP0Nominal, 80);
		handlers.Add(InformationElementIdentity.EpsPuschAlpha, 81);
		handlers.Add(InformationElementIdentity.EpsPssPeakPosition, 82);
		handlers.Add(InformationElementIdentity.EpsPssPeakPower, 83);
		handlers.Add(InformationElementIdentity.EpsSssDetectedCellEarfcn, 84);
		handlers.Add(InformationElementIdentity.EpsSssDetectedCellIdentity, 85);
		handlers.Add(InformationElementIdentity.EpsSssDetectedCellPower, 86);
		handlers.Add(InformationElementIdentity.ChannelQualityIndicatorCodeword0Average, 87);
		handlers.Add(InformationElementIdentity.ChannelQualityIndicatorCodeword1Average, 88);
		handlers.Add(InformationElementIdentity.ChannelQualityIndicatorRank1CodeWord0, 89);
		handlers.Add(InformationElementIdentity.ChannelQualityIndicatorRank2CodeWord0, 90);
		handlers.Add(InformationElementIdentity.ChannelQualityIndicatorRank1CodeWord0Average, 91);
		handlers.Add(InformationElementIdentity.ChannelQualityIndicatorRank2CodeWord0Average, 92);
		handlers.Add(InformationElementIdentity.EpsSignalToNoiseRatioRank1, 93);
		handlers.Add(InformationElementIdentity.EpsSignalToNoiseRatioRank2, 94);
		handlers.Add(InformationElementIdentity.EpsUeAverageTransmitPower, 95);
		handlers.Add(InformationElementIdentity.EpsUePucchTransmitPower, 96);
		handlers.Add(InformationElementIdentity.EpsUePuschTransmitPower, 97);
		handlers.Add(InformationElementIdentity.EpsServingCellTotalRsPower, 98);
		handlers.Add(InformationElementIdentity.EpsServingCellSinrDrs, 99);
		handlers.Add(InformationElementIdentity.EpsAnrIntrafrequencyLteActivated, 100);
		handlers.Add(InformationElementIdentity.EpsAnrLteConfigured, 101);
		handlers.Add(InformationElementIdentity.EpsAnrReportedCell, 102);
		handlers.Add(InformationElementIdentity.EpsAnrReportedCgi, 103);
		handlers.Add(InformationElementIdentity.EpsServingCellCount, 104);
		handlers.Add(InformationElementIdentity.EpsCellBarredCellIdentity, 105);
		handlers.Add(InformationElementIdentity.EpsCellBarredEarfcn, 106);
		handlers.Add(InformationElementIdentity.EpsCellBarredIndicator, 107);
		handlers.Add(InformationElementIdentity.EpsPdschSignalToNoiseRatio, 108);
		handlers.Add(InformationElementIdentity.ServingMobileCountryCode, 109);
		handlers.Add(InformationElementIdentity.ServingMobileNetworkCode, 110);
		handlers.Add(InformationElementIdentity.EpsServingCellTrackingAreaCode, 111);
		handlers.Add(InformationElementIdentity.EpsServingCellUplinkEarfcn, 112);
		handlers.Add(InformationElementIdentity.FrequencyBand, 113);
		handlers.Add(InformationElementIdentity.EpsServingCellDownlinkFrequency, 114);
		handlers.Add(InformationElementIdentity.EpsServingCellType, 115);
		handlers.Add(InformationElementIdentity.EpsMcchConfigured, 116);
		handlers.Add(InformationElementIdentity.EpsEmbmsAreaType, 117);
		handlers.Add(InformationElementIdentity.EpsRrcState, 118);
		handlers.Add(InformationElementIdentity.EpsMmState, 119);
		handlers.Add(InformationElementIdentity.EpsEnhancedPowerScan, 120);
		handlers.Add(InformationElementIdentity.IntersystemGsmNeighborArfcn, 121);
		handlers.Add(InformationElementIdentity.IntersystemGsmNeighborBsic, 122);
		handlers.Add(InformationElementIdentity.IntersystemGsmNeighborSignalStrength, 123);
		handlers.Add(InformationElementIdentity.IntersystemTdscdmaNeighborUarfcn, 124);
		handlers.Add(InformationElementIdentity.IntersystemTdscdmaNeighborCellParameterId, 125);
		handlers.Add(InformationElementIdentity.IntersystemTdscdmaNeighborRssi, 126);
		handlers.Add(InformationElementIdentity.IntersystemTdscdmaNeighborEcNo, 127);
		handlers.Add(InformationElementIdentity.IntersystemTdscdmaNeighborRscp, 128);
		handlers.Add(InformationElementIdentity.IntersystemWcdmaNeighborUarfcn, 129);
		handlers.Add(InformationElementIdentity.IntersystemWcdmaNeighborScramblingCode, 130);
		handlers.Add(InformationElementIdentity.IntersystemWcdmaNeighborEcNo, 131);
		handlers.Add(InformationElementIdentity.IntersystemWcdmaNeighborRscp, 132);
		handlers.Add(InformationElementIdentity.EpsNeighborCellType, 133);
		handlers.Add(InformationElementIdentity.EpsCellQHysteresis, 134);
		handlers.Add(InformationElementIdentity.EpsCellQRxlevminOffset, 135);
		handlers.Add(InformationElementIdentity.EpsCellThresholdServingLow, 136);
		handlers.Add(InformationElementIdentity.EpsCellTReselectionIntraFrequencyEutra, 137);
		handlers.Add(InformationElementIdentity.EpsCellGeranArfcn, 138);
		handlers.Add(InformationElementIdentity.EpsCellAllowedMeasurementBandwidthIntraFrequency, 139);
		handlers.Add(InformationElementIdentity.EpsCellReselectionPriorityIntraFrequency, 140);
		handlers.Add(InformationElementIdentity.EpsCellTReselectionUtra, 141);
		handlers.Add(InformationElementIdentity.EpsCellTReselectionGeran, 142);
		handlers.Add(InformationElementIdentity.EpsCellTReselectionCdma2000, 143);
		handlers.Add(InformationElementIdentity.EpsRachContentionResolutionTimer, 144);
		handlers.Add(InformationElementIdentity.EpsDrxOnDurationTimer, 145);
		handlers.Add(InformationElementIdentity.EpsDrxRetransmissionTimer, 146);
		handlers.Add(InformationElementIdentity.EpsDrxInactivityTimer, 147);
		handlers.Add(InformationElementIdentity.EpsDrxLongCycle, 148);
		handlers.Add(InformationElementIdentity.EpsDrxShortCycle, 149);
		handlers.Add(InformationElementIdentity.EpsDrxShortCycleTimer, 150);
		handlers.Add(InformationElementIdentity.EpsDrxStartOffset, 151);
		handlers.Add(InformationElementIdentity.EpsCellQRxLevMin, 152);
		handlers.Add(InformationElementIdentity.EpsDrxAnrEnabled, 153);
		handlers.Add(InformationElementIdentity.EpsDrxCycleType, 154);
		handlers.Add(InformationElementIdentity.EpsDrxEnabled, 155);
		handlers.Add(InformationElementIdentity.EpsDrxInactivityTimerEnabled, 156);
		handlers.Add(InformationElementIdentity.EpsDrxOnDurationTimerEnabled, 157);
		handlers.Add(InformationElementIdentity.EpsDrxShortCycleEnabled, 158);
		handlers.Add(InformationElementIdentity.EpsDrxActiveRate, 159);
		handlers.Add(InformationElementIdentity.EpsENodeBAntennaCount, 160);
		handlers.Add(InformationElementIdentity.EpsRachMaxPreamblePower, 161);
		handlers.Add(InformationElementIdentity.EpsRachSignature, 162);
		handlers.Add(InformationElementIdentity.EpsRandomAccessPeriod, 163);
		handlers.Add(InformationElementIdentity.EpsRachContentionResolutionTimerStatus, 164);
		handlers.Add(InformationElementIdentity.EpsUeCategory, 165);
		handlers.Add(InformationElementIdentity.EpsMimoScannedNoOfTransmitAntennas, 166);
		handlers.Add(InformationElementIdentity.EpsMimoScannedNoOfReceiveAntennas, 167);
		handlers.Add(InformationElementIdentity.EpsSpectrumScanSignalStrength, 168);
		// This last entry brings the map to 171 identities, with handler numbers 0 to 169 and
		// number 12 used twice.
		handlers.Add(InformationElementIdentity.EpsSpectrumScanFrequencies, 169);
	}

	/// <summary>
	/// The updater is reinterpreted as the holder whose first word is the impl pointer, which
	/// DeleteDataRefinementUpdaterImpl reads, releases and deletes.
	/// </summary>
	internal static unsafe void DestroyDataRefinementUpdater(DataRefinementUpdater* updater)
	{
		DeleteDataRefinementUpdaterImpl((hs*)updater);
	}

	/// <summary>
	/// This method has no body, so all release work falls to DestroyDataRefinementUpdater.
	/// </summary>
	internal static unsafe void FinalizeDataRefinementUpdater(DataRefinementUpdater* updater)
	{
	}

	/// <summary>
	/// The first 4 bytes of the updater are read as an int and used as the impl address, so this
	/// path assumes the impl pointer fits in 32 bits, as the handle slot does.
	/// </summary>
	internal static unsafe StatusUpdaterReturnValue* UpdateDataRefinement(DataRefinementUpdater* updater, StatusUpdaterReturnValue* result, LteEmpslStatus* status, Log* log, EventSink* eventSink)
	{
		// The result pointer passed in is filled by the dispatcher and handed back unchanged to
		// the caller.
		DispatchRefinedElements(*(int*)updater, result, status, log, eventSink);
		return result;
	}

	/// <summary>
	/// Hands every registered element that the message carries to its handler. The elements come
	/// from the message's composer group container, looked up by each identity of the map whose
	/// handle sits 4 bytes into the Impl at impl. A message without a container or without any of
	/// the elements leaves both result bytes 0; otherwise each byte is 1 when some handler set it.
	/// </summary>
	internal static unsafe void DispatchRefinedElements(int impl, StatusUpdaterReturnValue* result, LteEmpslStatus* status, Log* log, EventSink* eventSink)
	{
		*(bool*)result = false;
		*(byte*)((long)result + 1L) = 0;
		// A log with no composer group container gives null here, and the call then ends with both
		// result bytes still 0.
		NORRIRA.Decoder.Framework.MessageIdentification.ComposerGroupContainer container = extractComposerGroupContainer(GetLogContainer(log));
		if (container != null)
		{
			// The dictionary comes from the handle 4 bytes into the impl, so
			// InitializeDataRefinementUpdaterImpl must have set its target before the first
			// dispatch.
			foreach (KeyValuePair<InformationElementIdentity, int> entry in GetHandleTarget((ht*)((long)impl + 4L)))
			{
				// Each registered identity is looked up separately. An identity the message does
				// not carry gives null, and its handler is not called.
				InformationElement ie = container.GetInformationElement(entry.Key);
				if (ie != null)
				{
					// Some handlers write only the second byte, so the first starts at 0.
					StatusUpdaterReturnValue handlerResult = default(StatusUpdaterReturnValue);
					// The handler writes into a stack local, so it never sees what earlier
					// handlers put into the shared result.
					UpdateRefinedElement(&handlerResult, entry.Value, ie, status);
					// MergeReturnValue folds this handler's bytes into the caller's result after
					// each call, so one handler that reports a byte keeps it set even if later
					// handlers do not.
					MergeReturnValue(result, &handlerResult);
				}
			}
		}
	}

	/// <summary>
	/// The one place where a handler number from the map becomes a handler call. Each handler gets
	/// the block it writes: MainStatus at 5376 of the status, ScanStatus at 24512, the GSM,
	/// TD-SCDMA and WCDMA neighbour records at 17988, 18204 and 18692 of MainStatus, or
	/// UmtsSharedStatus at 472 of the status. A number without a case does nothing.
	/// </summary>
	internal static unsafe void UpdateRefinedElement(StatusUpdaterReturnValue* result, int handler, InformationElement ie, LteEmpslStatus* status)
	{
		// Both sub-block pointers are computed up front even though each case uses at most one of
		// them. All offsets given to handlers below are relative to MainStatus, not to the LTE
		// status.
		MainStatus* mainStatus = (MainStatus*)((long)status + 5376L);
		ScanStatus* scanStatus = (ScanStatus*)((long)status + 24512L);
		// Each case casts the element inside its handler, so a number mapped to the wrong identity
		// throws there rather than here.
		switch (handler)
		{
		case 0:
			// Mode is the only handler shown that writes the UMTS shared block at 472 of the LTE
			// status.
			updateMode(result, ie, (norrira.decoder.UmtsSharedStatus*)((long)status + 472L));
			break;
		case 1:
			updateEpsMtmsi(result, ie, mainStatus);
			break;
		case 2:
			updateEpsFeatureGroupIndicatorBitmask(result, ie, mainStatus);
			break;
		case 3:
			updateRankIndication(result, ie, mainStatus);
			break;
		case 4:
			updateEpsRlcTotalThroughputDownlink(result, ie, mainStatus);
			break;
		case 5:
			updateEpsRlcTotalThroughputUplink(result, ie, mainStatus);
			break;
		case 6:
			updateEpsPreCodingMatrixIndicator(result, ie, mainStatus);
			break;
		case 7:
			updateEpsPdschTransportBlockCount(result, ie, mainStatus);
			break;
		case 8:
			updateEpsPdschModulationCodingScheme(result, ie, mainStatus);
			break;
		case 9:
			updateEpsPdschModulation(result, ie, mainStatus);
			break;
		case 10:
			updateEpsPdschModulationCodingSchemeDistribution(result, ie, mainStatus);
			break;
		case 11:
			updateEpsPdschModulationDistribution(result, ie, mainStatus);
			break;
		case 12:
			// Both EpsL1ProtocolRevision and EpsProtocolVersion reach this case, and the handler
			// casts either one to EpsProtocolVersion.
			updateEpsProtocolVersion(result, ie, mainStatus);
			break;
		case 13:
			updateEpsPuschModulationCodingScheme(result, ie, mainStatus);
			break;
		case 14:
			updateEpsPuschModulation(result, ie, mainStatus);
			break;
		case 15:
			updateEpsPuschModulationCodingSchemeDistribution(result, ie, mainStatus);
			break;
		case 16:
			updateEpsPdcpTotalThroughputDownlink(result, ie, mainStatus);
			break;
		case 17:
			updateEpsPdcpTotalThroughputUplink(result, ie, mainStatus);
			break;
		case 18:
			updateEpsTransmissionMode(result, ie, mainStatus);
			break;
		case 19:
			updateEpsTransmissionScheme(result, ie, mainStatus);
			break;
		case 20:
			updateEpsMacBlockErrorRateDownLink(result, ie, mainStatus);
			break;
		case 21:
			updateEpsRachInitialTxPower(result, ie, mainStatus);
			break;
		case 22:
			updateEpsRachCurrentTxPower(result, ie, mainStatus);
			break;
		case 23:
			updateEpsRachNumberOfTransmits(result, ie, mainStatus);
			break;
		case 24:
			updateEpsRachMaxPreambles(result, ie, mainStatus);
			break;
		case 25:
			updateEpsRachLatency(result, ie, mainStatus);
			break;
		case 26:
			updateEpsPdschResourceBlocks(result, ie, mainStatus);
			break;
		case 27:
			updateEpsPuschResourceBlocks(result, ie, mainStatus);
			break;
		case 28:
			updateEpsPuschResourceBlocksPercentage(result, ie, mainStatus);
			break;
		case 29:
			updateEpsPdcchOfdmSymbolUsage(result, ie, mainStatus);
			break;
		case 30:
			updateEpsCyclicPrefix(result, ie, mainStatus);
			break;
		case 31:
			updateEpsPbchBlockErrorRate(result, ie, mainStatus);
			break;
		case 32:
			updateEpsPbchBlockErrorRateAccumulated(result, ie, mainStatus);
			break;
		case 33:
			updateEpsPdschResidualBlockErrorRate(result, ie, mainStatus);
			break;
		case 34:
			updateEpsPdschTransmissionDistributionCw0Current(result, ie, mainStatus);
			break;
		case 35:
			updateEpsPdschTransmissionDistributionCw1Current(result, ie, mainStatus);
			break;
		case 36:
			updateEpsPdschTransmissionDistributionCw0Accumulated(result, ie, mainStatus);
			break;
		case 37:
			updateEpsPdschTransmissionDistributionCw1Accumulated(result, ie, mainStatus);
			break;
		case 38:
			updateEpsPdschTransmissionDistributionBlockCountCw0Current(result, ie, mainStatus);
			break;
		case 39:
			updateEpsPdschTransmissionDistributionBlockCountCw1Current(result, ie, mainStatus);
			break;
		case 40:
			updateEpsPdschTransmissionDistributionBlockCountCw0Accumulated(result, ie, mainStatus);
			break;
		case 41:
			updateEpsPdschTransmissionDistributionBlockCountCw1Accumulated(result, ie, mainStatus);
			break;
		case 42:
			updateEpsTddUlDlConfiguration(result, ie, mainStatus);
			break;
		case 43:
			updateEpsTddUlDlConfigurationType(result, ie, mainStatus);
			break;
		case 44:
			updateEpsTddSpecialSubframeConfiguration(result, ie, mainStatus);
			break;
		case 45:
			updateEpsTddAckReportingMode(result, ie, mainStatus);
			break;
		case 46:
			updateEpsDuplexMode(result, ie, mainStatus);
			break;
		case 47:
			updateEpsRachType(result, ie, mainStatus);
			break;
		case 48:
			updateEpsRachReason(result, ie, mainStatus);
			break;
		case 49:
			updateEpsRachResult(result, ie, mainStatus);
			break;
		case 50:
			updateEpsRachPreambleStep(result, ie, mainStatus);
			break;
		case 51:
			updateEpsRachPreambleResponsesWithPuschResource(result, ie, mainStatus);
			break;
		case 52:
			updateEpsMmeGroupId(result, ie, mainStatus);
			break;
		case 53:
			updateEpsMmeCode(result, ie, mainStatus);
			break;
		case 54:
			updateEpsAttachType(result, ie, mainStatus);
			break;
		case 55:
			updateEpsPdschBlerTb0(result, ie, mainStatus);
			break;
		case 56:
			updateEpsPdschBlerTb1(result, ie, mainStatus);
			break;
		case 57:
			updateEpsPdschBlerTb0AckCount(result, ie, mainStatus);
			break;
		case 58:
			updateEpsPdschBlerTb0NackCount(result, ie, mainStatus);
			break;
		case 59:
			updateEpsPdschBlerTb1AckCount(result, ie, mainStatus);
			break;
		case 60:
			updateEpsPdschBlerTb1NackCount(result, ie, mainStatus);
			break;
		case 61:
			updateEpsRankIndication1Count(result, ie, mainStatus);
			break;
		case 62:
			updateEpsRankIndication2Count(result, ie, mainStatus);
			break;
		case 63:
			updateEpsAutomaticFrequencyControlAdjustedOffset(result, ie, mainStatus);
			break;
		case 64:
			updateEpsAutomaticFrequencyControlPeriod(result, ie, mainStatus);
			break;
		case 65:
			updateEpsPuschTransmissionDistributionAccumulated(result, ie, mainStatus);
			break;
		case 66:
			updateEpsPuschTransmissionDistributionBlockCountAccumulated(result, ie, mainStatus);
			break;
		case 67:
			updateEpsPuschTransmissionDistributionCurrent(result, ie, mainStatus);
			break;
		case 68:
			updateEpsPuschTransmissionDistributionBlockCountCurrent(result, ie, mainStatus);
			break;
		case 69:
			updateEpsPuschResourceBlockStart(result, ie, mainStatus);
			break;
		case 70:
			updateEpsPdschResourceBlockStart(result, ie, mainStatus);
			break;
		case 71:
			updateEpsCqiPeriodicity(result, ie, mainStatus);
			break;
		case 72:
			updateEpsPuschHarqMaxTransmissions(result, ie, mainStatus);
			break;
		case 73:
			updateEpsPdcchCceCountAccumulated(result, ie, mainStatus);
			break;
		case 74:
			updateEpsPdcchCceCountCurrent(result, ie, mainStatus);
			break;
		case 75:
			updateEpsSrsResourceBlocks(result, ie, mainStatus);
			break;
		case 76:
			updateEpsPuschFI(result, ie, mainStatus);
			break;
		case 77:
			updateEpsPucchGI(result, ie, mainStatus);
			break;
		case 78:
			updateEpsMacHarqMaximumNumberOfTransmissions(result, ie, mainStatus);
			break;
		case 79:
			updateEpsPmchDecodingSuccessRate(result, ie, mainStatus);
			break;
		case 80:
			updateEpsPuschP0Nominal(result, ie, mainStatus);
			break;
		case 81:
			updateEpsPuschAlpha(result, ie, mainStatus);
			break;
		case 82:
			updateEpsPssPeakPosition(result, ie, mainStatus);
			break;
		case 83:
			updateEpsPssPeakPower(result, ie, mainStatus);
			break;
		case 84:
			updateEpsSssDetectedCellEarfcn(result, ie, mainStatus);
			break;
		case 85:
			updateEpsSssDetectedCellIdentity(result, ie, mainStatus);
			break;
		case 86:
			updateEpsSssDetectedCellPower(result, ie, mainStatus);
			break;
		case 87:
			updateChannelQualityIndicatorCodeword0Average(result, ie, mainStatus);
			break;
		case 88:
			updateChannelQualityIndicatorCodeword1Average(result, ie, mainStatus);
			break;
		case 89:
			updateChannelQualityIndicatorRank1CodeWord0(result, ie, mainStatus);
			break;
		case 90:
			updateChannelQualityIndicatorRank2CodeWord0(result, ie, mainStatus);
			break;
		case 91:
			updateChannelQualityIndicatorRank1CodeWord0Average(result, ie, mainStatus);
			break;
		case 92:
			updateChannelQualityIndicatorRank2CodeWord0Average(result, ie, mainStatus);
			break;
		case 93:
			updateEpsSignalToNoiseRatioRank1(result, ie, mainStatus);
			break;
		case 94:
			updateEpsSignalToNoiseRatioRank2(result, ie, mainStatus);
			break;
		case 95:
			updateEpsUeAverageTransmitPower(result, ie, mainStatus);
			break;
		case 96:
			updateEpsUePucchTransmitPower(result, ie, mainStatus);
			break;
		case 97:
			updateEpsUePuschTransmitPower(result, ie, mainStatus);
			break;
		case 98:
			updateEpsServingCellTotalRsPower(result, ie, mainStatus);
			break;
		case 99:
			updateEpsServingCellSinrDrs(result, ie, mainStatus);
			break;
		case 100:
			updateEpsAnrIntrafrequencyLteActivated(result, ie, mainStatus);
			break;
		case 101:
			updateEpsAnrLteConfigured(result, ie, mainStatus);
			break;
		case 102:
			updateEpsAnrReportedCell(result, ie, mainStatus);
			break;
		case 103:
			updateEpsAnrReportedCgi(result, ie, mainStatus);
			break;
		case 104:
			updateEpsServingCellCount(result, ie, mainStatus);
			break;
		case 105:
			updateEpsCellBarredCellIdentity(result, ie, mainStatus);
			break;
		case 106:
			updateEpsCellBarredEarfcn(result, ie, mainStatus);
			break;
		case 107:
			updateEpsCellBarredIndicator(result, ie, mainStatus);
			break;
		case 108:
			updateEpsPdschSignalToNoiseRatio(result, ie, mainStatus);
			break;
		case 109:
			updateServingMobileCountryCode(result, ie, mainStatus);
			break;
		case 110:
			updateServingMobileNetworkCode(result, ie, mainStatus);
			break;
		case 111:
			updateEpsServingCellTrackingAreaCode(result, ie, mainStatus);
			break;
		case 112:
			updateEpsServingCellUplinkEarfcn(result, ie, mainStatus);
			break;
		case 113:
			updateFrequencyBand(result, ie, mainStatus);
			break;
		case 114:
			updateEpsServingCellDownlinkFrequency(result, ie, mainStatus);
			break;
		case 115:
			updateEpsServingCellType(result, ie, mainStatus);
			break;
		case 116:
			updateEpsMcchConfigured(result, ie, mainStatus);
			break;
		case 117:
			updateEpsEmbmsAreaType(result, ie, mainStatus);
			break;
		case 118:
			updateEpsRrcState(result, ie, mainStatus);
			break;
		case 119:
			updateEpsMmState(result, ie, mainStatus);
			break;
		case 120:
			// Enhanced power scan and the MIMO and spectrum scan handlers, numbers 166 to 169, are
			// the cases that receive ScanStatus.
			updateEpsEnhancedPowerScan(result, ie, scanStatus);
			break;
		case 121:
			// Handlers 121 to 123 share the GSM neighbour record at 17988 of MainStatus, so each
			// one fills a different part of the same record.
			updateIntersystemGsmNeighborArfcn(result, ie, (InterSystemGsmNeighborStatus*)((long)mainStatus + 17988L));
			break;
		case 122:
			updateIntersystemGsmNeighborBsic(result, ie, (InterSystemGsmNeighborStatus*)((long)mainStatus + 17988L));
			break;
		case 123:
			updateIntersystemGsmNeighborSignalStrength(result, ie, (InterSystemGsmNeighborStatus*)((long)mainStatus + 17988L));
			break;
		case 124:
			// Handlers 124 to 128 share the TD-SCDMA neighbour record at 18204 of MainStatus.
			updateIntersystemTdscdmaNeighborUarfcn(result, ie, (InterSystemTdscdmaNeighborStatus*)((long)mainStatus + 18204L));
			break;
		case 125:
			updateIntersystemTdscdmaNeighborCellParameterId(result, ie, (InterSystemTdscdmaNeighborStatus*)((long)mainStatus + 18204L));
			break;
		case 126:
			updateIntersystemTdscdmaNeighborRssi(result, ie, (InterSystemTdscdmaNeighborStatus*)((long)mainStatus + 18204L));
			break;
		case 127:
			updateIntersystemTdscdmaNeighborEcNo(result, ie, (InterSystemTdscdmaNeighborStatus*)((long)mainStatus + 18204L));
			break;
		case 128:
			updateIntersystemTdscdmaNeighborRscp(result, ie, (InterSystemTdscdmaNeighborStatus*)((long)mainStatus + 18204L));
			break;
		case 129:
			// Handlers 129 to 132 share the WCDMA neighbour record at 18692 of MainStatus.
			updateIntersystemWcdmaNeighborUarfcn(result, ie, (InterSystemWcdmaNeighborStatus*)((long)mainStatus + 18692L));
			break;
		case 130:
			updateIntersystemWcdmaNeighborScramblingCode(result, ie, (InterSystemWcdmaNeighborStatus*)((long)mainStatus + 18692L));
			break;
		case 131:
			updateIntersystemWcdmaNeighborEcNo(result, ie, (InterSystemWcdmaNeighborStatus*)((long)mainStatus + 18692L));
			break;
		case 132:
			updateIntersystemWcdmaNeighborRscp(result, ie, (InterSystemWcdmaNeighborStatus*)((long)mainStatus + 18692L));
			break;
		case 133:
			updateEpsNeighborCellType(result, ie, mainStatus);
			break;
		case 134:
			updateEpsCellQHysteresis(result, ie, mainStatus);
			break;
		case 135:
			updateEpsCellQRxlevminOffset(result, ie, mainStatus);
			break;
		case 136:
			updateEpsCellThresholdServingLow(result, ie, mainStatus);
			break;
		case 137:
			updateEpsCellTReselectionIntraFrequencyEutra(result, ie, mainStatus);
			break;
		case 138:
			updateEpsCellGeranArfcn(result, ie, mainStatus);
			break;
		case 139:
			updateEpsCellAllowedMeasurementBandwidthIntraFrequency(result, ie, mainStatus);
			break;
		case 140:
			updateEpsCellReselectionPriorityIntraFrequency(result, ie, mainStatus);
			break;
		case 141:
			updateEpsCellTReselectionUtra(result, ie, mainStatus);
			break;
		case 142:
			updateEpsCellTReselectionGeran(result, ie, mainStatus);
			break;
		case 143:
			updateEpsCellTReselectionCdma2000(result, ie, mainStatus);
			break;
		case 144:
			updateEpsRachContentionResolutionTimer(result, ie, mainStatus);
			break;
		case 145:
			updateEpsDrxOnDurationTimer(result, ie, mainStatus);
			break;
		case 146:
			updateEpsDrxRetransmissionTimer(result, ie, mainStatus);
			break;
		case 147:
			updateEpsDrxInactivityTimer(result, ie, mainStatus);
			break;
		case 148:
			updateEpsDrxLongCycle(result, ie, mainStatus);
			break;
		case 149:
			updateEpsDrxShortCycle(result, ie, mainStatus);
			break;
		case 150:
			updateEpsDrxShortCycleTimer(result, ie, mainStatus);
			break;
		case 151:
			updateEpsDrxStartOffset(result, ie, mainStatus);
			break;
		case 152:
			updateEpsCellQRxLevMin(result, ie, mainStatus);
			break;
		case 153:
			updateEpsDrxAnrEnabled(result, ie, mainStatus);
			break;
		case 154:
			updateEpsDrxCycleType(result, ie, mainStatus);
			break;
		case 155:
			updateEpsDrxEnabled(result, ie, mainStatus);
			break;
		case 156:
			updateEpsDrxInactivityTimerEnabled(result, ie, mainStatus);
			break;
		case 157:
			updateEpsDrxOnDurationTimerEnabled(result, ie, mainStatus);
			break;
		case 158:
			updateEpsDrxShortCycleEnabled(result, ie, mainStatus);
			break;
		case 159:
			updateEpsDrxActiveRate(result, ie, mainStatus);
			break;
		case 160:
			updateEpsENodeBAntennaCount(result, ie, mainStatus);
			break;
		case 161:
			updateEpsRachMaxPreamblePower(result, ie, mainStatus);
			break;
		case 162:
			updateEpsRachSignature(result, ie, mainStatus);
			break;
		case 163:
			// Cases 163 to 165 call the byte-field handlers in this file, which report a change in
			// the second byte whatever they stored.
			updateEpsRandomAccessPeriod(result, ie, mainStatus);
			break;
		case 164:
			updateEpsRachContentionResolutionTimerStatus(result, ie, mainStatus);
			break;
		case 165:
			updateEpsUeCategory(result, ie, mainStatus);
			break;
		case 166:
			updateEpsMimoScannedNoOfTransmitAntennas(result, ie, scanStatus);
			break;
		case 167:
			updateEpsMimoScannedNoOfReceiveAntennas(result, ie, scanStatus);
			break;
		case 168:
			updateEpsSpectrumScanSignalStrength(result, ie, scanStatus);
			break;
		case 169:
			updateEpsSpectrumScanFrequencies(result, ie, scanStatus);
			break;
		}
	}

	/// <summary>
	/// The GC handle is freed before the block is deleted because its slot lives inside the block.
	/// Deleting first would lose the handle and keep the dictionary rooted.
	/// </summary>
	internal static unsafe void DeleteDataRefinementUpdaterImpl(hs* holder)
	{
		// The holder's first word is the impl pointer. A null pointer means nothing was allocated,
		// and the method does nothing.
		DataRefinementUpdaterImpl* impl = *(DataRefinementUpdaterImpl**)holder;
		if (impl != null)
		{
			// The handle is released while its slot is still readable inside the impl block.
			FreeHandle((ht*)((long)impl + 4L));
			// Deleting the block after the handle is freed leaves no managed reference pointing at
			// it.
			delete(impl);
		}
	}

	/// <summary>
	/// DestroyVector only forwards to TidyVector, so it can be called again on a vector that is
	/// already tidied.
	/// </summary>
	internal static unsafe void DestroyVector(hr* vector)
	{
		TidyVector(vector);
	}

	/// <summary>
	/// This allocates a Normal handle with no target yet. The handle is kept in a 4-byte slot, so
	/// the layout assumes 32-bit handle values.
	/// </summary>
	[DebuggerStepThrough, SecuritySafeCritical]
	internal static unsafe ht* AllocateHandle(ht* handle)
	{
		// GCHandle.Alloc(null) makes a Normal handle with no target yet. Its value is stored as an
		// int in the slot, which SetHandleTarget then reads back.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)handle = (int)intPtr.ToPointer();
		// The slot pointer is returned unchanged so the call can be chained.
		return handle;
	}

	[SecurityCritical, DebuggerStepThrough]
	internal static unsafe void FreeHandle(ht* handle)
	{
		// After the slot is zeroed, a later cast of it to GCHandle throws
		// InvalidOperationException rather than reaching a released handle.
		IntPtr value = new IntPtr(*(int*)handle);
		// The explicit conversion rebuilds the GCHandle from the int stored in the slot, so the
		// slot must still hold the value AllocateHandle wrote.
		GCHandle gcHandle = (GCHandle)value;
		// Once freed, the handle no longer roots the dictionary, and the zeroing that follows
		// makes any later use of the slot throw.
		gcHandle.Free();
		*(int*)handle = 0;
	}

	[SecurityCritical, DebuggerStepThrough]
	internal static unsafe ht* SetHandleTarget(ht* handle, Dictionary<InformationElementIdentity, int> target)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		// Rebuilding the handle from the slot does not allocate, so every call here and in
		// GetHandleTarget works on the one handle from AllocateHandle.
		GCHandle gcHandle = (GCHandle)value;
		// Setting Target keeps the same handle and swaps what it roots, so a dictionary set
		// earlier is no longer rooted by it.
		gcHandle.Target = target;
		return handle;
	}

	[SecuritySafeCritical]
	internal static unsafe Dictionary<InformationElementIdentity, int> GetHandleTarget(ht* handle)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		// The cast throws InvalidCastException if the target is some other type. A handle whose
		// target was never set returns null, which the foreach in DispatchRefinedElements cannot
		// enumerate.
		return (Dictionary<InformationElementIdentity, int>)gcHandle.Target;
	}

	internal static unsafe void TidyVector(hr* vector)
	{
		// This is a no-op on an already tidied vector because all three 4-byte words are zeroed
		// after the delete.
		if (*(int*)vector != 0)
		{
			// The vector is three 4-byte words, the first holding its buffer address. OrphanAll
			// runs on the whole vector while that address is still in place.
			OrphanAll((_Container_base0*)vector);
			// The first word is read as an int and turned into a pointer for delete, which assumes
			// 32-bit addresses just as the handle slot does.
			delete((void*)(*(int*)vector));
			*(int*)vector = 0;
			*(int*)((long)vector + 4L) = 0;
			*(int*)((long)vector + 8L) = 0;
		}
	}

	/// <summary>
	/// Returns false, and writes nothing, only when bit 4 of the flag byte is clear and the value
	/// is unchanged. Otherwise it stores the value, sets flag 2 and reports a change.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SetByteValue(ak* field, byte value)
	{
		// For example, with flag 2 and value 7, storing 7 returns false and storing 8 returns
		// true. With flag 6 and value 7, storing 7 still returns true, because a value under bit 4
		// is not trusted as current.
		if ((*(byte*)((long)field + 1L) & 4) == 0 && value == *(byte*)field)
		{
			return false;
		}
		*(byte*)field = value;
		*(byte*)((long)field + 1L) = 2;
		return true;
	}

	/// <summary>
	/// This is the SetByteValue rule for a float whose flag sits 4 bytes in. Because +0.0 and -0.0
	/// compare equal, switching between them reports no change and keeps the old sign.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SetFloatValue(al* field, float value)
	{
		// NaN never compares equal, so storing NaN always counts as a change.
		if ((*(byte*)((long)field + 4L) & 4) == 0 && value == *(float*)field)
		{
			return false;
		}
		*(float*)field = value;
		*(byte*)((long)field + 4L) = 2;
		return true;
	}

	/// <summary>
	/// The bit patterns are compared as int, which for equality gives the same answer as comparing
	/// the uints.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SetUInt32Value(am* field, uint value)
	{
		if ((*(byte*)((long)field + 4L) & 4) == 0 && (int)value == *(int*)field)
		{
			return false;
		}
		*(int*)field = (int)value;
		*(byte*)((long)field + 4L) = 2;
		return true;
	}

	/// <summary>
	/// This is the accessor pattern used by every GetElementAt below. An in-range index with bit 4
	/// clear sets flag 2, clears flag 4 (mask 249) and returns the entry. Any other case returns
	/// the spare slot after the entries, here 336 = 14 × 24, so a write lands there instead of
	/// beyond the list.
	/// </summary>
	internal static unsafe RadioBearer* GetRadioBearerAt(bg* list, uint index)
	{
		// The count sits at 360 and the flag at 364. For example, with a count of 3, index 2
		// returns the entry at 48, while index 3 returns the spare slot at 336.
		if (index < (uint)(*(int*)((long)list + 360L)))
		{
			// Reading an entry counts as use: its flag becomes 2 even if the caller only reads.
			byte flags = *(byte*)((long)list + 364L);
			if ((flags & 4) == 0)
			{
				*(byte*)((long)list + 364L) = (byte)(flags & 249 | 2);
				return (RadioBearer*)((long)list + index * 24L);
			}
		}
		return (RadioBearer*)((long)list + 336L);
	}

	/// <summary>
	/// This list has 4-byte entries, a fallback slot at 28, the count at 32 and the flag at 36.
	/// </summary>
	internal static unsafe aw* GetElementAt(dx* list, uint index)
	{
		if (index < (uint)(*(int*)((long)list + 32L)))
		{
			byte flags = *(byte*)((long)list + 36L);
			if ((flags & 4) == 0)
			{
				*(byte*)((long)list + 36L) = (byte)(flags & 249 | 2);
				return (aw*)((long)list + index * 4L);
			}
		}
		return (aw*)((long)list + 28L);
	}

	/// <summary>
	/// This list has 2-byte entries, a fallback slot at 14, the count at 16 and the flag at 20.
	/// </summary>
	internal static unsafe ak* GetElementAt(dy* list, uint index)
	{
		if (index < (uint)(*(int*)((long)list + 16L)))
		{
			byte flags = *(byte*)((long)list + 20L);
			if ((flags & 4) == 0)
			{
				*(byte*)((long)list + 20L) = (byte)(flags & 249 | 2);
				return (ak*)((long)list + index * 2L);
			}
		}
		return (ak*)((long)list + 14L);
	}

	/// <summary>
	/// This list has 2-byte entries, a fallback slot at 30, the count at 32 and the flag at 36.
	/// </summary>
	internal static unsafe ak* GetElementAt(dz* list, uint index)
	{
		if (index < (uint)(*(int*)((long)list + 32L)))
		{
			byte flags = *(byte*)((long)list + 36L);
			if ((flags & 4) == 0)
			{
				*(byte*)((long)list + 36L) = (byte)(flags & 249 | 2);
				return (ak*)((long)list + index * 2L);
			}
		}
		return (ak*)((long)list + 30L);
	}

	/// <summary>
	/// This list has 2-byte entries, a fallback slot at 62, the count at 64 and the flag at 68.
	/// </summary>
	internal static unsafe ak* GetElementAt(br* list, uint index)
	{
		if (index < (uint)(*(int*)((long)list + 64L)))
		{
			byte flags = *(byte*)((long)list + 68L);
			if ((flags & 4) == 0)
			{
				*(byte*)((long)list + 68L) = (byte)(flags & 249 | 2);
				return (ak*)((long)list + index * 2L);
			}
		}
		return (ak*)((long)list + 62L);
	}

	/// <summary>
	/// Same offsets as the dx accessor, but the entries are typed au.
	/// </summary>
	internal static unsafe au* GetElementAt(eb* list, uint index)
	{
		if (index < (uint)(*(int*)((long)list + 32L)))
		{
			byte flags = *(byte*)((long)list + 36L);
			if ((flags & 4) == 0)
			{
				*(byte*)((long)list + 36L) = (byte)(flags & 249 | 2);
				return (au*)((long)list + index * 4L);
			}
		}
		return (au*)((long)list + 28L);
	}

	/// <summary>
	/// This holds at most 10 entries, with the count at offset 20. An index of -1 appends only
	/// while there is room. Other indices below 10 insert there, shifting later entries up by one.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InsertElement(bx* list, ushort* element, int index)
	{
		// Entries are 2 bytes wide, the count sits at 20 and the flag at 24.
		if (index != -1)
		{
			if (index < 10)
			{
				// An insert past the end first pads with zeros. For example, with a count of 2, an
				// insert at 5 resizes to 5, zeroing slots 2, 3 and 4 before the insert goes on.
				if ((uint)index > (uint)(*(int*)((long)list + 20L)))
				{
					Resize(list, (uint)index);
				}
				// The count grows by one only while below capacity, so a full list keeps a count
				// of 10.
				uint count = (uint)(*(int*)((long)list + 20L));
				if (count < 10u)
				{
					*(int*)((long)list + 20L) = (int)count + 1;
				}
				uint last;
				// The shift never reaches past slot 9, so inserting into a full list drops the
				// last entry. For example, with 10 entries and an insert at 3, slots 3..8 move to
				// 4..9, the old slot 9 is lost, and the count stays 10.
				if ((uint)(*(int*)((long)list + 20L)) >= 9u)
				{
					last = 9u;
				}
				else
				{
					last = (uint)(*(int*)((long)list + 20L));
				}
				uint position = last;
				// For example, with 4 entries and an insert at 1, the count becomes 5, slots 1 to
				// 3 move to 2 to 4, and the new element lands in slot 1.
				if (last > (uint)index)
				{
					do
					{
						*(ushort*)((long)list + position * 2L) = *(ushort*)((long)list + position * 2L - 2L);
						position -= 1u;
					}
					while (position > (uint)index);
				}
				// Here the index is below the count, so SetElementAt only stores the value and
				// updates the flag.
				SetElementAt(list, element, (uint)index);
				return true;
			}
		}
		else
		{
			// An append writes at the current count, and SetElementAt grows the count by one.
			uint count = (uint)(*(int*)((long)list + 20L));
			if (count < 10u)
			{
				SetElementAt(list, element, count);
				return true;
			}
		}
		// Returns false for an index of 10 or more, or for an append to a full list.
		return false;
	}

	/// <summary>
	/// Sets the count of the 10-entry list to size: a size above 10 or equal to the count is
	/// ignored, growing zeroes the new entries, and the flag at 24 loses 4 and gains 2.
	/// </summary>
	internal static unsafe void Resize(bx* list, uint size)
	{
		// The count is read as unsigned and compared with size. The cap of 10 is the list's
		// capacity.
		uint count = (uint)(*(int*)((long)list + 20L));
		if (count != size && size <= 10u)
		{
			for (uint i = count; i < size; i++)
			{
				*(ushort*)((long)list + i * 2L) = 0;
			}
			*(byte*)((long)list + 24L) = (byte)(*(byte*)((long)list + 24L) & 249 | 2);
			*(int*)((long)list + 20L) = (int)size;
		}
	}

	/// <summary>
	/// Stores the element at index. An index at the count, as an append passes it, first grows the
	/// list by one through Resize(bx*); the flag loses 4 and gains 2 either way.
	/// </summary>
	internal static unsafe void SetElementAt(bx* list, ushort* element, uint index)
	{
		// When the index is at or past the count, the count is raised to index + 1 before the
		// store, so the stored entry always lies inside the list.
		if (index >= (uint)(*(int*)((long)list + 20L)))
		{
			Resize(list, index + 1u);
		}
		*(ushort*)((long)list + index * 2L) = *element;
		*(byte*)((long)list + 24L) = (byte)(*(byte*)((long)list + 24L) & 249 | 2);
	}

	/// <summary>
	/// This list has 2-byte entries, the count at 20, the flag at 24 and a fallback slot at 18.
	/// </summary>
	internal static unsafe ushort* GetElementAt(bx* list, uint index)
	{
		if (index < (uint)(*(int*)((long)list + 20L)))
		{
			byte flags = *(byte*)((long)list + 24L);
			if ((flags & 4) == 0)
			{
				*(byte*)((long)list + 24L) = (byte)(flags & 249 | 2);
				return (ushort*)((long)list + index * 2L);
			}
		}
		return (ushort*)((long)list + 18L);
	}

	/// <summary>
	/// This follows the same rules as the 10-entry version, with a capacity of 20 single bytes.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InsertElement(cb* list, sbyte* element, int index)
	{
		if (index != -1)
		{
			if (index < 20)
			{
				if ((uint)index > (uint)(*(int*)((long)list + 20L)))
				{
					Resize(list, (uint)index);
				}
				uint count = (uint)(*(int*)((long)list + 20L));
				if (count < 20u)
				{
					*(int*)((long)list + 20L) = (int)count + 1;
				}
				uint last;
				// For example, with 20 entries and an insert at 0, slots 0 to 18 move to 1 to 19,
				// the old slot 19 is lost, and the count stays 20.
				if ((uint)(*(int*)((long)list + 20L)) >= 19u)
				{
					last = 19u;
				}
				else
				{
					last = (uint)(*(int*)((long)list + 20L));
				}
				uint position = last;
				if (last > (uint)index)
				{
					do
					{
						*(sbyte*)((long)list + position) = *(sbyte*)((long)list + position - 1L);
						position -= 1u;
					}
					while (position > (uint)index);
				}
				SetElementAt(list, element, (uint)index);
				return true;
			}
		}
		else
		{
			uint count = (uint)(*(int*)((long)list + 20L));
			if (count < 20u)
			{
				SetElementAt(list, element, count);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// As Resize(bx*), for the 20-entry byte list.
	/// </summary>
	internal static unsafe void Resize(cb* list, uint size)
	{
		// Same rule as Resize(bx*), with one-byte entries and a cap of 20.
		uint count = (uint)(*(int*)((long)list + 20L));
		if (count != size && size <= 20u)
		{
			for (uint i = count; i < size; i++)
			{
				*(sbyte*)((long)list + i) = 0;
			}
			*(byte*)((long)list + 24L) = (byte)(*(byte*)((long)list + 24L) & 249 | 2);
			*(int*)((long)list + 20L) = (int)size;
		}
	}

	/// <summary>
	/// As SetElementAt(bx*), for the 20-entry byte list.
	/// </summary>
	internal static unsafe void SetElementAt(cb* list, sbyte* element, uint index)
	{
		// As with the 10-entry list, an index at the count grows the list by one before the byte
		// is stored.
		if (index >= (uint)(*(int*)((long)list + 20L)))
		{
			Resize(list, index + 1u);
		}
		*(sbyte*)((long)list + index) = *element;
		*(byte*)((long)list + 24L) = (byte)(*(byte*)((long)list + 24L) & 249 | 2);
	}

	/// <summary>
	/// Each entry here is a whole 28-byte cb list, made of 20 bytes, a count at 20 and a flag at
	/// 24. The outer count sits at 56 and the flag at 60.
	/// </summary>
	internal static unsafe cb* GetElementAt(cc* list, uint index)
	{
		if (index < (uint)(*(int*)((long)list + 56L)))
		{
			byte flags = *(byte*)((long)list + 60L);
			if ((flags & 4) == 0)
			{
				*(byte*)((long)list + 60L) = (byte)(flags & 249 | 2);
				return (cb*)((long)list + index * 28L);
			}
		}
		return (cb*)((long)list + 28L);
	}

	/// <summary>
	/// The spare slot at 1320 sits right after 15 entries of 88 bytes.
	/// </summary>
	internal static unsafe SignalData* GetSignalDataAt(ei* list, uint index)
	{
		// The count at 1408 is the one the clear loops walk. They pass the array start 1408 bytes
		// before it, so both check against the same count.
		if (index < (uint)(*(int*)((long)list + 1408L)))
		{
			byte flags = *(byte*)((long)list + 1412L);
			if ((flags & 4) == 0)
			{
				*(byte*)((long)list + 1412L) = (byte)(flags & 249 | 2);
				return (SignalData*)((long)list + index * 88L);
			}
		}
		return (SignalData*)((long)list + 1320L);
	}

	/// <summary>
	/// The spare slot at 2340 sits right after 15 entries of 156 bytes.
	/// </summary>
	internal static unsafe SignalDataExtended* GetSignalDataExtendedAt(ha* list, uint index)
	{
		// The count at 2496 and the flag at 2500 are the ones ClearExtendedSignalValuesLow and
		// High read through their count pointer.
		if (index < (uint)(*(int*)((long)list + 2496L)))
		{
			byte flags = *(byte*)((long)list + 2500L);
			if ((flags & 4) == 0)
			{
				*(byte*)((long)list + 2500L) = (byte)(flags & 249 | 2);
				return (SignalDataExtended*)((long)list + index * 156L);
			}
		}
		return (SignalDataExtended*)((long)list + 2340L);
	}

	/// <summary>
	/// This accessor has 3000 two-byte levels, a spare at 6000, the count at 6004 and the flag at
	/// 6008, the same offsets Resize(ek*) uses.
	/// </summary>
	internal static unsafe short* GetElementAt(ek* list, uint index)
	{
		if (index < (uint)(*(int*)((long)list + 6004L)))
		{
			byte flags = *(byte*)((long)list + 6008L);
			if ((flags & 4) == 0)
			{
				*(byte*)((long)list + 6008L) = (byte)(flags & 249 | 2);
				return (short*)((long)list + index * 2L);
			}
		}
		return (short*)((long)list + 6000L);
	}

	/// <summary>
	/// This accessor has 3000 four-byte frequencies, a spare at 12000, the count at 12004 and the
	/// flag at 12008, matching Resize(el*).
	/// </summary>
	internal static unsafe uint* GetElementAt(el* list, uint index)
	{
		if (index < (uint)(*(int*)((long)list + 12004L)))
		{
			byte flags = *(byte*)((long)list + 12008L);
			if ((flags & 4) == 0)
			{
				*(byte*)((long)list + 12008L) = (byte)(flags & 249 | 2);
				return (uint*)((long)list + index * 4L);
			}
		}
		return (uint*)((long)list + 12000L);
	}

	/// <summary>
	/// This list has 2-byte entries, a fallback slot at 5118, the count at 5120 and the flag at
	/// 5124.
	/// </summary>
	internal static unsafe short* GetElementAt(em* list, uint index)
	{
		if (index < (uint)(*(int*)((long)list + 5120L)))
		{
			byte flags = *(byte*)((long)list + 5124L);
			if ((flags & 4) == 0)
			{
				*(byte*)((long)list + 5124L) = (byte)(flags & 249 | 2);
				return (short*)((long)list + index * 2L);
			}
		}
		return (short*)((long)list + 5118L);
	}

	/// <summary>
	/// This fills an int field with its flag 4 bytes in from the element's value at key, and
	/// returns the same target pointer so the call can be nested.
	/// </summary>
	internal static unsafe az* ReadInt32Value(az* target, InformationElement ie, int key, Unit unit)
	{
		*(int*)target = 0;
		*(byte*)((long)target + 4L) = 4;
		// The target already holds 0 with flag 4 before the read, so a null result leaves it
		// zeroed and also passes it through Invalidate.
		int? value = ie.ToInt32(key, unit);
		if (value.HasValue)
		{
			*(int*)target = value.Value;
			*(byte*)((long)target + 4L) = 2;
		}
		else
		{
			Invalidate(target);
		}
		return target;
	}

	/// <summary>
	/// The extended entry is found in two steps: first the channel block for the key, then the
	/// plain signal entry, whose index picks the matching extended entry in that channel.
	/// </summary>
	internal static unsafe SignalDataExtended* FindScannedRsrpDiversitySignal(PilotScan* pilotScanStatus, int key, EpsScannedRsrpDiversityDescriptor descriptor)
	{
		// FindChannelIndex uses the same key and descriptor as GetSignalData below, so both look
		// up the same cell.
		int channelIndex = FindChannelIndex(pilotScanStatus, key, descriptor);
		// The unsigned compare also rejects negative results. For example, -1 becomes 4294967295,
		// so only channels 0..3 pass.
		if ((uint)channelIndex <= 3u)
		{
			// The extended channel blocks start at 17424 and are 2504 bytes apart, the same blocks
			// the extended clear loops walk from 19920. For example, channel 2 starts at 17424 +
			// 5008 = 22432.
			ChannelDataExtended* channel = (ChannelDataExtended*)((long)pilotScanStatus + channelIndex * 2504L + 17424L);
			// The entry index is read as an unsigned 16-bit value, so the >= 0 test fails only for
			// a cell that is not found.
			SignalData* signal = GetSignalData(pilotScanStatus, key, descriptor);
			int entryIndex = signal == null ? -1 : *(ushort*)((long)signal + 4L);
			if (entryIndex >= 0 && entryIndex < *(int*)((long)channel + 2496L))
			{
				// GetSignalDataExtendedAt still returns the spare slot at 2340 if the channel's
				// flag has bit 4 set, so a non-null result may not be a live entry.
				return GetSignalDataExtendedAt((ha*)channel, (uint)entryIndex);
			}
		}
		// Null is returned when the channel index is outside 0 to 3, when no signal entry is
		// found, or when its index is not below the channel's count.
		return null;
	}
}
