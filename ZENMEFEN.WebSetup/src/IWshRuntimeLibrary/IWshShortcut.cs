/*
 * Declares a COM interop view of the Windows Script Host shortcut object, bound by ComImport and
 * its Guid and embedded as a TypeIdentifier type. Each member dispatches through its DispId and
 * marshals strings as BSTR. Save writes the shortcut, built from TargetPath and Description, to
 * FullName.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    [TypeIdentifier, Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B"), DefaultMember("FullName"), ComImport]
    public interface IWshShortcut
    {
        [DispId(0)]
        string FullName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x3e9)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e9)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e9)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x3ed)]
        string TargetPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ed)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ed)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d1)]
        void Save();
    }
}
