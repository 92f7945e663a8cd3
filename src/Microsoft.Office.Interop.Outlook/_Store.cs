/*
 * Declares the managed view of a COM store object. Each method forwards through the
 * runtime-callable wrapper to the native object, which holds all state, so the interface itself
 * keeps none. Calls bind by vtable slot, so members must stay in their declared order.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FDual lets the object be reached both through its vtable and by DispId through IDispatch.
    /// ComImport means instances come from the COM side, not from a managed class.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("000630C7-0000-0000-C000-000000000046")]
    [ComImport]
    public interface _Store
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64219)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MAPIFolder GetRootFolder();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64220)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Folders GetSearchFolders();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64265)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Outlook.Rules GetRules();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8456)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Outlook.MAPIFolder GetSpecialFolder([In] OlSpecialFolders FolderType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64590)]
        void RefreshQuotaDisplay();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64621)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MAPIFolder GetDefaultFolder([In] OlDefaultFolders FolderType);

        /// <summary>
        /// All three strings go out as BSTRs and the bool as a VARIANT_BOOL. The returned BSTR
        /// comes back as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64669)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CreateUnifiedGroup([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Alias, [In, MarshalAs(UnmanagedType.BStr)] string Description, [In] bool FAutoSubscribeMembers, [In] OlUnifiedGroupType GroupType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64670)]
        void DeleteUnifiedGroup([In, MarshalAs(UnmanagedType.BStr)] string GroupSmtpAddress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64675)]
        bool VerifyGroupFollowInfo([In] int GroupFollowOption);
    }
}
