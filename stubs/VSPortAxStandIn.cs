// Stand-in for the licensed virtual serial port control and its driver, which are not on these
// machines, and neither is COM. It plays the runtime's part (each event's add and remove go to the
// event provider) and the control's (the connection point, firing events by DispId, a port whose
// far end echoes what is written). It makes and checks no licence: the real control is created
// behind its licence, this one directly.
#pragma warning disable 618

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace VSPortLib {

    public class VSPortAxStandIn : VSPortAx, UCOMIConnectionPointContainer, UCOMIConnectionPoint, IDisposable {

        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        /// <summary>The ports that exist, for every stand-in of the process.</summary>
        static readonly HashSet<string> ports = new HashSet<string>();

        readonly Dictionary<int, _IVSPortAxEvents> sinks = new Dictionary<int, _IVSPortAxEvents>();
        readonly List<byte> received = new List<byte>();
        int lastCookie;
        string port;
        IDisposable provider;

        /// <summary>How many sinks are advised on the connection point.</summary>
        public int AdvisedSinks {
            get { return sinks.Count; }
        }

        /// <summary>
        /// The control firing an event as the far end of the port acts: calls the _IVSPortAxEvents
        /// method with this DispId on every advised sink; a ref argument's new value comes back in args.
        /// </summary>
        public void Raise(int dispId, params object[] args) {
            MethodInfo method = Array.Find(typeof(_IVSPortAxEvents).GetMethods(),
                m => ((DispIdAttribute)m.GetCustomAttributes(typeof(DispIdAttribute), false)[0]).Value == dispId);
            foreach (_IVSPortAxEvents sink in new List<_IVSPortAxEvents>(sinks.Values)) {
                Call(method, sink, args);
            }
        }

        static void Call(MethodInfo method, object target, object[] args) {
            try {
                method.Invoke(target, args);
            } catch (TargetInvocationException e) {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>The runtime's part: hands a handler to the provider that _IVSPortAxEvents_Event names.</summary>
        void Handle(string accessor, Delegate handler) {
            if (provider == null) {
                ComEventInterfaceAttribute events = (ComEventInterfaceAttribute)typeof(_IVSPortAxEvents_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
                provider = (IDisposable)Activator.CreateInstance(events.EventProvider, this);
            }
            Call(provider.GetType().GetMethod(accessor), provider, new object[] { handler });
        }

        /// <summary>Releasing the control disposes its event provider, as the runtime does.</summary>
        public void Dispose() {
            if (provider != null) {
                provider.Dispose();
            }
        }

        public event _IVSPortAxEvents_OnRxCharEventHandler OnRxChar {
            add { Handle("add_OnRxChar", value); }
            remove { Handle("remove_OnRxChar", value); }
        }

        public event _IVSPortAxEvents_OnDTREventHandler OnDTR {
            add { Handle("add_OnDTR", value); }
            remove { Handle("remove_OnDTR", value); }
        }

        public event _IVSPortAxEvents_OnRTSEventHandler OnRTS {
            add { Handle("add_OnRTS", value); }
            remove { Handle("remove_OnRTS", value); }
        }

        public event _IVSPortAxEvents_OnRINGEventHandler OnRING {
            add { Handle("add_OnRING", value); }
            remove { Handle("remove_OnRING", value); }
        }

        public event _IVSPortAxEvents_OnOpenCloseEventHandler OnOpenClose {
            add { Handle("add_OnOpenClose", value); }
            remove { Handle("remove_OnOpenClose", value); }
        }

        public event _IVSPortAxEvents_OnTimeoutsEventHandler OnTimeouts {
            add { Handle("add_OnTimeouts", value); }
            remove { Handle("remove_OnTimeouts", value); }
        }

        public event _IVSPortAxEvents_OnLineControlEventHandler OnLineControl {
            add { Handle("add_OnLineControl", value); }
            remove { Handle("remove_OnLineControl", value); }
        }

        public event _IVSPortAxEvents_OnHandflowEventHandler OnHandflow {
            add { Handle("add_OnHandflow", value); }
            remove { Handle("remove_OnHandflow", value); }
        }

        public event _IVSPortAxEvents_OnSpecialCharsEventHandler OnSpecialChars {
            add { Handle("add_OnSpecialChars", value); }
            remove { Handle("remove_OnSpecialChars", value); }
        }

        public event _IVSPortAxEvents_OnBaudRateEventHandler OnBaudRate {
            add { Handle("add_OnBaudRate", value); }
            remove { Handle("remove_OnBaudRate", value); }
        }

        public event _IVSPortAxEvents_OnDCBEventHandler OnDCB {
            add { Handle("add_OnDCB", value); }
            remove { Handle("remove_OnDCB", value); }
        }

        public event _IVSPortAxEvents_OnEventEventHandler OnEvent {
            add { Handle("add_OnEvent", value); }
            remove { Handle("remove_OnEvent", value); }
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP) {
            if (riid != typeof(_IVSPortAxEvents).GUID) {
                throw new COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie) {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (_IVSPortAxEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie) {
            if (!sinks.Remove(dwCookie)) {
                throw new COMException("No connection with this cookie.", CONNECT_E_NOCONNECTION);
            }
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID) {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) {
            throw new NotImplementedException();
        }

        public void EnumConnections(out UCOMIEnumConnections ppEnum) {
            throw new NotImplementedException();
        }

        bool HasPort {
            get { lock (ports) return port != null && ports.Contains(port); }
        }

        public bool CreatePort(string PortName) {
            lock (ports) {
                if (string.IsNullOrEmpty(PortName) || !ports.Add(PortName)) {
                    return false;
                }
            }
            port = PortName;
            return true;
        }

        public bool Attach(string PortName) {
            lock (ports) {
                if (PortName == null || !ports.Contains(PortName)) {
                    return false;
                }
            }
            port = PortName;
            return true;
        }

        public bool Delete() {
            if (!HasPort) {
                return false;
            }
            lock (ports) ports.Remove(port);
            port = null;
            return true;
        }

        /// <summary>The far end echoes what it gets: Count bytes from the address of Buffer are received.</summary>
        public unsafe int Write(ref byte Buffer, int Count) {
            if (!HasPort) {
                return 0;
            }
            byte[] bytes = new byte[Count];
            fixed (byte* first = &Buffer) {
                Marshal.Copy((IntPtr)first, bytes, 0, Count);
            }
            received.AddRange(bytes);
            Raise(1, Count);
            return Count;
        }

        /// <summary>Copies every received byte to the address of Buffer.</summary>
        public unsafe int Read(out byte Buffer, out int Count) {
            Count = HasPort ? received.Count : 0;
            Buffer = Count > 0 ? received[0] : (byte)0;
            fixed (byte* first = &Buffer) {
                Marshal.Copy(received.ToArray(), 0, (IntPtr)first, Count);
            }
            received.RemoveRange(0, Count);
            return Count;
        }

        public bool PurgeQueue() {
            return ResetBus();
        }

        public bool ResetBus() {
            if (!HasPort) {
                return false;
            }
            received.Clear();
            return true;
        }

        public bool SetDSR(bool Dsr) {
            return HasPort;
        }

        public bool SetCTS(bool Cts) {
            return HasPort;
        }

        public bool SetRING(bool Ring) {
            return HasPort;
        }

        public bool SetDCD(bool Dcd) {
            return HasPort;
        }

        public bool SetTimeouts(int ReadIntervalTimeout, int ReadTotalTimeoutMultiplier, int ReadTotalTimeoutConstant, int WriteTotalTimeoutMultiplier, int WriteTotalTimeoutConstant) {
            return HasPort;
        }

        public bool SetStrictBaudrate(bool StrictBaudrate) {
            return HasPort;
        }
    }
}
