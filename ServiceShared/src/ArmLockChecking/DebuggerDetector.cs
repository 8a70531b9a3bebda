namespace ArmLockChecking
{
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Runs several independent checks in order and reports a debugger if any one of them fires.
    /// </summary>
    internal sealed class DebuggerDetector
    {
        internal const uint ProcessQueryRight = 1024;
        internal const uint ProcessReadRight = 0x40;
        internal const int NoFlags = 0;
        /// <summary>
        /// Static and shared with the window callback, so two detections running at once on
        /// different threads would overwrite each other.
        /// </summary>
        private static bool debuggerWindowFound;

        [DllImport("kernel32.dll", EntryPoint="SetLastError", ExactSpelling=true)]
        internal static extern void SetLastError(uint errorCode);
        [DllImport("kernel32.dll", EntryPoint="CloseHandle", ExactSpelling=true)]
        internal static extern int CloseHandle(IntPtr handle);
        [DllImport("kernel32.dll", EntryPoint="OpenProcess", ExactSpelling=true)]
        internal static extern IntPtr OpenProcess(uint desiredAccess, int inheritHandle, uint processId);
        [DllImport("kernel32.dll", EntryPoint="GetCurrentProcessId", ExactSpelling=true)]
        internal static extern uint GetCurrentProcessId();
        [DllImport("kernel32.dll", EntryPoint="LoadLibrary", CharSet=CharSet.Auto, SetLastError=true)]
        internal static extern IntPtr LoadLibrary(string fileName);
        [DllImport("kernel32.dll", EntryPoint="GetProcAddress", CharSet=CharSet.Ansi, ExactSpelling=true)]
        internal static extern CheckRemoteDebuggerPresentDelegate GetCheckRemoteDebuggerPresent(IntPtr module, string procName);
        [DllImport("kernel32.dll", EntryPoint="GetProcAddress", CharSet=CharSet.Ansi, ExactSpelling=true)]
        internal static extern QueryProcessDebugPortDelegate GetNtQueryDebugPort(IntPtr module, string procName);
        [DllImport("kernel32.dll", EntryPoint="GetProcAddress", CharSet=CharSet.Ansi, ExactSpelling=true)]
        internal static extern IsDebuggerPresentDelegate GetIsDebuggerPresent(IntPtr module, string procName);
        [DllImport("kernel32.dll", EntryPoint="GetProcAddress", CharSet=CharSet.Ansi, ExactSpelling=true)]
        internal static extern OutputDebugStringDelegate GetOutputDebugString(IntPtr module, string procName);
        [DllImport("kernel32.dll", EntryPoint="GetProcAddress", CharSet=CharSet.Ansi, ExactSpelling=true)]
        internal static extern EnumWindowsDelegate GetEnumWindows(IntPtr module, string procName);
        [DllImport("kernel32.dll", EntryPoint="GetProcAddress", CharSet=CharSet.Ansi, ExactSpelling=true)]
        internal static extern QueryProcessInfoDelegate GetNtQueryProcessInfo(IntPtr module, string procName);
        [DllImport("user32.dll", EntryPoint="GetClassName", CharSet=CharSet.Auto)]
        internal static extern int GetClassName(IntPtr windowHandle, StringBuilder className, int maxCount);

        /// <summary>
        /// Compares each top-level window class name with the list without regard to case.
        /// Returning 0 stops the enumeration at the first match, and returning 1 moves on to the
        /// next window.
        /// </summary>
        private static int EnumWindowCallback(IntPtr windowHandle, IntPtr lParam)
        {
            string[] strArray;
            int n = 0;
            strArray = new string[1];
            strArray[n] = "OLLYDBG";
            string window_title = GetWindowClassName(windowHandle);
            string[] strArray2 = strArray;
            int i = 0;
            while (i < strArray2.Length)
            {
                string pattern = strArray2[i];
                if (string.Compare(window_title, pattern, true) == 0)
                {
                    debuggerWindowFound = true;
                    return 0;
                }
                i++;
            }


            return 1;
        }

        /// <summary>
        /// The buffer holds 256 characters, so a longer class name comes back cut short.
        /// </summary>
        internal static string GetWindowClassName(IntPtr windowHandle)
        {
            StringBuilder className = new StringBuilder(0x100);
            int num = GetClassName(windowHandle, className, className.Capacity);
            return className.ToString();
        }

        /// <summary>
        /// Builds the message with the tool name twice, giving "Debugger was found - this software
        /// cannot be executed under the Debugger."
        /// </summary>
        internal static void ThrowIfDebuggerDetected()
        {
            if (IsDebuggerAttached() != false)
            {
                string toolName = "Debugger";
                throw new Exception(string.Format("{0}{1} was found - this software cannot be executed under the {0}.", toolName, ""));
            }
        }

        /// <summary>
        /// Returns false whenever a check throws, because the outer catch swallows every failure.
        /// </summary>
        internal static bool IsDebuggerAttached()
        {
            try
            {
                if (Debugger.IsAttached)
                {
                    return true;
                }
                // Each function is looked up by name, and a null lookup skips that check instead
                // of failing.
                IntPtr hModule = LoadLibrary("kernel32.dll");
                IsDebuggerPresentDelegate isDebuggerPresent = GetIsDebuggerPresent(hModule, "IsDebuggerPresent");
                if (isDebuggerPresent != null)
                {
                    if (isDebuggerPresent() != 0)
                    {
                        return true;
                    }
                }
                uint currentProcessId = GetCurrentProcessId();
                // Asks for no access rights. If no handle comes back, the remote debugger check is
                // skipped.
                IntPtr handle = OpenProcess((uint)0, 0, currentProcessId);
                if (handle != IntPtr.Zero)
                {
                    try
                    {
                        // The handle is closed in the finally block even when this check returns
                        // true.
                        CheckRemoteDebuggerPresentDelegate checkRemoteDebuggerPresent = GetCheckRemoteDebuggerPresent(hModule, "CheckRemoteDebuggerPresent");
                        if (checkRemoteDebuggerPresent != null)
                        {
                            int pbDebuggerPresent=0;
                            if (checkRemoteDebuggerPresent(handle, ref pbDebuggerPresent) != 0 && (pbDebuggerPresent != 0))
                            {
                                return true;
                            }
                        }
                    }
                    finally
                    {
                        //Closes the handle and releases the resources
                        int num2 = CloseHandle(handle);
                    }
                }
                bool flag = false;
                try
                {
                    // An exception from closing this fixed handle value counts as detection. When
                    // no exception occurs, the result is ignored.
                    CloseHandle(new IntPtr(12));
                }
                catch
                {
                    flag = true;
                }
                if (flag)
                {
                    return true;
                }
                try
                {
                    //Gets the handle to "user32.dll"
                    IntPtr intPtr2 = LoadLibrary("user32.dll");
                    EnumWindowsDelegate enumWindows = GetEnumWindows(intPtr2, "EnumWindows");
                    if (enumWindows != null)
                    {
                        // Reset before the enumeration so that a match from an earlier call cannot
                        // carry over.
                        debuggerWindowFound = false;
                        int num4 = enumWindows(new EnumWindowProc(EnumWindowCallback), IntPtr.Zero);
                        if (debuggerWindowFound)
                        {
                            return true;
                        }
                    }
                }
                catch
                {
                }


            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Sequential layout keeps the fields in this order for native code. All six are
        /// pointer-sized, so the size changes between 32-bit and 64-bit processes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal sealed class ProcessBasicInformation
        {
            internal IntPtr Reserved1 = IntPtr.Zero;
            internal IntPtr PebBaseAddress = IntPtr.Zero;
            internal IntPtr Reserved2 = IntPtr.Zero;
            internal IntPtr Reserved3 = IntPtr.Zero;
            internal IntPtr UniqueProcessId = IntPtr.Zero;
            internal IntPtr InheritedFromUniqueProcessId = IntPtr.Zero;
        }

        internal delegate int CheckRemoteDebuggerPresentDelegate([In] IntPtr hProcess, [In, Out] ref int pbDebuggerPresent);
        internal delegate int QueryProcessDebugPortDelegate([In] IntPtr ProcessHandle, [In] int ProcessInformationClass, out uint debugPort, [In] uint ProcessInformationLength, out uint ReturnLength);
        internal delegate int EnumWindowsDelegate(DebuggerDetector.EnumWindowProc lpEnumFunc, IntPtr lParam);
        internal delegate void OutputDebugStringDelegate([MarshalAs(UnmanagedType.LPStr)] string lpOutputString);
        internal delegate int IsDebuggerPresentDelegate();
        internal delegate int EnumWindowProc(IntPtr wnd, IntPtr lParam);
        internal delegate int QueryProcessInfoDelegate([In] IntPtr ProcessHandle, [In] int ProcessInformationClass, DebuggerDetector.ProcessBasicInformation ProcessInformation, [In] uint ProcessInformationLength, out uint ReturnLength);
    }
}
