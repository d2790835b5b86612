/*
 * Declares how .NET code sees a COM dual interface on an external viewer object, covering display,
 * recording, playback position, overlay drawing, audio and device queries. It holds no logic of
 * its own. Every method is marked InternalCall with runtime-supplied code, so the COM interop
 * layer forwards each call to the native object behind the interface Guid. Strings cross as BSTRs,
 * C# int as 32-bit and C# long as 64-bit integers, and out parameters are written back when the
 * call returns. Any required call order, such as Start before Stop or RecordStart before
 * RecordStop, is left to the native object, because nothing here checks state.
 */
namespace VIEWERCTRLAXLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM dispatch interface for the viewer control. Each member is bound by its DispId, not by
    /// its position, so a member's DispId must match the type library even when members are
    /// reordered here.
    /// </summary>
    [ComImport, Guid("91F4CCD0-F899-4A35-B66F-FB4B01077E59"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IViewerCtrlActiveX
    {
        /// <summary>
        /// The int result is the method's return value, not an HRESULT, because no member uses
        /// PreserveSig. If the native call fails, the runtime throws a COMException instead of
        /// returning a code. ctrlFlags is passed through as a plain 32-bit value and is not
        /// interpreted here.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Start([In] int ctrlFlags);
        /// <summary>
        /// Returns nothing, so the caller can only see a failure as an exception thrown by the
        /// interop layer.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Stop();
        /// <summary>
        /// The native result is a VARIANT, and the marshaller turns it into whatever managed type
        /// matches its variant type. Callers must check the runtime type before casting. An empty
        /// VARIANT comes back as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCurrentImage();
        /// <summary>
        /// This is a separate query. It does not replace the exceptions that other members raise
        /// when their HRESULT reports failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        int GetLastErrorCode();
        /// <summary>
        /// DispIds here are not contiguous: the numbers jump from 4 to 9. A new member must take
        /// its ID from the type library, not from counting the members.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NotifyStop();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RecordStart([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] long recordId);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RecordStop();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string Version();
        /// <summary>
        /// DispIds mix hex and decimal notation. 0x17 is 23, so the numbering jumps from 13 to 23
        /// here. Compare values numerically when checking for clashes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        void UpdateOverlay();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)]
        int GetPlayCounter();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d)]
        int GetDeviceType([In] int machineCode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(30)]
        int GetMediaReceiveType([In] int machineCode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)]
        int GetMaxChannel([In] int machineCode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20)]
        void SetFrameNumber([In] int newVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21)]
        void SetPlayRate([In] int newVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x22)]
        void EnableFlowControl([In] int newVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        void DisableFlowControl();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x24)]
        void SetViewControlFrame([In] int newVal);
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetViewControlBytes([In] int newVal);
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetPlayerTotalFrames([In] int isReset);
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearPlayerTotalFrames();
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetPlayerTotalBytes([In] int isReset);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)]
        void ClearPlayerTotalBytes();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2a)]
        void SetRecordControlFrame([In] int newVal);
        [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetRecordControlBytes([In] int newVal);
        [DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetProducerControlFrame([In] int newVal);
        [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetProducerControlBytes([In] int newVal);
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartPlayAudio();
        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StopPlayAudio();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x35)]
        int ViewStart();
        [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ViewStop();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x38)]
        int GetPlayRate();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x39)]
        void JumpToFrame([In] int inFrameNumber);
        [DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NextFrame([In] int inDirection);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(60)]
        int StartReceiver();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3d)]
        void StopReceiver();
        [DispId(0x3f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HddDiskMode([In] int diskId, [In] int entryId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x41)]
        int CheckMediaAuth([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string pass);
        [DispId(0x42), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetHddFilePlayFrameAndRate([In, MarshalAs(UnmanagedType.BStr)] string playFilename, [In] int frameNum, [In] int rate, [In] int direction);
        [DispId(0x43), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetAudioVolume([In] int volume);
        [DispId(0x44), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetAudioVolume();
        [DispId(0x45), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string GetRecordingFilename();
        [DispId(0x47), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        long GetImageTime();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x48)]
        void RecordAviStart([In, MarshalAs(UnmanagedType.BStr)] string filename);
        [DispId(0x49), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PreRecordStart([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] long recordId, [In] int preRecordTime);
        [DispId(0x4a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EnableFullScreen([In] int newVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4b)]
        void SaveCurrentImage([In, MarshalAs(UnmanagedType.BStr)] string filename);
        [DispId(0x4c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetDiskModePlayFrameAndRate([In] int inMachineCode, [In] int diskId, [In] int entryId, [In] int frameNum, [In] int rate, [In] int direction);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4e)]
        void SetViewArea([In] int top, [In] int left, [In] int bottom, [In] int right);
        [DispId(0x4f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RecordAviStop();
        [DispId(80), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawText([In, MarshalAs(UnmanagedType.BStr)] string inText, [In] int x, [In] int y, [In] int fontSize);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x51)]
        void DrawClear();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x52)]
        void MediaSourceFromDisk([In] int machineCode, [In] int diskId, [In] int entryId);
        [DispId(0x53), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MediaSourceFromFile([In] int machineCode, [In, MarshalAs(UnmanagedType.BStr)] string dirPathName, [In] int entryId);
        [DispId(0x54), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFileModePlayFrameAndRate([In] int inMachineCode, [In, MarshalAs(UnmanagedType.BStr)] string inPathname, [In] int entryId, [In] int frameNum, [In] int rate, [In] int direction);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x55)]
        void SetNetPlayToken([In, MarshalAs(UnmanagedType.BStr)] string tokenId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x56)]
        void SetNetPlayEntry([In, MarshalAs(UnmanagedType.BStr)] string inEntryId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x58)]
        void GetImageTimeLong(out int imageTimeH, out int imageTimeL);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x59)]
        void DrawTextColor([In] int r, [In] int g, [In] int b);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(90)]
        void DrawMaskArea([In] int left, [In] int top, [In] int right, [In] int bottom, [In] int color);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5c)][return: MarshalAs(UnmanagedType.BStr)]
        string GetImageTimeStr();
        [DispId(0x60), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string DeviceAPIEasyGet([In, MarshalAs(UnmanagedType.BStr)] string apiName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x61)][return: MarshalAs(UnmanagedType.BStr)]
        string DeviceAPIEasySet([In, MarshalAs(UnmanagedType.BStr)] string apiName, [In, MarshalAs(UnmanagedType.BStr)] string apiValue);
        [DispId(0x62), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SaveSetting();
        [DispId(0x63), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RecordAviStopWhen([In] long inTime, [In] int inSize, [In] int inCount);
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void QueryRecordStatus(out long iopTime, out int iopFileSize, out int iopFrameCount);
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AviMarkInfo([In] int infoFlag);
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetAviMarkTitle([In, MarshalAs(UnmanagedType.BStr)] string title);
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int TestSupportDisplayMode([In] int mode);
        [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveCurrentImageWithText([In, MarshalAs(UnmanagedType.BStr)] string filename, [In, MarshalAs(UnmanagedType.BStr)] string title, [In] int flag);
        [DispId(0x69), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetMaxPlayFrameNumber();
        [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetVideoPreferSize([In] int width, [In] int height);
        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string BrowserFolder([In, MarshalAs(UnmanagedType.BStr)] string origPath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6c)]
        int StartTwoWayAudio([In] int audioEnc, [In] int channels, [In] int sampleRate, [In] int bitsPerSample, [In] int mode);
        [DispId(0x6d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StopTwoWayAudio();
    }
}
