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
		bhi(ie, (ak*)((long)status + 15028L));
		*(bool*)result = false;
		*(byte*)((long)result + 1L) = 1;
		return result;
	}

	internal static unsafe StatusUpdaterReturnValue* updateEpsRachContentionResolutionTimerStatus(StatusUpdaterReturnValue* result, InformationElement ie, MainStatus* status)
	{
		bhi(ie, (ak*)((long)status + 16714L));
		*(bool*)result = false;
		*(byte*)((long)result + 1L) = 1;
		return result;
	}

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
			acn((ak*)((long)status + 16100L));
		}
		*(bool*)result = false;
		*(byte*)((long)result + 1L) = 1;
		return result;
	}

	internal static unsafe StatusUpdaterReturnValue* updateEpsUeCategory(StatusUpdaterReturnValue* result, InformationElement ie, MainStatus* status)
	{
		bhi(ie, (ak*)((long)status + 16102L));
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
		PilotScan* entryCount = (PilotScan*)((long)pilotScanStatus + 19920L);
		uint channelsLeft = 4u;
		do
		{
			ushort index = 0;
			// This guard keeps the do-while from touching a channel with no entries.
			if (0u < (uint)(*(int*)entryCount))
			{
				do
				{
					SignalDataExtended* signal = GetSignalDataExtendedAt((ha*)((long)entryCount - 2496L), index);
					// This covers eight 8-byte fields at offsets 24..80. The High variant covers
					// 88..144, so together they span bytes 24..151 of each 156-byte entry.
					acq((al*)((long)signal + 24L));
					acq((al*)((long)signal + 32L));
					acq((al*)((long)signal + 40L));
					acq((al*)((long)signal + 48L));
					acq((al*)((long)signal + 56L));
					acq((al*)((long)signal + 64L));
					acq((al*)((long)signal + 72L));
					acq((al*)((long)signal + 80L));
					index = (ushort)(index + 1);
				}
				while (index < (uint)(*(int*)entryCount));
			}
			entryCount = (PilotScan*)((long)entryCount + 2504L);
			channelsLeft -= 1u;
		}
		while (channelsLeft > 0u);
	}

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
					acq((al*)((long)signal + 88L));
					acq((al*)((long)signal + 96L));
					acq((al*)((long)signal + 104L));
					acq((al*)((long)signal + 112L));
					acq((al*)((long)signal + 120L));
					acq((al*)((long)signal + 128L));
					acq((al*)((long)signal + 136L));
					acq((al*)((long)signal + 144L));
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
					// GetSignalDataAt also rewrites the list's flag byte to 2 when bit 4 is clear,
					// so a clear pass marks every non-empty list as set.
					acn((ak*)((long)GetSignalDataAt((ei*)entries, index) + 72L));
					index = (ushort)(index + 1);
				}
				while (index < (uint)(*(int*)entryCount));
			}
			entryCount = (PilotScan*)((long)entryCount + 1452L);
			channelsLeft -= 1u;
		}
		while (channelsLeft > 0u);
	}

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
					acq((al*)((long)GetSignalDataAt((ei*)entries, index) + 76L));
					index = (ushort)(index + 1);
				}
				while (index < (uint)(*(int*)entryCount));
			}
			entryCount = (PilotScan*)((long)entryCount + 1452L);
			channelsLeft -= 1u;
		}
		while (channelsLeft > 0u);
	}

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
					acn((ak*)((long)GetSignalDataAt((ei*)entries, index) + 84L));
					index = (ushort)(index + 1);
				}
				while (index < (uint)(*(int*)entryCount));
			}
			entryCount = (PilotScan*)((long)entryCount + 1452L);
			channelsLeft -= 1u;
		}
		while (channelsLeft > 0u);
	}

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
					acn((ak*)((long)GetSignalDataAt((ei*)entries, index) + 86L));
					index = (ushort)(index + 1);
				}
				while (index < (uint)(*(int*)entryCount));
			}
			entryCount = (PilotScan*)((long)entryCount + 1452L);
			channelsLeft -= 1u;
		}
		while (channelsLeft > 0u);
	}

	internal static unsafe StatusUpdaterReturnValue* updateEpsMimoScannedNoOfTransmitAntennas(StatusUpdaterReturnValue* result, InformationElement _ie, ScanStatus* status)
	{
		// All counts are cleared first. A channel missing from this element, or an element that is
		// not in context, therefore keeps no stale count.
		ClearTransmitAntennaCounts((PilotScan*)((long)status + 24044L));
		EpsMimoScannedNoOfTransmitAntennas epsMimoScannedNoOfTransmitAntennas = (EpsMimoScannedNoOfTransmitAntennas)_ie;
		if (epsMimoScannedNoOfTransmitAntennas.InContext)
		{
			IReadOnlyDictionary<int, byte> dictionary = epsMimoScannedNoOfTransmitAntennas.Value;
			// The keys are copied once so the loop indexes a fixed list while reading values from
			// the dictionary.
			List<int> keys = new List<int>(dictionary.Keys);
			int position = 0;
			if (0 < keys.Count)
			{
				do
				{
					int key = keys[position];
					// A key with no matching entry yields null and is skipped, leaving that entry
					// cleared.
					SignalData* signal = GetSignalData((PilotScan*)((long)status + 24044L), key, EpsMimoScannedNoOfTransmitAntennasDescriptor.Instance);
					if (signal != null)
					{
						*(byte*)((long)signal + 72L) = dictionary[key];
						*(byte*)((long)signal + 72L + 1L) = 2;
					}
					position++;
				}
				while (position < keys.Count);
			}
		}
		*(bool*)result = false;
		*(byte*)((long)result + 1L) = 1;
		return result;
	}

	internal static unsafe StatusUpdaterReturnValue* updateEpsMimoScannedNoOfReceiveAntennas(StatusUpdaterReturnValue* result, InformationElement ie, ScanStatus* status)
	{
		bje(ie, (ej*)((long)status + 51680L), 1, Unit.None);
		*(bool*)result = false;
		*(byte*)((long)result + 1L) = 1;
		return result;
	}

	internal static unsafe StatusUpdaterReturnValue* updateEpsSpectrumScanSignalStrength(StatusUpdaterReturnValue* result, InformationElement _ie, ScanStatus* status)
	{
		EpsSpectrumScanSignalStrength epsSpectrumScanSignalStrength = (EpsSpectrumScanSignalStrength)_ie;
		if (epsSpectrumScanSignalStrength.InContext)
		{
			int count;
			// At most 3001 levels are copied and any beyond that are dropped.
			if (epsSpectrumScanSignalStrength.Value.Count <= 3001)
			{
				count = epsSpectrumScanSignalStrength.Value.Count;
			}
			else
			{
				count = 3001;
			}
			bgy((ek*)((long)status + 51716L), (uint)count);
			int index = 0;
			if (0 < count)
			{
				do
				{
					double? level = epsSpectrumScanSignalStrength.Value[index].ToDouble(Unit.dBuV);
					if (level.HasValue)
					{
						// Levels are stored in hundredths of a dBuV and rounded half away from
						// zero, since the cast truncates toward zero. For example, 12.345 becomes
						// 1234.5 + 0.5 = 1235, and -12.345 becomes -1235.
						double scaled = level.Value * 100.0;
						double rounded;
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
			bha((el*)((long)status + 57728L), (uint)count);
			int i = 1;
			if (1 <= count)
			{
				do
				{
					double? frequency = epsSpectrumScanFrequencies.ToDouble(i, Unit.Hz);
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

	internal static unsafe void InitializeDataRefinementUpdaterImpl(DataRefinementUpdaterImpl* impl)
	{
		// The slot 4 bytes in must already hold a handle from AllocateHandle, because
		// SetHandleTarget converts whatever int is stored there.
		DataRefinementUpdaterImpl* handle = (DataRefinementUpdaterImpl*)((long)impl + 4L);
		SetHandleTarget((ht*)handle, new Dictionary<InformationElementIdentity, int>());
		GetHandleTarget((ht*)handle).Add(InformationElementIdentity.EpsL1ProtocolRevision, 12);
	}

	internal static unsafe void DestroyDataRefinementUpdater(DataRefinementUpdater* updater)
	{
		DeleteDataRefinementUpdaterImpl((hs*)updater);
	}

	internal static unsafe void FinalizeDataRefinementUpdater(DataRefinementUpdater* updater)
	{
	}

	internal static unsafe StatusUpdaterReturnValue* UpdateDataRefinement(DataRefinementUpdater* updater, StatusUpdaterReturnValue* result, LteEmpslStatus* status, Log* log, EventSink* eventSink)
	{
		bfa(*(int*)updater, result, status, log, eventSink);
		return result;
	}

	/// <summary>
	/// The GC handle is freed before the block is deleted because its slot lives inside the block.
	/// Deleting first would lose the handle and keep the dictionary rooted.
	/// </summary>
	internal static unsafe void DeleteDataRefinementUpdaterImpl(hs* holder)
	{
		DataRefinementUpdaterImpl* impl = *(DataRefinementUpdaterImpl**)holder;
		if (impl != null)
		{
			FreeHandle((ht*)((long)impl + 4L));
			delete(impl);
		}
	}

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
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)handle = (int)intPtr.ToPointer();
		return handle;
	}

	[SecurityCritical, DebuggerStepThrough]
	internal static unsafe void FreeHandle(ht* handle)
	{
		// After the slot is zeroed, a later cast of it to GCHandle throws
		// InvalidOperationException rather than reaching a released handle.
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		gcHandle.Free();
		*(int*)handle = 0;
	}

	[SecurityCritical, DebuggerStepThrough]
	internal static unsafe ht* SetHandleTarget(ht* handle, Dictionary<InformationElementIdentity, int> target)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		gcHandle.Target = target;
		return handle;
	}

	[SecuritySafeCritical]
	internal static unsafe Dictionary<InformationElementIdentity, int> GetHandleTarget(ht* handle)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		return (Dictionary<InformationElementIdentity, int>)gcHandle.Target;
	}

	internal static unsafe void TidyVector(hr* vector)
	{
		// This is a no-op on an already tidied vector because all three 4-byte words are zeroed
		// after the delete.
		if (*(int*)vector != 0)
		{
			bvb((_Container_base0*)vector);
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
		if ((*(byte*)((long)field + 1L) & 4) == 0 && value == *(byte*)field)
		{
			return false;
		}
		*(byte*)field = value;
		*(byte*)((long)field + 1L) = 2;
		return true;
	}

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
		if (index < (uint)(*(int*)((long)list + 360L)))
		{
			byte flags = *(byte*)((long)list + 364L);
			if ((flags & 4) == 0)
			{
				*(byte*)((long)list + 364L) = (byte)(flags & 249 | 2);
				return (RadioBearer*)((long)list + index * 24L);
			}
		}
		return (RadioBearer*)((long)list + 336L);
	}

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
		if (index != -1)
		{
			if (index < 10)
			{
				if ((uint)index > (uint)(*(int*)((long)list + 20L)))
				{
					bmj(list, (uint)index);
				}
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
				if (last > (uint)index)
				{
					do
					{
						*(ushort*)((long)list + position * 2L) = *(ushort*)((long)list + position * 2L - 2L);
						position -= 1u;
					}
					while (position > (uint)index);
				}
				bke(list, element, (uint)index);
				return true;
			}
		}
		else
		{
			uint count = (uint)(*(int*)((long)list + 20L));
			if (count < 10u)
			{
				bke(list, element, count);
				return true;
			}
		}
		// Returns false for an index of 10 or more, or for an append to a full list.
		return false;
	}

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
					bmk(list, (uint)index);
				}
				uint count = (uint)(*(int*)((long)list + 20L));
				if (count < 20u)
				{
					*(int*)((long)list + 20L) = (int)count + 1;
				}
				uint last;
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
				bkf(list, element, (uint)index);
				return true;
			}
		}
		else
		{
			uint count = (uint)(*(int*)((long)list + 20L));
			if (count < 20u)
			{
				bkf(list, element, count);
				return true;
			}
		}
		return false;
	}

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

	internal static unsafe az* ReadInt32Value(az* target, InformationElement ie, int key, Unit unit)
	{
		*(int*)target = 0;
		*(byte*)((long)target + 4L) = 4;
		int? value = ie.ToInt32(key, unit);
		if (value.HasValue)
		{
			*(int*)target = value.Value;
			*(byte*)((long)target + 4L) = 2;
		}
		else
		{
			acz(target);
		}
		return target;
	}

	internal static unsafe SignalDataExtended* FindScannedRsrpDiversitySignal(PilotScan* pilotScanStatus, int key, EpsScannedRsrpDiversityDescriptor descriptor)
	{
		int channelIndex = FindChannelIndex(pilotScanStatus, key, descriptor);
		// The unsigned compare also rejects negative results. For example, -1 becomes 4294967295,
		// so only channels 0..3 pass.
		if ((uint)channelIndex <= 3u)
		{
			ChannelDataExtended* channel = (ChannelDataExtended*)((long)pilotScanStatus + channelIndex * 2504L + 17424L);
			// The entry index is read as an unsigned 16-bit value, so the >= 0 test always holds
			// and only the upper bound matters.
			int entryIndex = *(ushort*)((long)GetSignalData(pilotScanStatus, key, descriptor) + 4L);
			if (entryIndex >= 0 && entryIndex < *(int*)((long)channel + 2496L))
			{
				return GetSignalDataExtendedAt((ha*)channel, (uint)entryIndex);
			}
		}
		return null;
	}
}
