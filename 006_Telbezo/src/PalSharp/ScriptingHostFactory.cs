/*
 * Finds the highest-versioned loaded assembly named PAL3TaskSDKRuntime, loading it by name if none
 * is loaded, then picks the first type in it that has an interface with the requested type's
 * simple name and creates it with the given constructor arguments. The chosen assembly and each
 * successful type match are kept in static caches shared by every call. The non-generic overload
 * passes the services object as the only constructor argument.
 */
using Telbezo.PALSampleControl.TaskSDK;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using JaldaVo.Chronos.Plugin;

namespace Telbezo.PalSharp
{
    public static class ScriptingHostFactory
    {
        private const string AssemblySDKName = "PAL3TaskSDKRuntime";
        
        /// <summary>
        /// Once set, later reads return it at once, so assemblies loaded afterwards are never
        /// considered.
        /// </summary>
        private static Assembly hostAssembly = null;

        /// <summary>
        /// Only matches are stored, so a requested type with no implementation triggers a full
        /// rescan on every call.
        /// </summary>
        private static readonly Dictionary<Type, Type> HostTypeDictionary = new Dictionary<Type, Type>();

        public static IPALSharpScriptingHost CreateHostObject(IPAL3Services palServices)
        {
            // The implementing type needs a constructor taking this one argument, or
            // Activator.CreateInstance throws MissingMethodException.
            return CreateHostObject<IPALSharpScriptingHost>(palServices);
        }

        internal static Assembly HostAssembly
        {
            get
            {
                if (ScriptingHostFactory.hostAssembly != null)
                {
                    return ScriptingHostFactory.hostAssembly;
                }

                // Keeps the highest version among same-named loaded assemblies, e.g. with 1.2 and
                // 1.5 loaded it keeps 1.5.
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    var name = assembly.GetName();

                    if (!Equals(name.Name, AssemblySDKName))
                    {
                        continue;
                    }

                    // The first match is taken because the field is still null; later ones replace
                    // it only with a strictly higher version.
                    if (hostAssembly == null || name.Version  > hostAssembly.GetName().Version)
                    {
                        ScriptingHostFactory.hostAssembly = assembly;
                    }
                }

                if (hostAssembly == null)
                {
                    hostAssembly = Assembly.Load(AssemblySDKName);
                }

                // Could not find/load the assembly
                if (hostAssembly == null)
                {
                    throw new MissingSatelliteAssemblyException(AssemblySDKName);
                }

                return hostAssembly;
            }
        }

        public static T CreateHostObject<T>(params object[] args)
        {
            Type targetType;

            var success = HostTypeDictionary.TryGetValue(typeof(T), out targetType);

            if (!success)
            {
                foreach (var type in HostAssembly.GetTypes())
                {
                    // GetInterface compares by simple name, so an interface with that name in
                    // another namespace also matches; the first such type in GetTypes order wins.
                    if (type.GetInterface(typeof(T).Name) == null)
                    {
                        continue;
                    }

                    targetType = type;
                    HostTypeDictionary[typeof(T)] = type;
                    break;
                }
            }

            if (targetType != null)
            {
                return (T)Activator.CreateInstance(targetType, args);
            }

            // No type matched, so the result is null for reference types such as interfaces.
            return default(T);
        }
    }
}
