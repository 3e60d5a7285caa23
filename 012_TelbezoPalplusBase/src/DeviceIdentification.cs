using System;

namespace Telbezo.Palplus.Base
{
	/// <summary>
	/// Identifies a device or a tool
	/// </summary>
	public class DeviceIdentification
	{
		#region Methods
		private DeviceIdentification()
		{
			this.DeviceClass = string.Empty;
			this.DeviceFunction = string.Empty;
			this.ModuleClass = string.Empty;
			this.ModuleIdentification = string.Empty;
			this.DeviceId = Guid.Empty;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceIdentification"/> class for the specified
		/// data values.
		/// </summary>
		/// <param name="deviceClass">
		/// Device class
		/// </param>
		/// <param name="deviceFunction">
		/// Device function
		/// </param>
		/// <param name="moduleClass">
		/// Module class
		/// </param>
		/// <param name="moduleIdentification">
		/// Module identification
		/// </param>
		/// <param name="deviceId">
		/// Device identifier.
		/// </param>
		public DeviceIdentification(string deviceClass, 
			string deviceFunction, 
			string moduleClass, 
			string moduleIdentification, 
			Guid deviceId)
		{
			// Null inputs become empty strings, so the string properties are never null.
			this.DeviceClass = deviceClass ?? string.Empty;
			this.DeviceFunction = deviceFunction ?? string.Empty;
			this.ModuleClass = moduleClass ?? string.Empty;
			this.ModuleIdentification = moduleIdentification ?? string.Empty;
			this.DeviceId = deviceId;
		}

		/// <summary>
		/// Gets an instance of <see cref="DeviceIdentification"/> class for a device
		/// </summary>
		/// <param name="deviceClass">Device class</param>
		/// <param name="deviceFunction">Device function</param>
		/// <param name="moduleClass">Module class</param>
		/// <param name="moduleIdentification">Device identification</param>
		/// <param name="deviceId">Device identifier.</param>
		/// <returns>
		/// Returns an initialized instance of the <see cref="DeviceIdentification"/> class for a device. 
		/// </returns>
		public static DeviceIdentification FromDevice(string deviceClass, 
			string deviceFunction, 
			string moduleClass, 
			string moduleIdentification,
			Guid deviceId)
		{
			return new DeviceIdentification(deviceClass, deviceFunction, moduleClass, moduleIdentification, deviceId);
		}

		/// <summary>
		/// Gets an instance of <see cref="DeviceIdentification"/> class for a tool
		/// </summary>
		/// <param name="toolClass">Tool class</param>
		/// <param name="toolFunction">Tool function</param>
		/// <param name="toolId">Tool identifier.</param>
		/// <returns>
		/// Returns an initialized instance of the <see cref="DeviceIdentification"/> class for a tool. 
		/// </returns>
		public static DeviceIdentification FromTool(string toolClass, string toolFunction, Guid toolId)
		{
			// A tool has no module, so both module fields become empty strings.
			return new DeviceIdentification(toolClass, toolFunction, null, null, toolId);
		}

		/// <summary>
		/// Gets a <see cref="DeviceIdentification"/> class with empty values
		/// </summary>
		public static DeviceIdentification Empty
		{
			// Each call returns a new instance, so compare Empty by its values, not by reference.
			get
			{
				return new DeviceIdentification();
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets the device's function.
		/// </summary>
		public string DeviceFunction { get; private set; }
		/// <summary>
		/// Gets the module identification.
		/// </summary>
		public string ModuleIdentification { get; private set; }
		/// <summary>
		/// Gets the module class.
		/// </summary>
		public string ModuleClass { get; private set; }
		/// <summary>
		/// Gets the device's class.
		/// </summary>
		public string DeviceClass { get; private set; }
		/// <summary>
		/// Gets the device id.
		/// </summary>
		public Guid DeviceId { get; private set; }
		#endregion
	}
}
