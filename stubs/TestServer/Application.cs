// Stand-in for the CAD application under test: its open documents, its settings, the journal and
// the coverage record of the calls that its test server serves. Not the application itself.
using System.Collections.Generic;

namespace TestServer
{
	public class Application
	{
		public readonly Dictionary<string, string> Documents = new Dictionary<string, string>();
		public readonly List<string> Journal = new List<string>();
		public readonly List<string> Coverage = new List<string>();
		public bool Journaling, SingleStep, TranscriptTrace, Debug, VBAIDEVisible, VBAInitialized, AssertsEnabled, Visible;
		public string UICustomizationFolder;
		internal readonly TestManagerServer TestManager;

		public Application()
		{
			this.TestManager = new TestManagerServer(this);
		}

		/// <summary>Opens a document, as a person or the CAD system's own API does.</summary>
		public void Open(string name, string content)
		{
			this.Documents[name] = content;
		}

		internal void Serve(string call)
		{
			this.Coverage.Add(call);
			if (this.Journaling)
			{
				this.Journal.Add(call);
			}
		}
	}
}
