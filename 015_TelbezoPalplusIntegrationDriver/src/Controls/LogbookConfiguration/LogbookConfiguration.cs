using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Implementation.Controls;
using Telbezo.Palplus.Integration.Driver.LogBook;

namespace Telbezo.Palplus.Integration.Driver.Controls.LogbookConfiguration
{
    /// <summary>
    /// Holds logbook entries that are filtered in some way.
    /// Used only with user interface provided by PalPlus.
    /// </summary>
    /// <remarks>
    /// Filters:
    ///     <c>String FilterText(Telbezo.Palplus.Integration.Driver.LogBook.LogBookItemField selectedColumn)</c>
    ///        <para>Filter the entries in the logbook by its content in the "selectedColumn".</para>
    /// </remarks>
    [DataContract]
    public sealed class LogbookConfiguration : OfflineControlConfiguration
    {         
        /// <summary>
        /// Validates the parameters.
        /// -->  No parameter for this configuration
        ///      the Logger ist used
        /// </summary>
        public override void ValidateParameters()
        {
            // No Parameter(s)
        }
        
        /// <summary>
        /// Both return an empty sequence, since this configuration has no parameters.
        /// </summary>
        public override IEnumerable<string> RequiredParameterNames
        {
            get { yield break; }
        }

        /// <summary>
        /// Returns an empty sequence, like the other configurations.
        /// </summary>
        public override IEnumerable<MachineObjectReference> RequestMachineDataObjects
        {
            get { yield break; }
        }

        /// <summary>
        /// Holds a list of object information to display in the logbook.
        /// </summary>
        [DataMemberAttribute]
        public IEnumerable<ILogBookDataItem> LogbookEntries { get; set; }
             
        /// <summary>
        /// Abbildet ob auf der verwendeten Basissoftware das Auslesen der Logbucheinträge möglich ist
        /// </summary>
        [DataMemberAttribute]
        public bool IsLogbookAvailableInFirmware { get; set; }
    }
}
