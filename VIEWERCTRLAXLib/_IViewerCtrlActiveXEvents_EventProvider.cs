/*
 * Connects .NET event handlers to a COM object's outgoing event interface through the standard
 * connection-point mechanism. The constructor keeps the container, and Init looks up the
 * connection point for the event interface only when the first handler is added. Each add_ method
 * creates a new sink helper, advises it on the connection point, and stores the returned cookie
 * and the handler in a shared list. Each remove_ method finds the first helper holding an equal
 * handler, unadvises its cookie and drops it. Removing the last helper releases the connection
 * point and resets it and the list to null, so a later subscription runs Init again.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Reflection;

namespace VIEWERCTRLAXLib
{
	/// <summary>
	/// _IViewerCtrlActiveXEvents_EventProvider
	/// </summary>
	internal sealed partial class _IViewerCtrlActiveXEvents_EventProvider : _IViewerCtrlActiveXEvents_Event, IDisposable
	{
		#region IConnectionPoint, IConnectionPointContainer

		/// <summary>
		/// Set once by the constructor and used by Init each time the connection point has to be
		/// looked up.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		#endregion

		#region Event sink helpers
		/// <summary>
		/// One entry per successful add_ call, whatever the event; each helper carries its own
		/// cookie and only the single delegate field that its add_ method set. Null before the
		/// first Init and again after the last helper is removed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		#endregion

		#region Interface connection mechanism

		/// <summary>
		/// Null both before any handler is added and after the last one is removed; the add_
		/// methods test this field to decide whether Init must run first.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Finds the connection point for the event interface and starts an empty helper list; it
		/// must run before any Advise call. Because FindConnectionPoint is declared without
		/// PreserveSig, a failing HRESULT from the container surfaces as an exception, and the
		/// fields keep their old values.
		/// </summary>
		private void Init()
		{
			IConnectionPoint pConnPt = null;
			// The event interface ID is built from its raw 16 bytes and passed by reference, as
			// the FindConnectionPoint signature requires.
			Guid iidEvents= new Guid(new byte[] { 9,99,234,206,84,178,161,68,140,83,208,181,212,154,155,190 });
			m_ConnectionPointContainer.FindConnectionPoint(ref iidEvents, out pConnPt);
			this.m_ConnectionPoint = pConnPt;
			// A new list is created only here, and Init only runs when m_ConnectionPoint is null,
			// which happens at first use or after the last removal has set the list to null.
			this.m_aEventSinkHelpers = new ArrayList();
		}

		#region Advise/Unadvise wrappers
		/// <summary>
		/// Adding the same handler twice creates two helpers with two separate cookies, so the
		/// handler will be called twice per event and must be removed twice.
		/// </summary>
		public void add_OnMouseMove ( _IViewerCtrlActiveXEvents_OnMouseMoveEventHandler handler)
		{
			lock (this)
			{
				// Lazy setup: the COM connection point is not queried until someone actually
				// subscribes.
				if (m_ConnectionPoint == null)
					Init();
				_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = new _IViewerCtrlActiveXEvents_SinkHelper();
                Int32 dwCookie = 0;
                // Advise runs before the helper is stored, so if the COM call throws, the list
                // does not change and no cookie is recorded.
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnMouseMoveDelegate = handler;
                // The cookie stored on the helper is what the matching remove_ method later passes
                // to Unadvise.
                m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		/// <summary>
		/// Does nothing when no handler has ever been added or all have been removed, because the
		/// list is null then; an unknown handler is also silently ignored.
		/// </summary>
		public void remove_OnMouseMove ( _IViewerCtrlActiveXEvents_OnMouseMoveEventHandler handler)
		{
            lock (this)
			{
                // Guards against a remove_ call after the last removal has set the list to null.
                if (m_aEventSinkHelpers != null)
				{
                    Int32 nCount = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nCount; i++)
					{
						_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = (_IViewerCtrlActiveXEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Delegate equality compares target and method, so removing works with a
						// new delegate instance built from the same method and target as the one
						// added.
						if (sinkHelper.m_OnMouseMoveDelegate != null && sinkHelper.m_OnMouseMoveDelegate.Equals(handler))
						{
                            m_aEventSinkHelpers.RemoveAt(i);
                            // The helper leaves the list before Unadvise, so if Unadvise throws,
                            // the helper is already gone from the list.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// nCount is the size before RemoveAt. With one helper left, nCount is
							// 1, so the list is now empty and the connection point is released.
							// With two helpers, for example OnMouseMove then OnDoubleClick,
							// removing the first leaves nCount 2 and keeps the connection;
							// removing the second then sees nCount 1 and releases it.
							if (nCount <= 1)
							{
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
							}
							// Only the first matching helper is removed per call; the break also
							// keeps the loop from reading past the shortened list.
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Same advise pattern as add_OnMouseMove, but the helper's double-click delegate field is
		/// set.
		/// </summary>
		public void add_OnDoubleClick ( _IViewerCtrlActiveXEvents_OnDoubleClickEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = new _IViewerCtrlActiveXEvents_SinkHelper();
                Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnDoubleClickDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		/// <summary>
		/// Same search-and-unadvise pattern as remove_OnMouseMove, matching on the double-click
		/// delegate field.
		/// </summary>
		public void remove_OnDoubleClick ( _IViewerCtrlActiveXEvents_OnDoubleClickEventHandler handler)
		{
            lock (this)
			{
                if (m_aEventSinkHelpers != null)
				{
                    Int32 nCount = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nCount; i++)
					{
						_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = (_IViewerCtrlActiveXEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnDoubleClickDelegate != null && sinkHelper.m_OnDoubleClickDelegate.Equals(handler))
						{
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nCount <= 1)
							{
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Same advise pattern, storing the handler in the mouse-down delegate field.
		/// </summary>
		public void add_OnMouseDown ( _IViewerCtrlActiveXEvents_OnMouseDownEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = new _IViewerCtrlActiveXEvents_SinkHelper();
                Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnMouseDownDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		/// <summary>
		/// Matches only helpers whose mouse-down field is set, so handlers of other events are
		/// never unadvised here.
		/// </summary>
		public void remove_OnMouseDown ( _IViewerCtrlActiveXEvents_OnMouseDownEventHandler handler)
		{
            lock (this)
			{
                if (m_aEventSinkHelpers != null)
				{
                    Int32 nCount = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nCount; i++)
					{
						_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = (_IViewerCtrlActiveXEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnMouseDownDelegate != null && sinkHelper.m_OnMouseDownDelegate.Equals(handler))
						{
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nCount <= 1)
							{
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Same advise pattern, storing the handler in the mouse-up delegate field.
		/// </summary>
		public void add_OnMouseUp ( _IViewerCtrlActiveXEvents_OnMouseUpEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = new _IViewerCtrlActiveXEvents_SinkHelper();
                Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnMouseUpDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		/// <summary>
		/// Same removal pattern, keyed on the mouse-up delegate field.
		/// </summary>
		public void remove_OnMouseUp ( _IViewerCtrlActiveXEvents_OnMouseUpEventHandler handler)
		{
            lock (this)
			{
                if (m_aEventSinkHelpers != null)
				{
                    Int32 nCount = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nCount; i++)
					{
						_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = (_IViewerCtrlActiveXEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnMouseUpDelegate != null && sinkHelper.m_OnMouseUpDelegate.Equals(handler))
						{
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nCount <= 1)
							{
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Same advise pattern, storing the handler in the mouse-leave delegate field.
		/// </summary>
		public void add_OnMouseLeave ( _IViewerCtrlActiveXEvents_OnMouseLeaveEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = new _IViewerCtrlActiveXEvents_SinkHelper();
                Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnMouseLeaveDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		/// <summary>
		/// Same removal pattern, keyed on the mouse-leave delegate field.
		/// </summary>
		public void remove_OnMouseLeave ( _IViewerCtrlActiveXEvents_OnMouseLeaveEventHandler handler)
		{
            lock (this)
			{
                if (m_aEventSinkHelpers != null)
				{
                    Int32 nCount = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nCount; i++)
					{
						_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = (_IViewerCtrlActiveXEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnMouseLeaveDelegate != null && sinkHelper.m_OnMouseLeaveDelegate.Equals(handler))
						{
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nCount <= 1)
							{
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Same advise pattern, storing the handler in the mouse-enter delegate field.
		/// </summary>
		public void add_OnMouseEnter ( _IViewerCtrlActiveXEvents_OnMouseEnterEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = new _IViewerCtrlActiveXEvents_SinkHelper();
                Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnMouseEnterDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		/// <summary>
		/// Same removal pattern, keyed on the mouse-enter delegate field.
		/// </summary>
		public void remove_OnMouseEnter ( _IViewerCtrlActiveXEvents_OnMouseEnterEventHandler handler)
		{
            lock (this)
			{
                if (m_aEventSinkHelpers != null)
				{
                    Int32 nCount = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nCount; i++)
					{
						_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = (_IViewerCtrlActiveXEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnMouseEnterDelegate != null && sinkHelper.m_OnMouseEnterDelegate.Equals(handler))
						{
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nCount <= 1)
							{
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Same advise pattern, storing the handler in the status-change delegate field.
		/// </summary>
		public void add_OnStatusChange ( _IViewerCtrlActiveXEvents_OnStatusChangeEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = new _IViewerCtrlActiveXEvents_SinkHelper();
                Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnStatusChangeDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		/// <summary>
		/// Same removal pattern, keyed on the status-change delegate field.
		/// </summary>
		public void remove_OnStatusChange ( _IViewerCtrlActiveXEvents_OnStatusChangeEventHandler handler)
		{
            lock (this)
			{
                if (m_aEventSinkHelpers != null)
				{
                    Int32 nCount = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nCount; i++)
					{
						_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = (_IViewerCtrlActiveXEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnStatusChangeDelegate != null && sinkHelper.m_OnStatusChangeDelegate.Equals(handler))
						{
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nCount <= 1)
							{
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Same advise pattern, storing the handler in the play-file-finish delegate field.
		/// </summary>
		public void add_OnPlayFileFinish ( _IViewerCtrlActiveXEvents_OnPlayFileFinishEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = new _IViewerCtrlActiveXEvents_SinkHelper();
                Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnPlayFileFinishDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		/// <summary>
		/// Same removal pattern, keyed on the play-file-finish delegate field; like the others, it
		/// releases the connection point when it removes the list's only helper.
		/// </summary>
		public void remove_OnPlayFileFinish ( _IViewerCtrlActiveXEvents_OnPlayFileFinishEventHandler handler)
		{
            lock (this)
			{
                if (m_aEventSinkHelpers != null)
				{
                    Int32 nCount = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nCount; i++)
					{
						_IViewerCtrlActiveXEvents_SinkHelper sinkHelper = (_IViewerCtrlActiveXEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnPlayFileFinishDelegate != null && sinkHelper.m_OnPlayFileFinishDelegate.Equals(handler))
						{
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nCount <= 1)
							{
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		#endregion

		#endregion

		#region IDisposable interface
		/// <summary>
		/// Only stores the container; no COM call is made until the first add_ method runs Init.
		/// </summary>
		public _IViewerCtrlActiveXEvents_EventProvider(object container)
		{
			// The cast throws InvalidCastException if the object does not implement
			// IConnectionPointContainer.
			this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}
		/// <summary>
		/// Neither unadvises the stored helpers nor clears the list; it only runs the reflection
		/// call below and then stops the runtime from finalizing this instance.
		/// </summary>
		public void Dispose()
		{
			// Looks up the non-public instance Finalize method declared on System.Object and
			// invokes it on this provider with no arguments.
			typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
