/*
 * Hosts the native video viewer in a Windows Forms container and republishes its eight events as
 * .NET events. AttachInterfaces stores the viewer's interface in ocx. CreateSink uses ocx to
 * connect a multicaster, built with this control, to the viewer's event connection point, and
 * DetachSink ends that connection through the stored cookie. Each RaiseOn method hands its sender
 * and argument object to the matching public event. The argument classes below carry the event
 * values as public int fields, and each has its own delegate type.
 */
namespace AxVIEWERCTRLAXLib {
    
    
    /// <summary>
    /// Windows Forms host of the native video viewer (ViewerCtrlActiveXClass). The viewer's
    /// methods are reached through GetOcx() as VIEWERCTRLAXLib.IViewerCtrlActiveX; its events
    /// arrive through AxViewerCtrlActiveXEventMulticaster and are raised here with this control as
    /// sender.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{76f12364-5240-47b9-ac98-1b2314616af4}")]
    public class AxViewerCtrlActiveX : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Set by AttachInterfaces and read by CreateSink; it stays null until AttachInterfaces has
        /// run.
        /// </summary>
        private VIEWERCTRLAXLib.IViewerCtrlActiveX ocx;
        
        private AxViewerCtrlActiveXEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Identifies the connection opened in CreateSink; DetachSink closes it through this
        /// cookie.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        public AxViewerCtrlActiveX() : 
                base("76f12364-5240-47b9-ac98-1b2314616af4") {
        }
        
        /// <summary>
        /// The viewer's events; the mouse events hide the Control methods of the same names.
        /// </summary>
        public new event _IViewerCtrlActiveXEvents_OnMouseMoveEventHandler OnMouseMove;
        
        /// <summary>
        /// Like OnMouseMove, this name also belongs to a Control method, hence the new modifier.
        /// </summary>
        public new event _IViewerCtrlActiveXEvents_OnDoubleClickEventHandler OnDoubleClick;
        
        public new event _IViewerCtrlActiveXEvents_OnMouseDownEventHandler OnMouseDown;
        
        public new event _IViewerCtrlActiveXEvents_OnMouseUpEventHandler OnMouseUp;
        
        public new event _IViewerCtrlActiveXEvents_OnMouseLeaveEventHandler OnMouseLeave;
        
        public new event _IViewerCtrlActiveXEvents_OnMouseEnterEventHandler OnMouseEnter;
        
        /// <summary>
        /// No new modifier here, because Control has no member of this name to hide.
        /// </summary>
        public event _IViewerCtrlActiveXEvents_OnStatusChangeEventHandler OnStatusChange;
        
        public event _IViewerCtrlActiveXEvents_OnPlayFileFinishEventHandler OnPlayFileFinish;
        
        /// <summary>
        /// The interface type given here picks which of the viewer's connection points the
        /// multicaster joins.
        /// </summary>
        protected override void CreateSink() {
            this.eventMulticaster = new AxViewerCtrlActiveXEventMulticaster(this);
            this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(VIEWERCTRLAXLib._IViewerCtrlActiveXEvents));
        }
        
        protected override void DetachSink() {
            this.cookie.Disconnect();
        }
        
        protected override void AttachInterfaces() {
            this.ocx = ((VIEWERCTRLAXLib.IViewerCtrlActiveX)(this.GetOcx()));
        }
        
        /// <summary>
        /// Because the event hides Control.OnMouseMove, this.OnMouseMove here is the event, not the
        /// base method. When nothing is subscribed, the call is skipped. Otherwise every handler
        /// gets the same argument object, so a field that one handler changes is seen by the next.
        /// </summary>
        internal void RaiseOnOnMouseMove(object sender, _IViewerCtrlActiveXEvents_OnMouseMoveEvent e) {
            if ((this.OnMouseMove != null)) {
                this.OnMouseMove(sender, e);
            }
        }
        
        /// <summary>
        /// Same null check and pass-through as RaiseOnOnMouseMove; sender is forwarded unchanged.
        /// </summary>
        internal void RaiseOnOnDoubleClick(object sender, _IViewerCtrlActiveXEvents_OnDoubleClickEvent e) {
            if ((this.OnDoubleClick != null)) {
                this.OnDoubleClick(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to the event that hides Control.OnMouseDown, not to the base method.
        /// </summary>
        internal void RaiseOnOnMouseDown(object sender, _IViewerCtrlActiveXEvents_OnMouseDownEvent e) {
            if ((this.OnMouseDown != null)) {
                this.OnMouseDown(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to the event that hides Control.OnMouseUp, not to the base method.
        /// </summary>
        internal void RaiseOnOnMouseUp(object sender, _IViewerCtrlActiveXEvents_OnMouseUpEvent e) {
            if ((this.OnMouseUp != null)) {
                this.OnMouseUp(sender, e);
            }
        }
        
        /// <summary>
        /// The argument carries no position, only button and ctrlKey.
        /// </summary>
        internal void RaiseOnOnMouseLeave(object sender, _IViewerCtrlActiveXEvents_OnMouseLeaveEvent e) {
            if ((this.OnMouseLeave != null)) {
                this.OnMouseLeave(sender, e);
            }
        }
        
        internal void RaiseOnOnMouseEnter(object sender, _IViewerCtrlActiveXEvents_OnMouseEnterEvent e) {
            if ((this.OnMouseEnter != null)) {
                this.OnMouseEnter(sender, e);
            }
        }
        
        /// <summary>
        /// statusCode is forwarded as received, with no check of its value.
        /// </summary>
        internal void RaiseOnOnStatusChange(object sender, _IViewerCtrlActiveXEvents_OnStatusChangeEvent e) {
            if ((this.OnStatusChange != null)) {
                this.OnStatusChange(sender, e);
            }
        }
        
        /// <summary>
        /// isEnd reaches handlers as the int received and is not turned into a bool.
        /// </summary>
        internal void RaiseOnOnPlayFileFinish(object sender, _IViewerCtrlActiveXEvents_OnPlayFileFinishEvent e) {
            if ((this.OnPlayFileFinish != null)) {
                this.OnPlayFileFinish(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Argument of a mouse move. The fields are public and writable, and the constructor stores its
    /// four ints in the order x, y, button, ctrlKey.
    /// </summary>
    public class _IViewerCtrlActiveXEvents_OnMouseMoveEvent {
        
        public int x;
        
        public int y;
        
        public int button;
        
        public int ctrlKey;
        
        public _IViewerCtrlActiveXEvents_OnMouseMoveEvent(int x, int y, int button, int ctrlKey) {
            this.x = x;
            this.y = y;
            this.button = button;
            this.ctrlKey = ctrlKey;
        }
    }
    
    /// <summary>
    /// Handlers take the viewer's own argument class, which does not derive from EventArgs.
    /// </summary>
    public delegate void _IViewerCtrlActiveXEvents_OnMouseMoveEventHandler(object sender, _IViewerCtrlActiveXEvents_OnMouseMoveEvent e);
    
    public class _IViewerCtrlActiveXEvents_OnDoubleClickEvent {
        
        public int x;
        
        public int y;
        
        public int button;
        
        public int ctrlKey;
        
        public _IViewerCtrlActiveXEvents_OnDoubleClickEvent(int x, int y, int button, int ctrlKey) {
            this.x = x;
            this.y = y;
            this.button = button;
            this.ctrlKey = ctrlKey;
        }
    }
    
    public delegate void _IViewerCtrlActiveXEvents_OnDoubleClickEventHandler(object sender, _IViewerCtrlActiveXEvents_OnDoubleClickEvent e);
    
    public class _IViewerCtrlActiveXEvents_OnMouseDownEvent {
        
        public int x;
        
        public int y;
        
        public int button;
        
        public int ctrlKey;
        
        public _IViewerCtrlActiveXEvents_OnMouseDownEvent(int x, int y, int button, int ctrlKey) {
            this.x = x;
            this.y = y;
            this.button = button;
            this.ctrlKey = ctrlKey;
        }
    }
    
    public delegate void _IViewerCtrlActiveXEvents_OnMouseDownEventHandler(object sender, _IViewerCtrlActiveXEvents_OnMouseDownEvent e);
    
    public class _IViewerCtrlActiveXEvents_OnMouseUpEvent {
        
        public int x;
        
        public int y;
        
        public int button;
        
        public int ctrlKey;
        
        public _IViewerCtrlActiveXEvents_OnMouseUpEvent(int x, int y, int button, int ctrlKey) {
            this.x = x;
            this.y = y;
            this.button = button;
            this.ctrlKey = ctrlKey;
        }
    }
    
    public delegate void _IViewerCtrlActiveXEvents_OnMouseUpEventHandler(object sender, _IViewerCtrlActiveXEvents_OnMouseUpEvent e);
    
    /// <summary>
    /// Unlike the move, click, down and up arguments, this one has no x or y.
    /// </summary>
    public class _IViewerCtrlActiveXEvents_OnMouseLeaveEvent {
        
        public int button;
        
        public int ctrlKey;
        
        public _IViewerCtrlActiveXEvents_OnMouseLeaveEvent(int button, int ctrlKey) {
            this.button = button;
            this.ctrlKey = ctrlKey;
        }
    }
    
    public delegate void _IViewerCtrlActiveXEvents_OnMouseLeaveEventHandler(object sender, _IViewerCtrlActiveXEvents_OnMouseLeaveEvent e);
    
    public class _IViewerCtrlActiveXEvents_OnMouseEnterEvent {
        
        public int button;
        
        public int ctrlKey;
        
        public _IViewerCtrlActiveXEvents_OnMouseEnterEvent(int button, int ctrlKey) {
            this.button = button;
            this.ctrlKey = ctrlKey;
        }
    }
    
    public delegate void _IViewerCtrlActiveXEvents_OnMouseEnterEventHandler(object sender, _IViewerCtrlActiveXEvents_OnMouseEnterEvent e);
    
    /// <summary>
    /// One int per status change; its values are not mapped to names here.
    /// </summary>
    public class _IViewerCtrlActiveXEvents_OnStatusChangeEvent {
        
        public int statusCode;
        
        public _IViewerCtrlActiveXEvents_OnStatusChangeEvent(int statusCode) {
            this.statusCode = statusCode;
        }
    }
    
    public delegate void _IViewerCtrlActiveXEvents_OnStatusChangeEventHandler(object sender, _IViewerCtrlActiveXEvents_OnStatusChangeEvent e);
    
    /// <summary>
    /// Kept as an int, so handlers compare it against the values the viewer sends rather than true
    /// or false.
    /// </summary>
    public class _IViewerCtrlActiveXEvents_OnPlayFileFinishEvent {
        
        public int isEnd;
        
        public _IViewerCtrlActiveXEvents_OnPlayFileFinishEvent(int isEnd) {
            this.isEnd = isEnd;
        }
    }
    
    /// <summary>
    /// Same shape as the other handlers: a sender plus one argument object.
    /// </summary>
    public delegate void _IViewerCtrlActiveXEvents_OnPlayFileFinishEventHandler(object sender, _IViewerCtrlActiveXEvents_OnPlayFileFinishEvent e);
}
