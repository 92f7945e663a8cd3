/*
 * Declares a connection sink that carries only a cookie, plus an event provider that wraps a
 * connection-point container. Init looks up the connection point for a fixed interface id and
 * starts an empty helper list. The constructor only stores the container, and Dispose runs
 * Finalize through reflection and then suppresses finalization.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Microsoft.Office.Interop.Outlook
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class OlkPageControlEvents_SinkHelper : OlkPageControlEvents
    {
        /// <summary>
        /// Holds an Advise cookie; this sink has no event methods or delegates.
        /// </summary>
        public int m_dwCookie;
 
		// Constructors
		internal OlkPageControlEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			return;
		}
    }
    
    internal sealed partial class OlkPageControlEvents_EventProvider : OlkPageControlEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
 
		// Methods
        private void Init()
		{
            Guid iid = new Guid(new byte[] { 0xf9, 0x72, 6, 0, 0, 0, 0, 0, 0xc0, 0, 0, 0, 0, 0, 0, 70 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
			return;
		}
 
		// Constructors
        public OlkPageControlEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
			return;
		}
 
 
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
    }
}
