/*
 * Declares a COM dispatch event interface with no methods and a matching event interface bound to
 * OlkPageControlEvents_EventProvider. Neither declares members, so there are no events to attach
 * handlers to.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("000672F9-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface OlkPageControlEvents
    {
    }

    [ComEventInterface(typeof(OlkPageControlEvents), typeof(OlkPageControlEvents_EventProvider))]
    public interface OlkPageControlEvents_Event
    {
    }
}
