/*
 * Exercises the utility coclass and the code coverage object against documents opened directly
 * into the shared Application. The tests cover saving documents and reading display lists,
 * per-document checksums, XML comparison, the VBA and assert flags, the coverage record, and the
 * controller's route to the same server and application.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace TESTSERVERLib.Tests
{
	public class UtilityTests : ServerTest
	{
		[Fact]
		public void DocumentsAreSavedAndTheirDisplayListsRead()
		{
			string name = Path.Combine(this.Folder, "saved"), xml;
			this.Application.Open("Part1.ipt", "box\ncylinder");
			// Each open document is written to the name plus "_" plus its document name, here
			// saved_Part1.ipt.
			this.Utility.SaveDocumentsToFile(name, "<Request />");
			this.Utility.GetDisplayList("Part1.ipt", "Part", false, out xml);
			Assert.Equal("box\ncylinder", File.ReadAllText(name + "_Part1.ipt"));
			// Each line of the document's content becomes one Entity element.
			Assert.Equal(new[] { "box", "cylinder" }, XElement.Parse(xml).Elements("Entity").Select(entity => entity.Value));
			// An unknown document name makes the server throw, and the test expects an
			// ArgumentException at the caller.
			Assert.Throws<System.ArgumentException>(() => this.Utility.GetDisplayList("Unknown.ipt", "Part", false, out xml));
		}

		[Fact]
		public void ChecksumHasAnEntryPerDocumentThatFollowsItsContent()
		{
			string before, after, diff;
			bool same;
			this.Application.Open("A.ipt", "box");
			this.Application.Open("B.ipt", "box");
			// Both documents hold "box", so their hash parts are equal. The test reads the entries
			// in the order the documents were opened, A.ipt first.
			this.Utility.CalculateChecksum(false, true, true, out before);
			// Reopening B.ipt replaces its content, so only its entry changes and the diff is just
			// "B.ipt".
			this.Application.Open("B.ipt", "cylinder");
			this.Utility.CalculateChecksum(false, true, true, out after);
			this.TestManager.CompareBodyCheckSums(before, after, "", out same, out diff);
			string[] entries = before.Split(';');
			Assert.Equal(entries[0].Substring("A.ipt=".Length), entries[1].Substring("B.ipt=".Length));
			Assert.Equal("B.ipt", diff);
		}

		[Fact]
		public void XmlValidationIgnoresFormattingAndReports()
		{
			string baseline = this.Write("baseline.xml", "<Body><Face Id=\"1\" /></Body>"), report = Path.Combine(this.Folder, "report.txt");
			bool same;
			// The formatted copy differs only in whitespace and in the space before "/>".
			// XDocument.Load drops insignificant whitespace, so DeepEquals finds the two documents
			// equal.
			this.Utility.ValidateXml(baseline, this.Write("formatted.xml", "<Body>", "  <Face Id=\"1\"/>", "</Body>"), "", "", report, out same);
			Assert.True(same);
			// The report file is overwritten on each call, so it now holds the differing result.
			this.Utility.ValidateXml(baseline, this.Write("differing.xml", "<Body><Face Id=\"2\" /></Body>"), "", "", report, out same);
			Assert.False(same);
			Assert.Contains("differs", File.ReadAllText(report));
		}

		[Fact]
		public void VbaAndAssertSettingsAreKeptByTheApplication()
		{
			this.Utility.InitializeVBA();
			this.Utility.ShowVBAIDE(true);
			this.Utility.MCADAssertsUpdate(true);
			Assert.True(this.Application.VBAInitialized && this.Application.VBAIDEVisible && this.Application.AssertsEnabled);
			this.Utility.TerminateVBA();
			this.Utility.ShowVBAIDE(false);
			this.Utility.MCADAssertsUpdate(false);
			Assert.False(this.Application.VBAInitialized || this.Application.VBAIDEVisible || this.Application.AssertsEnabled);
		}

		[Fact]
		public void CoverageRecordsTheCallsServedSinceTheLastClear()
		{
			CodeCoverageClass coverage = new CodeCoverageClass();
			string result, log = Path.Combine(this.Folder, "coverage.log");
			// Clearing first matters because the shared Application's coverage still holds earlier
			// tests' calls. The coverage object's own calls are not recorded, so the log line
			// lists only the two calls below.
			coverage.ClearCoverageData(out result);
			Assert.StartsWith("Cleared", result);
			this.TestManager.EndTest();
			this.Utility.InitializeVBA();
			coverage.WriteCoverageData(log, "Bracket", out result);
			Assert.Equal("Bracket: EndTest InitializeVBA\n", File.ReadAllText(log));
			Assert.Contains("2 calls", result);
		}

		[Fact]
		public void ControllerReachesTheSameServerAndApplication()
		{
			RecordingClient client = this.Register(ClientTypeEnum.kXmlClient);
			string checksum;
			// TestServer makes a new coclass object, which reaches the same registered server, so
			// the client registered through this.TestManager still sees BeginTest.
			this.Controller.TestServer.BeginTest("<Request />");
			this.Application.Open("Part1.ipt", "box");
			// Part1.ipt is the only open document because earlier tests' Dispose cleared the rest,
			// so the checksum starts with its entry.
			this.Controller.TestServerUtility.CalculateChecksum(false, false, false, out checksum);
			// Quit empties Documents, which the final assertion checks.
			this.Controller.Quit();
			Assert.Equal(new[] { "BeginTest <Request />" }, client.Calls);
			Assert.StartsWith("Part1.ipt=", checksum);
			Assert.Empty(this.Application.Documents);
		}
	}
}
