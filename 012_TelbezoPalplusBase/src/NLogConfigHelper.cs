/*
 * Reads and changes the minimum level of the NLog rule whose logger pattern contains
 * "telbezo.palplus.*" and that writes to a target named "infofile", working on the live LogManager
 * configuration. Both public methods find that rule through GetInfoFileRule. The setter rewrites
 * the rule's per-level switches while logging is suspended, and the reader reports the lowest
 * level the rule enables. With no configuration or no matching rule, the setter changes nothing
 * and the reader returns Off.
 */
using System;
using System.Collections.Generic;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Helper class with NLog settings
    /// </summary>
    public static class NLogConfigHelper
    {
        private static readonly Logger _logger = LogManager.GetLogger(typeof(NLogConfigHelper).FullName);
        /// <summary>
        /// Ordered from lowest to highest severity; ReadLevel and UpdateLoggingRule depend on this
        /// order.
        /// </summary>
        private static readonly List<LogLevel> _allLevels = new List<LogLevel>() { LogLevel.Trace, LogLevel.Debug, LogLevel.Info, LogLevel.Warn, LogLevel.Error, LogLevel.Fatal };

        /// <summary>
        /// Sets the level of the InfoFile (i.e. Telbezo.Palplus.*) NLog target
        /// </summary>
        public static void SetInfoFileLevel(LogLevel logLevel)
        {
            if (logLevel == null)
            {
                throw new ArgumentNullException(nameof(logLevel));
            }
            _logger.Info($"Setting LogLevel for Infofile to {logLevel}");

            LoggingRule infoFileRule = GetInfoFileRule(LogManager.Configuration);
            Exception exceptionOccured = null;
            if (infoFileRule != null)
            {
                try
                {
                    // https://github.com/NLog/NLog/wiki/Configure-from-code
                    LogManager.DisableLogging();

                    // Logging is suspended while the rule's levels are rewritten, and
                    // ReconfigExistingLoggers applies the changed rule to loggers that already
                    // exist.
                    UpdateLoggingRule(infoFileRule, logLevel);

                    LogManager.ReconfigExistingLoggers();
                }
                catch (Exception ex)
                {
                    exceptionOccured = ex;
                }
                finally
                {
                    // Runs after success and failure alike, so logging is not left disabled; the
                    // failure is logged only once logging is back on, then rethrown.
                    LogManager.EnableLogging();

                    if (exceptionOccured != null)
                    {
                        _logger.Error($"SetInfoFileLevel ({logLevel}) failed. {exceptionOccured.Message}");
                        throw exceptionOccured;
                    }
                }
            }
            _logger.Info($"Set LogLevel for Infofile to {logLevel}");
        }

        /// <summary>
        /// Reads the current log level for the Infofile
        /// </summary>
        public static LogLevel ReadLevel()
        {
            // Stays Off when no rule is found or the rule enables none of the six levels.
            LogLevel logLevel = LogLevel.Off;

            LoggingRule infoFileRule = GetInfoFileRule(LogManager.Configuration);
            if (infoFileRule != null)
            {
                foreach (LogLevel level in _allLevels)
                {
                    // The first enabled level wins: a rule enabling Warn, Error and Fatal reports
                    // Warn.
                    if (infoFileRule.IsLoggingEnabledForLevel(level))
                    {
                        logLevel = level;
                        break;
                    }
                }
            }

            return logLevel;
        }

        private static void UpdateLoggingRule(LoggingRule infoFileRule, LogLevel newLevel)
        {
            foreach (LogLevel level in _allLevels)
            {
                // Levels at or above the new level are enabled and the rest disabled; for Info,
                // Trace and Debug go off and Info through Fatal on. Off ranks above Fatal, so
                // passing it disables all six.
                if (newLevel <= level)
                {
                    infoFileRule.EnableLoggingForLevel(level);
                }
                else
                {
                    infoFileRule.DisableLoggingForLevel(level);
                }
            }
        }

        private static LoggingRule GetInfoFileRule(LoggingConfiguration logConfig)
        {
            if (logConfig == null)
            {
                return null;
            }
            LoggingRule infoFileRule = null;
            foreach (LoggingRule rule in logConfig.LoggingRules)
            {
                // The match is case-insensitive and by substring, so any pattern containing this
                // text counts. The first such rule with a target named "infofile" in any casing is
                // returned.
                if (rule.LoggerNamePattern.ToLower().Contains("telbezo.palplus.*"))
                {
                    foreach (Target rTarget in rule.Targets)
                    {
                        if (rTarget.Name.ToLower().Equals("infofile"))
                        {
                            infoFileRule = rule;
                            break;
                        }
                    }
                    if (infoFileRule != null) break;
                }
            }

            return infoFileRule;
        }
    }
}
