// Drives the test server as test automation does: an XML client, a test with XML output and
// validation against a baseline, the events, and the replay of a transcript.
using System;
using System.IO;
using TESTSERVERLib;

namespace Example
{
	/// <summary>
	/// Stub XML client that only prints its test calls and hands back a fixed document.
	/// </summary>
	public class Client : IXmlClient
	{
		public void BeginTest(string requestXmlString) { Console.WriteLine("client: begin " + requestXmlString); }

		public void EndTest() { Console.WriteLine("client: end"); }

		/// <summary>
		/// The request is ignored, so every call yields the same Part element.
		/// </summary>
		public void XmlOutToString(ref string outXmlString) { outXmlString = "<Part Name=\"Bracket\" />"; }

		/// <summary>
		/// Assigns neither ref argument, so both keep whatever values the caller passed in.
		/// </summary>
		public void Validate(string BaselineFileName, ref ValidationStatusEnum ValidationStatus, ref string CompareFileName) { }
	}

	public static class Program
	{
		public static void Main()
		{
			TestServer.Host.Start();
			TestManagerClass testManager = new TestManagerClass();
			Client client = new Client();
			testManager.Register(client, ClientTypeEnum.kXmlClient, "<Formats />");

			string request = "<Request Test=\"Bracket\" />", output = null, compareFile = "";
			string baseline = Path.Combine(Path.GetTempPath(), "Bracket.xml");
			// File.Delete does not throw when the file is absent, so the first Validate always
			// runs with no baseline on disk.
			File.Delete(baseline);
			// Starts as an error so that the printed status stays an error if Validate never
			// assigns it.
			ValidationStatusEnum status = ValidationStatusEnum.kValidationStatusError;
			testManager.BeginTest(request);
			testManager.XmlOutToString(request, ref output);
			Console.WriteLine("output: " + output);
			testManager.Validate(baseline, ref status, ref compareFile);
			Console.WriteLine("validation without a baseline: " + status);
			// Writes the output for the same request to the baseline path, so the second Validate
			// compares against that output.
			testManager.XmlOutToFile(request, baseline);
			testManager.Validate(baseline, ref status, ref compareFile);
			Console.WriteLine("validation against " + baseline + ": " + status);
			testManager.EndTest();

			// Handlers are attached here, before idle listening starts at the StartListenIdel
			// call.
			ITestManagerEvents_Event events = TestServer.Host.Events(testManager);
			events.OnRequestValidation += (string handle, string description, ref Array xml, ref Array type, string other, out bool handled) =>
			{
				Console.WriteLine("event: validation requested at " + handle + " (" + description + ")");
				// C# requires the out flag to be assigned on every path.
				handled = true;
			};
			events.OnIdleAfterReplay += () => Console.WriteLine("event: idle after replay");
			events.OnIdleOwl += () => Console.WriteLine("event: idle");
			testManager.StartListenIdel();
			new UtilityClass().OnIdle(1);
			testManager.StopListenIdle();
			string transcript = Path.Combine(Path.GetTempPath(), "Bracket.txt");
			// Writes the replay script one line per step, replacing any file from an earlier run.
			File.WriteAllLines(transcript, new[] { "open Bracket.ipt", "extrude 10", "checkpoint cp1 after the extrusion" });
			int errorStatus;
			string errorStatusString;
			testManager.ReplayTestcase(transcript, out errorStatus, out errorStatusString);
			Console.WriteLine("replay: " + errorStatus + " " + errorStatusString);
			((IDisposable)events).Dispose();
			// Unregisters the client after the event source has been disposed.
			testManager.UnRegister(client);
		}
	}
}
