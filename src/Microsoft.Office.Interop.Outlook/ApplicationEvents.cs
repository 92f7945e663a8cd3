/*
 * Describes the six application events as a dispatch interface, with one delegate per event and a
 * managed interface exposing them as .NET events. A subscriber adds a handler to
 * ApplicationEvents_Event, and the runtime hands the add to the provider type in the attribute.
 * Calls that arrive on the dispatch interface are matched to methods by DispId, not by name or
 * declaration order.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("0006304E-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ApplicationEvents
    {
        /// <summary>
        /// Cancel is passed by reference, so a handler that sets it to true changes the caller's
        /// variable rather than a copy.
        /// </summary>
        [DispId(61442)]
        void ItemSend(object Item, ref bool Cancel);

        [DispId(61443)]
        void NewMail();

        [DispId(61444)]
        void Reminder(object Item);

        [DispId(61445)]
        void OptionsPagesAdd(PropertyPages Pages);

        [DispId(61446)]
        void Startup();

        [DispId(61447)]
        void Quit();
    }

    /// <summary>
    /// Each delegate repeats its event method's parameter list, including ref modifiers, so a sink
    /// can forward arguments unchanged.
    /// </summary>
    public delegate void ApplicationEvents_ItemSendEventHandler(object Item, ref bool Cancel);
    public delegate void ApplicationEvents_NewMailEventHandler();
    public delegate void ApplicationEvents_ReminderEventHandler(object Item);
    public delegate void ApplicationEvents_OptionsPagesAddEventHandler(PropertyPages Pages);
    public delegate void ApplicationEvents_StartupEventHandler();
    public delegate void ApplicationEvents_QuitEventHandler();

    /// <summary>
    /// Subscribers use this interface rather than ApplicationEvents, and the runtime implements its
    /// add and remove accessors through the provider type named here.
    /// </summary>
    [ComEventInterface(typeof(ApplicationEvents), typeof(ApplicationEvents_EventProvider))]
    public interface ApplicationEvents_Event
    {
        event ApplicationEvents_ItemSendEventHandler ItemSend;
        event ApplicationEvents_NewMailEventHandler NewMail;
        event ApplicationEvents_ReminderEventHandler Reminder;
        event ApplicationEvents_OptionsPagesAddEventHandler OptionsPagesAdd;
        event ApplicationEvents_StartupEventHandler Startup;
        event ApplicationEvents_QuitEventHandler Quit;
    }
}
