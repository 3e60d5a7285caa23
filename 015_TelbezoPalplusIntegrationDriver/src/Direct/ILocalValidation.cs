using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Direct
{
    /// <summary>
    /// Interface for activities that validate themselves locally.
    /// </summary>
    internal interface ILocalValidation
    {
        /// <summary>
        /// Perform the local validation of the activity.
        /// </summary>
        /// <returns>validation message</returns>
        IActivityValidationMessage Validate();
    }
}
