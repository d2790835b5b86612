/*
 * Declares the dual COM interface that the class implements, so callers can bind through its
 * vtable or by dispatch ID. Every method takes an integer machine code and returns an integer.
 */
namespace CMSDEVICEUTILLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [Guid("85AD14F5-CCD2-4CD9-94E3-61BB82D4503C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICmsDeviceOp {
        /// <summary>
        /// For an imported interface, declaration order sets the vtable slots, so reordering these
        /// members would send calls to the wrong methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int GetDeviceType([In()] int machineCode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        int GetMediaReceiveType([In()] int machineCode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int GetMaxChannel([In()] int machineCode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int GetVideoMultiCodec([In()] int machineCode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        int GetVideoSeparateMode([In()] int machineCode);
    }
}
