/*
 * Declares Outlook's COM object types as ComImport interfaces, so the rest of the code can name
 * them, for example as event argument types or as targets of a cast. None of them declares members
 * of its own. Account, Folders and most others are empty, while Application, ContactItem and
 * TaskItem inherit an event interface, and Conversation, Store, Table and a few others inherit an
 * underscore-named interface. Casting a COM object to one of these types makes the runtime ask the
 * object for the GUID given on the declaration.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the IID the runtime requests through QueryInterface when a reference is cast to
    /// Account; an object that refuses it gives an InvalidCastException. TypeLibType only records
    /// the type-library flags, and with no InterfaceType attribute the interface is treated as dual
    /// by default.
    /// </summary>
    [ComImport, Guid("000630C5-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Account
    {
    }

    [ComImport, Guid("0006304A-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface AddressEntries
    {
    }

    /// <summary>
    /// Through ApplicationEvents_11_Event, an Application reference also carries that interface's
    /// events. On a real COM object the runtime serves them by creating the event provider named in
    /// the event interface's ComEventInterface attribute.
    /// </summary>
    [ComImport, Guid("00063001-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Application : ApplicationEvents_11_Event
    {
    }

    [ComImport, Guid("00063007-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Attachment
    {
    }

    [ComImport, Guid("000630F9-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface AttachmentSelection
    {
    }

    /// <summary>
    /// ContactItem gets its item events from ItemEvents_10_Event, the same interface TaskItem uses,
    /// so one handler type fits both.
    /// </summary>
    [ComImport, Guid("00063021-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ContactItem : ItemEvents_10_Event
    {
    }

    /// <summary>
    /// Every member Conversation offers comes from _Conversation, since it declares none itself.
    /// </summary>
    [ComImport, Guid("00063101-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Conversation : _Conversation
    {
    }

    [ComImport, Guid("000630CA-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ExchangeDistributionList : _ExchangeDistributionList
    {
    }

    [ComImport, Guid("000630C9-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ExchangeUser : _ExchangeUser
    {
    }

    /// <summary>
    /// An empty interface like this one still works as a cast target and a parameter type. A cast
    /// checks only that the object supports the IID, and no member can be called through the
    /// interface.
    /// </summary>
    [ComImport, Guid("00063040-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Folders
    {
    }

    [ComImport, Guid("00063006-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface MAPIFolder
    {
    }

    [ComImport, Guid("00063002-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface NameSpace
    {
    }

    [ComImport, Guid("000630F2-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface NavigationFolder
    {
    }

    [ComImport, Guid("000630E8-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface NavigationModule
    {
    }

    [ComImport, Guid("00063073-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface OutlookBarGroup
    {
    }

    [ComImport, Guid("00063075-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface OutlookBarShortcut
    {
    }

    [ComImport, Guid("00063080-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface PropertyPages
    {
    }

    [ComImport, Guid("00063045-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Recipient
    {
    }

    [ComImport, Guid("0006303B-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Recipients
    {
    }

    [ComImport, Guid("00063044-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface RecurrencePattern
    {
    }

    [ComImport, Guid("000630D3-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Row
    {
    }

    [ComImport, Guid("000630CC-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Rules
    {
    }

    [ComImport, Guid("0006300B-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Search
    {
    }

    [ComImport, Guid("00063087-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Selection
    {
    }

    [ComImport, Guid("00063102-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SimpleItems
    {
    }

    [ComImport, Guid("000630C7-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Store : _Store
    {
    }

    [ComImport, Guid("000630D2-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Table : _Table
    {
    }

    /// <summary>
    /// TaskItem is the only type here that inherits two interfaces: the members of _TaskItem and
    /// the item events of ItemEvents_10_Event.
    /// </summary>
    [ComImport, Guid("00063035-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface TaskItem : _TaskItem, ItemEvents_10_Event
    {
    }

    [ComImport, Guid("00063095-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface View
    {
    }
}
