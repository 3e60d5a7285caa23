using Telbezo.Palplus.Integration.Driver.Implementation.Configuration;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using System;
using System.Linq;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Class Extension for ConfigurationService to handle ParamaterCollection obejcts.
    /// </summary>
    public static class ParamaterCollectionConfigurationServiceExtension
    {
        /// <summary>
        /// Set the Location of the parameter.
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="position"></param>
        public static void SetLocation(this ParameterCollection parameters, ISamplePosition position)
        {
            // The position is stored both as an object and as the sampleRack and sampleIndex
            // values, and GetLocation reads only those two values.
            parameters.SampleLocation = position;
            parameters.SetValue("sampleRack", position.TrayAddress);
            parameters.SetValue("sampleIndex", position.Index);
        }

        /// <summary>
        /// Returns the location of the parameter.
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="configurationService"></param>
        /// <returns></returns>
        public static ISamplePosition GetLocation(this ParameterCollection parameters, IPalPlusConfigurationService configurationService)
        {

            // A missing rack means no position is stored, so null is returned.
            var trayAddress = parameters.GetValue<Uri>("sampleRack");
            if (trayAddress == null)
                return null;

            var index = parameters.GetValue<int>("sampleIndex");


            // The service must be a PalPlusConfigurationBaseService, or the cast throws.
            return ((PalPlusConfigurationBaseService)configurationService).GetVial(trayAddress, index);
        }

    }
}
