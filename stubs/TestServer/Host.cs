// Stand-in for the CAD application's test server: registers the class objects of the test
// manager, the utility and the code coverage with the ole32 stand-in, and hands out the
// application's ITestTargetController.
using System;
using System.Runtime.InteropServices;
using TESTSERVERLib;

namespace TestServer
{
	public static class Host
	{
		public static readonly Application Application = new Application();
		private static ITestTargetController controller;

		[DllImport("ole32.dll")]
		private static extern int CoRegisterClassObject(ref Guid clsid, [MarshalAs(UnmanagedType.IUnknown)] object factory, RegistrationClassContext context, RegistrationConnectionType flags, out int cookie);

		/// <summary>Starts the test server once per process and returns the application's controller.</summary>
		public static ITestTargetController Start()
		{
			lock (Application)
			{
				if (controller == null)
				{
					Register(typeof(TestManagerClass), Application.TestManager);
					Register(typeof(UtilityClass), new UtilityServer(Application));
					Register(typeof(CodeCoverageClass), new CodeCoverageServer(Application));
					controller = new TargetController(Application);
				}
				return controller;
			}
		}

		/// <summary>
		/// The step that the CLR takes on Windows for an event of a COM object and Mono lacks: creates the
		/// event provider named by ITestManagerEvents_Event's ComEventInterface attribute on the object.
		/// </summary>
		public static ITestManagerEvents_Event Events(object testManager)
		{
			ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(ITestManagerEvents_Event), typeof(ComEventInterfaceAttribute));
			return (ITestManagerEvents_Event)Activator.CreateInstance(attribute.EventProvider, testManager);
		}

		private static void Register(Type comClass, object instance)
		{
			Guid clsid = comClass.GUID;
			int cookie;
			Marshal.ThrowExceptionForHR(CoRegisterClassObject(ref clsid, new ClassFactory(instance), RegistrationClassContext.InProcessServer, RegistrationConnectionType.MultipleUse, out cookie));
		}
	}

	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00000001-0000-0000-C000-000000000046")]
	public interface IClassFactory
	{
		[PreserveSig]
		int CreateInstance([MarshalAs(UnmanagedType.IUnknown)] object outer, ref Guid iid, out IntPtr instance);

		void LockServer(bool fLock);
	}

	// Hands out the one object of its class that the process has.
	public class ClassFactory : IClassFactory
	{
		private readonly object instance;

		public ClassFactory(object instance)
		{
			this.instance = instance;
		}

		public int CreateInstance(object outer, ref Guid iid, out IntPtr result)
		{
			IntPtr unknown = Marshal.GetIUnknownForObject(this.instance);
			int hr = Marshal.QueryInterface(unknown, ref iid, out result);
			Marshal.Release(unknown);
			return hr;
		}

		public void LockServer(bool fLock)
		{
		}
	}
}
