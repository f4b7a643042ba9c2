/*
 * Binds a COM serial-port control to .NET. The IVSPortAx interface sends calls such as CreatePort,
 * Attach, Read, Write, the line setters and SetTimeouts to the COM object by dispatch ID.
 * _IVSPortAxEvents_EventProvider and _IVSPortAxEvents_SinkHelper carry the object's events back to
 * managed delegates. On the first handler added, the provider treats the wrapped object as a
 * connection point container and looks up the connection point for _IVSPortAxEvents. Each added
 * handler gets its own sink helper, advised on that connection point, with its cookie kept for
 * unadvising; when the last helper is removed the connection point and list are dropped, so the
 * next add looks them up again. All add and remove calls serialize on a monitor held on the
 * provider instance, and warning 1591 for missing XML comments is switched off for the file and
 * restored at its end.
 */
#pragma warning disable 1591

namespace VSPortLib
{
    using System;
    
    
    /// <summary>
    /// Helper class containing Invoke methods for sink interface _IVSPortAxEvents
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed partial class _IVSPortAxEvents_SinkHelper 
    {
        
        /// <summary>
        ///    Storage for registered event handler connection cookie 
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Invoke method for event OnEvent. 
        /// </summary>
        public    void OnEvent(int EvtMask)
        {
            // Each helper is created for one handler and gets only one delegate field set. These
            // null checks let a helper ignore every event except the one it was registered for.
            if ((m_OnEventDelegate != null))
            {
                // The event mask is handed to the handler as received; none of its bits are
                // interpreted or filtered here, and an exception from the handler is not caught.
                m_OnEventDelegate(EvtMask);
            }
            return;
        }
        
        /// <summary>
        /// Invoke method for event OnDCB. 
        /// </summary>
        public    void OnDCB(ref int Dcb)
        {
            // Unlike the other forwarding methods, this one takes its argument by reference. When
            // no OnDCB handler is set, Dcb goes back to the caller exactly as it came in.
            if ((m_OnDCBDelegate != null))
            {
                // The handler can change Dcb, and the new value goes back to the caller through
                // the ref parameter.
                m_OnDCBDelegate(ref Dcb);
            }
            return;
        }
        
        /// <summary>
        /// Invoke method for event OnBaudRate. 
        /// </summary>
        public    void OnBaudRate(int BaudRate)
        {
            // The baud rate goes to the handler unchanged. No range check is made, so any int the
            // source sends, zero or negative included, reaches the handler.
            if ((m_OnBaudRateDelegate != null))
            {
                m_OnBaudRateDelegate(BaudRate);
            }
            return;
        }
        
        /// <summary>
        /// Invoke method for event OnSpecialChars. 
        /// </summary>
        public    void OnSpecialChars(int EofChar, int ErrorChar, int BreakChar, int EventChar, int XOnChar, int XOffChar)
        {
            // The six character values are forwarded in the order they arrive, so a handler's
            // parameters must follow this same order to read the right values.
            if ((m_OnSpecialCharsDelegate != null))
            {
                m_OnSpecialCharsDelegate(EofChar, ErrorChar, BreakChar, EventChar, XOnChar, XOffChar);
            }
            return;
        }
        
        /// <summary>
        /// Invoke method for event OnHandflow. 
        /// </summary>
        public    void OnHandflow(int ControlHandShake, int FlowReplace, int XOnLimit, int XOffLimit)
        {
            // A helper registered for any other event has a null m_OnHandflowDelegate, so the call
            // is dropped here without touching the four values.
            if ((m_OnHandflowDelegate != null))
            {
                m_OnHandflowDelegate(ControlHandShake, FlowReplace, XOnLimit, XOffLimit);
            }
            return;
        }
        
        /// <summary>
        /// Invoke method for event OnLineControl. 
        /// </summary>
        public    void OnLineControl(int StopBits, int Parity, int WordLength)
        {
            // StopBits, Parity and WordLength are passed on as raw ints. Mapping them to actual
            // line settings is left to the handler.
            if ((m_OnLineControlDelegate != null))
            {
                m_OnLineControlDelegate(StopBits, Parity, WordLength);
            }
            return;
        }
        
        /// <summary>
        /// Invoke method for event OnTimeouts. 
        /// </summary>
        public    void OnTimeouts(int ReadIntervalTimeout, int ReadTotalTimeoutMultiplier, int ReadTotalTimeoutConstant, int WriteTotalTimeoutMultiplier, int WriteTotalTimeoutConstant)
        {
            // The five timeout values are forwarded in the same order as IVSPortAx.SetTimeouts
            // takes them, so a handler can compare them position by position with values it set.
            if ((m_OnTimeoutsDelegate != null))
            {
                m_OnTimeoutsDelegate(ReadIntervalTimeout, ReadTotalTimeoutMultiplier, ReadTotalTimeoutConstant, WriteTotalTimeoutMultiplier, WriteTotalTimeoutConstant);
            }
            return;
        }
        
        /// <summary>
        /// Invoke method for event OnOpenClose. 
        /// </summary>
        public    void OnOpenClose(bool Opened)
        {
            // Opened arrives as a bool and is passed straight on; the helper keeps no record of
            // the open state between calls.
            if ((m_OnOpenCloseDelegate != null))
            {
                m_OnOpenCloseDelegate(Opened);
            }
            return;
        }
        
        /// <summary>
        /// Invoke method for event OnRING. 
        /// </summary>
        public    void OnRING()
        {
            // OnRING carries no arguments, so the handler learns only that the event happened.
            if ((m_OnRINGDelegate != null))
            {
                m_OnRINGDelegate();
            }
            return;
        }
        
        /// <summary>
        /// Invoke method for event OnRTS. 
        /// </summary>
        public    void OnRTS(bool Rts)
        {
            // The RTS state, like the DTR state below, is passed on without being stored, so each
            // call reports only the value sent with it.
            if ((m_OnRTSDelegate != null))
            {
                m_OnRTSDelegate(Rts);
            }
            return;
        }
        
        /// <summary>
        /// Invoke method for event OnDTR. 
        /// </summary>
        public    void OnDTR(bool Dtr)
        {
            // Only a helper created by add_OnDTR has this delegate set; every other helper returns
            // without doing anything.
            if ((m_OnDTRDelegate != null))
            {
                m_OnDTRDelegate(Dtr);
            }
            return;
        }
        
        /// <summary>
        /// Invoke method for event OnRxChar. 
        /// </summary>
        public    void OnRxChar(int Count)
        {
            // Only the count reaches the handler; the helper reads no data itself.
            if ((m_OnRxCharDelegate != null))
            {
                m_OnRxCharDelegate(Count);
            }
            return;
        }
        
        /// <summary>
        /// Constructor for the sink helper
        /// </summary>
        internal _IVSPortAxEvents_SinkHelper()
        {
            // m_dwCookie stays zero until an add_ method stores the cookie returned by Advise;
            // remove_ methods pass that stored value to Unadvise.
            this.m_dwCookie = 0;
            // All delegates start null, and each add_ method sets exactly one of them, after
            // Advise returns. An event that reaches the helper before that assignment meets a null
            // delegate and is dropped by the checks above.
            this.m_OnEventDelegate = null;
            this.m_OnDCBDelegate = null;
            this.m_OnBaudRateDelegate = null;
            this.m_OnSpecialCharsDelegate = null;
            this.m_OnHandflowDelegate = null;
            this.m_OnLineControlDelegate = null;
            this.m_OnTimeoutsDelegate = null;
            this.m_OnOpenCloseDelegate = null;
            this.m_OnRINGDelegate = null;
            this.m_OnRTSDelegate = null;
            this.m_OnDTRDelegate = null;
            this.m_OnRxCharDelegate = null;
        }
    }
    
    /// <summary>
    /// Event provider for Sink _IVSPortAxEvents
    /// </summary>
    internal sealed partial class _IVSPortAxEvents_EventProvider : System.IDisposable
    {
        /// <summary>
        /// Interface for check connection point
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// List of registered event sink helpers
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Reference to the connection point for this event
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for _IVSPortAxEvents on the wrapped object and starts an
        /// empty helper list. Each add_ method calls it whenever m_ConnectionPoint is null, which
        /// holds before the first add and again after the last handler is removed.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint tempConnectionPoint;
            System.Guid tmpGuid;
            // The Guid of the event interface whose connection point is looked up.
            tmpGuid = typeof(_IVSPortAxEvents).GUID;
            // FindConnectionPoint takes the Guid by reference, which a property value cannot be
            // passed as, hence the local copy. If this call throws, neither field below is
            // assigned, m_ConnectionPoint stays null, and the next add_ call runs Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            // A new list is made each time Init succeeds. Init runs only while m_ConnectionPoint
            // is null, and the remove_ methods null the list together with the connection point,
            // so no live helpers are lost here.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Registers eh for OnEvent by advising a fresh sink helper on the connection point. Adding
        /// the same delegate twice creates two helpers with two cookies, and the handler then runs
        /// twice for each event.
        /// </summary>
        public void add_OnEvent(_IVSPortAxEvents_OnEventEventHandler eh)
        {
            // Locking the provider instance keeps the lazy Init, the Advise and the list update of
            // one add_ call from interleaving with any other add_ or remove_ call.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means either no handler has been added yet or every
                // helper has been removed; in both cases Init is run before advising.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // One helper per handler, so the helper can carry the cookie needed to unadvise
                // exactly this registration later.
                _IVSPortAxEvents_SinkHelper helper = new _IVSPortAxEvents_SinkHelper();
                // This can throw if connectionpoint is busy.  Don't catch - let caller catch
                // This allows caller to try again, for example in case of error CONNECT_E_ADVISELIMIT
                int cookie;
                // Advise hands the helper to the COM object as an event sink and returns a cookie
                // for this connection. If it throws, the helper is never stored and the finally
                // block still releases the lock.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Set after Advise, this becomes the only non-null delegate on the helper, which
                // is what the remove_ methods search by.
                helper.m_OnEventDelegate = eh;
                // Once in the list, the helper counts toward the size the remove_ methods check
                // before releasing the connection point.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                // Runs on success and on exceptions from Init or Advise, so a failed add never
                // leaves the monitor held.
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Removes at most one registration of eh: the first helper whose OnEvent delegate equals
        /// eh is unadvised and dropped from the list. A handler that was never added leaves
        /// everything unchanged.
        /// </summary>
        public void remove_OnEvent(_IVSPortAxEvents_OnEventEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // After the last handler is removed the list is null. Treating that as a count of
                // zero skips the loop, so no call is made on the null connection point.
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                // The search runs over helpers for every event, not only OnEvent; helpers
                // registered for other events fail the null check below and are passed over.
                for (int index = 0; (index < count); index = (index + 1))
                {
                    _IVSPortAxEvents_SinkHelper helper = ((_IVSPortAxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    // Delegate.Equals compares the target object and method (and, for multicast
                    // delegates, the invocation list), so a new delegate built from the same
                    // method on the same object matches the stored one.
                    if (((helper.m_OnEventDelegate != null) 
                                && (helper.m_OnEventDelegate.Equals(eh) == true)))
                    {
                        // The loop breaks right after this removal, so the shift of later items to
                        // lower indices never affects the iteration.
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise uses the cookie Advise returned for this helper, ending only
                        // this connection while other helpers stay advised.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count was read before the removal, so a value above one means helpers
                        // for some event remain and the connection point is still needed. Example:
                        // with one OnEvent and one OnRxChar handler, removing the OnEvent one sees
                        // count 2 and keeps the connection point.
                        if ((count > 1))
                        {
                            break;
                        }
                        // Reached only when count was 1, so the list is now empty. Clearing both
                        // fields returns the provider to its starting state, and the next add_
                        // call runs Init again.
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Same steps as add_OnEvent, storing the handler in m_OnDCBDelegate. All add_ methods
        /// share one connection point and one list, so handlers for different events all count
        /// toward the size checked on removal.
        /// </summary>
        public void add_OnDCB(_IVSPortAxEvents_OnDCBEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init is skipped when a handler for any event is already registered, because
                // every event uses the same connection point.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IVSPortAxEvents_SinkHelper helper = new _IVSPortAxEvents_SinkHelper();
                // This can throw if connectionpoint is busy.  Don't catch - let caller catch
                // This allows caller to try again, for example in case of error CONNECT_E_ADVISELIMIT
                int cookie;
                // Every handler, whatever its event, costs one Advise; three handlers mean three
                // advised sinks and three cookies.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDCBDelegate = eh;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Matches only helpers whose OnDCB delegate equals eh. Passing a delegate that was
        /// registered for another event finds nothing and changes nothing.
        /// </summary>
        public void remove_OnDCB(_IVSPortAxEvents_OnDCBEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Before any add, or after the last remove, the list is null and this count is
                // zero.
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1))
                {
                    _IVSPortAxEvents_SinkHelper helper = ((_IVSPortAxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OnDCBDelegate != null) 
                                && (helper.m_OnDCBDelegate.Equals(eh) == true)))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // The cookie identifies only this helper's connection, so handlers on
                        // other helpers keep receiving events.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1))
                        {
                            break;
                        }
                        // Reached only when this was the sole helper left for any event.
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Registers a baud-rate handler with the same lazy Init, Advise and list steps as the
        /// other add_ methods.
        /// </summary>
        public void add_OnBaudRate(_IVSPortAxEvents_OnBaudRateEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IVSPortAxEvents_SinkHelper helper = new _IVSPortAxEvents_SinkHelper();
                // This can throw if connectionpoint is busy.  Don't catch - let caller catch
                // This allows caller to try again, for example in case of error CONNECT_E_ADVISELIMIT
                int cookie;
                // If Advise throws, the list is unchanged, but a connection point found by Init
                // during this call stays set for later adds.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnBaudRateDelegate = eh;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Removes only the first matching OnBaudRate helper; if eh was added twice, a second call
        /// is needed to remove the second helper.
        /// </summary>
        public void remove_OnBaudRate(_IVSPortAxEvents_OnBaudRateEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1))
                {
                    _IVSPortAxEvents_SinkHelper helper = ((_IVSPortAxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OnBaudRateDelegate != null) 
                                && (helper.m_OnBaudRateDelegate.Equals(eh) == true)))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // The pre-removal count decides cleanup: count 3 leaves two helpers and
                        // keeps the connection point, while count 1 falls through to clear both
                        // fields.
                        if ((count > 1))
                        {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Registers a handler for the six special-character values, following the same steps as
        /// add_OnEvent.
        /// </summary>
        public void add_OnSpecialChars(_IVSPortAxEvents_OnSpecialCharsEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IVSPortAxEvents_SinkHelper helper = new _IVSPortAxEvents_SinkHelper();
                // This can throw if connectionpoint is busy.  Don't catch - let caller catch
                // This allows caller to try again, for example in case of error CONNECT_E_ADVISELIMIT
                int cookie;
                // Each call advises a new sink even if the same handler is already registered for
                // this event.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSpecialCharsDelegate = eh;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// The search follows registration order, so with duplicates the earliest-added helper is
        /// removed first.
        /// </summary>
        public void remove_OnSpecialChars(_IVSPortAxEvents_OnSpecialCharsEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1))
                {
                    _IVSPortAxEvents_SinkHelper helper = ((_IVSPortAxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OnSpecialCharsDelegate != null) 
                                && (helper.m_OnSpecialCharsDelegate.Equals(eh) == true)))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1))
                        {
                            break;
                        }
                        // With no helpers left, the connection point and list are both released;
                        // m_ConnectionPoint being null is what makes the next add_ call rerun
                        // Init.
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Registers a handler for the four flow-control values; the helper's OnHandflow method
        /// calls it for each event after Advise has returned and the delegate is set.
        /// </summary>
        public void add_OnHandflow(_IVSPortAxEvents_OnHandflowEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IVSPortAxEvents_SinkHelper helper = new _IVSPortAxEvents_SinkHelper();
                // This can throw if connectionpoint is busy.  Don't catch - let caller catch
                // This allows caller to try again, for example in case of error CONNECT_E_ADVISELIMIT
                int cookie;
                // The cookie returned here is the only handle remove_OnHandflow has for ending
                // this connection.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnHandflowDelegate = eh;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Unadvises and drops the first helper holding an equal OnHandflow delegate; the lock
        /// keeps the list from changing during the search.
        /// </summary>
        public void remove_OnHandflow(_IVSPortAxEvents_OnHandflowEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1))
                {
                    _IVSPortAxEvents_SinkHelper helper = ((_IVSPortAxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OnHandflowDelegate != null) 
                                && (helper.m_OnHandflowDelegate.Equals(eh) == true)))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count is the size before RemoveAt: one means the list is now empty and
                        // both fields are cleared below.
                        if ((count > 1))
                        {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Registers a handler for the stop bits, parity and word length values passed by
        /// OnLineControl.
        /// </summary>
        public void add_OnLineControl(_IVSPortAxEvents_OnLineControlEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IVSPortAxEvents_SinkHelper helper = new _IVSPortAxEvents_SinkHelper();
                // This can throw if connectionpoint is busy.  Don't catch - let caller catch
                // This allows caller to try again, for example in case of error CONNECT_E_ADVISELIMIT
                int cookie;
                // Advise runs while the monitor is held, so two threads adding handlers at once
                // never both run Init or add to the list at the same moment.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnLineControlDelegate = eh;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Example: with one OnLineControl handler and nothing else registered, count is 1, so the
        /// helper is removed, unadvised, and the connection point and list are set to null.
        /// </summary>
        public void remove_OnLineControl(_IVSPortAxEvents_OnLineControlEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1))
                {
                    _IVSPortAxEvents_SinkHelper helper = ((_IVSPortAxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OnLineControlDelegate != null) 
                                && (helper.m_OnLineControlDelegate.Equals(eh) == true)))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // With other helpers still listed, the loop ends here and the shared
                        // connection point stays in use.
                        if ((count > 1))
                        {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Registers a handler for the five timeout values; the helper is stored only after Advise
        /// succeeds.
        /// </summary>
        public void add_OnTimeouts(_IVSPortAxEvents_OnTimeoutsEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IVSPortAxEvents_SinkHelper helper = new _IVSPortAxEvents_SinkHelper();
                // This can throw if connectionpoint is busy.  Don't catch - let caller catch
                // This allows caller to try again, for example in case of error CONNECT_E_ADVISELIMIT
                int cookie;
                // The connection point used here was found by Init in this call or an earlier one;
                // a handler for another event may have triggered that lookup.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnTimeoutsDelegate = eh;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Removes one OnTimeouts registration; a remove for a handler not in the list scans every
        /// helper and returns without any COM call.
        /// </summary>
        public void remove_OnTimeouts(_IVSPortAxEvents_OnTimeoutsEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1))
                {
                    _IVSPortAxEvents_SinkHelper helper = ((_IVSPortAxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OnTimeoutsDelegate != null) 
                                && (helper.m_OnTimeoutsDelegate.Equals(eh) == true)))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count greater than one means at least one helper stays advised after
                        // this removal, so the connection point is kept.
                        if ((count > 1))
                        {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Registers a handler for open and close notifications in the same way as the other add_
        /// methods.
        /// </summary>
        public void add_OnOpenClose(_IVSPortAxEvents_OnOpenCloseEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IVSPortAxEvents_SinkHelper helper = new _IVSPortAxEvents_SinkHelper();
                // This can throw if connectionpoint is busy.  Don't catch - let caller catch
                // This allows caller to try again, for example in case of error CONNECT_E_ADVISELIMIT
                int cookie;
                // A failure here propagates to the caller after the lock is released, so the
                // caller may retry the add.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnOpenCloseDelegate = eh;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Unadvises and removes the first helper whose OnOpenClose delegate equals eh.
        /// </summary>
        public void remove_OnOpenClose(_IVSPortAxEvents_OnOpenCloseEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1))
                {
                    _IVSPortAxEvents_SinkHelper helper = ((_IVSPortAxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OnOpenCloseDelegate != null) 
                                && (helper.m_OnOpenCloseDelegate.Equals(eh) == true)))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1))
                        {
                            break;
                        }
                        // Clearing the list as well as the connection point makes later remove_
                        // calls see a count of zero until a new add_ runs Init.
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Registers a parameterless handler for OnRING.
        /// </summary>
        public void add_OnRING(_IVSPortAxEvents_OnRINGEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IVSPortAxEvents_SinkHelper helper = new _IVSPortAxEvents_SinkHelper();
                // This can throw if connectionpoint is busy.  Don't catch - let caller catch
                // This allows caller to try again, for example in case of error CONNECT_E_ADVISELIMIT
                int cookie;
                // Each registration owns its own cookie, so unadvising one OnRING handler leaves
                // any others connected.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnRINGDelegate = eh;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Removes one OnRING registration; delegates are matched by equality, not by reference
        /// identity.
        /// </summary>
        public void remove_OnRING(_IVSPortAxEvents_OnRINGEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1))
                {
                    _IVSPortAxEvents_SinkHelper helper = ((_IVSPortAxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OnRINGDelegate != null) 
                                && (helper.m_OnRINGDelegate.Equals(eh) == true)))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1))
                        {
                            break;
                        }
                        // Only the last remaining helper leads here.
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Registers a handler for RTS state changes.
        /// </summary>
        public void add_OnRTS(_IVSPortAxEvents_OnRTSEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IVSPortAxEvents_SinkHelper helper = new _IVSPortAxEvents_SinkHelper();
                // This can throw if connectionpoint is busy.  Don't catch - let caller catch
                // This allows caller to try again, for example in case of error CONNECT_E_ADVISELIMIT
                int cookie;
                // The helper is not yet in the list while Advise runs, so a concurrent remove_ on
                // another thread, which waits on the same lock, cannot see it half set up.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnRTSDelegate = eh;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Removes the first helper whose OnRTS delegate equals eh and unadvises its cookie.
        /// </summary>
        public void remove_OnRTS(_IVSPortAxEvents_OnRTSEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1))
                {
                    _IVSPortAxEvents_SinkHelper helper = ((_IVSPortAxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OnRTSDelegate != null) 
                                && (helper.m_OnRTSDelegate.Equals(eh) == true)))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Other helpers, for RTS or any other event, keep the connection point
                        // alive.
                        if ((count > 1))
                        {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Registers a handler for DTR state changes.
        /// </summary>
        public void add_OnDTR(_IVSPortAxEvents_OnDTREventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IVSPortAxEvents_SinkHelper helper = new _IVSPortAxEvents_SinkHelper();
                // This can throw if connectionpoint is busy.  Don't catch - let caller catch
                // This allows caller to try again, for example in case of error CONNECT_E_ADVISELIMIT
                int cookie;
                // One sink per handler: the provider never merges handlers into a shared helper.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDTRDelegate = eh;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Removes one OnDTR registration; an unmatched delegate leaves the list and connection
        /// point as they were.
        /// </summary>
        public void remove_OnDTR(_IVSPortAxEvents_OnDTREventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1))
                {
                    _IVSPortAxEvents_SinkHelper helper = ((_IVSPortAxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OnDTRDelegate != null) 
                                && (helper.m_OnDTRDelegate.Equals(eh) == true)))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1))
                        {
                            break;
                        }
                        // Clearing these fields is what lets the next add_ call look the
                        // connection point up again.
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Registers a handler for the received-character count passed by OnRxChar.
        /// </summary>
        public void add_OnRxChar(_IVSPortAxEvents_OnRxCharEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IVSPortAxEvents_SinkHelper helper = new _IVSPortAxEvents_SinkHelper();
                // This can throw if connectionpoint is busy.  Don't catch - let caller catch
                // This allows caller to try again, for example in case of error CONNECT_E_ADVISELIMIT
                int cookie;
                // If the container limits the number of sinks, this is where an add fails; nothing
                // is stored in that case.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnRxCharDelegate = eh;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Removes the first helper whose OnRxChar delegate equals eh, unadvising it before
        /// deciding whether to release the shared state.
        /// </summary>
        public void remove_OnRxChar(_IVSPortAxEvents_OnRxCharEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1))
                {
                    _IVSPortAxEvents_SinkHelper helper = ((_IVSPortAxEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OnRxCharDelegate != null) 
                                && (helper.m_OnRxCharDelegate.Equals(eh) == true)))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // As in every remove_ method, the test uses the count taken before
                        // RemoveAt.
                        if ((count > 1))
                        {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        
        /// <summary>
        /// Constructor for the event provider helper
        /// </summary>
        /// <param name="objectWithSinks">Object that can have a sink</param>
        public _IVSPortAxEvents_EventProvider(object objectWithSinks)
        {
            // The cast throws if the object does not expose a connection point container. No
            // connection is made here; the lookup waits for the first add_ call through Init.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(objectWithSinks));
        }
        
        /// <summary>
        /// Runs the Finalize method found on this type through reflection, then stops the runtime
        /// from calling the finalizer again.
        /// </summary>
        public void Dispose()
        {
            // Finalize cannot be called directly from C#. GetMethod with Instance and NonPublic
            // finds it on this type or a base type, and Invoke runs it with no arguments.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Called after Finalize has run here, so the garbage collector does not run it a
            // second time.
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Dispatch interface for the virtual serial port control
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("E0C9D2D7-8D84-48E4-852E-B6F015B60D94")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVSPortAx
    {
        /// <summary>
        /// Dispatch function for method CreatePort
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool CreatePort([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string PortName);
        
        /// <summary>
        /// Dispatch function for method Delete
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Delete();
        
        /// <summary>
        /// Dispatch function for method Write
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Write([System.Runtime.InteropServices.In()] ref byte Buffer, [System.Runtime.InteropServices.In()] int Count);
        
        /// <summary>
        /// Dispatch function for method Read
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Read(out byte Buffer, out int Count);
        
        /// <summary>
        /// Dispatch function for method SetDSR
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SetDSR([System.Runtime.InteropServices.In()] bool Dsr);
        
        /// <summary>
        /// Dispatch function for method SetCTS
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SetCTS([System.Runtime.InteropServices.In()] bool Cts);
        
        /// <summary>
        /// Dispatch function for method PurgeQueue
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool PurgeQueue();
        
        /// <summary>
        /// Dispatch function for method ResetBus
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ResetBus();
        
        /// <summary>
        /// Dispatch function for method Attach
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Attach([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string PortName);
        
        /// <summary>
        /// Dispatch function for method SetRING
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SetRING([System.Runtime.InteropServices.In()] bool Ring);
        
        /// <summary>
        /// Dispatch function for method SetDCD
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SetDCD([System.Runtime.InteropServices.In()] bool Dcd);
        
        /// <summary>
        /// Dispatch function for method SetTimeouts
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SetTimeouts([System.Runtime.InteropServices.In()] int ReadIntervalTimeout, [System.Runtime.InteropServices.In()] int ReadTotalTimeoutMultiplier, [System.Runtime.InteropServices.In()] int ReadTotalTimeoutConstant, [System.Runtime.InteropServices.In()] int WriteTotalTimeoutMultiplier, [System.Runtime.InteropServices.In()] int WriteTotalTimeoutConstant);
        
        /// <summary>
        /// Dispatch function for method SetStrictBaudrate
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SetStrictBaudrate([System.Runtime.InteropServices.In()] bool StrictBaudrate);
    }
}
#pragma warning restore 1591
