/*
 * Stores the CSV import wizard's choices per user, as typed properties over
 * ApplicationSettingsBase. Each property reads and writes the base indexer under its own name
 * through nameof, so renaming a property also renames its stored key. When nothing is stored yet,
 * the DefaultSettingValue text is converted to the property's type. Values are written out when
 * Save is called on the instance.
 */
using System.Configuration;

namespace ChronosCSVImport.Properties
{
    /// <summary>
    /// The wizard's last used values, kept per user.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Every caller shares this one instance, and Synchronized wraps it so the settings can be
        /// used from several threads.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SettingsUpgraded { get { return (bool)this[nameof(SettingsUpgraded)]; } set { this[nameof(SettingsUpgraded)] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SaveToSampleList { get { return (bool)this[nameof(SaveToSampleList)]; } set { this[nameof(SaveToSampleList)] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowError { get { return (bool)this[nameof(ShowError)]; } set { this[nameof(ShowError)] = value; } }

        /// <summary>
        /// IgnoreIncorrectLines and AbortWhenIncorrectLine are stored separately, and nothing here
        /// keeps them from both being true.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IgnoreIncorrectLines { get { return (bool)this[nameof(IgnoreIncorrectLines)]; } set { this[nameof(IgnoreIncorrectLines)] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AbortWhenIncorrectLine { get { return (bool)this[nameof(AbortWhenIncorrectLine)]; } set { this[nameof(AbortWhenIncorrectLine)] = value; } }

        /// <summary>
        /// The text settings start out as empty strings, not null.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string Template { get { return (string)this[nameof(Template)]; } set { this[nameof(Template)] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string CSVFile { get { return (string)this[nameof(CSVFile)]; } set { this[nameof(CSVFile)] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int SamplesToImport { get { return (int)this[nameof(SamplesToImport)]; } set { this[nameof(SamplesToImport)] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string SampleListFile { get { return (string)this[nameof(SampleListFile)]; } set { this[nameof(SampleListFile)] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Method { get { return (string)this[nameof(Method)]; } set { this[nameof(Method)] = value; } }
    }
}
