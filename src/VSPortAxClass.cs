/*
 * Declares the managed view of a COM control so .NET code can create it, call its methods and
 * subscribe to its events. None of the members of VSPortAxClass has a managed body. The runtime
 * forwards each method call to the COM object through IVSPortAx, tied to the control's member by
 * the DispId shown. It sends each event add or remove to the provider named on
 * _IVSPortAxEvents_Event. The control raises events by calling methods of the _IVSPortAxEvents
 * dispinterface. Each of those reaches handlers of the delegate type with the same parameters.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;

namespace VSPortLib {


    /// <summary>
    /// ComSourceInterfaces takes a list of source interface names, each ended by a null character
    /// and the whole list by a second one. Here it names one interface, which is why the events
    /// below come from _IVSPortAxEvents. ClassInterfaceType.None means no class interface is
    /// generated, so callers reach the members through IVSPortAx and VSPortAx. FLicensed marks the
    /// coclass as licensed in its type flags.
    /// </summary>
    [ComImport(), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed), Guid("73A52ACC-DB07-4A7B-A62A-EC5AFC1CA01F"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("VSPortLib._IVSPortAxEvents\0\0")]
    public class VSPortAxClass : IVSPortAx, VSPortAx, _IVSPortAxEvents_Event {

        /// <summary>
        /// InternalCall with extern means there is no managed body and the runtime routes the call
        /// to the COM object. The string is marshaled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool CreatePort([In] [MarshalAs(UnmanagedType.BStr)] string PortName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool Delete();

        /// <summary>
        /// Buffer is a single byte passed by reference, so the control gets that byte's address
        /// alongside Count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int Write([In] ref byte Buffer, [In] int Count);

        /// <summary>
        /// Both Buffer and Count are out parameters: the control sets them, and whatever the caller
        /// held before is not passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int Read(out byte Buffer, out int Count);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool SetDSR([In] bool Dsr);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool SetCTS([In] bool Cts);

        /// <summary>
        /// DispIds are not consecutive (6 then 9, 14 then 16). Each ties the member to the
        /// control's member of that number, so they must stay as declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool PurgeQueue();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool ResetBus();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool Attach([In] [MarshalAs(UnmanagedType.BStr)] string PortName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern bool SetRING([In] bool Ring);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern bool SetDCD([In] bool Dcd);

        /// <summary>
        /// The five values take the same order in which OnTimeouts reports them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern bool SetTimeouts([In] int ReadIntervalTimeout, [In] int ReadTotalTimeoutMultiplier, [In] int ReadTotalTimeoutConstant, [In] int WriteTotalTimeoutMultiplier, [In] int WriteTotalTimeoutConstant);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern bool SetStrictBaudrate([In] bool StrictBaudrate);

        /// <summary>
        /// The events are extern like the methods. The runtime joins each add and remove to the
        /// event provider that _IVSPortAxEvents_Event names.
        /// </summary>
        public virtual extern event _IVSPortAxEvents_OnRxCharEventHandler OnRxChar;

        /// <summary>
        /// Like OnRxChar, each of these events is extern. Subscribing through the class reaches the
        /// same provider as subscribing through _IVSPortAxEvents_Event.
        /// </summary>
        public virtual extern event _IVSPortAxEvents_OnDTREventHandler OnDTR;

        public virtual extern event _IVSPortAxEvents_OnRTSEventHandler OnRTS;

        public virtual extern event _IVSPortAxEvents_OnRINGEventHandler OnRING;

        public virtual extern event _IVSPortAxEvents_OnOpenCloseEventHandler OnOpenClose;

        public virtual extern event _IVSPortAxEvents_OnTimeoutsEventHandler OnTimeouts;

        public virtual extern event _IVSPortAxEvents_OnLineControlEventHandler OnLineControl;

        public virtual extern event _IVSPortAxEvents_OnHandflowEventHandler OnHandflow;

        public virtual extern event _IVSPortAxEvents_OnSpecialCharsEventHandler OnSpecialChars;

        public virtual extern event _IVSPortAxEvents_OnBaudRateEventHandler OnBaudRate;

        public virtual extern event _IVSPortAxEvents_OnDCBEventHandler OnDCB;

        public virtual extern event _IVSPortAxEvents_OnEventEventHandler OnEvent;
    }

    /// <summary>
    /// The interface a program creates the control through: new VSPortAx() makes a VSPortAxClass.
    /// It has the methods of IVSPortAx and the events of _IVSPortAxEvents_Event, and no members of
    /// its own.
    /// </summary>
    [ComImport(), Guid("E0C9D2D7-8D84-48E4-852E-B6F015B60D94"), CoClass(typeof(VSPortAxClass))]
    public interface VSPortAx : IVSPortAx, _IVSPortAxEvents_Event {
    }

    /// <summary>
    /// One event for each method of _IVSPortAxEvents. The runtime hands every add and remove to
    /// the provider named here, which advises a sink helper on the control's connection point.
    /// </summary>
    [ComEventInterface(typeof(_IVSPortAxEvents), typeof(_IVSPortAxEvents_EventProvider)), ComVisible(false)]
    public interface _IVSPortAxEvents_Event {
        /// <summary>
        /// Each event matches the _IVSPortAxEvents method of the same name, and its delegate takes
        /// the same parameters in the same order.
        /// </summary>
        event _IVSPortAxEvents_OnRxCharEventHandler OnRxChar;

        event _IVSPortAxEvents_OnDTREventHandler OnDTR;

        event _IVSPortAxEvents_OnRTSEventHandler OnRTS;

        event _IVSPortAxEvents_OnRINGEventHandler OnRING;

        event _IVSPortAxEvents_OnOpenCloseEventHandler OnOpenClose;

        event _IVSPortAxEvents_OnTimeoutsEventHandler OnTimeouts;

        event _IVSPortAxEvents_OnLineControlEventHandler OnLineControl;

        event _IVSPortAxEvents_OnHandflowEventHandler OnHandflow;

        event _IVSPortAxEvents_OnSpecialCharsEventHandler OnSpecialChars;

        event _IVSPortAxEvents_OnBaudRateEventHandler OnBaudRate;

        event _IVSPortAxEvents_OnDCBEventHandler OnDCB;

        event _IVSPortAxEvents_OnEventEventHandler OnEvent;
    }

    /// <summary>
    /// InterfaceIsIDispatch makes this a dispinterface: the control calls these methods through
    /// IDispatch with the DispId on each. The numbers, not the order of declaration, therefore
    /// select the method. PreserveSig keeps the void signatures as declared, with no HRESULT
    /// mapping.
    /// </summary>
    [ComImport(), Guid("778624E3-9770-4676-A1C0-8ECE7059860E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IVSPortAxEvents {

        [DispId(1)]
        [PreserveSig]
        void OnRxChar([In] int Count);
        
        [PreserveSig]
        [DispId(2)]
        void OnDTR([In] bool Dtr);
        
        [DispId(3)]
        [PreserveSig]
        void OnRTS([In] bool Rts);
        
        [DispId(4)]
        [PreserveSig]
        void OnRING();
        
        [DispId(5)]
        [PreserveSig]
        void OnOpenClose([In] bool Opened);
        
        [PreserveSig]
        [DispId(6)]
        void OnTimeouts([In] int ReadIntervalTimeout, [In] int ReadTotalTimeoutMultiplier, [In] int ReadTotalTimeoutConstant, [In] int WriteTotalTimeoutMultiplier, [In] int WriteTotalTimeoutConstant);
        
        [DispId(7)]
        [PreserveSig]
        void OnLineControl([In] int StopBits, [In] int Parity, [In] int WordLength);
        
        [PreserveSig]
        [DispId(8)]
        void OnHandflow([In] int ControlHandShake, [In] int FlowReplace, [In] int XOnLimit, [In] int XOffLimit);
        
        [DispId(9)]
        [PreserveSig]
        void OnSpecialChars([In] int EofChar, [In] int ErrorChar, [In] int BreakChar, [In] int EventChar, [In] int XOnChar, [In] int XOffChar);
        
        [DispId(10)]
        [PreserveSig]
        void OnBaudRate([In] int BaudRate);
        
        /// <summary>
        /// Dcb is a ref int here and in _IVSPortAxEvents_OnDCBEventHandler. The two signatures must
        /// stay identical for the sink helper to forward the call.
        /// </summary>
        [PreserveSig]
        [DispId(11)]
        void OnDCB([In] ref int Dcb);
        
        [DispId(12)]
        [PreserveSig]
        void OnEvent([In] int EvtMask);
    }

    /// <summary>
    /// ComVisible(false) keeps the delegates out of what is exposed to COM. Each must keep the
    /// parameter list of its _IVSPortAxEvents method, because the event provider's sink passes the
    /// arguments through to the handlers.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnRxCharEventHandler([In] int Count);


    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnDTREventHandler([In] bool Dtr);

    
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnRTSEventHandler([In] bool Rts);

    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnRINGEventHandler();

    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnOpenCloseEventHandler([In] bool Opened);

    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnTimeoutsEventHandler([In] int ReadIntervalTimeout, [In] int ReadTotalTimeoutMultiplier, [In] int ReadTotalTimeoutConstant, [In] int WriteTotalTimeoutMultiplier, [In] int WriteTotalTimeoutConstant);

    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnLineControlEventHandler([In] int StopBits, [In] int Parity, [In] int WordLength);

    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnHandflowEventHandler([In] int ControlHandShake, [In] int FlowReplace, [In] int XOnLimit, [In] int XOffLimit);

    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnSpecialCharsEventHandler([In] int EofChar, [In] int ErrorChar, [In] int BreakChar, [In] int EventChar, [In] int XOnChar, [In] int XOffChar);

    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnBaudRateEventHandler([In] int BaudRate);

    /// <summary>
    /// The ref must stay, to match OnDCB's ref int Dcb on the dispinterface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnDCBEventHandler([In] ref int Dcb);

    /// <summary>
    /// The last of the twelve handler types, paired with OnEvent at DispId 12.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnEventEventHandler([In] int EvtMask);
}
