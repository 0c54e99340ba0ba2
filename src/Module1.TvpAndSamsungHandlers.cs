/*
 * Copies fields from decoded modem diagnostic messages into a shared MainStatus record. Each
 * handler casts the incoming DecodedMessage to one concrete message type and calls
 * TryDecodeMessage. On success it writes selected fields into MainStatus at fixed byte offsets
 * through setters such as TrySetValue, SetFloatIfUnflagged, SetCellId and SetIntValue. Every
 * handler then fills the caller-supplied StatusUpdaterReturnValue: the first byte holds the bool
 * combined from its setters, the second byte is zeroed, and the same pointer is returned.
 * UpdateSamsungMessage picks a Samsung handler by message identity. Tvp and Samsung handlers write
 * some of the same offsets (1800 and 5628), so the most recently handled message decides those
 * values.
 */
using empslutil;
using norrira.decoder;
using norrira.lte.decoder;
using NORRIRA.Decoder.Framework.MessageIdentification;
using NORRIRA.Decoder.Messages.Samsung;
using NORRIRA.Decoder.Messages.SonyEricsson;
using NORRIRA.Empsl.Runtime;

internal partial class Module1 {
  /// <summary>
  /// Reduces the decoded RLC state to two values at offset 2392: an incoming RlcState of 1 is
  /// stored as 0, and any other value, such as 3, is stored as 1. If decoding fails or the state is
  /// absent, nothing is written and the result byte is false.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* UpdateRlcState(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    {
      TvpLteLasRlcStateDl val = (TvpLteLasRlcStateDl)decodedMessage;
      bool flag = false;
      if (((DecodedMessage)val).TryDecodeMessage())
      {
        TvpLteLasRlcStateDl obj = val;
        if ((obj != null ? obj.OptionalrlcState : null) != null)
        {
          int value = ((val.OptionalrlcState.RlcState != 1) ? 1 : 0);
          bool flag2 = TrySetValue((ByteStatusValue*)((byte*)rStatus + 2392), (byte)((RlcState)value));
          flag = flag2;
        }
      }
      *(bool*)i = flag;
      *(sbyte*)((byte*)i + 1) = 0;
      return i;
    }
  }

  /// <summary>
  /// Decodes the message without touching MainStatus, and reports false whether or not decoding
  /// succeeded.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* DecodeMacRachInformation(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    ((DecodedMessage)(TvpLteLasMacRachInformation)decodedMessage).TryDecodeMessage();
    *(sbyte*)i = 0;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }

  /// <summary>
  /// Copies the downlink MAC state unchanged to offset 3772. It writes nothing when decoding fails
  /// or the optional state is missing.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* UpdateMacStateDl(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    {
      TvpLteLasMacStateDl val = (TvpLteLasMacStateDl)decodedMessage;
      bool flag = false;
      if (((DecodedMessage)val).TryDecodeMessage())
      {
        TvpLteLasMacStateDl obj = val;
        if ((obj != null ? obj.Optionalstate : null) != null)
        {
          bool flag2 = TrySetValue((ByteStatusValue*)((byte*)rStatus + 3772), val.Optionalstate.State);
          flag = flag2;
        }
      }
      *(bool*)i = flag;
      *(sbyte*)((byte*)i + 1) = 0;
      return i;
    }
  }

  /// <summary>
  /// Uplink counterpart of UpdateMacStateDl, storing the state unchanged at offset 3744.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* UpdateMacStateUl(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    {
      TvpLteLasMacStateUl val = (TvpLteLasMacStateUl)decodedMessage;
      bool flag = false;
      if (((DecodedMessage)val).TryDecodeMessage())
      {
        TvpLteLasMacStateUl obj = val;
        if ((obj != null ? obj.Optionalstate : null) != null)
        {
          bool flag2 = TrySetValue((ByteStatusValue*)((byte*)rStatus + 3744), val.Optionalstate.State);
          flag = flag2;
        }
      }
      *(bool*)i = flag;
      *(sbyte*)((byte*)i + 1) = 0;
      return i;
    }
  }

  /// <summary>
  /// Derives uplink and downlink MAC figures from byte counts and the collection time, and stores
  /// them at offsets 3748 to 3784. The uplink and downlink blocks are checked independently, so
  /// either one can update while the other is absent.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* UpdateMacBitrate(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    {
      TvpLteLasMacTransportChannelBitrate val = (TvpLteLasMacTransportChannelBitrate)decodedMessage;
      bool flag = false;
      if (((DecodedMessage)val).TryDecodeMessage())
      {
        TvpLteLasMacTransportChannelBitrate obj = val;
        if ((obj != null ? obj.OptionalmacUlBitrate : null) != null)
        {
          TvpLteLasMacTransportChannelBitrate obj2 = val;
          if ((obj2 != null ? obj2.OptionalcollectionTime : null) != null)
          {
            // A zero collection time would divide by zero, so both rate figures are skipped. The
            // HARQ and empty-TTI values below are still stored.
            if (val.OptionalcollectionTime.Time != 0U)
            {
              // The numerator is converted to double before dividing, so no integer truncation
              // occurs. For example, a TransportBlockCapacity of 1500 over a Time of 100 gives
              // 15.0, times 8 gives 120. The result is narrowed to float for storage.
              double num2 = ((double)val.OptionalmacUlBitrate.TransportBlockCapacity / val.OptionalcollectionTime.Time) * 8.0;
              flag = SetFloatIfUnflagged((FloatValue*)((byte*)rStatus + 3748), (float)num2);
              double num3 = ((double)val.OptionalmacUlBitrate.Grant / val.OptionalcollectionTime.Time) * 8.0;
              // The setter sits left of the OR so it always runs; with flag on the left, a true
              // flag would short-circuit and skip this write.
              flag = SetFloatIfUnflagged((FloatValue*)((byte*)rStatus + 3756), (float)num3) || flag;
            }
            // The cast to ushort keeps only the low 16 bits of HarqRetransmission.
            flag = SetCellId((CellIdentity*)((byte*)rStatus + 3764), (ushort)val.OptionalmacUlBitrate.HarqRetransmission) || flag;
            flag = SetCellId((CellIdentity*)((byte*)rStatus + 3768), val.OptionalmacUlBitrate.EmptyTxTti) || flag;
          }
        }
        // The downlink block runs even when the uplink data was missing, and ORs its results into
        // the same flag.
        TvpLteLasMacTransportChannelBitrate obj3 = val;
        if ((obj3 != null ? obj3.OptionalmacDlBitrate : null) != null)
        {
          TvpLteLasMacTransportChannelBitrate obj4 = val;
          if ((obj4 != null ? obj4.OptionalcollectionTime : null) != null)
          {
            if (val.OptionalcollectionTime.Time != 0U)
            {
              double num = ((double)val.OptionalmacDlBitrate.TransportBlockCapacity / val.OptionalcollectionTime.Time) * 8.0;
              flag = SetFloatIfUnflagged((FloatValue*)((byte*)rStatus + 3776), (float)num) || flag;
            }
            // Downlink stores only the capacity-based rate and EmptyTxTti; there is no grant-based
            // figure as on the uplink side.
            bool flag3 = SetCellId((CellIdentity*)((byte*)rStatus + 3784), val.OptionalmacDlBitrate.EmptyTxTti);
            flag = flag3 || flag;
          }
        }
      }
      *(bool*)i = flag;
      *(sbyte*)((byte*)i + 1) = 0;
      return i;
    }
  }

  internal static unsafe StatusUpdaterReturnValue* DecodeMacChannelConfiguration(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    ((DecodedMessage)(TvpLteLasMacTransportChannelConfiguration)decodedMessage).TryDecodeMessage();
    *(sbyte*)i = 0;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }

  internal static unsafe StatusUpdaterReturnValue* DecodeRrcRlcConfiguration(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    ((DecodedMessage)(TvpLteLasRrcRlcConfiguration)decodedMessage).TryDecodeMessage();
    *(sbyte*)i = 0;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }

  /// <summary>
  /// Writes State to offset 1804 and SubState to offset 1806 whenever measurementStatus is present.
  /// The result is true if either setter returned true.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* UpdateMeasurementControl(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    {
      TvpLteLasRrcMeasurementControl val = (TvpLteLasRrcMeasurementControl)decodedMessage;
      bool flag = false;
      if (((DecodedMessage)val).TryDecodeMessage())
      {
        TvpLteLasRrcMeasurementControl obj = val;
        if ((obj != null ? obj.OptionalmeasurementStatus : null) != null)
        {
          bool flag2 = TrySetValue((ByteStatusValue*)((byte*)rStatus + 1804), val.OptionalmeasurementStatus.State);
          flag = flag2;
          bool flag3 = TrySetValue((ByteStatusValue*)((byte*)rStatus + 1806), val.OptionalmeasurementStatus.SubState);
          flag = flag3 || flag;
        }
      }
      *(bool*)i = flag;
      *(sbyte*)((byte*)i + 1) = 0;
      return i;
    }
  }

  internal static unsafe StatusUpdaterReturnValue* DecodeRrcChannelDescription(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    ((DecodedMessage)(TvpLteLasRrcChannelDescription)decodedMessage).TryDecodeMessage();
    *(sbyte*)i = 0;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }

  internal static unsafe StatusUpdaterReturnValue* DecodeRrcEvent(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    ((DecodedMessage)(TvpLteLasRrcEvent)decodedMessage).TryDecodeMessage();
    *(sbyte*)i = 0;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }

  /// <summary>
  /// Stores RRC states 0 to 6 unchanged at offset 1800. Any other value writes nothing and reports
  /// false, because each case passes its own literal and out-of-range states therefore never reach
  /// the field. UpdateLrrcStateVariables writes the same offset using a different mapping.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* UpdateRrcState(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    {
      TvpLteLasRrcState val = (TvpLteLasRrcState)decodedMessage;
      bool flag = false;
      if (((DecodedMessage)val).TryDecodeMessage())
      {
        TvpLteLasRrcState obj = val;
        if ((obj != null ? obj.OptionalrrcState : null) != null)
        {
          bool flag2 = false;
          switch (val.OptionalrrcState.RrcState)
          {
            case 0:
              flag2 = TrySetValue((ByteStatusValue*)((byte*)rStatus + 1800), 0);
              break;
            case 1:
              flag2 = TrySetValue((ByteStatusValue*)((byte*)rStatus + 1800), 1);
              break;
            case 2:
              flag2 = TrySetValue((ByteStatusValue*)((byte*)rStatus + 1800), 2);
              break;
            case 3:
              flag2 = TrySetValue((ByteStatusValue*)((byte*)rStatus + 1800), 3);
              break;
            case 4:
              flag2 = TrySetValue((ByteStatusValue*)((byte*)rStatus + 1800), 4);
              break;
            case 5:
              flag2 = TrySetValue((ByteStatusValue*)((byte*)rStatus + 1800), 5);
              break;
            case 6:
              flag2 = TrySetValue((ByteStatusValue*)((byte*)rStatus + 1800), 6);
              break;
          }
          flag = flag2;
        }
      }
      *(bool*)i = flag;
      *(sbyte*)((byte*)i + 1) = 0;
      return i;
    }
  }

  internal static unsafe StatusUpdaterReturnValue* DecodeRlcControlPdu(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    ((DecodedMessage)(TvpLteLasRlcControlPdu)decodedMessage).TryDecodeMessage();
    *(sbyte*)i = 0;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }

  internal static unsafe StatusUpdaterReturnValue* DecodePdcpControlPdu(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    ((DecodedMessage)(TvpLteLasPdcpControlPdu)decodedMessage).TryDecodeMessage();
    *(sbyte*)i = 0;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }

  internal static unsafe StatusUpdaterReturnValue* DecodePdcpChannelBitrate(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    ((DecodedMessage)(TvpLteLasPdcpChannelBitrate)decodedMessage).TryDecodeMessage();
    *(sbyte*)i = 0;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }

  internal static unsafe StatusUpdaterReturnValue* DecodeRrcMib(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    ((DecodedMessage)(TvpLteLasRrcDecodedMib)decodedMessage).TryDecodeMessage();
    *(sbyte*)i = 0;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }

  /// <summary>
  /// Maps the EMM state into offset 5628 as follows: 1 to 1, 2 to 2, 3 to 4, 4 to 3, 5 to 5 and 6
  /// to 0. Values outside 1 to 6 write nothing and report false. UpdateLnasStateVariables writes
  /// the same offset with a different table, so the same raw number can land differently depending
  /// on the message type.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* UpdateCasEmmStatus(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    {
      TvpLteCasEmmStatus val = (TvpLteCasEmmStatus)decodedMessage;
      bool flag = false;
      if (((DecodedMessage)val).TryDecodeMessage())
      {
        TvpLteCasEmmStatus obj = val;
        if ((obj != null ? obj.OptionalemmState : null) != null)
        {
          switch (val.OptionalemmState.State)
          {
            case 1:
              flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 5628), 1);
              break;
            case 2:
              flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 5628), 2);
              break;
            case 3:
              flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 5628), 4);
              break;
            case 4:
              flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 5628), 3);
              break;
            case 5:
              flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 5628), 5);
              break;
            case 6:
              flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 5628), 0);
              break;
          }
        }
      }
      *(bool*)i = flag;
      *(sbyte*)((byte*)i + 1) = 0;
      return i;
    }
  }

  internal static unsafe StatusUpdaterReturnValue* DecodeCasEmmEvent(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    ((DecodedMessage)(TvpLteCasEmmEvent)decodedMessage).TryDecodeMessage();
    *(sbyte*)i = 0;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }

  internal static unsafe StatusUpdaterReturnValue* DecodeCasEsmEvent(MainStatusUpdaterTvp* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    ((DecodedMessage)(TvpLteCasEsmEvent)decodedMessage).TryDecodeMessage();
    *(sbyte*)i = 0;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }

  /// <summary>
  /// Walks an array of 116-byte CellMeasurement records from _First toward _Last and returns the
  /// first record matching *_Val, or _Last if none matches. An empty range returns _First, which
  /// equals _Last. For example, with records at base, base+116 and base+232 and _Last at base+348,
  /// a match in the second record returns base+116. _Last must be a whole number of 116-byte steps
  /// from _First, or the equality test never stops the loop.
  /// </summary>
  internal static unsafe CellMeasurement* FindCellMeasurement(CellMeasurement* _First, CellMeasurement* _Last, CellMeasurement* _Val) {
    CellMeasurement* ptr = _First;
    if (_First != _Last)
    {
      while (!IsSameCellMeasurement(ptr, *_Val))
      {
        ptr = (CellMeasurement*)((byte*)ptr + 116);
        if (ptr == _Last)
        {
          break;
        }
      }
    }
    return ptr;
  }

  /// <summary>
  /// Byte 0 is the value and byte 1 is a flag byte. If flag bit 0x04 is already set, nothing
  /// changes. Otherwise a value outside the inclusive range [minVal, maxVal] gets 0x06 ORed into
  /// the flags. For example, with minVal 0 and maxVal 97, a value of 120 with flags 0x01 becomes
  /// flags 0x07, and later calls leave it alone because 0x04 is now set. The value is read as an
  /// unsigned byte, 0 to 255.
  /// </summary>
  internal static unsafe void MarkOutOfRange(ByteStatusValue* elem, short minVal, short maxVal) {
    byte b = *((byte*)elem + 1);
    if ((b & 4) == 0)
    {
      byte b2 = *(byte*)elem;
      if (b2 < minVal || b2 > maxVal)
      {
        *(sbyte*)((byte*)elem + 1) = (sbyte)(b | 6);
      }
    }
  }

  /// <summary>
  /// Chooses a Samsung handler by the message's numeric identity and passes gpsData only to the GPS
  /// handler.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* UpdateSamsungMessage(MainStatusUpdaterSamsung* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, GpsData* gpsData, DecodedMessage decodedMessage) {
    int identity = (int)decodedMessage.Identity;
    switch (identity)
    {
      case 42753:
        ((DecodedMessage)(SamsungDmStartResponse)decodedMessage).TryDecodeMessage();
        break;
      case 42760:
        // Delegated handlers fill *i themselves, so their returned pointer is discarded and i is
        // returned directly.
        HandleSleepRequest(d, i, rStatus, decodedMessage);
        return i;
      case 42784:
        UpdateBasicInformation(d, i, rStatus, decodedMessage);
        return i;
      case 42785:
        UpdateGpsInformation(d, i, rStatus, gpsData, decodedMessage);
        return i;
      case 42801:
        UpdateCellMeasurementInfo(d, i, rStatus, decodedMessage);
        return i;
      case 42802:
        UpdateSchedulingInfo(d, i, rStatus, decodedMessage);
        return i;
      case 42803:
        UpdateChannelQuality(d, i, rStatus, decodedMessage);
        return i;
      case 42804:
        UpdateTransmitPowerInfo(d, i, rStatus, decodedMessage);
        return i;
      case 42806:
        UpdateRfInfo(d, i, rStatus, decodedMessage);
        return i;
      case 42808:
        UpdateDownlinkInfo(d, i, rStatus, decodedMessage);
        return i;
      case 42809:
        UpdateUplinkInfo(d, i, rStatus, decodedMessage);
        return i;
      case 42829:
        ((DecodedMessage)(SamsungLl2RlcStatInfoMessage)decodedMessage).TryDecodeMessage();
        break;
      case 42832:
        UpdateServingCellInfo(d, i, rStatus, decodedMessage);
        return i;
      case 42833:
        UpdateLrrcStateVariables(d, i, rStatus, decodedMessage);
        return i;
      case 42838:
        UpdateLnasStateVariables(d, i, rStatus, decodedMessage);
        return i;
      case 42845:
        UpdateDataThroughput(d, i, rStatus, decodedMessage);
        return i;
    }
    *(sbyte*)i = 0;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }

  /// <summary>
  /// Resets the MainStatus counters when the sleep request decodes, yet still reports false.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* HandleSleepRequest(MainStatusUpdaterSamsung* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    if (((DecodedMessage)(SamsungDmSleepRequest)decodedMessage).TryDecodeMessage())
    {
      ResetMainStatusCounters(rStatus);
    }
    *(sbyte*)i = 0;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }

  /// <summary>
  /// Maps the LNAS EMM state into offset 5628. State 1 becomes 0 and also clears the NAS status
  /// block at offset 3788. States 2 to 6 become 1 to 5. Any other value writes nothing and reports
  /// false.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* UpdateLnasStateVariables(MainStatusUpdaterSamsung* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    SamsungLnasStateVariablesInfoMessage val = (SamsungLnasStateVariablesInfoMessage)decodedMessage;
    bool flag = false;
    if (((DecodedMessage)val).TryDecodeMessage())
    {
      switch ((int)val.EmmState)
      {
        case 1:
          flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 5628), 0);
          ResetNasStatus((NasStatus*)((byte*)rStatus + 3788));
          break;
        case 2:
          flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 5628), 1);
          break;
        case 3:
          flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 5628), 2);
          break;
        case 4:
          flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 5628), 3);
          break;
        case 5:
          flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 5628), 4);
          break;
        case 6:
          flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 5628), 5);
          break;
      }
    }
    *(bool*)i = flag;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }

  /// <summary>
  /// Maps the LRRC state into offset 1800: 0 to 0, 1 to 3 and 2 to 5. States 3 and 4 store 6 and 0
  /// and also reset the MainStatus counters after the write. Other values write nothing.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* UpdateLrrcStateVariables(MainStatusUpdaterSamsung* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    SamsungLrrcStateVariablesInfoMessage val = (SamsungLrrcStateVariablesInfoMessage)decodedMessage;
    bool flag = false;
    if (((DecodedMessage)val).TryDecodeMessage())
    {
      switch ((int)val.RrcState)
      {
        case 0:
          flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 1800), 0);
          break;
        case 1:
          flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 1800), 3);
          break;
        case 2:
          flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 1800), 5);
          break;
        case 3:
          flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 1800), 6);
          ResetMainStatusCounters(rStatus);
          break;
        case 4:
          flag = TrySetValue((ByteStatusValue*)((byte*)rStatus + 1800), 0);
          ResetMainStatusCounters(rStatus);
          break;
      }
    }
    *(bool*)i = flag;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }

  /// <summary>
  /// Stores the receive frequency at offset 1760 and the transmit frequency at offset 1768. A
  /// frequency of zero is treated as not reported and leaves the previous value in place.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* UpdateBasicInformation(MainStatusUpdaterSamsung* d, StatusUpdaterReturnValue* i, MainStatus* rStatus, DecodedMessage decodedMessage) {
    SamsungCommonBasicInformationMessage val = (SamsungCommonBasicInformationMessage)decodedMessage;
    bool flag = false;
    if (((DecodedMessage)val).TryDecodeMessage())
    {
      if (val.RxFrequency != 0)
      {
        bool flag3 = SetIntValue((CellSlotTable*)((byte*)rStatus + 1760), val.RxFrequency);
        flag = flag3;
      }
      if (val.TxFrequency != 0)
      {
        bool flag2 = SetIntValue((CellSlotTable*)((byte*)rStatus + 1768), val.TxFrequency);
        // The setter comes first in the OR, so the transmit write still happens after the receive
        // write has already set the flag.
        flag = flag2 || flag;
      }
    }
    *(bool*)i = flag;
    *(sbyte*)((byte*)i + 1) = 0;
    return i;
  }
}
