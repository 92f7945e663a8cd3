/*
 * Declares the calls a managed caller can make on a native task item, from saving and moving it to
 * assigning, responding to and sending it. Every call goes straight to the COM object through the
 * runtime wrapper, and no state is held here. The shared item operations use the same DispIds as
 * the task request interfaces, so late-bound code reaches the same member on any of them.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Members are called by vtable slot in declaration order, so inserting, removing or reordering
    /// one shifts every later call onto a different native slot.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("00063035-0000-0000-C000-000000000046")]
    [ComImport]
    public interface _TaskItem
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61475)]
        void Close([In] OlInspectorClose SaveMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61490)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Copy();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61514)]
        void Delete();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61606)]
        void Display([Optional, In, MarshalAs(UnmanagedType.Struct)] object Modal);

        /// <summary>
        /// The destination is passed as an interface pointer, and the moved item comes back as
        /// IDispatch, typed only as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61492)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Move([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.MAPIFolder DestFldr);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61491)]
        void PrintOut();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61512)]
        void Save();

        /// <summary>
        /// Path goes out as a BSTR; Type may be omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61521)]
        void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string Path, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Type);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(63008)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TaskItem Assign();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(63010)]
        void CancelResponseState();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61605)]
        void ClearRecurrencePattern();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(61604)]
        RecurrencePattern GetRecurrencePattern();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(62989)]
        void MarkComplete();

        /// <summary>
        /// fNoUI and fAdditionalTextDialog are required VARIANTs here, unlike the optional ones on
        /// Display and SaveAs, so callers must pass a value for each.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(63009)]
        TaskItem Respond([In] OlTaskResponse Response, [In, MarshalAs(UnmanagedType.Struct)] object fNoUI, [In, MarshalAs(UnmanagedType.Struct)] object fAdditionalTextDialog);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61557)]
        void Send();

        /// <summary>
        /// The bool result is unmarshaled from a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(63012)]
        bool SkipRecurrence();

        [DispId(62994)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object StatusReport();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64011)]
        void ShowCategoriesDialog();

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64596)]
        Conversation GetConversation();
    }
}
