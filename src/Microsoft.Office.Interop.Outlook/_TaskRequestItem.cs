/*
 * Declares calls on a native task request item: the shared item operations plus GetAssociatedTask,
 * which returns a TaskItem interface. Every call is forwarded to the COM object through the
 * runtime wrapper, and all state stays there.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Its DispIds match those of the same-named members on the task item and the accept and
    /// decline interfaces, so late-bound code can call them without knowing which item type it
    /// holds.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("00063036-0000-0000-C000-000000000046")]
    [ComImport]
    public interface _TaskRequestItem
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

        /// <summary>
        /// Modal may be omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61606)]
        void Display([Optional, In, MarshalAs(UnmanagedType.Struct)] object Modal);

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

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61521)]
        void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string Path, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Type);

        /// <summary>
        /// AddToTaskList is marshaled as a VARIANT_BOOL, and the result is typed as TaskItem, so no
        /// cast is needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61460)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TaskItem GetAssociatedTask([In] bool AddToTaskList);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64011)]
        void ShowCategoriesDialog();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64596)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Conversation GetConversation();
    }
}
