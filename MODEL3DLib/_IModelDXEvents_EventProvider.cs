/*
 * Wraps a COM object that exposes connection points: the constructor stores it as an
 * IConnectionPointContainer, and Init later looks up one connection point by fixed GUID and starts
 * an empty sink-helper list.
 */
namespace MODEL3DLib {
    using System;
    using System.Runtime.InteropServices;
    
    
    internal sealed partial class _IModelDXEvents_EventProvider : _IModelDXEvents_Event, IDisposable {
        
        /// <summary>
        /// Set only by the constructor and dereferenced by Init, so Init must run after
        /// construction.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCPLocal;
            // Sixteen-byte GUID naming the event interface whose connection point is requested.
            System.Guid tmpGUID = new System.Guid(new byte[] {
                    134,
                    145,
                    93,
                    150,
                    46,
                    143,
                    67,
                    74,
                    172,
                    41,
                    88,
                    76,
                    16,
                    181,
                    249,
                    103});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out pCPLocal);
            m_ConnectionPoint = pCPLocal;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public _IModelDXEvents_EventProvider(object theContainer) {
            // The cast throws InvalidCastException if the object lacks the interface, while null
            // passes here and fails only in Init.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(theContainer));
        }
        
        public void Dispose() {
            // Runs the finalization logic now, then stops the GC from running it again.
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
