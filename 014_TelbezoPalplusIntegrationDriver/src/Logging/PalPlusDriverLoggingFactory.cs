using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace Telbezo.Palplus.Integration.Driver.Logging
{
    /// <summary>
    /// Class that creates a default logging file checks for null for each parameter
    /// And loades our settings as default and sets the logging configuration
    /// </summary>
    internal class PalPlusDriverLoggingFactory
    {
        /// <summary>
        /// Creates a default logging file checks for null for each parameter
        /// And loades our settings as default and sets the logging configuration
        /// </summary>
        internal static void CreateDefaultLogging(ILoggingSettings loggingSettings)
        {
            // Fails early so a missing settings object is not mistaken for an absent configuration
            // stream.
            if (loggingSettings == null)
            {
                throw new ArgumentNullException("loggingSettings");
            }

            //merges default PalPlusDriver.NLog.config and if existant the Driver_XX.NLog.Config
            SetConfiguration(loggingSettings);
        }

        /// <summary>
        /// Converts a Stream containing a XML file into a XmlLoggingConfiguration
        /// </summary>
        /// <param name="configurationStream"></param>
        /// <returns></returns>
        private static XmlLoggingConfiguration StreamToXmlLoggingConfiguration(Stream configurationStream)
        {
            XmlLoggingConfiguration configurationFromStream = null;

            // A null stream, for example a resource that is not embedded, yields a null
            // configuration rather than an exception.
            if (configurationStream != null)
            {
                using (var xmlReader = System.Xml.XmlReader.Create(configurationStream))
                {
                    configurationFromStream = new XmlLoggingConfiguration(xmlReader);
                }
            }

            return configurationFromStream;
        }

        /// <summary>
        /// If LogConfiguration is null, applies the logging configuration of the passed in loadable
        /// Otherwise it merges the current configuration with the driver configuration
        /// </summary>
        /// <param name="loggingSettings"></param>
        private static void SetConfiguration(ILoggingSettings loggingSettings)
        {
            //copy the driver configuration
            XmlLoggingConfiguration driverConfiguration = StreamToXmlLoggingConfiguration(loggingSettings.Configuration);

            //check whether a logging configuration has been previously loaded
            if (LogManager.Configuration != null)
            {
                // The stream is read again here because the Configuration getter returns a fresh
                // stream each time.
                if (driverConfiguration != null)
                {
                    LogManager.Configuration = MergeConfigurations(StreamToXmlLoggingConfiguration(loggingSettings.Configuration),
                        LogManager.Configuration);
                }

            }
            else
            {
                // If the stream was null this leaves logging unconfigured.
                LogManager.Configuration = driverConfiguration;
            }
            // Existing loggers keep their old rules until told to pick up the new configuration.
            LogManager.ReconfigExistingLoggers();
            //need to flush once after setting configuration to initialize the targets -> this is a by design of NLog
            LogManager.Flush();
        }

        private static LoggingConfiguration MergeConfigurations(LoggingConfiguration defaultConfiguration,
            LoggingConfiguration currentConfiguration)
        {
            //merges default configuration with current configurations
            LoggingConfiguration merged = new LoggingConfiguration();
            LoggingConfiguration _defaultConfiguration = defaultConfiguration;

            //copy all targets from current configuration firsts
            foreach (var currentTarget in currentConfiguration.AllTargets)
            {
                merged.AddTarget(currentTarget.Name, currentTarget);
            }

            //add the-currently-not-existing defaults
            foreach (var target in _defaultConfiguration.AllTargets)
            {
                // Target names already present in the current configuration win, so defaults only
                // fill gaps.
                if (!merged.AllTargets.Any(y => y.Name.Equals(target.Name)))
                {
                    merged.AddTarget(target.Name, target);
                }
            }

            //copy all logging rules first
            foreach (var rule in currentConfiguration.LoggingRules)
            {
                merged.LoggingRules.Add(rule);
            }

            //now copy defaults to rules, due to NLog's FIRST RULE MATCH policy, copying the default
            //rules after the current will achieve that defaults has the last rules being aplied
            foreach (var rule in _defaultConfiguration.LoggingRules)
            {
                // A default rule is skipped when any current rule has the same logger name
                // pattern, even if the levels or targets differ.
                if (!merged.LoggingRules.Any(y => y.LoggerNamePattern.Equals(rule.LoggerNamePattern)))
                {
                    merged.LoggingRules.Add(rule);
                }
            }

            //copy variables from current configuration then defaults in case of override
            foreach (var pair in currentConfiguration.Variables)
            {
               merged.Variables.Add(pair);
            }
            foreach (var pair in _defaultConfiguration.Variables)
            {
                // Current variables take precedence; a default is added only if its key is still
                // free.
                if (!merged.Variables.ContainsKey(pair.Key))
                {
                    merged.Variables.Add(pair);
                }
            }

            return merged;
        }

        /// <summary>
        /// Triggers an immediate logs flush - use with precaution
        /// </summary>
        internal static void Flush()
        {
            LogManager.Flush();
        }

        /// <summary>
        /// Checks whether a logging configuration object has been previously loaded
        /// </summary>
        /// <returns>True if logging configuration has been already loaded and FALSE otherwise</returns>
        internal static bool HasLogConfigurationLoaded()
        {
            return LogManager.Configuration != null;
        }

        /// <summary>
        /// Removes the current logging configuration
        /// </summary>
        internal static void CleanUp()
        {
            // Clearing the configuration and reconfiguring leaves existing loggers with no rules,
            // so they write nothing.
            LogManager.Configuration = null;
            LogManager.ReconfigExistingLoggers();
        }
    }
}
