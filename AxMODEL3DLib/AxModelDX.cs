/*
 * Hosts the native 3D model view in a Windows Forms container. AttachInterfaces fetches the view's
 * interface, CreateSink connects an event multicaster to its _IModelDXEvents connection point, and
 * DetachSink ends that connection. That event interface declares no members, so no events reach
 * this host.
 */
namespace AxMODEL3DLib {
    
    
    /// <summary>
    /// Windows Forms host of the native 3D model view (ModelDXClass). The view itself is reached
    /// through GetOcx() as MODEL3DLib.IModelDX.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{8f137dd1-1db9-4314-9f29-7aa6ef0215b9}")]
    public class AxModelDX : System.Windows.Forms.AxHost {
        
        private MODEL3DLib.IModelDX ocx;
        
        private AxModelDXEventMulticaster eventMulticaster;
        
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        public AxModelDX() : 
                base("8f137dd1-1db9-4314-9f29-7aa6ef0215b9") {
        }
        
        /// <summary>
        /// Passes ocx, so AttachInterfaces must have set it before this runs.
        /// </summary>
        protected override void CreateSink() {
            this.eventMulticaster = new AxModelDXEventMulticaster(this);
            this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(MODEL3DLib._IModelDXEvents));
        }
        
        protected override void DetachSink() {
            this.cookie.Disconnect();
        }
        
        protected override void AttachInterfaces() {
            this.ocx = ((MODEL3DLib.IModelDX)(this.GetOcx()));
        }
    }
}
