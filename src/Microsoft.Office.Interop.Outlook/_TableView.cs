/*
 * Declares view operations on a COM object. Apply, Save, Reset and Delete act on the native view,
 * Copy returns a View under the given name, and GetTable hands back a Table interface.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember names the member that reflection-based late binding uses when no member is
    /// given.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("00063096-0000-0000-C000-000000000046")]
    [DefaultMember("Name")]
    [ComImport]
    public interface _TableView
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(407)]
        void Apply();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61490)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Outlook.View Copy([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional] Microsoft.Office.Interop.Outlook.OlViewSaveOption SaveOption);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61514)]
        void Delete();

        [DispId(64068)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61512)]
        void Save();

        /// <summary>
        /// The DateTime is marshaled as an OLE DATE.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64054)]
        void GoToDate([In] DateTime Date);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64285)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Table GetTable();
    }
}
