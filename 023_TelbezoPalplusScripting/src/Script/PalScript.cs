using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Scripting.Visitors;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.SchedulerInterface;
using INestedSectionFactory = Telbezo.Palplus.Scripting.Visitors.INestedSectionFactory;

namespace Telbezo.Palplus.Scripting.Script
{
    /// <summary>
    /// PAL+ scripting implemenation of the IPalScript interface that support the parsing and
    /// checking of PAL+ scripts.
    /// </summary>
    public class PalScript : IPalScript
    {
        #region Initialization

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        /// <param name="returnValueType">Scripting engine specific return value type.</param>
        public PalScript(IScriptReturnValueType returnValueType, INestedSectionFactory nestedSectionFactory)
        {
            // A null factory is rejected here, while a null return value type is stored as given.
            if (nestedSectionFactory == null)
            {
                throw new ArgumentNullException("nestedSectionFactory");
            }

            ReturnValueType = returnValueType;
            _nestedSectionFactory = nestedSectionFactory;
            // The helper receives this instance and reads PlainTextScript and ParsedScript back
            // from it, so it works on the current script state rather than a copy.
            Helper = new PalScriptHelper(this, nestedSectionFactory);
        }

        #endregion

        #region Properities

        /// <summary>
        /// Starts empty rather than null, yet parsing still throws on an empty script, so text must
        /// be assigned before Parse.
        /// </summary>
        public string PlainTextScript { get; set; } = String.Empty;

        /// <summary>
        /// Calculated hash of the script code and assigned parameter values.
        /// </summary>
        public string Hash { get; set; }

        /// <summary>
        /// Gets or sets the IScriptSource for the current instance of this class..
        /// </summary>
        public IScriptSource Source { get; set; }

        /// <summary>
        /// Gets the Reason that the Script cannot be configured. 
        /// Or String.Empty if it is valid.
        /// </summary>
        public string InvalidReason { get; set; }

        /// <summary>
        /// Gets or sets the context the script is validated against.
        /// </summary>
        public IStaticContext Context { get; set; }

        /// <summary>
        /// Returns script engine specific return value type.
        /// </summary>
        public IScriptReturnValueType ReturnValueType { get; }

        /// <summary>
        /// IParseData / ParsedScript
        /// </summary>
        private ParseData _parsedScript;
        private readonly INestedSectionFactory _nestedSectionFactory;
        /// <summary>
        /// Is not set before a call of Parse().
        /// </summary>
        public IParseData ParsedScript => _parsedScript;

        /// <summary>
        /// Sets the IParseData member.
        /// </summary>
        public void SetParsedScript(ParseData script)
        {
            _parsedScript = script;
        }

        /// <summary>
        /// Is self explanatory.
        /// </summary>
        public bool IsParsed { get { return (_parsedScript?.SyntaxTree?.Root != null); } }

        #endregion

        #region Methods

        /// <summary>
        ///  Prints the script code to a string. This method is typically called after the script code in ParsedScript was manipulated.
        /// </summary>
        public string Print()
        {
            // Printing walks the syntax tree, so without a root there is nothing to print from.
            if (!IsParsed)
            {
                throw new InvalidOperationException("Cannot print unparsed scripts. Call Parse() first.");
            }

            // The invariant culture keeps the printed text independent of the machine's regional
            // settings.
            var stringWriter = new StringWriter(CultureInfo.InvariantCulture);
            var printer = new PrinterVisitor(stringWriter);
            ((Node)ParsedScript.SyntaxTree.Root).Visit(printer, null);

            return stringWriter.ToString();
        }

        /// <summary>
        /// Virtual so that a derived script can supply its own parsing and validation behaviour.
        /// </summary>
        public virtual IScriptHelper Helper { get; }

        /// <summary>
        /// parse
        /// </summary>
        private bool ParseInternal(IStaticContext context)
        {
            var stopwatch = Stopwatch.StartNew();
            // The error count is taken before parsing, so only errors added by this parse are
            // detected.
            var errorCount = context.ErrorLogger.ErrorCount;

            if (Helper.ParseScript(context, out ParseData data))
            {
                // On success the previous parse result is replaced; on failure the old result is
                // left as it was.
                _parsedScript = data;
                _parsedScript.IsParsed = true;
                stopwatch.Stop();

                // The success hook runs before the timing is logged, so its own cost is not in the
                // logged span.
                OnParsingSuccessful();
                PerformanceLogger.LogTimeSpan("Sample.Parse", string.Empty, stopwatch.Elapsed);
                return true;
            }

            // A failed parse is never timed or logged.
            stopwatch.Reset();

            if (context.ErrorLogger.ErrorCount > errorCount)
            {
                // The last error reason is read but discarded; the helper has already copied it
                // into InvalidReason.
                _ = context.ErrorLogger.LastErrorReason;
            }

            OnParsingFailed();
            return false;
        }

        protected virtual void OnParsingFailed() {}

        protected virtual void OnParsingSuccessful() {}
        /// <summary>
        /// The Parse method does automatically the Parsing in the standard case.
        /// If this method should not be called the class need to overload the IParsable methods.
        /// </summary>
        /// <param name="context">Information about the system.</param>
        /// <returns>True if successful.</returns>
        public virtual bool Parse(IStaticContext context)
        {
            // A null context is rejected here, because the helper reads the error logger from it
            // directly.
            if (context == null) throw new ArgumentException("Invalid type argument.", nameof(context));

            return ParseInternal(context);
        }

        protected virtual void OnValidationSuccessful()
        {}

        /// <summary>
        /// Is self explanatory.
        /// </summary>
        public bool Validate(IStaticContext context)
        {
            if (context == null) throw new ArgumentNullException(nameof(context));

            var stopwatch = Stopwatch.StartNew();
            // The helper throws InvalidOperationException when the script has not been parsed yet.
            var success = Helper.ValidateScript(context);
            stopwatch.Stop();

            if (success)
            {
                OnValidationSuccessful();
                // Only successful validations are timed and logged.
                PerformanceLogger.LogTimeSpan("Sample.ValidateTimingInfo", string.Empty, stopwatch.Elapsed);
            }

            return success;
        }
        #endregion
    }
}
