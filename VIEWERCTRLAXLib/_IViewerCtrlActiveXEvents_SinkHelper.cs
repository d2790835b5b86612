/*
 * Receives events from an ActiveX viewer control through the _IViewerCtrlActiveXEvents interface
 * and hands each one to a matching delegate field. Each event method checks its own delegate and,
 * if one is set, calls it with the same arguments. When the field is null the event is dropped and
 * nothing happens. The public delegate fields and m_dwCookie are state that code outside this
 * class reads and sets. Only code in this assembly can create an instance.
 */
namespace VIEWERCTRLAXLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None makes COM clients see this object only through the interfaces it
    /// implements, and FHidden marks the type as hidden in type library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IViewerCtrlActiveXEvents_SinkHelper : _IViewerCtrlActiveXEvents
    {
        /// <summary>
        /// These fields are public so outside code can combine or remove handlers directly, and a
        /// null field means no handler is attached.
        /// </summary>
        public _IViewerCtrlActiveXEvents_OnMouseMoveEventHandler m_OnMouseMoveDelegate;
        public _IViewerCtrlActiveXEvents_OnDoubleClickEventHandler m_OnDoubleClickDelegate;
        public _IViewerCtrlActiveXEvents_OnMouseDownEventHandler m_OnMouseDownDelegate;
        public _IViewerCtrlActiveXEvents_OnMouseUpEventHandler m_OnMouseUpDelegate;
        public _IViewerCtrlActiveXEvents_OnMouseLeaveEventHandler m_OnMouseLeaveDelegate;
        public _IViewerCtrlActiveXEvents_OnMouseEnterEventHandler m_OnMouseEnterDelegate;
        public _IViewerCtrlActiveXEvents_OnStatusChangeEventHandler m_OnStatusChangeDelegate;
        public _IViewerCtrlActiveXEvents_OnPlayFileFinishEventHandler m_OnPlayFileFinishDelegate;
        /// <summary>
        /// Starts at 0 and is not changed anywhere in this class.
        /// </summary>
        public int m_dwCookie;

        internal _IViewerCtrlActiveXEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnMouseMoveDelegate = null;
            this.m_OnDoubleClickDelegate = null;
            this.m_OnMouseDownDelegate = null;
            this.m_OnMouseUpDelegate = null;
            this.m_OnMouseLeaveDelegate = null;
            this.m_OnMouseEnterDelegate = null;
            this.m_OnStatusChangeDelegate = null;
            this.m_OnPlayFileFinishDelegate = null;
        }

        /// <summary>
        /// The four ints are passed on unchanged; this class does not interpret them.
        /// </summary>
        public void OnMouseMove(int param1, int param2, int param3, int param4)
        {
            if (this.m_OnMouseMoveDelegate != null)
            {
                this.m_OnMouseMoveDelegate(param1, param2, param3, param4);
                return;
            }
        }

        public void OnDoubleClick(int param1, int param2, int param3, int param4)
        {
            if (this.m_OnDoubleClickDelegate != null)
            {
                this.m_OnDoubleClickDelegate(param1, param2, param3, param4);
                return;
            }
        }

        public void OnMouseDown(int param1, int param2, int param3, int param4)
        {
            if (this.m_OnMouseDownDelegate != null)
            {
                this.m_OnMouseDownDelegate(param1, param2, param3, param4);
                return;
            }
        }

        public void OnMouseUp(int param1, int param2, int param3, int param4)
        {
            if (this.m_OnMouseUpDelegate != null)
            {
                this.m_OnMouseUpDelegate(param1, param2, param3, param4);
                return;
            }
        }

        /// <summary>
        /// Enter and leave events carry two values instead of the four that the other mouse events
        /// pass.
        /// </summary>
        public void OnMouseLeave(int param1, int param2)
        {
            if (this.m_OnMouseLeaveDelegate != null)
            {
                this.m_OnMouseLeaveDelegate(param1, param2);
                return;
            }
        }

        public void OnMouseEnter(int param1, int param2)
        {
            if (this.m_OnMouseEnterDelegate != null)
            {
                this.m_OnMouseEnterDelegate(param1, param2);
                return;
            }
        }

        public void OnStatusChange(int param1)
        {
            if (this.m_OnStatusChangeDelegate != null)
            {
                this.m_OnStatusChangeDelegate(param1);
                return;
            }
        }

        /// <summary>
        /// Like OnStatusChange, forwards a single int as-is, or does nothing if no handler is set.
        /// </summary>
        public void OnPlayFileFinish(int param1)
        {
            if (this.m_OnPlayFileFinishDelegate != null)
            {
                this.m_OnPlayFileFinishDelegate(param1);
                return;
            }
        }
    }
}
