using System.Collections.Generic;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// Provides methods to interpret sample addresses of samples processed by the scheduler and
    /// convert the address into a format that is used within the scheduler and
    /// its output.
    /// </summary>
    /// <seealso cref="IService" />
    public interface ISampleAddressConversionService : IService
    {
        /// <summary>
        /// Converts the specified logical address into an address within the scheduler output.
        /// </summary>
        /// <param name="addressSchema">The addressing schema.</param>
        /// <param name="address">The logical address within the structure denoted by <paramref name="addressSchema"/>.</param>
        /// <returns>An object representing the sample address.</returns>
        ISampleAddress ConvertAddress(string addressSchema, string address);

        /// <summary>
        /// Determines whether the [is valid address] exists.
        /// </summary>
        /// <param name="addressSchema">The address schema.</param>
        /// <param name="address">The address.</param>
        /// <returns></returns>
        bool IsValidAddress(string addressSchema, string address);

        /// <summary>
        /// Returns a list of supported addressing schemas.
        /// </summary>
        /// <returns>A list of supported schemas.</returns>
        IEnumerable<string> GetSupportedAddressingSchemas();

        /// <summary>
        /// Returns the addressing schema description.
        /// </summary>
        /// <param name="addressingSchema">The addressing schema.</param>
        /// <returns></returns>
        string GetAddressingSchemaDescription(string addressingSchema);
    }
}
