/*
 * Detects a debugger attached to the current process by running Windows API probes in a fixed
 * order, with ThrowIfDebuggerPresent turning a positive result into an exception.
 * IsDebuggerAttached loads kernel32 and user32 at run time and binds their exports to delegates
 * through the GetProcAddress overloads. It stops at the first probe that reports a hit. Every
 * outcome it returns is read from ResourceReader rather than written as a literal. The window
 * probe sends its result back through the static windowFound field, which EnumWindowsCallback sets
 * while EnumWindows runs.
 */
namespace App {
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Text;

    internal class DebuggerDetector {
		internal const uint ProcessQueryInformation = 1024u;
		internal const uint DefaultAccessFlags = 64u;
		internal const int NoFlags = 0;
		/// <summary>
		/// Shared between IsDebuggerAttached and EnumWindowsCallback. It is reset just before
		/// EnumWindows runs, so a match left over from an earlier call cannot leak into the current
		/// check.
		/// </summary>
		private static bool windowFound;
		
		[DllImport("kernel32.dll", EntryPoint = "SetLastError", ExactSpelling = true)]
		internal static extern void SetLastError(uint dwErrorCode);
		
		[DllImport("kernel32.dll", EntryPoint = "CloseHandle", ExactSpelling = true)]
		internal static extern int CloseHandle(IntPtr hProcess);
		
		[DllImport("kernel32.dll", EntryPoint = "OpenProcess", ExactSpelling = true)]
		internal static extern IntPtr OpenProcess(uint dwDesiredAccess, int bInheritHandle, uint dwProcessId);
		
		[DllImport("kernel32.dll", EntryPoint = "GetCurrentProcessId", ExactSpelling = true)]
		internal static extern uint GetCurrentProcessId();
		
		[DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto, SetLastError = true)]
		internal static extern IntPtr LoadLibrary(string fileName);
		
		/// <summary>
		/// Each of these overloads calls the same GetProcAddress export and marshals the returned
		/// function pointer to a different delegate type. A missing export gives a null pointer,
		/// which becomes a null delegate, so callers test for null before invoking.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
		internal static extern QueryProcessInformationDelegate GetQueryProcessInformationProc(IntPtr hModule, string methodName);
		
		[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
		internal static extern QueryDebugPortDelegate GetQueryDebugPortProc(IntPtr hModule, string methodName);
		
		[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
		internal static extern CheckDebuggerPresentDelegate GetCheckDebuggerPresentProc(IntPtr hModule, string methodName);
		
		[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
		internal static extern IsDebuggerPresentDelegate GetIsDebuggerPresentProc(IntPtr hModule, string methodName);
		
		[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
		internal static extern OutputDebugStringDelegate GetOutputDebugStringProc(IntPtr hModule, string methodName);
		
		[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
		internal static extern EnumWindowsDelegate GetEnumWindowsProc(IntPtr hModule, string methodName);
		
		[DllImport("user32.dll", EntryPoint = "GetClassName", CharSet = CharSet.Auto)]
		internal static extern int GetClassName(IntPtr hWnd, StringBuilder name, int count);
		
		public DebuggerDetector() {
		}
		
		/// <summary>
		/// Called by EnumWindows once for each top-level window. It builds a string array whose
		/// length and filled index come from ResourceReader and places "OLLYDBG" at that index. It
		/// then compares the window's class name with each element.
		/// </summary>
		private static int EnumWindowsCallback(IntPtr wnd, IntPtr param) {
			String[] x = StringArrayFactory.CreateStringArray(ResourceReader.ReadInt32(2428));
			x[ResourceReader.ReadInt32(2432)] = "OLLYDBG";
			string localGetClassName = GetWindowClassName(wnd);
			String[] windowClasses = x;
			int num = ResourceReader.ReadInt32(2436);
			while (num < windowClasses.Length) {
				String text;
				text = windowClasses[num];
				// The third argument of string.Compare is the ignore-case flag, read from
				// ResourceReader. A result of zero means the two names are equal.
				if (string.Compare(localGetClassName, text, ResourceReader.ReadInt32(2440) != 0) == 0) {
					windowFound = ResourceReader.ReadInt32(2444) != 0;
					// EnumWindows keeps enumerating while the callback returns nonzero and stops
					// when it returns zero, so these two return values decide whether the scan
					// continues.
					return ResourceReader.ReadInt32(2448);
				}
				num += ResourceReader.ReadInt32(2452);
			}
			return ResourceReader.ReadInt32(2456);
		}
		
		/// <summary>
		/// The buffer capacity comes from ResourceReader, and GetClassName truncates to that
		/// capacity. The returned length is ignored, so the result is whatever the call wrote into
		/// the builder.
		/// </summary>
		internal static string GetWindowClassName(IntPtr hWnd) {
			StringBuilder stringBuilder = new StringBuilder(ResourceReader.ReadInt32(2460));
			int num = GetClassName(hWnd, stringBuilder, stringBuilder.Capacity);
			return stringBuilder.ToString();
		}
		
		internal static void ThrowIfDebuggerPresent() {
			if (IsDebuggerAttached()) {
				String text;
				text = "Debugger";
				// The format string repeats {0}, so "Debugger" appears twice in the message, and
				// {1} adds the empty string.
				throw new InvalidProgramException(string.Format("{0}{1} was found - this software cannot be executed under the {0}.", text, ""));
			}
		}
		
		/// <summary>
		/// Any exception thrown by a probe is caught, which sends control to the final
		/// ResourceReader result at the end of the method. On Unix none of the Windows probes run.
		/// </summary>
		internal static bool IsDebuggerAttached() {
			IntPtr intPtr;
			IsDebuggerPresentDelegate isDebuggerPresent;
			uint num;
			IntPtr intPtr2;
			CheckDebuggerPresentDelegate checkDebuggerPresent;
			int remoteDebugger;
			bool flag;
			IntPtr intPtr3;
			EnumWindowsDelegate enumWindows;
			try {
				if (Environment.OSVersion.Platform == PlatformID.Unix) {
					return ResourceReader.ReadInt32(2464) != 0;
				}
				intPtr = LoadLibrary("kernel32.dll");
				isDebuggerPresent = GetIsDebuggerPresentProc(intPtr, "IsDebuggerPresent");
				if (isDebuggerPresent != null && isDebuggerPresent() != 0) {
					return ResourceReader.ReadInt32(2468) != 0;
				}
				num = GetCurrentProcessId();
				// Opens a handle to the current process so CheckRemoteDebuggerPresent can query
				// it. The access mask and the inherit flag come from ResourceReader.
				intPtr2 = OpenProcess((uint)ResourceReader.ReadInt32(2472), ResourceReader.ReadInt32(2476), num);
				if ((long)intPtr2 != (long)IntPtr.Zero) {
					try {
						checkDebuggerPresent = GetCheckDebuggerPresentProc(intPtr, "CheckRemoteDebuggerPresent");
						if (checkDebuggerPresent != null) {
							remoteDebugger = ResourceReader.ReadInt32(2480);
							if (checkDebuggerPresent(intPtr2, ref remoteDebugger) != 0 && remoteDebugger != 0) {
								return ResourceReader.ReadInt32(2484) != 0;
							}
						}
					}
					finally {
						// Runs on every exit from the try block, including the early return, so
						// the process handle is closed in each case.
						CloseHandle(intPtr2);
					}
				}
				// Probe based on whether CloseHandle throws: flag starts from one ResourceReader
				// value and is replaced by another only if the call raises an exception.
				flag = (byte)ResourceReader.ReadInt32(2488) != 0;
				try {
					CloseHandle(new IntPtr(ResourceReader.ReadInt32(2492)));
				}
				catch {
					flag = (byte)ResourceReader.ReadInt32(2496) != 0;
				}
				if (flag) {
					return ResourceReader.ReadInt32(2500) != 0;
				}
				try {
					intPtr3 = LoadLibrary("user32.dll");
					enumWindows = GetEnumWindowsProc(intPtr3, "EnumWindows");
					if (enumWindows != null) {
						// Cleared before enumeration because the callback only ever sets it. Each
						// window whose class name matches sets it again.
						windowFound = ResourceReader.ReadInt32(2504) != 0;
						int result = enumWindows(new EnumWindowsCallbackDelegate(EnumWindowsCallback), IntPtr.Zero);
						if (windowFound) {
							return ResourceReader.ReadInt32(2508) != 0;
						}
					}
				}
				catch {
				}
			}
			catch {
			}
			// Reached when no probe reported a hit or when an exception was swallowed.
			return ResourceReader.ReadInt32(2512) != 0;
		}
		
		[StructLayout(LayoutKind.Sequential)]
		internal class ProcessBasicInformation {
			internal IntPtr Reserved1;
			internal IntPtr PebBaseAddress;
			internal IntPtr Reserved2;
			internal IntPtr UniqueProcessId;
			internal IntPtr Reserved3;
			internal IntPtr InheritedFromUniqueProcessId;
		}
		
		internal delegate int CheckDebuggerPresentDelegate(IntPtr hProcess, ref int pbDebuggerPresent);
		
		internal delegate int QueryDebugPortDelegate(IntPtr ProcessHandle, int ProcessInformationClass, out uint debugPort, uint ProcessInformationLength, out uint ReturnLength);
		
		internal delegate int EnumWindowsDelegate(EnumWindowsCallbackDelegate lpEnumFunc, IntPtr lParam);
		
		internal delegate void OutputDebugStringDelegate([MarshalAs(UnmanagedType.LPStr)] string lpOutputString);
		
		internal delegate int IsDebuggerPresentDelegate();
		
		internal delegate int EnumWindowsCallbackDelegate(IntPtr wnd, IntPtr lParam);
		
		internal delegate int QueryProcessInformationDelegate(IntPtr ProcessHandle, int ProcessInformationClass, ProcessBasicInformation ProcessInformation, uint ProcessInformationLength, out uint ReturnLength);
	}
}
