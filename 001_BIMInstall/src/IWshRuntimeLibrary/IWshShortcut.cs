/*
 * Declares the COM interface for a shortcut object, used to read and set a shortcut's target path,
 * arguments, description and icon location and then write it to disk with Save. Calls go through
 * the vtable, so the order of members and the placeholder gaps must match the COM layout exactly.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    [DefaultMember("FullName")]
    [Guid("f935dc23-1cf0-11d0-adb9-00c04fd58a0b")]
    [ComImport]
    [TypeIdentifier]
    public interface IWshShortcut
    {
        [DispId(0)]
        string FullName { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1000)]
        string Arguments { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1000)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1000)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1001)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1001)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1001)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Holds two vtable slots so that IconLocation lands at its COM offset; removing or
        /// reordering these placeholders shifts every later call onto the wrong method.
        /// </summary>
        void _VtblGap1_2();

        [DispId(1003)]
        string IconLocation { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1003)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1003)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        void _VtblGap2_1();

        [DispId(1005)]
        string TargetPath { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1005)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1005)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        void _VtblGap3_5();
        
        /// <summary>
        /// Property setters change the object in memory, and Save writes the shortcut file at the
        /// path given by FullName.
        /// </summary>
        [DispId(2001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
    }
}
