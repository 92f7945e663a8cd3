/*
 * Declares a single-method COM dispatch event interface, its matching delegate, and an event
 * interface bound to NavigationPaneEvents_12_EventProvider, so a ModuleSwitch handler receives the
 * NavigationModule passed as NewPane.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("000630F3-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface NavigationPaneEvents_12
    {
        [DispId(64457)]
        void ModuleSwitch(NavigationModule NewPane);
    }

    public delegate void NavigationPaneEvents_12_ModuleSwitchEventHandler(NavigationModule NewPane);

    [ComEventInterface(typeof(NavigationPaneEvents_12), typeof(NavigationPaneEvents_12_EventProvider))]
    public interface NavigationPaneEvents_12_Event
    {
        event NavigationPaneEvents_12_ModuleSwitchEventHandler ModuleSwitch;
    }
}
