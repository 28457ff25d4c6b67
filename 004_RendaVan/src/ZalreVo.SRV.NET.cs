/*
 * Connects .NET handlers to a COM object's event connection points so that the object's scanner
 * and engine notifications reach managed code. Each provider holds its source only through a weak
 * reference. On the first subscription it looks up one connection point by interface ID. Every
 * added handler gets its own new sink object, which is advised on that connection point and stored
 * with the cookie it returned. Removing a handler finds the first sink holding an equal delegate,
 * unadvises it by that cookie, and releases the connection point once the last sink is gone. When
 * the COM source raises an event, each sink passes the call to its one stored delegate, if set,
 * including any by-ref flag.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace RendaVan
{
	//**********************************************************************
	internal sealed partial class IScannersEvents_EventProvider : IScannersEvents_Event, IDisposable
	{
		/// <summary>
		/// A weak reference, so the provider does not keep the COM source alive. Init reads Target,
		/// so the source must still be reachable whenever the first handler is added.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per subscribed handler, in the order they were added. It is null
		/// until the first add, and null again after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Shared by every event kind of this provider. Null means "not connected", and add methods
		/// use that to decide whether to call Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		//......................................................................
		private void Init() 
		{
			IConnectionPoint tmpConnectionPoint = null;
			// The interface ID of the outgoing event interface whose connection point is requested
			// from the container. It must match the interface the sink helpers implement, or
			// Advise on the result will not accept them.
			Guid tmpIID = new Guid(0x262EDD8D, 0x27CE, 0x43AA, 0xA5, 0x01, 0x6E, 0x2C, 0x97, 0x6B, 0xCA, 0xB3);
			((IConnectionPointContainer) m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
			// The connection point and the sink list are assigned together, so after Init both are
			// non-null until the last remove clears both again.
			m_ConnectionPoint = (IConnectionPoint) tmpConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}
		//......................................................................
		public void add_ScanWizardFinished(IScannersEvents_ScanWizardFinishedEventHandler ha) 
		{ 
			// Locks on the provider instance, so add and remove calls for every event kind of this
			// provider run one at a time against the shared list and connection point.
			System.Threading.Monitor.Enter(this);
			try
			{
				// Lazy connection: the first add after construction, or after the last handler was
				// removed, runs Init again and gets a fresh connection point and an empty list.
				if (m_ConnectionPoint == null) 
				{
					Init(); 
				}
				// One sink per handler, never shared. Each sink has its own cookie and can be
				// unadvised alone without touching other subscriptions.
				IScannersEvents_SinkHelper tmpSinkHelper = new IScannersEvents_SinkHelper();
				int tmpCookie = 0;
				// Advise hands the sink to the COM source and returns the cookie needed later for
				// Unadvise. If Advise throws, the sink is never stored and the finally block still
				// releases the lock.
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				// Only this event's delegate is set. The sink's other callbacks find null
				// delegates and do nothing, so this sink reacts to one event kind only.
				tmpSinkHelper.m_ScanWizardFinishedDelegate = ha;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				// Runs on both normal exit and exceptions, so a failing Init or Advise never
				// leaves the provider locked.
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void remove_ScanWizardFinished(IScannersEvents_ScanWizardFinishedEventHandler ha) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// Null when nothing was ever added or everything was removed; removing in that
				// state is a silent no-op.
				if (m_aEventSinkHelpers != null) 
				{
					// The count is taken before any removal, so stop == 1 below means the list is
					// about to become empty.
					int stop = m_aEventSinkHelpers.Count;
					for (int index = 0; index < stop; index++ ) 
					{
						IScannersEvents_SinkHelper tmpSinkHelper = (IScannersEvents_SinkHelper) m_aEventSinkHelpers[index];
						// Delegate equality compares target and method, so the same handler added
						// twice yields two sinks. Each remove detaches only the first one found,
						// at the lowest index.
						if ((tmpSinkHelper.m_ScanWizardFinishedDelegate != null) && (tmpSinkHelper.m_ScanWizardFinishedDelegate.Equals(ha) == true)) 
						{
							// The sink leaves the list first and is then unadvised with the cookie
							// it received when added.
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// Example: with two handlers, removing one sees stop = 2, so the
							// connection stays open. Removing the other sees stop = 1, releases
							// the connection point and nulls both fields, so the next add calls
							// Init again.
							if (stop == 1) 
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Leaving at once is required: after RemoveAt the indices past index
							// have shifted and stop is one too high, so continuing would read past
							// the end of the list.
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
		//......................................................................
		public void add_SettingsLoaded(IScannersEvents_SettingsLoadedEventHandler ha) 
		{ 
			// Same locking and lazy connection as the other add methods; all of them share the
			// single connection point and sink list.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) 
				{
					Init(); 
				}
				IScannersEvents_SinkHelper tmpSinkHelper = new IScannersEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				// Only the SettingsLoaded slot is filled, so this sink forwards nothing but that
				// event.
				tmpSinkHelper.m_SettingsLoadedDelegate = ha;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void remove_SettingsLoaded(IScannersEvents_SettingsLoadedEventHandler ha) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null) 
				{
					// Captured before removal; compared against 1 to detect removal of the last
					// remaining sink of any event kind.
					int stop = m_aEventSinkHelpers.Count;
					for (int index = 0; index < stop; index++ ) 
					{
						IScannersEvents_SinkHelper tmpSinkHelper = (IScannersEvents_SinkHelper) m_aEventSinkHelpers[index];
						// Sinks holding other event kinds have a null delegate here and are
						// skipped, so a handler is removed only from subscriptions of this kind.
						if ((tmpSinkHelper.m_SettingsLoadedDelegate != null) && (tmpSinkHelper.m_SettingsLoadedDelegate.Equals(ha) == true)) 
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (stop == 1) 
							{
								// Drops the runtime wrapper's reference to the connection point
								// once no sink remains advised on it.
								Marshal.ReleaseComObject(m_ConnectionPoint);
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
		//......................................................................
		public void add_SelectionChanged(IScannersEvents_SelectionChangedEventHandler ha) 
		{ 
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) 
				{
					Init(); 
				}
				IScannersEvents_SinkHelper tmpSinkHelper = new IScannersEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				// Fills only the SelectionChanged slot; the stored cookie is what
				// remove_SelectionChanged later passes to Unadvise.
				tmpSinkHelper.m_SelectionChangedDelegate = ha;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void remove_SelectionChanged(IScannersEvents_SelectionChangedEventHandler ha) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null) 
				{
					// Count before removal; a value of 1 means this removal empties the list and
					// closes the connection.
					int stop = m_aEventSinkHelpers.Count;
					for (int index = 0; index < stop; index++ ) 
					{
						IScannersEvents_SinkHelper tmpSinkHelper = (IScannersEvents_SinkHelper) m_aEventSinkHelpers[index];
						if ((tmpSinkHelper.m_SelectionChangedDelegate != null) && (tmpSinkHelper.m_SelectionChangedDelegate.Equals(ha) == true)) 
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (stop == 1) 
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								// Nulling the list as well makes later removes no-ops until an add
								// rebuilds it through Init.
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
		//......................................................................
		public IScannersEvents_EventProvider(Object obj)
		{
			// The cast throws InvalidCastException right away if obj does not implement
			// IConnectionPointContainer. No connection is made here; that waits for the first add.
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) obj);
		}
		//......................................................................
		public void Dispose() 
		{
			// Runs the instance's finalization logic directly, then tells the GC to skip its
			// finalizer so that logic does not run a second time.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}//end of class IScannersEvents_EventProvider
    /// <summary>
    /// FHidden hides the type from type library browsers. ClassInterfaceType.None gives COM clients
    /// no generated class interface, so the source sees only the implemented event interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
	public sealed class DScannerEvents_SinkHelper : DScannerEvents 
	{
		/// <summary>
		/// Public so the provider can fill exactly one of these after Advise. The rest stay null,
		/// and their callbacks return without doing anything.
		/// </summary>
		public DScannerEvents_ScanInitFinishedEventHandler m_ScanInitFinishedDelegate;
		public DScannerEvents_ScanFinishedEventHandler m_ScanFinishedDelegate;
		public DScannerEvents_ScanContinueEventHandler m_ScanContinueDelegate;
		public DScannerEvents_ScanProgressEventHandler m_ScanProgressDelegate;

		/// <summary>
		/// The cookie that Advise returned for this sink; the provider passes it back to Unadvise
		/// when the handler is removed.
		/// </summary>
		public int m_dwCookie;

		//......................................................................
		public void ScanInitFinished(Scanner scanner, System.Int32 successful)
		{
			// The null check makes callbacks for event kinds this sink was not created for do
			// nothing, since every advised sink receives all events of the interface.
			if (m_ScanInitFinishedDelegate != null) m_ScanInitFinishedDelegate(scanner, successful);
		}

		//......................................................................
		public void ScanFinished(Scanner scanner, System.Int32 success)
		{
			if (m_ScanFinishedDelegate != null) m_ScanFinishedDelegate(scanner, success);
		}
		
		//......................................................................
		public void ScanContinue(Scanner scanner, ref bool doContinue)
		{
			// doContinue is passed by reference, so whatever the handler writes is what the COM
			// caller reads back. With no handler the caller's value comes back unchanged.
			if (m_ScanContinueDelegate != null) m_ScanContinueDelegate(scanner, ref doContinue);
		}
		//......................................................................
		public void ScanProgress(Scanner scanner, System.Int32 idata, ref bool doContinue)
		{
			// idata is passed to the handler as received, and the handler's doContinue value flows
			// back to the COM caller the same way as in ScanContinue.
			if (m_ScanProgressDelegate != null) m_ScanProgressDelegate(scanner, idata, ref doContinue);
		}
		//......................................................................
		internal DScannerEvents_SinkHelper () 
		{
			// Everything starts empty; the provider sets the cookie and one delegate only after
			// Advise succeeds.
			m_dwCookie = 0;
			m_ScanInitFinishedDelegate  = null;  
			m_ScanFinishedDelegate  = null;   
			m_ScanContinueDelegate  = null;   
			m_ScanProgressDelegate  = null;   
		}
	}//end of class DScannerEvents_SinkHelper

    //**********************************************************************
	internal sealed partial class DScannerEvents_EventProvider : DScannerEvents_Event, IDisposable
	{
		/// <summary>
		/// Holds the source weakly; Init requires it to be alive when the first ScanInit, Scan,
		/// Continue or Progress handler is added.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
		//......................................................................
		private void Init() 
		{
			IConnectionPoint tmpConnectionPoint = null;
			// Selects the event interface that DScannerEvents_SinkHelper implements; each provider
			// here uses its own interface ID.
			Guid tmpIID = new Guid(0xD6890525, 0x8A05, 0x49E8, 0x88, 0xE4, 0xCC, 0x10, 0x23, 0x94, 0x19, 0x9E);
			((IConnectionPointContainer) m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = (IConnectionPoint) tmpConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}
		//......................................................................
		public void add_ScanInitFinished(DScannerEvents_ScanInitFinishedEventHandler ha) 
		{ 
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) 
				{
					// Reached on the first add and after the last handler was removed, because
					// both paths leave the connection point null.
					Init(); 
				}
				DScannerEvents_SinkHelper tmpSinkHelper = new DScannerEvents_SinkHelper();
				int tmpCookie = 0;
				// The sink is advised before its delegate is set. The cookie is stored right
				// after, so remove can find and unadvise it.
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_ScanInitFinishedDelegate = ha;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void remove_ScanInitFinished(DScannerEvents_ScanInitFinishedEventHandler ha) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null) 
				{
					int stop = m_aEventSinkHelpers.Count;
					for (int index = 0; index < stop; index++ ) 
					{
						DScannerEvents_SinkHelper tmpSinkHelper = (DScannerEvents_SinkHelper) m_aEventSinkHelpers[index];
						// Matches only sinks created for ScanInitFinished. The first sink whose
						// delegate equals ha is the one detached.
						if ((tmpSinkHelper.m_ScanInitFinishedDelegate != null) && (tmpSinkHelper.m_ScanInitFinishedDelegate.Equals(ha) == true)) 
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (stop == 1) 
							{
								// Releases the connection point only when this removal empties the
								// list, however many event kinds had been in use.
								Marshal.ReleaseComObject(m_ConnectionPoint);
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
		//......................................................................
		public void add_ScanFinished(DScannerEvents_ScanFinishedEventHandler ha) 
		{ 
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) 
				{
					Init(); 
				}
				DScannerEvents_SinkHelper tmpSinkHelper = new DScannerEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				// Sets only the ScanFinished slot; the other three delegates on this sink stay
				// null.
				tmpSinkHelper.m_ScanFinishedDelegate = ha;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void remove_ScanFinished(DScannerEvents_ScanFinishedEventHandler ha) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null) 
				{
					int stop = m_aEventSinkHelpers.Count;
					for (int index = 0; index < stop; index++ ) 
					{
						DScannerEvents_SinkHelper tmpSinkHelper = (DScannerEvents_SinkHelper) m_aEventSinkHelpers[index];
						// A handler never added, or already removed, matches nothing; the loop
						// ends without any change.
						if ((tmpSinkHelper.m_ScanFinishedDelegate != null) && (tmpSinkHelper.m_ScanFinishedDelegate.Equals(ha) == true)) 
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (stop == 1) 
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void add_ScanContinue(DScannerEvents_ScanContinueEventHandler ha) 
		{ 
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) 
				{
					Init(); 
				}
				DScannerEvents_SinkHelper tmpSinkHelper = new DScannerEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				// ScanContinue handlers receive a by-ref flag through the sink. Each handler still
				// gets its own sink and cookie.
				tmpSinkHelper.m_ScanContinueDelegate = ha;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void remove_ScanContinue(DScannerEvents_ScanContinueEventHandler ha) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null) 
				{
					// Count before removal; a value of 1 marks removal of the last sink.
					int stop = m_aEventSinkHelpers.Count;
					for (int index = 0; index < stop; index++ ) 
					{
						DScannerEvents_SinkHelper tmpSinkHelper = (DScannerEvents_SinkHelper) m_aEventSinkHelpers[index];
						if ((tmpSinkHelper.m_ScanContinueDelegate != null) && (tmpSinkHelper.m_ScanContinueDelegate.Equals(ha) == true)) 
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (stop == 1) 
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void add_ScanProgress(DScannerEvents_ScanProgressEventHandler ha) 
		{ 
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) 
				{
					Init(); 
				}
				DScannerEvents_SinkHelper tmpSinkHelper = new DScannerEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				// Only the progress slot is set, so this sink forwards ScanProgress calls and
				// ignores the other three callbacks.
				tmpSinkHelper.m_ScanProgressDelegate = ha;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void remove_ScanProgress(DScannerEvents_ScanProgressEventHandler ha) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null) 
				{
					int stop = m_aEventSinkHelpers.Count;
					for (int index = 0; index < stop; index++ ) 
					{
						DScannerEvents_SinkHelper tmpSinkHelper = (DScannerEvents_SinkHelper) m_aEventSinkHelpers[index];
						// Compared by delegate equality, so a new delegate built from the same
						// instance method and target matches too.
						if ((tmpSinkHelper.m_ScanProgressDelegate != null) && (tmpSinkHelper.m_ScanProgressDelegate.Equals(ha) == true)) 
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (stop == 1) 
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public DScannerEvents_EventProvider(Object obj)
		{
			// The weak reference lets the source be collected independently of this provider; the
			// cast rejects objects without connection points.
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) obj);
		}
		//......................................................................
		public void Dispose() 
		{
			// Ends by suppressing finalization after running it explicitly, so it runs once, not
			// twice.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}//end of class DScannerEvents_EventProvider

    /// <summary>
    /// Same class-interface and hiding settings as the other sinks, so COM sees only IScannerEvents
    /// on this type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
	public sealed class IScannerEvents_SinkHelper : IScannerEvents 
	{
		/// <summary>
		/// Same slot layout as DScannerEvents_SinkHelper: one delegate per event, and only one set
		/// per instance.
		/// </summary>
		public IScannerEvents_ScanInitFinishedEventHandler m_ScanInitFinishedDelegate;
		public IScannerEvents_ScanFinishedEventHandler m_ScanFinishedDelegate;
		public IScannerEvents_ScanContinueEventHandler m_ScanContinueDelegate;
		public IScannerEvents_ScanProgressEventHandler m_ScanProgressDelegate;

		/// <summary>
		/// Set by IScannerEvents_EventProvider right after Advise and read back when that provider
		/// unadvises this sink.
		/// </summary>
		public int m_dwCookie;

		//......................................................................
		public void ScanInitFinished(Scanner scanner, System.Int32 successful)
		{
			// Passes scanner and successful straight through; with no delegate the call returns
			// without effect.
			if (m_ScanInitFinishedDelegate != null) m_ScanInitFinishedDelegate(scanner, successful);
		}

		//......................................................................
		public void ScanFinished(Scanner scanner, System.Int32 success)
		{
			if (m_ScanFinishedDelegate != null) m_ScanFinishedDelegate(scanner, success);
		}
		
		//......................................................................
		public void ScanContinue(Scanner scanner, ref bool doContinue)
		{
			// The handler's assignment to doContinue is what the COM source reads once this call
			// returns.
			if (m_ScanContinueDelegate != null) m_ScanContinueDelegate(scanner, ref doContinue);
		}
		//......................................................................
		public void ScanProgress(Scanner scanner, System.Int32 idata, ref bool doContinue)
		{
			// Passes the progress integer through unchanged and returns the handler's doContinue
			// value by reference.
			if (m_ScanProgressDelegate != null) m_ScanProgressDelegate(scanner, idata, ref doContinue);
		}
		//......................................................................
		internal IScannerEvents_SinkHelper () 
		{
			// Starts with cookie 0 and no delegates, so a sink advised before its delegate is set
			// forwards nothing.
			m_dwCookie = 0;
			m_ScanInitFinishedDelegate  = null;  
			m_ScanFinishedDelegate  = null;   
			m_ScanContinueDelegate  = null;   
			m_ScanProgressDelegate  = null;   
		}
	}//end of class IScannerEvents_SinkHelper

    //**********************************************************************
	internal sealed partial class IScannerEvents_EventProvider : IScannerEvents_Event, IDisposable
	{
		/// <summary>
		/// Weak link to the source. The provider never holds a strong reference to it, only to the
		/// connection point.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
		//......................................................................
		private void Init() 
		{
			IConnectionPoint tmpConnectionPoint = null;
			// Requests the connection point for the IScannerEvents interface, distinct from the
			// one the DScannerEvents provider uses.
			Guid tmpIID = new Guid(0x2B5D2A0C, 0x2900, 0x4459, 0x97, 0xE3, 0x77, 0xE7, 0xA9, 0x34, 0x3B, 0xD8);
			((IConnectionPointContainer) m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = (IConnectionPoint) tmpConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}
		//......................................................................
		public void add_ScanInitFinished(IScannerEvents_ScanInitFinishedEventHandler ha) 
		{ 
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) 
				{
					Init(); 
				}
				IScannerEvents_SinkHelper tmpSinkHelper = new IScannerEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				// This sink carries only the ScanInitFinished delegate; adding a second kind of
				// handler creates another sink and cookie.
				tmpSinkHelper.m_ScanInitFinishedDelegate = ha;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void remove_ScanInitFinished(IScannerEvents_ScanInitFinishedEventHandler ha) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null) 
				{
					int stop = m_aEventSinkHelpers.Count;
					for (int index = 0; index < stop; index++ ) 
					{
						IScannerEvents_SinkHelper tmpSinkHelper = (IScannerEvents_SinkHelper) m_aEventSinkHelpers[index];
						if ((tmpSinkHelper.m_ScanInitFinishedDelegate != null) && (tmpSinkHelper.m_ScanInitFinishedDelegate.Equals(ha) == true)) 
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// Example: add ScanInit and Progress handlers, then remove ScanInit.
							// stop is 2, so the connection stays open. Removing Progress then sees
							// stop = 1 and closes it.
							if (stop == 1) 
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void add_ScanFinished(IScannerEvents_ScanFinishedEventHandler ha) 
		{ 
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) 
				{
					Init(); 
				}
				IScannerEvents_SinkHelper tmpSinkHelper = new IScannerEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				// Sets the ScanFinished delegate after Advise; the sink goes on the list only if
				// Advise succeeded.
				tmpSinkHelper.m_ScanFinishedDelegate = ha;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void remove_ScanFinished(IScannerEvents_ScanFinishedEventHandler ha) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null) 
				{
					int stop = m_aEventSinkHelpers.Count;
					for (int index = 0; index < stop; index++ ) 
					{
						IScannerEvents_SinkHelper tmpSinkHelper = (IScannerEvents_SinkHelper) m_aEventSinkHelpers[index];
						// Only sinks with a ScanFinished delegate are candidates; the rest of the
						// list is skipped.
						if ((tmpSinkHelper.m_ScanFinishedDelegate != null) && (tmpSinkHelper.m_ScanFinishedDelegate.Equals(ha) == true)) 
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (stop == 1) 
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void add_ScanContinue(IScannerEvents_ScanContinueEventHandler ha) 
		{ 
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) 
				{
					Init(); 
				}
				IScannerEvents_SinkHelper tmpSinkHelper = new IScannerEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				// Stores the ScanContinue handler. The sink returns the handler's doContinue value
				// to the source on each call.
				tmpSinkHelper.m_ScanContinueDelegate = ha;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void remove_ScanContinue(IScannerEvents_ScanContinueEventHandler ha) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null) 
				{
					int stop = m_aEventSinkHelpers.Count;
					for (int index = 0; index < stop; index++ ) 
					{
						IScannerEvents_SinkHelper tmpSinkHelper = (IScannerEvents_SinkHelper) m_aEventSinkHelpers[index];
						// Finds the first ScanContinue sink whose delegate equals ha; later
						// duplicates stay advised.
						if ((tmpSinkHelper.m_ScanContinueDelegate != null) && (tmpSinkHelper.m_ScanContinueDelegate.Equals(ha) == true)) 
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (stop == 1) 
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void add_ScanProgress(IScannerEvents_ScanProgressEventHandler ha) 
		{ 
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) 
				{
					Init(); 
				}
				IScannerEvents_SinkHelper tmpSinkHelper = new IScannerEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				// Stores the progress handler in its own sink, keeping it independent of any other
				// subscriptions on this provider.
				tmpSinkHelper.m_ScanProgressDelegate = ha;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public void remove_ScanProgress(IScannerEvents_ScanProgressEventHandler ha) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null) 
				{
					int stop = m_aEventSinkHelpers.Count;
					for (int index = 0; index < stop; index++ ) 
					{
						IScannerEvents_SinkHelper tmpSinkHelper = (IScannerEvents_SinkHelper) m_aEventSinkHelpers[index];
						// Stops at the first equal ScanProgress delegate; the break below keeps
						// the stale indices from being used.
						if ((tmpSinkHelper.m_ScanProgressDelegate != null) && (tmpSinkHelper.m_ScanProgressDelegate.Equals(ha) == true)) 
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (stop == 1) 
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
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		//......................................................................
		public IScannerEvents_EventProvider(Object obj)
		{
			// No connection yet; Init runs on the first add, which needs the source still
			// reachable through Target.
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) obj);
		}
		//......................................................................
		public void Dispose() 
		{
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}//end of class IScannerEvents_EventProvider
    /// <summary>
    /// Sink for the engine event interface. It works like the scanner sinks, with two forwarding
    /// slots.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class DEngineEvents_SinkHelper : DEngineEvents 
	{
		/// <summary>
		/// Filled by the engine event provider with one handler per sink; the other slot stays
		/// null.
		/// </summary>
		public DEngineEvents_ModuleStateChangeEventHandler m_ModuleStateChangeDelegate;
		public DEngineEvents_HelpEventHandler m_HelpDelegate;

		/// <summary>
		/// Cookie from Advise, kept so the provider can unadvise exactly this sink.
		/// </summary>
		public int m_dwCookie;

		//......................................................................
		public void ModuleStateChange(System.String sOperation, System.String sModule, MODULESTATUS status)
		{
			// Forwards the operation name, module name and status as received; does nothing when
			// no module-state handler is set.
			if (m_ModuleStateChangeDelegate != null) m_ModuleStateChangeDelegate(sOperation, sModule, status);
		}

		//......................................................................
		public void Help(HELPCALLER Caller, System.Int64 ContextID, HELPTYPE contextType, System.Int32 language)
		{
			// Passes caller, context ID, context type and language straight through; the call has
			// no effect without a help handler.
			if (m_HelpDelegate != null) m_HelpDelegate(Caller, ContextID, contextType, language);
		}
		//......................................................................
		internal DEngineEvents_SinkHelper () 
		{
			// Both slots start null, so the sink forwards nothing until a provider assigns a
			// delegate.
			m_dwCookie = 0;
			m_ModuleStateChangeDelegate  = null;  
			m_HelpDelegate  = null;   
		}
	}//end of class DEngineEvents_SinkHelper
}
