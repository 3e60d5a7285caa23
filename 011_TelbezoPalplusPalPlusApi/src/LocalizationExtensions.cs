using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// Contains extension methods for providing localized strings (e.g. for UI purposes).
    /// </summary>
    public static class LocalizationExtensions
    {
        /// <summary>
        /// Provides the localized message of the exception, based on the resource key and the provided localization arguments.
        /// </summary>
        /// <param name="exception">The exception which contains the resource id and localization arguments.</param>
        /// <returns>
        /// The exception's message, using the resource id and localization arguments of the exception intead of the message provided by <see cref="Exception.Message"/>.
        /// </returns>
        public static string GetLocalizedMessage(this PalException exception)
        {
            // An empty or missing localization key falls back to the exception's plain Message
            // instead of a resource lookup.
            return string.IsNullOrEmpty(exception.LocalizationKey)
                       ? exception.Message
                       : ModelTranslations.FormatMessage(exception.LocalizationKey, exception.LocalizationArguments);
        }

        /// <summary>
        /// Provides the localized message of the system message, based on the resource key and the provided localization arguments.
        /// </summary>
        /// <param name="systemMessage">The system message which contains the resource id and localization arguments.</param>
        /// <returns>The system message's message, using the resource id and localization arguments of the exception intead of the message provided by <see cref="ILocalizableMessage.Arguments"/>.</returns>
        public static string GetLocalizedMessage(this ILocalizableMessage systemMessage)
        {
            // If formatting yields null, the raw localization key is shown, so the caller never
            // gets null unless the key itself is null.
            return ModelTranslations.FormatMessage(systemMessage.LocalizationKey, systemMessage.Arguments) ?? systemMessage.LocalizationKey;
        }
        
        /// <summary>
        /// Provides the localized message of the status message, based on the resource key and the provided localization arguments.
        /// </summary>
        /// <param name="statusMessage">The system message which contains the resource id and localization arguments.</param>
        /// <returns>The system message's message, using the resource id and localization arguments of the exception intead of the message provided by <see cref="ILocalizableMessage.Arguments"/>.</returns>
        public static string GetLocalizedMessage(this StatusMessage statusMessage)
        {
            // There are three fallbacks in this order: the formatted resource, then the status
            // message's own Message, then the raw key.
            return ModelTranslations.FormatMessage(statusMessage.LocalizationKey, statusMessage.Arguments) ??
                   statusMessage.Message ?? statusMessage.LocalizationKey;
        }

        /// <summary>
        /// Provides the ActivityName in its current language.
        /// </summary>
        public static string GetDisplayName(this IActivityDescriptionData activity)
        {
            // When no translation is found, the untranslated activity name is returned.
            return ModelTranslations.ResolveText(CoreActivityResources.ResourceManager, activity.ActivityName,
                                                 null, null) ?? activity.ActivityName;
        }

        /// <summary>
        /// Provides the displayname of a machineobjectdescription in its current language.
        /// </summary>
        public static string GetDisplayName(this IMachineObjectDescriptionData machineObjectDescription)
        {
            // When no translation is found, the name is shown with the "Description" text removed,
            // so a name such as "GripperDescription" becomes "Gripper".
            return ModelTranslations.ResolveText(CoreMachineObjectResources.ResourceManager, machineObjectDescription.Name,
                                                 null, null) ?? RemoveDescriptionString(machineObjectDescription.Name);
        }

        private static String RemoveDescriptionString(string descriptionName)
        {
            // A null name becomes an empty string rather than null. Every occurrence of
            // "Description" is removed, not only one at the end.
            return descriptionName == null ? String.Empty : descriptionName.Replace("Description", String.Empty);
        }

        /// <summary>
        /// Provides the displaycategory of a machineobjectdescription in its current language.
        /// </summary>
        public static string GetDisplayCategoryName(this IMachineObjectDescriptionData machineObjectDescription)
        {
            // The category is looked up as an entry under the "MOCategories" text. When no
            // translation is found, the raw category string is returned.
            return ModelTranslations.ResolveText(CoreMachineObjectResources.ResourceManager, "MOCategories",
                                                 machineObjectDescription.Category, null) ?? machineObjectDescription.Category;
        }
    }
}
