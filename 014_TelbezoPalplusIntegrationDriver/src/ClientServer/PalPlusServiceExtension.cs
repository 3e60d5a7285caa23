using System.Collections.Generic;
using System.IO;
using Telbezo.Palplus.Integration.Driver.DataExchange;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using System.Runtime.Serialization;

namespace Telbezo.Palplus.Integration.Driver.ClientServer
{
	// Functionality to export/import methods both local and client server. Mainly used by offline converter
	// to export conversion methods. These methods can be used to convert offline shifters into a real session
	// by selectively re-playing them locally.

	public static class PalPlusServiceExtension
	{
		// Called on the source machine to serialize methods from that. You either can give a list of methods, or
		// leave the list empty to export all methods available in that source machine

		public static ExchangeDataPackage ExportMethods(this IPalPlusSchedulerService sourceSchedulerService, params string[] methodNamesToExport)
		{
			IEnumerable<string> methodList;
			// A null or empty list means every method the source scheduler knows is exported.
			if (methodNamesToExport == null || methodNamesToExport.Length == 0)
			{
				methodList = sourceSchedulerService.GetMethodNames();
			}
			else
			{
				methodList = methodNamesToExport;
			}

			var methods = new Dictionary<string, byte[]>();
			foreach (var methodName in methodList)
			{
				// Each method is saved into its own stream and then compressed on its own, so the
				// import side can decompress each one independently.
				var stream = new MemoryStream();
				sourceSchedulerService.SaveMethod(methodName, stream);

				// The dictionary key is the method name, so a name given twice keeps only the last
				// saved copy.
				methods[methodName] = stream.ToArray().Compress();
			}

			var serializableResult = new MethodExchangeDataPackage(methods);
			// The package is marked as raw data, which is the mode these compressed byte arrays
			// are sent in.
			serializableResult.ExchangeStateInternal = ExchangeMode.RawData;

			return serializableResult;
		}

		// Called to import aserialized method package to a destination machine. This might be a local session (then called like
		// sourceSchedulerService.ExportMethods().targetSchedulerService.ImportMethods()), or a server to import methods
		// of a client into the server on client disconnect 

		public static void ImportMethods(this IPalPlusSchedulerService targetSchedulerService, ExchangeDataPackage methodsPackage)
		{
			// With no target configuration given, the overload below chooses one itself.
			ImportMethods(targetSchedulerService, methodsPackage, null);
		}

		public static void ImportMethods(this IPalPlusSchedulerService targetSchedulerService, ExchangeDataPackage methodsPackage, IPalPlusConfigurationService targetConfiguration)
		{
			// The cast throws for any package other than a MethodExchangeDataPackage.
			var methods = ((MethodExchangeDataPackage)methodsPackage).methodData;

			// Only an offline PalPlus driver supplies its own configuration service. For any other
			// scheduler the target configuration stays null.
			if (targetConfiguration == null)
			{
				var palplusSchedulerService = targetSchedulerService as PalPlusDriverScheduledService;
				if (palplusSchedulerService != null && palplusSchedulerService.Driver.IsOffline)
				{
					targetConfiguration = palplusSchedulerService.Driver.Services.GetConfigurationService();
				}
			}

			// Methods are loaded in dictionary enumeration order, one stream per method.
			foreach (var method in methods)
			{
				targetSchedulerService.LoadMethodOrScript
					(
						new MemoryStream(method.Value.Decompress()),
						newMethodName: null,
						targetConfiguration: targetConfiguration
					);
			}
		}
	}

	[DataContract]
	public sealed class MethodExchangeDataPackage
		: ExchangeDataPackage
	{
		/// <summary>
		/// The public parameterless constructor is there for DataContract deserialization.
		/// </summary>
		public MethodExchangeDataPackage() {}

		internal MethodExchangeDataPackage(Dictionary<string, byte[]> methods)
		{
			methodData = methods;
		}

		[DataMember]
		internal Dictionary<string, byte[]> methodData { get; set; }
	}
}
