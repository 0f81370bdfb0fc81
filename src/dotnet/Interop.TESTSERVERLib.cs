/*
 * Declares managed views of a COM test server so that .NET code can drive it. It covers a
 * creatable test manager, a utility object, the callback and site interfaces for XML clients, and
 * two status enumerations. None of the methods has a managed body: each extern InternalCall member
 * is carried by the runtime to the COM object behind the wrapper, and string arguments are
 * marshaled as BSTRs. Creating through the TestManager or Utility interface produces the matching
 * coclass, and late-bound calls use the DispIds given here. A client object implementing
 * IXmlClient is handed to the manager through Register and withdrawn with UnRegister, and the
 * manager raises its three events through the ITestManagerEvents source interface.
 */
namespace TESTSERVERLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Because of CoClassAttribute, C# accepts new TestManager() and compiles it to creating a
    /// TestManagerClass and casting it to this interface. The interface adds no members of its own;
    /// it only merges ITestManager with the event interface, so one reference reaches both the
    /// methods and the events.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("CC55D734-B7FB-4EF1-90E0-FB74C4CAF7E1")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(TESTSERVERLib.TestManagerClass))]
    public interface TestManager : TESTSERVERLib.ITestManager, TESTSERVERLib.ITestManagerEvents_Event {
    }
    
    /// <summary>
    /// ComImport with FCanCreate means constructing this class makes the runtime create the COM
    /// object registered under the class GUID and wrap it in a runtime callable wrapper.
    /// ClassInterfaceType.None means no extra class interface is generated, so callers reach the
    /// object only through the listed interfaces. The ComSourceInterfaces string is a list where
    /// each interface name ends in a null character and the list ends with a second null; here it
    /// names one event source interface, whose events back the three extern events at the end of
    /// the class.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("TESTSERVERLib.ITestManagerEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("E5B0515D-48D2-4F04-906D-0192ED65A2DD")]
    public class TestManagerClass : TESTSERVERLib.ITestManager, TESTSERVERLib.TestManager, TESTSERVERLib.ITestManagerEvents_Event, TESTSERVERLib.IXmlClientSite {
        
        /// <summary>
        /// DispId 1 is the number a late-bound caller passes to IDispatch::Invoke, so changing any
        /// DispId here without a matching change on the server sends the call to another member or
        /// makes it fail. Both strings travel inward only, as BSTRs, and neither is written back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void XmlOutToFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string requestXmlString, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string outXmlFile);
        
        /// <summary>
        /// outXmlString is ref, so the BSTR crosses the boundary in both directions. The caller's
        /// value is sent in, and the string the server leaves there replaces it on return.
        /// XmlOutToFile above takes an output file path at this position instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void XmlOutToString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string requestXmlString, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string outXmlString);
        
        /// <summary>
        /// Takes one request XML string and returns nothing, so this call cannot hand any result
        /// back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BeginTest([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string requestXmlString);
        
        /// <summary>
        /// Has no arguments, so it can act only on state the COM object already holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void EndTest();
        
        /// <summary>
        /// ValidationStatus and CompareFileName are both ref, so each value is sent in and may be
        /// replaced on return. A status left at default(ValidationStatusEnum), which is 0, matches
        /// no named member, because the enumeration starts at 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Validate([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string BaselineFileName, ref TESTSERVERLib.ValidationStatusEnum ValidationStatus, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string CompareFileName);
        
        /// <summary>
        /// FHidden marks this member and the two environment-variable members as hidden in the type
        /// library, so type-library browsers normally omit them. Callers can still invoke them by
        /// name or by DispId, here 100.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void _CloseAllDocuments();
        
        /// <summary>
        /// The return attribute makes the result a BSTR, which the marshaler copies into a managed
        /// string. InAttribute on strEnvVar limits that argument to the inbound direction.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern string _GetEnvironmentVariable([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strEnvVar);
        
        /// <summary>
        /// Both arguments are in-only BSTRs. The DispIds in this block run 100, 101, 102 and then
        /// 104, so a new member needs a number that is not already used here or on the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void _SetEnvironmentVariable([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strEnvVar, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strEnvValue);
        
        /// <summary>
        /// bAreSame and strDiff are out parameters, so nothing is sent in through them and the
        /// server supplies both. In COM interop the bool crosses as a VARIANT_BOOL, where true is
        /// -1 and false is 0, and is mapped back to a managed bool. strIgnore is a third in-only
        /// string passed alongside the two checksums.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CompareBodyCheckSums([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strCheckSum1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strCheckSum2, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strIgnore, out bool bAreSame, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string strDiff);
        
        /// <summary>
        /// Accepts the configuration XML as a one-way BSTR. As with the other string parameters, a
        /// managed null goes across as a null BSTR, not as an empty string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string configurationXmlString);
        
        /// <summary>
        /// Reports its outcome through two out parameters rather than a return value: ErrorStatus
        /// as a 32-bit integer and ErrorStatusString as a BSTR. Callers read both after the call
        /// returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReplayTestcase([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string TranscriptFile, out int ErrorStatus, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ErrorStatusString);
        
        /// <summary>
        /// Uses the same out pattern as ReplayTestcase, but the transcript is named by two paths, a
        /// home path and a run path, each sent as a separate in-only BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReplayTestcaseEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string TranscriptFileHomePath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string TranscriptFileRunPath, out int ErrorStatus, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ErrorStatusString);
        
        /// <summary>
        /// Paired by name with StopListenIdle at DispId 111. Neither takes an argument, so whatever
        /// they switch is held inside the COM object between the two calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartListenIdel();
        
        [System.Runtime.InteropServices.DispIdAttribute(111)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopListenIdle();
        
        /// <summary>
        /// Start and stop are separate argument-free calls at DispIds 112 and 113, so whatever they
        /// turn on or off lives in the server object between the calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(112)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartJournaling();
        
        [System.Runtime.InteropServices.DispIdAttribute(113)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopJournaling();
        
        /// <summary>
        /// Adds an in-only bDebug flag to the single-path replay, sent as a VARIANT_BOOL. Results
        /// come back through the same two out parameters as in ReplayTestcase.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(114)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReplayTestcaseEX2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string TranscriptFile, [System.Runtime.InteropServices.InAttribute()] bool bDebug, out int ErrorStatus, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ErrorStatusString);
        
        /// <summary>
        /// Sends one flag and returns nothing, so this call cannot tell the caller whether the
        /// setting took effect.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(115)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetSingleStep([System.Runtime.InteropServices.InAttribute()] bool bSingleStep);
        
        /// <summary>
        /// Same shape as SetSingleStep: one in-only flag and no result, at DispId 116.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(116)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void EnableTranscriptTrace([System.Runtime.InteropServices.InAttribute()] bool bDoTrace);
        
        /// <summary>
        /// The only manager member here that returns a bool directly. It takes no arguments and
        /// gives one yes-or-no answer per call. The UIA_ members occupy a separate DispId range
        /// starting at 200.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(200)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool UIA_IsReplayCompleted();
        
        /// <summary>
        /// Sends a folder path as an in-only BSTR at DispId 201, directly after
        /// UIA_IsReplayCompleted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(201)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UIA_SetUICustomizationFolder([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UICustomizationFolder);
        
        /// <summary>
        /// Has no DispIdAttribute on the class; IXmlClientSite declares Register as DispId 1.
        /// pXmlClient is marshaled as an interface pointer, so a managed object implementing
        /// IXmlClient reaches the server through a COM callable wrapper, and the server can call
        /// back on it. clientType and supportedFormatsXmlString travel with it as an enum value and
        /// a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Register([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TESTSERVERLib.IXmlClient pXmlClient, TESTSERVERLib.ClientTypeEnum clientType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string supportedFormatsXmlString);
        
        /// <summary>
        /// Takes only the client reference, so the object passed should be the same one that was
        /// given to Register.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnRegister([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TESTSERVERLib.IXmlClient pXmlClient);
        
        /// <summary>
        /// The method: target applies MethodImpl to the event's add and remove accessors. Attaching
        /// or detaching a handler is therefore an internal call, which the runtime maps onto the
        /// COM connection point of the source interface named on the class. Handlers run when the
        /// server fires the event.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event TESTSERVERLib.ITestManagerEvents_OnRequestValidationEventHandler OnRequestValidation;
        
        /// <summary>
        /// Uses the same accessor mapping as OnRequestValidation; a handler added with += stays
        /// attached until it is removed with -=.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event TESTSERVERLib.ITestManagerEvents_OnIdleAfterReplayEventHandler OnIdleAfterReplay;
        
        /// <summary>
        /// The third event from the same source interface, wired the same way as the two above.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event TESTSERVERLib.ITestManagerEvents_OnIdleOwlEventHandler OnIdleOwl;
    }
    
    /// <summary>
    /// IXmlClient interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("CC55D734-B7FB-4EF1-90E0-FB74C4CAF7E2")]
    public interface IXmlClient {
        
        /// <summary>
        /// InterfaceIsIUnknown means calls reach an implementation only through the vtable, in
        /// declaration order. These four methods must keep this order to line up with the COM
        /// interface, and they have no IDispatch path and no DispIds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeginTest([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string requestXmlString);
        
        /// <summary>
        /// A managed class implementing this interface must supply all four methods, because once
        /// the object is registered a call can arrive through any slot of the vtable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EndTest();
        
        /// <summary>
        /// Unlike the manager's XmlOutToString, this version has no request string. The implementer
        /// receives outXmlString by reference, and whatever it assigns is marshaled back to the
        /// caller as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void XmlOutToString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string outXmlString);
        
        /// <summary>
        /// Both ValidationStatus and CompareFileName are ref and are returned to the caller. An
        /// implementer that leaves the status untouched hands back whatever value was passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Validate([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string BaselineFileName, ref TESTSERVERLib.ValidationStatusEnum ValidationStatus, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string CompareFileName);
    }
    
    /// <summary>
    /// IXmlClientSite interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("CC55D734-B7FB-4EF1-90E0-FB74C4CAF7E3")]
    public interface IXmlClientSite {
        
        /// <summary>
        /// As a dual interface, Register and UnRegister can be reached through the vtable in this
        /// order or through IDispatch with DispIds 1 and 2. These numbers belong to this interface
        /// and are separate from the 1 and 2 that XmlOutToFile and XmlOutToString use on the
        /// manager.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Register([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TESTSERVERLib.IXmlClient pXmlClient, TESTSERVERLib.ClientTypeEnum clientType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string supportedFormatsXmlString);
        
        /// <summary>
        /// Counterpart to Register, taking only the client interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnRegister([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TESTSERVERLib.IXmlClient pXmlClient);
    }
    
    /// <summary>
    /// Like TestManagerClass, this is a creatable COM class with no generated class interface. It
    /// is reached through IUtility or through Utility, which carry the same IID. It names no source
    /// interface and declares no events.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("073CB204-6B29-46FC-AB98-451F1D068741")]
    public class UtilityClass : TESTSERVERLib.IUtility, TESTSERVERLib.Utility {
        
        /// <summary>
        /// The DispIds on this class repeat those in IUtility member for member (1, 2, then 4 to
        /// 13), so both lists should be changed together. Both arguments here are in-only BSTRs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveDocumentsToFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string fileNameWithoutExtension, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string requestXmlString);
        
        /// <summary>
        /// width and height are sent in as 32-bit integers. strImageFiles is an untyped out
        /// System.Array, so the declaration does not fix the element type of what comes back, and
        /// the caller has to check or cast each element.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveImageToFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string prefix, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string suffix, [System.Runtime.InteropServices.InAttribute()] int width, [System.Runtime.InteropServices.InAttribute()] int height, out System.Array strImageFiles);
        
        /// <summary>
        /// Takes two strings and a flag in and returns XML text only through
        /// strDisplayListXmlString. The server allocates that BSTR, and the marshaler copies it
        /// into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetDisplayList([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDocDisplayName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDocType, [System.Runtime.InteropServices.InAttribute()] bool bFormatData, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string strDisplayListXmlString);
        
        /// <summary>
        /// One in-only flag and no result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ShowVBAIDE([System.Runtime.InteropServices.InAttribute()] bool bVisible);
        
        /// <summary>
        /// lCount is an in-only 32-bit integer. Because OnIdle is a method and not an event, the
        /// caller invokes it on the utility object; it is not a notification coming from the
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnIdle([System.Runtime.InteropServices.InAttribute()] int lCount);
        
        /// <summary>
        /// Sends one VARIANT_BOOL flag and receives nothing back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MCADAssertsUpdate([System.Runtime.InteropServices.InAttribute()] bool bEnable);
        
        /// <summary>
        /// InitializeVBA and TerminateVBA take no arguments, so any effect they have is on state
        /// held inside the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InitializeVBA();
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TerminateVBA();
        
        /// <summary>
        /// Takes three untyped arrays in and returns two untyped arrays out. The declaration fixes
        /// neither lengths nor element types, so how entries line up across the arrays is decided
        /// entirely between the caller and the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BatchCompareChecksums([System.Runtime.InteropServices.InAttribute()] System.Array strBaselineChecksums, [System.Runtime.InteropServices.InAttribute()] System.Array strCompareChecksums, [System.Runtime.InteropServices.InAttribute()] System.Array settings, out System.Array iErrorIndexes, out System.Array strDiffs);
        
        /// <summary>
        /// Three in-only flags go in, each as a VARIANT_BOOL (-1 for true, 0 for false). The
        /// checksum comes back only through the out BSTR strChecksum.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CalculateChecksum([System.Runtime.InteropServices.InAttribute()] bool bVerbose, [System.Runtime.InteropServices.InAttribute()] bool bIncludeSurfaceBody, [System.Runtime.InteropServices.InAttribute()] bool bChecksumScanLevelTop, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string strChecksum);
        
        /// <summary>
        /// Five in-only strings go in and one out bool comes back, so the outcome of this call is
        /// reported only through bSame.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ValidateXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strBaselineXml, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strCompareXml, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strSchemaFile, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strReportTemplateFile, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strReportFile, out bool bSame);
        
        /// <summary>
        /// Takes the same prefix and suffix pair as SaveImageToFile but no width or height, and
        /// returns the same kind of untyped out array of image files.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveImageToFileWithRayTracing([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string prefix, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string suffix, out System.Array strImageFiles);
    }
    
    /// <summary>
    /// IUtility interface.
    /// </summary>
    // The type library's IID of IUtility is not in these sources: this one is chosen here.
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("6DE44152-CAAB-44DA-8E95-9671E7E9FD3F")]
    public interface IUtility {
        
        /// <summary>
        /// A dual ComImport interface is called through its vtable in declaration order, so these
        /// members must stay in their current order. The DispIds run 1, 2 and then 4 to 13; a new
        /// member belongs at the end with a DispId not yet used.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveDocumentsToFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string fileNameWithoutExtension, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string requestXmlString);
        
        /// <summary>
        /// Same parameters as UtilityClass.SaveImageToFile, which implements this slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveImageToFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string prefix, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string suffix, [System.Runtime.InteropServices.InAttribute()] int width, [System.Runtime.InteropServices.InAttribute()] int height, out System.Array strImageFiles);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDisplayList([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDocDisplayName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDocType, [System.Runtime.InteropServices.InAttribute()] bool bFormatData, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string strDisplayListXmlString);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ShowVBAIDE([System.Runtime.InteropServices.InAttribute()] bool bVisible);
        
        /// <summary>
        /// The integer argument is passed by value, so the server's copy cannot change the caller's
        /// variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnIdle([System.Runtime.InteropServices.InAttribute()] int lCount);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MCADAssertsUpdate([System.Runtime.InteropServices.InAttribute()] bool bEnable);
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InitializeVBA();
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TerminateVBA();
        
        /// <summary>
        /// Both out arrays are produced by the server; nothing the caller puts in those variables
        /// beforehand is sent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BatchCompareChecksums([System.Runtime.InteropServices.InAttribute()] System.Array strBaselineChecksums, [System.Runtime.InteropServices.InAttribute()] System.Array strCompareChecksums, [System.Runtime.InteropServices.InAttribute()] System.Array settings, out System.Array iErrorIndexes, out System.Array strDiffs);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CalculateChecksum([System.Runtime.InteropServices.InAttribute()] bool bVerbose, [System.Runtime.InteropServices.InAttribute()] bool bIncludeSurfaceBody, [System.Runtime.InteropServices.InAttribute()] bool bChecksumScanLevelTop, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string strChecksum);
        
        /// <summary>
        /// Every string is in-only; bSame is the single value written back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ValidateXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strBaselineXml, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strCompareXml, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strSchemaFile, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strReportTemplateFile, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strReportFile, out bool bSame);
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveImageToFileWithRayTracing([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string prefix, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string suffix, out System.Array strImageFiles);
    }
    
    /// <summary>
    /// Carries the same GUID as IUtility, so casting to either interface asks the COM object for
    /// the same IID. The CoClass attribute lets new Utility() create a UtilityClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6DE44152-CAAB-44DA-8E95-9671E7E9FD3F")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(TESTSERVERLib.UtilityClass))]
    public interface Utility : TESTSERVERLib.IUtility {
    }
    
    /// <summary>
    /// ValidationStatusEnum enumeration.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CC55D734-B7FB-4EF1-90E0-FB74C4CAF7E5")]
    public enum ValidationStatusEnum {
        
        /// <summary>
        /// Values start at 1, so 0, the default for any field or variable of this type, has no
        /// name. A switch over these four members sends 0 to its default branch.
        /// </summary>
        kValidationStatusSuccess = 1,
        
        kValidationStatusFailure = 2,
        
        kValidationStatusError = 3,
        
        /// <summary>
        /// 4 is the highest named value. Casting any other integer to this enum still succeeds in
        /// C# and yields an unnamed value.
        /// </summary>
        kValidationStatusMissingBaseline = 4,
    }
    
    /// <summary>
    /// ValidationCheckpointTypeEnum enumeration.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CC55D734-B7FB-4EF1-90E0-FB74C4CAF7E6")]
    public enum ValidationCheckpointTypeEnum {
        
        /// <summary>
        /// Also starts at 1, naming 1 to 3, so its default value 0 is unnamed too.
        /// </summary>
        kValidationCheckpointDefault = 1,
        
        kValidationCheckpointEqual = 2,
        
        kValidationCheckpointDelta = 3,
    }
}
