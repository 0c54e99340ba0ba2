// The host's part: builds the status record and the status updater, gives the updater the
// device's identity, feeds it the messages of a file one by one (reporting and committing the
// changes when the updater says so), ends it, and prints the mobile identity the status holds.
//
//     Example <message file>
//
// One message per line: "<time of day in ms> Identity=value ...". Blank lines and lines starting
// with # are skipped.
using System;
using System.IO;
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

    private static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: Example <message file>");
            return 2;
        }
        string[] lines = File.ReadAllLines(args[0]);

        LteEmpslStatus* status = Module1.ConstructLteEmpslStatus((LteEmpslStatus*)Marshal.AllocHGlobal(sizeof(LteEmpslStatus)));
        Module1.ResetLteEmpslStatus(status);
        LteCellFileHandler* cellFileHandler = (LteCellFileHandler*)Marshal.AllocHGlobal(sizeof(LteCellFileHandler));
        EventSink* eventSink = (EventSink*)Marshal.AllocHGlobal(sizeof(EventSink));
        LteStatusUpdater updater;
        Module1.ConstructLteStatusUpdater(&updater, cellFileHandler);
        Set(&Module1.SetHardware, &updater, Hardware);
        Set(&Module1.SetName, &updater, Name);
        Set(&Module1.SetImsi, &updater, Imsi);
        Set(&Module1.SetSecondaryName, &updater, SecondaryName);

        for (int n = 0; n < lines.Length; n++)
        {
            string[] words = lines[n].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
                continue;
            uint timeOfDayMs = uint.Parse(words[0]);
            ComposerGroupContainer elements = new ComposerGroupContainer();
            for (int w = 1; w < words.Length; w++)
            {
                int eq = words[w].IndexOf('=');
                InformationElementIdentity identity = null;
                InformationElement element = eq > 0 ? CreateElement(words[w].Substring(0, eq), words[w].Substring(eq + 1), out identity) : null;
                if (element == null)
                {
                    Console.Error.WriteLine("{0}:{1}: cannot make an element of '{2}'", args[0], n + 1, words[w]);
                    return 1;
                }
                elements.Add(identity, element);
            }
            Log* log = HostLog.Create(timeOfDayMs, elements);
            bool report = Module1.atz(&updater, status, log, eventSink);
            HostLog.Free(log);
            Console.WriteLine("{0,10} ms  {1}", timeOfDayMs, report ? "report" : "-");
            if (report)
                Module1.ClearLteEmpslStatusChanges(status);
        }

        Module1.CleanUpLteStatusUpdater(&updater);
        Module1.DestroyLteStatusUpdater(&updater);

        // MobileIdStatus sits at the start of the record: 33 chars at 0 (count +36, flag +40),
        // 19 at 44 (+20, +24), 255 at 72 (+256, +260) and 16 at 336 (+16, +20).
        Console.WriteLine("MobileIdStatus:");
        Print(status, "hardware", 0, 36, 40);
        Print(status, "secondary name", 44, 20, 24);
        Print(status, "name", 72, 256, 260);
        Print(status, "IMSI", 336, 16, 20);

        Marshal.FreeHGlobal((IntPtr)eventSink);
        Marshal.FreeHGlobal((IntPtr)cellFileHandler);
        Marshal.FreeHGlobal((IntPtr)status);
        return 0;
    }

    /// <summary>
    /// Makes the information element named by a message word, with its identity, or null when
    /// the name is unknown. So far only the elements whose identities the program names.
    /// </summary>
    private static InformationElement CreateElement(string name, string value, out InformationElementIdentity identity)
    {
        identity = null;
        byte number;
        if (!byte.TryParse(value, out number))
            return null;
        switch (name)
        {
            case "EmmCause":
                identity = new InformationElementIdentity(106510u);
                return new NORRIRA.InformationElement.EmmCause { InContext = true, Value = number };
            case "EmmServiceType":
                identity = new InformationElementIdentity(106512u);
                return new NORRIRA.InformationElement.EmmServiceType { InContext = true, Value = number };
            case "EmmCsFallbackResponse":
                identity = new InformationElementIdentity(106513u);
                return new NORRIRA.InformationElement.EmmCsFallbackResponse { InContext = true, Value = number };
        }
        return null;
    }

    private static void Set(delegate*<LteStatusUpdater*, sbyte*, void> setter, LteStatusUpdater* updater, string text)
    {
        IntPtr chars = Marshal.StringToHGlobalAnsi(text);
        setter(updater, (sbyte*)chars);
        Marshal.FreeHGlobal(chars);
    }

    private static void Print(LteEmpslStatus* status, string field, int offset, int countOffset, int flagOffset)
    {
        byte* chars = (byte*)status + offset;
        if ((chars[flagOffset] & 4) != 0)
            Console.WriteLine("  {0,-15} absent", field);
        else
            Console.WriteLine("  {0,-15} \"{1}\"", field, Marshal.PtrToStringAnsi((IntPtr)chars, *(int*)(chars + countOffset)));
    }
}
