using System;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Abstract base class to help find static license checks performed by using reflection
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public abstract class LicenseCheckerAttribute : Attribute
    {
        /// <summary>
        /// License checking function, used to disable plugins if the license is not present, or for other features.
        /// </summary>
        /// <returns>A string containing details of the license check. This string will be displayed as part of the Software options GUI display.</returns>
        public abstract string CheckLicense();
    }
}
