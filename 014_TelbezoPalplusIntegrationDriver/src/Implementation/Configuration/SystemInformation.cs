/*
 * Holds the system information reported by the machine: driver and autosampler versions, edition,
 * identity, head and tool behaviour, robot type and regional settings. The values have internal
 * setters, so only code in this assembly fills them. Callers outside see them as read-only. The
 * two methods that change settings on the system pass the request straight to the owning
 * configuration service. Their results come back from that service unchanged, and the properties
 * here are never updated directly by those methods.
 */
using System;
using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Configuration
{
	/// <summary>
	/// What the PAL system reports about itself, filled by the configuration service; the two
	/// setters go through the service, which drops this cached view on success.
	/// </summary>
	internal class SystemInformation : Telbezo.Palplus.Integration.Driver.ISystemInformation
	{
		/// <summary>
		/// The configuration service that created this object; it carries out the two change
		/// requests.
		/// </summary>
		private readonly PalPlusConfigurationBaseService _service;

		internal SystemInformation(PalPlusConfigurationBaseService service)
		{
			_service = service;
		}

		public string SystemName { get; internal set; }

		public bool SetSystemName(string newDeviceName)
		{
			// The result is the service's answer; SystemName itself is not updated here.
			return _service.SetSystemName(newDeviceName);
		}

		public Version DriverVersion { get; internal set; }

		public string DriverProductVersion { get; internal set; }

		public string Edition { get; internal set; }

		public string AutosamplerEdition { get; internal set; }

		public string AutosamplerEncryption { get; internal set; }

		public Version AutosamplerSoftwareVersion { get; internal set; }

		public string AutosamplerProductVersion { get; internal set; }

		public Version AutosamplerProtocolVersion { get; internal set; }

		public string AutoSamplerSerialNumber { get; internal set; }

		public ToolHandlingBehavior ToolHandlingBehaviorLeft { get; internal set; }

		public ToolHandlingBehavior ToolHandlingBehaviorRight { get; internal set; }

		public HeadSpecialFetures HeadFeaturesLeft { get; internal set; }

		public HeadSpecialFetures HeadFeaturesRight { get; internal set; }

		public PALRobotType RobotType { get; internal set; }

		public string AutosamplerTypeInformation { get; internal set; }

		public string ChangeSet { get; internal set; }

		public string Region { get; internal set; }

		public string Language { get; internal set; }

		public string TimeZone { get; internal set; }

		public bool SetSystemTimeZone(string timeZone, bool autoDaylightSaving)
		{
			// Passes both the zone and the daylight-saving flag through unchanged and returns the
			// service's result.
			return _service.SetSystemTimeZone(timeZone, autoDaylightSaving);
		}
	}
}
