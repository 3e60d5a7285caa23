using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Sockets;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Offline;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.PalPlusObjects.Spezialized;

using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Configuration
{
	/// <summary>
	/// Works on a configuration held locally, without a live instrument; a default configuration is
	/// loaded at construction so the service is usable at once.
	/// </summary>
	internal class PalPlusOfflineConfigurationService : PalPlusConfigurationBaseService, IPalPlusOfflineConfigurationService
	{
		private static readonly Logger logger = LogManager.GetCurrentClassLogger();
		private readonly IMachineOfflineService _machineOfflineService;

		internal PalPlusOfflineConfigurationService(PalPlusDriver driver,
													IServiceFactory palPlusOfflineApiServiceFactory)
			: base(driver, palPlusOfflineApiServiceFactory)
		{
			// connect required services
			this._machineOfflineService = this.GetPalPlusService<IMachineOfflineService>();
			LoadAndInitDriverDefaults();
		}




		/// <summary>
		/// Offline configurations are never validated; both overloads return an empty sequence.
		/// </summary>
		public override IEnumerable<IValidationMessage> ValidateConfiguration()
		{
			yield break;
		}

		public override IEnumerable<IValidationMessage> ValidateConfiguration(bool executePlausibilityChecks)
		{
			yield break;
		}


		/// <summary>
		/// Here "connected" means a configuration has been loaded, not that a network link exists.
		/// </summary>
		protected internal override void CheckConnected()
		{
			if (this.ModuleManager == null)
			{
				throw new DriverOfflineException("The Offline Service has no Configuration loaded. Use ReadConfigurationfromActiveConnection or ReadConfiguration(file).");
			}
		}


		private void LoadAndInitDriverDefaults()
		{
			logger.Debug("Load And Init Driver Defaults");
			// if the MachineOffline could not be read, read an empty
			// configuration now.
			if (!this._machineOfflineService.IsLoaded)
			{
				// The default provider is disposed once it has been read, before InitService runs.
				using (IPalPlusDataProvider defaultConfigurationDataProvider = GetDefaultConfigurationDataProvider())
				{
					this._machineOfflineService.ReadConfiguration(defaultConfigurationDataProvider);
				}
			}

			this.InitService();
		}

		/// <summary>
		/// Reads the current configuration from the currently connected host.
		/// </summary>
		public void ReadConfigurationFromActiveConnection()
		{
            // Needs a live remote connection, since the data is read through the online services.
            if (!this.Driver.Services.GetRemoteService().IsConnected)
			{
				throw new DriverException("The Driver is not connected.");
			}

			IMachineDataService dataService = this.Driver.GetPalPlusService<IMachineDataService>();
			IMachineMaintenanceService maintenanceService = this.Driver.GetPalPlusService<IMachineMaintenanceService>();


			// load the config from the remote instrument
			this._machineOfflineService.ReadConfiguration(dataService, maintenanceService);



			// if the service is not fully synchronized, load it completely

            if (this._machineOfflineService.SynchronizedParameterFragment != ParameterFragment.All)
			{
				var configService = (PalPlusConfigurationService) Driver.Services.GetConfigurationService();
				this._machineOfflineService.UpdateConfiguration(configService.ModuleManager.GetActiveMachineDataObjects());

			}

			// then init the driver objects
			this.InitService();
		}

		public bool HasConfigurationLoaded
		{
			get { return this.ModuleManager != null; }
		}

		/// <summary>
		/// Reads configuration data from a stream object, 
		/// which has been written using WriteConfiguration() before.
		/// </summary>
		/// <param name="stream">The Stream object containing configuration data to be read.</param>
		public void ReadConfiguration(System.IO.Stream stream)
		{
			// The stream must hold GZip data in the layout written by WriteConfiguration.
			using (GZipOfflineDataProvider dataProvider = new GZipOfflineDataProvider(stream))
			{
				this._machineOfflineService.ReadConfiguration(dataProvider);
			}

			this.InitService();
		}

		/// <summary>
		/// Reads configuration data from a *.pal file, which has been written using WriteConfiguration() before.
		/// </summary>
		/// <param name="configFileName"></param>
		public void ReadConfiguration(string configFileName)
		{
			using (System.IO.FileStream fs = System.IO.File.OpenRead(configFileName))
			{
				this.ReadConfiguration(fs);
			}
		}

		/// <summary>
		/// Reads a stored configuration of a recently connected instrument host from the standard local application configuration location.
		/// </summary>
		/// <param name="instumentHost">The name of Recetntly connected instrument.</param>
		public void ReadRecentlyConnectedInstrumentConfiguration(string instumentHost)
		{
			try
			{
				using (System.IO.Stream stream = RecentConnectionsHelper.GetRecentlyConnectedHostConfiguration(instumentHost))
				{
					this.ReadConfiguration(stream);
				}
			}
			catch (System.IO.FileNotFoundException)
			{
				// A missing stored configuration is reported as an unavailable resource named by
				// the host.
				throw new DriverResourceNotAvailableException(instumentHost);
			}
		}

		/// <summary>
		/// Writes all currently local configuration and machine data to a stream to read it on a remote host using ReadConfiguration().
		/// </summary>
		/// <param name="stream">The output stream.</param>
		public void WriteConfiguration(System.IO.Stream stream)
		{
			// Throws DriverOfflineException when no configuration has been loaded.
			this.CheckConnected();
			using (GZipOfflineDataProvider dataProvider = new GZipOfflineDataProvider(stream))
			{
				this._machineOfflineService.WriteConfiguration(dataProvider);
			}
		}



	}
}
