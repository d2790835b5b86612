/*
 * Declares the managed view of the viewer's COM class. ViewerCtrlActiveX joins the method
 * interface with an event interface of eight events, and add or remove calls on those events go to
 * _IViewerCtrlActiveXEvents_EventProvider. The provider forwards each accessor to its add_ and
 * remove_ methods. When finalized, it unadvises the sink helpers still listed and releases its
 * connection point.
 */
using System;
using System.Runtime.InteropServices;

namespace VIEWERCTRLAXLib
{
	/// <summary>
	/// Coclass interface: IViewerCtrlActiveX with its events, created as ViewerCtrlActiveXClass.
	/// </summary>
	[ComImport, Guid("91F4CCD0-F899-4A35-B66F-FB4B01077E59"), CoClass(typeof(ViewerCtrlActiveXClass))]
	public interface ViewerCtrlActiveX : IViewerCtrlActiveX, _IViewerCtrlActiveXEvents_Event
	{
	}

	/// <summary>
	/// .NET events of _IViewerCtrlActiveXEvents; the runtime routes them to
	/// _IViewerCtrlActiveXEvents_EventProvider, which advises one sink helper per handler.
	/// </summary>
	[ComEventInterface(typeof(_IViewerCtrlActiveXEvents), typeof(_IViewerCtrlActiveXEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
	public interface _IViewerCtrlActiveXEvents_Event
	{
		/// <summary>
		/// These eight event names match the ones that AxViewerCtrlActiveX republishes.
		/// </summary>
		event _IViewerCtrlActiveXEvents_OnMouseMoveEventHandler OnMouseMove;
		event _IViewerCtrlActiveXEvents_OnDoubleClickEventHandler OnDoubleClick;
		event _IViewerCtrlActiveXEvents_OnMouseDownEventHandler OnMouseDown;
		event _IViewerCtrlActiveXEvents_OnMouseUpEventHandler OnMouseUp;
		event _IViewerCtrlActiveXEvents_OnMouseLeaveEventHandler OnMouseLeave;
		event _IViewerCtrlActiveXEvents_OnMouseEnterEventHandler OnMouseEnter;
		event _IViewerCtrlActiveXEvents_OnStatusChangeEventHandler OnStatusChange;
		event _IViewerCtrlActiveXEvents_OnPlayFileFinishEventHandler OnPlayFileFinish;
	}

	internal sealed partial class _IViewerCtrlActiveXEvents_EventProvider
	{
		#region _IViewerCtrlActiveXEvents_Event interface
		/// <summary>
		/// Explicit implementation, so these events can be reached only through a
		/// _IViewerCtrlActiveXEvents_Event reference; each accessor only forwards.
		/// </summary>
		event _IViewerCtrlActiveXEvents_OnMouseMoveEventHandler _IViewerCtrlActiveXEvents_Event.OnMouseMove
		{
			add { add_OnMouseMove(value); }
			remove { remove_OnMouseMove(value); }
		}
		event _IViewerCtrlActiveXEvents_OnDoubleClickEventHandler _IViewerCtrlActiveXEvents_Event.OnDoubleClick
		{
			add { add_OnDoubleClick(value); }
			remove { remove_OnDoubleClick(value); }
		}
		event _IViewerCtrlActiveXEvents_OnMouseDownEventHandler _IViewerCtrlActiveXEvents_Event.OnMouseDown
		{
			add { add_OnMouseDown(value); }
			remove { remove_OnMouseDown(value); }
		}
		event _IViewerCtrlActiveXEvents_OnMouseUpEventHandler _IViewerCtrlActiveXEvents_Event.OnMouseUp
		{
			add { add_OnMouseUp(value); }
			remove { remove_OnMouseUp(value); }
		}
		event _IViewerCtrlActiveXEvents_OnMouseLeaveEventHandler _IViewerCtrlActiveXEvents_Event.OnMouseLeave
		{
			add { add_OnMouseLeave(value); }
			remove { remove_OnMouseLeave(value); }
		}
		event _IViewerCtrlActiveXEvents_OnMouseEnterEventHandler _IViewerCtrlActiveXEvents_Event.OnMouseEnter
		{
			add { add_OnMouseEnter(value); }
			remove { remove_OnMouseEnter(value); }
		}
		event _IViewerCtrlActiveXEvents_OnStatusChangeEventHandler _IViewerCtrlActiveXEvents_Event.OnStatusChange
		{
			add { add_OnStatusChange(value); }
			remove { remove_OnStatusChange(value); }
		}
		event _IViewerCtrlActiveXEvents_OnPlayFileFinishEventHandler _IViewerCtrlActiveXEvents_Event.OnPlayFileFinish
		{
			add { add_OnPlayFileFinish(value); }
			remove { remove_OnPlayFileFinish(value); }
		}
		#endregion

		/// <summary>
		/// Reached by Dispose through object.Finalize, or by the GC: unadvises every sink helper
		/// still connected and releases the connection point.
		/// </summary>
		~_IViewerCtrlActiveXEvents_EventProvider()
		{
			// Locks the provider itself, so this cleanup does not interleave with other code that
			// locks the same object.
			lock (this)
			{
				// Null when no connection point was obtained or when cleanup has already run, so a
				// second pass does nothing.
				if (m_ConnectionPoint != null)
				{
					// Each helper keeps the cookie from its Advise call, and Unadvise needs that
					// cookie to remove exactly that sink.
					foreach (_IViewerCtrlActiveXEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					{
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					// Drops the runtime callable wrapper's reference to the connection point only
					// after all sinks are removed.
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					// Clearing both fields marks the provider as cleaned up for the null check
					// above.
					m_aEventSinkHelpers = null;
				}
			}
		}
	}
}
