using System;
using System.Collections.Generic;
using System.IO;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Convenience extension to <see cref="IServiceLocator" /> that obtains an instance of the <see cref="IPalPlusConfigurationService" />.
    /// </summary>
    public static class PalPlusConfigurationServiceLocatorExtension
    {
        /// <summary>
        /// Gets the <see cref="IPalPlusConfigurationService" />.
        /// </summary>
        /// <param name="locator">The service locator.</param>
        /// <returns>The <see cref="IPalPlusConfigurationService" />.</returns>
        public static IPalPlusConfigurationService GetConfigurationService(this IServiceLocator locator)
        {
            return locator.GetService<IPalPlusConfigurationService>();
        }
    }

    /// <summary>
    /// Convenience extension to <see cref="IServiceLocator" /> that obtains an instance of the <see cref="IPalPlusSchedulerService" />.
    /// </summary>
    public static class PalPlusSchedulerServiceLocatorExtension
    {
        /// <summary>
        /// Gets the <see cref="IPalPlusSchedulerService" />.
        /// </summary>
        /// <param name="locator">The service locator.</param>
        /// <returns>The <see cref="IPalPlusSchedulerService" />.</returns>
        public static Scheduled.IPalPlusSchedulerService GetSchedulerService(this IServiceLocator locator)
        {
            return locator.GetService<Scheduled.IPalPlusSchedulerService>();
        }

        /// <summary>
        /// Tries to get the <see cref="IPalPlusSchedulerService" />.
        /// </summary>
        /// <param name="locator">The service locator.</param>
        /// <param name="schedulerService">The scheduler service.</param>
        /// <returns>
        ///   <see langword="true" /> if the scheduler service was found; otherwise, <see langword="false" />.
        /// </returns>
        public static bool TryGetSchedulerService(this IServiceLocator locator, out Scheduled.IPalPlusSchedulerService schedulerService)
        {
            // The lookup result is returned directly; schedulerService is set by TryGetService
            // whatever the outcome.
            return locator.TryGetService(out schedulerService);
        }

        /// <summary>
        /// Converts the string to a text stream.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>The text as read from the start at position zero.</returns>
        public static Stream ToTextStream(this string text)
        {
            var result = new MemoryStream();
            // The writer is not disposed, because disposing it would also close the MemoryStream
            // that is returned. The writer uses its default UTF-8 encoding.
            var writer = new StreamWriter(result);

            writer.Write(text);
            // Flush pushes the buffered text into the MemoryStream; without it the stream could be
            // empty.
            writer.Flush();

            // The position is reset to zero so that callers read from the start of the text
            // instead of the end.
            result.Position = 0;
            return result;
        }
    }

    /// <summary>
    /// The <see cref="ScriptResource"/> class is a utility class used to associate script resources found embedded
    /// in loaded assemblies or assemblies being executed.
    /// </summary>
    public class ScriptResource
    {
        /// <summary>
        /// Gets all implementation of the <see cref="IScriptExtensionProvider"/> in the loaded assemblies resources with the specified resource name.
        /// </summary>
        /// <param name="assemblyName">Name of the assembly.</param>
        /// <param name="assemblyFile">The assembly file.</param>
        /// <param name="forecLoad">if set to <see langword="true" /> and <paramref name="assemblyFile"/> is not <c>null</c> and the assembly cannot be found; try to load it from file.</param>
        /// <returns>Enumeration of <see cref="IScriptExtensionProvider"/> provider instances.</returns>
        public static IEnumerable<IScriptExtensionProvider> GetScriptProvidersFromAssembly(string assemblyName, string assemblyFile, bool forecLoad)
        {
            System.Reflection.Assembly assembly = null;

            if (assemblyName != null)
            {
                // Only assemblies already loaded in the current AppDomain are searched, and the
                // name match is exact and case-sensitive. When no name is given, this search is
                // skipped.
                foreach (System.Reflection.Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (asm.GetName().Name.Equals(assemblyName))
                    {
                        assembly = asm;
                        break;
                    }
                }
            }

            // The single & still evaluates both sides; the result is the same as && because both
            // operands are plain booleans. A file is loaded only when nothing was found by name
            // and forecLoad is set.
            if (assembly == null & forecLoad && assemblyFile != null)
            {
                if (!File.Exists(assemblyFile))
                {
                    // A file path that does not exist throws here, instead of the method silently
                    // returning no providers.
                    throw new System.IO.FileNotFoundException(assemblyFile);
                }

                assembly = System.Reflection.Assembly.LoadFrom(assemblyFile);
            }

            if (assembly == null)
            {
                // Because this method is an iterator, the search and any FileNotFoundException
                // only happen when the result is first enumerated.
                yield break;
            }

            foreach (var type in assembly.GetTypes())
            {
                // Types are matched by the interface's simple name only. Each match is created
                // through its parameterless constructor; an abstract type, or one without such a
                // constructor, throws when it is reached during enumeration.
                if (type.GetInterface(typeof(IScriptExtensionProvider).Name) != null)
                {
                    yield return (IScriptExtensionProvider)Activator.CreateInstance(type);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScriptResource" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="script">The script.</param>
        public ScriptResource(string name, string script)
        {
            Name = name;
            Script = script;
            // The executing assembly is this driver library, not the caller, so scripts created
            // with this overload are recorded as coming from the library.
            AssemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScriptResource" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="script">The script.</param>
        /// <param name="assemblyName">Name of the assembly.</param>
        public ScriptResource(string name, string script, string assemblyName)
        {
            Name = name;
            Script = script;
            AssemblyName = assemblyName;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the script.
        /// </summary>
        public string Script
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets an optional attribute indicating which assembly may have provided the script.
        /// </summary>
        public string AssemblyName
        {
            get;
            private set;
        }
    }

    /// <summary>
    /// Convenience extension to <see cref="IPalPlusDriver" /> that obtains an instance of the <see cref="IPalPlusConfigurationService.SystemInformation" />.
    /// </summary>
    public static class PalPlusConfigurationServiceISystemInformationExtension
    {
        /// <summary>
        /// Convenience extension to <see cref="IPalPlusDriver" /> that gets the system information from the configuration service.
        /// </summary>
        /// <param name="driver">The driver.</param>
        /// <returns>The <see cref="ISystemInformation" />; otherwise <see langword="null" />.</returns>
        public static ISystemInformation GetSystemInformation(this IPalPlusDriver driver)
        {
            // Returns null when the driver or its configuration service is missing, in the same
            // way as GetNetworkInformation.
            return driver?.Services.GetService<IPalPlusConfigurationService>()?.SystemInformation;
        }
    }
}
