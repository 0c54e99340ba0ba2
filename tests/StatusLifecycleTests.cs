using System;
using System.Runtime.InteropServices;
using NORRIRA.Empsl.Runtime;
using norrira.lte.decoder;
using Xunit;

// Reset for a new log file, commit after a report, scanner mode.
public unsafe class StatusLifecycleTests
{
    // LteEmpslStatus: MainStatus at 5376, ScanStatus at 24512.
    private const int Main = 5376, Scan = 24512;

    private static int Size => Scan + sizeof(ScanStatus);

    // A zeroed record after one reset and one commit: the value slots that ResetMainStatus resets
    // are absent (flag 4); the blocks it does not reset (the PSS/SSS lists, MCS distributions and
    // neighbour records among them) keep value 0 with flag 0; the scan slots stay 6 because scanner
    // mode is off.
    private static LteEmpslStatus* NewStatus()
    {
        byte* s = (byte*)Marshal.AllocHGlobal(Size);
        for (int i = 0; i < Size; i++) s[i] = 0;
        Module1.ResetLteEmpslStatus((LteEmpslStatus*)s);
        Module1.ClearLteEmpslStatusChanges((LteEmpslStatus*)s);
        return (LteEmpslStatus*)s;
    }

    [Fact]
    public void SetValueIsCommittedThenResetToAbsent()
    {
        LteEmpslStatus* st = NewStatus();
        byte* s = (byte*)st;
        MainStatus* main = (MainStatus*)(s + Main);
        ak r;
        // The count of the NAS list at MainStatus+12248 (flag at +12252), which aib reads.
        Assert.True(Module1.SetUInt32Value((am*)(s + Main + 12248), 3));
        Module1.aib(main, &r);
        Assert.Equal(new byte[] { 3, 2 }, new[] { ((byte*)&r)[0], ((byte*)&r)[1] });
        Module1.ClearLteEmpslStatusChanges(st);
        Module1.aib(main, &r);
        Assert.Equal(new byte[] { 3, 0 }, new[] { ((byte*)&r)[0], ((byte*)&r)[1] });
        // The pilot scan's flagged list (ScanStatus+51680, count +24, flag +28) holds data too.
        *(int*)(s + Scan + 51680 + 24) = 1;
        s[Scan + 51680 + 28] = 2;
        // The PDSCH MCS of codeword 1 (MainStatus+134, flag +135), which CommitMainStatus commits.
        s[Main + 135] = 0;

        Module1.ResetLteEmpslStatus(st);

        Assert.Equal(6, s[Main + 12252]);
        Module1.aib(main, &r);
        Assert.Equal(new byte[] { 0, 4 }, new[] { ((byte*)&r)[0], ((byte*)&r)[1] });
        Assert.Equal(0, *(int*)(s + Scan + 51680 + 24));
        Assert.Equal(6, s[Scan + 51680 + 28]);
        Assert.Equal(6, s[Main + 135]);
        Marshal.FreeHGlobal((IntPtr)s);
    }

    [Fact]
    public void ValueMarkedToExpireIsInvalidatedAtCommit()
    {
        LteEmpslStatus* st = NewStatus();
        byte* s = (byte*)st;
        // MacStatus at MainStatus+11952: a short at +20 with its flag at +22.
        byte* mac = s + Main + 11952;
        *(short*)(mac + 20) = 7;
        mac[22] = 2 | 8;
        // NasStatus at MainStatus+12000: the 28-byte list at +1956, count +20, flags +24.
        byte* list = s + Main + 12000 + 1956;
        *(int*)(list + 20) = 2;
        list[24] = 2 | 8;

        Module1.ClearLteEmpslStatusChanges(st);

        Assert.Equal(4, mac[22]);
        Assert.Equal(0, *(int*)(list + 20));
        Assert.Equal(6, list[24]);
        Marshal.FreeHGlobal((IntPtr)s);
    }

    [Fact]
    public void ScanChangesAreCommittedOnlyInScannerMode()
    {
        LteEmpslStatus* st = NewStatus();
        byte* s = (byte*)st;
        // The first byte value of the RSSI scan, flag at ScanStatus+1, marked changed.
        s[Scan + 1] = 2;
        Module1.ClearLteEmpslStatusChanges(st);
        Assert.Equal(2, s[Scan + 1]);

        Module1.SetIsScanner(st, true);
        Module1.ClearLteEmpslStatusChanges(st);

        Assert.Equal(0, s[Scan + 1]);
        Marshal.FreeHGlobal((IntPtr)s);
    }
}
