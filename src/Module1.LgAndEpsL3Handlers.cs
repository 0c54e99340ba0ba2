internal partial class Module1
{
  /// <summary>
  /// Fills the two-byte result at i. Byte 0 stays 0, and byte 1 becomes 1 whenever the byte field
  /// at offset 52 of rStatus is written or marked. Two independent steps can set it, so one call
  /// may report a change from the state check alone even when the message is not used.
  /// </summary>
  internal static unsafe empslutil.StatusUpdaterReturnValue* UpdateCqiStatus(global::norrira.lte.decoder.MainStatusUpdaterLGImpl* d, empslutil.StatusUpdaterReturnValue* i, global::norrira.lte.decoder.MainStatus* rStatus, global::norrira.decoder.GpsData* gpsData, global::NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
  {
    *(sbyte*)i = (sbyte)0;
    *((sbyte*)i + 1) = (sbyte)0;

    // Unless the byte status at offset 1800 tests as transient, the byte at offset 52 is marked by
    // OR-ing 6 into its flag byte at offset 53. This happens only while bit 4 of that flag is
    // clear, so a field that is already marked is not reported again.
    if (!IsRrcStateTransient((global::NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 1800U * 1U)))
    {
      byte cfgFileOld = *((byte*)((byte*)rStatus + 52U * 1U) + 1U);

      if ((cfgFileOld & 4) == 0)
      {
        *((sbyte*)((byte*)rStatus + 52U * 1U) + 1U) = (sbyte)(cfgFileOld | 6);
        *((sbyte*)i + 1) = (sbyte)1;
      }
    }

    // Only messages with this identity that also decode are used. Any other message leaves rStatus
    // untouched beyond the step above.
    if ((int)decodedMessage.Identity == 43809 && decodedMessage.TryDecodeMessage())
    {
      var msg = (global::NORRIRA.Decoder.Messages.LG.LGLteL1CqiInformation)decodedMessage;

      // With Validity 1, the rank chooses the update: rank 0 goes through TryLatchFlag, ranks 1
      // and 2 store the matching wideband PMI, and any other rank writes nothing. Any other
      // Validity takes the TryLatchFlag path instead.
      if (msg.Validity == 1)
      {
        switch (msg.Rank)
        {
          case 0:
            if (TryLatchFlag((global::NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 52U * 1U)))
            {
              *((sbyte*)i + 1) = (sbyte)1;
            }

            break;

          case 1:
            if (TrySetValue((global::NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 52U * 1U), msg.WidebandCqiInformation.Rank1Pmi))
            {
              *((sbyte*)i + 1) = (sbyte)1;
            }

            break;

          case 2:
            if (TrySetValue((global::NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 52U * 1U), msg.WidebandCqiInformation.Rank2Pmi))
            {
              *((sbyte*)i + 1) = (sbyte)1;
            }

            break;
        }
      }
      else if (TryLatchFlag((global::NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)rStatus + 52U * 1U)))
      {
        *((sbyte*)i + 1) = (sbyte)1;
      }
    }

    return i;
  }

  /// <summary>
  /// Sums the two codeword counts and divides by 1000, so Cw0 1500 and Cw1 500 give 2.0 in the
  /// float at offset 20. The flag byte four bytes after that float is set to 2, and byte 1 of the
  /// result to 1.
  /// </summary>
  internal static unsafe empslutil.StatusUpdaterReturnValue* UpdatePdschThroughput(global::norrira.lte.decoder.MainStatusUpdaterLGImpl* d, empslutil.StatusUpdaterReturnValue* i, global::norrira.lte.decoder.MainStatus* rStatus, global::norrira.decoder.GpsData* gpsData, global::NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
  {
    *(sbyte*)i = (sbyte)0;
    *((sbyte*)i + 1) = (sbyte)0;

    if ((int)decodedMessage.Identity == 43841 && decodedMessage.TryDecodeMessage())
    {
      var msg = (global::NORRIRA.Decoder.Messages.LG.LGLteL1PdschPhyThroughput)decodedMessage;

      *(float*)((byte*)rStatus + 20U * 1U) = (float)((float)(msg.Cw0 + msg.Cw1) / 1000.0);
      *((sbyte*)((byte*)rStatus + 20U * 1U) + 4U) = (sbyte)2;
      *((sbyte*)i + 1) = (sbyte)1;
    }

    return i;
  }

  /// <summary>
  /// Follows the same pattern as the PDSCH version, but writes the float at offset 12 from new plus
  /// retransmitted bits: 8000 and 2000 give 10.0.
  /// </summary>
  internal static unsafe empslutil.StatusUpdaterReturnValue* UpdatePuschThroughput(global::norrira.lte.decoder.MainStatusUpdaterLGImpl* d, empslutil.StatusUpdaterReturnValue* i, global::norrira.lte.decoder.MainStatus* rStatus, global::norrira.decoder.GpsData* gpsData, global::NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
  {
    *(sbyte*)i = (sbyte)0;
    *((sbyte*)i + 1) = (sbyte)0;

    if ((int)decodedMessage.Identity == 43861 && decodedMessage.TryDecodeMessage())
    {
      var msg = (global::NORRIRA.Decoder.Messages.LG.LGLteL1PuschPhyThroughput)decodedMessage;

      *(float*)((byte*)rStatus + 12U * 1U) = (float)((float)(msg.NewBitCount + msg.RetransmittedBitCount) / 1000.0);
      *((sbyte*)((byte*)rStatus + 12U * 1U) + 4U) = (sbyte)2;
      *((sbyte*)i + 1) = (sbyte)1;
    }

    return i;
  }

  /// <summary>
  /// Adds the total and error transport-block counts of the first two BlerInfo entries and stores
  /// the error share as a percentage in the float at offset 28. For example, 3 errors out of 60
  /// blocks give 5.0.
  /// </summary>
  internal static unsafe empslutil.StatusUpdaterReturnValue* UpdatePdschBler(global::norrira.lte.decoder.MainStatusUpdaterLGImpl* d, empslutil.StatusUpdaterReturnValue* i, global::norrira.lte.decoder.MainStatus* rStatus, global::norrira.decoder.GpsData* gpsData, global::NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
  {
    *(sbyte*)i = (sbyte)0;
    *((sbyte*)i + 1) = (sbyte)0;

    if ((int)decodedMessage.Identity == 43843 && decodedMessage.TryDecodeMessage())
    {
      var msg = (global::NORRIRA.Decoder.Messages.LG.LGLteL1PdschBler)decodedMessage;
      // Only entries 0 and 1 are read; any further entries do not count.
      uint transportBlockCount = msg.BlerInfo[0].TotalTransportBlockCount + msg.BlerInfo[1].TotalTransportBlockCount;
      uint errorTransportBlockCount = msg.BlerInfo[0].ErrorTransportBlockCount + msg.BlerInfo[1].ErrorTransportBlockCount;

      // A zero total would divide by zero, so that case writes no percentage. It reports a change
      // only if TryLockFloat returns true.
      if (transportBlockCount > 0)
      {
        *(float*)((byte*)rStatus + 28U * 1U) = (float)((float)errorTransportBlockCount * 100.0 / (float)transportBlockCount);
        *((sbyte*)((byte*)rStatus + 28U * 1U) + 4U) = (sbyte)2;
        *((sbyte*)i + 1) = (sbyte)1;
      }
      else if (TryLockFloat((global::NORRIRA.Empsl.Runtime.FloatValue*)((byte*)rStatus + 28U * 1U)))
      {
        *((sbyte*)i + 1) = (sbyte)1;
      }
    }

    return i;
  }

  /// <summary>
  /// Ids up to 36 pass through unchanged as the enum value, and anything larger maps to 255: 36
  /// stays 36, while 37 becomes 255.
  /// </summary>
  internal static global::norrira.lte.decoder.RlcRadioBearerId ToRlcBearerId(int id)
  {
    if (id <= 36)
    {
      return (global::norrira.lte.decoder.RlcRadioBearerId)id;
    }

    return (global::norrira.lte.decoder.RlcRadioBearerId)255;
  }

  /// <summary>
  /// Maps the three known message modes one-to-one onto the bearer modes; any other value becomes
  /// 255.
  /// </summary>
  internal static global::norrira.lte.decoder.RlcRadioBearerMode ToRlcBearerMode(global::NORRIRA.Decoder.Messages.LG.RlcMode mode)
  {
    switch (mode)
    {
      case global::NORRIRA.Decoder.Messages.LG.RlcMode.AM:
        return global::norrira.lte.decoder.RlcRadioBearerMode.RLC_AM;

      case global::NORRIRA.Decoder.Messages.LG.RlcMode.UM:
        return global::norrira.lte.decoder.RlcRadioBearerMode.RLC_UM;

      case global::NORRIRA.Decoder.Messages.LG.RlcMode.Transparent:
        return global::norrira.lte.decoder.RlcRadioBearerMode.RLC_TM;

      default:
        return (global::norrira.lte.decoder.RlcRadioBearerMode)255;
    }
  }

  /// <summary>
  /// Walks every throughput entry with a nonzero Index. Each one is applied to every bearer in the
  /// receive list whose identity byte matches the mapped id. The list count is the int at offset
  /// 2760, and entries come from bqv on offset 2400.
  /// </summary>
  internal static unsafe empslutil.StatusUpdaterReturnValue* UpdateRlcRxThroughput(global::norrira.lte.decoder.MainStatusUpdaterLGImpl* d, empslutil.StatusUpdaterReturnValue* i, global::norrira.lte.decoder.MainStatus* rStatus, global::NORRIRA.Decoder.Messages.LG.LGLteRlcRxDataThroughput msg)
  {
    *(sbyte*)i = (sbyte)0;
    *((sbyte*)i + 1) = (sbyte)0;

    for (int j = 0; j < msg.RxThroughput.Count; j++)
    {
      if (msg.RxThroughput[j].Index == 0)
      {
        continue;
      }

      global::norrira.lte.decoder.RlcRadioBearerId radioBearer = ToRlcBearerId(msg.RxThroughput[j].RadioBearerId);

      // The count is re-read from rStatus on every pass, and every matching bearer is updated, not
      // just the first.
      for (uint k = 0; k < (uint)*(int*)((byte*)rStatus + 2760U * 1U); k++)
      {
        global::norrira.lte.decoder.RadioBearer* radioBearerStatus = (global::norrira.lte.decoder.RadioBearer*)bqv((global::NORRIRA.Empsl.Runtime.CellEntry*)((byte*)rStatus + 2400U * 1U), k);

        if (IsValueMatch((global::NORRIRA.Empsl.Runtime.ByteStatusValue*)radioBearerStatus, (byte)radioBearer))
        {
          // The byte count is added to the running double at offset 16 of the bearer, and the
          // float at offset 4 gets bytes*8/1000, so 1250 bytes give 10.0.
          uint byteCount = msg.RxThroughput[j].TotalByte;
          double bytes = byteCount;

          *(double*)((byte*)radioBearerStatus + 16U * 1U) += bytes;

          // A zero count adds nothing to the total and leaves the rate to TryLockFloat, whose
          // result is ignored. Byte 1 of the result is set for any match, even one with zero
          // bytes.
          if (byteCount > 0)
          {
            *(float*)((byte*)radioBearerStatus + 4U * 1U) = (float)(bytes * 8.0 / 1000.0);
            *((sbyte*)((byte*)radioBearerStatus + 4U * 1U) + 4U) = (sbyte)2;
          }
          else
          {
            TryLockFloat((global::NORRIRA.Empsl.Runtime.FloatValue*)((byte*)radioBearerStatus + 4U * 1U));
          }

          *((sbyte*)i + 1) = (sbyte)1;
        }
      }
    }

    return i;
  }

  /// <summary>
  /// Transmit counterpart of the receive update, using the count at offset 3128 and the list at
  /// offset 2768. The per-bearer arithmetic and the zero-byte handling are the same.
  /// </summary>
  internal static unsafe empslutil.StatusUpdaterReturnValue* UpdateRlcTxThroughput(global::norrira.lte.decoder.MainStatusUpdaterLGImpl* d, empslutil.StatusUpdaterReturnValue* i, global::norrira.lte.decoder.MainStatus* rStatus, global::NORRIRA.Decoder.Messages.LG.LGLteRlcTxDataThroughput msg)
  {
    *(sbyte*)i = (sbyte)0;
    *((sbyte*)i + 1) = (sbyte)0;

    for (int j = 0; j < msg.TxThroughput.Count; j++)
    {
      if (msg.TxThroughput[j].Index == 0)
      {
        continue;
      }

      global::norrira.lte.decoder.RlcRadioBearerId radioBearer = ToRlcBearerId(msg.TxThroughput[j].RadioBearerId);

      for (uint k = 0; k < (uint)*(int*)((byte*)rStatus + 3128U * 1U); k++)
      {
        global::norrira.lte.decoder.RadioBearer* radioBearerStatus = (global::norrira.lte.decoder.RadioBearer*)bqv((global::NORRIRA.Empsl.Runtime.CellEntry*)((byte*)rStatus + 2768U * 1U), k);

        if (IsValueMatch((global::NORRIRA.Empsl.Runtime.ByteStatusValue*)radioBearerStatus, (byte)radioBearer))
        {
          uint byteCount = msg.TxThroughput[j].TotalByte;
          double bytes = byteCount;

          *(double*)((byte*)radioBearerStatus + 16U * 1U) += bytes;

          if (byteCount > 0)
          {
            *(float*)((byte*)radioBearerStatus + 4U * 1U) = (float)(bytes * 8.0 / 1000.0);
            *((sbyte*)((byte*)radioBearerStatus + 4U * 1U) + 4U) = (sbyte)2;
          }
          else
          {
            TryLockFloat((global::NORRIRA.Empsl.Runtime.FloatValue*)((byte*)radioBearerStatus + 4U * 1U));
          }

          *((sbyte*)i + 1) = (sbyte)1;
        }
      }
    }

    return i;
  }

  /// <summary>
  /// Builds an iterator by copying the container's first int into the iterator's first int, and the
  /// head node address stored as an int at container offset 24 into iterator offset 4.
  /// </summary>
  internal static unsafe global::StandardLib.TreeContainer.iterator* CreateTreeIterator(global::StandardLib.TreeContainer* d, global::StandardLib.TreeContainer.iterator* i)
  {
    *(int*)((byte*)i + 4U * 1U) = *(int*)((byte*)d + 24U * 1U);
    *(int*)i = *(int*)d;
    return i;
  }

  /// <summary>
  /// Same two-field copy for the map container, with the head address again taken from offset 24.
  /// </summary>
  internal static unsafe global::StandardLib.MapContainer.iterator* CreateMapIterator(global::StandardLib.MapContainer* d, global::StandardLib.MapContainer.iterator* i)
  {
    *(int*)((byte*)i + 4U * 1U) = *(int*)((byte*)d + 24U * 1U);
    *(int*)i = *(int*)d;
    return i;
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool AreTreeIteratorsEqual(global::StandardLib.TreeContainer.const_iterator* d, global::StandardLib.TreeContainer.const_iterator* _Right)
  {
    uint val = *(uint*)d;

    // Both iterators must carry the same nonzero first field, which is the container value copied
    // in by CreateTreeIterator. Otherwise _invalid_parameter_noinfo is called before the node
    // fields at offset 4 are compared.
    if (((val != 0U ? 1 : 0) == (byte)0) || ((int)val != *(int*)_Right))
    {
      _invalid_parameter_noinfo();
    }

    return *(int*)((byte*)d + 4U * 1U) != *(int*)((byte*)_Right + 4U * 1U);
  }

  /// <summary>
  /// Each of these three frees the block whose address is stored in the first pointer-sized field.
  /// The field itself is not cleared.
  /// </summary>
  internal static unsafe void ReleaseStorageGi(global::StandardLib.gi* d)
  {
    delete(*(void**)d);
  }

  internal static unsafe void ReleaseStorageGj(global::StandardLib.gj* d)
  {
    delete(*(void**)d);
  }

  internal static unsafe void ReleaseStorageGl(global::StandardLib.gl* d)
  {
    delete(*(void**)d);
  }

  /// <summary>
  /// Plain unsigned comparison of the two pointed-to values; d is not read.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool IsLessThanUint(global::StandardLib.di* d, uint* _Left, uint* _Right)
  {
    return *_Left < *_Right;
  }

  internal static unsafe uint* GetNodeValueSlot(global::StandardLib.gm._Node* _Pnode)
  {
    // The stored value of a tree node starts 16 bytes in, past the three 4-byte links at offsets
    // 0, 4 and 8.
    return (uint*)((byte*)_Pnode + 16U * 1U);
  }

  /// <summary>
  /// Frees a subtree. The loop follows the link at offset 0 and recurses into the link at offset 8,
  /// stopping at any node whose byte at offset 0x21 is nonzero, so such a node is never freed.
  /// </summary>
  internal static unsafe void DestroyTreeNodes(global::StandardLib.TreeContainer* d, global::StandardLib.gm._Node* _Rootnode)
  {
    for (var _Pnode = _Rootnode; *(sbyte*)((byte*)_Pnode + 0x21U) == 0; _Rootnode = _Pnode)
    {
      DestroyTreeNodes(d, *(global::StandardLib.gm._Node**)((byte*)_Pnode + 8U * 1U));
      // The next link must be read before delete frees the node that holds it. The loop header
      // then moves _Rootnode forward to that next node.
      _Pnode = *(global::StandardLib.gm._Node**)_Pnode;
      delete(_Rootnode);
    }
  }

  /// <summary>
  /// The int at offset 24 of the container holds the head node address as a 32-bit int. This
  /// returns the address of its link at offset 8; GetTreeLeftSlot returns the one at offset 4.
  /// </summary>
  internal static unsafe global::StandardLib.gm._Node** GetTreeRightSlot(global::StandardLib.TreeContainer* d)
  {
    return (global::StandardLib.gm._Node**)(*(int*)((byte*)d + 24U * 1U) + 8);
  }

  internal static unsafe global::StandardLib.gm._Node** GetTreeLeftSlot(global::StandardLib.TreeContainer* d)
  {
    return (global::StandardLib.gm._Node**)(*(int*)((byte*)d + 24U * 1U) + 4);
  }

  /// <summary>
  /// Map variant of DestroyTreeNodes, with the stop flag at offset 0x19, the same byte
  /// GetMapNilFlagSlot returns.
  /// </summary>
  internal static unsafe void DestroyMapNodes(global::StandardLib.MapContainer* d, global::StandardLib.gn._Node* _Rootnode)
  {
    for (var _Pnode = _Rootnode; *(sbyte*)((byte*)_Pnode + 0x19U) == 0; _Rootnode = _Pnode)
    {
      DestroyMapNodes(d, *(global::StandardLib.gn._Node**)((byte*)_Pnode + 8U * 1U));
      _Pnode = *(global::StandardLib.gn._Node**)_Pnode;
      delete(_Rootnode);
    }
  }

  internal static unsafe global::StandardLib.gn._Node** GetMapHeadSlot(global::StandardLib.MapContainer* d)
  {
    // Returns the address of the head node's link at offset 4, with the head address read as an
    // int from offset 24.
    return (global::StandardLib.gn._Node**)(*(int*)((byte*)d + 24U * 1U) + 4);
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool IsKeyLess(global::StandardLib.KeyComparer* d, global::StandardLib.MapKey* _Left, global::StandardLib.MapKey* _Right)
  {
    uint firstHigh = *(uint*)_Left;
    uint secondHigh = *(uint*)_Right;

    // Orders keys first by the uint at offset 0 and, when those are equal, by the ushort at offset
    // 4. So (5,10) is less than (5,12), while (6,0) is not less than (5,99).
    if ((firstHigh < secondHigh ? 1 : 0) == 0 && ((!(secondHigh < firstHigh) && (*(ushort*)((byte*)_Left + 4U * 1U) < *(ushort*)((byte*)_Right + 4U * 1U))) ? 1 : 0) == 0)
    {
      return false;
    }

    return true;
  }

  /// <summary>
  /// Frees the storage at offset 12 if there is any, then zeroes all three fields at 12, 16 and 20,
  /// so a second call finds zero and frees nothing.
  /// </summary>
  internal static unsafe void ClearBuffer(global::StandardLib.BufferContainer* d)
  {
    uint buffer = *(uint*)((byte*)d + 12U * 1U);

    if (buffer != 0U)
    {
      delete((void*)buffer);
    }

    *(int*)((byte*)d + 12U * 1U) = 0;
    *(int*)((byte*)d + 16U * 1U) = 0;
    *(int*)((byte*)d + 20U * 1U) = 0;
    return;
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool AreTreeConstIteratorsEqual(global::StandardLib.TreeContainer.const_iterator* d, global::StandardLib.TreeContainer.const_iterator* _Right)
  {
    // Same container check as AreTreeIteratorsEqual: a zero or mismatched first field reaches
    // _invalid_parameter_noinfo.
    if (((*(uint*)d != 0U ? 1 : 0) == (byte)0) || ((int)(*(uint*)d) != *(int*)_Right))
    {
      _invalid_parameter_noinfo();
    }

    // Iterators are equal when their node fields at offset 4 match.
    return *(int*)((byte*)d + 4U * 1U) == *(int*)((byte*)_Right + 4U * 1U);
  }

  internal static unsafe global::StandardLib.gm._Node* GetTreeIteratorNode(global::StandardLib.TreeContainer.const_iterator* d)
  {
    return *(global::StandardLib.gm._Node**)((byte*)d + 4U * 1U);
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool AreMapConstIteratorsEqual(global::StandardLib.MapContainer.const_iterator* d, global::StandardLib.MapContainer.const_iterator* _Right)
  {
    // Map iterators get the same container check and the same node comparison at offset 4.
    if (((*(uint*)d != 0U ? 1 : 0) == (byte)0) || ((int)(*(uint*)d) != *(int*)_Right))
    {
      _invalid_parameter_noinfo();
    }

    return *(int*)((byte*)d + 4U * 1U) == *(int*)((byte*)_Right + 4U * 1U);
  }

  internal static unsafe sbyte* GetNilFlagSlot(global::StandardLib.gm._Node* _Pnode)
  {
    // Tree node layout: links at 0, 4 and 8, value at 16, the byte at 32 returned by GetColorSlot,
    // and this byte at 0x21, which stops DestroyTreeNodes.
    return (sbyte*)((byte*)_Pnode + 0x21U);
  }

  internal static unsafe global::StandardLib.gm._Node** GetFirstLinkSlot(global::StandardLib.gm._Node* _Pnode)
  {
    return (global::StandardLib.gm._Node**)_Pnode;
  }

  internal static unsafe global::StandardLib.gm._Node** GetSecondLinkSlot(global::StandardLib.gm._Node* _Pnode)
  {
    return (global::StandardLib.gm._Node**)((byte*)_Pnode + 4U * 1U);
  }

  internal static unsafe global::StandardLib.gm._Node** GetThirdLinkSlot(global::StandardLib.gm._Node* _Pnode)
  {
    return (global::StandardLib.gm._Node**)((byte*)_Pnode + 8U * 1U);
  }

  internal static unsafe uint* AsUintPointer(global::StandardLib.gg* _Val)
  {
    return (uint*)_Val;
  }

  internal static unsafe void ReleaseTreeNode(global::StandardLib.gp* d, global::StandardLib.gm._Node* _Ptr, uint __unnamed001)
  {
    // The third argument is not read; the node is released with delete alone.
    delete(_Ptr);
  }

  internal static unsafe sbyte* GetMapNilFlagSlot(global::StandardLib.gn._Node* _Pnode)
  {
    // Map nodes keep these two bytes at 0x18 and 0x19, eight bytes earlier than tree nodes do.
    return (sbyte*)((byte*)_Pnode + 0x19U);
  }

  internal static unsafe global::StandardLib.gn._Node** GetMapFirstLinkSlot(global::StandardLib.gn._Node* _Pnode)
  {
    return (global::StandardLib.gn._Node**)_Pnode;
  }

  internal static unsafe global::StandardLib.gn._Node** GetMapSecondLinkSlot(global::StandardLib.gn._Node* _Pnode)
  {
    return (global::StandardLib.gn._Node**)((byte*)_Pnode + 4U * 1U);
  }

  internal static unsafe global::StandardLib.gn._Node** GetMapThirdLinkSlot(global::StandardLib.gn._Node* _Pnode)
  {
    return (global::StandardLib.gn._Node**)((byte*)_Pnode + 8U * 1U);
  }

  internal static unsafe global::StandardLib.MapKey* AsKeyPointer(global::StandardLib.gh* _Val)
  {
    // Reinterprets the pointer as a key so IsKeyLess can read it; no data moves.
    return (global::StandardLib.MapKey*)_Val;
  }

  internal static unsafe void ReleaseMapNode(global::StandardLib.gr* d, global::StandardLib.gn._Node* _Ptr, uint __unnamed001)
  {
    delete(_Ptr);
  }

  /// <summary>
  /// Resets the three fields first, so a false return for zero capacity leaves an empty buffer with
  /// no storage.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool AllocateBuffer(global::StandardLib.BufferContainer* d, uint _Capacity)
  {
    *(int*)((byte*)d + 12U * 1U) = 0;
    *(int*)((byte*)d + 16U * 1U) = 0;
    *(int*)((byte*)d + 20U * 1U) = 0;

    if (_Capacity == 0U)
    {
      return false;
    }

    // At 1073741824 (2^30) ints or more, the capacity times 4 bytes per int would reach 2^32, so
    // bky is called before allocating.
    if (_Capacity >= 1073741824U)
    {
      bky();
    }

    // The start and current-end fields both get the new storage, and the limit is storage plus
    // _Capacity ints. For example, 10 ints at address 1000 give 1000, 1000 and 1040.
    int* storage = bkz((global::StandardLib.StdGuard*)((byte*)d + 8U * 1U), _Capacity);
    *(int*)((byte*)d + 12U * 1U) = (int)storage;
    *(int*)((byte*)d + 16U * 1U) = (int)storage;
    *(int*)((byte*)d + 20U * 1U) = (int)(storage + _Capacity);
    return true;
  }

  /// <summary>
  /// Writes the same value *_Val into _Count consecutive ints starting at _Ptr and returns the
  /// address just past them. A zero count writes nothing and returns _Ptr; d is not read.
  /// </summary>
  internal static unsafe int* CopyValues(global::StandardLib.BufferContainer* d, int* _Ptr, uint _Count, int* _Val)
  {
    uint n = _Count;
    int* dest = _Ptr;

    if (0U < _Count)
    {
      do
      {
        *dest = *_Val;
        n--;
        dest++;
      } while (n != 0U);
    }

    return _Ptr + _Count;
  }

  internal static unsafe global::StandardLib.TreeContainer.const_iterator* IncrementConstIterator(global::StandardLib.TreeContainer.const_iterator* d)
  {
    // Calls blb on the iterator and hands back the same pointer so calls can be chained.
    // DecrementConstIterator does the same with bla.
    blb(d);
    return d;
  }

  internal static unsafe global::StandardLib.TreeContainer.const_iterator* DecrementConstIterator(global::StandardLib.TreeContainer.const_iterator* d)
  {
    bla(d);
    return d;
  }

  internal static unsafe sbyte* GetColorSlot(global::StandardLib.gm._Node* _Pnode)
  {
    return (sbyte*)((byte*)_Pnode + 32U * 1U);
  }

  internal static unsafe sbyte* GetMapColorSlot(global::StandardLib.gn._Node* _Pnode)
  {
    return (sbyte*)((byte*)_Pnode + 0x18U);
  }

  /// <summary>
  /// Builds the change result from several steps that can each set it: the QCI, two fields forced
  /// to zero, and ApplyEpsQos. The range marks at the end do not count as changes.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool ApplyDefaultBearerContext(global::NORRIRA.Decoder.Messages.L3Eps.ActivateDefaultEpsBearerContextRequest msg, global::norrira.lte.decoder.EpsBearer* bearer)
  {
    var changed = 0;

    // The downlink QCI takes priority, and the uplink QCI is used only when there is no downlink
    // part. With neither part, the QCI byte at offset 42 is left alone.
    if (msg.EPSQoS.OptionalDL != null)
    {
      var qci = msg.EPSQoS.OptionalDL.QCI_DL;

      // The write is skipped only when the flag byte at offset 43 has bit 4 clear and the stored
      // QCI already equals the new one. A field with bit 4 set is therefore always rewritten and
      // counts as a change.
      if ((*((byte*)bearer + 42U * 1U + 1U) & 4) == 0 && qci == *(byte*)((byte*)bearer + 42U * 1U))
      {
        changed = 0;
      }
      else
      {
        *(byte*)((byte*)bearer + 42U * 1U) = qci;
        *((sbyte*)((byte*)bearer + 42U * 1U) + 1U) = (sbyte)2;
        changed = 1;
      }
    }
    else if (msg.EPSQoS.OptionalUL != null)
    {
      changed = TrySetValue((global::NORRIRA.Empsl.Runtime.ByteStatusValue*)((byte*)bearer + 42U * 1U), msg.EPSQoS.OptionalUL.QCI_UL) ? 1 : 0;
    }

    byte qciFlags = *((byte*)bearer + 42U * 1U + 1U);

    // After any write, a QCI above 9 is marked by OR-ing 6 into its flag unless bit 4 is already
    // set. This mark does not change the result.
    if ((qciFlags & 4) == 0 && *(byte*)((byte*)bearer + 42U * 1U) > (byte)9)
    {
      *((sbyte*)((byte*)bearer + 42U * 1U) + 1U) = (sbyte)(qciFlags | 6);
    }

    // The bytes at offsets 22 and 46 are forced to 0 with flag 2. This counts as a change when the
    // value was nonzero or its flag bit 4 was set.
    if ((*((byte*)bearer + 22U * 1U + 1U) & 4) != 0 || 0 != *(byte*)((byte*)bearer + 22U * 1U))
    {
      *(byte*)((byte*)bearer + 22U * 1U) = 0;
      *((sbyte*)((byte*)bearer + 22U * 1U) + 1U) = (sbyte)2;
      changed = 1;
    }

    if ((*((byte*)bearer + 46U * 1U + 1U) & 4) != 0 || 0 != *(byte*)((byte*)bearer + 46U * 1U))
    {
      *(byte*)((byte*)bearer + 46U * 1U) = 0;
      *((sbyte*)((byte*)bearer + 46U * 1U) + 1U) = (sbyte)2;
      changed = 1;
    }

    // The range checks below run after ApplyEpsQos, so they test the values it just wrote.
    changed |= (ApplyEpsQos(bearer, msg.EPSQoS) ? 1 : 0);
    byte maxBitRateDlFlags = *((byte*)bearer + 4U * 1U + 4U);

    // Each of the four 4-byte values at offsets 4, 12, 24 and 32 has its flag four bytes later. A
    // value over 350000 is marked, so 350000 passes and 350001 is marked.
    if ((maxBitRateDlFlags & 4) == 0 && (uint)*(int*)((byte*)bearer + 4U * 1U) > 350000U)
    {
      *((sbyte*)((byte*)bearer + 4U * 1U) + 4U) = (sbyte)(maxBitRateDlFlags | 6);
    }

    byte maxBitRateUlFlags = *((byte*)bearer + 12U * 1U + 4U);

    if ((maxBitRateUlFlags & 4) == 0 && (uint)*(int*)((byte*)bearer + 12U * 1U) > 350000U)
    {
      *((sbyte*)((byte*)bearer + 12U * 1U) + 4U) = (sbyte)(maxBitRateUlFlags | 6);
    }

    byte guaranteedBitRateDlFlags = *((byte*)bearer + 24U * 1U + 4U);

    if ((guaranteedBitRateDlFlags & 4) == 0 && (uint)*(int*)((byte*)bearer + 24U * 1U) > 350000U)
    {
      *((sbyte*)((byte*)bearer + 24U * 1U) + 4U) = (sbyte)(guaranteedBitRateDlFlags | 6);
    }

    byte guaranteedBitRateUlFlags = *((byte*)bearer + 32U * 1U + 4U);

    if ((guaranteedBitRateUlFlags & 4) == 0 && (uint)*(int*)((byte*)bearer + 32U * 1U) > 350000U)
    {
      *((sbyte*)((byte*)bearer + 32U * 1U) + 4U) = (sbyte)(guaranteedBitRateUlFlags | 6);
    }

    return changed != 0;
  }

  /// <summary>
  /// Tries candidate ids 0 through 8 and stops at the first one that no bearer in the list holds at
  /// byte offset 42. The count comes from offset 5620, and entries come from bqu on offset 4324;
  /// defaultBearerId is not read.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool FindUnusedBearerId(global::norrira.lte.decoder.MainStatusUpdaterL3* d, global::norrira.lte.decoder.MainStatus* rStatus, byte defaultBearerId, int* i)
  {
    bool idIsFree = true;
    *i = 0;

    do
    {
      for (uint j = 0; j < (uint)*(int*)((byte*)rStatus + 5620U * 1U); j++)
      {
        var bearer = (byte*)bqu((global::NORRIRA.Empsl.Runtime.NasSecurityState*)((byte*)rStatus + 4324U * 1U), j);

        if (*(bearer + 42U * 1U) == *i)
        {
          idIsFree = false;
        }
      }

      if (idIsFree)
      {
        break;
      }

      // idIsFree is reset before the next candidate so one clash does not carry over. With bearers
      // holding 0 and 1, the result is *i = 2 and true.
      idIsFree = true;
      ++(*i);
    } while (*i < 9);

    // If all nine candidates are taken, *i ends at 9 and false is returned.
    return *i < 9;
  }

  /// <summary>
  /// On a decoded message, zeroes the count at offset 3788+528 and the count at 4324+1296, first
  /// marking each list's flag byte if its bit 4 is clear. The result bytes are cleared in every
  /// case, so no change is reported even after a reset.
  /// </summary>
  internal static unsafe empslutil.StatusUpdaterReturnValue* ResetBearersOnDetach(global::norrira.lte.decoder.MainStatusUpdaterL3* d, empslutil.StatusUpdaterReturnValue* i, global::norrira.lte.decoder.MainStatus* rStatus, global::NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
  {
    // The cast throws InvalidCastException if decodedMessage is not a DetachAccept.
    if (((global::NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage)((global::NORRIRA.Decoder.Messages.L3Eps.DetachAccept)decodedMessage)).TryDecodeMessage())
    {
      byte listFlags = *((byte*)rStatus + 3788U * 1U + 532U);

      if ((listFlags & 4) == 0)
      {
        *((sbyte*)rStatus + 3788U * 1U + 532U) = (sbyte)(listFlags | 6);
      }

      *(int*)((byte*)rStatus + 3788U * 1U + 528U) = 0;
      byte bearerListFlags = *((byte*)rStatus + 4324U * 1U + 1300U);

      if ((bearerListFlags & 4) == 0)
      {
        *((sbyte*)rStatus + 4324U * 1U + 1300U) = (sbyte)(bearerListFlags | 6);
      }

      *(int*)((byte*)rStatus + 4324U * 1U + 1296U) = 0;
    }

    *(sbyte*)i = (sbyte)0;
    *((sbyte*)i + 1) = (sbyte)0;
    return i;
  }

  /// <summary>
  /// Writes the trigger quantity to the byte at offset 16, but only for values 0 and 1; other
  /// values leave that byte unchanged. When an event part exists, it also writes the hysteresis at
  /// offset 12 and an event code at offset 2. Each written byte gets flag 2 in the byte after it.
  /// </summary>
  internal static unsafe void ApplyReportConfigEutra(global::norrira.lte.decoder.MainStatusUpdaterL3* d, global::norrira.lte.decoder.RrcReportConfiguration* rrcReportconfiguration, global::NORRIRA.Decoder.Messages.L3Eps.IeReportConfigEUTRA ieReportConfigEUTRA)
  {
    switch (ieReportConfigEUTRA.triggerQuantity)
    {
      case 0:
        *((sbyte*)rrcReportconfiguration + 16U * 1U) = (sbyte)0;
        *((sbyte*)rrcReportconfiguration + 16U * 1U + 1U) = (sbyte)2;
        break;

      case 1:
        *((sbyte*)rrcReportconfiguration + 16U * 1U) = (sbyte)1;
        *((sbyte*)rrcReportconfiguration + 16U * 1U + 1U) = (sbyte)2;
        break;
    }

    if (ieReportConfigEUTRA.Optionalevent_ != null)
    {
      *(byte*)((byte*)rrcReportconfiguration + 12U * 1U) = ieReportConfigEUTRA.Optionalevent_.hysteresis.Hysteresis;
      *((sbyte*)rrcReportconfiguration + 12U * 1U + 1U) = (sbyte)2;

      // Only the first event choice present, in this order, is used: A1 gives 0, A2 gives 1, A3
      // gives 2, A4 gives 3 and A5 gives 4. Only A3 also stores its offset at byte 14. With no
      // choice present, offset 2 keeps its old value.
      if (ieReportConfigEUTRA.Optionalevent_.OptionaleventA1a1_Threshold != null)
      {
        *((sbyte*)rrcReportconfiguration + 2U * 1U) = (sbyte)0;
        *((sbyte*)rrcReportconfiguration + 2U * 1U + 1U) = (sbyte)2;
      }
      else if (ieReportConfigEUTRA.Optionalevent_.OptionaleventA2a2_Threshold != null)
      {
        *((sbyte*)rrcReportconfiguration + 2U * 1U) = (sbyte)1;
        *((sbyte*)rrcReportconfiguration + 2U * 1U + 1U) = (sbyte)2;
      }
      else if (ieReportConfigEUTRA.Optionalevent_.OptionaleventA3 != null)
      {
        *((sbyte*)rrcReportconfiguration + 2U * 1U) = (sbyte)2;
        *((sbyte*)rrcReportconfiguration + 2U * 1U + 1U) = (sbyte)2;
        *(byte*)((byte*)rrcReportconfiguration + 14U * 1U) = (byte)ieReportConfigEUTRA.Optionalevent_.OptionaleventA3.a3_Offset;
        *((sbyte*)rrcReportconfiguration + 14U * 1U + 1U) = (sbyte)2;
      }
      else if (ieReportConfigEUTRA.Optionalevent_.OptionaleventA4a4_Threshold != null)
      {
        *((sbyte*)rrcReportconfiguration + 2U * 1U) = (sbyte)3;
        *((sbyte*)rrcReportconfiguration + 2U * 1U + 1U) = (sbyte)2;
      }
      else if (ieReportConfigEUTRA.Optionalevent_.OptionaleventA5 != null)
      {
        *((sbyte*)rrcReportconfiguration + 2U * 1U) = (sbyte)4;
        *((sbyte*)rrcReportconfiguration + 2U * 1U + 1U) = (sbyte)2;
      }
    }

    return;
  }

  /// <summary>
  /// Result byte 0 holds whether any SetCellId call reported a change, and byte 1 is always 0,
  /// whereas the LG updaters above report in byte 1.
  /// </summary>
  internal static unsafe empslutil.StatusUpdaterReturnValue* UpdateSystemInformation(global::norrira.lte.decoder.MainStatusUpdaterL3* d, empslutil.StatusUpdaterReturnValue* i, global::norrira.lte.decoder.MainStatus* rStatus, global::NORRIRA.Decoder.Framework.MessageIdentification.DecodedMessage decodedMessage)
  {
    var msg = (global::NORRIRA.Decoder.Messages.L3Eps.EpsSystemInformation)decodedMessage;
    bool changed = false;

    if (msg.TryDecodeMessage() && (msg.OptionalsystemInformation_r8 != null))
    {
      for (uint j = 0U; j < msg.OptionalsystemInformation_r8._sequence_1_size; j++)
      {
        if ((msg.OptionalsystemInformation_r8._sequence_1[(int)j].OptionalchoiceInSequence != null) && (msg.OptionalsystemInformation_r8._sequence_1[(int)j].OptionalchoiceInSequence.Optionalsib2 != null))
        {
          // Each entry carrying a sib2 passes its reference signal power to SetCellId for offset
          // 1776 as a ushort, and the same field is then range-checked as signed. A power of -150
          // lies outside -140..25 and is marked. Several sib2 entries each go to the same field.
          changed |= SetCellId((global::NORRIRA.Empsl.Runtime.CellIdentity*)((byte*)rStatus + 1776U * 1U), (ushort)msg.OptionalsystemInformation_r8._sequence_1[(int)j].OptionalchoiceInSequence.Optionalsib2.radioResourceConfigCommon.pdsch_Config.referenceSignalPower);
          MarkIfOutOfRangeSigned((global::NORRIRA.Empsl.Runtime.CellIdentity*)((byte*)rStatus + 1776U * 1U), -140, 25);
        }
      }
    }

    *(bool*)i = changed;
    *((sbyte*)i + 1) = (sbyte)0;

    return i;
  }

  /// <summary>
  /// The flag byte sits two bytes after the 16-bit value. The check is skipped when bit 4 is set;
  /// otherwise values outside the inclusive range get 6 OR-ed in, so -140 and 25 both pass.
  /// </summary>
  internal static unsafe void MarkIfOutOfRangeSigned(global::NORRIRA.Empsl.Runtime.CellIdentity* elem, short minVal, short maxVal)
  {
    var flags = *((byte*)elem + 2U * 1U);

    if ((flags & 4) == 0)
    {
      var value = *(short*)elem;

      if ((value < minVal) || (value > maxVal))
      {
        *((sbyte*)elem + 2U * 1U) = (sbyte)(flags | 6);
      }
    }
  }

  /// <summary>
  /// Same check, but the value is read as unsigned: bits that the signed version reads as -100 are
  /// read here as 65436.
  /// </summary>
  internal static unsafe void MarkIfOutOfRangeUnsigned(global::NORRIRA.Empsl.Runtime.CellIdentity* elem, ushort minVal, ushort maxVal)
  {
    var flags = *((byte*)elem + 2U * 1U);

    if ((flags & 4) == 0)
    {
      var value = *(ushort*)elem;

      if ((value < minVal) || (value > maxVal))
      {
        *((sbyte*)elem + 2U * 1U) = (sbyte)(flags | 6);
      }
    }
  }
}
