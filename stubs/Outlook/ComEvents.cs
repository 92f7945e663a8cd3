// Stand-in for the runtime's part of COM events: what the CLR does when a caller casts an Outlook COM
// object to an X_Event interface — it creates the event provider that X_Event's [ComEventInterface]
// names, with that object, and hands it back as X_Event.
namespace OutlookStandIn
{
    using System;
    using System.Runtime.InteropServices;

    public static class ComEvents
    {
        public static T Of<T>(object outlookObject) where T : class
        {
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
            // Each call makes a new provider, unlike the CLR, which keeps one per COM object and
            // event interface.
            return (T)Activator.CreateInstance(attribute.EventProvider, outlookObject);
        }
    }
}
