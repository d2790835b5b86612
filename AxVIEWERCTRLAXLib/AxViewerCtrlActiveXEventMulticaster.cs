/*
 * Receives the viewer control's COM event callbacks and forwards each one to the owning wrapper
 * control. Every callback copies its arguments into a matching event object and hands it to a
 * Raise method on the parent, with the parent as sender, so handlers see the wrapper rather than
 * this sink. The sink holds no state besides the parent reference, which is set once at
 * construction.
 */
namespace AxVIEWERCTRLAXLib {
    
    
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
    /// reach this object only through the event interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxViewerCtrlActiveXEventMulticaster : VIEWERCTRLAXLib._IViewerCtrlActiveXEvents {
        
        /// <summary>
        /// Target of every forwarded event. It is never reassigned, and a null value would make
        /// each callback throw.
        /// </summary>
        private AxViewerCtrlActiveX parent;
        
        public AxViewerCtrlActiveXEventMulticaster(AxViewerCtrlActiveX parent) {
            this.parent = parent;
        }
        
        public virtual void OnMouseMove(int x, int y, int button, int ctrlKey) {
            _IViewerCtrlActiveXEvents_OnMouseMoveEvent e = new _IViewerCtrlActiveXEvents_OnMouseMoveEvent(x, y, button, ctrlKey);
            this.parent.RaiseOnOnMouseMove(parent, e);
        }
        
        public virtual void OnDoubleClick(int x, int y, int button, int ctrlKey) {
            _IViewerCtrlActiveXEvents_OnDoubleClickEvent e = new _IViewerCtrlActiveXEvents_OnDoubleClickEvent(x, y, button, ctrlKey);
            this.parent.RaiseOnOnDoubleClick(parent, e);
        }
        
        public virtual void OnMouseDown(int x, int y, int button, int ctrlKey) {
            _IViewerCtrlActiveXEvents_OnMouseDownEvent e = new _IViewerCtrlActiveXEvents_OnMouseDownEvent(x, y, button, ctrlKey);
            this.parent.RaiseOnOnMouseDown(parent, e);
        }
        
        public virtual void OnMouseUp(int x, int y, int button, int ctrlKey) {
            _IViewerCtrlActiveXEvents_OnMouseUpEvent e = new _IViewerCtrlActiveXEvents_OnMouseUpEvent(x, y, button, ctrlKey);
            this.parent.RaiseOnOnMouseUp(parent, e);
        }
        
        /// <summary>
        /// The enter and leave callbacks carry no coordinates, only the button and ctrl-key state.
        /// </summary>
        public virtual void OnMouseLeave(int button, int ctrlKey) {
            _IViewerCtrlActiveXEvents_OnMouseLeaveEvent e = new _IViewerCtrlActiveXEvents_OnMouseLeaveEvent(button, ctrlKey);
            this.parent.RaiseOnOnMouseLeave(parent, e);
        }
        
        public virtual void OnMouseEnter(int button, int ctrlKey) {
            _IViewerCtrlActiveXEvents_OnMouseEnterEvent e = new _IViewerCtrlActiveXEvents_OnMouseEnterEvent(button, ctrlKey);
            this.parent.RaiseOnOnMouseEnter(parent, e);
        }
        
        public virtual void OnStatusChange(int statusCode) {
            _IViewerCtrlActiveXEvents_OnStatusChangeEvent e = new _IViewerCtrlActiveXEvents_OnStatusChangeEvent(statusCode);
            this.parent.RaiseOnOnStatusChange(parent, e);
        }
        
        /// <summary>
        /// isEnd is passed through unchanged, and this code gives its values no meaning.
        /// </summary>
        public virtual void OnPlayFileFinish(int isEnd) {
            _IViewerCtrlActiveXEvents_OnPlayFileFinishEvent e = new _IViewerCtrlActiveXEvents_OnPlayFileFinishEvent(isEnd);
            this.parent.RaiseOnOnPlayFileFinish(parent, e);
        }
    }
}
