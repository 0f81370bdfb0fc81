/*
 * Lets managed code call a COM test manager and subscribe to its events, and declares the COM
 * interfaces, dispatch IDs and coclass involved. Subscribing through ITestManagerEvents_Event goes
 * to the provider's add methods. These find the connection point on the container the first time,
 * create one sink helper per handler, Advise it and keep it in a list. The COM server then calls
 * the sink's methods, which forward to the stored delegate. Removing the last handler releases the
 * connection point, so the next add starts over; Dispose unadvises all remaining sinks, and
 * locking the provider instance guards this shared state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace TESTSERVERLib
{
	/// <summary>
	/// Event source helper class for TestManagerEvents
	/// </summary>
	/// <exclude />
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ITestManagerEvents_SinkHelper : ITestManagerEvents
	{
		#region Delegate variables
		/// <summary>
		/// As the provider creates them, each sink has exactly one non-null delegate: the one its
		/// add method set. The other two stay null, so those events take the do-nothing paths
		/// below.
		/// </summary>
		public ITestManagerEvents_OnRequestValidationEventHandler m_OnRequestValidationDelegate;
		public ITestManagerEvents_OnIdleAfterReplayEventHandler m_OnIdleAfterReplayDelegate;
		public ITestManagerEvents_OnIdleOwlEventHandler m_OnIdleOwlDelegate;
		#endregion
		/// <summary>
		/// Cookie that IConnectionPoint.Advise returns for this sink. The provider passes it to
		/// Unadvise to detach exactly this sink. It stays 0 until Advise fills it.
		/// </summary>
		public int m_dwCookie;
		#region ITestManagerEvents member methods

		/// <summary>
		/// Handles the ITestManagerEvents_OnRequestValidation COM event.
		/// </summary>
		/// <param name="checkpointHandle">
		/// Implicit parameter of type string with the BStr attribute.
		/// </param>
		/// <param name="description">
		/// Implicit parameter of type string with the BStr attribute.
		/// </param>
		/// <param name="requestValidationXml">
		/// Implicit parameter of type System.Array.
		/// </param>
		/// <param name="validationCheckpointType">
		/// Implicit parameter of type System.Array.
		/// </param>
		/// <param name="otherCheckpointHandle">
		/// Implicit parameter of type string with the BStr attribute.
		/// </param>
		/// <param name="bHandled">
		/// Out parameter of type bool.
		/// </param>
		public void OnRequestValidation(string checkpointHandle, string description, ref System.Array requestValidationXml, ref System.Array validationCheckpointType, string otherCheckpointHandle, out bool bHandled)
		{
			// With no handler attached, bHandled is set to false, so the COM caller sees the
			// request as not handled. An out parameter must be assigned on every path anyway.
			if (this.m_OnRequestValidationDelegate != null)
			{
				// The two arrays are passed by reference, so the handler may replace them and the
				// new arrays flow back to the caller. The handler must assign bHandled itself.
				this.m_OnRequestValidationDelegate(checkpointHandle, description, ref requestValidationXml, ref validationCheckpointType, otherCheckpointHandle, out bHandled);
				return;
			}

			bHandled = false;

			return;
		}

		/// <summary>
		/// Handles the ITestManagerEvents_OnIdleAfterReplay COM event.
		/// </summary>
		public void OnIdleAfterReplay()
		{
			// A connection point delivers every event of the interface to every advised sink. Each
			// sink therefore acts only on the event whose delegate it carries and silently ignores
			// the others.
			if (this.m_OnIdleAfterReplayDelegate != null)
			{
				this.m_OnIdleAfterReplayDelegate();
				return;
			}

			return;
		}

		/// <summary>
		/// Handles the ITestManagerEvents_OnIdleOwl COM event.
		/// </summary>
		public void OnIdleOwl()
		{
			// Same filtering as OnIdleAfterReplay: a sink created for another event has a null
			// delegate here and does nothing.
			if (this.m_OnIdleOwlDelegate != null)
			{
				this.m_OnIdleOwlDelegate();
				return;
			}

			return;
		}

		#endregion
		/// <summary>
		/// Internal, so only the provider in this assembly creates sinks. A new sink has cookie 0
		/// and no delegates; the caller must Advise it and attach one handler.
		/// </summary>
		internal ITestManagerEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnRequestValidationDelegate = null;
			this.m_OnIdleAfterReplayDelegate = null;
			this.m_OnIdleOwlDelegate = null;
		}

	}

	/// <summary>
	/// Not COM-visible: these delegate types exist only for managed subscribers and are not
	/// exported to COM.
	/// </summary>
	[ComVisible(false)]
	public delegate void ITestManagerEvents_OnRequestValidationEventHandler([In, MarshalAs(UnmanagedType.BStr)] string checkpointHandle, [In, MarshalAs(UnmanagedType.BStr)] string description, [In] ref System.Array requestValidationXml, [In] ref System.Array validationCheckpointType, [In, MarshalAs(UnmanagedType.BStr)] string otherCheckpointHandle, out bool bHandled);

	[ComVisible(false)]
	public delegate void ITestManagerEvents_OnIdleAfterReplayEventHandler();

	[ComVisible(false)]
	public delegate void ITestManagerEvents_OnIdleOwlEventHandler();

	/// <summary>
	/// Provides the implementation for an interface that a coclass sources.
	/// </summary>
	/// <exclude />
	internal sealed partial class ITestManagerEvents_EventProvider : ITestManagerEvents_Event, IDisposable
	{
		#region Constructor
		/// <summary>
		/// The cast runs at once, so a container that does not implement IConnectionPointContainer
		/// throws InvalidCastException here rather than on the first subscription. No connection is
		/// made until the first add.
		/// </summary>
		public ITestManagerEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		#endregion
		#region Helper methods
		/// <summary>
		/// Finds the connection point for the event interface by the Guid on ITestManagerEvents and
		/// starts an empty sink list. Each add calls it whenever m_ConnectionPoint is null,
		/// including after the last handler was removed.
		/// </summary>
		private void Init()
		{
			Guid uuid = typeof(ITestManagerEvents).GUID;

			this.m_ConnectionPointContainer.FindConnectionPoint(ref uuid, out this.m_ConnectionPoint);
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		#endregion
		#region ITestManagerEvents_Event implementation

		/// <summary>
		/// Each added handler gets its own sink and cookie, so adding the same delegate twice
		/// creates two sinks and the handler runs twice per event. If Advise throws, the sink is
		/// never stored in the list.
		/// </summary>
		public void add_OnRequestValidation(ITestManagerEvents_OnRequestValidationEventHandler theEvent)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITestManagerEvents_SinkHelper eventSink = new ITestManagerEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
				eventSink.m_OnRequestValidationDelegate = theEvent;
				this.m_aEventSinkHelpers.Add(eventSink);
			}
		}

		/// <summary>
		/// Removes only the first sink whose delegate equals the given one, comparing target and
		/// method, so one remove undoes one add. An unknown handler, or a call before any add, does
		/// nothing.
		/// </summary>
		public void remove_OnRequestValidation(ITestManagerEvents_OnRequestValidationEventHandler theEvent)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int eventSinkCount = m_aEventSinkHelpers.Count;
				for (int index = 0; index < eventSinkCount; index++)
				{
					ITestManagerEvents_SinkHelper eventSink = (ITestManagerEvents_SinkHelper)(m_aEventSinkHelpers[index]);
					if ((eventSink.m_OnRequestValidationDelegate != null) && (eventSink.m_OnRequestValidationDelegate.Equals(theEvent)))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
						// eventSinkCount was read before RemoveAt, so a value of 1 means the list
						// is now empty. Example: with two handlers, the first remove sees 2 and
						// keeps the connection; the second sees 1, releases the connection point
						// and nulls both fields, so the next add calls Init again.
						if (eventSinkCount == 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}

						// Leaving here is required: after RemoveAt the list is shorter than
						// eventSinkCount, so further passes could index past its end.
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same steps as add_OnRequestValidation, but the sink carries the OnIdleAfterReplay
		/// handler.
		/// </summary>
		public void add_OnIdleAfterReplay(ITestManagerEvents_OnIdleAfterReplayEventHandler theEvent)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITestManagerEvents_SinkHelper eventSink = new ITestManagerEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
				eventSink.m_OnIdleAfterReplayDelegate = theEvent;
				this.m_aEventSinkHelpers.Add(eventSink);
			}
		}

		/// <summary>
		/// Same matching and last-sink release as remove_OnRequestValidation, comparing against the
		/// OnIdleAfterReplay delegate.
		/// </summary>
		public void remove_OnIdleAfterReplay(ITestManagerEvents_OnIdleAfterReplayEventHandler theEvent)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int eventSinkCount = m_aEventSinkHelpers.Count;
				for (int index = 0; index < eventSinkCount; index++)
				{
					ITestManagerEvents_SinkHelper eventSink = (ITestManagerEvents_SinkHelper)(m_aEventSinkHelpers[index]);
					if ((eventSink.m_OnIdleAfterReplayDelegate != null) && (eventSink.m_OnIdleAfterReplayDelegate.Equals(theEvent)))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
						if (eventSinkCount == 1)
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

		/// <summary>
		/// Same steps as add_OnRequestValidation, but the sink carries the OnIdleOwl handler.
		/// </summary>
		public void add_OnIdleOwl(ITestManagerEvents_OnIdleOwlEventHandler theEvent)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITestManagerEvents_SinkHelper eventSink = new ITestManagerEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
				eventSink.m_OnIdleOwlDelegate = theEvent;
				this.m_aEventSinkHelpers.Add(eventSink);
			}
		}

		/// <summary>
		/// Same matching and last-sink release as remove_OnRequestValidation, comparing against the
		/// OnIdleOwl delegate.
		/// </summary>
		public void remove_OnIdleOwl(ITestManagerEvents_OnIdleOwlEventHandler theEvent)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int eventSinkCount = m_aEventSinkHelpers.Count;
				for (int index = 0; index < eventSinkCount; index++)
				{
					ITestManagerEvents_SinkHelper eventSink = (ITestManagerEvents_SinkHelper)(m_aEventSinkHelpers[index]);
					if ((eventSink.m_OnIdleOwlDelegate != null) && (eventSink.m_OnIdleOwlDelegate.Equals(theEvent)))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
						if (eventSinkCount == 1)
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

		#endregion
		// Private fields
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Created in Init together with m_ConnectionPoint. It is null before the first add and
		/// again after the last remove or Dispose, which is why each remove method checks it first.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Obtained lazily in Init and released with ReleaseComObject once no sinks remain. A null
		/// value makes the next add call Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Unadvises every remaining sink, releases the connection point, then suppresses
		/// finalization. A second call does nothing because Finalize returns early when the
		/// connection point is already null.
		/// </summary>
		public void Dispose()
		{
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}

	}

	// Events of the TestManager object, raised through ITestManagerEvents_EventProvider.
	[ComEventInterface(typeof(ITestManagerEvents), typeof(ITestManagerEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden), ]
	public interface ITestManagerEvents_Event
	{
		/// <summary>
		/// A subscription on a COM object goes, through the ComEventInterface attribute, to
		/// ITestManagerEvents_EventProvider, whose explicit event accessors call the add_ and
		/// remove_ methods.
		/// </summary>
		event ITestManagerEvents_OnRequestValidationEventHandler OnRequestValidation;

		event ITestManagerEvents_OnIdleAfterReplayEventHandler OnIdleAfterReplay;

		event ITestManagerEvents_OnIdleOwlEventHandler OnIdleOwl;
	}

	internal sealed partial class ITestManagerEvents_EventProvider
	{
		#region ITestManagerEvents_Event events
		/// <summary>
		/// These accessors only forward; the add_ and remove_ methods hold all the locking and
		/// connection logic.
		/// </summary>
		event ITestManagerEvents_OnRequestValidationEventHandler ITestManagerEvents_Event.OnRequestValidation
		{
			add { this.add_OnRequestValidation(value); }
			remove { this.remove_OnRequestValidation(value); }
		}

		event ITestManagerEvents_OnIdleAfterReplayEventHandler ITestManagerEvents_Event.OnIdleAfterReplay
		{
			add { this.add_OnIdleAfterReplay(value); }
			remove { this.remove_OnIdleAfterReplay(value); }
		}

		event ITestManagerEvents_OnIdleOwlEventHandler ITestManagerEvents_Event.OnIdleOwl
		{
			add { this.add_OnIdleOwl(value); }
			remove { this.remove_OnIdleOwl(value); }
		}

		#endregion
		/// <summary>
		/// Takes the same lock as add and remove, so teardown cannot interleave with a subscription
		/// change. It releases the connection point but not the container.
		/// </summary>
		private void Finalize()
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					return;
				}
				// Each sink is unadvised with its own cookie before the connection point is
				// released; afterwards both fields are null, like after the last remove.
				foreach (ITestManagerEvents_SinkHelper eventSink in m_aEventSinkHelpers)
				{
					m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
	}

	// Dual interface for an object which you can queue  reqeust and ask for test creation
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("CC55D734-B7FB-4EF1-90E0-FB74C4CAF7E1"), ]
	public interface ITestManager
	{

		/// <summary>
		/// For this ComImport dual interface, members must stay in the server's vtable order, and
		/// the DispId values must match the server's dispatch IDs for late-bound calls.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void XmlOutToFile([In, MarshalAs(UnmanagedType.BStr)] string requestXmlString, [In, MarshalAs(UnmanagedType.BStr)] string outXmlFile);

		/// <summary>
		/// outXmlString is passed by ref and marshaled as a BSTR, so the server can replace the
		/// caller's string.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void XmlOutToString([In, MarshalAs(UnmanagedType.BStr)] string requestXmlString, [MarshalAs(UnmanagedType.BStr)] ref string outXmlString);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void BeginTest([In, MarshalAs(UnmanagedType.BStr)] string requestXmlString);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void EndTest();

		/// <summary>
		/// ValidationStatus and CompareFileName are both passed by ref, so the server can read and
		/// overwrite them.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Validate([In, MarshalAs(UnmanagedType.BStr)] string BaselineFileName, ref ValidationStatusEnum ValidationStatus, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string CompareFileName);

		/// <summary>
		/// FHidden only hides these members from type library browsing; they stay callable through
		/// the interface.
		/// </summary>
		[DispId(100)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void _CloseAllDocuments();

		[DispId(101)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string _GetEnvironmentVariable([In, MarshalAs(UnmanagedType.BStr)] string strEnvVar);

		[DispId(102)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void _SetEnvironmentVariable([In, MarshalAs(UnmanagedType.BStr)] string strEnvVar, [In, MarshalAs(UnmanagedType.BStr)] string strEnvValue);

		/// <summary>
		/// The server returns the comparison through bAreSame and strDiff, both out parameters.
		/// </summary>
		[DispId(104)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CompareBodyCheckSums([In, MarshalAs(UnmanagedType.BStr)] string strCheckSum1, [In, MarshalAs(UnmanagedType.BStr)] string strCheckSum2, [In, MarshalAs(UnmanagedType.BStr)] string strIgnore, out bool bAreSame, [Out, MarshalAs(UnmanagedType.BStr)] out string strDiff);

		[DispId(105)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Initialize([In, MarshalAs(UnmanagedType.BStr)] string configurationXmlString);

		/// <summary>
		/// Replay methods report their result through the out parameters ErrorStatus and
		/// ErrorStatusString.
		/// </summary>
		[DispId(106)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ReplayTestcase([In, MarshalAs(UnmanagedType.BStr)] string TranscriptFile, out int ErrorStatus, [Out, MarshalAs(UnmanagedType.BStr)] out string ErrorStatusString);

		[DispId(109)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ReplayTestcaseEx([In, MarshalAs(UnmanagedType.BStr)] string TranscriptFileHomePath, [In, MarshalAs(UnmanagedType.BStr)] string TranscriptFileRunPath, out int ErrorStatus, [Out, MarshalAs(UnmanagedType.BStr)] out string ErrorStatusString);

		[DispId(110)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void StartListenIdel();

		[DispId(111)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void StopListenIdle();

		[DispId(112)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void StartJournaling();

		[DispId(113)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void StopJournaling();

		/// <summary>
		/// Adds a bDebug flag to the replay call, with the same out parameters for status.
		/// </summary>
		[DispId(114)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ReplayTestcaseEX2([In, MarshalAs(UnmanagedType.BStr)] string TranscriptFile, [In] bool bDebug, out int ErrorStatus, [Out, MarshalAs(UnmanagedType.BStr)] out string ErrorStatusString);

		[DispId(115)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetSingleStep([In] bool bSingleStep);

		[DispId(116)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void EnableTranscriptTrace([In] bool bDoTrace);

		[DispId(200)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool UIA_IsReplayCompleted();

		[DispId(201)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void UIA_SetUICustomizationFolder([In, MarshalAs(UnmanagedType.BStr)] string UICustomizationFolder);
	}

	// Event interface for the TestManager object.
	[ComImport, Guid("CC55D734-B7FB-4EF1-90E0-FB74C4CAF7E7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), ]
	public interface ITestManagerEvents
	{

		/// <summary>
		/// Events are raised by dispatch ID because the interface is IDispatch-only.
		/// ITestManagerEvents_SinkHelper implements it, so these IDs must match the ones the server
		/// fires.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnRequestValidation([In, MarshalAs(UnmanagedType.BStr)] string checkpointHandle, [In, MarshalAs(UnmanagedType.BStr)] string description, [In] ref System.Array requestValidationXml, [In] ref System.Array validationCheckpointType, [In, MarshalAs(UnmanagedType.BStr)] string otherCheckpointHandle, out bool bHandled);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnIdleAfterReplay();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnIdleOwl();
	}

	/// <summary>
	/// kValidatingClient takes the next value after kXmlClient, which is 2.
	/// </summary>
	[Guid("CC55D734-B7FB-4EF1-90E0-FB74C4CAF7E4")]
	public enum ClientTypeEnum
	{
		kXmlClient = 1,
		kValidatingClient,
	}

	/// <summary>
	/// The CodeCoverage interface carries ICodeCoverage's Guid and a CoClass attribute naming this
	/// class, so new CodeCoverage() creates this COM class. Its extern methods are implemented by
	/// the COM object.
	/// </summary>
	[ComImport, Guid("8C23B656-4E6E-4B45-9920-9617168D39A3"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ]
	public class CodeCoverageClass : ICodeCoverage, CodeCoverage
	{
		/// <summary>
		/// Marshals the server's BSTR result back into result.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1)]
		public virtual extern void ClearCoverageData([MarshalAs(UnmanagedType.BStr), Out] out string result);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(2)]
		public virtual extern void WriteCoverageData([In, MarshalAs(UnmanagedType.BStr)] string logFile, [In, MarshalAs(UnmanagedType.BStr)] string testName, [MarshalAs(UnmanagedType.BStr), Out] out string result);
	}

	// Coclass interface of the CodeCoverage object.
	[ComImport, Guid("AB0F3DF9-4D11-43DA-84AC-6F3CA42B7438"), CoClass(typeof(CodeCoverageClass)), ]
	public interface CodeCoverage : ICodeCoverage
	{
	}

	// Dual interface for collecting code coverage data.
	[ComImport, Guid("AB0F3DF9-4D11-43DA-84AC-6F3CA42B7438"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ]
	public interface ICodeCoverage
	{
		/// <summary>
		/// Same members and DispIds as CodeCoverageClass, which implements this interface.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ClearCoverageData([MarshalAs(UnmanagedType.BStr), Out] out string result);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void WriteCoverageData([In, MarshalAs(UnmanagedType.BStr)] string logFile, [In, MarshalAs(UnmanagedType.BStr)] string testName, [MarshalAs(UnmanagedType.BStr), Out] out string result);
	}

	// Dual interface for an object which provides access to the underlying application under test
	[ComImport, Guid("8A770F40-66A6-3414-93C2-17FD8E6505D5"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ]
	public interface ITestTargetController
	{
		/// <summary>
		/// Returned as IDispatch, so callers reach the target object late-bound.
		/// </summary>
		[DispId(1)]
		object TargetObject
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// TestServer and TestServerUtility are marshaled as COM interface pointers.
		/// </summary>
		[DispId(2)]
		TestManager TestServer
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(3)]
		Utility TestServerUtility
		{
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Quit and Visible use large dispatch IDs that must match the server's exactly.
		/// </summary>
		[DispId(50331913)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Quit();

		/// <summary>
		/// Read-write property: the getter and setter share the same dispatch ID.
		/// </summary>
		[DispId(50331916)]
		bool Visible
		{
			[DispId(50331916)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(50331916)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}
	}
}
