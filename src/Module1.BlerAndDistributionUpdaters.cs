/*
 * Copies decoded radio measurement elements into fixed byte offsets of a MainStatus block. Each
 * update method either reads the element itself or hands it to a helper, and the helper is chosen
 * by the pointer type the status address is cast to. A slot gets its value followed by a flag byte
 * of 2, or goes to Invalidate when the element gives nothing. The list helpers all go through
 * putSlotList, which finds the count position from the slot capacity and picks a float or int slot
 * writer for fillKeyedList. Every updater ends by writing 0 and 1 to the first two bytes at l and
 * returning l.
 */
using NORRIRA.Empsl.Runtime;
using NORRIRA.IdentityRepository;
using NORRIRA.Decoder.Framework;
using NORRIRA.InformationElement;
using NORRIRA.Business;
using NORRIRA.DataModel;
using empslutil;
using norrira.lte.decoder;

partial class Module1{
  /// <summary>
  /// Enumerated elements checked with IsValid are stored as one signed byte, with the flag in the
  /// next byte, so this slot covers 15784 and 15785. When the element is invalid, the ak overload
  /// of Invalidate receives the same starting address instead of a value being written.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsCyclicPrefix(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsCyclicPrefix ie = (NORRIRA.InformationElement.EpsCyclicPrefix)_ie;
    if(ie.IsValid()){
   *(sbyte*)((byte*)status + 15784)= (sbyte)ie.Value;
   *(sbyte*)((byte*)status + 15784 + 1)= 2;
    }
    else{
 Invalidate((ak*)((byte*)status + 15784));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    // The pointer that came in goes back out after its first byte is set to 0 and its second to 1.
    // Every updater here ends this way, so a caller sees the same two bytes whichever branch ran.
    return l;
  }

  /// <summary>
  /// This updater gates on InContext rather than IsValid. The value is converted to a double in
  /// percent and narrowed to float. A rate of 12.5 percent is stored as the float 12.5 at offset
  /// 52, with the flag 2 at 56.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsPbchBlockErrorRate(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsPbchBlockErrorRate ie = (NORRIRA.InformationElement.EpsPbchBlockErrorRate)_ie;
    if(ie.InContext){
      double? percent = ie.Value.ToDouble(Unit.Percent);
   *(float*)((byte*)status + 52)=(float)(double)percent;
   *(sbyte*)((byte*)status + 52 + 4)= 2;
    }
    else{
 // The al cast matches the one the float-slot helper uses for offsets 76, 92, 16104 and 16112, so
 // Invalidate receives this slot the same way as those.
 Invalidate((al*)((byte*)status + 52));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// Same pattern as the rate at 52, but at offset 60, with four bytes of float and the flag at 64.
  /// The two rate slots span 52 to 56 and 60 to 64, so they do not touch.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsPbchBlockErrorRateAccumulated(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsPbchBlockErrorRateAccumulated ie = (NORRIRA.InformationElement.EpsPbchBlockErrorRateAccumulated)_ie;
    if(ie.InContext){
      double? percent = ie.Value.ToDouble(Unit.Percent);
   *(float*)((byte*)status + 60)=(float)(double)percent;
   *(sbyte*)((byte*)status + 60 + 4)= 2;
    }
    else{
 Invalidate((al*)((byte*)status + 60));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// The residual rate values go into a two-slot bh list at 15032, with its count at 15048
  /// (capacity 2 times 8 bytes). The cast decides which overload of the four-argument call runs.
  /// Changing the cast type would pick a different overload and a different slot layout.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschResidualBlockErrorRate(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_InformationElementIntValue(ie,(bh*)((byte*)status + 15032),0,Unit.Percent);
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// Writes the element's values, read as integers in unit, into the two float slots of a bh
  /// list from key firstKey on.
  /// </summary>
  internal static unsafe void process_InformationElementIntValue(NORRIRA.Domain.Refinement.InformationElement ie,bh* list,int firstKey,Unit unit){
    // Capacity 2, float entries and integer reading. Among the list writers here, only the bh
    // overload stores integer-read values into float slots.
    putSlotList(ie,(byte*)list,2,firstKey,unit,true,true);
  }

  /// <summary>
  /// Shared body of the list writers: capacity slots of 8 bytes (a float or an int with its flag
  /// at +4), then the count and the list flag, filled by the rule of fillKeyedList; intValues
  /// reads the values through ToInt32, else through ToDouble.
  /// </summary>
  internal static unsafe void putSlotList(NORRIRA.Domain.Refinement.InformationElement ie,byte* list,int capacity,int firstKey,Unit unit,bool floatEntries,bool intValues){
    // The count pointer is list plus capacity times 8, so the slot array comes first. Capacity 9
    // puts the count at byte 72, 7 at 56, 4 at 32 and 2 at 16. The fill value 0.0 and intValues
    // are passed to fillKeyedList unchanged. The conditional picks, through a function pointer,
    // which slot writer fillKeyedList calls for each entry.
    fillKeyedList(ie,list,capacity,(int*)(list + capacity * 8),firstKey,unit,intValues,0.0,floatEntries ? &storeFloatSlot : &storeIntSlot);
  }

  /// <summary>
  /// Four nine-slot bo lists lie back to back at 15080, 15160, 15240 and 15320. Each takes 80
  /// bytes: nine 8-byte slots plus the count and the flag. The Cw0 current list is the third one,
  /// at 15240.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschTransmissionDistributionCw0Current(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_PercentageValue(ie,(bo*)((byte*)status + 15240),0,Unit.Percent);
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// Percentages go into the nine float slots of a bo list (count at 72, flag at 76).
  /// </summary>
  internal static unsafe void process_PercentageValue(NORRIRA.Domain.Refinement.InformationElement ie,bo* list,int firstKey,Unit unit){
    putSlotList(ie,(byte*)list,9,firstKey,unit,true,false);
  }

  /// <summary>
  /// The Cw1 current list follows directly after the Cw0 current list: 15240 plus 80 is 15320.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschTransmissionDistributionCw1Current(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_PercentageValue(ie,(bo*)((byte*)status + 15320),0,Unit.Percent);
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// The Cw0 accumulated list opens the block at 15080. Accumulated and current lists share one
  /// layout, so only the offset differs between these four updaters.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschTransmissionDistributionCw0Accumulated(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_PercentageValue(ie,(bo*)((byte*)status + 15080),0,Unit.Percent);
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// 15160 is 15080 plus 80, so this is the next list after Cw0 accumulated.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschTransmissionDistributionCw1Accumulated(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_PercentageValue(ie,(bo*)((byte*)status + 15160),0,Unit.Percent);
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// Block counts use four 80-byte bz lists at 15400, 15480, 15560 and 15640. They follow straight
  /// on from the bo lists, which end at 15400. Unit.Unity is passed with these count lists, and
  /// Percent with the distribution lists.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschTransmissionDistributionBlockCountCw0Current(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_BlockCountValue(ie,(bz*)((byte*)status + 15560),0,Unit.Unity);
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// Block counts go into the nine int slots of a bz list (count at 72, flag at 76).
  /// </summary>
  internal static unsafe void process_BlockCountValue(NORRIRA.Domain.Refinement.InformationElement ie,bz* list,int firstKey,Unit unit){
    // This path reads integers and uses the int slot writer, so no float conversion happens on it.
    // A count of 37 is stored as the int 37.
    putSlotList(ie,(byte*)list,9,firstKey,unit,false,true);
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschTransmissionDistributionBlockCountCw1Current(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_BlockCountValue(ie,(bz*)((byte*)status + 15640),0,Unit.Unity);
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschTransmissionDistributionBlockCountCw0Accumulated(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_BlockCountValue(ie,(bz*)((byte*)status + 15400),0,Unit.Unity);
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschTransmissionDistributionBlockCountCw1Accumulated(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_BlockCountValue(ie,(bz*)((byte*)status + 15480),0,Unit.Unity);
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// This updater stores through byte rather than sbyte. Both write one byte, but a value such as
  /// 200 reads back as 200 here, while an sbyte slot would read it as -56. Offsets 512, 514 and 516
  /// are two-byte slots (value then flag) packed back to back.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsTddUlDlConfiguration(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsTddUlDlConfiguration ie = (NORRIRA.InformationElement.EpsTddUlDlConfiguration)_ie;
    if(ie.IsValid()){
   *((byte*)status + 512)= (byte)ie.Value;
   *(sbyte*)((byte*)status + 512 + 1)= 2;
    }
    else{
 Invalidate((ak*)((byte*)status + 512));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsTddUlDlConfigurationType(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsTddUlDlConfigurationType ie = (NORRIRA.InformationElement.EpsTddUlDlConfigurationType)_ie;
    if(ie.IsValid()){
   *((byte*)status + 514)= (byte)ie.Value;
   *(sbyte*)((byte*)status + 514 + 1)= 2;
    }
    else{
 Invalidate((ak*)((byte*)status + 514));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsTddSpecialSubframeConfiguration(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsTddSpecialSubframeConfiguration ie = (NORRIRA.InformationElement.EpsTddSpecialSubframeConfiguration)_ie;
    if(ie.IsValid()){
   *((byte*)status + 516)= (byte)ie.Value;
   *(sbyte*)((byte*)status + 516 + 1)= 2;
    }
    else{
 Invalidate((ak*)((byte*)status + 516));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// The slot at 430 follows directly after the duplex mode slot at 428, with each flag in the byte
  /// after its value.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsTddAckReportingMode(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsTddAckReportingMode ie = (NORRIRA.InformationElement.EpsTddAckReportingMode)_ie;
    if(ie.IsValid()){
   *(sbyte*)((byte*)status + 430)= (sbyte)ie.Value;
   *(sbyte*)((byte*)status + 430 + 1)= 2;
    }
    else{
 Invalidate((ak*)((byte*)status + 430));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsDuplexMode(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsDuplexMode ie = (NORRIRA.InformationElement.EpsDuplexMode)_ie;
    if(ie.IsValid()){
   *(sbyte*)((byte*)status + 428)= (sbyte)ie.Value;
   *(sbyte*)((byte*)status + 428 + 1)= 2;
    }
    else{
 Invalidate((ak*)((byte*)status + 428));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// Rach type, reason and result at 532, 534 and 536 use the same layout: a one-byte value and a
  /// one-byte flag in consecutive pairs.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsRachType(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsRachType ie = (NORRIRA.InformationElement.EpsRachType)_ie;
    if(ie.IsValid()){
   *(sbyte*)((byte*)status + 532)= (sbyte)ie.Value;
   *(sbyte*)((byte*)status + 532 + 1)= 2;
    }
    else{
 Invalidate((ak*)((byte*)status + 532));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsRachReason(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsRachReason ie = (NORRIRA.InformationElement.EpsRachReason)_ie;
    if(ie.IsValid()){
   *(sbyte*)((byte*)status + 534)= (sbyte)ie.Value;
   *(sbyte*)((byte*)status + 534 + 1)= 2;
    }
    else{
 Invalidate((ak*)((byte*)status + 534));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsRachResult(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsRachResult ie = (NORRIRA.InformationElement.EpsRachResult)_ie;
    if(ie.IsValid()){
   *(sbyte*)((byte*)status + 536)= (sbyte)ie.Value;
   *(sbyte*)((byte*)status + 536 + 1)= 2;
    }
    else{
 Invalidate((ak*)((byte*)status + 536));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// This is the only IsValid call here that takes arguments, namely int.MaxValue and Unit.Decibel.
  /// A value that passes the check is narrowed to byte at 538.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsRachPreambleStep(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsRachPreambleStep ie = (NORRIRA.InformationElement.EpsRachPreambleStep)_ie;
    if(ie.IsValid(int.MaxValue,Unit.Decibel)){
   *((byte*)status + 538)= (byte)ie.Value;
   *(sbyte*)((byte*)status + 538 + 1)= 2;
    }
    else{
 Invalidate((ak*)((byte*)status + 538));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsRachPreambleResponsesWithPuschResource(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsRachPreambleResponsesWithPuschResource ie = (NORRIRA.InformationElement.EpsRachPreambleResponsesWithPuschResource)_ie;
    if(ie.IsValid()){
   *((byte*)status + 540)= (byte)ie.Value;
   *(sbyte*)((byte*)status + 540 + 1)= 2;
    }
    else{
 Invalidate((ak*)((byte*)status + 540));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// The group id needs two bytes, so the value is a short at 542 and the flag moves to 544.
  /// Invalidate gets the aw overload, the same one the unsigned short helper uses, and the next
  /// slot starts at 546.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsMmeGroupId(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsMmeGroupId ie = (NORRIRA.InformationElement.EpsMmeGroupId)_ie;
    if(ie.IsValid()){
   *(short*)((byte*)status + 542)= (short)ie.Value;
   *(sbyte*)((byte*)status + 542 + 2)= 2;
    }
    else{
 Invalidate((aw*)((byte*)status + 542));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsMmeCode(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsMmeCode ie = (NORRIRA.InformationElement.EpsMmeCode)_ie;
    if(ie.IsValid()){
   *((byte*)status + 546)= (byte)ie.Value;
   *(sbyte*)((byte*)status + 546 + 1)= 2;
    }
    else{
 Invalidate((ak*)((byte*)status + 546));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsAttachType(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement _ie,MainStatus* status){
    NORRIRA.InformationElement.EpsAttachType ie = (NORRIRA.InformationElement.EpsAttachType)_ie;
    if(ie.IsValid()){
   *(sbyte*)((byte*)status + 548)= (sbyte)ie.Value;
   *(sbyte*)((byte*)status + 548 + 1)= 2;
    }
    else{
 Invalidate((ak*)((byte*)status + 548));}
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// The Tb0 rate float is at 76, with its ack and nack counts at 84 and 88. Tb1 mirrors this
  /// layout at 92, 100 and 104.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschBlerTb0(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_InformationElementFloatValue(ie,(al*)((byte*)status + 76));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// A float slot: the element's value with flag 2, or Invalidate(al*) when it gives none.
  /// </summary>
  internal static unsafe void process_InformationElementFloatValue(NORRIRA.Domain.Refinement.InformationElement ie,al* value){
    storeFloatSlot((byte*)value,0,ie.ToDouble(0,Unit.None),0.0);
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschBlerTb1(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_InformationElementFloatValue(ie,(al*)((byte*)status + 92));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschBlerTb0AckCount(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    // The au cast selects the two-argument short overload, not the bh list overload of the same
    // name. That slot holds a short and its flag, three bytes, all before 88.
    process_InformationElementIntValue(ie,(au*)((byte*)status + 84));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// A short slot: the element's integer narrowed to short with flag 2, or Invalidate(au*) when it
  /// gives none.
  /// </summary>
  internal static unsafe void process_InformationElementIntValue(NORRIRA.Domain.Refinement.InformationElement ie,au* value){
    // ToInt32 gives a nullable int. HasValue separates a missing value from a real zero, so 0 is
    // stored with flag 2 while a missing value goes to Invalidate.
    int? number = ie.ToInt32();
    // In the default unchecked context, the cast to short keeps the low 16 bits: 70000 is stored
    // as 4464, and 40000 as -25536.
    if(number.HasValue){
   *(short*)value = (short)number.Value;
   *(sbyte*)((byte*)value + 2)= 2;
    }
    else{
 Invalidate(value);}
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschBlerTb0NackCount(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_InformationElementIntValue(ie,(au*)((byte*)status + 88));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschBlerTb1AckCount(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_InformationElementIntValue(ie,(au*)((byte*)status + 100));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschBlerTb1NackCount(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_InformationElementIntValue(ie,(au*)((byte*)status + 104));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsRankIndication1Count(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    // Rank indication counts take unsigned short slots at 338 and 342, three bytes each, with the
    // flags at 340 and 344.
    process_InformationElementUintValue(ie,(aw*)((byte*)status + 338));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// An unsigned short slot: the element's integer narrowed to ushort with flag 2, or
  /// Invalidate(aw*) when it gives none.
  /// </summary>
  internal static unsafe void process_InformationElementUintValue(NORRIRA.Domain.Refinement.InformationElement ie,aw* value){
    int? number = ie.ToInt32();
    // Narrowing to ushort in an unchecked context wraps out-of-range values: -1 is stored as
    // 65535, and 65536 as 0.
    if(number.HasValue){
   *(ushort*)value = (ushort)number.Value;
   *(sbyte*)((byte*)value + 2)= 2;
    }
    else{
 Invalidate(value);}
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsRankIndication2Count(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_InformationElementUintValue(ie,(aw*)((byte*)status + 342));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// The two frequency-control floats sit 8 bytes apart at 16104 and 16112, each a float with its
  /// flag at +4.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsAutomaticFrequencyControlAdjustedOffset(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_InformationElementFloatValue(ie,(al*)((byte*)status + 16104));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsAutomaticFrequencyControlPeriod(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_InformationElementFloatValue(ie,(al*)((byte*)status + 16112));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// Pusch distributions use seven-slot ce lists of 64 bytes each. The accumulated list is at 16136
  /// and the current list at 16200, which is 16136 plus 64.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsPuschTransmissionDistributionAccumulated(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_PercentageValue(ie,(ce*)((byte*)status + 16136),0,Unit.Percent);
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// Percentages go into the seven float slots of a ce list (count at 56, flag at 60).
  /// </summary>
  internal static unsafe void process_PercentageValue(NORRIRA.Domain.Refinement.InformationElement ie,ce* list,int firstKey,Unit unit){
    putSlotList(ie,(byte*)list,7,firstKey,unit,true,false);
  }

  /// <summary>
  /// The matching cf count lists follow at 16264 and 16328, 64 bytes each, starting directly where
  /// the current ce list ends.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsPuschTransmissionDistributionBlockCountAccumulated(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_BlockCountValue(ie,(cf*)((byte*)status + 16264),0,Unit.Unity);
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// Block counts go into the seven int slots of a cf list (count at 56, flag at 60).
  /// </summary>
  internal static unsafe void process_BlockCountValue(NORRIRA.Domain.Refinement.InformationElement ie,cf* list,int firstKey,Unit unit){
    putSlotList(ie,(byte*)list,7,firstKey,unit,false,true);
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsPuschTransmissionDistributionCurrent(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_PercentageValue(ie,(ce*)((byte*)status + 16200),0,Unit.Percent);
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsPuschTransmissionDistributionBlockCountCurrent(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_BlockCountValue(ie,(cf*)((byte*)status + 16328),0,Unit.Unity);
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsPuschResourceBlockStart(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    // The ak cast picks the byte overload. 16776 and 16778 are adjacent two-byte slots for the two
    // resource block starts.
    process_InformationElementIntValue(ie,(ak*)((byte*)status + 16776));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// A byte slot: the element's integer narrowed to byte with flag 2, or Invalidate(ak*) when it
  /// gives none.
  /// </summary>
  internal static unsafe void process_InformationElementIntValue(NORRIRA.Domain.Refinement.InformationElement ie,ak* value){
    // Unlike the short and ushort helpers, the byte path passes the nullable ToInt32 result
    // straight to storeByteSlot, so storeByteSlot receives the no-value case as well.
    storeByteSlot((byte*)value,0,ie.ToInt32(),0.0);
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsPdschResourceBlockStart(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_InformationElementIntValue(ie,(ak*)((byte*)status + 16778));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// The cqi periodicity uses the same unsigned short slot as the rank counts: value at 16780, flag
  /// at 16782.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsCqiPeriodicity(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_InformationElementUintValue(ie,(aw*)((byte*)status + 16780));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsPuschHarqMaxTransmissions(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_InformationElementUintValue(ie,(aw*)((byte*)status + 16804));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// Four-slot ch lists lie at 16808 and 16848, 40 bytes each: four 8-byte int slots plus the count
  /// and the flag.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsPdcchCceCountAccumulated(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_BlockCountValue(ie,(ch*)((byte*)status + 16808),0,Unit.Unity);
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// CCE counts go into the four int slots of a ch list (count at 32, flag at 36).
  /// </summary>
  internal static unsafe void process_BlockCountValue(NORRIRA.Domain.Refinement.InformationElement ie,ch* list,int firstKey,Unit unit){
    putSlotList(ie,(byte*)list,4,firstKey,unit,false,true);
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsPdcchCceCountCurrent(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_BlockCountValue(ie,(ch*)((byte*)status + 16848),0,Unit.Unity);
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// 16704 is a byte slot, and 16706 and 16710 are short slots. These three updaters together fill
  /// the range 16704 to 16712.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsSrsResourceBlocks(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_InformationElementIntValue(ie,(ak*)((byte*)status + 16704));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  internal static unsafe StatusUpdaterReturnValue* updateEpsPuschFI(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_InformationElementIntValue(ie,(au*)((byte*)status + 16706));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }

  /// <summary>
  /// This is the last short slot, with its value at 16710 and 16711 and its flag at 16712.
  /// </summary>
  internal static unsafe StatusUpdaterReturnValue* updateEpsPucchGI(StatusUpdaterReturnValue* l,NORRIRA.Domain.Refinement.InformationElement ie,MainStatus* status){
    process_InformationElementIntValue(ie,(au*)((byte*)status + 16710));
    *(sbyte*)l=0;
    *((sbyte*)l + 1)=1;
    return l;
  }
}
