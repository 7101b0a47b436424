/*
 * Keeps temperature readings keyed by the moment each was added and drops any older than 15
 * minutes whenever a new one arrives. It reports the newest reading as text, or a fixed message
 * when none is held.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORVIDOR.common
{
	public class DiscoverLifePaketLogInfo
	{
		private readonly Dictionary<DateTime, int> _temperatureLog;

		public DiscoverLifePaketLogInfo()
		{
			_temperatureLog = new Dictionary<DateTime, int>();
		}

		public string MacAddress { get; set; }

		public void AddNewTemperatureLog(int temperature)
		{
			_temperatureLog.Add(DateTime.Now, temperature);
			CleanupLogs();
		}

		public string GetLastTemperatureInformation()
		{
			if (!_temperatureLog.Any())
				return "Last temperature unknown";

			var lastEntry = _temperatureLog.OrderByDescending(x => x.Key).First();
			return string.Format("Last known temperature at {0}: {1}", lastEntry.Key, lastEntry.Value);
		}

		private void CleanupLogs()
		{
			// Keys are collected with ToList before removing, because the dictionary cannot change
			// while it is enumerated; a reading from 16 minutes ago goes, one from 14 stays.
			foreach (var item in _temperatureLog.Where(x => x.Key < DateTime.Now.Subtract(TimeSpan.FromMinutes(15))).Select(x => x.Key).ToList())
			{
				_temperatureLog.Remove(item);
			}
		}
	}
}
