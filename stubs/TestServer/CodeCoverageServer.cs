// Stand-in for the CAD application's code coverage (ICodeCoverage): the coverage record is the
// calls that the application's test server has served since the last clear.
using System.IO;
using TESTSERVERLib;

namespace TestServer
{
	public class CodeCoverageServer : ICodeCoverage
	{
		private readonly Application application;

		internal CodeCoverageServer(Application application)
		{
			this.application = application;
		}

		public void ClearCoverageData(out string result)
		{
			result = "Cleared " + this.application.Coverage.Count + " calls";
			this.application.Coverage.Clear();
		}

		public void WriteCoverageData(string logFile, string testName, out string result)
		{
			File.AppendAllText(logFile, testName + ": " + string.Join(" ", this.application.Coverage) + "\n");
			result = "Wrote " + this.application.Coverage.Count + " calls of " + testName + " to " + logFile;
		}
	}
}
