// Stand-in for the CAD application's test manager (ITestManager, IXmlClientSite and the
// connection point of ITestManagerEvents): each call does the plainest thing that computes its answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Xml.Linq;
using TESTSERVERLib;

namespace TestServer
{
	public class TestManagerServer : ITestManager, IXmlClientSite, IConnectionPointContainer
	{
		private readonly Application application;
		private readonly List<KeyValuePair<IXmlClient, ClientTypeEnum>> clients = new List<KeyValuePair<IXmlClient, ClientTypeEnum>>();
		private readonly IntPtr connectionPoint = cp_create();
		private string request;
		private bool listeningIdle, replayCompleted;

		[DllImport("testserver")]
		private static extern IntPtr cp_create();

		[DllImport("testserver")]
		private static extern int cp_sinks(IntPtr connectionPoint, IntPtr[] sinks, int max);

		internal TestManagerServer(Application application)
		{
			this.application = application;
		}

		public XDocument Configuration { get; private set; }

		public void Register(IXmlClient pXmlClient, ClientTypeEnum clientType, string supportedFormatsXmlString)
		{
			this.Serve();
			this.clients.Add(new KeyValuePair<IXmlClient, ClientTypeEnum>(pXmlClient, clientType));
		}

		public void UnRegister(IXmlClient pXmlClient)
		{
			this.Serve();
			this.clients.RemoveAll(client => client.Key == pXmlClient);
		}

		public void Initialize(string configurationXmlString)
		{
			this.Serve();
			this.Configuration = XDocument.Parse(configurationXmlString);
		}

		public void BeginTest(string requestXmlString)
		{
			this.Serve();
			this.request = requestXmlString;
			foreach (KeyValuePair<IXmlClient, ClientTypeEnum> client in this.clients.ToList())
			{
				client.Key.BeginTest(requestXmlString);
			}
		}

		public void EndTest()
		{
			this.Serve();
			foreach (KeyValuePair<IXmlClient, ClientTypeEnum> client in this.clients.ToList())
			{
				client.Key.EndTest();
			}
		}

		public void XmlOutToString(string requestXmlString, ref string outXmlString)
		{
			this.Serve();
			outXmlString = this.XmlOut(requestXmlString);
		}

		public void XmlOutToFile(string requestXmlString, string outXmlFile)
		{
			this.Serve();
			File.WriteAllText(outXmlFile, this.XmlOut(requestXmlString));
		}

		public void Validate(string BaselineFileName, ref ValidationStatusEnum ValidationStatus, ref string CompareFileName)
		{
			this.Serve();
			KeyValuePair<IXmlClient, ClientTypeEnum> validating = this.clients.FirstOrDefault(client => client.Value == ClientTypeEnum.kValidatingClient);
			if (validating.Key != null)
			{
				validating.Key.Validate(BaselineFileName, ref ValidationStatus, ref CompareFileName);
				return;
			}
			if (!File.Exists(BaselineFileName))
			{
				ValidationStatus = ValidationStatusEnum.kValidationStatusMissingBaseline;
				return;
			}
			string output = this.XmlOut(this.request);
			if (File.ReadAllText(BaselineFileName) == output)
			{
				ValidationStatus = ValidationStatusEnum.kValidationStatusSuccess;
				return;
			}
			CompareFileName = Path.ChangeExtension(BaselineFileName, ".compare" + Path.GetExtension(BaselineFileName));
			File.WriteAllText(CompareFileName, output);
			ValidationStatus = ValidationStatusEnum.kValidationStatusFailure;
		}

		public void _CloseAllDocuments()
		{
			this.Serve();
			this.application.Documents.Clear();
		}

		public string _GetEnvironmentVariable(string strEnvVar)
		{
			this.Serve();
			return Environment.GetEnvironmentVariable(strEnvVar);
		}

		public void _SetEnvironmentVariable(string strEnvVar, string strEnvValue)
		{
			this.Serve();
			Environment.SetEnvironmentVariable(strEnvVar, strEnvValue);
		}

		public void CompareBodyCheckSums(string strCheckSum1, string strCheckSum2, string strIgnore, out bool bAreSame, out string strDiff)
		{
			this.Serve();
			bAreSame = CompareChecksums(strCheckSum1, strCheckSum2, strIgnore, out strDiff);
		}

		public void ReplayTestcase(string TranscriptFile, out int ErrorStatus, out string ErrorStatusString)
		{
			this.Serve();
			this.Replay(TranscriptFile, out ErrorStatus, out ErrorStatusString);
		}

		public void ReplayTestcaseEx(string TranscriptFileHomePath, string TranscriptFileRunPath, out int ErrorStatus, out string ErrorStatusString)
		{
			this.Serve();
			if (!File.Exists(TranscriptFileHomePath))
			{
				this.Replay(TranscriptFileHomePath, out ErrorStatus, out ErrorStatusString);
				return;
			}
			File.Copy(TranscriptFileHomePath, TranscriptFileRunPath, true);
			this.Replay(TranscriptFileRunPath, out ErrorStatus, out ErrorStatusString);
		}

		public void ReplayTestcaseEX2(string TranscriptFile, bool bDebug, out int ErrorStatus, out string ErrorStatusString)
		{
			this.Serve();
			this.application.Debug = bDebug;
			this.Replay(TranscriptFile, out ErrorStatus, out ErrorStatusString);
		}

		public void StartListenIdel()
		{
			this.Serve();
			this.listeningIdle = true;
		}

		public void StopListenIdle()
		{
			this.Serve();
			this.listeningIdle = false;
		}

		public void StartJournaling()
		{
			this.Serve();
			this.application.Journaling = true;
		}

		public void StopJournaling()
		{
			this.Serve();
			this.application.Journaling = false;
		}

		public void SetSingleStep(bool bSingleStep)
		{
			this.Serve();
			this.application.SingleStep = bSingleStep;
		}

		public void EnableTranscriptTrace(bool bDoTrace)
		{
			this.Serve();
			this.application.TranscriptTrace = bDoTrace;
		}

		public bool UIA_IsReplayCompleted()
		{
			this.Serve();
			return this.replayCompleted;
		}

		public void UIA_SetUICustomizationFolder(string UICustomizationFolder)
		{
			this.Serve();
			this.application.UICustomizationFolder = UICustomizationFolder;
		}

		/// <summary>
		/// Throws NotImplementedException, which COM interop passes to callers as E_NOTIMPL, while
		/// a standard connection point container returns an enumerator of its connection points;
		/// callers of this stub must ask for the one connection point by IID through
		/// FindConnectionPoint.
		/// </summary>
		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotImplementedException();
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != typeof(ITestManagerEvents).GUID)
			{
				Marshal.ThrowExceptionForHR(unchecked((int)0x80040200)); // CONNECT_E_NOCONNECTION
			}
			ppCP = (IConnectionPoint)Marshal.GetObjectForIUnknown(this.connectionPoint);
		}

		/// <summary>The application's idle: OnIdleOwl while listening.</summary>
		internal void Idle()
		{
			if (this.listeningIdle)
			{
				this.Raise(sink => sink.OnIdleOwl());
			}
		}

		/// <summary>Entries are name=value, joined by ';'; the names listed in ignore are not compared.</summary>
		internal static bool CompareChecksums(string first, string second, string ignore, out string diff)
		{
			HashSet<string> ignored = new HashSet<string>(ignore.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
			Dictionary<string, string> a = Entries(first), b = Entries(second);
			diff = string.Join(";", a.Keys.Union(b.Keys).Where(name => !ignored.Contains(name) && Value(a, name) != Value(b, name)));
			return diff.Length == 0;
		}

		private static Dictionary<string, string> Entries(string checksum)
		{
			return checksum.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(entry => entry.Split(new[] { '=' }, 2)).ToDictionary(entry => entry[0], entry => entry.Length > 1 ? entry[1] : "");
		}

		private static string Value(Dictionary<string, string> entries, string name)
		{
			string value;
			return entries.TryGetValue(name, out value) ? value : null;
		}

		private string XmlOut(string requestXmlString)
		{
			XElement output = new XElement("XmlOut", new XElement("Request", requestXmlString));
			foreach (KeyValuePair<IXmlClient, ClientTypeEnum> client in this.clients.Where(client => client.Value == ClientTypeEnum.kXmlClient))
			{
				string text = null;
				client.Key.XmlOutToString(ref text);
				output.Add(new XElement("Client", text));
			}
			return output.ToString();
		}

		/// <summary>A transcript is a text file of steps, one a line; "checkpoint HANDLE DESCRIPTION" asks for a validation.</summary>
		private void Replay(string transcriptFile, out int status, out string message)
		{
			this.replayCompleted = false;
			if (!File.Exists(transcriptFile))
			{
				status = 1;
				message = "Transcript file not found: " + transcriptFile;
				return;
			}
			int steps = 0;
			List<string> unhandled = new List<string>();
			foreach (string line in File.ReadAllLines(transcriptFile).Where(line => line.Trim().Length > 0))
			{
				steps++;
				string[] words = line.Trim().Split(new[] { ' ' }, 3);
				if (words[0] == "checkpoint")
				{
					bool handled = false;
					Array requestValidationXml = new string[0], validationCheckpointType = new ValidationCheckpointTypeEnum[0];
					this.Raise(sink =>
					{
						bool bHandled;
						sink.OnRequestValidation(words[1], words.Length > 2 ? words[2] : "", ref requestValidationXml, ref validationCheckpointType, "", out bHandled);
						handled |= bHandled;
					});
					if (!handled)
					{
						unhandled.Add(words[1]);
					}
				}
			}
			status = unhandled.Count == 0 ? 0 : 2;
			message = "Replayed " + steps + " steps of " + transcriptFile + (unhandled.Count == 0 ? "" : "; checkpoints not handled: " + string.Join(", ", unhandled));
			this.replayCompleted = true;
			this.Raise(sink => sink.OnIdleAfterReplay());
		}

		/// <summary>Calls each sink that the event provider advised to the connection point.</summary>
		private void Raise(Action<ITestManagerEvents> raise)
		{
			IntPtr[] sinks = new IntPtr[64];
			int count = cp_sinks(this.connectionPoint, sinks, sinks.Length);
			for (int i = 0; i < count; i++)
			{
				raise((ITestManagerEvents)Marshal.GetObjectForIUnknown(sinks[i]));
			}
		}

		private void Serve([CallerMemberName] string call = null)
		{
			this.application.Serve(call);
		}
	}
}
