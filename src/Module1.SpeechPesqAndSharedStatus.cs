/*
 * Initializes, resets, clears and serializes fixed-layout native status blocks by casting each
 * pointer to bytes and addressing every member at a hard-coded offset. Most small members are
 * two-byte values whose second byte holds flags: bit 4 marks "no value", bit 2 marks a change, and
 * bit 8 makes the next clear turn the value empty. Each composite has a Write/Read pair that must
 * visit members in the same order, a reset that latches members to empty, and a clear that drops
 * change marks. It also keeps running PESQ score averages, the compressed-mode values at 222 and
 * 224, position counts and a great-circle distance inside the shared block.
 */
using System.Runtime.InteropServices;
using StandardLib;
using NORRIRA.Empsl.Runtime;
using norrira.decoder;

internal partial class Module1
{
    /// <summary>
    /// Latches the flag byte of each speech member in place, as TryLatchFlag does: a flag byte
    /// without bit 4 gets bits 4 and 2, and one already empty is left alone. Offsets 1, 3, 8 and 13
    /// are the flag bytes of the members at 0, 2, 4 and 12 (a FloatValue keeps its flags four bytes
    /// in, per InitFloatValue), while 40, 68 and the ints zeroed at 36 and 64 lie inside the
    /// buffers at 16 and 44.
    /// </summary>
    internal static unsafe void ClearSpeechStatusFlags(SpeechStatus* status)
    {
        byte* bytes = (byte*)status;
        if ((bytes[1] & 4) == 0)
        {
            bytes[1] = (byte)(bytes[1] | 6);
        }
        if ((bytes[3] & 4) == 0)
        {
            bytes[3] = (byte)(bytes[3] | 6);
        }
        if ((bytes[8] & 4) == 0)
        {
            bytes[8] = (byte)(bytes[8] | 6);
        }
        if ((bytes[13] & 4) == 0)
        {
            bytes[13] = (byte)(bytes[13] | 6);
        }
        if ((bytes[40] & 4) == 0)
        {
            bytes[40] = (byte)(bytes[40] | 6);
        }
        *(int*)(bytes + 36) = 0;
        if ((bytes[68] & 4) == 0)
        {
            bytes[68] = (byte)(bytes[68] | 6);
        }
        *(int*)(bytes + 64) = 0;
    }

    /// <summary>
    /// Counterpart to ClearSpeechStatusFlags that drops change marks instead of latching, handing
    /// each member to its own clear routine. For the values at 0 and 12 and the flags-only member
    /// at 2, that means clearing bit 2 and turning a member flagged with bit 8 empty. The offsets
    /// 0, 2, 4, 12, 16 and 44 are the layout that WriteSpeechStatus and ReadSpeechStatus follow
    /// too.
    /// </summary>
    internal static unsafe void ResetSpeechStatus2(SpeechStatus* status)
    {
        byte* bytes = (byte*)status;
        ClearValueFlags((ByteStatusValue*)bytes);
        ResetFlagsOnly((FlagsOnly*)(bytes + 2));
        ReleaseFloat((FloatValue*)(bytes + 4));
        ClearValueFlags((ByteStatusValue*)(bytes + 12));
        ResetByteBufferState((ByteBuffer*)(bytes + 16));
        ResetByteBufferState((ByteBuffer*)(bytes + 44));
    }

    /// <summary>
    /// Writes the six speech members in layout order; ReadSpeechStatus must consume them in exactly
    /// this order, so adding or moving a member means changing both.
    /// </summary>
    internal static unsafe void WriteSpeechStatus(SpeechStatus* status, OStream* output)
    {
        byte* bytes = (byte*)status;
        WriteAg(output, (ByteStatusValue*)bytes);
        WriteAv(output, (FlagsOnly*)(bytes + 2));
        WriteAp(output, (FloatValue*)(bytes + 4));
        WriteAg(output, (ByteStatusValue*)(bytes + 12));
        WriteByteBuffer(output, (ByteBuffer*)(bytes + 16));
        WriteByteBuffer(output, (ByteBuffer*)(bytes + 44));
    }

    /// <summary>
    /// Mirror of WriteSpeechStatus: each reader fills its member in place at the same offset it was
    /// written from.
    /// </summary>
    internal static unsafe void ReadSpeechStatus(SpeechStatus* status, IStream* input)
    {
        byte* bytes = (byte*)status;
        ReadAg(input, (ByteStatusValue*)bytes);
        ReadAv(input, (FlagsOnly*)(bytes + 2));
        ReadAp(input, (FloatValue*)(bytes + 4));
        ReadAg(input, (ByteStatusValue*)(bytes + 12));
        ReadByteBuffer(input, (ByteBuffer*)(bytes + 16));
        ReadByteBuffer(input, (ByteBuffer*)(bytes + 44));
    }

    /// <summary>
    /// Zeroes both 16-bit fields and returns the same pointer so the call can be chained or used as
    /// an initializer.
    /// </summary>
    internal static unsafe PLMNDescriptionData* ClearPlmnDescription(PLMNDescriptionData* data)
    {
        byte* bytes = (byte*)data;
        *(short*)bytes = 0;
        *(short*)(bytes + 2) = 0;
        return data;
    }

    /// <summary>
    /// Writes the field at offset 0 before the one at 2; ReadPlmnDescription reads them back in
    /// that order into the same offsets.
    /// </summary>
    internal static unsafe OStream* WritePlmnDescription(OStream* os, PLMNDescriptionData* plmnDd)
    {
        byte* bytes = (byte*)plmnDd;
        WriteUInt16(os, *(ushort*)bytes);
        WriteUInt16(os, *(ushort*)(bytes + 2));
        return os;
    }

    internal static unsafe IStream* ReadPlmnDescription(IStream* input, PLMNDescriptionData* data)
    {
        byte* bytes = (byte*)data;
        ReadUInt16Pointer(input, (ushort*)bytes);
        ReadUInt16Pointer(input, (ushort*)(bytes + 2));
        return input;
    }

    /// <summary>
    /// The whole description is a single signed-byte buffer starting at offset 0, so writing and
    /// reading it are just the buffer routines.
    /// </summary>
    internal static unsafe OStream* WriteTestCodeDescription(OStream* os, TestCodeDescriptionData* data)
    {
        WriteSByteBuffer(os, (SByteBuffer*)data);
        return os;
    }

    internal static unsafe IStream* ReadTestCodeDescription(IStream* input, TestCodeDescriptionData* data)
    {
        ReadSByteBuffer(input, (SByteBuffer*)data);
        return input;
    }

    /// <summary>
    /// Lays out a fresh PesqData: 16-byte DoubleValues at 0 to 48, 72 to 104 and 128 to 144, an
    /// unsigned value at 64, two-byte flag values at 120 to 126 and 160 to 162, then plain fields.
    /// Those are counts at 164 and 168, a bool at 172 and score sums at 176 and 184. The last field
    /// ends at 192, matching the shared status, which places the PESQ block at 8 and its next
    /// member at 8 + 192 = 200.
    /// </summary>
    internal static unsafe PesqData* InitPesqData(PesqData* data)
    {
        byte* bytes = (byte*)data;
        InitDoubleValue((DoubleValue*)bytes);
        InitDoubleValue((DoubleValue*)(bytes + 16));
        InitDoubleValue((DoubleValue*)(bytes + 32));
        InitDoubleValue((DoubleValue*)(bytes + 48));
        // The unsigned value occupies 64 through 71, which is why the next DoubleValue starts at
        // 72.
        InitUIntValue((CellSlotTable*)(bytes + 64));
        InitDoubleValue((DoubleValue*)(bytes + 72));
        InitDoubleValue((DoubleValue*)(bytes + 88));
        InitDoubleValue((DoubleValue*)(bytes + 104));
        InitValueFlags((ByteStatusValue*)(bytes + 120));
        InitValueFlags((ByteStatusValue*)(bytes + 122));
        InitValueFlags((ByteStatusValue*)(bytes + 124));
        InitValueFlags((ByteStatusValue*)(bytes + 126));
        InitDoubleValue((DoubleValue*)(bytes + 128));
        InitDoubleValue((DoubleValue*)(bytes + 144));
        InitValueFlags((ByteStatusValue*)(bytes + 160));
        InitValueFlags((ByteStatusValue*)(bytes + 162));
        *(int*)(bytes + 164) = 0;
        *(int*)(bytes + 168) = 0;
        *(sbyte*)(bytes + 172) = 0;
        *(double*)(bytes + 176) = 0d;
        *(double*)(bytes + 184) = 0d;
        return data;
    }

    internal static unsafe void NoopPesqData(PesqData* data)
    {
    }

    /// <summary>
    /// Empties every typed member by latching it (bits 4 and 2), then zeroes the counts, sums and
    /// bool. Counts and sums must be zeroed together: AddPesqScore divides sum by count, so a sum
    /// kept with a zeroed count would skew the next average.
    /// </summary>
    internal static unsafe void ResetPesqData(PesqData* data)
    {
        byte* bytes = (byte*)data;
        TryLockDouble((DoubleValue*)bytes);
        TryLockDouble((DoubleValue*)(bytes + 16));
        TryLockDouble((DoubleValue*)(bytes + 32));
        TryLockDouble((DoubleValue*)(bytes + 48));
        TryLockUInt((CellSlotTable*)(bytes + 64));
        TryLockDouble((DoubleValue*)(bytes + 72));
        TryLockDouble((DoubleValue*)(bytes + 88));
        TryLockDouble((DoubleValue*)(bytes + 104));
        TryLatchFlag((ByteStatusValue*)(bytes + 120));
        TryLatchFlag((ByteStatusValue*)(bytes + 122));
        TryLatchFlag((ByteStatusValue*)(bytes + 124));
        TryLatchFlag((ByteStatusValue*)(bytes + 126));
        TryLockDouble((DoubleValue*)(bytes + 128));
        TryLockDouble((DoubleValue*)(bytes + 144));
        TryLatchFlag((ByteStatusValue*)(bytes + 160));
        TryLatchFlag((ByteStatusValue*)(bytes + 162));
        *(sbyte*)(bytes + 172) = 0;
        *(int*)(bytes + 168) = 0;
        *(int*)(bytes + 164) = 0;
        *(double*)(bytes + 176) = 0d;
        *(double*)(bytes + 184) = 0d;
    }

    /// <summary>
    /// Drops change marks but leaves the counts at 164/168, the sums at 176/184 and the bool
    /// untouched, so averages keep accumulating across a clear. The visiting order differs from
    /// InitPesqData (104 comes after the flag values), but each of the sixteen typed members is
    /// visited once.
    /// </summary>
    internal static unsafe void ResetPesqFlags(PesqData* data)
    {
        byte* bytes = (byte*)data;
        ReleaseDouble((DoubleValue*)bytes);
        ReleaseDouble((DoubleValue*)(bytes + 16));
        ReleaseDouble((DoubleValue*)(bytes + 32));
        ReleaseDouble((DoubleValue*)(bytes + 48));
        ReleaseUInt((CellSlotTable*)(bytes + 64));
        ReleaseDouble((DoubleValue*)(bytes + 72));
        ReleaseDouble((DoubleValue*)(bytes + 88));
        ClearValueFlags((ByteStatusValue*)(bytes + 120));
        ClearValueFlags((ByteStatusValue*)(bytes + 122));
        ClearValueFlags((ByteStatusValue*)(bytes + 124));
        ClearValueFlags((ByteStatusValue*)(bytes + 126));
        ReleaseDouble((DoubleValue*)(bytes + 104));
        ReleaseDouble((DoubleValue*)(bytes + 128));
        ReleaseDouble((DoubleValue*)(bytes + 144));
        ClearValueFlags((ByteStatusValue*)(bytes + 160));
        ClearValueFlags((ByteStatusValue*)(bytes + 162));
    }

    /// <summary>
    /// Serializes the block in layout order but skips the DoubleValues at 16 and 48, which
    /// AddPesqScore and AddSecondPesqScore fill from the counts and sums that are written.
    /// ReadPesqData skips the same two offsets, so the two orders stay in step.
    /// </summary>
    internal static unsafe void WritePesqData(PesqData* data, OStream* output)
    {
        byte* bytes = (byte*)data;
        WriteAm(output, (DoubleValue*)bytes);
        WriteAm(output, (DoubleValue*)(bytes + 32));
        WriteAn(output, (CellSlotTable*)(bytes + 64));
        WriteAm(output, (DoubleValue*)(bytes + 72));
        WriteAm(output, (DoubleValue*)(bytes + 88));
        WriteAm(output, (DoubleValue*)(bytes + 104));
        WriteAg(output, (ByteStatusValue*)(bytes + 120));
        WriteAg(output, (ByteStatusValue*)(bytes + 122));
        WriteAg(output, (ByteStatusValue*)(bytes + 124));
        WriteAg(output, (ByteStatusValue*)(bytes + 126));
        WriteAm(output, (DoubleValue*)(bytes + 128));
        WriteAm(output, (DoubleValue*)(bytes + 144));
        WriteAg(output, (ByteStatusValue*)(bytes + 160));
        WriteAg(output, (ByteStatusValue*)(bytes + 162));
        WriteUInt32(output, *(uint*)(bytes + 164));
        WriteUInt32(output, *(uint*)(bytes + 168));
        // A single byte written as a bool: any non-zero byte becomes true.
        WriteBool(output, bytes[172] != 0);
        WriteDouble(output, *(double*)(bytes + 176));
        WriteDouble(output, *(double*)(bytes + 184));
    }

    internal static unsafe void ReadPesqData(PesqData* data, IStream* input)
    {
        byte* bytes = (byte*)data;
        ReadAm(input, (DoubleValue*)bytes);
        ReadAm(input, (DoubleValue*)(bytes + 32));
        ReadAn(input, (CellSlotTable*)(bytes + 64));
        ReadAm(input, (DoubleValue*)(bytes + 72));
        ReadAm(input, (DoubleValue*)(bytes + 88));
        ReadAm(input, (DoubleValue*)(bytes + 104));
        ReadAg(input, (ByteStatusValue*)(bytes + 120));
        ReadAg(input, (ByteStatusValue*)(bytes + 122));
        ReadAg(input, (ByteStatusValue*)(bytes + 124));
        ReadAg(input, (ByteStatusValue*)(bytes + 126));
        ReadAm(input, (DoubleValue*)(bytes + 128));
        ReadAm(input, (DoubleValue*)(bytes + 144));
        ReadAg(input, (ByteStatusValue*)(bytes + 160));
        ReadAg(input, (ByteStatusValue*)(bytes + 162));
        ReadUInt32(input, (uint*)(bytes + 164));
        ReadUInt32(input, (uint*)(bytes + 168));
        // ReadBool writes through a bool pointer onto the one byte at 172 that WritePesqData
        // tested for non-zero.
        ReadBool(input, (bool*)(bytes + 172));
        ReadDouble(input, (double*)(bytes + 176));
        ReadDouble(input, (double*)(bytes + 184));
    }

    /// <summary>
    /// Keeps a running mean: the count at 164 and the sum at 176 are updated first, then their
    /// quotient goes into the DoubleValue at 16. Scores 3.0 then 4.0 give count 2, sum 7.0 and
    /// average 3.5. Because the count is incremented before the divide it is at least 1, unless the
    /// unsigned count wraps to 0; then the double division yields infinity or NaN.
    /// </summary>
    internal static unsafe void AddPesqScore(PesqData* data, double pesqScore)
    {
        byte* bytes = (byte*)data;
        *(uint*)(bytes + 164) = *(uint*)(bytes + 164) + 1;
        *(double*)(bytes + 176) = *(double*)(bytes + 176) + pesqScore;
        double average = *(double*)(bytes + 176) / *(uint*)(bytes + 164);
        SetDouble((DoubleValue*)(bytes + 16), average);
    }

    /// <summary>
    /// Same running mean as AddPesqScore, but on its own count at 168, sum at 184 and average at
    /// 48, so the two score streams never mix.
    /// </summary>
    internal static unsafe void AddSecondPesqScore(PesqData* data, double pesqScore)
    {
        byte* bytes = (byte*)data;
        *(uint*)(bytes + 168) = *(uint*)(bytes + 168) + 1;
        *(double*)(bytes + 184) = *(double*)(bytes + 184) + pesqScore;
        double average = *(double*)(bytes + 184) / *(uint*)(bytes + 168);
        SetDouble((DoubleValue*)(bytes + 48), average);
    }

    /// <summary>
    /// Empties the value at 224 that IsCompressedModeRequired sets. Returns false when it was
    /// already empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryLatchCompressedMode(UmtsSharedStatus* status)
    {
        return TryLatchFlag((ByteStatusValue*)((byte*)status + 224));
    }

    /// <summary>
    /// Empties every member of the shared block. Offset 222 is the exception:
    /// SetCompressedModeActive stores a valid 0 there with the change bit, so after a reset it
    /// reads as 0 rather than no value. Nested blocks (PESQ at 8, the lists and buffers, and speech
    /// status at 3316) go through their own reset routines.
    /// </summary>
    internal static unsafe void ResetSharedStatus(UmtsSharedStatus* status)
    {
        byte* bytes = (byte*)status;
        TryLatchFlag((ByteStatusValue*)bytes);
        TryLatchFlag((ByteStatusValue*)(bytes + 2));
        TryLatchFlag((ByteStatusValue*)(bytes + 4));
        TryLatchFlag((ByteStatusValue*)(bytes + 200));
        TryLatchFlag((ByteStatusValue*)(bytes + 202));
        TryLatchFlag((ByteStatusValue*)(bytes + 204));
        TryLatchFlag((ByteStatusValue*)(bytes + 206));
        TryLatchFlag((ByteStatusValue*)(bytes + 208));
        TryLatchFlag((ByteStatusValue*)(bytes + 210));
        TryLatchFlag((ByteStatusValue*)(bytes + 212));
        TryLatchFlag((ByteStatusValue*)(bytes + 214));
        TryLatchFlag((ByteStatusValue*)(bytes + 216));
        TryLatchFlag((ByteStatusValue*)(bytes + 218));
        TryLatchFlag((ByteStatusValue*)(bytes + 220));
        // TrySetValue clears bit 4, so unlike its neighbours this member is left holding a value
        // after the reset.
        SetCompressedModeActive(status, false);
        TryLatchFlag((ByteStatusValue*)(bytes + 224));
        TryLockShort((PositionCounter*)(bytes + 252));
        TryLockShort((PositionCounter*)(bytes + 256));
        TryLockUInt((CellSlotTable*)(bytes + 260));
        // Latches the PESQ members and zeroes its counts and sums, so averages restart with the
        // next score.
        ResetPesqData((PesqData*)(bytes + 8));
        ClearIntArray((CellInfo*)(bytes + 268));
        ClearPlmnList((NeighbourInfo*)(bytes + 300));
        ClearPlmnList60((MeasureInfo*)(bytes + 388));
        ClearPlmnList6((PlmnList6*)(bytes + 636));
        ClearSByteBuffer((SByteBuffer*)(bytes + 668));
        ClearTestCodeList((ControlBlock*)(bytes + 748));
        ClearSpeechStatusFlags((SpeechStatus*)(bytes + 3316));
    }

    /// <summary>
    /// Drops change marks across the block, visiting the same members as ResetSharedStatus plus
    /// 222. Flag values keep their data unless flagged with bit 8, which turns them empty. It pairs
    /// with ResetPesqFlags rather than ResetPesqData, so PESQ counts and sums survive.
    /// </summary>
    internal static unsafe void ClearSharedStatus(UmtsSharedStatus* status)
    {
        byte* bytes = (byte*)status;
        ClearValueFlags((ByteStatusValue*)bytes);
        ClearValueFlags((ByteStatusValue*)(bytes + 2));
        ClearValueFlags((ByteStatusValue*)(bytes + 4));
        ClearValueFlags((ByteStatusValue*)(bytes + 200));
        ClearValueFlags((ByteStatusValue*)(bytes + 202));
        ClearValueFlags((ByteStatusValue*)(bytes + 204));
        ClearValueFlags((ByteStatusValue*)(bytes + 206));
        ClearValueFlags((ByteStatusValue*)(bytes + 208));
        ClearValueFlags((ByteStatusValue*)(bytes + 210));
        ClearValueFlags((ByteStatusValue*)(bytes + 212));
        ClearValueFlags((ByteStatusValue*)(bytes + 214));
        ClearValueFlags((ByteStatusValue*)(bytes + 216));
        ClearValueFlags((ByteStatusValue*)(bytes + 218));
        ClearValueFlags((ByteStatusValue*)(bytes + 220));
        ClearValueFlags((ByteStatusValue*)(bytes + 222));
        ClearValueFlags((ByteStatusValue*)(bytes + 224));
        ReleaseShort((PositionCounter*)(bytes + 252));
        ReleaseShort((PositionCounter*)(bytes + 256));
        ReleaseUInt((CellSlotTable*)(bytes + 260));
        ResetPesqFlags((PesqData*)(bytes + 8));
        ResetIntArrayState((CellInfo*)(bytes + 268));
        ResetPlmnListState((NeighbourInfo*)(bytes + 300));
        ResetPlmnList60State((MeasureInfo*)(bytes + 388));
        ResetPlmnList6State((PlmnList6*)(bytes + 636));
        ResetSByteBufferState((SByteBuffer*)(bytes + 668));
        ResetTestCodeListState((ControlBlock*)(bytes + 748));
        ResetSpeechStatus2((SpeechStatus*)(bytes + 3316));
    }

    /// <summary>
    /// Resets only the speech status at 3316 and the PESQ block at 8, leaving every other member
    /// and its flags as they were.
    /// </summary>
    internal static unsafe void ResetSharedSubStatus(UmtsSharedStatus* status)
    {
        byte* bytes = (byte*)status;
        ClearSpeechStatusFlags((SpeechStatus*)(bytes + 3316));
        ResetPesqData((PesqData*)(bytes + 8));
    }

    /// <summary>
    /// Writes three flag values, then the PESQ block at 8 and the flag values 200 through 224.
    /// After those come the counters, the unsigned value, the lists and buffers, and finally the
    /// speech status. ReadSharedStatus follows the same order. The values at 228, 236 and 244,
    /// written by IncrementPositionCounts and SetDistanceFromCoordinates, are not part of this
    /// stream.
    /// </summary>
    internal static unsafe void WriteSharedStatus(UmtsSharedStatus* status, OStream* output)
    {
        byte* bytes = (byte*)status;
        WriteAg(output, (ByteStatusValue*)bytes);
        WriteAg(output, (ByteStatusValue*)(bytes + 2));
        WriteAg(output, (ByteStatusValue*)(bytes + 4));
        WritePesqData((PesqData*)(bytes + 8), output);
        WriteAg(output, (ByteStatusValue*)(bytes + 200));
        WriteAg(output, (ByteStatusValue*)(bytes + 202));
        WriteAg(output, (ByteStatusValue*)(bytes + 204));
        WriteAg(output, (ByteStatusValue*)(bytes + 206));
        WriteAg(output, (ByteStatusValue*)(bytes + 208));
        WriteAg(output, (ByteStatusValue*)(bytes + 210));
        WriteAg(output, (ByteStatusValue*)(bytes + 212));
        WriteAg(output, (ByteStatusValue*)(bytes + 214));
        WriteAg(output, (ByteStatusValue*)(bytes + 216));
        WriteAg(output, (ByteStatusValue*)(bytes + 218));
        WriteAg(output, (ByteStatusValue*)(bytes + 220));
        WriteAg(output, (ByteStatusValue*)(bytes + 222));
        WriteAg(output, (ByteStatusValue*)(bytes + 224));
        WriteObject(output, (PositionCounter*)(bytes + 252));
        WriteObject(output, (PositionCounter*)(bytes + 256));
        WriteAn(output, (CellSlotTable*)(bytes + 260));
        WriteIntArray(output, (CellInfo*)(bytes + 268));
        WritePlmnList(output, (NeighbourInfo*)(bytes + 300));
        WritePlmnList60(output, (MeasureInfo*)(bytes + 388));
        WritePlmnList6(output, (PlmnList6*)(bytes + 636));
        WriteSByteBuffer(output, (SByteBuffer*)(bytes + 668));
        WriteTestCodeList(output, (ControlBlock*)(bytes + 748));
        WriteSpeechStatus((SpeechStatus*)(bytes + 3316), output);
    }

    /// <summary>
    /// Reads the stream back in the order WriteSharedStatus produced it; any change in order shifts
    /// every later member.
    /// </summary>
    internal static unsafe void ReadSharedStatus(UmtsSharedStatus* status, IStream* input)
    {
        byte* bytes = (byte*)status;
        ReadAg(input, (ByteStatusValue*)bytes);
        ReadAg(input, (ByteStatusValue*)(bytes + 2));
        ReadAg(input, (ByteStatusValue*)(bytes + 4));
        ReadPesqData((PesqData*)(bytes + 8), input);
        ReadAg(input, (ByteStatusValue*)(bytes + 200));
        ReadAg(input, (ByteStatusValue*)(bytes + 202));
        ReadAg(input, (ByteStatusValue*)(bytes + 204));
        ReadAg(input, (ByteStatusValue*)(bytes + 206));
        ReadAg(input, (ByteStatusValue*)(bytes + 208));
        ReadAg(input, (ByteStatusValue*)(bytes + 210));
        ReadAg(input, (ByteStatusValue*)(bytes + 212));
        ReadAg(input, (ByteStatusValue*)(bytes + 214));
        ReadAg(input, (ByteStatusValue*)(bytes + 216));
        ReadAg(input, (ByteStatusValue*)(bytes + 218));
        ReadAg(input, (ByteStatusValue*)(bytes + 220));
        ReadAg(input, (ByteStatusValue*)(bytes + 222));
        ReadAg(input, (ByteStatusValue*)(bytes + 224));
        ReadObject(input, (PositionCounter*)(bytes + 252));
        ReadObject(input, (PositionCounter*)(bytes + 256));
        ReadAn(input, (CellSlotTable*)(bytes + 260));
        ReadIntArray(input, (CellInfo*)(bytes + 268));
        ReadPlmnList(input, (NeighbourInfo*)(bytes + 300));
        ReadPlmnList60(input, (MeasureInfo*)(bytes + 388));
        ReadPlmnList6(input, (PlmnList6*)(bytes + 636));
        ReadSByteBuffer(input, (SByteBuffer*)(bytes + 668));
        ReadTestCodeList(input, (ControlBlock*)(bytes + 748));
        ReadSpeechStatus((SpeechStatus*)(bytes + 3316), input);
    }

    /// <summary>
    /// Treats the handle as a StdString at its start and releases it through ReleaseString.
    /// </summary>
    internal static unsafe void DisposeNativeHandle(NativeHandle* handle)
    {
        ReleaseString((StdString*)handle);
    }

    /// <summary>
    /// Delegates to the speech status at offset 3316 and returns result, so the caller can use the
    /// filled value directly.
    /// </summary>
    internal static unsafe ByteStatusValue* GetSpeechCodecFlags(UmtsSharedStatus* status, ByteStatusValue* result, uint codecIndex)
    {
        GetSpeechStatusCodecFlags((SpeechStatus*)((byte*)status + 3316), result, codecIndex);
        return result;
    }

    internal static unsafe ByteStatusValue* GetSpeechCodecValue(UmtsSharedStatus* status, ByteStatusValue* result, uint codecIndex)
    {
        GetSpeechStatusCodecValue((SpeechStatus*)((byte*)status + 3316), result, codecIndex);
        return result;
    }

    /// <summary>
    /// The index is handed on as an AmrCodec by a plain cast from uint.
    /// </summary>
    internal static unsafe PointerValue* GetAmrCodecState(UmtsSharedStatus* status, PointerValue* result, uint codecIndex)
    {
        GetSpeechStatusAmrCodecState((SpeechStatus*)((byte*)status + 3316), result, (norrira.decoder.speech.AmrCodec)codecIndex);
        return result;
    }

    /// <summary>
    /// Stores 1 or 0 at offset 222. Returns true only when the stored value or its validity
    /// changed, so repeating the same setting returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetCompressedModeActive(UmtsSharedStatus* status, [MarshalAs(UnmanagedType.U1)] bool compressedModeActive)
    {
        return TrySetValue((ByteStatusValue*)((byte*)status + 222), (byte)(compressedModeActive ? 1 : 0));
    }

    /// <summary>
    /// Maps tgmp to a purpose: 1 and 5 are optional, 2 to 4 are required, and any other value, 0
    /// included, keeps the Required default. Required stores 1 at 224. Optional stores 0 only when
    /// 224 does not already hold a valid 1, so an optional pattern never lowers a stored 1.
    /// Example: starting empty, tgmp 1 gives 0 and true, tgmp 3 then gives 1 and true, and tgmp 5
    /// then returns false with 224 still 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCompressedModeRequired(UmtsSharedStatus* status, byte tgmp)
    {
        ByteStatusValue* required = (ByteStatusValue*)((byte*)status + 224);
        bool changed = false;
        CompressedModePurpose purpose = CompressedModePurpose.Required;
        switch (tgmp)
        {
            case 1:
                purpose = CompressedModePurpose.Optional;
                break;
            case 2:
            case 3:
            case 4:
                purpose = CompressedModePurpose.Required;
                break;
            case 5:
                purpose = CompressedModePurpose.Optional;
                break;
        }
        // The result is true only when TrySetValue actually changed the value or its validity.
        if (purpose == CompressedModePurpose.Optional)
        {
            if (IsValueMatch(required, 1))
            {
                changed = false;
            }
            else
            {
                changed = TrySetValue(required, 0);
            }
        }
        else if (purpose == CompressedModePurpose.Required)
        {
            changed = TrySetValue(required, 1);
        }
        return changed;
    }

    /// <summary>
    /// Counts every report at 228 and only valid positions at 236. When IsUIntFree reports false,
    /// the count restarts at 1 instead of adding to what is stored.
    /// </summary>
    internal static unsafe void IncrementPositionCounts(UmtsSharedStatus* status, [MarshalAs(UnmanagedType.U1)] bool positionValid)
    {
        CellSlotTable* totalCount = (CellSlotTable*)((byte*)status + 228);
        CellSlotTable* validCount = (CellSlotTable*)((byte*)status + 236);
        if (IsUIntFree(totalCount))
        {
            SetUInt(totalCount, GetUInt(totalCount) + 1u);
        }
        else
        {
            SetUInt(totalCount, 1u);
        }
        if (positionValid)
        {
            if (IsUIntFree(validCount))
            {
                SetUInt(validCount, GetUInt(validCount) + 1u);
            }
            else
            {
                SetUInt(validCount, 1u);
            }
        }
    }

    /// <summary>
    /// Great-circle distance by the haversine formula from two points given in degrees, the first
    /// pair being one point and the second pair the other. It computes a = sin²(Δlat/2) + cos lat1
    /// · cos lat2 · sin²(Δlon/2), then c = 2·atan2(√a, √(1−a)) and distance = R·c. Two points one
    /// degree of latitude apart on one meridian give c ≈ 0.0174533, so the distance is about
    /// 111,133 in earthRadius's unit.
    /// </summary>
    internal static unsafe void SetDistanceFromCoordinates(UmtsSharedStatus* status, double latitude, double longitude, double latitude2, double longitude2)
    {
        double pi = 3.1415926;
        double lat1 = latitude * pi / 180d;
        double lat2 = latitude2 * pi / 180d;
        double deltaLat = lat1 - lat2;
        double deltaLon = (longitude - longitude2) * pi / 180d;
        double earthRadius = 6.36745e+06;
        double a = sin(deltaLat / 2d) * sin(deltaLat / 2d) + cos(lat1) * cos(lat2) * sin(deltaLon / 2d) * sin(deltaLon / 2d);
        double c = 2d * atan2(sqrt(a), sqrt(1d - a));
        double distance = earthRadius * c;
        // The double result is narrowed to float when stored at 244.
        SetFloatDefault((FloatValue*)((byte*)status + 244), (float)distance);
    }

    /// <summary>
    /// Byte 0 is the value and byte 1 the flags. Flags 4 means no value yet, so IsValueMatch
    /// returns false and TrySetValue writes on the first call.
    /// </summary>
    internal static unsafe ByteStatusValue* InitValueFlags(ByteStatusValue* value)
    {
        byte* bytes = (byte*)value;
        bytes[0] = 0;
        bytes[1] = 4;
        return value;
    }

    /// <summary>
    /// A value flagged empty (bit 4) never matches, even when byte 0 equals the argument: after
    /// InitValueFlags, IsValueMatch(v, 0) is false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsValueMatch(ByteStatusValue* data, byte value)
    {
        byte* bytes = (byte*)data;
        if ((bytes[1] & 4) == 0)
        {
            return value == bytes[0];
        }
        return false;
    }

    /// <summary>
    /// Writes both bytes raw, bypassing the change detection in TrySetValue; the caller chooses
    /// every flag bit.
    /// </summary>
    internal static unsafe void SetValueAndFlags(ByteStatusValue* data, byte value, byte flags)
    {
        byte* bytes = (byte*)data;
        bytes[0] = value;
        bytes[1] = flags;
    }

    internal static unsafe byte GetValue(ByteStatusValue* data)
    {
        return ((byte*)data)[0];
    }

    internal static unsafe byte GetFlags(ByteStatusValue* data)
    {
        return ((byte*)data)[1];
    }

    /// <summary>
    /// Returns false and writes nothing only when the value is valid and already equal. Otherwise
    /// it stores the value and sets flags to exactly 2, which clears bits 4 and 8 and marks the
    /// change. Example: after InitValueFlags, setting 0 writes and returns true, and setting 0
    /// again returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TrySetValue(ByteStatusValue* data, byte value)
    {
        byte* bytes = (byte*)data;
        if ((bytes[1] & 4) == 0 && value == bytes[0])
        {
            return false;
        }
        bytes[0] = value;
        bytes[1] = 2;
        return true;
    }

    /// <summary>
    /// Bit 2 is always cleared. If bit 8 is set, a valid value is first latched to empty (bits 4
    /// and 2) and bit 8 is dropped. Traces: 0x08 becomes 0x0E, then 0x06, then 0x04; 0x0C becomes
    /// 0x04; 0x02 becomes 0x00.
    /// </summary>
    internal static unsafe void ClearValueFlags(ByteStatusValue* data)
    {
        byte* bytes = (byte*)data;
        byte flags = bytes[1];
        if ((flags & 8) != 0)
        {
            if ((flags & 4) == 0)
            {
                bytes[1] = (byte)(flags | 6);
            }
            bytes[1] = (byte)(bytes[1] & 0xF7);
        }
        bytes[1] = (byte)(bytes[1] & 0xFD);
    }

    /// <summary>
    /// True when bit 4 is clear, meaning the value holds data; no other bit is looked at.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFlagEnabled(ByteStatusValue* data)
    {
        return (((byte*)data)[1] & 4) == 0;
    }

    /// <summary>
    /// Empties a valid value by setting bits 4 and 2, keeping byte 0 and bit 8. Returns false with
    /// no change when already empty, so latching twice reports a change only once.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryLatchFlag(ByteStatusValue* data)
    {
        byte* bytes = (byte*)data;
        byte flags = bytes[1];
        if ((flags & 4) != 0)
        {
            return false;
        }
        bytes[1] = (byte)(flags | 6);
        return true;
    }

    /// <summary>
    /// Same steps as ClearValueFlags, for a member whose flags are also at byte 1 but which latches
    /// through TryLatchFlagsOnly; byte 0 is never read or written.
    /// </summary>
    internal static unsafe void ResetFlagsOnly(FlagsOnly* data)
    {
        byte* bytes = (byte*)data;
        if ((bytes[1] & 8) != 0)
        {
            TryLatchFlagsOnly(data);
            bytes[1] = (byte)(bytes[1] & 0xF7);
        }
        bytes[1] = (byte)(bytes[1] & 0xFD);
    }

    /// <summary>
    /// Same bit logic as TryLatchFlag, applied to the FlagsOnly layout.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryLatchFlagsOnly(FlagsOnly* data)
    {
        byte* bytes = (byte*)data;
        byte flags = bytes[1];
        if ((flags & 4) != 0)
        {
            return false;
        }
        bytes[1] = (byte)(flags | 6);
        return true;
    }

    /// <summary>
    /// Sets the float in bytes 0 to 3 to 0 and flag byte 4 to 4, the same no-value state
    /// InitValueFlags uses, so a FloatValue's flags sit four bytes into it.
    /// </summary>
    internal static unsafe FloatValue* InitFloatValue(FloatValue* value)
    {
        *(float*)value = 0f;
        ((byte*)value)[4] = 4;
        return value;
    }
}
