/*
 * Describes a scheduled method with values that only code inside the assembly can set.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Scheduled;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    internal class MethodInfo : IMethodInfo
    {
        public MethodInfo()
        {
        }

        public string Name { get; internal set; }
        public string Description { get; internal set; }
        public string ScriptVersion { get; internal set; }
        public DateTime CreationDate { get; internal set; }
        public DateTime LastModifiedDate { get; internal set; }
        public MethodType Type { get; internal set; }

        /// <summary>
        /// Produces one line in the form &lt;MethodInfo (type) 'name' Vversion&gt; Created:[...]
        /// Modified:[...] Description:[...]). The dates are formatted with the current culture's
        /// default date format.
        /// </summary>
        public override string ToString()
        {
            return
            $"<MethodInfo ({Type}) '{Name}' V{ScriptVersion}> Created:[{CreationDate}] Modified:[{LastModifiedDate}]  Description:[{Description}])";
        }
    }
}
