/*
 * Reads and writes fixed-layout unmanaged records by raw byte offset. Scalar values (float,
 * double, int, uint, short, pointer) keep a flags byte right after the payload. Fixed-capacity
 * lists keep their items from offset 0, then an int count, then a flags byte. Every flag helper
 * works on bits 2, 4 and 8: TryLock sets 2 and 4 unless 4 is already set, Release and Reset drop 8
 * and 2, and the item or count setters set 2 and clear 4. The Write methods serialize a list as a
 * 32-bit count, then the flags byte, then each item in index order.
 */
using System.Runtime.InteropServices;
using NORRIRA.Empsl.Runtime;

internal unsafe partial class Module1 {
	/// <summary>
	/// Writes the value into the first four bytes and the caller's byte at offset 4, replacing
	/// every flag bit at once.
	/// </summary>
	internal static void SetFloat(FloatValue* d, float value, byte flags) {
		*(float*)d = value;
		*((byte*)d + 4) = flags;
	}

	/// <summary>
	/// Same layout as SetFloat, but the flags become exactly 2, so any bit 4 or 8 set before is
	/// dropped.
	/// </summary>
	internal static void SetFloatDefault(FloatValue* d, float value) {
		*(float*)d = value;
		*((byte*)d + 4) = 2;
	}

	/// <summary>
	/// When bit 8 is set, bits 2 and 4 are first raised if 4 was clear, and then 8 is dropped; in
	/// every case bit 2 ends cleared. Example: flags 8 become 14, then 6, then 4.
	/// </summary>
	internal static void ReleaseFloat(FloatValue* d) {
		byte* flags = (byte*)d + 4;
		if ((*flags & 8) != 0) {
			if ((*flags & 4) == 0) *flags |= 6;
			*flags &= 247;
		}
		*flags &= 253;
	}

	/// <summary>
	/// Succeeds only while bit 4 is clear, then sets bits 2 and 4, so a second call returns false
	/// until something clears bit 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryLockFloat(FloatValue* d) {
		byte* flags = (byte*)d + 4;
		if ((*flags & 4) != 0) return false;
		*flags |= 6;
		return true;
	}

	internal static byte GetByteBufferFlags(ByteBuffer* d) => *((byte*)d + 24);

	/// <summary>
	/// The count is the int at offset 20, after room for the 17 items; the flags follow at offset
	/// 24.
	/// </summary>
	internal static uint GetByteBufferCount(ByteBuffer* d) => (uint)*(int*)((byte*)d + 20);

	/// <summary>
	/// There is no bounds check, since the address is just base plus index; WriteByteBuffer's loop
	/// passes only indexes below the stored count.
	/// </summary>
	internal static byte* GetByteBufferItemPointer(ByteBuffer* d, uint index) => (byte*)d + (int)index;

	/// <summary>
	/// With bit 8 set, the list is emptied through ClearByteBuffer and bit 8 is dropped, leaving
	/// bit 2 as the clear left it; otherwise only bit 2 is cleared and the count is kept.
	/// </summary>
	internal static void ResetByteBufferState(ByteBuffer* d) {
		byte* flags = (byte*)d + 24;
		if ((*flags & 8) != 0) {
			ClearByteBuffer(d);
			*flags &= 247;
		} else {
			*flags &= 253;
		}
	}

	/// <summary>
	/// Only the count is zeroed and the item bytes stay in memory; SetByteBufferItem zero-fills
	/// them again when the count later grows past them. Bits 2 and 4 are raised unless 4 was
	/// already set.
	/// </summary>
	internal static void ClearByteBuffer(ByteBuffer* d) {
		byte* flags = (byte*)d + 24;
		if ((*flags & 4) == 0) *flags |= 6;
		*(int*)((byte*)d + 20) = 0;
	}

	/// <summary>
	/// Zero value with flags exactly 4; returning the same pointer lets the call be used inline.
	/// </summary>
	internal static DoubleValue* InitDoubleValue(DoubleValue* d) {
		*(double*)d = 0d;
		*((byte*)d + 8) = 4;
		return d;
	}

	internal static void SetDouble(DoubleValue* d, double value) {
		*(double*)d = value;
		*((byte*)d + 8) = 2;
	}

	/// <summary>
	/// Same flag steps as ReleaseFloat, applied to the flags byte at offset 8 after the double.
	/// </summary>
	internal static void ReleaseDouble(DoubleValue* d) {
		byte* flags = (byte*)d + 8;
		if ((*flags & 8) != 0) {
			if ((*flags & 4) == 0) *flags |= 6;
			*flags &= 247;
		}
		*flags &= 253;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryLockDouble(DoubleValue* d) {
		byte* flags = (byte*)d + 8;
		if ((*flags & 4) != 0) return false;
		*flags |= 6;
		return true;
	}

	internal static IntValue* InitIntValue(IntValue* d) {
		*(int*)d = 0;
		*((byte*)d + 4) = 4;
		return d;
	}

	internal static void SetInt(IntValue* d, int value, byte flags) {
		*(int*)d = value;
		*((byte*)d + 4) = flags;
	}

	/// <summary>
	/// Same layout as IntValue (4-byte value, flags at offset 4), here read as a uint through the
	/// CellSlotTable pointer.
	/// </summary>
	internal static CellSlotTable* InitUIntValue(CellSlotTable* d) {
		*(int*)d = 0;
		*((byte*)d + 4) = 4;
		return d;
	}

	internal static void SetUInt(CellSlotTable* d, uint value) {
		*(uint*)d = value;
		*((byte*)d + 4) = 2;
	}

	internal static uint GetUInt(CellSlotTable* d) => *(uint*)d;

	internal static byte GetUIntFlags(CellSlotTable* d) => *((byte*)d + 4);

	internal static void ReleaseUInt(CellSlotTable* d) {
		byte* flags = (byte*)d + 4;
		if ((*flags & 8) != 0) {
			if ((*flags & 4) == 0) *flags |= 6;
			*flags &= 247;
		}
		*flags &= 253;
	}

	/// <summary>
	/// True while bit 4 is clear, which is the same test TryLockUInt makes before it sets the bit.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsUIntFree(CellSlotTable* d) => (*((byte*)d + 4) & 4) == 0;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryLockUInt(CellSlotTable* d) {
		byte* flags = (byte*)d + 4;
		if ((*flags & 4) != 0) return false;
		*flags |= 6;
		return true;
	}

	/// <summary>
	/// The value is two bytes, so the flags sit at offset 2.
	/// </summary>
	internal static PositionCounter* InitShortValue(PositionCounter* d) {
		*(short*)d = 0;
		*((byte*)d + 2) = 4;
		return d;
	}

	internal static void SetShort(PositionCounter* d, short value, byte flags) {
		*(short*)d = value;
		*((byte*)d + 2) = flags;
	}

	internal static short GetShort(PositionCounter* d) => *(short*)d;

	internal static void ReleaseShort(PositionCounter* d) {
		byte* flags = (byte*)d + 2;
		if ((*flags & 8) != 0) {
			if ((*flags & 4) == 0) *flags |= 6;
			*flags &= 247;
		}
		*flags &= 253;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsShortFree(PositionCounter* d) => (*((byte*)d + 2) & 4) == 0;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryLockShort(PositionCounter* d) {
		byte* flags = (byte*)d + 2;
		if ((*flags & 4) != 0) return false;
		*flags |= 6;
		return true;
	}

	/// <summary>
	/// Serialized form is the count as a UInt32, the flags byte, then count single bytes; slots
	/// beyond the count are not written even if memory holds them.
	/// </summary>
	internal static OStream* WriteByteBuffer(OStream* os, ByteBuffer* data) {
		uint count = GetByteBufferCount(data);
		byte flags = GetByteBufferFlags(data);
		WriteUInt32(os, count);
		WriteByte(os, flags);
		for (uint i = 0u; i < count; i++) {
			WriteByte(os, *GetByteBufferItemPointer(data, i));
		}
		return os;
	}

	internal static PointerValue* InitPointerValue(PointerValue* d) {
		*(int*)d = 0;
		*((byte*)d + 4) = 4;
		return d;
	}

	internal static void SetPointer(PointerValue* d, sbyte* value, byte flags) {
		*(int*)d = (int)value;
		*((byte*)d + 4) = flags;
	}

	/// <summary>
	/// Room for 70 signed bytes, so the count is at 72 and the flags at 76.
	/// </summary>
	internal static byte GetSByteBufferFlags(SByteBuffer* d) => *((byte*)d + 76);

	internal static uint GetSByteBufferCount(SByteBuffer* d) => (uint)*(int*)((byte*)d + 72);

	internal static sbyte* GetSByteBufferItemPointer(SByteBuffer* d, uint index) => (sbyte*)d + (int)index;

	internal static void ResetSByteBufferState(SByteBuffer* d) {
		byte* flags = (byte*)d + 76;
		if ((*flags & 8) != 0) {
			ClearSByteBuffer(d);
			*flags &= 247;
		} else {
			*flags &= 253;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSByteBufferFree(SByteBuffer* d) => (*((byte*)d + 76) & 4) == 0;

	internal static void ClearSByteBuffer(SByteBuffer* d) {
		byte* flags = (byte*)d + 76;
		if ((*flags & 4) == 0) *flags |= 6;
		*(int*)((byte*)d + 72) = 0;
	}

	/// <summary>
	/// Same framing as WriteByteBuffer, but items go through WriteInt8.
	/// </summary>
	internal static OStream* WriteSByteBuffer(OStream* os, SByteBuffer* data) {
		uint count = GetSByteBufferCount(data);
		byte flags = GetSByteBufferFlags(data);
		WriteUInt32(os, count);
		WriteByte(os, flags);
		for (uint i = 0u; i < count; i++) {
			WriteInt8(os, *GetSByteBufferItemPointer(data, i));
		}
		return os;
	}

	/// <summary>
	/// Six ints fill offsets 0 to 23, so the count is at 24 and the flags at 28.
	/// </summary>
	internal static byte GetIntArrayFlags(CellInfo* d) => *((byte*)d + 28);

	internal static uint GetIntArrayCount(CellInfo* d) => (uint)*(int*)((byte*)d + 24);

	/// <summary>
	/// The index is scaled by 4 bytes per int; for example, index 5 gives offset 20, the last slot.
	/// </summary>
	internal static int* GetIntArrayItemPointer(CellInfo* d, uint index) => (int*)((byte*)d + (int)(index * 4u));

	internal static void ResetIntArrayState(CellInfo* d) {
		byte* flags = (byte*)d + 28;
		if ((*flags & 8) != 0) {
			ClearIntArray(d);
			*flags &= 247;
		} else {
			*flags &= 253;
		}
	}

	internal static void ClearIntArray(CellInfo* d) {
		byte* flags = (byte*)d + 28;
		if ((*flags & 4) == 0) *flags |= 6;
		*(int*)((byte*)d + 24) = 0;
	}

	/// <summary>
	/// Twenty 4-byte entries take offsets 0 to 79, hence the count at 80 and the flags at 84.
	/// </summary>
	internal static byte GetPlmnListFlags(NeighbourInfo* d) => *((byte*)d + 84);

	internal static uint GetPlmnListCount(NeighbourInfo* d) => (uint)*(int*)((byte*)d + 80);

	internal static norrira.decoder.PLMNDescriptionData* GetPlmnListItemPointer(NeighbourInfo* d, uint index) => (norrira.decoder.PLMNDescriptionData*)((byte*)d + (int)(index * 4u));

	internal static void ResetPlmnListState(NeighbourInfo* d) {
		byte* flags = (byte*)d + 84;
		if ((*flags & 8) != 0) {
			ClearPlmnList(d);
			*flags &= 247;
		} else {
			*flags &= 253;
		}
	}

	internal static void ClearPlmnList(NeighbourInfo* d) {
		byte* flags = (byte*)d + 84;
		if ((*flags & 4) == 0) *flags |= 6;
		*(int*)((byte*)d + 80) = 0;
	}

	/// <summary>
	/// Sixty 4-byte entries end at offset 239, so the count is at 240 and the flags at 244.
	/// </summary>
	internal static byte GetPlmnList60Flags(MeasureInfo* d) => *((byte*)d + 244);

	internal static uint GetPlmnList60Count(MeasureInfo* d) => (uint)*(int*)((byte*)d + 240);

	internal static norrira.decoder.PLMNDescriptionData* GetPlmnList60ItemPointer(MeasureInfo* d, uint index) => (norrira.decoder.PLMNDescriptionData*)((byte*)d + (int)(index * 4u));

	internal static void ResetPlmnList60State(MeasureInfo* d) {
		byte* flags = (byte*)d + 244;
		if ((*flags & 8) != 0) {
			ClearPlmnList60(d);
			*flags &= 247;
		} else {
			*flags &= 253;
		}
	}

	internal static void ClearPlmnList60(MeasureInfo* d) {
		byte* flags = (byte*)d + 244;
		if ((*flags & 4) == 0) *flags |= 6;
		*(int*)((byte*)d + 240) = 0;
	}

	/// <summary>
	/// Six 4-byte entries, with the same offsets as the int array: count at 24, flags at 28.
	/// </summary>
	internal static byte GetPlmnList6Flags(PlmnList6* d) => *((byte*)d + 28);

	internal static uint GetPlmnList6Count(PlmnList6* d) => (uint)*(int*)((byte*)d + 24);

	internal static norrira.decoder.PLMNDescriptionData* GetPlmnList6ItemPointer(PlmnList6* d, uint index) => (norrira.decoder.PLMNDescriptionData*)((byte*)d + (int)(index * 4u));

	internal static void ResetPlmnList6State(PlmnList6* d) {
		byte* flags = (byte*)d + 28;
		if ((*flags & 8) != 0) {
			ClearPlmnList6(d);
			*flags &= 247;
		} else {
			*flags &= 253;
		}
	}

	internal static void ClearPlmnList6(PlmnList6* d) {
		byte* flags = (byte*)d + 28;
		if ((*flags & 4) == 0) *flags |= 6;
		*(int*)((byte*)d + 24) = 0;
	}

	/// <summary>
	/// Thirty-two 80-byte entries fill 2560 bytes, so the count is at 2560 and the flags at 2564.
	/// </summary>
	internal static byte GetTestCodeListFlags(ControlBlock* d) => *((byte*)d + 2564);

	internal static uint GetTestCodeListCount(ControlBlock* d) => (uint)*(int*)((byte*)d + 2560);

	/// <summary>
	/// Index 31 gives offset 2480, the start of the last 80-byte entry.
	/// </summary>
	internal static norrira.decoder.TestCodeDescriptionData* GetTestCodeListItemPointer(ControlBlock* d, uint index) => (norrira.decoder.TestCodeDescriptionData*)((byte*)d + (int)(index * 80u));

	internal static void ResetTestCodeListState(ControlBlock* d) {
		byte* flags = (byte*)d + 2564;
		if ((*flags & 8) != 0) {
			ClearTestCodeList(d);
			*flags &= 247;
		} else {
			*flags &= 253;
		}
	}

	internal static void ClearTestCodeList(ControlBlock* d) {
		byte* flags = (byte*)d + 2564;
		if ((*flags & 4) == 0) *flags |= 6;
		*(int*)((byte*)d + 2560) = 0;
	}

	/// <summary>
	/// Items are written as Int32 values after the count and flags.
	/// </summary>
	internal static OStream* WriteIntArray(OStream* os, CellInfo* data) {
		uint count = GetIntArrayCount(data);
		byte flags = GetIntArrayFlags(data);
		WriteUInt32(os, count);
		WriteByte(os, flags);
		for (uint i = 0u; i < count; i++) {
			WriteInt32(os, *GetIntArrayItemPointer(data, i));
		}
		return os;
	}

	/// <summary>
	/// Each entry goes through WritePlmnDescription, so the list's serialized size depends on that
	/// method.
	/// </summary>
	internal static OStream* WritePlmnList(OStream* os, NeighbourInfo* data) {
		uint count = GetPlmnListCount(data);
		byte flags = GetPlmnListFlags(data);
		WriteUInt32(os, count);
		WriteByte(os, flags);
		for (uint i = 0u; i < count; i++) {
			WritePlmnDescription(os, GetPlmnListItemPointer(data, i));
		}
		return os;
	}

	internal static OStream* WritePlmnList60(OStream* os, MeasureInfo* data) {
		uint count = GetPlmnList60Count(data);
		byte flags = GetPlmnList60Flags(data);
		WriteUInt32(os, count);
		WriteByte(os, flags);
		for (uint i = 0u; i < count; i++) {
			WritePlmnDescription(os, GetPlmnList60ItemPointer(data, i));
		}
		return os;
	}

	internal static OStream* WritePlmnList6(OStream* os, PlmnList6* data) {
		uint count = GetPlmnList6Count(data);
		byte flags = GetPlmnList6Flags(data);
		WriteUInt32(os, count);
		WriteByte(os, flags);
		for (uint i = 0u; i < count; i++) {
			WritePlmnDescription(os, GetPlmnList6ItemPointer(data, i));
		}
		return os;
	}

	internal static OStream* WriteTestCodeList(OStream* os, ControlBlock* data) {
		uint count = GetTestCodeListCount(data);
		byte flags = GetTestCodeListFlags(data);
		WriteUInt32(os, count);
		WriteByte(os, flags);
		for (uint i = 0u; i < count; i++) {
			WriteTestCodeDescription(os, GetTestCodeListItemPointer(data, i));
		}
		return os;
	}

	/// <summary>
	/// Inside the 80-byte entry, this zeroes the int at offset 72 and sets byte 76 to 4, the same
	/// offsets SByteBuffer uses for its count and flags.
	/// </summary>
	internal static norrira.decoder.TestCodeDescriptionData* InitTestCodeDescription(norrira.decoder.TestCodeDescriptionData* d) {
		*(int*)((byte*)d + 72) = 0;
		*((byte*)d + 76) = 4;
		return d;
	}

	/// <summary>
	/// Bit 4 is cleared and bit 2 set even when the index is 17 or more; in that case nothing else
	/// changes. Writing past the end zero-fills the gap: with count 2 and index 5, slots 2 to 4
	/// become 0 and the count becomes 6.
	/// </summary>
	internal static void SetByteBufferItem(ByteBuffer* d, byte* value, uint index) {
		UnlockByteBuffer(d);
		MarkByteBufferDirty(d);
		if (index < 17u) {
			byte* items = (byte*)d;
			int* count = (int*)((byte*)d + 20);
			items[index] = *value;
			if (index + 1u > (uint)*count) {
				for (uint i = (uint)*count; i < index; i++) {
					items[i] = 0;
				}
				*count = (int)index + 1;
			}
		}
	}

	/// <summary>
	/// After the flags are stored, a set bit 4 truncates the list to zero. SetByteBufferCount marks
	/// the list dirty only on a change, so a non-empty list ends with bit 4 cleared and bit 2 set,
	/// while an empty one keeps the flags as given.
	/// </summary>
	internal static void SetByteBufferFlags(ByteBuffer* d, byte flags) {
		*((byte*)d + 24) = flags;
		if (!IsByteBufferUnlocked(d)) {
			SetByteBufferCount(d, 0u);
		}
	}

	/// <summary>
	/// Ignored when size equals the current count or exceeds 17; the count may equal the capacity,
	/// unlike an item index, which must be below it. Growing the count this way does not zero the
	/// new slots.
	/// </summary>
	internal static void SetByteBufferCount(ByteBuffer* d, uint size) {
		int* count = (int*)((byte*)d + 20);
		if (*count != (int)size && size <= 17u) {
			MarkByteBufferDirty(d);
			*count = (int)size;
		}
	}

	/// <summary>
	/// Same steps as SetByteBufferItem, with capacity 70 (indexes 0 to 69).
	/// </summary>
	internal static void SetSByteBufferItem(SByteBuffer* d, sbyte* value, uint index) {
		UnlockSByteBuffer(d);
		MarkSByteBufferDirty(d);
		if (index < 70u) {
			sbyte* items = (sbyte*)d;
			int* count = (int*)((byte*)d + 72);
			items[index] = *value;
			if (index + 1u > (uint)*count) {
				for (uint i = (uint)*count; i < index; i++) {
					items[i] = 0;
				}
				*count = (int)index + 1;
			}
		}
	}

	internal static void SetSByteBufferFlags(SByteBuffer* d, byte flags) {
		*((byte*)d + 76) = flags;
		if (!IsSByteBufferFree(d)) {
			SetSByteBufferCount(d, 0u);
		}
	}

	internal static void SetSByteBufferCount(SByteBuffer* d, uint size) {
		int* count = (int*)((byte*)d + 72);
		if (*count != (int)size && size <= 70u) {
			MarkSByteBufferDirty(d);
			*count = (int)size;
		}
	}

	/// <summary>
	/// Capacity is 6; for example, an empty array written at index 3 gets slots 0 to 2 zeroed and a
	/// count of 4.
	/// </summary>
	internal static void SetIntArrayItem(CellInfo* d, int* value, uint index) {
		UnlockIntArray(d);
		MarkIntArrayDirty(d);
		if (index < 6u) {
			int* items = (int*)d;
			int* count = (int*)((byte*)d + 24);
			items[index] = *value;
			if (index + 1u > (uint)*count) {
				for (uint i = (uint)*count; i < index; i++) {
					items[i] = 0;
				}
				*count = (int)index + 1;
			}
		}
	}

	internal static void SetIntArrayFlags(CellInfo* d, byte flags) {
		*((byte*)d + 28) = flags;
		if (!IsIntArrayUnlocked(d)) {
			SetIntArrayCount(d, 0u);
		}
	}

	internal static void SetIntArrayCount(CellInfo* d, uint size) {
		int* count = (int*)((byte*)d + 24);
		if (*count != (int)size && size <= 6u) {
			MarkIntArrayDirty(d);
			*count = (int)size;
		}
	}

	/// <summary>
	/// Only flags and count can be set for the PLMN lists here, with count limits of 20, 60 and 6
	/// in the three variants below.
	/// </summary>
	internal static void SetPlmnListFlags(NeighbourInfo* d, byte flags) {
		*((byte*)d + 84) = flags;
		if (!IsPlmnListUnlocked(d)) {
			SetPlmnListCount(d, 0u);
		}
	}

	internal static void SetPlmnListCount(NeighbourInfo* d, uint size) {
		int* count = (int*)((byte*)d + 80);
		if (*count != (int)size && size <= 20u) {
			MarkPlmnListDirty(d);
			*count = (int)size;
		}
	}

	internal static void SetPlmnList60Flags(MeasureInfo* d, byte flags) {
		*((byte*)d + 244) = flags;
		if (!IsPlmnList60Unlocked(d)) {
			SetPlmnList60Count(d, 0u);
		}
	}

	internal static void SetPlmnList60Count(MeasureInfo* d, uint size) {
		int* count = (int*)((byte*)d + 240);
		if (*count != (int)size && size <= 60u) {
			MarkPlmnList60Dirty(d);
			*count = (int)size;
		}
	}

	internal static void SetPlmnList6Flags(PlmnList6* d, byte flags) {
		*((byte*)d + 28) = flags;
		if (!IsPlmnList6Unlocked(d)) {
			SetPlmnList6Count(d, 0u);
		}
	}

	internal static void SetPlmnList6Count(PlmnList6* d, uint size) {
		int* count = (int*)((byte*)d + 24);
		if (*count != (int)size && size <= 6u) {
			MarkPlmnList6Dirty(d);
			*count = (int)size;
		}
	}

	internal static void SetTestCodeListFlags(ControlBlock* d, byte flags) {
		*((byte*)d + 2564) = flags;
		if (!IsTestCodeListUnlocked(d)) {
			SetTestCodeListCount(d, 0u);
		}
	}

	/// <summary>
	/// Capacity is 32; on a change it calls ToggleControlFlags instead of a dirty-marking helper,
	/// so the flags byte at 2564 changes only as that method does.
	/// </summary>
	internal static void SetTestCodeListCount(ControlBlock* d, uint size) {
		int* count = (int*)((byte*)d + 2560);
		if (*count != (int)size && size <= 32u) {
			ToggleControlFlags(d);
			*count = (int)size;
		}
	}

	/// <summary>
	/// Clears only bit 4 (mask 251), leaving bits 2 and 8 as they were.
	/// </summary>
	internal static void UnlockByteBuffer(ByteBuffer* d) => *((byte*)d + 24) &= 251;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsByteBufferUnlocked(ByteBuffer* d) => (*((byte*)d + 24) & 4) == 0;

	/// <summary>
	/// Sets bit 2 and clears bit 4 in one step, so IsByteBufferUnlocked reports true afterwards;
	/// the item and count setters rely on this.
	/// </summary>
	internal static void MarkByteBufferDirty(ByteBuffer* d) {
		byte* flags = (byte*)d + 24;
		*flags |= 2;
		*flags &= 251;
	}

	internal static void UnlockSByteBuffer(SByteBuffer* d) => *((byte*)d + 76) &= 251;

	internal static void MarkSByteBufferDirty(SByteBuffer* d) {
		byte* flags = (byte*)d + 76;
		*flags |= 2;
		*flags &= 251;
	}

	internal static void UnlockIntArray(CellInfo* d) => *((byte*)d + 28) &= 251;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsIntArrayUnlocked(CellInfo* d) => (*((byte*)d + 28) & 4) == 0;

	internal static void MarkIntArrayDirty(CellInfo* d) {
		byte* flags = (byte*)d + 28;
		*flags |= 2;
		*flags &= 251;
	}

	internal static void UnlockPlmnList(NeighbourInfo* d) => *((byte*)d + 84) &= 251;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsPlmnListUnlocked(NeighbourInfo* d) => (*((byte*)d + 84) & 4) == 0;

	internal static void MarkPlmnListDirty(NeighbourInfo* d) {
		byte* flags = (byte*)d + 84;
		*flags |= 2;
		*flags &= 251;
	}

	internal static void UnlockPlmnList60(MeasureInfo* d) => *((byte*)d + 244) &= 251;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsPlmnList60Unlocked(MeasureInfo* d) => (*((byte*)d + 244) & 4) == 0;

	internal static void MarkPlmnList60Dirty(MeasureInfo* d) {
		byte* flags = (byte*)d + 244;
		*flags |= 2;
		*flags &= 251;
	}

	internal static void UnlockPlmnList6(PlmnList6* d) => *((byte*)d + 28) &= 251;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsPlmnList6Unlocked(PlmnList6* d) => (*((byte*)d + 28) & 4) == 0;

	internal static void MarkPlmnList6Dirty(PlmnList6* d) {
		byte* flags = (byte*)d + 28;
		*flags |= 2;
		*flags &= 251;
	}

	internal static void UnlockTestCodeList(ControlBlock* d) => *((byte*)d + 2564) &= 251;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsTestCodeListUnlocked(ControlBlock* d) => (*((byte*)d + 2564) & 4) == 0;
}
