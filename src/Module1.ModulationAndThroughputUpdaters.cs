/*
 * Copies decoded information elements into fixed-layout status records through raw pointers, one
 * updater per element kind plus a few shared helpers. Each updater casts the generic element to
 * its concrete type, writes a slot of the status record or clears it when the element is out of
 * context or yields no value, then fills the two bytes of the caller's return record and hands
 * back the same pointer. Scalar slots are set either through Put or by writing Value followed by
 * State = 2. List-shaped slots such as distributions and symbol usage go through helpers that
 * funnel into fillKeyedList and putSlotList. getRadioBearerIndex is a separate lookup that scans a
 * bearer array for an id.
 */
using System;
using System.Runtime.CompilerServices;
using System.Globalization;
using NORRIRA.Business;
using NORRIRA.Domain;
using NORRIRA.DataModel;
using NORRIRA.Empsl.Runtime;
using NORRIRA.Refinement;
using NORRIRA.Refinement.InformationElement;

internal partial class Module1
{
    /// <summary>
    /// Maps the element's mode to a ProcedureMode code numbered 1 through 7 in the order of the
    /// cases, so CellDchMode stores 4 and CellFachMode stores 7. The first return byte becomes 1
    /// only when Put returns true or when the slot is cleared. The second byte stays 0 here, unlike
    /// the LTE updaters below, which always return 0 then 1.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateMode(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.decoder.UmtsSharedStatus* status)
    {
        // The cast throws InvalidCastException if the dispatcher hands over an element of another
        // type, so each updater must be paired with its own element kind.
        NORRIRA.InformationElement.Mode ie = (NORRIRA.InformationElement.Mode) _ie;

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 0;

        // Both return bytes were zeroed first, so a mode value outside the seven cases falls to
        // default, reports 0 and leaves ProcedureMode as it was.
        if (ie.InContext)
        {
            switch (ie.Value)
            {
                case ModeValue.Unknown:
                    if (status->ProcedureMode.Put(1))
                    {
                        *(sbyte*)l = 1;
                    }
                    break;

                case ModeValue.Layer1IdleMode:
                    if (status->ProcedureMode.Put(2))
                    {
                        *(sbyte*)l = 1;
                    }
                    break;

                case ModeValue.IdleMode:
                    if (status->ProcedureMode.Put(3))
                    {
                        *(sbyte*)l = 1;
                    }
                    break;

                case ModeValue.CellDchMode:
                    if (status->ProcedureMode.Put(4))
                    {
                        *(sbyte*)l = 1;
                    }
                    break;

                case ModeValue.UraPchMode:
                    if (status->ProcedureMode.Put(5))
                    {
                        *(sbyte*)l = 1;
                    }
                    break;

                case ModeValue.CellPchMode:
                    if (status->ProcedureMode.Put(6))
                    {
                        *(sbyte*)l = 1;
                    }
                    break;
                case ModeValue.CellFachMode:
                    if (status->ProcedureMode.Put(7))
                    {
                        *(sbyte*)l = 1;
                    }
                    break;
                default:
                    break;
            }
        }
        else
        {
            // An element out of context always clears the mode and reports 1, whatever the slot
            // held before.
            status->ProcedureMode.Uninitialize();
            *(sbyte*)l = 1;
        }

        return l;
    }

    /// <summary>
    /// Writes the value as uint straight into Value and sets State = 2, the same present flag the
    /// putByteValue summary describes, instead of going through Put. Out of context clears the
    /// slot; both branches return 0 then 1.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsMtmsi(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsMtmsi ie = (NORRIRA.InformationElement.EpsMtmsi)_ie;

        if (ie.InContext)
        {
            status->M_tmsi.Value = (uint)ie.Value;
            status->M_tmsi.State = 2;
        }
        else
        {
            status->M_tmsi.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Reads the element as text and never checks InContext: up to three blank-separated hex tokens
    /// go to FeatureGroupIndicator1, 2 and 3 in order. All three slots are cleared only when the
    /// text is empty or no token parses. Otherwise a slot whose token is missing or unparsable
    /// keeps its previous value, so "1A 2B" stores 0x1A and 0x2B and leaves the third slot
    /// untouched, while "ZZ" clears all three.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsFeatureGroupIndicatorBitmask(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.Domain.Refinement.InformationElement ie = _ie;
        String[] split;
        // valuesSet records whether any token parsed; the later branches use it to decide whether
        // all three slots are cleared together.
        Boolean valuesSet = false;

        // this is a string element holding hex values separated by blanks
        String ieValue = ie.ToString();
        uint hexFGI;
        uint hexEFGI, hexEFGI2;
        if (ieValue.Length > 0)
        {
            // Splitting on single blanks keeps empty tokens, so "1A  2B" yields "1A", "" and "2B":
            // slot 1 gets 0x1A, slot 2 is left unchanged, and slot 3 gets 0x2B.
            split = ieValue.Split(new Char[] { ' ' });

            if (split.Length > 0)
            {
                // HexNumber accepts hex digits with leading or trailing white space but no 0x
                // prefix, and a token longer than eight hex digits overflows uint and fails, so
                // that slot is skipped.
                if (UInt32.TryParse(split[0], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out hexFGI))
                {
                    status->FeatureGroupIndicator1.Put((uint)hexFGI);
                    valuesSet = true;
                }
            }

            if (split.Length > 1)
            {
                if (UInt32.TryParse(split[1], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out hexEFGI))
                {
                    status->FeatureGroupIndicator2.Put((uint)hexEFGI);
                    valuesSet = true;
                }
            }

            if (split.Length > 2)
            {
                if (UInt32.TryParse(split[2], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out hexEFGI2))
                {
                    status->FeatureGroupIndicator3.Put((uint)hexEFGI2);
                    valuesSet = true;
                }
                else
                {
                    // Reached when the third token fails to parse; only if the first two also
                    // failed are all three slots cleared.
                    if (!valuesSet)
                    {
                        status->FeatureGroupIndicator1.Uninitialize();
                        status->FeatureGroupIndicator2.Uninitialize();
                        status->FeatureGroupIndicator3.Uninitialize();
                    }
                }
            }
            else
            {
                // Fewer than three tokens: everything is cleared only when neither of the first
                // two parsed.
                if (!valuesSet)
                {
                    status->FeatureGroupIndicator1.Uninitialize();
                    status->FeatureGroupIndicator2.Uninitialize();
                    status->FeatureGroupIndicator3.Uninitialize();
                }
            }
        }
        else
        {
            // Empty text has no tokens at all, so all three slots are cleared.
            status->FeatureGroupIndicator1.Uninitialize();
            status->FeatureGroupIndicator2.Uninitialize();
            status->FeatureGroupIndicator3.Uninitialize();
        }
        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Returns the position of the first entry not marked deleted whose Id equals rbId narrowed to
    /// a byte, or -1 when none matches or ItemsUsed is 0. Because of that narrowing, rbId 257
    /// matches an entry with Id 1.
    /// </summary>
    internal static unsafe int getRadioBearerIndex(NORRIRA.Empsl.Runtime.RadioBearerArray* radioBearerArray, Int32 rbId)
    {
        uint idx = 0;
        int idxFound = -1;
        norrira.lte.decoder.RadioBearer* o;
        // The count is read once for the loop bound, while each step still compares the index
        // against ItemsUsed before addressing an entry.
        uint itemCount = (uint)radioBearerArray->ItemsUsed;

        if (itemCount > 0)
        {
            for (idx = 0; idx < itemCount; idx++)
            {
                // Entries are addressed by position only while bit 0x04 of DictionaryFlag is
                // clear; with that bit set, each step examines First instead.
                if ((idx < radioBearerArray->ItemsUsed) && ((radioBearerArray->DictionaryFlag & 0x04) == 0))
                {
                    // Entries are 24 bytes apart, counted from the start of the array structure
                    // itself, so index 2 is read 48 bytes in.
                    o = (norrira.lte.decoder.RadioBearer*)((byte*)radioBearerArray + idx * 24);
                }
                else
                {
                    o = (norrira.lte.decoder.RadioBearer*)(&(radioBearerArray->First));
                }

                // Entries with bit 0x04 of EntryFlags set are skipped but still count toward idx,
                // so a found index is a raw position in the array, not a rank among live entries.
                if ((o->EntryFlags & 0x04) != 0)  // deleted
                {
                    continue;
                }

                bool b = ((byte) rbId == o->Id) ? true : false;

                if (b)
                {
                    // The first match wins; later entries with the same Id are not examined.
                    idxFound = (int)idx;
                    break;
                }
           }
        }

        return idxFound;
    }

    /// <summary>
    /// Delegates to putByteValue, which handles both a present and an absent value, so this updater
    /// has no InContext branch of its own.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateRankIndication(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
    {
        putByteValue(ie, (&status->EpsRankIndication));

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Stores the element's integer, narrowed to byte, with flag 2 in the byte after it. An element
    /// that gives no value marks the slot absent (Invalidate(ak*)).
    /// </summary>
    internal unsafe static void putByteValue(NORRIRA.Domain.Refinement.InformationElement ie, byte* value)
    {
        // The byte pointer is reinterpreted as ak* because that is the type
        // process_InformationElementIntValue takes; the flag byte described in the summary sits
        // right after this byte.
        process_InformationElementIntValue(ie, (NORRIRA.Empsl.Runtime.ak*)value);
    }

    /// <summary>
    /// Stores the downlink RLC rate converted to megabits per second and narrowed to float, so a
    /// throughput of 2500 kbit/s is stored as 2.5.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsRlcTotalThroughputDownlink(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsRlcTotalThroughputDownlink ie = (NORRIRA.InformationElement.EpsRlcTotalThroughputDownlink)_ie;

        if (ie.InContext)
        {
            Throughput ieValue = ie.Value;

            // Both the context test and IsValid must pass; failing either one clears the slot, so
            // it never keeps a rate from an earlier element.
            if (ieValue.IsValid)
            {
                status->EpsRlcTotalThroughputDownlink.Put((float)ieValue.ToDouble(Unit.MegabitPerSecond));
            }
            else
            {
                status->EpsRlcTotalThroughputDownlink.Uninitialize();
            }
        }
        else
        {
            status->EpsRlcTotalThroughputDownlink.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Uplink RLC counterpart of the downlink updater, with the same context and validity rules and
    /// the same unit.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsRlcTotalThroughputUplink(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsRlcTotalThroughputUplink ie = (NORRIRA.InformationElement.EpsRlcTotalThroughputUplink)_ie;

        if (ie.InContext)
        {
            Throughput ieValue = ie.Value;

            if (ieValue.IsValid)
            {
                status->EpsRlcTotalThroughputUplink.Put((float)ieValue.ToDouble(Unit.MegabitPerSecond));
            }
            else
            {
                status->EpsRlcTotalThroughputUplink.Uninitialize();
            }
        }
        else
        {
            status->EpsRlcTotalThroughputUplink.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Put receives the indicator narrowed to byte, so values above 255 do not fit the slot. An
    /// element out of context clears it.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsPreCodingMatrixIndicator(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsPreCodingMatrixIndicator ie = (NORRIRA.InformationElement.EpsPreCodingMatrixIndicator)_ie;

        if (ie.InContext)
        {
            status->EpsPreCodingMatrixIndicator.Put((byte)ie.Value);
        }
        else
        {
            status->EpsPreCodingMatrixIndicator.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }


    /// <summary>
    /// Sets Value and State = 2 directly, as updateEpsMtmsi does, with the block count narrowed to
    /// byte.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsPdschTransportBlockCount(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsPdschTransportBlockCount ie = (NORRIRA.InformationElement.EpsPdschTransportBlockCount) _ie;

        if (ie.InContext)
        {
            status->EpsPdschTransportBlockCount.Value = (byte) ie.Value;
            status->EpsPdschTransportBlockCount.State = 2;
        }
        else
        {
            status->EpsPdschTransportBlockCount.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

     /// <summary>
     /// Reads two values by index, 0 into EpsPdschModulationCodingScheme_1 and 1 into _2. Each slot
     /// is handled on its own: a null from ToInt32 clears only that slot. InContext is not
     /// consulted here; what an out-of-context element yields is left to ToInt32.
     /// </summary>
     internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsPdschModulationCodingScheme(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsPdschModulationCodingScheme ie = (NORRIRA.InformationElement.EpsPdschModulationCodingScheme)_ie;

         Nullable<Int32> ieValue;
        
        ieValue = ie.ToInt32(0);

        if (ieValue.HasValue)
        {
            // The cast to sbyte limits the stored value to the range -128 to 127.
            status->EpsPdschModulationCodingScheme_1.Value = (sbyte)((Int32)ieValue);
            status->EpsPdschModulationCodingScheme_1.State = 2;
        }
        else
        {
            status->EpsPdschModulationCodingScheme_1.Uninitialize();
        }

        // The second index is read even when the first was null, so _2 can be set while _1 is
        // cleared.
        ieValue = ie.ToInt32(1);

        if (ieValue.HasValue)
        {
            status->EpsPdschModulationCodingScheme_2.Value = (sbyte)((Int32)ieValue);
            status->EpsPdschModulationCodingScheme_2.State = 2;
        }
        else
        {
            status->EpsPdschModulationCodingScheme_2.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Same two-index pattern as the coding-scheme updater, writing EpsPdschModulation_1 and
    /// EpsPdschModulation_2 with sbyte values.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsPdschModulation(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsPdschModulation ie = (NORRIRA.InformationElement.EpsPdschModulation)_ie;

        Nullable<Int32> ieValue;

        ieValue = ie.ToInt32(0);

        if (ieValue.HasValue)
        {
            status->EpsPdschModulation_1.Value = (sbyte)((Int32)ieValue);
            status->EpsPdschModulation_1.State = 2;
        }
        else
        {
            status->EpsPdschModulation_1.Uninitialize();
        }

        ieValue = ie.ToInt32(1);

        if (ieValue.HasValue)
        {
            status->EpsPdschModulation_2.Value = (sbyte)((Int32)ieValue);
            status->EpsPdschModulation_2.State = 2;
        }
        else
        {
            status->EpsPdschModulation_2.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Fills two 32-entry distributions from one element, the first from key 0 upward and the
    /// second from key 32 upward. The fill runs whatever InContext is. Only an element in context
    /// raises each Size to 32, so a short element still exposes all 32 entries.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsPdschModulationCodingSchemeDistribution(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
    {
        var ss = &status->EpsPdschModulationCodingSchemeDistribution;

        putMcsDistribution(ie, ss, 0, 0);

        var ss2 = &status->EpsPdschModulationCodingScheme2Distribution;

        putMcsDistribution(ie, ss2, 0, 32);

        if (ie.InContext)
        {
            // Resize is used only to grow the list: a Size already at 32 or more is kept as it is.
            if (32 > ss->Size)
            {
                ss->Resize(32);
            }

            if (32 > ss2->Size)
            {
                ss2->Resize(32);
            }
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Writes the element's values, from key offset on, as counts into the two-byte entries of a
    /// distribution from entry index on (all callers pass 0), at most up to capacity, by the rule
    /// of fillKeyedList; a key without a value gives 0.
    /// </summary>
    internal unsafe static void putDistribution(NORRIRA.Domain.Refinement.InformationElement ie, ushort* entries, int capacity, int* count, int index, int offset)
    {
        // entries + index advances in two-byte steps before the cast to byte*, and the capacity
        // shrinks to match, so index 5 with capacity 32 would start 10 bytes in and allow 27
        // entries.
        fillKeyedList(ie, (byte*)(entries + index), capacity - index, count, offset, Unit.Unity, true, 0.0, &storeUShort);
    }

    /// <summary>
    /// MCS distributions hold 32 two-byte entries with the count at 64 and the flag at 68
    /// (GetPdschModulationCodingSchemeDistribution).
    /// </summary>
    internal unsafe static void putMcsDistribution(NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus.Distribution32* ss, int index, int offset)
    {
        // Size is passed by address, so the fill writes the distribution's count in place rather
        // than through a copy.
        putDistribution(ie, ss->Entries, 32, &ss->Size, index, offset);
    }

    /// <summary>
    /// Fills two three-entry distributions from one element, the first from key 0 and the second
    /// from key 3, so keys 0 to 2 and 3 to 5 land in separate lists. For an element in context,
    /// each Size is then raised to at least 3.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsPdschModulationDistribution(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
    {
        putModulationDistribution(ie, (&status->EpsPdschModulationDistribution), 0, 0);

        putModulationDistribution(ie, (&status->EpsPdschModulation2Distribution), 0, 3);

        // As in the MCS variant, only the size extension depends on InContext; both fills have
        // already run.
        if (ie.InContext)
        {
            var ss = &status->EpsPdschModulationDistribution;

            if (3 > ss->Size)
            {
                ss->Resize(3);
            }

            var ss2 = &status->EpsPdschModulation2Distribution;

            if (3 > ss2->Size)
            {
                ss2->Resize(3);
            }
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Modulation distributions hold three two-byte entries (QPSK, 16QAM, 64QAM) with the count at
    /// 8 and the flag at 12 (GetPdschModulationDistribution); the second call reads the element
    /// from key 3 on.
    /// </summary>
    internal unsafe static void putModulationDistribution(NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus.Distribution3* ss, int index, int offset)
    {
        // With capacity 3, at most three keys reach each list, so the second call, starting at key
        // 3, takes keys 3, 4 and 5 at most.
        putDistribution(ie, ss->Entries, 3, &ss->Size, index, offset);
    }

    /// <summary>
    /// The uplink coding scheme has a single slot, so ToInt32 is called without an index. A null
    /// clears the slot, and any value is narrowed to sbyte.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsPuschModulationCodingScheme(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsPuschModulationCodingScheme ie = (NORRIRA.InformationElement.EpsPuschModulationCodingScheme)_ie;

        Nullable<Int32> ieValue;

        ieValue = ie.ToInt32();

        if (ieValue.HasValue)
        {
            status->EpsPuschModulationCodingScheme.Value = (sbyte)((Int32)ieValue);
            status->EpsPuschModulationCodingScheme.State = 2;
        }
        else
        {
            status->EpsPuschModulationCodingScheme.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Single-slot uplink counterpart of updateEpsPdschModulation: a null clears the slot, and any
    /// value is narrowed to sbyte with State = 2.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsPuschModulation(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsPuschModulation ie = (NORRIRA.InformationElement.EpsPuschModulation)_ie;

        Nullable<Int32> ieValue;

        ieValue = ie.ToInt32();

        if (ieValue.HasValue)
        {
            status->EpsPuschModulation.Value = (sbyte)((Int32)ieValue);
            status->EpsPuschModulation.State = 2;
        }
        else
        {
            status->EpsPuschModulation.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }
    /// <summary>
    /// Fills one 32-entry distribution from key 0 and, for an element in context, raises its Size
    /// to at least 32; unlike the downlink, there is no second list.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsPuschModulationCodingSchemeDistribution(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
    {
        var ss = &status->EpsPuschModulationCodingSchemeDistribution;

        putMcsDistribution(ie, ss, 0, 0);

        if (ie.InContext)
        {
            if (32 > ss->Size)
            {
                ss->Resize(32);
            }
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Same rule as the RLC throughput updaters: in context and valid stores megabits per second as
    /// float, and anything else clears the slot.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsPdcpTotalThroughputDownlink(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsPdcpTotalThroughputDownlink ie = (NORRIRA.InformationElement.EpsPdcpTotalThroughputDownlink)_ie;

        if (ie.InContext)
        {
            Throughput ieValue = ie.Value;

            if (ieValue.IsValid)
            {
                status->EpsPdcpTotalThroughputDownlink.Put((float)ieValue.ToDouble(Unit.MegabitPerSecond));
            }
            else
            {
                status->EpsPdcpTotalThroughputDownlink.Uninitialize();
            }
        }
        else
        {
            status->EpsPdcpTotalThroughputDownlink.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Uplink PDCP counterpart, with the same unit and the same clearing rule.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsPdcpTotalThroughputUplink(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsPdcpTotalThroughputUplink ie = (NORRIRA.InformationElement.EpsPdcpTotalThroughputUplink)_ie;

        if (ie.InContext)
        {
            Throughput ieValue = ie.Value;

            if (ieValue.IsValid)
            {
                status->EpsPdcpTotalThroughputUplink.Put((float)ieValue.ToDouble(Unit.MegabitPerSecond));
            }
            else
            {
                status->EpsPdcpTotalThroughputUplink.Uninitialize();
            }
        }
        else
        {
            status->EpsPdcpTotalThroughputUplink.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }


    /// <summary>
    /// Transmission mode goes through putByteValue, so an element with no value marks the slot
    /// absent without a separate context check.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsTransmissionMode(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
    {
        putByteValue(ie, (&status->EpsTransmissionMode));

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Same byte path as the transmission mode, writing EpsTransmissionScheme.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsTransmissionScheme(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
    {
        putByteValue(ie, (&status->EpsTransmissionScheme));

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Reads two error rates in percent, index 0 into _1 and index 1 into _2. Each slot is set or
    /// cleared on its own, and the double is narrowed to float, so a rate of 12.5 is stored as
    /// 12.5f.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsMacBlockErrorRateDownLink(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsMacBlockErrorRateDownlink ie = (NORRIRA.InformationElement.EpsMacBlockErrorRateDownlink)_ie;
        Nullable<Double> ieValue;

        ieValue = ie.ToDouble(0, Unit.Percent);

        if (ieValue.HasValue)
        {
            status->EpsMacBlockErrorRateDownlink_1.Value = (float)((Double)ieValue);
            status->EpsMacBlockErrorRateDownlink_1.State = 2;
        }
        else
        {
            status->EpsMacBlockErrorRateDownlink_1.Uninitialize();
        }

        ieValue = ie.ToDouble(1, Unit.Percent);

        if (ieValue.HasValue)
        {
            status->EpsMacBlockErrorRateDownlink_2.Value = (float)((Double)ieValue);
            status->EpsMacBlockErrorRateDownlink_2.State = 2;
        }
        else
        {
            status->EpsMacBlockErrorRateDownlink_2.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }
    
    /// <summary>
    /// Stores the initial RACH power as float with State = 2 when in context; out of context clears
    /// the slot.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsRachInitialTxPower(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsRachInitialTxPower ie = (NORRIRA.InformationElement.EpsRachInitialTxPower)_ie;
        
        if (ie.InContext)
        {
            status->EpsRachInitialTxPower.Value = (float) ie.Value;
            status->EpsRachInitialTxPower.State = 2;
        }
        else
        {
            status->EpsRachInitialTxPower.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Same pattern as the initial power, writing the current RACH power as float.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsRachCurrentTxPower(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsRachCurrentTxPower ie = (NORRIRA.InformationElement.EpsRachCurrentTxPower)_ie;
        
        if (ie.InContext)
        {
            status->EpsRachCurrentTxPower.Value = (float) ie.Value;
            status->EpsRachCurrentTxPower.State = 2;
        }
        else
        {
            status->EpsRachCurrentTxPower.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    
    /// <summary>
    /// The transmit count is narrowed to short before it is stored, so values outside the short
    /// range do not fit the slot.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsRachNumberOfTransmits(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsRachNumberOfTransmits ie = (NORRIRA.InformationElement.EpsRachNumberOfTransmits)_ie;
        
        if (ie.InContext)
        {
            status->EpsRachNumberOfTransmits.Value = (short) ie.Value;
            status->EpsRachNumberOfTransmits.State = 2;
        }
        else
        {
            status->EpsRachNumberOfTransmits.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Preamble limit, narrowed to short and flagged with State = 2; out of context clears it.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsRachMaxPreambles(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsRachMaxPreambles ie = (NORRIRA.InformationElement.EpsRachMaxPreambles)_ie;
        
        if (ie.InContext)
        {
            status->EpsRachMaxPreambles.Value = (short) ie.Value;
            status->EpsRachMaxPreambles.State = 2;
        }
        else
        {
            status->EpsRachMaxPreambles.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }
    
    /// <summary>
    /// Latency, narrowed to short like the other RACH counts, and cleared when the element is out
    /// of context.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsRachLatency(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsRachLatency ie = (NORRIRA.InformationElement.EpsRachLatency)_ie;
        
        if (ie.InContext)
        {
            status->EpsRachLatency.Value = (short) ie.Value;
            status->EpsRachLatency.State = 2;
        }
        else
        {
            status->EpsRachLatency.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Downlink resource block count narrowed to byte, so values above 255 do not fit the slot.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsPdschResourceBlocks(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsPdschResourceBlocks ie = (NORRIRA.InformationElement.EpsPdschResourceBlocks) _ie;

        if (ie.InContext)
        {
            status->EpsPdschResourceBlocks.Value = (byte) ie.Value;
            status->EpsPdschResourceBlocks.State = 2;
        }
        else
        {
            status->EpsPdschResourceBlocks.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }
    /// <summary>
    /// Uplink resource block count, with the same byte narrowing and clearing rule as the downlink.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsPuschResourceBlocks(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsPuschResourceBlocks ie = (NORRIRA.InformationElement.EpsPuschResourceBlocks)_ie;

        if (ie.InContext)
        {
            status->EpsPuschResourceBlocks.Value = (byte)ie.Value;
            status->EpsPuschResourceBlocks.State = 2;
        }
        else
        {
            status->EpsPuschResourceBlocks.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// The uplink percentage is stored as float with State = 2 when in context and cleared
    /// otherwise.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsPuschResourceBlocksPercentage(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement _ie, norrira.lte.decoder.MainStatus* status)
    {
        NORRIRA.InformationElement.EpsPuschResourceBlocksPercentage ie = (NORRIRA.InformationElement.EpsPuschResourceBlocksPercentage)_ie;

        if (ie.InContext)
        {
            status->EpsPuschResourceBlocksPercentage.Value = (float)ie.Value;
            status->EpsPuschResourceBlocksPercentage.State = 2;
        }
        else
        {
            status->EpsPuschResourceBlocksPercentage.Uninitialize();
        }

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// Reads symbol usage in percent, starting at key 0, into the four-entry list described at
    /// putOfdmSymbolUsage.
    /// </summary>
    internal unsafe static empslutil.StatusUpdaterReturnValue* updateEpsPdcchOfdmSymbolUsage(empslutil.StatusUpdaterReturnValue* l
        , NORRIRA.Domain.Refinement.InformationElement ie, norrira.lte.decoder.MainStatus* status)
    {
        putOfdmSymbolUsage(ie, (&status->EpsPdcchOfdmSymbolUsage), 0, Unit.Percent);

        *(sbyte*)l = 0;
        *((sbyte*)l + 1) = 1;

        return l;
    }

    /// <summary>
    /// The usage is the float list at 15720 (ca): four entries of 8 bytes, one per symbol count,
    /// then the count at 32 and the flag at 36.
    /// </summary>
    internal unsafe static void putOfdmSymbolUsage(NORRIRA.Domain.Refinement.InformationElement ie, byte* usage, int firstKey, Unit unit)
    {
        // The entry count 4 passed to putSlotList must stay in step with the four 8-byte entries
        // described in the summary.
        putSlotList(ie, usage, 4, firstKey, unit, true, false);
    }
}
