// The host's part: builds the status record, the status updater and the event generator, gives
// the updater the device's identity, feeds both the messages of a file one by one, prints the
// events raised and, at each report, the status values that changed (read through the program's
// own readers, as the host's views do) before committing the changes. The updater reports the
// first message that changes something in each 500 ms window; later ones in that window report
// only on a changed value (the first result byte), so the other changes wait for the next
// report. At the end it destroys both and prints the mobile identity the status holds.
//
//     Example [--scanner] <message file> [<cell file>]
//
// One message per line: "<time of day in ms> Name=value ...", where Name is an information
// element and value is "v[,v...][ Unit]" or "invalid" (a word without '=' continues the value
// before it, a blank separates values like a comma, and only a unit's name is a unit). Blank
// lines and lines starting with # are skipped. The cell file defaults to
// cells.txt beside the message file. --scanner marks the device as a scanner and also prints the
// scan values (ScanStatus readers) at each report.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using NORRIRA.Decoder.Framework.MessageIdentification;
using NORRIRA.Domain.Refinement;
using NORRIRA.Empsl.Runtime;
using NORRIRA.IdentityRepository;
using norrira.lte.decoder;

internal static unsafe class Program
{
    private const string Hardware = "Handset-01";
    private const string Name = "Drive test phone";
    private const string Imsi = "262019876543210";
    private const string SecondaryName = "Probe 2";

    private static MainStatus* main;
    private static ScanStatus* scan;
    private static readonly byte* result = (byte*)Marshal.AllocHGlobal(16);

    /// <summary>
    /// One value of the host's view: a reader of the program that fills result, the kind of value
    /// it fills (b = sbyte, s = ushort, f = float, i = int, d = double, each followed by its flag),
    /// and the first index for a list (0, or 1 for the 1-based scan readers; -1 = one value).
    /// </summary>
    private sealed class Row
    {
        public readonly string Label; public readonly char Kind; public readonly int First; public readonly Func<uint, IntPtr> Read;
        public Row(string label, char kind, int first, Func<uint, IntPtr> read) { Label = label; Kind = kind; First = first; Read = read; }
    }

    // The readers of the slots that the handlers of the sample elements write (MainStatus).
    private static readonly Row[] MainRows =
    {
        new Row("PSS peak positions", 's', 0, i => (IntPtr)Module1.GetPssPeakPosition(main, (aw*)result, i)),        // EpsPssPeakPosition
        new Row("PSS peak powers (dB)", 'f', 0, i => (IntPtr)Module1.GetPssPeakPower(main, (al*)result, i)),      // EpsPssPeakPower
        new Row("SSS detected cells", 'b', -1, i => (IntPtr)Module1.GetSssDetectedCellCount(main, (ak*)result)),         // EpsSssDetectedCellEarfcn
        new Row("SSS EARFCNs", 's', 0, i => (IntPtr)Module1.GetSssDetectedCellEarfcn(main, (aw*)result, i)),               // EpsSssDetectedCellEarfcn
        new Row("SSS cell identities", 's', 0, i => (IntPtr)Module1.GetSssDetectedCellIdentity(main, (aw*)result, i)),       // EpsSssDetectedCellIdentity
        new Row("SSS powers (dB)", 'f', 0, i => (IntPtr)Module1.GetSssDetectedCellPower(main, (al*)result, i)),           // EpsSssDetectedCellPower
        new Row("PDSCH MCS distribution cw0", 's', 0, i => (IntPtr)Module1.GetPdschModulationCodingSchemeDistribution(main, (aw*)result, 0, i)), // EpsPdschModulationCodingSchemeDistribution
        new Row("PDSCH MCS distribution cw1", 's', 0, i => (IntPtr)Module1.GetPdschModulationCodingSchemeDistribution(main, (aw*)result, 1, i)),
        new Row("PDSCH QPSK/16QAM/64QAM cw0", 's', 0, i => (IntPtr)Module1.GetPdschModulationDistribution(main, (aw*)result, 0, i)), // EpsPdschModulationDistribution
        new Row("PDSCH QPSK/16QAM/64QAM cw1", 's', 0, i => (IntPtr)Module1.GetPdschModulationDistribution(main, (aw*)result, 1, i)),
        new Row("GERAN ARFCNs", 'i', 0, i => (IntPtr)Module1.GetGeranArfcn(main, (az*)result, i)),              // EpsCellGeranArfcn
    };

    // The ScanStatus readers (scanner mode); the RSSI rows are added per channel of the cell file.
    private static readonly List<Row> ScanRows = new List<Row>
    {
        new Row("spectrum levels", 's', -1, i => (IntPtr)Module1.GetSpectrumLevelCount(scan, (aw*)result)),                  // EpsSpectrumScanSignalStrength
        new Row("spectrum levels (dBuV)", 'f', 1, i => (IntPtr)Module1.GetSpectrumLevel(scan, (al*)result, i)),
        new Row("spectrum frequencies (kHz)", 'd', 1, i => (IntPtr)Module1.GetSpectrumFrequency(scan, (at*)result, i)),     // EpsSpectrumScanFrequencies
        new Row("enhanced power scan points", 's', -1, i => (IntPtr)Module1.GetEnhancedPowerCount(scan, (aw*)result)),       // EpsEnhancedPowerScan
        new Row("enhanced power scan (dBm)", 'f', 1, i => (IntPtr)Module1.GetEnhancedPowerValue(scan, (al*)result, i)),
        new Row("enhanced power scan frequencies (kHz)", 'f', 1, i => (IntPtr)Module1.GetEnhancedPowerFrequency(scan, (al*)result, i)),
        new Row("pilot-scan cells", 's', -1, i => (IntPtr)Module1.GetPilotScanCellCount(scan, (aw*)result)),                 // the pilot scan (EpsMimoScannedNoOfTransmitAntennas)
    };

    private static readonly HashSet<string> shown = new HashSet<string>();

    private static int Main(string[] args)
    {
        bool scanner = args.Length > 0 && args[0] == "--scanner";
        string[] files = args.Skip(scanner ? 1 : 0).ToArray();
        if (files.Length < 1 || files.Length > 2)
        {
            Console.Error.WriteLine("usage: Example [--scanner] <message file> [<cell file>]");
            return 2;
        }
        string[] lines = File.ReadAllLines(files[0]);
        string cellFile = files.Length > 1 ? files[1] : Path.Combine(Path.GetDirectoryName(Path.GetFullPath(files[0])), "cells.txt");

        LteEmpslStatus* status = Module1.ConstructLteEmpslStatus((LteEmpslStatus*)Marshal.AllocHGlobal(sizeof(LteEmpslStatus)));
        main = (MainStatus*)((byte*)status + 5376);
        scan = (ScanStatus*)((byte*)status + 24512);
        LteCellFileHandler* cells = LteCellFileHandler.Load(cellFile);
        EventSink* sink = EventSink.Create();
        LteStatusUpdater updater;
        Module1.ConstructLteStatusUpdater(&updater, cells);
        LteEventGenerator* generator = (LteEventGenerator*)Marshal.AllocHGlobal(4);
        Module1.ConstructLteEventGenerator(generator);
        Set(&Module1.SetHardware, &updater, Hardware);
        Set(&Module1.SetName, &updater, Name);
        Set(&Module1.SetImsi, &updater, Imsi);
        Set(&Module1.SetSecondaryName, &updater, SecondaryName);

        // The log file starts.
        Module1.ResetLteEmpslStatus(status);
        Module1.ResetLteEventGenerator(generator);
        if (scanner)
            Module1.SetIsScanner(status, true);
        foreach (ushort earfcn in LteCellFileHandler.GetCells(cells).Select(c => c.Earfcn).Distinct())
            ScanRows.Add(new Row("RSSI of EARFCN " + earfcn, 'f', -1, i => { ScanTicket t; return (IntPtr)Module1.GetRssiScanValue(scan, (al*)result, *Module1.InitScanTicketByChannel(&t, earfcn)); }));

        bool reported = false;
        for (int n = 0; n < lines.Length; n++)
        {
            string[] words = lines[n].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
                continue;
            uint timeOfDayMs = uint.Parse(words[0]);
            ComposerGroupContainer elements = new ComposerGroupContainer();
            foreach (string word in Pairs(words))
            {
                int eq = word.IndexOf('=');
                InformationElementIdentity identity = null;
                InformationElement element = eq > 0 ? CreateElement(word.Substring(0, eq), word.Substring(eq + 1), out identity) : null;
                if (element == null)
                {
                    Console.Error.WriteLine("{0}:{1}: cannot make an element of '{2}'", files[0], n + 1, word);
                    return 1;
                }
                elements.Add(identity, element);
            }
            Log* log = HostLog.Create(timeOfDayMs, elements);
            int seen = EventSink.GetEvents(sink).Count;
            bool report = Module1.UpdateLteEmpslStatus(&updater, status, log, sink);
            // The host's time-and-position part gives the status the message's time of day (the
            // int at +88 of TimePosStatus, flag 2 at +92: present, changed); the events carry it.
            byte* timePos = (byte*)status + 368;
            *(uint*)(timePos + 88) = timeOfDayMs;
            timePos[92] = 2;
            Module1.InitializeLteEventGenerator(generator, main, scan, (norrira.decoder.TimePosStatus*)timePos, log, cells, sink);
            HostLog.Free(log);
            Console.WriteLine("{0,10} ms  {1}", timeOfDayMs, report ? "report" : "-");
            List<EventSink.Event> events = EventSink.GetEvents(sink);
            for (int e = seen; e < events.Count; e++)
                Console.WriteLine("               event {0}", events[e]);
            if (report)
            {
                foreach (Row row in MainRows)
                    Print(row, false);
                if (scanner) // the first report also shows the scan rows that read absent
                    foreach (Row row in ScanRows)
                        Print(row, !reported);
                reported = true;
                Module1.ClearLteEmpslStatusChanges(status);
            }
        }

        Module1.DestroyLteEventGenerator(generator);
        Marshal.FreeHGlobal((IntPtr)generator);
        Module1.CleanUpLteStatusUpdater(&updater);
        Module1.DestroyLteStatusUpdater(&updater);

        // MobileIdStatus sits at the start of the record: 33 chars at 0 (count +36, flag +40),
        // 19 at 44 (+20, +24), 255 at 72 (+256, +260) and 16 at 336 (+16, +20).
        Console.WriteLine("MobileIdStatus:");
        PrintText(status, "hardware", 0, 36, 40);
        PrintText(status, "secondary name", 44, 20, 24);
        PrintText(status, "name", 72, 256, 260);
        PrintText(status, "IMSI", 336, 16, 20);

        EventSink.Destroy(sink);
        LteCellFileHandler.Destroy(cells);
        Marshal.FreeHGlobal((IntPtr)status);
        return 0;
    }

    /// <summary>The "Name=value" words of a message; a word without '=' continues the value before it.</summary>
    private static IEnumerable<string> Pairs(string[] words)
    {
        List<string> pairs = new List<string>();
        foreach (string word in words.Skip(1))
            if (word.IndexOf('=') > 0 || pairs.Count == 0)
                pairs.Add(word);
            else
                pairs[pairs.Count - 1] += " " + word;
        return pairs;
    }

    /// <summary>
    /// Makes the element with the host framework's factory; its identity is the static field of
    /// the same name in the identity repository. Null when either does not know the name or the
    /// factory cannot build the value.
    /// </summary>
    private static InformationElement CreateElement(string name, string value, out InformationElementIdentity identity)
    {
        identity = typeof(InformationElementIdentity).GetField(name)?.GetValue(null) as InformationElementIdentity;
        try { return identity == null ? null : InformationElement.Create(name, value); }
        catch (Exception e) { Console.Error.WriteLine(e.Message); return null; }
    }

    /// <summary>
    /// Prints a row when its reader says changed (flag bit 2), or, with all, whatever it reads; a
    /// row shown before that now reads absent (flag bit 4: invalidated) is printed as absent. A
    /// list row reads its entries until the reader returns absent; its flag is its first entry's.
    /// </summary>
    private static void Print(Row row, bool all)
    {
        uint first = (uint)Math.Max(row.First, 0);
        List<string> values = new List<string> { Read(row.Kind, (byte*)row.Read(first), out byte flag) };
        bool present = (flag & 4) == 0;
        for (uint i = first + 1; present && row.First >= 0; i++)
        {
            string next = Read(row.Kind, (byte*)row.Read(i), out byte entryFlag);
            if ((entryFlag & 4) != 0)
                break;
            values.Add(next);
        }
        if (present && ((flag & 2) != 0 || all))
            Console.WriteLine("               {0} = {1}", row.Label, string.Join(" ", values));
        else if (!present && (shown.Contains(row.Label) || all))
            Console.WriteLine("               {0} absent", row.Label);
        if (present)
            shown.Add(row.Label);
        else
            shown.Remove(row.Label);
    }

    private static string Read(char kind, byte* r, out byte flag)
    {
        switch (kind)
        {
            case 'b': flag = r[1]; return (*(sbyte*)r).ToString();
            case 's': flag = r[2]; return (*(ushort*)r).ToString();
            case 'i': flag = r[4]; return (*(int*)r).ToString();
            case 'f': flag = r[4]; return (*(float*)r).ToString("0.###", CultureInfo.InvariantCulture);
            default: flag = r[8]; return (*(double*)r).ToString("0.###", CultureInfo.InvariantCulture);
        }
    }

    private static void Set(delegate*<LteStatusUpdater*, sbyte*, void> setter, LteStatusUpdater* updater, string text)
    {
        IntPtr chars = Marshal.StringToHGlobalAnsi(text);
        setter(updater, (sbyte*)chars);
        Marshal.FreeHGlobal(chars);
    }

    private static void PrintText(LteEmpslStatus* status, string field, int offset, int countOffset, int flagOffset)
    {
        byte* chars = (byte*)status + offset;
        if ((chars[flagOffset] & 4) != 0)
            Console.WriteLine("  {0,-15} absent", field);
        else
            Console.WriteLine("  {0,-15} \"{1}\"", field, Marshal.PtrToStringAnsi((IntPtr)chars, *(int*)(chars + countOffset)));
    }
}
