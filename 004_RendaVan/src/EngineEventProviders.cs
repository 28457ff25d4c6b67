/*
 * Connects .NET event handlers to the COM connection points of an engine, its converter collection
 * and a workflow progress source. Each provider class keeps a weak reference to the COM object
 * passed to its constructor. On the first attach it looks up one connection point by interface id;
 * every attach then creates a fresh sink helper, advises it, and stores the sink with its cookie
 * in a shared list. The sink helpers implement the COM event interfaces and forward each callback
 * to the one delegate they hold, ignoring callbacks whose delegate is unset. Detaching finds the
 * first sink holding an equal delegate and unadvises its cookie; if that was the last sink, the
 * connection point is released so the next attach starts over.
 */
namespace RendaVan
{
	using Microsoft.CSharp;
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using CultureInfo = System.Globalization.CultureInfo;
	
	
	#region Event proxys
	/// <summary>
	///    Proxy class for attaching / detaching COM events on IEngine.
	/// </summary>
	internal sealed partial class DEngineEvents_EventProvider : DEngineEvents_Event, System.IDisposable
	{
		#region Private Members

		// Reference to the passed in implementation of IConnectionPointContainer
		private System.WeakReference m_wkConnectionPointContainer;

		// List of SinkHelpers registered for DEngine
		private System.Collections.ArrayList m_aEventSinkHelpers;

		// Reference to the implementation of IConnectionPoint, NULL if connection has not yet been established
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		#endregion

		#region Construction/Initialization/Destruction

		/// <exclude />
		private void Init()
		{
			// The add methods call Init under the lock whenever m_ConnectionPoint is null. Init
			// resolves the connection point for the interface id built below and starts an empty
			// sink list.
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			// These sixteen bytes form the interface id passed to FindConnectionPoint, so they
			// select which connection point the container returns; they must name the interface
			// the sink helpers implement.
			System.Guid guid = new System.Guid(new byte[] { 0xdb, 0x24, 0x68, 0x21, 0x91, 0x8a, 0xbb, 0x4a, 0x9c, 0x18, 0xae, 0x25, 0x00, 0x16, 0x8c, 0x48 });
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out tmp);
			// FindConnectionPoint returns its result through an out parameter, so the result lands
			// in tmp first. It is then stored in the field whose non-null value marks the
			// connection as established.
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
			// A new list is created each time the connection is established, because the last
			// detach sets this field back to null.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		#endregion
		#region Event hookup/unhook

		/// <summary>
		/// Each attach gets its own sink and its own Advise call. Attaching the same handler twice
		/// therefore creates two subscriptions with two cookies, and the handler runs twice per
		/// event.
		/// </summary>
		public void add_ModuleStateChange(DEngineEvents_ModuleStateChangeEventHandler value)
		{
			// Locking this instance serializes every add and remove on the provider, since all of
			// them read and change the same connection point and sink list.
			System.Threading.Monitor.Enter(this); 
			try
			{
				// A null connection point means either no handler was ever attached or the last
				// one was detached; in both cases Init must run before Advise. The container is
				// read through the weak reference, so it must still be alive at this point.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DEngineEvents_SinkHelper sinkHelper = new DEngineEvents_SinkHelper();
				int cookie = 0;
				// Advise hands the sink to the COM object and returns the cookie that identifies
				// this subscription. The cookie is kept on the sink so the matching remove can
				// pass it to Unadvise.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				// The delegate is set after Advise. A callback arriving in between finds a null
				// delegate, and the sink's null check turns it into a no-op.
				sinkHelper.m_ModuleStateChangeDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A null list means nothing is attached, so the call does nothing. A handler that matches
		/// no sink is likewise ignored without error.
		/// </summary>
		public void remove_ModuleStateChange(DEngineEvents_ModuleStateChangeEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// count is read before any removal. It serves both as the loop bound and as
					// the test for whether the removed sink was the last one. The loop breaks
					// right after RemoveAt, so the shortened list is never indexed again.
					int count = m_aEventSinkHelpers.Count;
					for(int i=0; i < count; i++)
					{
						DEngineEvents_SinkHelper sinkHelper = (DEngineEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Delegate Equals compares target and method, so a separately created but
						// equal delegate still detaches the subscription. Only the first matching
						// sink is removed, which leaves any duplicate attachment active.
						if ((sinkHelper.m_ModuleStateChangeDelegate != null)&&(sinkHelper.m_ModuleStateChangeDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// Example: attach A, then B, giving two sinks. Removing A sees count
							// 2, keeps the connection point and leaves [B]. Removing B sees count
							// 1, releases the connection point and sets both fields to null, so a
							// later attach calls Init again.
							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Follows the module state attach step for step, but stores the handler in the sink's help
		/// delegate. The new sink joins the same list as the module state sinks.
		/// </summary>
		public void add_Help(DEngineEvents_HelpEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DEngineEvents_SinkHelper sinkHelper = new DEngineEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_HelpDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Scans the same list as the module state detach but matches on the help delegate. Sinks
		/// created for module state hold null here and are skipped, so detaching a help handler
		/// never unadvises them.
		/// </summary>
		public void remove_Help(DEngineEvents_HelpEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int i=0; i < count; i++)
					{
						DEngineEvents_SinkHelper sinkHelper = (DEngineEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((sinkHelper.m_HelpDelegate != null)&&(sinkHelper.m_HelpDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// count includes sinks for both events, so the connection point is
							// released only when the removed sink was the last of either kind.
							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		#endregion

		#region IDisposable Implementation
		/// <summary>
		/// The container must implement IConnectionPointContainer, or this cast throws. Holding it
		/// in a WeakReference with trackResurrection false means the provider does not keep the COM
		/// object alive.
		/// </summary>
		public DEngineEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new System.WeakReference (((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container), false);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		public void Dispose()
		{
			// Finalize runs the cleanup, and SuppressFinalize then stops the garbage collector
			// from running it a second time.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
	#endregion

	#region Sink helpers
	/// <summary>
	///    Sink helper class for processing COM events on IEngine.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None),System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class IEngineEvents_SinkHelper : IEngineEvents
	{
		/// <summary>
		/// Cookie from connection point hookup
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Invokes ModuleStateChange event
		/// </summary>
		public IEngineEvents_ModuleStateChangeEventHandler m_ModuleStateChangeDelegate;

		/// <summary>
		/// Invokes Help event
		/// </summary>
		public IEngineEvents_HelpEventHandler m_HelpDelegate;

		/// <summary>
		/// COM calls this for every module state change raised on the connection point this sink
		/// was advised on. It passes the three arguments unchanged to the single handler the sink
		/// holds.
		/// </summary>
		public void ModuleStateChange(String eFiletype, String bstrModuleName, MODULESTATUS eState)
		{
			if (m_ModuleStateChangeDelegate != null) 
			{
				m_ModuleStateChangeDelegate(eFiletype, bstrModuleName, eState);
			};
		}

		/// <summary>
		/// Every sink advised on the connection point receives each Help callback. Only sinks
		/// created by a help attach hold a delegate, so each attached help handler runs once per
		/// event and module state sinks do nothing.
		/// </summary>
		public void Help(HELPCALLER bstrWho, long lContextId, HELPTYPE eHelpType, int lHelpId)
		{
			if (m_HelpDelegate != null) 
			{
				m_HelpDelegate(bstrWho, lContextId, eHelpType, lHelpId);
			};
		}
		/// <summary>
		/// The constructor is internal, so sinks are created from within the assembly, such as by
		/// the providers' add methods. A new sink starts with cookie zero and no delegates; the add
		/// method fills in the cookie after Advise.
		/// </summary>
		internal IEngineEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ModuleStateChangeDelegate = null;
			m_HelpDelegate = null;
		}
	}
	#endregion

	#region Event proxys
	/// <summary>
	///    Proxy class for attaching / detaching COM events on IEngine.
	/// </summary>
	internal sealed partial class IEngineEvents_EventProvider : IEngineEvents_Event, System.IDisposable
	{
		#region Private Members

		// Reference to the passed in implementation of IConnectionPointContainer
		private System.WeakReference m_wkConnectionPointContainer;

		// List of SinkHelpers registered for IEngine
		private System.Collections.ArrayList m_aEventSinkHelpers;

		// Reference to the implementation of IConnectionPoint, NULL if connection has not yet been established
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		#endregion

		#region Construction/Initialization/Destruction

		/// <exclude />
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			// This id differs from the other providers' because each provider binds to its own
			// event interface. Here it must match the interface IEngineEvents_SinkHelper
			// implements.
			System.Guid guid = new System.Guid(new byte[] { 0xb9, 0xb5, 0x2c, 0x72, 0x83, 0x29, 0x6d, 0x49, 0x87, 0xbf, 0xda, 0xbf, 0x9d, 0xe5, 0xb5, 0x37 });
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out tmp);
			// The assignment makes m_ConnectionPoint non-null, which stops later attaches from
			// calling Init again until the last detach resets it.
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		#endregion
		#region Event hookup/unhook

		/// <summary>
		/// Creates an IEngineEvents_SinkHelper, advises it, and records its cookie. Each attach is
		/// a separate COM subscription, even for a handler that is already attached.
		/// </summary>
		public void add_ModuleStateChange(IEngineEvents_ModuleStateChangeEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				// The check runs under the lock, so two threads attaching at once cannot both call
				// Init and create two connection points.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IEngineEvents_SinkHelper sinkHelper = new IEngineEvents_SinkHelper();
				int cookie = 0;
				// If Advise throws, the sink is never added to the list and the finally block
				// still releases the lock.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_ModuleStateChangeDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Does nothing when m_aEventSinkHelpers is null, meaning nothing is attached or the last
		/// handler was already removed.
		/// </summary>
		public void remove_ModuleStateChange(IEngineEvents_ModuleStateChangeEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int i=0; i < count; i++)
					{
						IEngineEvents_SinkHelper sinkHelper = (IEngineEvents_SinkHelper)m_aEventSinkHelpers[i];
						// The null test skips help sinks, whose module state delegate was never
						// set, before Equals is called.
						if ((sinkHelper.m_ModuleStateChangeDelegate != null)&&(sinkHelper.m_ModuleStateChangeDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// Reaching this branch with count 1 means the list is now empty, so
							// the connection point is released through Marshal.ReleaseComObject
							// and both fields return to their unconnected state.
							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Shares the list and connection point with the module state attach; only the delegate
		/// field set on the new sink differs.
		/// </summary>
		public void add_Help(IEngineEvents_HelpEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IEngineEvents_SinkHelper sinkHelper = new IEngineEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_HelpDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_Help(IEngineEvents_HelpEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int i=0; i < count; i++)
					{
						IEngineEvents_SinkHelper sinkHelper = (IEngineEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matches only sinks created by a help attach. The first equal delegate
						// found wins, in attach order.
						if ((sinkHelper.m_HelpDelegate != null)&&(sinkHelper.m_HelpDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							// Unadvise comes after removal from the list and uses the cookie
							// recorded by the matching add.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		#endregion

		#region IDisposable Implementation
		/// <summary>
		/// Stores the container weakly; no connection point is looked up until the first handler is
		/// attached.
		/// </summary>
		public IEngineEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new System.WeakReference (((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container), false);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		public void Dispose()
		{
			// Finalize does the cleanup, and SuppressFinalize keeps the collector from running it
			// again.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
	#endregion

	#region Sink helpers
	/// <summary>
	///    Sink helper class for processing COM events on IConverters.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None),System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class DConvertersEvents_SinkHelper : DConvertersEvents
	{
		/// <summary>
		/// Cookie from connection point hookup
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Invokes ConverterAdded event
		/// </summary>
		public DConvertersEvents_ConverterAddedEventHandler m_ConverterAddedDelegate;

		/// <summary>
		/// Invokes ConverterRemoved event
		/// </summary>
		public DConvertersEvents_ConverterRemovedEventHandler m_ConverterRemovedDelegate;

		/// <summary>
		/// Called by COM when a converter is added. The converter string is passed through
		/// unchanged, and nothing happens if this sink was created for ConverterRemoved.
		/// </summary>
		public void ConverterAdded(String bstrConverter)
		{
			if (m_ConverterAddedDelegate != null) 
			{
				m_ConverterAddedDelegate(bstrConverter);
			};
		}

		/// <summary>
		/// Mirrors ConverterAdded for removals. Every advised sink is called, but only sinks
		/// holding a removal delegate forward the string.
		/// </summary>
		public void ConverterRemoved(String bstrConverter)
		{
			if (m_ConverterRemovedDelegate != null) 
			{
				m_ConverterRemovedDelegate(bstrConverter);
			};
		}
		/// <summary>
		/// Starts with no delegates, so an event delivered before the add method assigns one is
		/// dropped.
		/// </summary>
		internal DConvertersEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ConverterAddedDelegate = null;
			m_ConverterRemovedDelegate = null;
		}
	}
	#endregion

	#region Event proxys
	/// <summary>
	///    Proxy class for attaching / detaching COM events on IConverters.
	/// </summary>
	internal sealed partial class DConvertersEvents_EventProvider : DConvertersEvents_Event, System.IDisposable
	{
		#region Private Members

		// Reference to the passed in implementation of IConnectionPointContainer
		private System.WeakReference m_wkConnectionPointContainer;

		// List of SinkHelpers registered for DConverters
		private System.Collections.ArrayList m_aEventSinkHelpers;

		// Reference to the implementation of IConnectionPoint, NULL if connection has not yet been established
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		#endregion

		#region Construction/Initialization/Destruction

		/// <exclude />
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			// Identifies the converters' event interface for FindConnectionPoint, so the sinks
			// advised here receive ConverterAdded and ConverterRemoved callbacks.
			System.Guid guid = new System.Guid(new byte[] { 0xf2, 0xdc, 0xe9, 0xe4, 0xd7, 0x0d, 0xe1, 0x45, 0xab, 0xd4, 0x0c, 0x65, 0x3d, 0x53, 0xa6, 0x3f });
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out tmp);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
			// Both the ConverterAdded and ConverterRemoved attaches append to this one list.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		#endregion
		#region Event hookup/unhook

		/// <summary>
		/// Creates one DConvertersEvents_SinkHelper per handler, advises it, then records the
		/// cookie and the handler before adding it to the shared list.
		/// </summary>
		public void add_ConverterAdded(DConvertersEvents_ConverterAddedEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DConvertersEvents_SinkHelper sinkHelper = new DConvertersEvents_SinkHelper();
				int cookie = 0;
				// The cookie returned here is the only handle that later lets
				// remove_ConverterAdded cancel this subscription.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_ConverterAddedDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Finds the first sink whose added delegate equals value. Removal sinks are skipped
		/// because that field is null on them.
		/// </summary>
		public void remove_ConverterAdded(DConvertersEvents_ConverterAddedEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int i=0; i < count; i++)
					{
						DConvertersEvents_SinkHelper sinkHelper = (DConvertersEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((sinkHelper.m_ConverterAddedDelegate != null)&&(sinkHelper.m_ConverterAddedDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// Example: one added and one removal handler are attached. Detaching
							// the added handler sees count 2, so the connection point stays for
							// the removal sink.
							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same flow as the added attach, storing the handler in the removal delegate field.
		/// </summary>
		public void add_ConverterRemoved(DConvertersEvents_ConverterRemovedEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DConvertersEvents_SinkHelper sinkHelper = new DConvertersEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_ConverterRemovedDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A null list or an unmatched handler leaves everything unchanged.
		/// </summary>
		public void remove_ConverterRemoved(DConvertersEvents_ConverterRemovedEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int i=0; i < count; i++)
					{
						DConvertersEvents_SinkHelper sinkHelper = (DConvertersEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((sinkHelper.m_ConverterRemovedDelegate != null)&&(sinkHelper.m_ConverterRemovedDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// Releasing only on the last sink keeps a single connection point
							// alive for as long as any converter handler remains attached.
							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		#endregion

		#region IDisposable Implementation
		/// <summary>
		/// The cast requires the container to implement IConnectionPointContainer; the object is
		/// then held only weakly.
		/// </summary>
		public DConvertersEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new System.WeakReference (((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container), false);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		public void Dispose()
		{
			// Finalize performs the cleanup, and SuppressFinalize keeps it from running again
			// during garbage collection.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
	#endregion

	#region Sink helpers
	/// <summary>
	///    Sink helper class for processing COM events on IConverters.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None),System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class IConvertersEvents_SinkHelper : IConvertersEvents
	{
		/// <summary>
		/// Cookie from connection point hookup
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Invokes ConverterAdded event
		/// </summary>
		public IConvertersEvents_ConverterAddedEventHandler m_ConverterAddedDelegate;

		/// <summary>
		/// Invokes ConverterRemoved event
		/// </summary>
		public IConvertersEvents_ConverterRemovedEventHandler m_ConverterRemovedDelegate;

		/// <summary>
		/// Forwards the added converter string to the handler, if this sink was created by
		/// add_ConverterAdded.
		/// </summary>
		public void ConverterAdded(String bstrConverter)
		{
			if (m_ConverterAddedDelegate != null) 
			{
				m_ConverterAddedDelegate(bstrConverter);
			};
		}

		/// <summary>
		/// Forwards the removed converter string to the handler, if this sink was created by
		/// add_ConverterRemoved.
		/// </summary>
		public void ConverterRemoved(String bstrConverter)
		{
			if (m_ConverterRemovedDelegate != null) 
			{
				m_ConverterRemovedDelegate(bstrConverter);
			};
		}
		/// <summary>
		/// Internal, so sinks are created from within the assembly; the cookie and delegate are
		/// assigned afterwards by the provider.
		/// </summary>
		internal IConvertersEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ConverterAddedDelegate = null;
			m_ConverterRemovedDelegate = null;
		}
	}
	#endregion

	#region Event proxys
	/// <summary>
	///    Proxy class for attaching / detaching COM events on IConverters.
	/// </summary>
	internal sealed partial class IConvertersEvents_EventProvider : IConvertersEvents_Event, System.IDisposable
	{
		#region Private Members

		// Reference to the passed in implementation of IConnectionPointContainer
		private System.WeakReference m_wkConnectionPointContainer;

		// List of SinkHelpers registered for IConverters
		private System.Collections.ArrayList m_aEventSinkHelpers;

		// Reference to the implementation of IConnectionPoint, NULL if connection has not yet been established
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		#endregion

		#region Construction/Initialization/Destruction

		/// <exclude />
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			// This id must match the interface IConvertersEvents_SinkHelper implements for the
			// container to return the right connection point.
			System.Guid guid = new System.Guid(new byte[] { 0xfb, 0x79, 0x66, 0xd7, 0x14, 0x1a, 0x86, 0x43, 0xa1, 0x09, 0x01, 0x69, 0x0a, 0x41, 0x7e, 0xb0 });
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out tmp);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
			// Creating the list together with the connection point keeps the two fields null or
			// non-null together.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		#endregion
		#region Event hookup/unhook

		/// <summary>
		/// Each call adds one subscription, so attaching the same handler twice makes it run twice
		/// per event until it is detached twice.
		/// </summary>
		public void add_ConverterAdded(IConvertersEvents_ConverterAddedEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IConvertersEvents_SinkHelper sinkHelper = new IConvertersEvents_SinkHelper();
				int cookie = 0;
				// Advise runs before the handler is stored; the sink's null check covers a
				// callback that arrives in that gap.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_ConverterAddedDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unadvises and drops the first sink whose added delegate equals value, then stops
		/// scanning.
		/// </summary>
		public void remove_ConverterAdded(IConvertersEvents_ConverterAddedEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int i=0; i < count; i++)
					{
						IConvertersEvents_SinkHelper sinkHelper = (IConvertersEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((sinkHelper.m_ConverterAddedDelegate != null)&&(sinkHelper.m_ConverterAddedDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// count still holds the size before removal, so 1 here means the list
							// has just become empty.
							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Shares the connection point with add_ConverterAdded, so Init runs only if neither kind
		/// of handler is currently attached.
		/// </summary>
		public void add_ConverterRemoved(IConvertersEvents_ConverterRemovedEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IConvertersEvents_SinkHelper sinkHelper = new IConvertersEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_ConverterRemovedDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches on the removal delegate only, so it never detaches an added handler that happens
		/// to be the same delegate.
		/// </summary>
		public void remove_ConverterRemoved(IConvertersEvents_ConverterRemovedEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int i=0; i < count; i++)
					{
						IConvertersEvents_SinkHelper sinkHelper = (IConvertersEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((sinkHelper.m_ConverterRemovedDelegate != null)&&(sinkHelper.m_ConverterRemovedDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count == 1)
							{
								// Releasing the COM reference and nulling the fields lets the next
								// attach call Init and look up the connection point again.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		#endregion

		#region IDisposable Implementation
		/// <summary>
		/// No COM call is made here. The connection point is resolved lazily on the first attach.
		/// </summary>
		public IConvertersEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new System.WeakReference (((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container), false);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		public void Dispose()
		{
			// Finalize runs first, then SuppressFinalize ensures the garbage collector does not
			// run it again.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
	#endregion

	#region Sink helpers
	/// <summary>
	///    Sink helper class for processing COM events on IWFProgress.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None),System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class DWFProgressEvents_SinkHelper : DWFProgressEvents
	{
		/// <summary>
		/// Cookie from connection point hookup
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Invokes Progress event
		/// </summary>
		public DWFProgressEvents_ProgressEventHandler m_ProgressDelegate;

		/// <summary>
		/// Invokes StepProgress event
		/// </summary>
		public DWFProgressEvents_StepProgressEventHandler m_StepProgressDelegate;

		/// <summary>
		/// Invokes StepStateChanged event
		/// </summary>
		public DWFProgressEvents_StepStateChangedEventHandler m_StepStateChangedDelegate;

		/// <summary>
		/// Passes the WFHandler and overall percentage to the progress handler. Sinks created for
		/// the step events hold no progress delegate and ignore this call.
		/// </summary>
		public void Progress(WFHandler newVal, int iPercentComplete)
		{
			if (m_ProgressDelegate != null) 
			{
				m_ProgressDelegate(newVal, iPercentComplete);
			};
		}

		/// <summary>
		/// Forwards the step index and that step's percentage, so a handler can track each step
		/// separately.
		/// </summary>
		public void StepProgress(WFHandler newVal, int iStepIndex, int iPercentComplete)
		{
			if (m_StepProgressDelegate != null) 
			{
				m_StepProgressDelegate(newVal, iStepIndex, iPercentComplete);
			};
		}

		/// <summary>
		/// Forwards the step index and its new WFEXEC_STATE value unchanged to the handler.
		/// </summary>
		public void StepStateChanged(WFHandler newVal, int iStepIndex, WFEXEC_STATE state)
		{
			if (m_StepStateChangedDelegate != null) 
			{
				m_StepStateChangedDelegate(newVal, iStepIndex, state);
			};
		}
		/// <summary>
		/// All three delegates start null; the provider sets exactly one of them per sink.
		/// </summary>
		internal DWFProgressEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ProgressDelegate = null;
			m_StepProgressDelegate = null;
			m_StepStateChangedDelegate = null;
		}
	}
	#endregion

	#region Event proxys
	/// <summary>
	///    Proxy class for attaching / detaching COM events on IWFProgress.
	/// </summary>
	internal sealed partial class DWFProgressEvents_EventProvider : DWFProgressEvents_Event, System.IDisposable
	{
		#region Private Members

		// Reference to the passed in implementation of IConnectionPointContainer
		private System.WeakReference m_wkConnectionPointContainer;

		// List of SinkHelpers registered for DWFProgress
		private System.Collections.ArrayList m_aEventSinkHelpers;

		// Reference to the implementation of IConnectionPoint, NULL if connection has not yet been established
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		#endregion

		#region Construction/Initialization/Destruction

		/// <exclude />
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			// This id must match the interface DWFProgressEvents_SinkHelper implements so its
			// three callbacks reach the sinks.
			System.Guid guid = new System.Guid(new byte[] { 0xbf, 0xf5, 0xda, 0x83, 0x43, 0x6f, 0x76, 0x43, 0x9f, 0x88, 0x46, 0x89, 0x13, 0x30, 0xaf, 0xb7 });
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out tmp);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
			// One list holds the sinks for all three progress events, which is why the last-sink
			// test covers all three.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		#endregion
		#region Event hookup/unhook

		/// <summary>
		/// Creates a sink that carries only the progress delegate; step handlers need their own
		/// attach calls.
		/// </summary>
		public void add_Progress(DWFProgressEvents_ProgressEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DWFProgressEvents_SinkHelper sinkHelper = new DWFProgressEvents_SinkHelper();
				int cookie = 0;
				// Every advised sink receives all three callbacks from COM and acts only on the
				// one delegate it holds.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_ProgressDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first sink whose progress delegate equals value; step sinks are skipped by
		/// the null test.
		/// </summary>
		public void remove_Progress(DWFProgressEvents_ProgressEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int i=0; i < count; i++)
					{
						DWFProgressEvents_SinkHelper sinkHelper = (DWFProgressEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((sinkHelper.m_ProgressDelegate != null)&&(sinkHelper.m_ProgressDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// Example: three sinks exist, one per event. Detaching progress sees
							// count 3, so the connection point stays open; it closes only when the
							// last of the three is detached.
							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same attach pattern as Progress, filling in the step progress delegate instead.
		/// </summary>
		public void add_StepProgress(DWFProgressEvents_StepProgressEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DWFProgressEvents_SinkHelper sinkHelper = new DWFProgressEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_StepProgressDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Does nothing if no handler is attached or none equals value.
		/// </summary>
		public void remove_StepProgress(DWFProgressEvents_StepProgressEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int i=0; i < count; i++)
					{
						DWFProgressEvents_SinkHelper sinkHelper = (DWFProgressEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((sinkHelper.m_StepProgressDelegate != null)&&(sinkHelper.m_StepProgressDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// The release happens only when this was the last sink across all
							// three events.
							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stores the step state handler on a new sink and advises it on the same connection point
		/// as the other two events.
		/// </summary>
		public void add_StepStateChanged(DWFProgressEvents_StepStateChangedEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DWFProgressEvents_SinkHelper sinkHelper = new DWFProgressEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_StepStateChangedDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Finds the first sink whose step state delegate equals value, then removes it and
		/// unadvises its cookie.
		/// </summary>
		public void remove_StepStateChanged(DWFProgressEvents_StepStateChangedEventHandler value)
		{
			System.Threading.Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int i=0; i < count; i++)
					{
						DWFProgressEvents_SinkHelper sinkHelper = (DWFProgressEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((sinkHelper.m_StepStateChangedDelegate != null)&&(sinkHelper.m_StepStateChangedDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// With count 1 the removed sink was the only subscription left, so the
							// connection point is released and both fields are reset.
							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		#endregion

		#region IDisposable Implementation
		/// <summary>
		/// The cast requires IConnectionPointContainer; the weak reference leaves the COM object's
		/// lifetime to its other owners.
		/// </summary>
		public DWFProgressEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new System.WeakReference (((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container), false);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		public void Dispose()
		{
			// Finalize does the cleanup, and SuppressFinalize then stops the collector from
			// running it a second time.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
	#endregion
}
