/*
 * Collects validation findings in two lists, errors and warnings, according to each finding's
 * severity. Findings of any other severity are not stored. Validity depends on errors alone, so
 * warnings never make a result invalid.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Validation
{
    [SuppressMessage( "BCDevExLabs.VisualStudio", "BCD0013:ClassNamePrefixCanBeShortened", Justification = "Constant" )]
    internal class ValidationResult
    {
        private readonly List<ValidationFinding> errors = new List<ValidationFinding>( );
        private readonly List<ValidationFinding> warnings = new List<ValidationFinding>( );

        /// <summary>
        /// Throws on null and stores the finding in the list that matches its severity.
        /// </summary>
        internal void Report( ValidationFinding finding )
        {
            if ( finding == null )
            {
                throw new ArgumentNullException( "finding" );
            }

            if ( finding.Severity == ValidationFindingSeverity.Error )
            {
                errors.Add( finding );
            }
            else if ( finding.Severity == ValidationFindingSeverity.Warning )
            {
                warnings.Add( finding );
            }
        }


        public IEnumerable<ValidationFinding> Findings
        {
            get
            {
                // Union yields distinct findings, errors first, so a finding reported twice
                // appears once.
                return errors.Union( warnings );
            }
        }



        public IEnumerable<ValidationFinding> Errors
        {
            get
            {
                return errors;
            }
        }



        public IEnumerable<ValidationFinding> Warnings
        {
            get
            {
                return warnings;
            }
        }


        public bool IsValid
        {
            get
            {
                return errors.Count == 0;
            }
        }


        public bool HasWarnings
        {
            get
            {
                return warnings.Count > 0;
            }
        }


        public bool HasErrors
        {
            get
            {
                return errors.Count > 0;
            }
        }


        /// <summary>
        /// Returns the topic's errors before its warnings, matching topics by exact string
        /// equality.
        /// </summary>
        public IEnumerable<ValidationFinding> GetFinding( string topic )
        {
            return errors.Where( error => error.Topic == topic ).Union( warnings.Where( warning => warning.Topic == topic ) );
        }



        /// <summary>
        /// Produces text such as "[ValidationResult: isValid=False, errors=2, warnings=1]".
        /// </summary>
        public override string ToString( )
        {
            StringBuilder sb = new StringBuilder( );
            sb.Append( "[ValidationResult: isValid=" );
            sb.Append( IsValid );
            sb.Append( ", errors=" );
            sb.Append( errors.Count );
            sb.Append( ", warnings=" );
            sb.Append( warnings.Count );
            sb.Append( ']' );
            return sb.ToString( );
        }
    }
}
