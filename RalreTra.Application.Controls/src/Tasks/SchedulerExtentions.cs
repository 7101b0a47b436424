/*
 * Reports whether a Quartz job is paused, blocking on the scheduler's async calls. It returns null
 * when the scheduler is not started or is shut down, when the job is unknown, or when the job has
 * no triggers. It returns true once any trigger is Paused and false otherwise.
 */
using System.Linq;
using Quartz;

namespace RalreTra.Application.Controls.Tasks
{
	public static class SchedulerExtentions
	{
		public static bool? IsJobPaused(this IScheduler scheduler, JobKey jobKey)
		{
			if (!scheduler.IsStarted || scheduler.IsShutdown) return null;

			var jobDetail = scheduler.GetJobDetail(jobKey).GetAwaiter().GetResult();
			if (jobDetail == null)
				return null;

			var triggers = scheduler.GetTriggersOfJob(jobDetail.Key).GetAwaiter().GetResult();
			if (!triggers.Any()) return null;

			// With two triggers in states Normal and Paused, the second one gives true.
			foreach (var trigger in triggers)
			{
				var triggerState = scheduler.GetTriggerState(trigger.Key).GetAwaiter().GetResult();
				if (TriggerState.Paused.Equals(triggerState))
				{
					return true;
				}
			}

			return false;
		}
	}
}
