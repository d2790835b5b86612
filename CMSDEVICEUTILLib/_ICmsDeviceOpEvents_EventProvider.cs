/*
 * Wraps a COM connection point container for event sourcing. The constructor only stores the
 * container, Init looks up one connection point and creates the sink list, and Dispose runs
 * Finalize, then suppresses later finalization.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace CMSDEVICEUTILLib {
    
    
    internal sealed partial class _ICmsDeviceOpEvents_EventProvider : _ICmsDeviceOpEvents_Event, IDisposable {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Needs the container set by the constructor before it runs.
        /// </summary>
        private void Init() {
            IConnectionPoint pCP = null;
            Guid tmp = new Guid(new byte[] { 175, 132, 131, 66, 57, 159, 190, 65, 173, 93, 23, 190, 181, 219, 105, 7 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        public _ICmsDeviceOpEvents_EventProvider(object container) {
            // The cast throws InvalidCastException when the object is not an
            // IConnectionPointContainer.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            Finalize();
            // Keeps the garbage collector from running Finalize a second time.
            System.GC.SuppressFinalize(this);
        }
    }
}
