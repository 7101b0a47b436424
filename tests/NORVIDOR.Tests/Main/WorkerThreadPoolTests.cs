using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
using NORVIDOR.common;
using RalreTra.Domain.Domain.SwitchDomain;
using Xunit;

namespace NORVIDOR.Tests.Main
{
	/// <summary>The end of a pool's jobs, which gives the windows their buttons back (ControlWorkerFinished).</summary>
	public class WorkerThreadPoolTests
	{
		[Fact]
		public void AJobEndedBeforeThePoolWaitsForItStillEndsThePool()
		{
			// A firmware update's pool waits a second after each start: this job has ended by then.
			var starter = new LinuxFirmwareUpdate(new List<KeyValuePair<int, SwitchlistObject>>(), (NORVIDOR.common.NorvoNia)FormatterServices.GetUninitializedObject(typeof(NORVIDOR.common.NorvoNia)), "12");
			var pool = new WorkerThreadPool(starter, 2, (o, e) => { }, new object[] { new List<SwitchlistObject> { new SwitchlistObject() } });
			var finished = new ManualResetEventSlim();
			pool.ControlWorkerFinished += (o, e) => finished.Set();
			pool.Start();
			Assert.True(finished.Wait(5000));
		}
	}
}
