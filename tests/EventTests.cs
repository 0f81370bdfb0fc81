/*
 * Checks that the test manager's events reach handlers added through the event provider from
 * Host.Events. Replaying a transcript raises OnRequestValidation for each checkpoint line and then
 * OnIdleAfterReplay. The utility's OnIdle raises OnIdleOwl only between StartListenIdel and
 * StopListenIdle. A handler stops receiving calls once it is removed with -= or once the provider
 * is disposed.
 */
using System;
using System.Collections.Generic;
using TestServer;
using Xunit;

namespace TESTSERVERLib.Tests
{
	public class EventTests : ServerTest
	{
		[Fact]
		public void CheckpointsReachTheHandlersUntilTheConnectionPointIsReleased()
		{
			ITestManagerEvents_Event events = Host.Events(this.TestManager);
			List<string> seen = new List<string>();
			ITestManagerEvents_OnRequestValidationEventHandler validation = (string handle, string description, ref Array xml, ref Array type, string other, out bool handled) =>
			{
				seen.Add(handle + " " + description);
				// Only cp1 is marked handled, so Replay lists cp2 as unhandled and returns status
				// 2.
				handled = handle == "cp1";
			};
			ITestManagerEvents_OnIdleAfterReplayEventHandler afterReplay = () => seen.Add("idle after replay");
			string transcript = this.Write("transcript.txt", "checkpoint cp1 first", "checkpoint cp2 second");
			int status;
			string message;
			events.OnRequestValidation += validation;
			events.OnIdleAfterReplay += afterReplay;
			this.TestManager.ReplayTestcase(transcript, out status, out message);
			Assert.Equal(new[] { "cp1 first", "cp2 second", "idle after replay" }, seen);
			Assert.NotEqual(0, status);
			Assert.Contains("cp2", message);
			Assert.DoesNotContain("cp1", message);

			events.OnRequestValidation -= validation;
			events.OnIdleAfterReplay -= afterReplay;
			// With both handlers removed, this replay adds nothing. The next replay adds only the
			// idle entry. After Dispose the last replay adds nothing, which leaves the four
			// entries asserted below.
			this.TestManager.ReplayTestcase(transcript, out status, out message);
			events.OnIdleAfterReplay += afterReplay;
			this.TestManager.ReplayTestcase(transcript, out status, out message);
			((IDisposable)events).Dispose();
			this.TestManager.ReplayTestcase(transcript, out status, out message);
			Assert.Equal(new[] { "cp1 first", "cp2 second", "idle after replay", "idle after replay" }, seen);
		}

		[Fact]
		public void IdleRaisesOnIdleOwlOnlyWhileListening()
		{
			ITestManagerEvents_Event events = Host.Events(this.TestManager);
			int idles = 0;
			events.OnIdleOwl += () => idles++;
			// Not yet listening, so this call raises nothing; only the calls with 2 and 3 are
			// counted.
			this.Utility.OnIdle(1);
			this.TestManager.StartListenIdel();
			this.Utility.OnIdle(2);
			this.Utility.OnIdle(3);
			this.TestManager.StopListenIdle();
			this.Utility.OnIdle(4);
			((IDisposable)events).Dispose();
			Assert.Equal(2, idles);
		}
	}
}
