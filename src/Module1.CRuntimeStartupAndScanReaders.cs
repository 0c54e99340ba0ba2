/*
 * Starts and tears down the native C++ runtime inside a managed module, and reads fields out of
 * raw scan and status records at fixed byte offsets. Module startup increments ModuleUnloadCount
 * inside a constrained region. The unload and failure paths each decrement it, and whichever
 * caller brings it to zero calls FinishModuleUnload. Failure messages are kept in GCHandle slots
 * whose handle value lives in the first four bytes of a native struct, and a reference-counted
 * lock object is created before the exit lists are allocated. Record fields are a value followed
 * by a status byte: the init routines write zero with status 4, and each reader returns zero with
 * status 4 unless the stored status has bit value 4 clear.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;
using CrtImplementationDetails;
using NORRIRA.Empsl.Runtime;
using norrira.lte.decoder;

internal partial class Module1
{
	/// <summary>
	/// Sets bit value 2 and clears bit value 4 (-5 is the mask ~4) in the byte at offset 2564,
	/// leaving the other bits as they were.
	/// </summary>
	internal unsafe static void ToggleControlFlags(ControlBlock* d)
	{
		*(sbyte*)((IntPtr)d + 2564) = (sbyte)(*(byte*)((IntPtr)d + 2564) | 2);
		*(sbyte*)((IntPtr)d + 2564) = (sbyte)(*(byte*)((IntPtr)d + 2564) & -5);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CanRunStartup()
	{
		bool result;
		// Returns false only when no vcclrit reason is recorded (still uint.MaxValue) and the
		// DllMain reason is 0 or 1. For example, reason 1 with vcclrit unset gives false, and
		// reason 2 gives true.
		if (__native_dllmain_reason == uint.MaxValue)
		{
			result = true;
		}
		else if (__native_vcclrit_reason != uint.MaxValue)
		{
			result = true;
		}
		else
		{
			result = ((__native_dllmain_reason != 1u) && (__native_dllmain_reason != 0u));
		}
		return result;
	}

	/// <summary>
	/// Ignores the cookie and returns 0; KeepAlive is only given a boxed constant.
	/// </summary>
	internal unsafe static int KeepAliveCookie(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsStartupPending()
	{
		// Startup is pending if per-process setup is ready but not done. It is also pending if
		// per-appdomain setup is ready, not done, and the native startup state is still
		// uninitialized.
		return (IsPerProcessReady() && !PerProcessInitialized) || (IsPerAppDomainReady() && (!PerAppDomainInitialized) && (__native_startup_state == __enative_startup_state.__uninitialized));
	}

	/// <summary>
	/// These helpers each zero one shared field. RetryCount and PendingCount gate
	/// OnAppDomainUnload, so clearing them changes whether that handler does any work.
	/// </summary>
	internal static void ClearExitRegistered()
	{
		RetryCount = 0;
	}

	internal static void ClearExitHandled()
	{
		PendingCount = 0;
	}

	internal static void ClearUnloadPending()
	{
		IsActive = false;
	}

	internal static void ResetLoadProgress()
	{
		NextState = 0;
	}

	internal static void ResetInitProgress()
	{
		PreviousState = 0;
	}

	internal static void ResetUnloadProgress()
	{
		FinalState = 0;
	}

	internal static void ResetExitProgress()
	{
		CurrentState = 0;
	}

	internal unsafe static void ReportDefaultDomainLoadFailure(LanguageSupport* d)
	{
		// The message is stored in the slot before the call so a failure handler can read it back
		// with GetHandleTarget; the slot must already be allocated.
		SetHandleTarget((HandleSlot*)d, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomain();
	}

	[DebuggerStepThrough]
	internal unsafe static void ReportUnloadRegistrationFailure(LanguageSupport* d)
	{
		SetHandleTarget((HandleSlot*)d, "The C++ module failed to load during registration for the unload events.\n");
		RegisterHandler(new EventHandler(OnAppDomainUnload));
	}

	internal static void InvokeAppExitCallback()
	{
		_app_exit_callback();
	}

	internal unsafe static int RunExitCleanup(void* cookie)
	{
		// The module's exit callback runs first. The C runtime is shut down only if it was
		// started, and its startup state returns to uninitialized so IsStartupPending can report
		// pending again.
		Module1._exit_callback();
		PerProcessInitialized = false;
		if (CrtStarted)
		{
			Module1._cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			CrtStarted = false;
		}
		PerAppDomainInitialized = false;
		return 0;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), PrePrepareMethod]
	internal static void OnAppDomainUnload(object source, EventArgs arguments)
	{
		// The body needs RetryCount nonzero. Interlocked.Exchange lets only the caller that flips
		// PendingCount from 0 to 1 continue, so repeated unload events do not decrement twice.
		if (RetryCount != 0 && Interlocked.Exchange(ref PendingCount, 1) == 0)
		{
			// The decrement result is captured before the callback runs, so only the caller that
			// brought ModuleUnloadCount to zero calls FinishModuleUnload.
			bool flag = Interlocked.Decrement(ref ModuleUnloadCount) == 0;
			Module1._app_exit_callback();
			if (flag)
			{
				FinishModuleUnload();
			}
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), DebuggerStepThrough]
	internal unsafe static void ReleaseUnloadLock(LanguageSupport* d, Exception innerException)
	{
		try
		{
			// Same decrement, callback and finish sequence as OnAppDomainUnload, without the
			// PendingCount guard. Any exception is chained onto innerException, with null for
			// throws that are not Exception objects.
			bool flag = Interlocked.Decrement(ref ModuleUnloadCount) == 0;
			InvokeAppExitCallback();
			if (flag)
			{
				FinishModuleUnload();
			}
		}
		catch (Exception ex)
		{
			ChainException(innerException, ex);
		}
		catch
		{
			ChainException(innerException, null);
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), DebuggerStepThrough]
	internal unsafe static void InitializeNativeModule(LanguageSupport* d)
	{
		// Records whether ModuleUnloadCount was incremented, so the failure paths release it only
		// when the increment really happened.
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleTarget((HandleSlot*)d, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				// The increment sits in the finally of an empty try inside a constrained region,
				// so nothing can interrupt it between the increment and setting the flag.
				Interlocked.Increment(ref ModuleUnloadCount);
				flag = true;
			}
			InitializeModuleCore(d);
		}
		catch (Exception innerException)
		{
			// On failure the unload count is released first, then the message stored earlier in
			// the slot is logged with the exception.
			if (flag)
			{
				ReleaseUnloadLock(d, innerException);
			}
			LogError(GetHandleTarget((HandleSlot*)d), innerException);
		}
		catch
		{
			if (flag)
			{
				ReleaseUnloadLock(d, null);
			}
			LogError(GetHandleTarget((HandleSlot*)d), null);
		}
	}

	internal unsafe static LanguageSupport* CreateNativeHandle(LanguageSupport* d)
	{
		AllocateHandleSlot((HandleSlot*)d);
		return d;
	}

	internal unsafe static void ReleaseNativeHandle(LanguageSupport* d)
	{
		FreeHandleSlot((HandleSlot*)d);
	}

	[DebuggerStepThrough]
	internal unsafe static HandleSlot* AllocateHandleSlot(HandleSlot* d)
	{
		// A GCHandle with a null target is allocated, and its value is kept as a 32-bit int in the
		// slot's first four bytes. The set, get and free helpers rebuild the handle from those
		// bytes, so allocation must come first and freeing last.
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(int*)d = (int)value.ToPointer();
		return d;
	}

	[DebuggerStepThrough]
	internal unsafe static void FreeHandleSlot(HandleSlot* d)
	{
		IntPtr value = new IntPtr(*(int*)d);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(int*)d = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static HandleSlot* SetHandleTarget(HandleSlot* d, string t)
	{
		IntPtr value = new IntPtr(*(int*)d);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Target = t;
		return d;
	}

	internal unsafe static string GetHandleTarget(HandleSlot* d)
	{
		IntPtr value = new IntPtr(*(int*)d);
		GCHandle gchandle = (GCHandle)value;
		// The cast requires a string or null target; every target set in this file is a string.
		return (string)gchandle.Target;
	}

	[DebuggerStepThrough]
	internal unsafe static ValueType GetStoredValueType()
	{
		ValueType result;
		// A null SavedPointer gives null. Otherwise the pointer is read as a GCHandle value, and
		// the handle struct itself is returned boxed, not its target.
		if (SavedPointer != null)
		{
			IntPtr intPtr = new IntPtr(SavedPointer);
			result = (ValueType)GCHandle.FromIntPtr(intPtr);
		}
		else
		{
			result = null;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasLockObject()
	{
		return GetLockObject() != null;
	}

	[DebuggerStepThrough]
	internal unsafe static void EnsureLockObject()
	{
		// The first use creates the lock object and restarts the count at zero. Every call adds
		// one, so two calls leave SavedCount at 2 and need two ReleaseLockCounter calls.
		if (!HasLockObject())
		{
			object s = new object();
			SavedPointer = null;
			StoreLockObject(s);
			SavedCount = 0;
		}
		SavedCount = SavedCount + 1;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnterLockIfPresent()
	{
		bool result = false;
		if (HasLockObject())
		{
			// Both Enter and Exit skip when no lock object exists and report whether they acted.
			Monitor.Enter(GetLockObject());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ExitLockIfPresent()
	{
		bool result = false;
		if (HasLockObject())
		{
			Monitor.Exit(GetLockObject());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLockAndCheck()
	{
		EnsureLockObject();
		return HasLockObject();
	}

	[DebuggerStepThrough]
	internal static void ReleaseLockCounter()
	{
		SavedCount = SavedCount - 1;
		// At zero the lock object is released; a later EnsureLockObject creates a fresh one.
		if (SavedCount == 0)
		{
			ReleaseLockObject();
		}
	}

	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (InitializeLockAndCheck() == flag)
		{
			// 128 bytes hold 32 entries. The begin pointer is stored encoded, and end equal to
			// begin means an empty list. The method returns 0, with nothing allocated, if no lock
			// object exists.
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			ExitListBegin = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			ExitListEnd = ExitListBegin;
			ExitListCapacity = 32U;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool flag = true;
		if (InitializeLockAndCheck() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32U;
		}
		// Unlike _initatexit_m, this returns 1 even when no lock object exists and no list was
		// allocated.
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		// The pointer's value is read as a metadata token of this module, resolved to a method
		// handle, and returned as that method's native entry point.
		RuntimeMethodHandle runtimeMethodHandle = Module1.GetThisModuleHandle().ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	/// <summary>
	/// Record layout: byte fields at 0 and 2, the channel table at 4, the pilot block at 28044, the
	/// spectrum block at 47648, the enhanced power block at 59680, and a byte at 69948. The readers
	/// below use the same offsets.
	/// </summary>
	internal unsafe static ScanStatus* InitScanStatus(ScanStatus* d)
	{
		*(sbyte*)d = 0;
		*(sbyte*)((long)d + 1L) = 4;
		*(sbyte*)((long)d + 2L) = 0;
		*(sbyte*)((long)d + 2L + 1L) = 4;
		Module1.ClearRecordTable((ChannelTable*)((long)d + 4L));
		Module1.InitPilotScan((PilotScan*)((long)d + 28044L));
		Module1.InitSpectrumScan((SpectrumScan*)((long)d + 47648L));
		Module1.InitEnhancedPowerScan((EnhancedPowerScan*)((long)d + 59680L));
		*(sbyte*)((long)d + 69948L) = 0;
		return d;
	}

	internal unsafe static SpectrumScan* InitSpectrumScan(SpectrumScan* d)
	{
		*(int*)d = 0;
		*(sbyte*)((long)d + 4L) = 4;
		*(int*)((long)d + 8L) = 0;
		*(sbyte*)((long)d + 8L + 4L) = 4;
		*(sbyte*)((long)d + 16L) = 0;
		*(sbyte*)((long)d + 16L + 1L) = 4;
		SpectrumScan* ptr = (SpectrumScan*)((long)d + 20L);
		void* s = (void*)ptr;
		int num = 3000;
		// The loop writes before it tests, so a count of 3000 clears 3001 four-byte entries, 12004
		// bytes in all. That is why the count field sits at offset 12004 of the array.
		for (;;)
		{
			*(short*)s = 0;
			*(sbyte*)((long)s + 2L) = 4;
			s = (void*)((long)s + 4L);
			num--;
			if (num < 0)
			{
				break;
			}
		}
		*(int*)((long)ptr + 12004L) = 0;
		*(sbyte*)((long)ptr + 12008L) = 4;
		return d;
	}

	internal unsafe static EnhancedPowerScan* InitEnhancedPowerScan(EnhancedPowerScan* d)
	{
		*(float*)d = 0f;
		*(sbyte*)((long)d + 4L) = 4;
		*(float*)((long)d + 8L) = 0f;
		*(sbyte*)((long)d + 8L + 4L) = 4;
		*(sbyte*)((long)d + 16L) = 0;
		*(sbyte*)((long)d + 16L + 1L) = 4;
		EnhancedPowerScan* ptr = (EnhancedPowerScan*)((long)d + 20L);
		void* s = (void*)ptr;
		// Likewise, 2559 clears 2560 entries, 10240 bytes, ending where the count field at 10240
		// begins.
		int num = 2559;
		for (;;)
		{
			*(short*)s = 0;
			*(sbyte*)((long)s + 2L) = 4;
			s = (void*)((long)s + 4L);
			num--;
			if (num < 0)
			{
				break;
			}
		}
		*(int*)((long)ptr + 10240L) = 0;
		*(sbyte*)((long)ptr + 10244L) = 4;
		return d;
	}

	internal unsafe static void FinalizeScanStatus(ScanStatus* d)
	{
		// Each sub-block goes to helpers at the offsets InitScanStatus used. The block at 47648 is
		// addressed through an EnhancedPowerScan pointer but released with uint helpers, while the
		// block at 59680 uses float helpers.
		Module1.ClearValueFlags((ByteStatusValue*)d);
		Module1.ClearValueFlags((ByteStatusValue*)((long)d + 2L));
		Module1.ResetRssiBufferFlags((ChannelTable*)((long)d + 4L));
		EnhancedPowerScan* ptr = (EnhancedPowerScan*)((long)d + 47648L);
		Module1.ClearValueFlags((ByteStatusValue*)((long)ptr + 16L));
		Module1.ReleaseUInt((CellSlotTable*)ptr);
		Module1.ReleaseUInt((CellSlotTable*)((long)ptr + 8L));
		Module1.ResetSpectrumBufferFlags((SpectrumBuffer*)((long)ptr + 20L));
		ptr = (EnhancedPowerScan*)((long)d + 59680L);
		Module1.ClearValueFlags((ByteStatusValue*)((long)ptr + 16L));
		Module1.ReleaseFloat((FloatValue*)ptr);
		Module1.ReleaseFloat((FloatValue*)((long)ptr + 8L));
		Module1.ResetEnhancedPowerBufferFlags((EnhancedPowerBuffer*)((long)ptr + 20L));
		Module1.RefreshPilotScanFlags((PilotScan*)((long)d + 28044L));
	}

	internal unsafe static FloatValue* GetRssiScanValue(ScanStatus* d, FloatValue* i, ScanTicket ticket)
	{
		*(float*)i = 0f;
		*(sbyte*)((long)i + 4L) = 4;
		uint num = Module1.FindRssiScanIndex((RssiScan*)d, ticket);
		// The index must be a real match (not 65535) and below the count at 28004. The value is
		// copied only when the entry's status has bit 4 clear; otherwise the caller gets 0 with
		// status 4.
		if (num != 65535U && num < (uint)(*(int*)((long)d + 28004L)))
		{
			ScanStatus* ptr = (ScanStatus*)((long)d + 4L);
			if (((int)(*(byte*)((long)Module1.GetChannelEntry((ChannelTable*)ptr, num) + 8L + 4L)) & 4) == 0)
			{
				byte b = *(byte*)((long)Module1.GetChannelEntry((ChannelTable*)ptr, num) + 8L + 4L);
				FloatValue* ptr2 = (FloatValue*)((long)Module1.GetChannelEntry((ChannelTable*)ptr, num) + 8L);
				*(float*)i = *(float*)ptr2;
				*(byte*)((long)i + 4L) = b;
			}
		}
		return i;
	}

	internal unsafe static CellIdentity* GetRssiStatus(ScanStatus* d, CellIdentity* i)
	{
		*(short*)i = 0;
		*(sbyte*)((long)i + 2L) = 4;
		byte b = *(byte*)((long)d + 28008L);
		if (((int)b & 4) == 0)
		{
			*(short*)i = (short)(*(int*)((long)d + 28004L));
			*(byte*)((long)i + 2L) = b;
		}
		return i;
	}

	internal unsafe static CellIdentity* GetPilotSum(ScanStatus* d, CellIdentity* i)
	{
		*(short*)i = 0;
		*(sbyte*)((long)i + 2L) = 4;
		// Sums twelve ints spaced 1124 bytes apart from offset 29144, six per pass over two
		// passes. The ushort total wraps modulo 65536: twelve values of 6000 give 72000, stored as
		// 6464. The status comes from the single byte at 29148.
		ScanStatus* ptr = (ScanStatus*)((long)d + 30268L);
		uint num = 2U;
		ushort num2 = 0;
		do
		{
			num2 = (ushort)(num2 + *(int*)((long)ptr - 1124L) + *(int*)ptr + *(int*)((long)ptr + 1124L) + *(int*)((long)ptr + 2248L) + *(int*)((long)ptr + 3372L) + *(int*)((long)ptr + 4496L));
			ptr = (ScanStatus*)((long)ptr + 6744L);
			num -= 1U;
		}
		while (num > 0U);
		*(short*)i = (short)num2;
		*(byte*)((long)i + 2L) = *(byte*)((long)d + 29148L);
		return i;
	}

	internal unsafe static byte MapPctelBandNum(ScanStatus* d, ushort pctelBandNum)
	{
		byte result;
		// A fixed lookup from the incoming band code to a local number: 4097 gives 101 and 4608
		// gives 7. Any unlisted code gives 255.
		switch (pctelBandNum)
		{
		case 1792:
			result = 3;
			break;
		case 2816:
			result = 4;
			break;
		case 4096:
			result = 100;
			break;
		case 4097:
			result = 101;
			break;
		case 4112:
			result = 102;
			break;
		case 4113:
			result = 103;
			break;
		case 4352:
			result = 104;
			break;
		case 4353:
			result = 105;
			break;
		case 4600:
			result = 106;
			break;
		case 4601:
			result = 107;
			break;
		case 4608:
			result = 7;
			break;
		default:
			result = byte.MaxValue;
			break;
		}
		return result;
	}

	internal unsafe static FloatValue* GetSpectrumPower(ScanStatus* d, FloatValue* i, uint ieArgument)
	{
		*(float*)i = 0f;
		*(sbyte*)((long)i + 4L) = 4;
		// The argument is 1-based: 1 reads entry 0, and values above the count at 59672 are
		// rejected. Stored shorts are hundredths, so -8550 becomes -85.5.
		if (ieArgument > 0U && ieArgument <= (uint)(*(int*)((long)d + 59672L)))
		{
			SpectrumScanData* ptr = Module1.GetSpectrumEntry((SpectrumBuffer*)((long)d + 47668L), ieArgument - 1U);
			*(float*)i = (float)(*(short*)ptr / 100.0);
			*(byte*)((long)i + 4L) = *(byte*)((long)d + 59676L);
		}
		return i;
	}

	internal unsafe static CellIdentity* GetSpectrumStatus(ScanStatus* d, CellIdentity* i)
	{
		*(short*)i = 0;
		*(sbyte*)((long)i + 2L) = 4;
		byte b = *(byte*)((long)d + 59676L);
		if (((int)b & 4) == 0)
		{
			*(short*)i = (short)(*(int*)((long)d + 59672L));
			*(byte*)((long)i + 2L) = b;
		}
		return i;
	}

	internal unsafe static DoubleValue* GetSpectrumFrequency(ScanStatus* d, DoubleValue* i, uint ieArgument)
	{
		*(double*)i = 0.0;
		*(sbyte*)((long)i + 8L) = 4;
		uint num = (uint)(*(int*)((long)d + 59672L));
		// A result is produced only when entries exist, the statuses at 47652 and 47660 have bit 4
		// clear, and n is in range. The result is (step*(n-1)+start)/1000, so start 700000, step
		// 100 and n 3 give 700.2.
		if (num > 0U && ((int)(*(byte*)((long)d + 47660L)) & 4) == 0 && ((int)(*(byte*)((long)d + 47652L)) & 4) == 0 && ieArgument > 0U && (long)ieArgument <= (long)((ulong)num))
		{
			*(double*)i = (float)((double)(float)(uint)(*(int*)((long)d + 47656L) * (int)(ieArgument - 1U)) + (double)(float)(uint)(*(int*)((long)d + 47648L))) / 1000.0;
			*(byte*)((long)i + 8L) = *(byte*)((long)d + 59676L);
		}
		return i;
	}

	internal unsafe static FloatValue* GetEnhancedPowerValue(ScanStatus* d, FloatValue* i, uint ieArgument)
	{
		*(float*)i = 0f;
		*(sbyte*)((long)i + 4L) = 4;
		// Same 1-based rule against the count at 69940, with entries starting at 59700 stored as
		// hundredths.
		if (ieArgument > 0U && ieArgument <= (uint)(*(int*)((long)d + 69940L)))
		{
			EnhancedPowerScanData* ptr = Module1.GetEnhancedPowerEntry((EnhancedPowerBuffer*)((long)d + 59700L), ieArgument - 1U);
			*(float*)i = (float)(*(short*)ptr / 100.0);
			*(byte*)((long)i + 4L) = *(byte*)((long)d + 69944L);
		}
		return i;
	}

	internal unsafe static CellIdentity* GetEnhancedPowerStatus(ScanStatus* d, CellIdentity* i)
	{
		*(short*)i = 0;
		*(sbyte*)((long)i + 2L) = 4;
		byte b = *(byte*)((long)d + 69944L);
		if (((int)b & 4) == 0)
		{
			*(short*)i = (short)(*(int*)((long)d + 69940L));
			*(byte*)((long)i + 2L) = b;
		}
		return i;
	}

	internal unsafe static FloatValue* GetEnhancedPowerFrequency(ScanStatus* d, FloatValue* i, uint ieArgument)
	{
		*(float*)i = 0f;
		*(sbyte*)((long)i + 4L) = 4;
		uint num = (uint)(*(int*)((long)d + 69940L));
		// Same formula as GetSpectrumFrequency, but start and step are floats at 59680 and 59688.
		// Start 1800000, step 15 and n 11 give (150+1800000)/1000, about 1800.15 after float
		// rounding.
		if (num > 0U && ((int)(*(byte*)((long)d + 59684L)) & 4) == 0 && ((int)(*(byte*)((long)d + 59692L)) & 4) == 0 && ieArgument > 0U && (long)ieArgument <= (long)((ulong)num))
		{
			float num2 = *(float*)((long)d + 59680L);
			float num3 = *(float*)((long)d + 59688L);
			*(float*)i = (float)((float)((double)(float)((double)(float)(ieArgument - 1U) * (double)num3) + (double)num2) / 1000.0);
			*(byte*)((long)i + 4L) = *(byte*)((long)d + 69944L);
		}
		return i;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsValidFlag(CellIdentity* d)
	{
		// Shifting right by 2 moves bit value 4 to bit 0, and inverting then masking with 1 yields
		// 1 only when that bit was clear.
		return ((int)(~((int)(*(byte*)((long)d + 2L)) >> 2)) & 1) != 0;
	}

	internal unsafe static ChannelTable* ClearRecordTable(ChannelTable* d)
	{
		// The pointer starts 12 bytes into the first entry, so fields sit at -12 to +13 of it.
		// Entries are 28 bytes, and 999 down to 0 clears 1000 of them, putting the count at 28000.
		ChannelTable* ptr = (ChannelTable*)((long)d + 12L);
		int num = 999;
		do
		{
			*(short*)((long)ptr - 12L) = 0;
			*(sbyte*)((long)ptr - 10L) = 4;
			*(sbyte*)((long)ptr - 8L) = 0;
			*(sbyte*)((long)ptr - 7L) = 4;
			*(float*)((long)ptr - 4L) = 0f;
			*(sbyte*)ptr = 4;
			*(float*)((long)ptr + 4L) = 0f;
			*(sbyte*)((long)ptr + 8L) = 4;
			*(sbyte*)((long)ptr + 12L) = 0;
			*(sbyte*)((long)ptr + 13L) = 4;
			ptr = (ChannelTable*)((long)ptr + 28L);
			num--;
		}
		while (num >= 0);
		*(int*)((long)d + 28000L) = 0;
		*(sbyte*)((long)d + 28004L) = 4;
		return d;
	}

	internal unsafe static ByteStatusValue* GetServingCellId(MainStatus* d, ByteStatusValue* i)
	{
		*(sbyte*)i = 0;
		*(sbyte*)((long)i + 1L) = 4;
		// The int at 4316 is narrowed to a signed byte, keeping its low 8 bits, so 300 becomes 44.
		byte b = *(byte*)((long)d + 4320L);
		if (((int)b & 4) == 0)
		{
			*(sbyte*)i = (sbyte)(*(int*)((long)d + 4316L));
			*(byte*)((long)i + 1L) = b;
		}
		return i;
	}

	internal unsafe static ByteStatusValue* GetNeighborCellId(MainStatus* d, ByteStatusValue* i)
	{
		*(sbyte*)i = 0;
		*(sbyte*)((long)i + 1L) = 4;
		byte b = *(byte*)((long)d + 5624L);
		if (((int)b & 4) == 0)
		{
			*(sbyte*)i = (sbyte)(*(int*)((long)d + 5620L));
			*(byte*)((long)i + 1L) = b;
		}
		return i;
	}

	internal unsafe static StandardLib.ios_base* ConfigureStreamFormat(StandardLib.ios_base* _Iosbase)
	{
		// Passes a flag value and mask to SetFlagsRange and returns the same stream, so calls can
		// be chained.
		SetFlagsRange(_Iosbase, 2048, 3584);
		return _Iosbase;
	}

	internal unsafe static StandardLib.ios_base* ConfigureStreamPrecision(StandardLib.ios_base* _Iosbase)
	{
		GetStreamFlags(_Iosbase, 4);
		return _Iosbase;
	}

	/// <summary>
	/// Sets a byte field at 0, five floats and ten more byte fields to zero with status 4, then
	/// initialises nested blocks at 64, 328, 784, 1800, 2392, 3136, 3744 and 3788.
	/// </summary>
	internal unsafe static MainStatus* InitMainStatus(MainStatus* d)
	{
		*(sbyte*)d = 0;
		*(sbyte*)((long)d + 1L) = 4;
		*(float*)((long)d + 4L) = 0f;
		*(sbyte*)((long)d + 4L + 4L) = 4;
		*(float*)((long)d + 12L) = 0f;
		*(sbyte*)((long)d + 12L + 4L) = 4;
		*(float*)((long)d + 20L) = 0f;
		*(sbyte*)((long)d + 20L + 4L) = 4;
		*(float*)((long)d + 28L) = 0f;
		*(sbyte*)((long)d + 28L + 4L) = 4;
		*(float*)((long)d + 36L) = 0f;
		*(sbyte*)((long)d + 36L + 4L) = 4;
		*(sbyte*)((long)d + 44L) = 0;
		*(sbyte*)((long)d + 44L + 1L) = 4;
		*(sbyte*)((long)d + 46L) = 0;
		*(sbyte*)((long)d + 46L + 1L) = 4;
		*(sbyte*)((long)d + 48L) = 0;
		*(sbyte*)((long)d + 48L + 1L) = 4;
		*(sbyte*)((long)d + 50L) = 0;
		*(sbyte*)((long)d + 50L + 1L) = 4;
		*(sbyte*)((long)d + 52L) = 0;
		*(sbyte*)((long)d + 52L + 1L) = 4;
		*(sbyte*)((long)d + 54L) = 0;
		*(sbyte*)((long)d + 54L + 1L) = 4;
		*(sbyte*)((long)d + 56L) = 0;
		*(sbyte*)((long)d + 56L + 1L) = 4;
		*(sbyte*)((long)d + 58L) = 0;
		*(sbyte*)((long)d + 58L + 1L) = 4;
		*(sbyte*)((long)d + 60L) = 0;
		*(sbyte*)((long)d + 60L + 1L) = 4;
		*(sbyte*)((long)d + 62L) = 0;
		*(sbyte*)((long)d + 62L + 1L) = 4;
		Module1.ResetShortEntries((GsmNeighborList*)((long)d + 64L));
		Module1.ResetTableEntries((ReportTable*)((long)d + 328L));
		Module1.InitCellStatus((CellStatus*)((long)d + 784L));
		Module1.InitRrcStatus((RrcStatus*)((long)d + 1800L));
		// The block at 2392 is set up inline: three byte fields, then cell-entry lists at 8 and
		// 376 within it.
		RlcStatus* ptr = (RlcStatus*)((long)d + 2392L);
		*(sbyte*)ptr = 0;
		*(sbyte*)((long)ptr + 1L) = 4;
		*(sbyte*)((long)ptr + 2L) = 0;
		*(sbyte*)((long)ptr + 2L + 1L) = 4;
		*(sbyte*)((long)ptr + 4L) = 0;
		*(sbyte*)((long)ptr + 4L + 1L) = 4;
		Module1.ResetCellEntries((CellEntry*)((long)ptr + 8L));
		Module1.ResetCellEntries((CellEntry*)((long)ptr + 376L));
		Module1.ResetPilotEntries((PilotEntry*)((long)d + 3136L));
		Module1.InitMacStatus((MacStatus*)((long)d + 3744L));
		Module1.InitNasStatus((NasStatus*)((long)d + 3788L));
		return d;
	}

	internal unsafe static RrcStatus* InitRrcStatus(RrcStatus* d)
	{
		*(sbyte*)d = 0;
		*(sbyte*)((long)d + 1L) = 4;
		*(sbyte*)((long)d + 2L) = 0;
		*(sbyte*)((long)d + 2L + 1L) = 4;
		*(sbyte*)((long)d + 4L) = 0;
		*(sbyte*)((long)d + 4L + 1L) = 4;
		*(sbyte*)((long)d + 6L) = 0;
		*(sbyte*)((long)d + 6L + 1L) = 4;
		RrcReportConfiguration* ptr = (RrcReportConfiguration*)((long)d + 8L);
		void* ptr2 = (void*)ptr;
		// Counting 31 down to 0 resets 32 configurations of 18 bytes, 576 bytes, so the count
		// field sits at 576.
		int num = 31;
		do
		{
			Module1.ResetReportConfiguration((RrcReportConfiguration*)ptr2);
			ptr2 = (void*)((long)ptr2 + 18L);
			num--;
		}
		while (num >= 0);
		*(int*)((long)ptr + 576L) = 0;
		*(sbyte*)((long)ptr + 580L) = 4;
		return d;
	}

	internal unsafe static MacStatus* InitMacStatus(MacStatus* d)
	{
		*(sbyte*)d = 0;
		*(sbyte*)((long)d + 1L) = 4;
		*(float*)((long)d + 4L) = 0f;
		*(sbyte*)((long)d + 4L + 4L) = 4;
		*(float*)((long)d + 12L) = 0f;
		*(sbyte*)((long)d + 12L + 4L) = 4;
		*(short*)((long)d + 20L) = 0;
		*(sbyte*)((long)d + 20L + 2L) = 4;
		*(short*)((long)d + 24L) = 0;
		*(sbyte*)((long)d + 24L + 2L) = 4;
		*(sbyte*)((long)d + 28L) = 0;
		*(sbyte*)((long)d + 28L + 1L) = 4;
		*(float*)((long)d + 32L) = 0f;
		*(sbyte*)((long)d + 32L + 4L) = 4;
		*(short*)((long)d + 40L) = 0;
		*(sbyte*)((long)d + 40L + 2L) = 4;
		return d;
	}

	internal unsafe static NasStatus* InitNasStatus(NasStatus* d)
	{
		void* ptr = (void*)d;
		// Eleven 48-byte bearers fill 528 bytes and nine 144-byte PDN entries fill 1296, matching
		// where each list's count is written.
		for (int num = 10; num >= 0; num--)
		{
			Module1.ResetEpsBearer((EpsBearer*)ptr);
			ptr = (void*)((long)ptr + 48L);
		}
		*(int*)((long)d + 528L) = 0;
		*(sbyte*)((long)d + 532L) = 4;
		NasSecurityState* ptr3 = (NasSecurityState*)((long)d + 536L);
		void* ptr4 = (void*)ptr3;
		for (int num = 8; num >= 0; num--)
		{
			Module1.ResetPdnConnection((PdnConnection*)ptr4);
			ptr4 = (void*)((long)ptr4 + 144L);
		}
		*(int*)((long)ptr3 + 1296L) = 0;
		*(sbyte*)((long)ptr3 + 1300L) = 4;
		*(sbyte*)((long)d + 1840L) = 0;
		*(sbyte*)((long)d + 1840L + 1L) = 4;
		*(sbyte*)((long)d + 1842L) = 0;
		*(sbyte*)((long)d + 1842L + 1L) = 4;
		return d;
	}
}
