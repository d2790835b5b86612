namespace MODEL3DLib {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Source (event) interface of the 3D model view. The view declares no events, so it has no
    /// members; the GUID is the one that _IModelDXEvents_EventProvider.Init() looks up.
    /// </summary>
    [ComImport, Guid("965D9186-8F2E-4A43-AC29-584C10B5F967"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IModelDXEvents {
    }
    
    /// <summary>
    /// .NET event view of _IModelDXEvents; the runtime routes it to _IModelDXEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_IModelDXEvents), typeof(_IModelDXEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IModelDXEvents_Event {
    }
    
    /// <summary>
    /// Coclass interface: IModelDX with its events, created as ModelDXClass.
    /// </summary>
    [ComImport, Guid("1B168764-027C-46e2-A65B-49CF23C4A6BC"), CoClass(typeof(ModelDXClass))]
    public interface ModelDX : IModelDX, _IModelDXEvents_Event {
    }
    
    internal sealed partial class _IModelDXEvents_EventProvider {
        
        /// <summary>
        /// Called by Dispose: unadvises every sink helper and releases the connection point.
        /// </summary>
        public void Finalize() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (_IModelDXEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) {
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
