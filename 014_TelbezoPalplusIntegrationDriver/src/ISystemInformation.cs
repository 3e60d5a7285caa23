namespace Telbezo.Palplus.Integration.Driver
{
	using System;
	using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;

	/// <summary>
	/// Read-only view of what the PAL system reports about itself, plus two setters that report
	/// their outcome as a bool rather than a changed property value. Versions come in two forms.
	/// DriverVersion, AutosamplerSoftwareVersion and AutosamplerProtocolVersion are System.Version
	/// values and can be compared directly. DriverProductVersion and AutosamplerProductVersion are
	/// strings that may carry a changeset suffix after a hyphen, so "2.11.2477-A9304B02F0B2" cannot
	/// be handed to Version.Parse as is. Cut it at the first '-' to get "2.11.2477", then parse.
	/// Callers should read SystemName and TimeZone again after SetSystemName or SetSystemTimeZone
	/// returns true, rather than assume the new value, and should handle false as a normal outcome.
	/// With autoDaylightSaving set to false, the chosen zone keeps one offset all year.
	/// </summary>
	public interface ISystemInformation
	{
		/// <summary>
		/// Gets the system name.
		/// </summary>
		/// <returns>System name</returns>
		string SystemName { get; }

		/// <summary>
		/// Change name of PAL System. Fails, if it is not allowed to change the name
		/// </summary>
		/// <param name="newDeviceName">name of new device to be set</param>
		/// <returns>success</returns>
		bool SetSystemName(string newDeviceName);

		/// <summary>
		/// Gets the version from the driver.
		/// </summary>
		/// <returns>SystemVersion</returns>
		Version DriverVersion { get; }

		/// <summary>
		/// Gets the driver product version as string. This contains the versiuon string e.g. 2.11.2477
		/// and optional the changeset number added e.g. 2.11.2477-A9304B02F0B2
		/// </summary>
		/// <returns>Driver Product Version</returns>
		/// <remarks>If the version number is needed in a version compare operation, it is not suitable to 
		/// parse the driver version object into a version. The API will not be able to to cast the changeset 
		/// string in the version. So, if needed, please cut off the changeSet and parse only the version numbers</remarks>
		string DriverProductVersion { get; }

		/// <summary>
		/// Gets the version of the edition of the driver
		/// </summary>
		string Edition { get; }

		/// <summary>
		/// Gets the edition of the Autosampler. (Not implemented yet)
		/// 
		/// </summary>
		string AutosamplerEdition { get; }

		/// <summary>
		/// Gets the Autosampler encryption level. (Not implemented yet)
		/// </summary>
		string AutosamplerEncryption { get; }
		
		/// <summary>
		/// Gets the software version of the Autosampler
		/// </summary>
		/// <returns>Version</returns>
		/// <remarks>If the version number is needed in a version compare operation, it is not suitable to 
		/// parse the Autosampler product version object into a version. The API will not be able to to cast the changeset 
		/// string in the version. So, if needed, please cut off the changeSet and parse only the version numbers</remarks>
		Version AutosamplerSoftwareVersion { get; }

		/// <summary>
		/// Gets the product version of the Autosampler as string
		/// This contains the versiuon string e.g. 2.11.2477
		/// and optional the changeset number added e.g. 2.11.2477-A9304B02F0B2
		/// 
		/// </summary>
		/// <returns>Product version</returns>
		string AutosamplerProductVersion { get; }

		/// <summary>
		/// Gets the protocol version of the Autosampler.
		/// </summary>
		Version AutosamplerProtocolVersion { get; }

		/// <summary>
		/// Gets the autosampler serial number.
		/// </summary>
		string AutoSamplerSerialNumber { get; }
		
		/// <summary>
		/// Gets the handling behavior of the tool (1 handling, 2 handling, pipetting)
		/// </summary>
        /// <returns>Tool handling behavior. Returns NotAvailable if headfunctionality is not available, is not present and needed by application side.</returns>
		ToolHandlingBehavior ToolHandlingBehaviorLeft { get; }
		
		/// <summary>
		/// Gets the handling behavior of Tool (1 handling, 2 handling, pipetting)
		/// </summary>
        /// <returns>Tool handling behavior. Returns NotAvailable if headfunctionality is not available, is not present and needed by application side.</returns>
		ToolHandlingBehavior ToolHandlingBehaviorRight { get; }

		/// <summary>
		/// Gets the hardware special features for the left head of the device
		/// </summary>
		HeadSpecialFetures HeadFeaturesLeft { get; }

		/// <summary>
		/// Gets the hardware special features for the right head of the device
		/// </summary>
		HeadSpecialFetures HeadFeaturesRight { get; }

		/// <summary>
		/// Gets the type of the autosampler robot (Single or dual)
		/// </summary>
		PALRobotType RobotType { get; }

		/// <summary>
		/// Gets the Autosampler type information. For each autosampler another string.
		/// </summary>
		string AutosamplerTypeInformation { get; }

		/// <summary>
		/// Gets the svn revision as string.
		/// </summary>
		/// <returns>svn revision</returns>
		/// <remarks>This is no build in Command, because of getting a higher ordering of the command</remarks>
		string ChangeSet { get; }

		/// <summary>
		/// Gets the region name for system.
		/// </summary>
		string Region { get; }

		/// <summary>
		/// Gets the language name for system.
		/// </summary>
		string Language { get; }

		/// <summary>
		/// Gets the PAL Systems's related time zone.
		/// </summary>
		string TimeZone { get; }

		/// <summary>
		/// Sets the PAL Systems's related time zone.
		/// </summary>
		/// <param name="timeZone">Name of the desired time zone to set</param>
		/// <param name="autoDaylightSaving">flag to enable or disable automatic daylight saving for the time zone. If de-activated, daylight saving will not adjusted is the case of
		/// switching between winter and summer time of the new time zone. </param>
		/// <returns>Returns TRUE if the time zone was successfully set. FALSE if not, e.g. because the time zone is a historical.</returns>
		bool SetSystemTimeZone(string timeZone, bool autoDaylightSaving);
	}
}
