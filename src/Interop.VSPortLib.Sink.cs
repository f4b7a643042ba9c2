#pragma warning disable 1591

namespace VSPortLib
{
    using System;
    
    
    /// <summary>
    /// Sink half of the helper: the connection point hands each event to the sink through
    /// _IVSPortAxEvents, and the Invoke method of that event passes it to the stored delegate
    /// </summary>
    internal sealed partial class _IVSPortAxEvents_SinkHelper : _IVSPortAxEvents
    {
        
        /// <summary>
        ///    Storage for the registered OnEvent handler, null in helpers made for other events
        /// </summary>
        public _IVSPortAxEvents_OnEventEventHandler m_OnEventDelegate;
        
        /// <summary>
        ///    Storage for the registered OnDCB handler, null in helpers made for other events
        /// </summary>
        public _IVSPortAxEvents_OnDCBEventHandler m_OnDCBDelegate;
        
        /// <summary>
        ///    Storage for the registered OnBaudRate handler, null in helpers made for other events
        /// </summary>
        public _IVSPortAxEvents_OnBaudRateEventHandler m_OnBaudRateDelegate;
        
        /// <summary>
        ///    Storage for the registered OnSpecialChars handler, null in helpers made for other events
        /// </summary>
        public _IVSPortAxEvents_OnSpecialCharsEventHandler m_OnSpecialCharsDelegate;
        
        /// <summary>
        ///    Storage for the registered OnHandflow handler, null in helpers made for other events
        /// </summary>
        public _IVSPortAxEvents_OnHandflowEventHandler m_OnHandflowDelegate;
        
        /// <summary>
        ///    Storage for the registered OnLineControl handler, null in helpers made for other events
        /// </summary>
        public _IVSPortAxEvents_OnLineControlEventHandler m_OnLineControlDelegate;
        
        /// <summary>
        ///    Storage for the registered OnTimeouts handler, null in helpers made for other events
        /// </summary>
        public _IVSPortAxEvents_OnTimeoutsEventHandler m_OnTimeoutsDelegate;
        
        /// <summary>
        ///    Storage for the registered OnOpenClose handler, null in helpers made for other events
        /// </summary>
        public _IVSPortAxEvents_OnOpenCloseEventHandler m_OnOpenCloseDelegate;
        
        /// <summary>
        ///    Storage for the registered OnRING handler, null in helpers made for other events
        /// </summary>
        public _IVSPortAxEvents_OnRINGEventHandler m_OnRINGDelegate;
        
        /// <summary>
        ///    Storage for the registered OnRTS handler, null in helpers made for other events
        /// </summary>
        public _IVSPortAxEvents_OnRTSEventHandler m_OnRTSDelegate;
        
        /// <summary>
        ///    Storage for the registered OnDTR handler, null in helpers made for other events
        /// </summary>
        public _IVSPortAxEvents_OnDTREventHandler m_OnDTRDelegate;
        
        /// <summary>
        ///    Storage for the registered OnRxChar handler, null in helpers made for other events
        /// </summary>
        public _IVSPortAxEvents_OnRxCharEventHandler m_OnRxCharDelegate;
    }
    
    internal sealed partial class _IVSPortAxEvents_EventProvider
    {
        
        /// <summary>
        /// Ends every advise connection that is still open. Dispose runs it through reflection,
        /// and otherwise the garbage collector runs it on the finalizer thread, so no exception
        /// leaves it.
        /// </summary>
        ~_IVSPortAxEvents_EventProvider()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list exists exactly while the connection point is set.
                if ((this.m_ConnectionPoint != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        _IVSPortAxEvents_SinkHelper helper = ((_IVSPortAxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
#pragma warning restore 1591
