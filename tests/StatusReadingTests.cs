using System.Linq;
using System.Runtime.InteropServices;
using NORRIRA.Empsl.Runtime;
using norrira.lte.decoder;
using Xunit;

namespace LteDecoder.Tests
{
    public unsafe class StatusReadingTests
    {
        static byte* Alloc(int size)
        {
            byte* p = (byte*)Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++) p[i] = 0;
            return p;
        }

        // A MainStatus reader gives value + flag, and 0 with flag 4 out of range or absent.
        [Fact]
        public void MainStatusReaderReturnsValueAndFlagOrAbsent()
        {
            byte* s = Alloc(19136);
            byte* r = stackalloc byte[8];
            try
            {
                *(int*)(s + 14896) = 2;            // count of the eight-slot list at 14864
                s[14900] = 2;                      // present, changed
                *(short*)(s + 14864 + 4) = 77;     // slot 1
                Module1.amy((MainStatus*)s, (au*)r, 1);
                Assert.Equal(77, *(short*)r); Assert.Equal(2, r[2]);
                Module1.amy((MainStatus*)s, (au*)r, 2);
                Assert.Equal(0, *(short*)r); Assert.Equal(4, r[2]);
                s[14900] = 6;                      // absent
                Module1.amy((MainStatus*)s, (au*)r, 1);
                Assert.Equal(0, *(short*)r); Assert.Equal(4, r[2]);
            }
            finally { Marshal.FreeHGlobal((System.IntPtr)s); }
        }

        // Scan values are read by ticket; an unknown ticket or an absent value reads as absent.
        [Fact]
        public void ScanValueIsReadByTicket()
        {
            byte* scan = Alloc(74888);
            byte* r = stackalloc byte[8];
            ScanTicket t;
            try
            {
                byte* items = scan + 4;
                *(int*)(items + 24000) = 2;        // two RSSI entries, list flags 0
                *(ushort*)items = 1850; *(float*)(items + 4) = -75.5f; items[8] = 2;
                *(ushort*)(items + 24) = 300; *(float*)(items + 28) = -90f; items[32] = 4;
                Module1.InitScanTicketByChannel(&t, 1850);
                Module1.GetRssiScanValue((ScanStatus*)scan, (al*)r, t);
                Assert.Equal(-75.5f, *(float*)r); Assert.Equal(2, r[4]);
                Module1.InitScanTicketByChannel(&t, 300);
                Module1.GetRssiScanValue((ScanStatus*)scan, (al*)r, t);
                Assert.Equal(0f, *(float*)r); Assert.Equal(4, r[4]);
                Module1.InitScanTicketByChannel(&t, 999);
                Module1.GetRssiScanValue((ScanStatus*)scan, (al*)r, t);
                Assert.Equal(0f, *(float*)r); Assert.Equal(4, r[4]);
            }
            finally { Marshal.FreeHGlobal((System.IntPtr)scan); }
        }

        // A cell is found by ticket in the serving list or, through the order bytes, in the
        // best-cell table; an index past the counts reads as absent.
        [Fact]
        public void CellLookupByTicket()
        {
            byte* c = Alloc(sizeof(CellStatus));
            byte* r = stackalloc byte[8];
            CellTicket t;
            try
            {
                Module1.ConstructCellStatus((CellStatus*)c);
                *(int*)(c + 440) = 1; c[444] = 0;  // one serving cell
                *(int*)(c + 9788) = 2; c[9792] = 0; // two best cells
                c[9878] = 1; c[9879] = 0;          // best order: slot 1, then slot 0
                *(int*)(c + 52 + 16) = 1; c[52 + 20] = 0; *(float*)(c + 52) = -80f; c[52 + 4] = 0;
                *(int*)(c + 1404 + 512) = 2; c[1404 + 516] = 0;
                *(float*)(c + 1404) = -90f; c[1408] = 0;
                *(float*)(c + 1412) = -95f; c[1416] = 2;

                Module1.avt((CellStatus*)c, (al*)r, Module1.InitTicketOrder1(&t, 0));
                Assert.Equal(-80f, *(float*)r); Assert.Equal(0, r[4]);
                Module1.avt((CellStatus*)c, (al*)r, Module1.InitTicketOrder2(&t, 0));
                Assert.Equal(-95f, *(float*)r); Assert.Equal(2, r[4]);
                Module1.avt((CellStatus*)c, (al*)r, Module1.InitTicketOrder3(&t, 2));
                Assert.Equal(-90f, *(float*)r); Assert.Equal(0, r[4]);
                Module1.avt((CellStatus*)c, (al*)r, Module1.InitTicketOrder2(&t, 2));
                Assert.Equal(0f, *(float*)r); Assert.Equal(4, r[4]);
                Module1.avt((CellStatus*)c, (al*)r, Module1.InitTicketOrder1(&t, 1));
                Assert.Equal(0f, *(float*)r); Assert.Equal(4, r[4]);
            }
            finally { Marshal.FreeHGlobal((System.IntPtr)c); }
        }

        // The neighbour sorts are stable and order strongest first: GSM by RSSI through the
        // in-place (rotating) merges with a 1-byte buffer and through the buffered merges; WCDMA by
        // RSCP with absent ones last. With the small buffer, 73 indexes once led the rotating merge
        // into a run of 2 against an empty one, which swapped a byte outside its range (order[73]
        // among them).
        [Fact]
        public void NeighbourSortsOrderByRssiAndRscp()
        {
            byte* gsm = Alloc(sizeof(InterSystemGsmNeighborStatus));
            byte* buffer = Alloc(128);
            byte* order = stackalloc byte[74];
            int* temp = stackalloc int[2];
            try
            {
                for (int k = 0; k < 32; k++) ((sbyte*)gsm)[144 + k] = (sbyte)(-60 - (k * 7 % 13));
                *(int*)(gsm + 176) = 32;           // indexes 32..72 read the last slot
                var pred = default(CompareInterSystemGsmNeighborByRssi);
                *(int*)&pred = (int)gsm;
                byte[] input = Enumerable.Range(0, 73).Select(k => (byte)(k * 17 % 73)).ToArray();
                byte[] expected = input.OrderByDescending(k => ((sbyte*)gsm)[144 + (k < 32 ? k : 31)]).ToArray();
                foreach (int capacity in new[] { 1, 41 })
                {
                    for (int k = 0; k < 73; k++) order[k] = input[k];
                    order[73] = 0;                 // just past the range, and the strongest index
                    temp[0] = (int)buffer; temp[1] = capacity;
                    Module1.StableSortGsmNeighborsByRssi(order, order + 73, 73, (cv*)temp, pred);
                    Assert.Equal(expected, Enumerable.Range(0, 73).Select(k => order[k]).ToArray());
                    Assert.Equal(0, order[73]);
                }

                byte* wcdma = Alloc(sizeof(InterSystemWcdmaNeighborStatus));
                *(float*)(wcdma + 216) = -90f;
                *(float*)(wcdma + 224) = -70f; wcdma[228] = 4;
                *(float*)(wcdma + 232) = -80f;
                *(int*)(wcdma + 216 + 128) = 3;
                var rscp = default(CompareInterSystemWcdmaNeighborByRscp);
                *(int*)&rscp = (int)wcdma;
                order[0] = 0; order[1] = 1; order[2] = 2;
                Module1.StableSortWcdmaNeighborsByRscp(order, order + 3, 3, (cv*)temp, rscp);
                Assert.Equal(new byte[] { 2, 0, 1 }, new[] { order[0], order[1], order[2] });
                Marshal.FreeHGlobal((System.IntPtr)wcdma);
            }
            finally { Marshal.FreeHGlobal((System.IntPtr)gsm); Marshal.FreeHGlobal((System.IntPtr)buffer); }
        }
    }
}
