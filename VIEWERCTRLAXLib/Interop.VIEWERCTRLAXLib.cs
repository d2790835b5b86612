/*
 * Exposes a viewer ActiveX control to .NET code as a COM import class, a dispatch-only event
 * source interface, and one delegate per event. Calls go one way: managed code calls a member of
 * ViewerCtrlActiveXClass, and the runtime forwards it to the registered control by the dispatch id
 * on that member. Events go the other way: the control raises a dispatch id on
 * _IViewerCtrlActiveXEvents, and the runtime passes the arguments to the handlers added to the
 * class's matching .NET event. The three layers must stay in step: each event's dispatch id,
 * parameter order and types must match across the source interface, the event, and its delegate.
 */
namespace VIEWERCTRLAXLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// COM import of the viewer control class; every member is an extern InternalCall, so calls go
    /// straight through the runtime's COM bridge and the bodies live in the registered control, not
    /// in this assembly. ClassInterfaceType.None means no class interface is generated, so callers
    /// reach members through the implemented interfaces.
    /// </summary>
    [ComImport()]
    [Guid("76F12364-5240-47B9-AC98-1B2314616AF4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("VIEWERCTRLAXLib._IViewerCtrlActiveXEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ViewerCtrlActiveXClass : IViewerCtrlActiveX, ViewerCtrlActiveX, _IViewerCtrlActiveXEvents_Event {
        
        /// <summary>
        /// Passes a 32-bit flags value into the control and returns the control's 32-bit result.
        /// The control, not this assembly, gives both values their meaning. [In] marks the argument
        /// as input only.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Start([In()] int ctrlFlags);
        
        /// <summary>
        /// Takes no arguments and returns nothing to managed code. PreserveSig is not set, so a
        /// failure HRESULT from the control reaches the caller as a COMException rather than as a
        /// return value.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
        
        /// <summary>
        /// MarshalAs(UnmanagedType.Struct) on an object return means the control hands back a
        /// VARIANT, which the runtime converts to a managed object. For example, an empty VARIANT
        /// arrives as null and a SAFEARRAY of bytes as a byte array, so callers should check the
        /// runtime type before casting.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetCurrentImage();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetLastErrorCode();
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void NotifyStop();
        
        /// <summary>
        /// The file name crosses as a COM BSTR. The record id is a C# long, which is 64 bits, so it
        /// is passed as a 64-bit integer and the control's parameter must take one.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RecordStart([In()] [MarshalAs(UnmanagedType.BStr)] string filename, [In()] long recordId);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RecordStop();
        
        /// <summary>
        /// The returned BSTR is copied into a managed string and then freed by the runtime
        /// marshaller, so the caller owns nothing unmanaged afterwards.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string Version();
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateOverlay();
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetPlayCounter();
        
        /// <summary>
        /// The three lookups here each take the same 32-bit machine code and return a 32-bit value
        /// from the control. This wrapper does no range check on the code.
        /// </summary>
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetDeviceType([In()] int machineCode);
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetMediaReceiveType([In()] int machineCode);
        
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetMaxChannel([In()] int machineCode);
        
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetFrameNumber([In()] int newVal);
        
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPlayRate([In()] int newVal);
        
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnableFlowControl([In()] int newVal);
        
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisableFlowControl();
        
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetViewControlFrame([In()] int newVal);
        
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetViewControlBytes([In()] int newVal);
        
        /// <summary>
        /// isReset is a plain int, not a bool, so any 32-bit value reaches the control unchanged.
        /// The bytes counterpart at dispatch id 40 takes the same kind of flag.
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetPlayerTotalFrames([In()] int isReset);
        
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearPlayerTotalFrames();
        
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetPlayerTotalBytes([In()] int isReset);
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearPlayerTotalBytes();
        
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRecordControlFrame([In()] int newVal);
        
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRecordControlBytes([In()] int newVal);
        
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetProducerControlFrame([In()] int newVal);
        
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetProducerControlBytes([In()] int newVal);
        
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartPlayAudio();
        
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopPlayAudio();
        
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ViewStart();
        
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ViewStop();
        
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetPlayRate();
        
        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void JumpToFrame([In()] int inFrameNumber);
        
        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void NextFrame([In()] int inDirection);
        
        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int StartReceiver();
        
        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopReceiver();
        
        [DispId(63)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HddDiskMode([In()] int diskId, [In()] int entryId);
        
        /// <summary>
        /// Both strings are marshalled as BSTRs, and the control's int result is returned
        /// unchanged.
        /// </summary>
        [DispId(65)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CheckMediaAuth([In()] [MarshalAs(UnmanagedType.BStr)] string name, [In()] [MarshalAs(UnmanagedType.BStr)] string pass);
        
        /// <summary>
        /// Marshals a BSTR file name followed by three 32-bit ints, in this order. Arguments are
        /// bound by position, so swapping frameNum, rate or direction still compiles but sends the
        /// wrong values.
        /// </summary>
        [DispId(66)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetHddFilePlayFrameAndRate([In()] [MarshalAs(UnmanagedType.BStr)] string playFilename, [In()] int frameNum, [In()] int rate, [In()] int direction);
        
        [DispId(67)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAudioVolume([In()] int volume);
        
        [DispId(68)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetAudioVolume();
        
        [DispId(69)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetRecordingFilename();
        
        /// <summary>
        /// Returns a 64-bit value. The out-parameter form at dispatch id 88 delivers time data as
        /// two separate 32-bit ints instead.
        /// </summary>
        [DispId(71)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern long GetImageTime();
        
        [DispId(72)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RecordAviStart([In()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Same first two parameters as RecordStart, with a 64-bit record id, followed by a 32-bit
        /// preRecordTime.
        /// </summary>
        [DispId(73)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PreRecordStart([In()] [MarshalAs(UnmanagedType.BStr)] string filename, [In()] long recordId, [In()] int preRecordTime);
        
        [DispId(74)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnableFullScreen([In()] int newVal);
        
        [DispId(75)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveCurrentImage([In()] [MarshalAs(UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Shares its trailing frameNum, rate and direction with the file-mode variant at dispatch
        /// id 84. They differ only in the second and third parameters: disk id and entry id here, a
        /// BSTR path and entry id there.
        /// </summary>
        [DispId(76)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDiskModePlayFrameAndRate([In()] int inMachineCode, [In()] int diskId, [In()] int entryId, [In()] int frameNum, [In()] int rate, [In()] int direction);
        
        /// <summary>
        /// The parameter order is top, left, bottom, right, while DrawMaskArea at dispatch id 90
        /// takes left, top, right, bottom. Mixing up the two orders swaps axes without any compile
        /// error.
        /// </summary>
        [DispId(78)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetViewArea([In()] int top, [In()] int left, [In()] int bottom, [In()] int right);
        
        [DispId(79)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RecordAviStop();
        
        /// <summary>
        /// The text goes as a BSTR, and the position and font size as 32-bit ints. The colour is
        /// set separately through DrawTextColor at dispatch id 89.
        /// </summary>
        [DispId(80)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DrawText([In()] [MarshalAs(UnmanagedType.BStr)] string inText, [In()] int x, [In()] int y, [In()] int fontSize);
        
        [DispId(81)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DrawClear();
        
        [DispId(82)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MediaSourceFromDisk([In()] int machineCode, [In()] int diskId, [In()] int entryId);
        
        /// <summary>
        /// Takes the same machine code and entry id as MediaSourceFromDisk, but the directory path
        /// replaces the disk id and is marshalled as a BSTR.
        /// </summary>
        [DispId(83)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MediaSourceFromFile([In()] int machineCode, [In()] [MarshalAs(UnmanagedType.BStr)] string dirPathName, [In()] int entryId);
        
        [DispId(84)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetFileModePlayFrameAndRate([In()] int inMachineCode, [In()] [MarshalAs(UnmanagedType.BStr)] string inPathname, [In()] int entryId, [In()] int frameNum, [In()] int rate, [In()] int direction);
        
        [DispId(85)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetNetPlayToken([In()] [MarshalAs(UnmanagedType.BStr)] string tokenId);
        
        [DispId(86)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetNetPlayEntry([In()] [MarshalAs(UnmanagedType.BStr)] string inEntryId);
        
        /// <summary>
        /// Both out parameters are passed as pointers that the control writes. The caller sees
        /// their values only after the call returns, and C# requires the call site to supply
        /// variables for them.
        /// </summary>
        [DispId(88)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetImageTimeLong(out int imageTimeH, out int imageTimeL);
        
        /// <summary>
        /// Each colour component is a separate 32-bit int. No range is enforced here, so values
        /// outside 0–255 reach the control as given.
        /// </summary>
        [DispId(89)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DrawTextColor([In()] int r, [In()] int g, [In()] int b);
        
        /// <summary>
        /// The fifth parameter, color, is one 32-bit int, unlike DrawTextColor, which takes
        /// separate components.
        /// </summary>
        [DispId(90)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DrawMaskArea([In()] int left, [In()] int top, [In()] int right, [In()] int bottom, [In()] int color);
        
        [DispId(92)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetImageTimeStr();
        
        /// <summary>
        /// The name-keyed getter and the setter below both return a BSTR. The setter's reply is a
        /// string as well, so callers read its result as text, not as a status code.
        /// </summary>
        [DispId(96)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string DeviceAPIEasyGet([In()] [MarshalAs(UnmanagedType.BStr)] string apiName);
        
        [DispId(97)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string DeviceAPIEasySet([In()] [MarshalAs(UnmanagedType.BStr)] string apiName, [In()] [MarshalAs(UnmanagedType.BStr)] string apiValue);
        
        [DispId(98)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SaveSetting();
        
        /// <summary>
        /// inTime is 64-bit, while size and count are 32-bit. The out-parameter query at dispatch
        /// id 100 returns these three quantities in the same order and with the same widths.
        /// </summary>
        [DispId(99)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RecordAviStopWhen([In()] long inTime, [In()] int inSize, [In()] int inCount);
        
        /// <summary>
        /// Three out pointers are filled by the control: a 64-bit time, then two 32-bit values. The
        /// caller reads all three after a single dispatch call.
        /// </summary>
        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QueryRecordStatus(out long iopTime, out int iopFileSize, out int iopFrameCount);
        
        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AviMarkInfo([In()] int infoFlag);
        
        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAviMarkTitle([In()] [MarshalAs(UnmanagedType.BStr)] string title);
        
        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int TestSupportDisplayMode([In()] int mode);
        
        /// <summary>
        /// Two BSTRs followed by a 32-bit flag. The control gives the flag its meaning, and this
        /// wrapper passes it through unchanged.
        /// </summary>
        [DispId(104)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveCurrentImageWithText([In()] [MarshalAs(UnmanagedType.BStr)] string filename, [In()] [MarshalAs(UnmanagedType.BStr)] string title, [In()] int flag);
        
        [DispId(105)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetMaxPlayFrameNumber();
        
        [DispId(106)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetVideoPreferSize([In()] int width, [In()] int height);
        
        /// <summary>
        /// Takes one BSTR path and returns another, so both strings go through the same
        /// copy-and-free BSTR handling as Version.
        /// </summary>
        [DispId(107)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string BrowserFolder([In()] [MarshalAs(UnmanagedType.BStr)] string origPath);
        
        /// <summary>
        /// Five 32-bit ints are bound by position. Swapping sampleRate and bitsPerSample, for
        /// example, still compiles but sends the control wrong audio parameters.
        /// </summary>
        [DispId(108)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int StartTwoWayAudio([In()] int audioEnc, [In()] int channels, [In()] int sampleRate, [In()] int bitsPerSample, [In()] int mode);
        
        [DispId(109)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopTwoWayAudio();
        
        /// <summary>
        /// The control's events, connected by the runtime through _IViewerCtrlActiveXEvents_EventProvider.
        /// </summary>
        public virtual extern event _IViewerCtrlActiveXEvents_OnMouseMoveEventHandler OnMouseMove;
        
        /// <summary>
        /// Each event here pairs with the source method of the same name: OnDoubleClick with id 2,
        /// OnMouseDown with 3, and so on up to OnPlayFileFinish with 8. A handler added here
        /// receives exactly the arguments the control supplies for that id.
        /// </summary>
        public virtual extern event _IViewerCtrlActiveXEvents_OnDoubleClickEventHandler OnDoubleClick;
        
        public virtual extern event _IViewerCtrlActiveXEvents_OnMouseDownEventHandler OnMouseDown;
        
        public virtual extern event _IViewerCtrlActiveXEvents_OnMouseUpEventHandler OnMouseUp;
        
        public virtual extern event _IViewerCtrlActiveXEvents_OnMouseLeaveEventHandler OnMouseLeave;
        
        public virtual extern event _IViewerCtrlActiveXEvents_OnMouseEnterEventHandler OnMouseEnter;
        
        public virtual extern event _IViewerCtrlActiveXEvents_OnStatusChangeEventHandler OnStatusChange;
        
        public virtual extern event _IViewerCtrlActiveXEvents_OnPlayFileFinishEventHandler OnPlayFileFinish;
    }
    
    
    /// <summary>
    /// Source interface for control events. InterfaceIsIDispatch marks it dispatch-only, so events are
    /// raised through IDispatch by dispatch id and these ids must match the control's type library.
    /// </summary>
    [ComImport()]
    [Guid("CEEA6309-B254-44A1-8C53-D0B5D49A9BBE")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IViewerCtrlActiveXEvents {
        
        /// <summary>
        /// The dispatch ids 1 to 8 on this interface are what the control raises. Renumbering one
        /// without matching the type library breaks delivery of that event.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMouseMove([In()] int x, [In()] int y, [In()] int button, [In()] int ctrlKey);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDoubleClick([In()] int x, [In()] int y, [In()] int button, [In()] int ctrlKey);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMouseDown([In()] int x, [In()] int y, [In()] int button, [In()] int ctrlKey);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMouseUp([In()] int x, [In()] int y, [In()] int button, [In()] int ctrlKey);
        
        /// <summary>
        /// The leave and enter events carry only button and key state, with no coordinates. Their
        /// delegates have two parameters rather than four.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMouseLeave([In()] int button, [In()] int ctrlKey);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMouseEnter([In()] int button, [In()] int ctrlKey);
        
        /// <summary>
        /// One 32-bit status code, passed to OnStatusChange handlers unchanged.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStatusChange([In()] int statusCode);
        
        /// <summary>
        /// isEnd arrives as an int, so handlers get the raw 32-bit value rather than a bool.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnPlayFileFinish([In()] int isEnd);
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of anything exported to COM; they exist only for
    /// .NET handlers. Each delegate's parameter list must match its source method exactly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IViewerCtrlActiveXEvents_OnDoubleClickEventHandler([In()] int x, [In()] int y, [In()] int button, [In()] int ctrlKey);
    
    [ComVisible(false)]
    public delegate void _IViewerCtrlActiveXEvents_OnMouseDownEventHandler([In()] int x, [In()] int y, [In()] int button, [In()] int ctrlKey);
    
    /// <summary>
    /// The enter and leave delegates have two parameters, matching dispatch ids 6 and 5.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IViewerCtrlActiveXEvents_OnMouseEnterEventHandler([In()] int button, [In()] int ctrlKey);
    
    [ComVisible(false)]
    public delegate void _IViewerCtrlActiveXEvents_OnMouseLeaveEventHandler([In()] int button, [In()] int ctrlKey);
    
    [ComVisible(false)]
    public delegate void _IViewerCtrlActiveXEvents_OnMouseMoveEventHandler([In()] int x, [In()] int y, [In()] int button, [In()] int ctrlKey);
    
    [ComVisible(false)]
    public delegate void _IViewerCtrlActiveXEvents_OnMouseUpEventHandler([In()] int x, [In()] int y, [In()] int button, [In()] int ctrlKey);
    
    /// <summary>
    /// Takes the same single int as OnPlayFileFinish at dispatch id 8.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IViewerCtrlActiveXEvents_OnPlayFileFinishEventHandler([In()] int isEnd);
    
    /// <summary>
    /// Takes the single status code from OnStatusChange at dispatch id 7.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IViewerCtrlActiveXEvents_OnStatusChangeEventHandler([In()] int statusCode);
}
