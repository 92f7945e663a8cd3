/*
 * Declares a COM event source with one event, raised with an Account when the selected account
 * changes, plus a matching delegate and a managed event interface. The ComEventInterface attribute
 * makes the runtime route subscriptions on that interface to the named provider type.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("00063104-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AccountSelectorEvents
    {
        [DispId(64627)]
        void SelectedAccountChange(Account Account);
    }

    public delegate void AccountSelectorEvents_SelectedAccountChangeEventHandler(Account Account);

    [ComEventInterface(typeof(AccountSelectorEvents), typeof(AccountSelectorEvents_EventProvider))]
    public interface AccountSelectorEvents_Event
    {
        event AccountSelectorEvents_SelectedAccountChangeEventHandler SelectedAccountChange;
    }
}
