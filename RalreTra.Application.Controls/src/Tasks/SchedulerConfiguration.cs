/*
 * Registers four recurring Quartz jobs on the scheduler it is given, each with its own trigger in
 * group1. ScheduleConfiguredJobs calls the four private registrations in a fixed order. Each
 * registration blocks until the scheduler's async ScheduleJob completes. Intervals are read from
 * the application state at that moment.
 */
using RalreTra.Application.Controls.Tasks.Jobs;
using RalreTra.Common.Interfaces;
using Quartz;

namespace RalreTra.Application.Controls.Tasks
{
	public class SchedulerConfiguration
	{
		/// <summary>
		/// Read only while triggers are built, so later changes to these intervals do not alter
		/// triggers already registered.
		/// </summary>
		private readonly IApplicationState _applicationState;
		private readonly IScheduler _scheduler;

		public SchedulerConfiguration(IScheduler scheduler, IApplicationState applicationState)
		{
			_scheduler = scheduler;
			_applicationState = applicationState;
		}

		/// <summary>
		/// Registers all four jobs on the given scheduler; starting the scheduler is left to the
		/// caller.
		/// </summary>
		public void ScheduleConfiguredJobs()
		{
			SchedulePingJob();
			ScheduleTriggerLayer2DiscoveryJob();
			SynchUsersListJob();
			SyncKnownSwitchesLevel2();
		}

		private void SchedulePingJob()
		{
			var jobDetail = JobBuilder.Create<ClientPingJob>()
				.WithIdentity(JobNames.ClientPingJob)
				.Build();

			// Only the ping trigger fires at once; the others first fire after one full interval.
			var trigger = TriggerBuilder.Create()
				.WithIdentity("trigger1", "group1")
				.StartNow()
				.WithSimpleSchedule(x => x.WithIntervalInSeconds(_applicationState.PollControllerInterval)
					.RepeatForever())
				.Build();

			// Blocking with GetAwaiter().GetResult() rethrows the scheduler's own exception rather
			// than an AggregateException. This includes the error Quartz raises when a job with
			// the same key is already stored.
			_scheduler.ScheduleJob(jobDetail, trigger).GetAwaiter().GetResult();
		}

		private void ScheduleTriggerLayer2DiscoveryJob()
		{
			var jobDetail = JobBuilder.Create<TriggerLayer2DiscoveryJob>()
				.WithIdentity(JobNames.ScheduleLayer2Discovery)
				.Build();

			var trigger = TriggerBuilder.Create()
				.WithIdentity("trigger2", "group1")
				.WithSimpleSchedule(x => x.WithIntervalInSeconds(_applicationState.PollControllerInterval)
					.RepeatForever())
				.Build();

			// The pause has to follow ScheduleJob, because PauseJob acts on the triggers stored
			// for this key.
			_scheduler.ScheduleJob(jobDetail, trigger).GetAwaiter().GetResult();
			// Discovery is registered paused and runs only after something resumes it by this key.
			_scheduler.PauseJob(JobNames.ScheduleLayer2Discovery).GetAwaiter().GetResult();
		}

		private void SynchUsersListJob()
		{
			var jobDetail = JobBuilder.Create<SynchUsersListJob>()
				.WithIdentity(JobNames.SynchUsersListJob)
				.Build();

			var trigger = TriggerBuilder.Create()
				.WithIdentity("trigger4", "group1")
				.WithSimpleSchedule(x => x.WithIntervalInSeconds(_applicationState.LiveInformationRefreshInterval)
					.RepeatForever())
				.Build();

			_scheduler.ScheduleJob(jobDetail, trigger).GetAwaiter().GetResult();
		}

		private void SyncKnownSwitchesLevel2()
		{
			var jobDetail = JobBuilder.Create<SyncKnownSwitchesListJob>()
				.WithIdentity(JobNames.SyncKnownSwitchesListJob)
				.Build();

			// The cast truncates fractional seconds, so an interval of 90.7 seconds gives a
			// 90-second trigger.
			var trigger = TriggerBuilder.Create()
				.WithIdentity("trigger5", "group1")
				.WithSimpleSchedule(x => x.WithIntervalInSeconds((int)_applicationState.GeneralSettings.ClientKnownSwitchesAutodiscoveryInterval.TotalSeconds)
					.RepeatForever())
				.Build();

			_scheduler.ScheduleJob(jobDetail, trigger).GetAwaiter().GetResult();
		}
	}
}
