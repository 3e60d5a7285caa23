/*
 * Describes one script name for the job screens: an empty or null name is rejected at
 * construction, any name containing a dot is flagged invalid, and the selection and name-exists
 * flags are left for callers to set.
 */
using System;
using System.Linq;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    public class ScriptInfo
    {
        public ScriptInfo(string scriptName)
        {
            if (string.IsNullOrEmpty(scriptName))
            {
                throw new ArgumentNullException(nameof(scriptName));
            }

            IsNameValid = true;

            // Any dot splits the name into at least two parts, so "job" stays valid while
            // "job.txt" or "job." becomes invalid.
            if (scriptName.Split('.').Count() > 1)
            {
                IsNameValid = false;
            }

            ScriptName = scriptName;
        }

        public bool IsSelected { get; set; }
        public bool IsNameExisting { get; set; }
        public bool IsNameValid { get; private set; }
        public string ScriptName { get; private set; }
    }
}
