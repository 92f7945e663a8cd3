/*
 * Declares calls on a native table of rows, where filters and sort keys travel as BSTRs and rows
 * come back as Row interfaces. Any cursor or search state lives in the COM object and this wrapper
 * holds none, so the order of calls matters only as the native table defines it.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("000630D2-0000-0000-C000-000000000046")]
    [ComImport]
    public interface _Table
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(98)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Row FindRow([In, MarshalAs(UnmanagedType.BStr)] string Filter);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(99)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Row FindNextRow();

        /// <summary>
        /// The VARIANT result arrives as object, and a SAFEARRAY inside it is converted to a
        /// managed array, so callers cast the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64463)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetArray([In] int MaxRows);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(87)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Row GetNextRow();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(80)]
        int GetRowCount();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64286)]
        void MoveToStart();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Table Restrict([In, MarshalAs(UnmanagedType.BStr)] string Filter);

        /// <summary>
        /// Descending may be omitted; when given, it is sent as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(97)]
        void Sort([In, MarshalAs(UnmanagedType.BStr)] string SortProperty, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Descending);
    }
}
