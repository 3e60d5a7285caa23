/*
 * Keeps method definitions by cycle name and hands out one MethodConfiguration per cycle name
 * combined with the current GCName. A cycle must be added before its configuration is requested.
 * The first request for a given name and GCName builds the configuration and restores its defaults
 * with a shared head assignment. Later requests return that cached object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
	internal class MethodStore : IMethodStoreInternal
	{
		private readonly Dictionary<string, MethodDefinition> cycles = new Dictionary<string, MethodDefinition>();
		/// <summary>
		/// Keys are the cycle name followed directly by GCName, so "Prep" and "GC1" give "PrepGC1";
		/// a null GCName adds nothing and leaves the key "Prep".
		/// </summary>
		private readonly Dictionary<string, MethodConfiguration> methods = new Dictionary<string, MethodConfiguration>();

		public bool HasCycle(string cycleName)
		{
			return cycles.ContainsKey(cycleName);
		}

		public bool HasBuiltInCycle(string cycleName)
		{
			MethodDefinition methodDefinition;
			cycles.TryGetValue(cycleName, out methodDefinition);
			return methodDefinition != null && methodDefinition.BuiltIn;
		}

		/// <summary>
		/// Changing this makes later lookups build new configurations, while those cached under the
		/// old value stay in the dictionary.
		/// </summary>
		public string GCName { get; set; }

		public IEnumerable<string> MethodNames
		{
			get
			{
				return cycles.Keys.ToArray();
			}
		}

		public MethodConfiguration GetMethodConfiguration(string cycleName)
		{
			if (cycleName == null)
			{
				throw new ArgumentNullException("cycleName");
			}
			MethodDefinition methodDefinition;
			if (!cycles.TryGetValue(cycleName, out methodDefinition))
			{
				throw new ArgumentException("The specified Cycle does not exist.");
			}
			string key = cycleName + GCName;
			MethodConfiguration methodConfiguration;
			if (!methods.TryGetValue(key, out methodConfiguration))
			{
				methods.Add(key, methodConfiguration = new MethodConfiguration(methodDefinition));
				methodConfiguration.RestoreDefaultConfiguration(HeadAssignment.Shared);
			}
			return methodConfiguration;
		}

		public void AddCycle(string cycleName, MethodDefinition cycleConfiguration)
		{
			if (cycleName == null)
			{
				throw new ArgumentNullException("cycleName");
			}
			if (cycleConfiguration == null)
			{
				throw new ArgumentNullException("cycleConfiguration");
			}
			cycles.Put(cycleName, cycleConfiguration);
		}

		public void RemoveCycle(string cycleName)
		{
			// An unknown cycle is not built in, so removing it does nothing. Only the
			// configuration under the current GCName is dropped.
			if (HasBuiltInCycle(cycleName))
			{
				throw new InvalidOperationException("Build-in methods scripts cannot be removed.");
			}
			cycles.Remove(cycleName);
			string key = cycleName + GCName;
			methods.Remove(key);
		}

		public void Clear()
		{
			methods.Clear();
			cycles.Clear();
		}
	}
}
