/*
 * Routes each operation outcome to a general health monitor and, when the category is known, to
 * one of six per-operation monitors. A case-sensitive alias table maps verbs to positions in
 * Profiles, so "delete" and "remove" both go to the "discard" monitor. A null or unknown category
 * is counted only in General.
 */
using System;
using System.Collections.Generic;

namespace Foundation.Diagnostics
{
	public class SystemMonitor
	{
		private Dictionary<string, int> _profileIndex = new Dictionary<string, int>();

		public SystemMonitor()
		{
			General = new HealthMonitor { Id = "general" };
			Profiles = new HealthMonitorCollection();

			Profiles.Add(new HealthMonitor { Id = "add" });
			Profiles.Add(new HealthMonitor { Id = "change" });
			Profiles.Add(new HealthMonitor { Id = "amend" });
			Profiles.Add(new HealthMonitor { Id = "discard" });
			Profiles.Add(new HealthMonitor { Id = "get" });
			Profiles.Add(new HealthMonitor { Id = "task" });

			// The numbers are positions in Profiles and must follow the Add order above. Index 2
			// is the monitor with Id "amend"; it receives "reject" and "decline", while "amend"
			// itself goes to index 1.
			_profileIndex.Add("add", 0);
			_profileIndex.Add("alter", 1);
			_profileIndex.Add("amend", 1);
			_profileIndex.Add("edit", 1);
			_profileIndex.Add("modify", 1);
			_profileIndex.Add("change", 1);
			_profileIndex.Add("reject", 2);
			_profileIndex.Add("decline", 2);
			_profileIndex.Add("discard", 3);
			_profileIndex.Add("remove", 3);
			_profileIndex.Add("delete", 3);
			_profileIndex.Add("get", 4);
			_profileIndex.Add("list", 4);
			_profileIndex.Add("queue", 4);
			_profileIndex.Add("task", 5);
			_profileIndex.Add("job", 5);
			_profileIndex.Add("todo", 5);
		}

		public HealthMonitor General { get; private set; }
		public HealthMonitorCollection Profiles { get; private set; }

		public void LogOutcome(string category, bool success, TimeSpan? duration)
		{
			General.LogOutcome(success, duration);

			// Lookups use the default comparer, so "Delete" does not match "delete".
			if (category != null && this._profileIndex.TryGetValue(category, out int profile))
				Profiles[profile].LogOutcome(success, duration);
		}
	}
}
