/*
 * Finds extension assemblies under a directory tree and keeps a static, process-wide list of the
 * provider attributes they declare. LoadLibraries must run first: it walks the tree, loads each
 * matching file as a managed assembly, checks its required platform version, records new
 * ExtensionProviderAttribute entries and runs their marked static initializers.
 * LoadExtensionLibraries then reads that list and creates one new instance per provider whose type
 * fits the requested TProvider. Failures are logged and skipped, so a bad file never stops the
 * scan.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using NLog;
using Directory = System.IO.Directory;
using File = System.IO.File;

namespace Telbezo.Palplus.Base.Extensions
{
    public static class ExtensionLibraryLoader
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof (ExtensionLibraryLoader).FullName);
        /// <summary>
        /// The version of the assembly that contains this loader, used as the platform version that
        /// every extension's required range is checked against.
        /// </summary>
        private static readonly Version platformVersion;

        /// <summary>
        /// Filled by SearchProviderTypes and read by LoadExtensionLibraries; it only grows and is
        /// not locked.
        /// </summary>
        private static readonly List<ExtensionProviderAttribute> providers;

        #region Initalize

        static ExtensionLibraryLoader()
        {
            providers = new List<ExtensionProviderAttribute>();
            platformVersion = Assembly.GetExecutingAssembly().GetName().Version;
        }

        #endregion

        #region Loading

        /// <summary>
        /// With no patterns given, "*.dll" and "*.exe" are searched in every directory under
        /// rootPath.
        /// </summary>
        public static void LoadLibraries(string rootPath, params string[] searchPatterns)
        {
            if (searchPatterns.Length != 0)
                SearchExtensionRecursive(rootPath, searchPatterns);
            else
                SearchExtensionRecursive(rootPath, "*.dll", "*.exe");
        }

        /// <summary>
        /// Returns nothing new unless LoadLibraries found providers earlier; each call creates
        /// fresh instances, so calling twice adds the providers to result twice.
        /// </summary>
        public static void LoadExtensionLibraries<TProvider>(ICollection<TProvider> result)
            where TProvider : class
        {
            foreach (ExtensionProviderAttribute provider in providers)
            {
                // Only providers whose type derives from or implements TProvider are created; the
                // others stay listed for other requests.
                if (typeof(TProvider).IsAssignableFrom(provider.ProviderType))
                {
                    TProvider instance = LoadProvider<TProvider>(provider);
                    if (instance != null)
                        result.Add(instance);
                }
            }
        }

        #endregion

        #region Search and Load Extension Libraries

        /// <summary>
        /// Depth-first: every subdirectory is searched before the files of this directory, so
        /// deeper assemblies are registered first.
        /// </summary>
        private static void SearchExtensionRecursive(string directory, params string[] searchPatterns)
        {
            #region Search Subdirectories

            try
            {
                // A missing directory ends the whole method, so neither its subdirectories nor its
                // files are searched.
                if (!Directory.Exists(directory))
                    return;

                foreach (string subDirectory in Directory.GetDirectories(directory))
                    SearchExtensionRecursive(subDirectory, searchPatterns);
            }
            catch (Exception exception)
            {
                // A failure while listing subdirectories is only logged, and the files of this
                // directory are still searched below.
                logger.Error("Couldn't recursively load extension libraries", exception);
            }

            #endregion

            #region Search directory files

            try
            {
                foreach (string pattern in searchPatterns)
                {
                    foreach (string file in Directory.GetFiles(directory, pattern))
                    {
                        try
                        {
                            Assembly extensionAssembly;

                            #region Try loading as a .NET assembly

                            try
                            {
                                // LoadFrom throws BadImageFormatException for native DLLs or EXEs,
                                // which are skipped quietly at Info level rather than reported as
                                // errors.
                                extensionAssembly = Assembly.LoadFrom(file);
                            }
                            catch (BadImageFormatException badAssemblyException)
                            {
                                logger.InfoException(
                                    String.Format("Could not load assembly file (probably native, not managed) {0}: ", file),
                                    badAssemblyException);
                                continue;
                            }
                            catch (IOException badFileException)
                            {
                                logger.InfoException(
                                    String.Format("Could not load assembly file (probably native, not managed) {0}: ", file),
                                    badFileException);
                                continue;
                            }

                            #endregion

                            // An assembly outside its declared platform range is loaded but none
                            // of its providers are registered.
                            if (!ValidateVersions(extensionAssembly))
                                continue;

                            SearchProviderTypes(extensionAssembly);
                        }
                        catch (Exception exception)
                        {
                            // Covers the version check and provider registration; one bad assembly
                            // is logged and the loop moves to the next file.
                            logger.Warn("Couldn't load assembly file {0}: ", file, exception);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                logger.Error("Error while loading Extension Libraries", exception);
            }

            #endregion
        }

        private static void SearchProviderTypes(ICustomAttributeProvider assembly)
        {
            #region Search attributes

            // Provider attributes are declared on the assembly itself, not on the provider types.
            object[] extensionProviderAttributes = assembly.GetCustomAttributes(typeof(ExtensionProviderAttribute), true);

            foreach (ExtensionProviderAttribute extensionProvider in extensionProviderAttributes)
            {
                Type providerType = extensionProvider.ProviderType;

                // Attributes without a provider type are ignored.
                if (providerType == null)
                    continue;

                // A provider already listed, for example when the same assembly is reached again,
                // is neither added nor initialized twice.
                if (!providers.Contains(extensionProvider))
                {
                    logger.Info("Found extension library {0}", extensionProvider.ProviderType);

                    // Save the provider
                    providers.Add(extensionProvider);

                    // Get extension provider static initializer
                    MethodInfo[] staticMethods = providerType.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);

                    // Every static method marked ExtensionTypeInitializerAttribute is run once,
                    // right after its provider is recorded.
                    foreach (MethodInfo method in staticMethods)
                    {
                        if (method.GetCustomAttributes(typeof(ExtensionTypeInitializerAttribute), false).Length == 0)
                            continue;

                        logger.Info("Calling extension type initializer for {0}", providerType);

                        // Called with no arguments, so a marked initializer must take none; an
                        // exception here ends processing of this assembly's remaining attributes,
                        // though this provider stays listed.
                        method.Invoke(null, new object[] {});
                    }
                }
            }

            #endregion
        }

        private static TProvider LoadProvider<TProvider>(ExtensionProviderAttribute attribute)
            where TProvider : class
        {
            try
            {
                // Creates the type by full name from its own assembly through its parameterless
                // constructor; the as cast yields null instead of throwing when the instance does
                // not fit TProvider.
                TProvider provider = attribute.ProviderType.Assembly.CreateInstance(attribute.ProviderType.FullName)
                    as TProvider;

                if (provider != null)
                    logger.Info("Loaded Extension Provider {0} from type {1} ({2}), assembly: {3}.",
                        attribute.Name,
                        provider.GetType().FullName,
                        attribute.ProviderType.Assembly.FullName,
                        attribute.ProviderType.Assembly.ManifestModule.FullyQualifiedName);

                return provider;
            }
            catch (Exception exception)
            {
                logger.Error("Couldn't create an instance of the Extension Provider {0}", attribute.ProviderType, exception);
            }

            // Reached only when creation threw; the caller treats null as nothing to add.
            return null;
        }

        /// <summary>
        /// Accepts the assembly when the platform version lies within the inclusive MinVersion to
        /// MaxVersion range of the first RequiredPlatformVersionAttribute found.
        /// </summary>
        private static bool ValidateVersions(Assembly assembly)
        {
            foreach (object attribute in assembly.GetCustomAttributes(true))
            {
                RequiredPlatformVersionAttribute requiredPlatformVersionAttribute = attribute as RequiredPlatformVersionAttribute;

                if (requiredPlatformVersionAttribute != null)
                {
                    bool valid = ((requiredPlatformVersionAttribute.MinVersion <= platformVersion)
                                  && (requiredPlatformVersionAttribute.MaxVersion >= platformVersion));

                    if (!valid)
                    {
                        logger.Error(CultureInfo.InvariantCulture,
                            "Assembly {0} was not loaded because it is not compatible with found platform version. Platform version: {1} Required: {2} - {3}",
                            assembly.GetName().Name,
                            platformVersion, requiredPlatformVersionAttribute.MinVersion, requiredPlatformVersionAttribute.MaxVersion);
                    }

                    // Only the first matching attribute decides; any further ones are never
                    // checked.
                    return valid;
                }
            }

            logger.Debug(CultureInfo.InvariantCulture,
                "Assembly {0} was loaded but it did not provide a RequiredPlatformVersionAttribute.", assembly.GetName().Name);

            // Assemblies that state no version requirement are always accepted.
            return true;
        }

        #endregion
    }
}
