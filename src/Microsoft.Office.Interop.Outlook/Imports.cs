/*
 * Declares six COM-imported dual interfaces through which managed code calls an external
 * automation object model: conversations and their headers, distribution-list and document items,
 * and directory users and distribution lists. None has a managed body. Each method is marked
 * InternalCall, and the runtime forwards each call to the COM object behind a runtime callable
 * wrapper. It uses the vtable slot fixed by declaration order, or the DispId when the call is
 * late-bound through IDispatch. Parameter and return attributes set how data crosses the boundary,
 * and returned wrappers let a caller go from an item or header to a Conversation and on to its
 * items or table.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{

    /// <summary>
    /// The Guid must equal the COM interface's IID, because casting a wrapper to this interface
    /// issues QueryInterface with it. With FDual and no InterfaceType attribute, the runtime treats
    /// the interface as deriving from IDispatch. Declared methods therefore start after the seven
    /// IUnknown and IDispatch slots, so inserting, removing or reordering a method shifts every
    /// later slot.
    /// </summary>
    [Guid("00063101-0000-0000-C000-000000000046")]
    [TypeLibType(TypeLibTypeFlags.FDual |
       TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface _Conversation
    {
        /// <summary>
        /// The interface pointer comes back as a runtime callable wrapper, as with every
        /// interface-typed return here. That wrapper holds a COM reference until it is collected or
        /// released with Marshal.ReleaseComObject.
        /// </summary>
        [DispId(64591)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.Table GetTable();
        /// <summary>
        /// Item is marshaled as an IDispatch pointer, so the argument must be a COM automation
        /// object or a managed object the runtime can expose through IDispatch.
        /// </summary>
        [DispId(64592)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.SimpleItems GetChildren([In, MarshalAs(UnmanagedType.IDispatch)] object Item);
        /// <summary>
        /// Unlike GetChildren, the result is typed only as object, an IDispatch pointer. The caller
        /// must cast it or call it late-bound to reach its members.
        /// </summary>
        [DispId(64594)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object GetParent([In, MarshalAs(UnmanagedType.IDispatch)] object Item);
        [DispId(64595)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.SimpleItems GetRootItems();
        /// <summary>
        /// The categories, delete and move-to-folder settings each have a Get, a Set and a Clear or
        /// Stop method, and every one takes a Store. The BSTR result is converted to a managed
        /// string, and the native copy is freed by the marshaler.
        /// </summary>
        [DispId(64602)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetAlwaysAssignCategories([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.Store Store);
        /// <summary>
        /// The enum crosses the boundary as its underlying integer, so no MarshalAs is needed here
        /// or on SetAlwaysDelete.
        /// </summary>
        [DispId(64603)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.OlAlwaysDeleteConversation GetAlwaysDelete([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.Store Store);
        [DispId(64604)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.MAPIFolder GetAlwaysMoveToFolder([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.Store Store);
        /// <summary>
        /// Takes no arguments, unlike the surrounding Get, Set, Clear and Stop methods, which each
        /// need a Store.
        /// </summary>
        [DispId(64605)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MarkAsRead();
        [DispId(64606)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MarkAsUnread();
        /// <summary>
        /// Categories is copied into a BSTR for the call and freed after it returns. The parameter
        /// is [In] only, so nothing is copied back.
        /// </summary>
        [DispId(64607)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAlwaysAssignCategories([In, MarshalAs(UnmanagedType.BStr)] string Categories, [In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.Store Store);
        [DispId(64608)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAlwaysDelete([In] Microsoft.Office.Interop.Outlook.OlAlwaysDeleteConversation AlwaysDelete, [In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.Store Store);
        /// <summary>
        /// Both arguments are marshaled as interface pointers. A null folder or store is sent as a
        /// null pointer, and what happens then is decided on the COM side.
        /// </summary>
        [DispId(64609)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAlwaysMoveToFolder([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.MAPIFolder MoveToFolder, [In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.Store Store);
        [DispId(64610)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearAlwaysAssignCategories([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.Store Store);
        [DispId(64611)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopAlwaysDelete([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.Store Store);
        [DispId(64612)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopAlwaysMoveToFolder([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.Store Store);
    }

    /// <summary>
    /// With only two methods, its vtable after the IDispatch slots holds GetConversation and then
    /// GetItems. DispId 64596 also appears on _DistListItem.GetConversation, which is allowed
    /// because DispIds are scoped to each interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual |
       TypeLibTypeFlags.FDispatchable)]
    [Guid("00063107-0000-0000-C000-000000000046")]
    [ComImport()]
    public interface _ConversationHeader
    {
        [DispId(64596)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.Conversation GetConversation();
        [DispId(8457)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.SimpleItems GetItems();
    }

    /// <summary>
    /// Its first eight methods, Close through SaveAs, carry the same DispIds as on _DocumentItem.
    /// The two interfaces declare no shared base, so each repeats them to keep its own vtable
    /// order.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual |
       TypeLibTypeFlags.FDispatchable)]
    [Guid("00063081-0000-0000-C000-000000000046")]
    [ComImport()]
    public interface _DistListItem
    {
        /// <summary>
        /// SaveMode is an enum passed by value as its underlying integer.
        /// </summary>
        [DispId(61475)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close([In] Microsoft.Office.Interop.Outlook.OlInspectorClose SaveMode);
        [DispId(61490)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Copy();
        [DispId(61514)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        /// <summary>
        /// Modal is marshaled as a VARIANT and marked Optional, so a C# caller can leave it out.
        /// The runtime then sends a missing-argument VARIANT instead of a value.
        /// </summary>
        [DispId(61606)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Display([In, Optional, MarshalAs(UnmanagedType.Struct)] object Modal);
        /// <summary>
        /// Returns whatever IDispatch pointer the COM side hands back, typed as object like Copy's
        /// result, so it must be cast before typed use.
        /// </summary>
        [DispId(61492)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Move([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.MAPIFolder DestFldr);
        [DispId(61491)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PrintOut();
        [DispId(61512)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        /// <summary>
        /// Path travels as a BSTR. Type is an optional VARIANT: it can be omitted, or given any
        /// value the runtime can pack into a VARIANT, such as an int or an enum.
        /// </summary>
        [DispId(61521)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type);
        /// <summary>
        /// Takes a whole Recipients collection, whereas AddMember further down takes a single
        /// Recipient. Both are passed as interface pointers.
        /// </summary>
        [DispId(63744)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddMembers([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.Recipients Recipients);
        [DispId(63745)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveMembers([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.Recipients Recipients);
        /// <summary>
        /// Index is a 32-bit signed integer passed by value. The declaration sets no range, so any
        /// bounds rule is applied on the COM side.
        /// </summary>
        [DispId(63749)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.Recipient GetMember([In] int Index);
        [DispId(64011)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowCategoriesDialog();
        [DispId(64140)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddMember([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.Recipient Recipient);
        [DispId(64141)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveMember([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.Recipient Recipient);
        /// <summary>
        /// MarkInterval is an enum passed by value as its underlying integer.
        /// </summary>
        [DispId(64510)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MarkAsTask([In] Microsoft.Office.Interop.Outlook.OlMarkInterval MarkInterval);
        [DispId(64521)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearTaskFlag();
        [DispId(64596)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.Conversation GetConversation();
    }

    /// <summary>
    /// Declares the same first eight item methods with the same DispIds as _DistListItem, plus
    /// ShowCategoriesDialog. It has its own Guid, so a wrapper must answer QueryInterface for this
    /// IID to be cast to it.
    /// </summary>
    [Guid("00063020-0000-0000-C000-000000000046")]
    [TypeLibType(TypeLibTypeFlags.FDual |
       TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface _DocumentItem
    {
        [DispId(61475)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close([In] Microsoft.Office.Interop.Outlook.OlInspectorClose SaveMode);
        [DispId(61490)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Copy();
        [DispId(61514)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(61606)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Display([In, Optional, MarshalAs(UnmanagedType.Struct)] object Modal);
        [DispId(61492)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Move([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Outlook.MAPIFolder DestFldr);
        [DispId(61491)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PrintOut();
        [DispId(61512)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(61521)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type);
        [DispId(64011)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowCategoriesDialog();
    }

    /// <summary>
    /// Shares with _ExchangeUser the methods Delete through GetExchangeDistributionList,
    /// GetMemberOfList and the three unified-group methods, all with the same DispIds. Its own
    /// additions are GetExchangeDistributionListMembers and GetOwners.
    /// </summary>
    [Guid("000630CA-0000-0000-C000-000000000046")]
    [TypeLibType(TypeLibTypeFlags.FDual |
       TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface _ExchangeDistributionList
    {
        /// <summary>
        /// Declaration order, not DispId order, sets the vtable slot. That is why 770 precedes 769
        /// and 768 comes fourth. Sorting these by DispId would move every later slot.
        /// </summary>
        [DispId(770)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(769)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Details([In, Optional, MarshalAs(UnmanagedType.Struct)] object HWnd);
        /// <summary>
        /// Start is a DateTime, which COM interop marshals as an OLE Automation DATE. MinPerChar
        /// goes as a 32-bit integer, CompleteFormat is an optional VARIANT, and the result comes
        /// back as a BSTR.
        /// </summary>
        [DispId(774)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetFreeBusy([In] System.DateTime Start, [In] int MinPerChar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CompleteFormat);
        /// <summary>
        /// Both arguments are optional VARIANTs and can be omitted independently. Each omitted one
        /// is sent as a missing-argument marker, not as false.
        /// </summary>
        [DispId(768)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update([In, Optional, MarshalAs(UnmanagedType.Struct)] object MakePermanent, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Refresh);
        /// <summary>
        /// FHidden only flags the method as hidden in the type library. It still occupies this
        /// vtable slot and stays callable.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(775)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateFreeBusy();
        [DispId(64240)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.ContactItem GetContact();
        [DispId(64241)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.ExchangeUser GetExchangeUser();
        [DispId(64239)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.ExchangeDistributionList GetExchangeDistributionList();
        [DispId(64244)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.AddressEntries GetMemberOfList();
        [DispId(64246)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.AddressEntries GetExchangeDistributionListMembers();
        [DispId(64247)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.AddressEntries GetOwners();
        /// <summary>
        /// The VARIANT_BOOL result is a 16-bit value: 0 becomes false, and a nonzero value,
        /// normally -1, becomes true in managed code.
        /// </summary>
        [DispId(64666)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsUnifiedGroup();
        [DispId(64667)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.MAPIFolder GetUnifiedGroup([In] Microsoft.Office.Interop.Outlook.OlUnifiedGroupFolderType GroupType);
        /// <summary>
        /// Unlike GetUnifiedGroup, this also takes a StoreID string, sent as a BSTR, alongside the
        /// same group-type enum.
        /// </summary>
        [DispId(64668)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.MAPIFolder GetUnifiedGroupFromStore([In] Microsoft.Office.Interop.Outlook.OlUnifiedGroupFolderType GroupType, [In, MarshalAs(UnmanagedType.BStr)] string StoreID);
    }

    /// <summary>
    /// Uses the same DispIds as _ExchangeDistributionList for the shared methods, but
    /// GetDirectReports is inserted before GetMemberOfList. From there on the vtable positions
    /// differ, so a slot from one interface does not apply to the other.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual |
       TypeLibTypeFlags.FDispatchable)]
    [Guid("000630C9-0000-0000-C000-000000000046")]
    [ComImport()]
    public interface _ExchangeUser
    {
        [DispId(770)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(769)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Details([In, Optional, MarshalAs(UnmanagedType.Struct)] object HWnd);
        [DispId(774)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetFreeBusy([In] System.DateTime Start, [In] int MinPerChar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CompleteFormat);
        [DispId(768)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update([In, Optional, MarshalAs(UnmanagedType.Struct)] object MakePermanent, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Refresh);
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(775)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateFreeBusy();
        [DispId(64240)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.ContactItem GetContact();
        [DispId(64241)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.ExchangeUser GetExchangeUser();
        [DispId(64239)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.ExchangeDistributionList GetExchangeDistributionList();
        [DispId(64243)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.AddressEntries GetDirectReports();
        [DispId(64244)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.AddressEntries GetMemberOfList();
        [DispId(64249)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.ExchangeUser GetExchangeUserManager();
        /// <summary>
        /// Returns a stdole.StdPicture from the referenced stdole library, marshaled as an
        /// interface pointer and wrapped like the other returns.
        /// </summary>
        [DispId(64631)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        stdole.StdPicture GetPicture();
        [DispId(64666)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsUnifiedGroup();
        [DispId(64667)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.MAPIFolder GetUnifiedGroup([In] Microsoft.Office.Interop.Outlook.OlUnifiedGroupFolderType GroupType);
        /// <summary>
        /// Same signature and DispId as on _ExchangeDistributionList. The two interfaces share no
        /// base, so a change to one declaration has to be repeated in the other to keep them alike.
        /// </summary>
        [DispId(64668)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Microsoft.Office.Interop.Outlook.MAPIFolder GetUnifiedGroupFromStore([In] Microsoft.Office.Interop.Outlook.OlUnifiedGroupFolderType GroupType, [In, MarshalAs(UnmanagedType.BStr)] string StoreID);
    }
}
