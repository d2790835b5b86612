/*
 * Exposes a creatable COM class to .NET; each extern method has no managed body, so the runtime
 * forwards the integer machine code to the COM object and returns its integer result. The double
 * null ends the list of event source interfaces.
 */
namespace CMSDEVICEUTILLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [Guid("A4451B0F-A2B9-47ED-9497-BF060ED85338")]
    [ComImport()]
    [ComSourceInterfaces("CMSDEVICEUTILLib._ICmsDeviceOpEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CmsDeviceOpClass : ICmsDeviceOp, CmsDeviceOp, _ICmsDeviceOpEvents_Event {
        /// <summary>
        /// DispIds 1 to 5 match those in ICmsDeviceOp, so late-bound callers reach the same
        /// members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int GetDeviceType([In()] int machineCode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int GetMediaReceiveType([In()] int machineCode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int GetMaxChannel([In()] int machineCode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int GetVideoMultiCodec([In()] int machineCode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int GetVideoSeparateMode([In()] int machineCode);
    }
}
