/*
 * Exposes a COM collection of stores to managed code. Count and the default indexer read from the
 * native collection on each access, and the inherited IEnumerable lets foreach walk it.
 * Application, Session and Parent return interfaces to related objects.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("000630C6-0000-0000-C000-000000000046")]
    [ComImport]
    public interface _Stores : IEnumerable
    {
        [DispId(61440)]
        Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(61440)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(61450)]
        OlObjectClass Class
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(61450)]
            get;
        }
        
        [DispId(61451)]
        NameSpace Session
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(61451)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(61441)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(61441)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(80)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(80)]
            get;
        }

        /// <summary>
        /// DispId 0 marks this as the default member for late-bound callers. The index is sent as a
        /// VARIANT, so an integer or a string can be passed, and the native side decides which it
        /// accepts.
        /// </summary>
        [DispId(0)]
        Store this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
