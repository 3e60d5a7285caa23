using System;

namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    ///     Represents information about the method (script or built-in method).
    /// </summary>
    public interface IMethodInfo
    {
        /// <summary>
        ///     Gets the type of the method.
        /// </summary>
        MethodType Type { get; }

        /// <summary>
        ///     Gets the name of the method.
        /// </summary>
        string Name { get; }

        /// <summary>
        ///     Gets the description of the method.
        /// </summary>
        string Description { get; }

        /// <summary>
        ///     Gets the version of the method.
        /// </summary>
        string ScriptVersion { get; }

        /// <summary>
        ///     Gets the creation date.
        /// </summary>
        DateTime CreationDate { get; }

        /// <summary>
        ///     Gets the last modified date.
        /// </summary>
        DateTime LastModifiedDate { get; }
    
    }
}
