using System;
using System.Runtime.InteropServices;
using NORRIRA.Empsl.Runtime;
using empslutil;
using norrira.lte.decoder;
using Xunit;

// The status updater as the host drives it (construct, identity, UpdateLteEmpslStatus per message,
// clean-up, destroy), and the live-reporting window each update passes through.
public unsafe class StatusUpdaterTests
{
    private static LteEmpslStatus* NewStatus()
    {
        return Module1.ConstructLteEmpslStatus((LteEmpslStatus*)Marshal.AllocHGlobal(sizeof(LteEmpslStatus)));
    }

    private static void Set(delegate*<LteStatusUpdater*, sbyte*, void> setter, LteStatusUpdater* updater, string text)
    {
        IntPtr chars = Marshal.StringToHGlobalAnsi(text);
        setter(updater, (sbyte*)chars);
        Marshal.FreeHGlobal(chars);
    }

    private static bool Update(LteStatusUpdater* updater, LteEmpslStatus* status, uint timeOfDayMs)
    {
        Log* log = HostLog.Create(timeOfDayMs, null);
        bool report = Module1.UpdateLteEmpslStatus(updater, status, log, null);
        HostLog.Free(log);
        return report;
    }

    private static string Chars(LteEmpslStatus* status, int offset, int countOffset)
    {
        return Marshal.PtrToStringAnsi((IntPtr)((byte*)status + offset), *(int*)((byte*)status + offset + countOffset));
    }

    [Fact]
    public void IdentityFillsEmptyMobileIdFieldsThroughAnUpdate()
    {
        LteEmpslStatus* status = NewStatus();
        // The status already holds an IMSI (16 chars at 336, count at +16, flag at +20).
        byte* imsi = (byte*)status + 336;
        imsi[0] = (byte)'1';
        *(int*)(imsi + 16) = 1;
        imsi[20] = 0;
        LteStatusUpdater updater;
        Module1.ConstructLteStatusUpdater(&updater, null);
        Set(&Module1.SetHardware, &updater, "Handset-0123456789-0123456789-0123456789");
        Set(&Module1.SetName, &updater, "Drive test phone");
        Set(&Module1.SetImsi, &updater, "262019876543210");
        Set(&Module1.SetSecondaryName, &updater, "Probe 2");

        Assert.True(Update(&updater, status, 1000));
        // Hardware: 33 chars at 0 (cut to 33), name: 255 at 72, secondary: 19 at 44; all changed
        // (flag 2).
        Assert.Equal("Handset-0123456789-0123456789-012", Chars(status, 0, 36));
        Assert.Equal(2, *((byte*)status + 40));
        Assert.Equal("Drive test phone", Chars(status, 72, 256));
        Assert.Equal("Probe 2", Chars(status, 44, 20));
        Assert.Equal(2, *((byte*)status + 68));
        Assert.Equal(1, *((byte*)status + 360));
        Assert.Equal("1", Chars(status, 336, 16));
        Assert.Equal(0, imsi[20]);
        // Nothing left to fill: the next message reports nothing.
        Assert.False(Update(&updater, status, 1100));

        Module1.CleanUpLteStatusUpdater(&updater);
        Module1.DestroyLteStatusUpdater(&updater);
        Marshal.FreeHGlobal((IntPtr)status);
    }

    [Fact]
    public void LiveReportingWindowOf500Ms()
    {
        LteEmpslStatus* status = NewStatus();
        LteStatusUpdater updater;
        Module1.ConstructLteStatusUpdater(&updater, null);
        Set(&Module1.SetName, &updater, "Phone");
        LiveReportingChecker* checker = (LiveReportingChecker*)(*(int*)&updater + 12);
        StatusUpdaterReturnValue value;
        byte* bytes = (byte*)&value;

        // First changed message of the window (an identity: first byte) reports.
        Assert.True(Update(&updater, status, 1000));
        bytes[0] = 0; bytes[1] = 1;
        Assert.False(Module1.ShouldReport(checker, 1200, &value));
        bytes[0] = 1; bytes[1] = 0;
        Assert.True(Module1.ShouldReport(checker, 1300, &value));
        // Next window (start moves to 1500): the second byte reports again.
        bytes[0] = 0; bytes[1] = 1;
        Assert.True(Module1.ShouldReport(checker, 1600, &value));
        Assert.False(Module1.ShouldReport(checker, 1700, &value));
        // Clean-up restarts the window and leaves it on and the updater usable.
        Module1.CleanUpLteStatusUpdater(&updater);
        Assert.True(Module1.ShouldReport(checker, 1800, &value));
        Assert.False(Module1.ShouldReport(checker, 1900, &value));

        Module1.DestroyLteStatusUpdater(&updater);
        Marshal.FreeHGlobal((IntPtr)status);
    }
}
