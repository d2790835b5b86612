/*
 * Implements the COM event interface _IModelDXEvents on behalf of one AxModelDX control, which the
 * constructor supplies and the class keeps.
 */
namespace AxMODEL3DLib {
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Microsoft.Win32;
    
    
    /// <summary>
    /// Helper class that wraps .NET events
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxModelDXEventMulticaster : MODEL3DLib._IModelDXEvents {
        
        /// <summary>
        /// Assigned only in the constructor; a null argument is stored unchecked.
        /// </summary>
        private AxModelDX parent;
        
        public AxModelDXEventMulticaster(AxModelDX parent) {
            this.parent = parent;
        }
    }
}
