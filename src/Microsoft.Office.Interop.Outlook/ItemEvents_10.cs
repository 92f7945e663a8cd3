/*
 * Declares the managed form of a COM dispatch event interface for items, one delegate type per
 * event, and an event interface that exposes the same callbacks as .NET events. The COM source
 * calls ItemEvents_10 methods through IDispatch by DispId. The ComEventInterface attribute on
 * ItemEvents_10_Event ties that source interface to ItemEvents_10_EventProvider, and the runtime
 * uses that provider when code adds handlers to the events. Each delegate mirrors the method of
 * the same name parameter for parameter, ref parameters included, so a value a handler writes can
 * be handed back to the caller.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes the runtime treat the interface as an existing COM interface
    /// with that identifier rather than a new managed type. Changing the Guid makes it name a
    /// different COM interface.
    /// </summary>
    [ComImport]
    [Guid("0006302B-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ItemEvents_10
    {
        /// <summary>
        /// Calls come in through IDispatch, so the DispId selects this method, not its name or
        /// position. The members here are not in DispId order and do not need to be. Cancel is by
        /// reference, so whatever value the handler leaves in it goes back to the caller when the
        /// call returns.
        /// </summary>
        [DispId(61443)]
        void Open(ref bool Cancel);

        /// <summary>
        /// Action and Response are typed object, so a handler gets plain object references and has
        /// to cast them to a concrete interop type before using them.
        /// </summary>
        [DispId(61446)]
        void CustomAction(object Action, object Response, ref bool Cancel);

        /// <summary>
        /// Only the property name is passed, not its value. A handler that needs the value must
        /// read it from the item itself; PropertyChange below has the same shape.
        /// </summary>
        [DispId(61448)]
        void CustomPropertyChange(string Name);

        /// <summary>
        /// Item is typed object here and in BeforeDelete, so the call is not tied to one item
        /// interface.
        /// </summary>
        [DispId(62568)]
        void Forward(object Item, ref bool Cancel);

        [DispId(61444)]
        void Close(ref bool Cancel);

        [DispId(61449)]
        void PropertyChange(string Name);

        /// <summary>
        /// Read, Unload, BeforeRead and AfterWrite take no parameters, so a handler can only
        /// observe these calls and has nothing to hand back.
        /// </summary>
        [DispId(61441)]
        void Read();

        /// <summary>
        /// Reply and ReplyAll share this shape: a Response object plus a by-reference Cancel whose
        /// final value the caller sees.
        /// </summary>
        [DispId(62566)]
        void Reply(object Response, ref bool Cancel);

        [DispId(62567)]
        void ReplyAll(object Response, ref bool Cancel);

        [DispId(61445)]
        void Send(ref bool Cancel);

        [DispId(61442)]
        void Write(ref bool Cancel);

        [DispId(61450)]
        void BeforeCheckNames(ref bool Cancel);

        /// <summary>
        /// AttachmentAdd, AttachmentRead and AttachmentRemove pass only the Attachment, so a
        /// handler has no by-reference value to return. The Before-prefixed attachment methods add
        /// ref bool Cancel.
        /// </summary>
        [DispId(61451)]
        void AttachmentAdd(Attachment Attachment);

        [DispId(61452)]
        void AttachmentRead(Attachment Attachment);

        [DispId(61453)]
        void BeforeAttachmentSave(Attachment Attachment, ref bool Cancel);

        [DispId(64117)]
        void BeforeDelete(object Item, ref bool Cancel);

        [DispId(64430)]
        void AttachmentRemove(Attachment Attachment);

        [DispId(64432)]
        void BeforeAttachmentAdd(Attachment NewAttachment, ref bool Cancel);

        [DispId(64431)]
        void BeforeAttachmentPreview(Attachment Attachment, ref bool Cancel);

        [DispId(64427)]
        void BeforeAttachmentRead(Attachment Attachment, ref bool Cancel);

        [DispId(64434)]
        void BeforeAttachmentWriteToTempFile(Attachment Attachment, ref bool Cancel);

        [DispId(64429)]
        void Unload();

        [DispId(64514)]
        void BeforeAutoSave(ref bool Cancel);

        [DispId(64652)]
        void BeforeRead();

        [DispId(64653)]
        void AfterWrite();

        [DispId(64655)]
        void ReadComplete(ref bool Cancel);
    }

    /// <summary>
    /// Each delegate matches the ItemEvents_10 method of the same name exactly. If one is changed
    /// without the other, the call's arguments can no longer be passed straight to the handler.
    /// </summary>
    public delegate void ItemEvents_10_OpenEventHandler(ref bool Cancel);
    public delegate void ItemEvents_10_CustomActionEventHandler(object Action, object Response, ref bool Cancel);
    public delegate void ItemEvents_10_CustomPropertyChangeEventHandler(string Name);
    public delegate void ItemEvents_10_ForwardEventHandler(object Item, ref bool Cancel);
    public delegate void ItemEvents_10_CloseEventHandler(ref bool Cancel);
    public delegate void ItemEvents_10_PropertyChangeEventHandler(string Name);
    public delegate void ItemEvents_10_ReadEventHandler();
    public delegate void ItemEvents_10_ReplyEventHandler(object Response, ref bool Cancel);
    public delegate void ItemEvents_10_ReplyAllEventHandler(object Response, ref bool Cancel);
    public delegate void ItemEvents_10_SendEventHandler(ref bool Cancel);
    public delegate void ItemEvents_10_WriteEventHandler(ref bool Cancel);
    public delegate void ItemEvents_10_BeforeCheckNamesEventHandler(ref bool Cancel);
    public delegate void ItemEvents_10_AttachmentAddEventHandler(Attachment Attachment);
    public delegate void ItemEvents_10_AttachmentReadEventHandler(Attachment Attachment);
    public delegate void ItemEvents_10_BeforeAttachmentSaveEventHandler(Attachment Attachment, ref bool Cancel);
    public delegate void ItemEvents_10_BeforeDeleteEventHandler(object Item, ref bool Cancel);
    public delegate void ItemEvents_10_AttachmentRemoveEventHandler(Attachment Attachment);
    public delegate void ItemEvents_10_BeforeAttachmentAddEventHandler(Attachment NewAttachment, ref bool Cancel);
    public delegate void ItemEvents_10_BeforeAttachmentPreviewEventHandler(Attachment Attachment, ref bool Cancel);
    public delegate void ItemEvents_10_BeforeAttachmentReadEventHandler(Attachment Attachment, ref bool Cancel);
    public delegate void ItemEvents_10_BeforeAttachmentWriteToTempFileEventHandler(Attachment Attachment, ref bool Cancel);
    public delegate void ItemEvents_10_UnloadEventHandler();
    public delegate void ItemEvents_10_BeforeAutoSaveEventHandler(ref bool Cancel);
    public delegate void ItemEvents_10_BeforeReadEventHandler();
    public delegate void ItemEvents_10_AfterWriteEventHandler();
    public delegate void ItemEvents_10_ReadCompleteEventHandler(ref bool Cancel);

    /// <summary>
    /// When a handler is added to one of these events on an object cast to this interface, the
    /// runtime hooks it to the ItemEvents_10 source through the provider type named here. All 26
    /// event names match the 26 method names one for one.
    /// </summary>
    [ComEventInterface(typeof(ItemEvents_10), typeof(ItemEvents_10_EventProvider))]
    public interface ItemEvents_10_Event
    {
        /// <summary>
        /// A handler that sets Cancel to true leaves true in the variable the caller passed.
        /// </summary>
        event ItemEvents_10_OpenEventHandler Open;
        event ItemEvents_10_CustomActionEventHandler CustomAction;
        event ItemEvents_10_CustomPropertyChangeEventHandler CustomPropertyChange;
        event ItemEvents_10_ForwardEventHandler Forward;
        event ItemEvents_10_CloseEventHandler Close;
        event ItemEvents_10_PropertyChangeEventHandler PropertyChange;
        event ItemEvents_10_ReadEventHandler Read;
        event ItemEvents_10_ReplyEventHandler Reply;
        event ItemEvents_10_ReplyAllEventHandler ReplyAll;
        event ItemEvents_10_SendEventHandler Send;
        event ItemEvents_10_WriteEventHandler Write;
        event ItemEvents_10_BeforeCheckNamesEventHandler BeforeCheckNames;
        event ItemEvents_10_AttachmentAddEventHandler AttachmentAdd;
        event ItemEvents_10_AttachmentReadEventHandler AttachmentRead;
        event ItemEvents_10_BeforeAttachmentSaveEventHandler BeforeAttachmentSave;
        event ItemEvents_10_BeforeDeleteEventHandler BeforeDelete;
        event ItemEvents_10_AttachmentRemoveEventHandler AttachmentRemove;
        event ItemEvents_10_BeforeAttachmentAddEventHandler BeforeAttachmentAdd;
        event ItemEvents_10_BeforeAttachmentPreviewEventHandler BeforeAttachmentPreview;
        event ItemEvents_10_BeforeAttachmentReadEventHandler BeforeAttachmentRead;
        event ItemEvents_10_BeforeAttachmentWriteToTempFileEventHandler BeforeAttachmentWriteToTempFile;
        event ItemEvents_10_UnloadEventHandler Unload;
        event ItemEvents_10_BeforeAutoSaveEventHandler BeforeAutoSave;
        event ItemEvents_10_BeforeReadEventHandler BeforeRead;
        event ItemEvents_10_AfterWriteEventHandler AfterWrite;
        event ItemEvents_10_ReadCompleteEventHandler ReadComplete;
    }
}
