namespace CMSDEVICEUTILLib {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Source (event) interface of the device query object. It declares no events, so it has no
    /// members; the GUID is the one that _ICmsDeviceOpEvents_EventProvider.Init() looks up.
    /// </summary>
    [Guid("428384AF-9F39-41BE-AD5D-17BEB5DB6907")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ICmsDeviceOpEvents {
    }
    
    /// <summary>
    /// .NET event view of _ICmsDeviceOpEvents; the runtime routes it to the event provider.
    /// </summary>
    [ComEventInterface(typeof(_ICmsDeviceOpEvents), typeof(_ICmsDeviceOpEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICmsDeviceOpEvents_Event {
    }
    
    /// <summary>
    /// Coclass interface: ICmsDeviceOp with its events, created as CmsDeviceOpClass.
    /// </summary>
    [Guid("85AD14F5-CCD2-4CD9-94E3-61BB82D4503C")]
    [ComImport()]
    [CoClass(typeof(CmsDeviceOpClass))]
    public interface CmsDeviceOp : ICmsDeviceOp, _ICmsDeviceOpEvents_Event {
    }
    
    internal sealed partial class _ICmsDeviceOpEvents_EventProvider {
        
        /// <summary>
        /// Called by Dispose: unadvises every sink helper and releases the connection point.
        /// </summary>
        public void Finalize() {
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    foreach (_ICmsDeviceOpEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
