// Starts the test server stand-in for a test, which works in a folder of its own and leaves the
// application and the test manager as it found them.
using System;
using System.Collections.Generic;
using System.IO;
using TESTSERVERLib;
using TestServer;

namespace TESTSERVERLib.Tests
{
	public abstract class ServerTest : IDisposable
	{
		/// <summary>
		/// Field initializers run in the order written, so Host.Start registers the class objects
		/// before the two coclass instances below are created. Host.Start registers only once per
		/// process, so every test shares one Application and one TestManagerServer.
		/// </summary>
		protected readonly ITestTargetController Controller = Host.Start();
		protected readonly TestManagerClass TestManager = new TestManagerClass();
		protected readonly UtilityClass Utility = new UtilityClass();
		protected readonly Application Application;
		/// <summary>
		/// Each test gets a fresh random folder under the temp path, which Dispose deletes along
		/// with its contents.
		/// </summary>
		protected readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		private readonly List<RecordingClient> clients = new List<RecordingClient>();

		protected ServerTest()
		{
			// TargetObject is the Application that Host shares, so tests read and set its fields
			// directly.
			this.Application = (Application)this.Controller.TargetObject;
		}

		protected RecordingClient Register(ClientTypeEnum clientType)
		{
			// Clients registered here are recorded so that Dispose unregisters them; otherwise
			// they would stay on the shared manager and receive later tests' calls.
			RecordingClient client = new RecordingClient();
			this.TestManager.Register(client, clientType, "<Formats />");
			this.clients.Add(client);
			return client;
		}

		protected string Write(string name, params string[] lines)
		{
			string file = Path.Combine(this.Folder, name);
			File.WriteAllLines(file, lines);
			return file;
		}

		public void Dispose()
		{
			// Flags, Journal and Coverage on the shared Application are left as they are; only the
			// clients and the documents are reset.
			this.clients.ForEach(this.TestManager.UnRegister);
			this.Application.Documents.Clear();
			Directory.Delete(this.Folder, true);
		}
	}

	public class RecordingClient : IXmlClient
	{
		public readonly List<string> Calls = new List<string>();
		public string Output = "<Body />";

		public void BeginTest(string requestXmlString) { this.Calls.Add("BeginTest " + requestXmlString); }

		public void EndTest() { this.Calls.Add("EndTest"); }

		public void XmlOutToString(ref string outXmlString) { outXmlString = this.Output; }

		/// <summary>
		/// Always reports success and derives the compare file name as the baseline name plus
		/// ".client", which ValidatingClientAnswersTheValidation checks.
		/// </summary>
		public void Validate(string BaselineFileName, ref ValidationStatusEnum ValidationStatus, ref string CompareFileName)
		{
			ValidationStatus = ValidationStatusEnum.kValidationStatusSuccess;
			CompareFileName = BaselineFileName + ".client";
		}
	}
}
