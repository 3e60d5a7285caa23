using System.Reflection;
using NLog;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// Provides methods for logging messages after the startup of the application is completed.
    /// </summary>
    /// <remarks>
    /// The logging of component information after the startup of the process is especially useful for:
    ///	 - processes for which the initial logging has been altered by the log-level on the file logger 
    ///	 - processes that have been started without a user context (started by windows services)
    ///	 - processes that use un-/software for debug purposes.
    /// </remarks>
    public static class ServiceLogging
    {
        /// <summary>
        /// The Info line always carries the assembly's full name. The code base and the full list
        /// of referenced assemblies are logged only when Trace is enabled, because the list can be
        /// long.
        /// </summary>
        public static void LogComponentInformation(Logger logger, string componentDescription, Assembly assembly)
        {
            logger.Info("{0} {1}.", componentDescription, assembly.FullName);
            if (logger.IsTraceEnabled)
            {
                logger.Trace("Codebase: {0}", assembly.CodeBase);
				foreach (AssemblyName assemblyName in assembly.GetReferencedAssemblies())
				{
					logger.Trace("\tDependency: {0}", assemblyName.FullName);
				}
			}
        }
    }
}
