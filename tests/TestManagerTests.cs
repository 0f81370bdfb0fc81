/*
 * Exercises the shared test manager through its coclass. The tests cover session calls reaching
 * registered clients, XML output and validation against a baseline file, checksum comparison,
 * transcript replay, journaling and the underscore members. Every test runs on the Application and
 * TestManagerServer that Host shares, each in its own folder from ServerTest.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Xunit;

namespace TESTSERVERLib.Tests
{
	public class TestManagerTests : ServerTest
	{
		[Fact]
		public void SessionReachesRegisteredClientsUntilUnregistered()
		{
			// The unclosed element makes XDocument.Parse fail inside the server, and the test
			// expects that failure to reach the caller as a COMException.
			Assert.Throws<COMException>(() => this.TestManager.Initialize("<Configuration>"));
			this.TestManager.Initialize("<Configuration />");
			RecordingClient client = this.Register(ClientTypeEnum.kXmlClient);
			this.TestManager.BeginTest("<Request />");
			this.TestManager.EndTest();
			this.TestManager.UnRegister(client);
			// After UnRegister this call reaches no client, so Calls keeps only the two earlier
			// entries.
			this.TestManager.BeginTest("<Request />");
			Assert.Equal(new[] { "BeginTest <Request />", "EndTest" }, client.Calls);
		}

		[Fact]
		public void XmlOutputHoldsTheRequestAndEachXmlClient()
		{
			this.Register(ClientTypeEnum.kXmlClient).Output = "<Body Id=\"1\" />";
			// XmlOut takes only kXmlClient clients, so the validating client's output never
			// appears, and exactly one Client element is expected.
			this.Register(ClientTypeEnum.kValidatingClient).Output = "<Validating />";
			string output = null, file = Path.Combine(this.Folder, "out.xml");
			this.TestManager.XmlOutToString("<Request />", ref output);
			this.TestManager.XmlOutToFile("<Request />", file);
			XElement xml = XElement.Parse(output);
			Assert.Equal("<Request />", xml.Element("Request").Value);
			Assert.Equal(new[] { "<Body Id=\"1\" />" }, xml.Elements("Client").Select(client => client.Value));
			// Both outputs come from XmlOut with the same request and clients, so the file matches
			// the string exactly.
			Assert.Equal(output, File.ReadAllText(file));
		}

		[Fact]
		public void ValidationComparesTheOutputWithTheBaseline()
		{
			RecordingClient client = this.Register(ClientTypeEnum.kXmlClient);
			string baseline = Path.Combine(this.Folder, "baseline.xml"), compareFile = "";
			ValidationStatusEnum status = ValidationStatusEnum.kValidationStatusError;
			// BeginTest stores the request, and Validate rebuilds the output from it for the
			// comparison with the baseline.
			this.TestManager.BeginTest("<Request />");
			this.TestManager.Validate(baseline, ref status, ref compareFile);
			Assert.Equal(ValidationStatusEnum.kValidationStatusMissingBaseline, status);
			// Writes the current output as the baseline, so the next Validate finds it equal and
			// reports success.
			this.TestManager.XmlOutToFile("<Request />", baseline);
			this.TestManager.Validate(baseline, ref status, ref compareFile);
			Assert.Equal(ValidationStatusEnum.kValidationStatusSuccess, status);
			client.Output = "<Body Changed=\"1\" />";
			// The changed client output no longer matches. Validate writes it to a compare file
			// derived from the baseline name, here baseline.compare.xml, and reports failure.
			this.TestManager.Validate(baseline, ref status, ref compareFile);
			Assert.Equal(ValidationStatusEnum.kValidationStatusFailure, status);
			Assert.Contains("Changed", File.ReadAllText(compareFile));
		}

		[Fact]
		public void ValidatingClientAnswersTheValidation()
		{
			// A registered validating client answers Validate itself, so the missing baseline is
			// never checked. The status and the compare name come from RecordingClient.Validate.
			this.Register(ClientTypeEnum.kValidatingClient);
			string baseline = Path.Combine(this.Folder, "missing.xml"), compareFile = "";
			ValidationStatusEnum status = ValidationStatusEnum.kValidationStatusError;
			this.TestManager.Validate(baseline, ref status, ref compareFile);
			Assert.Equal(ValidationStatusEnum.kValidationStatusSuccess, status);
			Assert.Equal(baseline + ".client", compareFile);
		}

		[Fact]
		public void ChecksumsDifferOnlyInEntriesThatAreNotIgnored()
		{
			bool same;
			string diff;
			// Trace: a is equal in both. b differs (2 against 9). c exists only in the first
			// string and d only in the second, so each compares with null. That gives "b;c;d" in
			// key order.
			this.TestManager.CompareBodyCheckSums("a=1;b=2;c=3", "a=1;b=9;d=4", "", out same, out diff);
			Assert.False(same);
			Assert.Equal("b;c;d", diff);
			// Ignoring every differing name leaves an empty diff, which counts as the same.
			this.TestManager.CompareBodyCheckSums("a=1;b=2;c=3", "a=1;b=9;d=4", "b;c;d", out same, out diff);
			Assert.True(same);
			Assert.Equal("", diff);
		}

		[Fact]
		public void ReplayCountsStepsAndNamesAMissingTranscript()
		{
			int status;
			string message, missing = Path.Combine(this.Folder, "missing.txt"), run = Path.Combine(this.Folder, "run.txt");
			// A missing transcript yields status 1, a message naming the file, and leaves replay
			// marked not completed.
			this.TestManager.ReplayTestcase(missing, out status, out message);
			Assert.NotEqual(0, status);
			Assert.Contains(missing, message);
			Assert.False(this.TestManager.UIA_IsReplayCompleted());
			// ReplayTestcaseEx copies home.txt to run.txt and replays the copy. The blank line is
			// skipped, so three lines give 2 steps. There is no checkpoint line, so the status is
			// 0.
			this.TestManager.ReplayTestcaseEx(this.Write("home.txt", "open Part1.ipt", "", "extrude 10"), run, out status, out message);
			Assert.Equal(0, status);
			Assert.Contains("2 steps", message);
			Assert.True(this.TestManager.UIA_IsReplayCompleted());
			// Replays the copy made above. Passing true here sets Application.Debug, which the
			// assertion below reads.
			this.TestManager.ReplayTestcaseEX2(run, true, out status, out message);
			this.TestManager.SetSingleStep(true);
			this.TestManager.EnableTranscriptTrace(true);
			this.TestManager.UIA_SetUICustomizationFolder(this.Folder);
			Assert.True(this.Application.Debug && this.Application.SingleStep && this.Application.TranscriptTrace);
			Assert.Equal(this.Folder, this.Application.UICustomizationFolder);
		}

		[Fact]
		public void JournalHoldsTheCallsBetweenStartAndStop()
		{
			// The shared Application keeps journal entries from earlier tests, so the journal is
			// cleared first.
			this.Application.Journal.Clear();
			// Serve records before the flag changes, so this EndTest and StartJournaling itself
			// are not journaled, while StopJournaling is journaled and the final EndTest is not.
			this.TestManager.EndTest();
			this.TestManager.StartJournaling();
			this.TestManager.BeginTest("<Request />");
			this.Utility.InitializeVBA();
			this.TestManager.StopJournaling();
			this.TestManager.EndTest();
			Assert.Equal(new[] { "BeginTest", "InitializeVBA", "StopJournaling" }, this.Application.Journal);
		}

		[Fact]
		public void HiddenMembersReachTheEnvironmentAndTheDocuments()
		{
			// The server runs in-process, so the variable it sets is visible through the test's
			// own Environment calls.
			this.TestManager._SetEnvironmentVariable("TESTSERVERLIB_SAMPLE", "42");
			Assert.Equal("42", Environment.GetEnvironmentVariable("TESTSERVERLIB_SAMPLE"));
			Assert.Equal("42", this.TestManager._GetEnvironmentVariable("TESTSERVERLIB_SAMPLE"));
			this.Application.Open("Part1.ipt", "box");
			// Open writes straight into Documents, which _CloseAllDocuments empties.
			this.TestManager._CloseAllDocuments();
			Assert.Empty(this.Application.Documents);
		}
	}
}
