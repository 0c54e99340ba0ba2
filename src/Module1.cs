/*
 * Declares pinned static progress fields and native entry points imported from example.dll,
 * alongside managed helpers that read and write native objects through raw byte offsets. Most
 * imports use ThisCall, so their first pointer argument is the object the native member acts on.
 * The ticket helpers store an order word at offset 0 and a cell index at offset 4. The teardown
 * helpers move between sub-objects by fixed offsets before calling FreeStringBufferStorage,
 * ReleaseString, TidyString and DestroyStreamBase, and AppendString grows a string with @new,
 * memmove and delete. The GSM status helpers set three counter-and-flag blocks and finish with
 * SortInterSystemGsmNeighborsByRssi; every pointer is cast to int before an offset is added, so
 * these layouts use 4-byte addresses.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these static value-type fields at one address for the
    /// lifetime of the application domain, so a pointer to one can be handed to native code and
    /// stays valid.
    /// </summary>
    [FixedAddressValueType]
    internal static int progressCounter;

    [FixedAddressValueType]
    internal static b.Progress.State progressState;

    [FixedAddressValueType]
    internal static bool progressFlag;

    [FixedAddressValueType]
    internal static b.Progress.State secondProgressState;

    [FixedAddressValueType]
    internal static int secondProgressCounter;

    [FixedAddressValueType]
    internal static b.Progress.State thirdProgressState;

    [FixedAddressValueType]
    internal static b.Progress.State fourthProgressState;

    /// <summary>
    /// ThisCall passes p0 as the object pointer of a native member, so p0 must point to a live
    /// object of that kind. SetLastError makes the marshaller save the native last-error code for
    /// Marshal.GetLastWin32Error, and SuppressUnmanagedCodeSecurity drops the security stack walk
    /// on each call; both recur on every later import that has DllImport.
    /// </summary>
    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static std.bb* WriteToStream(std.bb* p0, uint p1);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static sbyte* GetStringData(std.bd* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static sbyte* GetStringBuffer(std.bd* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static sbyte* GetStringPointer(std.bd* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void AssignRange(std.bd* p0, sbyte* p1, sbyte* p2, sbyte* p3);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static sbyte* GetStringText(std.bd* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void AssignText(std.bd* p0, sbyte* p1, sbyte* p2);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static sbyte Fill(std.be* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static std.bf* AssignPart(std.bf* p0, std.bd* p1, int p2);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static std.bd* CopyString(std.bd* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static sbyte Fill(std.be* p0, sbyte p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void* @new(uint p0, std.nothrow_t* p1);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static long Width(std.ios_base* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static long Width(std.ios_base* p0, long p1);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static int FindChar(std.bd* p0, sbyte p1);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static sbyte* GetExceptionMessage(std.bd* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static sbyte* GetParametrizedMessage(std.bd* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void ReleaseString(std.bd* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void ReleaseBuffer(std.bf* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static std.be* CopyStreamState(std.be* p0);

    /// <summary>
    /// The result is marshalled as one byte (U1) rather than the default four-byte Win32 BOOL, so
    /// the native side must return its bool in a single byte.
    /// </summary>
    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal extern static bool CheckStreamState();

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static int GetFlags(std.ios_base* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void FinishOutput(std.bb* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static std.bd* GetLocale(std.be* p0);

    /// <summary>
    /// p2 goes over as a single byte, the same U1 rule as the CheckStreamState and IsGood results.
    /// </summary>
    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void SetState(std.be* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static std.bb* Flush(std.bb* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static std.bb* GetTiedStream(std.be* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe extern static bool IsGood(std.ios_base* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static std.cr* AppendNumber(std.cr* p0, long p1);

    /// <summary>
    /// Takes wide-character strings, as the C runtime's _wassert does: p0 the failed expression
    /// text, p1 the source file name and p2 the line number.
    /// </summary>
    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void _wassert(char* p0, char* p1, uint p2);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static int SetFlags(std.ios_base* p0, int p1, int p2);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void RaiseOutOfRange(sbyte* p0);

    /// <summary>
    /// p2 is a byte count. AppendString passes the values of the length words, which do not include
    /// the terminating zero, so it writes that zero itself.
    /// </summary>
    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void* memmove(void* p0, void* p1, uint p2);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void RaiseLengthError(sbyte* p0);

    /// <summary>
    /// The size-only allocator. AppendString takes each grown buffer from it and later hands the
    /// old heap buffer to delete.
    /// </summary>
    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void* @new(uint p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static void RaiseBadAlloc();

    /// <summary>
    /// StdCall, unlike the Cdecl runtime imports around it; p0 is the object thrown and p1 the
    /// _s__ThrowInfo describing its type.
    /// </summary>
    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void DestroyStreamBase(std.be* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void DeleteArray(void* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void delete(void* p0);

    /// <summary>
    /// WriteToStream has uint, int, ushort and float overloads that differ only in the second
    /// parameter. C# chooses by the argument's static type, so an int literal binds here and a
    /// value must be cast to reach the uint or ushort form.
    /// </summary>
    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static std.bb* WriteToStream(std.bb* p0, int p1);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static long FindText(std.bd* p0, sbyte* p1, long p2);

    /// <summary>
    /// SetFlags, like Width and Fill, also has a form with a different argument count, so the
    /// number of arguments at the call site selects the native member.
    /// </summary>
    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static int SetFlags(std.ios_base* p0, int p1);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static tcl.BaseObjectContainer* GetLogContainer(NORRIRA.Empsl.Runtime.Log* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void OrphanAll(std._Container_base0* p0);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static std.bb* WriteToStream(std.bb* p0, ushort p1);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static std.bb* WriteToStream(std.bb* p0, float p1);

    [DllImport("example.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static std.cr* AppendLong(std.cr* p0, long p1);

    /// <summary>
    /// Reads the order word at offset 0, which the InitTicketOrder helpers set to 1, 2 or 3.
    /// </summary>
    internal unsafe static norrira.lte.decoder.CellTicket.SortOrder
    GetSortOrder(norrira.lte.decoder.CellTicket* l)
    {
        return *(norrira.lte.decoder.CellTicket.SortOrder*)l;
    }

    /// <summary>
    /// Reads the unsigned index at offset 4. A ticket set by InitTicketOrder2(t, 7) gives
    /// GetSortOrder 2 and GetCellIndex 7.
    /// </summary>
    internal unsafe static uint
    GetCellIndex(norrira.lte.decoder.CellTicket* l)
    {
        return *(uint*)((int)l + 4);
    }

    /// <summary>
    /// Writes only the first 8 bytes of l, order 1 followed by cellIndex, and returns l so the call
    /// can be used inline. Any other bytes of the ticket are left as they were.
    /// </summary>
    internal unsafe static norrira.lte.decoder.CellTicket*
    InitTicketOrder1(norrira.lte.decoder.CellTicket* l, uint cellIndex)
    {
        *(int*)l = 1;
        *(uint*)((int)l + 4) = cellIndex;
        return l;
    }

    internal unsafe static norrira.lte.decoder.CellTicket*
    InitTicketOrder2(norrira.lte.decoder.CellTicket* l, uint cellIndex)
    {
        *(int*)l = 2;
        *(uint*)((int)l + 4) = cellIndex;
        return l;
    }

    internal unsafe static norrira.lte.decoder.CellTicket*
    InitTicketOrder3(norrira.lte.decoder.CellTicket* l, uint cellIndex)
    {
        *(int*)l = 3;
        *(uint*)((int)l + 4) = cellIndex;
        return l;
    }

    /// <summary>
    /// Receives the outer object, but both later calls get the address 104 bytes in rather than l,
    /// and DestroyStreamBuffer counts its own offset from that address.
    /// </summary>
    internal unsafe static void
    DestroyStream(std.aq* l)
    {
        std.aq* o = (std.aq*)((int)l + 104/*0x68*/);
        // DestroyStreamBuffer runs while the base is still intact. DestroyStreamBase comes last, so
        // swapping the two would hand DestroyStreamBuffer an already destroyed base.
        DestroyStreamBuffer(o);
        DestroyStreamBase((std.be*)o);
        return;
    }

    /// <summary>
    /// The stream's own teardown, run on its base sub-object l. The string stream keeps its
    /// 68-byte string buffer 24 bytes into the object, after its two stream parts, so the buffer
    /// starts 80 bytes before l (104 - 24). FreeStringBufferStorage frees the buffer's storage and
    /// ReleaseString ends the buffer's base part.
    /// </summary>
    internal unsafe static void
    DestroyStreamBuffer(std.aq* l)
    {
        std.bc* buffer = (std.bc*)((int)l - 80/*0x50*/);
        FreeStringBufferStorage(buffer);
        // The same buffer address goes to both calls, with the storage freed first and
        // ReleaseString run afterwards.
        ReleaseString((std.bd*)buffer);
        return;
    }

    internal unsafe static void
    ReleaseContainer(NORRIRA.Empsl.Runtime.ar* l)
    {
        // l is handed to TidyString as a std.ap with arguments true and 0, so l must begin with
        // that layout.
        TidyString((std.ap*)l, true, 0u);
        return;
    }

    /// <summary>
    /// The 28-byte string keeps a 4-byte word in front of the std.ap layout (text or pointer at
    /// 0, length at 16, capacity at 20), so TidyString ends the string 4 bytes in, as it does for
    /// ReleaseContainer.
    /// </summary>
    internal unsafe static void
    ReleaseString(StandardLib.StdString* l)
    {
        TidyString((std.ap*)((int)l + 4), true, 0u);
        return;
    }

    /// <summary>
    /// Appends the text of _Right to l, both in the layout of ReleaseString. The text sits in the
    /// string itself while the capacity is below 16, else behind the pointer. When it no longer
    /// fits, a buffer of capacity (new length | 15) is taken, the old text and the appended text
    /// are copied into it, and only then is the old buffer freed, so l may be _Right.
    /// </summary>
    internal unsafe static void
    AppendString(StandardLib.StdString* l, StandardLib.StdString* _Right)
    {
        std.ap* o = (std.ap*)((int)l + 4);
        std.ap* r = (std.ap*)((int)_Right + 4);
        // count is the number of bytes appended. When it is 0 and the capacity is at least size,
        // nothing is copied; only the length and the terminator are rewritten.
        uint count = *(uint*)((int)r + 16);
        uint size = *(uint*)((int)o + 16);
        uint capacity = *(uint*)((int)o + 20);
        // from is l's current text. It remains readable until the delete below, so it can still be
        // copied out after a new buffer has been taken.
        sbyte* from = capacity < 16u ? (sbyte*)o : *(sbyte**)o;
        // Where _Right keeps its text depends only on _Right's own capacity, so a short string can
        // be appended to a long one and the reverse. When l is _Right, source and from are the
        // same address.
        sbyte* source = *(uint*)((int)r + 20) < 16u ? (sbyte*)r : *(sbyte**)r;
        sbyte* text = from;
        // Growth test. With size 10, count 9 and capacity 15, 15 < 19, so a new buffer is taken;
        // with capacity 31 the text would fit and the else branch would copy in place.
        if (capacity < size + count)
        {
            // Or-ing in 15 rounds up to one less than a multiple of 16 and never drops below size
            // + count: 19 | 15 = 31, and 32 | 15 = 47.
            uint newCapacity = (size + count) | 15u;
            // The extra byte holds the terminating zero written after the copies; a capacity of 31
            // asks for 32 bytes.
            text = (sbyte*)@new(newCapacity + 1u);
            // The old text goes to offset 0 and the appended text to offset size, which together
            // fill exactly the new length size + count.
            memmove(text, from, size);
            memmove((sbyte*)((int)text + (int)size), source, count);
            // Only a heap buffer is deleted. At a capacity below 16, from is the layout's own
            // bytes, which are overwritten by the new pointer instead.
            if (16u <= capacity)
            {
                delete(from);
            }
            *(int*)o = (int)text;
            *(uint*)((int)o + 20) = newCapacity;
        }
        else
        {
            // The text fits, so the appended bytes go straight after the current text. When l is
            // _Right, bytes 0 to size are copied to size to 2·size, two ranges that touch but do
            // not overlap. Example: size 3, count 4 and capacity 15 give length 7 and a zero at
            // offset 7.
            memmove((sbyte*)((int)text + (int)size), source, count);
        }
        *(uint*)((int)o + 16) = size + count;
        *(sbyte*)((int)text + (int)(size + count)) = 0;
        return;
    }

    /// <summary>
    /// Sets three flag-and-counter blocks: offsets 64 and 68 in l, the nested block at 72, and 176
    /// and 180 (144 + 32 and 144 + 36). Returns l, so the call can stand wherever the initialized
    /// object is needed.
    /// </summary>
    internal unsafe static InterSystemGsmNeighborStatus*
    InitGsmNeighborStatus(InterSystemGsmNeighborStatus* l)
    {
        *(uint*)((int)l + 64/*0x40*/) = 0u;
        *(byte*)((int)l + 68/*0x44*/) = 4;
        // The counter and flag of the nested block are not written here and are left to
        // Initialize(br*). The reset below reads that flag, so this call has to come before it.
        Initialize((NORRIRA.Empsl.Runtime.br*)((int)l + 72/*0x48*/));
        *(uint*)((int)l + 144/*0x90*/ + 32/*0x20*/) = 0u;
        *(byte*)((int)l + 144/*0x90*/ + 36/*0x24*/) = 4;
        // Both flags written above already hold the value-4 bit, so this reset leaves them at 4.
        // It only zeroes the counters and runs SortInterSystemGsmNeighborsByRssi.
        ResetGsmNeighborStatus(l);
        return l;
    }

    /// <summary>
    /// Each of the three blocks gets the same treatment. If the flag byte lacks the bit with value
    /// 4, the bits with values 2 and 4 are set (or 6); a flag that already has it keeps its value.
    /// The counter is then zeroed. Flag 0 becomes 6 and flag 1 becomes 7, while flags 4 and 5 stay
    /// unchanged.
    /// </summary>
    internal unsafe static void
    ResetGsmNeighborStatus(InterSystemGsmNeighborStatus* l)
    {
        byte o;
        // First block: flag at 68 and counter at 64 of l.
        byte s = *(byte*)((int)l + 68/*0x44*/);
        if ((byte)(s & 4) == 0)
        {
            *(byte*)((int)l + 68/*0x44*/) = (byte)(s | 6);
        }
        *(uint*)((int)l + 64/*0x40*/) = 0u;
        byte r;
        // The nested block at 72 uses the same 64/68 offsets inside it, so its flag sits at 140
        // and its counter at 136 of l.
        r = *(byte*)((int)l + 72/*0x48*/ + 68/*0x44*/);
        if ((byte)(r & 4) == 0)
        {
            *(byte*)((int)l + 72/*0x48*/ + 68/*0x44*/) = (byte)(r | 6);
        }
        *(uint*)((int)l + 72/*0x48*/ + 64/*0x40*/) = 0u;
        // The third block at 144 keeps its counter at 32 and its flag at 36 inside it, which are
        // 176 and 180 of l; o is declared at the top but first read here.
        o = *(byte*)((int)l + 144/*0x90*/ + 36/*0x24*/);
        if ((byte)(o & 4) == 0)
        {
            *(byte*)((int)l + 144/*0x90*/ + 36/*0x24*/) = (byte)(o | 6);
        }
        *(uint*)((int)l + 144/*0x90*/ + 32/*0x20*/) = 0u;
        // SortInterSystemGsmNeighborsByRssi runs only after all three counters are zero, so it sees
        // a fully reset status.
        SortInterSystemGsmNeighborsByRssi(l);
        return;
    }
}
