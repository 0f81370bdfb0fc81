// Stand-in for the ITestTargetController that the CAD application hands out.
using TESTSERVERLib;

namespace TestServer
{
	public class TargetController : ITestTargetController
	{
		private readonly Application application;

		internal TargetController(Application application)
		{
			this.application = application;
		}

		public object TargetObject
		{
			get { return this.application; }
		}

		public TestManager TestServer
		{
			get { return new TestManager(); }
		}

		public Utility TestServerUtility
		{
			get { return new Utility(); }
		}

		public bool Visible
		{
			get { return this.application.Visible; }
			set { this.application.Visible = value; }
		}

		public void Quit()
		{
			this.application.Documents.Clear();
		}
	}
}
