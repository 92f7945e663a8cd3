/*
 * Declares a COM event source with one event, AutoDiscoverComplete, which carries an Account, plus
 * its delegate and a managed event interface. Adding or removing a handler on that interface goes
 * through the provider type named in the ComEventInterface attribute.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("00063105-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AccountsEvents
    {
        [DispId(64620)]
        void AutoDiscoverComplete(Account Account);
    }

    public delegate void AccountsEvents_AutoDiscoverCompleteEventHandler(Account Account);

    [ComEventInterface(typeof(AccountsEvents), typeof(AccountsEvents_EventProvider))]
    public interface AccountsEvents_Event
    {
        event AccountsEvents_AutoDiscoverCompleteEventHandler AutoDiscoverComplete;
    }
}
