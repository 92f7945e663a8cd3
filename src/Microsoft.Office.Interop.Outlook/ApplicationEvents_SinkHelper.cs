/*
 * Receives calls on the six-event ApplicationEvents dispatch interface and forwards each call to
 * the public delegate field for that event. The constructor clears the cookie and the six
 * delegates. An event whose field is null is dropped, and ItemSend passes its ref Cancel through,
 * so a handler's veto reaches the caller.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means COM sees only the ApplicationEvents interface, and the Hidden
    /// flag keeps the type out of type-library browsing.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    sealed public class ApplicationEvents_SinkHelper : ApplicationEvents
    {
        public ApplicationEvents_ItemSendEventHandler m_ItemSendDelegate;
        public ApplicationEvents_NewMailEventHandler m_NewMailDelegate;
        public ApplicationEvents_ReminderEventHandler m_ReminderDelegate;
        public ApplicationEvents_OptionsPagesAddEventHandler m_OptionsPagesAddDelegate;
        public ApplicationEvents_StartupEventHandler m_StartupDelegate;
        public ApplicationEvents_QuitEventHandler m_QuitDelegate;
        public int m_dwCookie;

        /// <summary>
        /// The Cancel value is shared by every handler in the delegate's invocation list, and the
        /// last handler to set it decides the result the caller sees.
        /// </summary>
        public void ItemSend(object Item, ref bool Cancel)
        {
            if (m_ItemSendDelegate != null)
            {
                m_ItemSendDelegate(Item, ref Cancel);
            }
        }

        public void NewMail()
        {
            if (m_NewMailDelegate != null)
            {
                m_NewMailDelegate();
            }
        }

        public void Reminder(object Item)
        {
            if (m_ReminderDelegate != null)
            {
                m_ReminderDelegate(Item);
            }
        }

        public void OptionsPagesAdd(PropertyPages Pages)
        {
            if (m_OptionsPagesAddDelegate != null)
            {
                m_OptionsPagesAddDelegate(Pages);
            }
        }

        public void Startup()
        {
            if (m_StartupDelegate != null)
            {
                m_StartupDelegate();
            }
        }

        public void Quit()
        {
            if (m_QuitDelegate != null)
            {
                m_QuitDelegate();
            }
        }

        /// <summary>
        /// Only this assembly can create the sink. All six delegate fields start out null, so no
        /// event does anything until a field is assigned.
        /// </summary>
        internal ApplicationEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ItemSendDelegate = null;
            m_NewMailDelegate = null;
            m_ReminderDelegate = null;
            m_OptionsPagesAddDelegate = null;
            m_StartupDelegate = null;
            m_QuitDelegate = null;
        }
    }
}
