/*
 * Supplies Quartz job keys, all in group "group1". Each read builds a new JobKey, and keys compare
 * by name and group, so repeated reads still identify the same job.
 */
using Quartz;

namespace RalreTra.Application.Controls.Tasks
{
	public static class JobNames
	{
		public static JobKey ScheduleLayer2Discovery
		{
			get { return new JobKey("ScheduleLayer2Discovery", "group1"); }
		}

		public static JobKey ClientPingJob
		{
			get { return new JobKey("SchedulePingJob", "group1"); }
		}

		public static JobKey SynchUsersListJob
		{
			get { return new JobKey("SynchUsersListJob", "group1"); }
		}

		public static JobKey SyncKnownSwitchesListJob
		{
			get { return new JobKey("SyncKnownSwitchesListJob", "group1"); }
		}
	}
}
