using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.SchedulerInterface.Enums;
using Telbezo.Palplus.SchedulerInterface.Sample;
using GoldParser;
using NLog;

namespace Telbezo.Palplus.Scripting
{
    #region ErrorLogger (public, sealed)

    /// <summary>
    /// Repository for issue log entries; may contain multiple entries.
    /// </summary>
    public sealed class ErrorLogger
        : IDisposable
        , IErrorLogger
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(ErrorLogger).FullName);

        private bool _isDisposed;
        /// <summary>
        /// Holds both errors and warnings in the order they were added. The order matters for the
        /// indexer, ToArray and LastErrorReason.
        /// </summary>
        private readonly IList<IssueLoggerEntry> _entries = new SafeList<IssueLoggerEntry>();

        #region ErrorLogger (public)

        #region ErrorLogger()

        /// <summary>
        /// Initializes the class.
        /// </summary>
        public ErrorLogger()
        {
        }

        #endregion // ErrorLogger()

        #region ErrorLogger(entries)

        /// <summary>
        /// Initializes the class, storing initial entries.
        /// </summary>
        public ErrorLogger(IEnumerable<IssueLoggerEntry> entries)
        {
            // The entries are copied in the given order, and the passed sequence is not kept. A
            // null sequence makes the foreach throw a NullReferenceException.
            foreach (IssueLoggerEntry entry in entries)
            {
                _entries.Add(entry);
            }
        }

        #endregion // ErrorLogger(entries)

        #region Dispose()

        /// <summary>
        ///  Cleans up any resources held by the current object.
        /// </summary>
        public void Dispose()
        {
            // There is no finalizer, so disposing is always true here and the entries are cleared.
            Dispose(true);
        }

        #endregion // Dispose()

        #endregion // ErrorLogger (public)

        #region ErrorLogger (private)

        #region Dispose(bool)

        /// <summary>
        ///  Cleans up any resources held by the current object.
        /// </summary>
        private void Dispose( bool disposing)
        {
            // Ensure that there is no problem if the user calls Dispose() multiple times:
            if (this._isDisposed)
            {
                // Repeated calls do nothing once the instance is disposed.
                return;
            }

            if (disposing && _entries != null)
            {
                // After clearing, ErrorCount and WarningCount return 0. LastErrorReason then takes
                // its fallback path.
                _entries.Clear();
            }

            // Indicate that the instance has been disposed:
            this._isDisposed = true;
        }

        #endregion // Dispose(bool)

        #endregion // ErrorLogger (private)

        #region Properties

        #region ErrorCount

        /// <summary>
        /// Returns the number of errors in the log.
        /// </summary>
        public int ErrorCount
        {
            get
            {
                // Recounted on every call by scanning all entries.
                return
                    _entries.Where(p => p.EntryType == IssueType.Error).Count();
            }
        } // ErrorCount

        #endregion // ErrorCount

        #region WarningCount

        /// <summary>
        /// Returns the number of warnings in the log.
        /// </summary>
        public int WarningCount
        {
            get
            {
                return
                    _entries.Where(p => p.EntryType == IssueType.Warning).Count();
            }
        } // WarningCount

        #endregion // WarningCount

        #region LastErrorReason

        /// <summary>
        /// Returns the last error reason.
        /// </summary>
        public string LastErrorReason
        {
            get
            {
                // The guard is needed because Last() throws InvalidOperationException on an empty
                // sequence. With no errors, a warning is logged and a fixed text is returned
                // instead of throwing.
                if (this.ErrorCount == 0)     // COV_SCRIPTING_PARANOID_CODE
                {
                    Logger.Warn("Getting last error failed! This situation indicates erroneous error processing.");
                    return "No further information available due to erroneous error-handling!";
                }

                // "Last" means the most recently added error in insertion order. Warnings added
                // after it are ignored.
                return _entries.Where(p => p.EntryType == IssueType.Error).Last().ErrorText;
            }
        } // LastErrorReason

        #endregion // LastErrorReason

        #region [indexer-property]

        /// <summary>
        /// Provides array access to the entries.
        /// </summary>
        internal IssueLoggerEntry this[int index]
        {
            get
            {
                // The index follows insertion order, with errors and warnings mixed.
                return _entries[index];
            }
        } // [indexer-property]

        #endregion // [indexer-property]

        #endregion // Properties

        #region Methods

        #region ToArray()

        /// <summary>
        /// Provides an array representation of the object.
        /// </summary>
        /// <returns>An array representation of the object.</returns>
        public IIssueLoggerEntry[] ToArray()
        {
            // A snapshot of the entries at the time of the call: entries added later do not appear
            // in the array. The array holds the same entry objects, not copies of them.
            IssueLoggerEntry[] entries = new IssueLoggerEntry[_entries.Count];
            int i = 0;

            foreach (IssueLoggerEntry entry in _entries)
            {
                entries[i] = entry;
                ++i;
            }

            return entries;
        } // ToArray()

        #endregion // ToArray()

        #region ToString()

        /// <summary>
        /// Returns the entries as multi-line string.
        /// </summary>
        /// <returns>The entries as multi-line string.</returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            // Every error is listed before any warning, whatever order they were added in. Each
            // entry ends with a line break, and an empty log gives an empty string.
            foreach (IssueLoggerEntry entry
                in _entries.Where(entry => entry.EntryType == IssueType.Error))
            {
                builder.AppendLine(entry.ToString());
            }
            foreach (IssueLoggerEntry entry
                in _entries.Where(entry => entry.EntryType == IssueType.Warning))
            {
                builder.AppendLine(entry.ToString());
            }

            return builder.ToString();
        } // ToString()

        #endregion // ToString()

        #region AddParserError(ParserErrorCode, IParserToken)

        /// <summary>
        /// Adds a parser error.
        /// </summary>
        /// <param name="error">The error.</param>
        /// <param name="parser">The parser containing current source positions.</param>
        public void AddParserError(ParserErrorCode error, IParserToken parser)
        {
            StringBuilder sb = new StringBuilder();

            // The numeric code is zero-padded to at least three digits. For example, a code of 7
            // gives "E007 " followed by the readable name of the code.
            sb.AppendFormat(CultureInfo.InvariantCulture, "E{0:000} {1}", (int)error, ToHumanReadable(error));

            // Only these codes add detail to the text. Any other code gets just the number and the
            // readable name.
            switch (error)
            {
                case ParserErrorCode.LexicalError:
                    sb.AppendFormat(CultureInfo.InvariantCulture, " at line {0}", parser.TokenLineNumber);
                    break;
                case ParserErrorCode.SyntaxError:
                case ParserErrorCode.TokenExpectedExtended:
                    sb.AppendFormat(CultureInfo.InvariantCulture, ": Invalid token '{0}'", parser.TokenText);
                    // The extended code shares the invalid-token text and then appends the list of
                    // expected tokens.
                    if (error == ParserErrorCode.TokenExpectedExtended)
                    {
                        sb.AppendFormat(CultureInfo.InvariantCulture,
                                        ", expecting one of these tokens: {0}",
                                        parser.GetExpectedTokens());
                    }
                    break;
            }
            // The selection covers the current token on its line, so the end column is the
            // position plus the token length. For example, position 4 and length 3 give columns 4
            // to 7. These bounds do not go through the checks in AddValidatingNodeError.
            _entries.Add(
                new IssueLoggerEntry
                {
                    EntryType = IssueType.Error,
                    ErrorText = sb.ToString(),
                    SelectionStartScriptLine = parser.TokenLineNumber,
                    SelectionStartScriptColumn = parser.TokenLinePosition,
                    SelectionEndScriptLine = parser.TokenLineNumber,
                    SelectionEndScriptColumn = parser.TokenLinePosition + parser.TokenLength
                }
            );
        } // AddParserError(ParserErrorCode, IParserToken)

        #endregion // AddParserError(ParserErrorCode, IParserToken)

        #region ToHumanReadable(code)

        /// <summary>
        /// Translates a parser error code into a human readable text.
        /// </summary>
        /// <param name="code">The parser error code to translate.</param>
        /// <returns>The human readable version of the passed parser error code.</returns>
        public static string ToHumanReadable(ParserErrorCode code)
        {
            StringBuilder readableText = new StringBuilder();

            string codeAsString = code.ToString();

            // '\0' is not lowercase, so the first character is never preceded by a space and keeps
            // its case. For example, "LexicalErrorFound" becomes "Lexical error found". Runs of
            // capitals, as in "ABCDef", are not split.
            char lastChar = '\0'; // dummy value
            foreach (char currentChar in codeAsString)
            {
                // A new word is detected only where a lowercase letter is followed by an uppercase
                // one. That uppercase letter is lowered and a space is put before it.
                if (Char.IsLower(lastChar) && Char.IsUpper(currentChar))
                {
                    // next word begins: separate words by an empty character
                    readableText.Append(' ');
                    readableText.Append(Char.ToLower(currentChar, CultureInfo.InvariantCulture));
                }
                else
                {
                    readableText.Append(currentChar);
                }
                lastChar = currentChar;
            }

            return readableText.ToString();
        }

        #endregion // ToHumanReadable(code)

        #region BuildTokenString(symbols)

        /// <summary>
        /// Converts a list of token symbols to a readable string.
        /// </summary>
        /// <param name="symbols">A list of token symbols.</param>
        /// <returns>A string version of the token list.</returns>
        public static string BuildTokenString(IEnumerable<Symbol> symbols)
        {
            StringBuilder tokenString = new StringBuilder();

            // Each symbol is followed by a space, so the result ends with one. An empty sequence
            // gives an empty string.
            foreach (Symbol tokenSymbol in symbols)
            {
                tokenString.Append(tokenSymbol + " ");
            }

            return tokenString.ToString();
        } // BuildTokenString(symbols)

        #endregion // BuildTokenString(symbols)

        #region AddNotImplementedError

        /// <summary>
        /// Adds an not-implemented error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="remarks">Remarks.</param>
        public void AddNotImplementedError(ISourceBounds bounds, string remarks)
        {
            // remarks must not be null, because reading Length would throw. An empty remarks value
            // gives the message without the "->" suffix.
            if (remarks.Length == 0)
            {
                this.AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Internal error: Not implemented"));
            }
            else
            {
                this.AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Internal error: Not implemented -> {0}", remarks));
            }
        } // AddNotImplementedError

        #endregion // AddNotImplementedError

        #region AddInternalError

        /// <summary>
        /// Adds an internal error.
        /// </summary>
        /// <param name="remarks">Remarks.</param>
        public void AddInternalError(string remarks)
        {
            // The entry carries SourceBounds.ZeroBounds rather than a script position. It still
            // goes through the bounds checks in AddValidatingNodeError.
            AddValidatingNodeError(SourceBounds.ZeroBounds, string.Format(CultureInfo.InvariantCulture, "Internal error: {0}", remarks));
        } // AddInternalError

        #endregion // AddInternalError

        #region AddContextError

        /// <summary>
        /// Adds a new context error to the error logger.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="message">A message for the error.</param>
        public void AddContextError(ISourceBounds bounds, string message)
        {
            // Both branches pass the bounds on unchanged. A null bounds ends in the
            // ArgumentNullException thrown by AddValidatingNodeError.
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                AddValidatingNodeError(bounds, message);
            }
            else
            {
                AddValidatingNodeError(bounds, message);
            }
        } // AddContextError()

        #endregion // AddContextError()

        #region AddValueNoneNotAllowed

        /// <summary>
        /// Adds a 'value none not allowed' error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="parameterName">The parameter name.</param>
        public void AddValueNoneNotAllowed(ISourceBounds bounds, string parameterName)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Value 'none' not allowed for parameter '{0}'", parameterName));
        } // AddValueNoneNotAllowed()

        #endregion // AddValueNoneNotAllowed

        #region AddOverflowError(bounds, actualValue, minimumValue, maximumValue)

        /// <summary>
        /// Adds an overflow error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="actualValue">The invalid value.</param>
        /// <param name="minimumValue">The minimum of the valid range.</param>
        /// <param name="maximumValue">The maximum of the valid range.</param>
        public string AddOverflowError(ISourceBounds bounds, object actualValue, object minimumValue, object maximumValue)
        {
            string message = string.Format(
                CultureInfo.InvariantCulture,
                "'{0}' is out of range ['{1}' .. '{2}']",
                actualValue,
                minimumValue,
                maximumValue);
            AddValidatingNodeError(bounds, message);
            // The message is returned so the caller can reuse the same text, for example in its
            // own error handling.
            return message;
        }

        #endregion // AddOverflowError(bounds, actualValue, minimumValue, maximumValue)

        #region AddCannotResolveSymbolError(bounds, symbol)

        /// <summary>
        /// Adds an cannot resolve symbol error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="symbol">The symbol name.</param>
        public string AddCannotResolveSymbolError(ISourceBounds bounds, string symbol)
        {
            string message = string.Format(CultureInfo.InvariantCulture, "Cannot resolve symbol '{0}'", symbol);
            AddValidatingNodeError(bounds, message);
            return message;
        }

        #endregion // AddCannotResolveSymbolError(bounds, symbol)

        #region AddUseOfUnassignedVariableError(bounds, symbol)        

        /// <summary>
        /// Adds an use of unassigned variable error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="symbol">The symbol name.</param>
        public string AddUseOfUnassignedVariableError(ISourceBounds bounds, string symbol)
        {
            string message = string.Format(CultureInfo.InvariantCulture, "Use of unassigned variable '{0}'", symbol);
            AddValidatingNodeError(bounds, message);
            return message;
        }

        #endregion // AddUseOfUnassignedVariableError(bounds, symbol)        

        #region AddMandatoryReturnStatementMissingError

        /// <summary>
        /// Adds an mandatory return statement missing error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddMandatoryReturnStatementMissingError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Return statement is missing; return type declared"));
        } // AddMandatoryReturnStatementMissingError()

        #endregion // AddMandatoryReturnStatementMissingError

        #region AddLastStatementIsNotAReturnStatementError

        /// <summary>
        /// Adds an last statement is not a return statement error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddLastStatementIsNotAReturnStatementError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Last statement is not a return statement"));
        } // AddLastStatementIsNotAReturnStatementError()

        #endregion // AddLastStatementIsNotAReturnStatementError

        #region AddReturnStatementNotAllowedError

        /// <summary>
        /// Adds a return statement not allowed error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddReturnStatementNotAllowedError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Return statement not allowed; no return type declared"));
        } // AddReturnStatementNotAllowedError()

        #endregion // AddReturnStatementNotAllowedError

        #region AddExcessReturnStatementFoundError

        /// <summary>
        /// Adds an excess return statement found error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddExcessReturnStatementFoundError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Excess return statement found"));
        } // AddExcessReturnStatementFoundError()

        #endregion // AddExcessReturnStatementFoundError

        #region AddReturnValueUnusedWarning

        /// <summary>
        /// Adds an return value unused warning.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="callName">The name of the called activity/procedure.</param>
        public void AddReturnValueUnusedWarning(ISourceBounds bounds, string callName)
        {
            AddValidatingNodeWarning(bounds, string.Format(CultureInfo.InvariantCulture, "Return value of '{0}' is unused", callName));
        } // AddReturnValueUnusedWarning()

        #endregion // AddReturnValueUnusedWarning

        #region AddInvokeInPausableSectionWarning

        /// <summary>
        /// Adds an invoke in pausable section warning.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddInvokeInPausableSectionWarning(ISourceBounds bounds)
        {
            AddValidatingNodeWarning(bounds, string.Format(CultureInfo.InvariantCulture, "Invoke-call within a pausable section"));
        } // AddInvokeInPausableSectionWarning()

        #endregion // AddInvokeInPausableSectionWarning

        #region AddPositionalArgumentExpectedError

        /// <summary>
        /// Adds an positional argument expected.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddPositionalArgumentExpectedError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, "Positional argument without name expected");
        } // AddPositionalArgumentExpectedError()

        #endregion // AddPositionalArgumentExpectedError

        #region AddExpressionExpectedError

        /// <summary>
        /// Adds an expression expected.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddExpressionExpectedError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, "Expression expected");
        } // AddExpressionExpectedError()

        #endregion // AddExpressionExpectedError

        #region AddIdentifierExpectedError

        /// <summary>
        /// Adds an identifier expected.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddIdentifierExpectedError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, "Identifier expected");
        } // AddIdentifierExpectedError()

        #endregion // AddIdentifierExpectedError

        #region AddTypeExpectedError

        /// <summary>
        /// Adds a type expected error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddTypeExpectedError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, "Type expected");
        } // AddTypeExpectedError

        #endregion // AddTypeExpectedError

        #region AddPrecedingKeywordExpectedError

        /// <summary>
        /// Adds a preceding keyword expected error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddPrecedingKeywordExpectedError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, "Preceding keyword 'all' expected for a type");
        } // AddPrecedingKeywordExpectedError

        #endregion // AddPrecedingKeywordExpectedError

        #region AddStatementRequiredError

        /// <summary>
        /// Adds an statement required error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddStatementRequiredError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Only activity or procedure call can be used as a statement"));
        } // AddStatementRequiredError()

        #endregion // AddStatementRequiredError

        #region AddActivityAndProcedureExistError

        /// <summary>
        /// Adds an activity and procedure exist error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddActivityAndProcedureExistError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "An activity and a procedure exist with the same name"));
        } // AddActivityAndProcedureExistError()

        #endregion // AddActivityAndProcedureExistError

        #region AddProgramNotCallableError

        /// <summary>
        /// Adds a program not callable error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddProgramNotCallableError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Program is not callable within a procedure"));
        } // AddProgramNotCallableError()

        #endregion // AddProgramNotCallableError

        #region AddDoesNotReturnAValue

        /// <summary>
        /// Adds a "does not return a value" error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddDoesNotReturnAValue(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Does not return a value"));
        } // AddDoesNotReturnAValue()

        #endregion // AddDoesNotReturnAValue

        #region AddIncompatibleTypesError

        /// <summary>
        /// Adds an incompatible types error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="sourceType">The source type.</param>
        public string AddIncompatibleTypesError(ISourceBounds bounds, string targetType, string sourceType)
        {
            // Wraps the single target type in a one-item list, so both overloads produce the same
            // message layout.
            return this.AddIncompatibleTypesError(bounds, new List<string> { targetType }, sourceType);
        } // AddIncompatibleTypesError(bounds, targetType, sourceType)

        #endregion // AddIncompatibleTypesError

        #region AddIncompatibleTypesError

        /// <summary>
        /// Add incompatible types error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="sourceType">The source type.</param>
        /// <param name="targetName">The target name.</param>
        public string AddIncompatibleTypesError(ISourceBounds bounds, string targetType, string sourceType, string targetName)
        {
            // Wraps the single target type in a one-item list and keeps targetName as the message
            // prefix.
            return this.AddIncompatibleTypesError(bounds, new List<string> { targetType }, sourceType, targetName);
        } // AddIncompatibleTypesError(bounds, targetType, sourceType, targetName)

        #endregion // AddIncompatibleTypesError

        #region AddIncompatibleTypesError

        /// <summary>
        /// Adds an incompatible types error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="targetTypes">The target types.</param>
        /// <param name="sourceType">The source type.</param>
        /// <returns>The error message.</returns>
        public string AddIncompatibleTypesError(ISourceBounds bounds, IEnumerable<string> targetTypes, string sourceType)
        {
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("bounds");
            }
            if (targetTypes == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("targetTypes");
            }
            // Count() enumerates targetTypes, and it is enumerated again below, so a lazily
            // evaluated sequence is walked more than once.
            if (targetTypes.Count() == 0)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentException("must have at least one entry", "targetTypes");
            }
            if (string.IsNullOrEmpty(sourceType))     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("sourceType");
            }

            
            StringBuilder messageBuilder = new StringBuilder();                
            messageBuilder.Append("Cannot convert source type '");
            messageBuilder.Append(sourceType);
            // The wording is singular for exactly one target type and plural otherwise.
            if (targetTypes.Count() == 1)
            {
                messageBuilder.Append("' to target type ");
            }
            else
            {
                messageBuilder.Append("' to target types ");
            }                
            
            foreach (var singleTargetType in targetTypes)
            {
                messageBuilder.Append("'");
                messageBuilder.Append(singleTargetType);
                messageBuilder.Append("'");
                messageBuilder.Append(", ");
            }
            // Removes the ", " left after the last target type. This is only valid because the
            // empty-list check above guarantees at least one item was appended. For example,
            // target types int and real with source text give "Cannot convert source type 'text'
            // to target types 'int', 'real'".
            messageBuilder.Remove(messageBuilder.Length - 2, 2);

            string message = messageBuilder.ToString();
            
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddIncompatibleTypesError(bounds, targetTypes, sourceType)

        #endregion // AddIncompatibleTypesError

        #region AddIncompatibleTypesError

        /// <summary>
        /// Adds an incompatible types error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="targetTypes">The target types.</param>
        /// <param name="sourceType">The source type.</param>
        /// <param name="targetName">The target name.</param>
        /// <returns>The error message.</returns>
        public string AddIncompatibleTypesError(ISourceBounds bounds, IEnumerable<string> targetTypes, string sourceType, string targetName)
        {
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("bounds");
            }
            if (targetTypes == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("targetTypes");
            }
            if (targetTypes.Count() == 0)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentException("must have at least one entry", "targetTypes");
            }
            if (string.IsNullOrEmpty(sourceType))     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("sourceType");
            }

            StringBuilder messageBuilder = new StringBuilder();
            // The message starts with "targetName: ". A null targetName appends nothing, leaving
            // only ": " at the front.
            messageBuilder.Append(targetName).Append(": ");
            messageBuilder.Append("Cannot convert source type '");
            messageBuilder.Append(sourceType);
            if (targetTypes.Count() == 1) 
            { 
                messageBuilder.Append("' to target type "); 
            }
            else 
            { 
                messageBuilder.Append("' to target types ");
            }

            foreach (var singleTargetType in targetTypes)
            {
                messageBuilder.Append("'");
                messageBuilder.Append(singleTargetType);
                messageBuilder.Append("'");
                messageBuilder.Append(", ");
            }
            // Trims the trailing ", ". The non-empty check above makes this safe.
            messageBuilder.Remove(messageBuilder.Length - 2, 2);

            string message = messageBuilder.ToString();
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddIncompatibleTypesError(bounds, targetType, sourceType, targetName)

        #endregion // AddIncompatibleTypesError

        #region AddNotAnIndexableType

        /// <summary>
        /// Adds an is not an indexable type error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="type">The type.</param>
        public string AddNotAnIndexableType(ISourceBounds bounds, string type)
        {
            string message = string.Format(CultureInfo.InvariantCulture, "Cannot apply indexing to an expression of type '{0}'", type);
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddNotAnIndexableType(bounds, type)

        #endregion // AddNotAnIndexableType

        #region AddUnknownDataTypeError

        /// <summary>
        /// Adds an unknown data type error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="typeDenoter">The typeDenoter.</param>
        public void AddUnknownDataTypeError(ISourceBounds bounds, string typeDenoter)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Unknown type '{0}'", typeDenoter));
        } // AddUnknownDataTypeError()

        #endregion // AddUnknownDataTypeError

        #region AddInitializerNotConstantError

        /// <summary>
        /// Adds an initializer not constant error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddInitializerNotConstantError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Initializer not constant"));
        } // AddInitializerNotConstantError()

        #endregion // AddInitializerNotConstantError

        #region AddDivisionByConstantZeroError

        /// <summary>
        /// Adds a division by constant zero error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddDivisionByConstantZeroError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Division by constant zero"));
        } // AddDivisionByConstantZeroError()

        #endregion // AddDivisionByConstantZeroError

        #region AddOperationOverflowsAtValidationTimeError

        /// <summary>
        /// Adds an operation overflows at validation time error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddOperationOverflowsAtValidationTimeError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Operation overflows at validation time"));
        } // AddOperationOverflowsAtValidationTimeError()

        #endregion // AddOperationOverflowsAtValidationTimeError

        #region AddDefaultValueError

        /// <summary>
        /// Adds a default value error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="type">The type.</param>
        public void AddDefaultValueError(ISourceBounds bounds, string type)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Default value not allowed for type '{0}'", type));
        } // AddDefaultValueError(bounds, type)

        #endregion // AddDefaultValueError

        #region AddCannotBeUsedAsAnAssignmentTargetError

        /// <summary>
        /// Adds a cannot be used as an assignment target error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="target">The target.</param>
        public void AddCannotBeUsedAsAnAssignmentTargetError(ISourceBounds bounds, string target)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "'{0}' cannot be used as an assignment target", target));
        } // AddCannotBeUsedAsAnAssignmentTargetError(bounds, target)

        #endregion // AddCannotBeUsedAsAnAssignmentTargetError

        #region AddArrayIndexOutOfRangeError

        /// <summary>
        /// Adds an array index out of range error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="invalidIndexValue">The invalid index value.</param>
        /// <param name="leftBoundValue">The left bound value.</param>
        /// <param name="rightBoundValue">The right bound value.</param>
        public string AddArrayIndexOutOfRangeError(ISourceBounds bounds, object invalidIndexValue, object leftBoundValue, object rightBoundValue)
        {
            string message = string.Format(
                CultureInfo.InvariantCulture,
                "Index '{0}' is out of valid range ['{1}' .. '{2}']",
                invalidIndexValue,
                leftBoundValue,
                rightBoundValue);
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddArrayIndexOutOfRangeError(bounds, invalidIndexValue, leftBoundValue, rightBoundValue)

        #endregion // AddArrayIndexOutOfRangeError

        #region AddDefaultValueOutOfRangeError

        /// <summary>
        /// Adds a invalid default value error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="invalidDefaultValue">The invalid default value.</param>
        /// <param name="leftBoundValue">The left bound value.</param>
        /// <param name="rightBoundValue">The right bound value.</param>
        public string AddDefaultValueOutOfRangeError(ISourceBounds bounds, object invalidDefaultValue, object leftBoundValue, object rightBoundValue)
        {
            string message = string.Format(
                CultureInfo.InvariantCulture,
                "Default value '{0}' is out of valid range ['{1}' .. '{2}']",
                invalidDefaultValue,
                leftBoundValue,
                rightBoundValue);
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddDefaultValueOutOfRangeError(bounds, invalidDefaultValue, leftBoundValue, rightBoundValue)

        #endregion // AddDefaultValueOutOfRangeError

        #region AddValueNotInSetError

        /// <summary>
        /// Adds a valid not in set error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="invalidDefaultValue">The invalid default value.</param>
        /// <param name="set">The set.</param>
        public string AddValueNotInSetError(ISourceBounds bounds, object invalidDefaultValue, string set)
        {
            string message = string.Format(
                CultureInfo.InvariantCulture,
                "Value '{0}' is not in set {1}",
                invalidDefaultValue,
                set);
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddValueNotInSetError(bounds, invalidDefaultValue, set)

        #endregion // AddValueNotInSetError

        #region AddInvalidRangeBaseType

        /// <summary>
        /// Adds an invalid range base type error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="dataTypeName">The data type name.</param>
        public void AddInvalidRangeBaseType(ISourceBounds bounds, string dataTypeName)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Range base type '{0}' is invalid", dataTypeName));
        } // AddInvalidRangeBaseType()

        #endregion // AddInvalidRangeBaseType

        #region AddInvalidSetBaseType

        /// <summary>
        /// Adds an invalid set base type error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="dataTypeName">The data type name.</param>
        public void AddInvalidSetBaseType(ISourceBounds bounds, string dataTypeName)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Set base type '{0}' is invalid", dataTypeName));
        } // AddInvalidSetBaseType()

        #endregion // AddInvalidSetBaseType

        #region AddInvalidSubtypeError

        /// <summary>
        /// Adds an add invalid subtype error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="dataTypeName">The data type name.</param>
        public void AddInvalidSubtypeError(ISourceBounds bounds, string dataTypeName)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Type '{0}' is invalid as subtype", dataTypeName));
        } // AddInvalidSubtypeError

        #endregion // AddInvalidSubtypeError

        #region AddDuplicateSetElementError

        /// <summary>
        /// Adds an duplicate set element error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddDuplicateSetElementError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Member with the same value is already declared"));
        } // AddDuplicateSetElementError()

        #endregion // AddDuplicateSetElementError

        #region AddNoneOrAllSetMembersWithIdentifierError

        /// <summary>
        /// Adds an none or all set members with identifier error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddNoneOrAllSetMembersWithIdentifierError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Either none or all set members must have a unique identifier"));
        } // AddNoneOrAllSetMembersWithIdentifierError()

        #endregion // AddNoneOrAllSetMembersWithIdentifierError

        #region AddNoneWithoutTypeError

        /// <summary>
        /// Adds an add none without type error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddNoneWithoutTypeError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "At least one type expected"));
        } // AddNoneWithoutTypeError()

        #endregion // AddNoneWithoutTypeError

        #region AddRangeBoundTypeError

        /// <summary>
        /// Adds an range bound type error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="leftBoundTypeName">The left bound type name.</param>
        /// <param name="rightBoundTypeName">The right bound type name.</param>
        public void AddRangeBoundTypeError(ISourceBounds bounds, string leftBoundTypeName, string rightBoundTypeName)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Lower type '{0}' is different to upper type '{1}'", leftBoundTypeName, rightBoundTypeName));
        } // AddRangeBoundTypeError()

        #endregion // AddRangeBoundTypeError

        #region AddUnitUsedImplicitlyWarning

        /// <summary>
        /// Adds a unit used implicitly warning.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="unit">The unit.</param>
        public void AddUnitUsedImplicitlyWarning(ISourceBounds bounds, string unit)
        {
            this.AddValidatingNodeWarning(bounds, string.Format(CultureInfo.InvariantCulture, "Implicit unit '{0}' used in argument", unit));
        } // AddUnitUsedImplicitlyWarning()

        #endregion // AddUnitUsedImplicitlyWarning

        #region AddWrongIndexingType

        /// <summary>
        /// Adds an wrong indexing type error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="typeName">The type name.</param>
        public void AddWrongIndexingType(ISourceBounds bounds, string typeName)
        {
            // Same text as AddNotAnIndexableType, but nothing is returned.
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Cannot apply indexing to an expression of type '{0}'", typeName));
        } // AddWrongIndexingType()

        #endregion // AddWrongIndexingType

        #region AddInvalidRangeBoundsError

        /// <summary>
        /// Adds an invalid range bounds error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="leftBoundValue">The left bound value.</param>
        /// <param name="rightBoundValue">The right bound value.</param>
        public void AddInvalidRangeBoundsError(ISourceBounds bounds, object leftBoundValue, object rightBoundValue)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Lower value '{0}' is greater than upper value '{1}'", leftBoundValue, rightBoundValue));
        } // AddInvalidRangeBoundsError()

        #endregion // AddInvalidRangeBoundsError

        #region AddRangeBoundsOfDifferentTypesError

        /// <summary>
        /// Adds an range bounds of different types error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="leftBoundType">The left bound type.</param>
        /// <param name="rightBoundType">The right bound type.</param>
        public void AddRangeBoundsOfDifferentTypesError(ISourceBounds bounds, object leftBoundType, object rightBoundType)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Invalid range - lower bound is of type '{0}' and upper bound '{1}'", leftBoundType, rightBoundType));
        } // AddRangeBoundsOfDifferentTypesError()

        #endregion // AddRangeBoundsOfDifferentTypesError

        #region AddWrongTypeError

        /// <summary>
        /// Adds a wrong type error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="currentType">The current type.</param>
        /// <param name="expectedTypes">The expected types.</param>
        public void AddWrongTypeError(ISourceBounds bounds, string currentType, string[] expectedTypes)
        {
            StringBuilder builder = new StringBuilder();

            // The separator depends on the position. Every item but the last two is followed by ",
            // ", and the second-to-last by ", or ". For example, {a, b, c} gives "'a', 'b', or
            // 'c'", {a, b} gives "'a', or 'b'", and {a} gives "'a'".
            for (int i = 0; i < expectedTypes.Count(); i++)
            {
                builder.Append(string.Format(CultureInfo.InvariantCulture, "'{0}'", expectedTypes[i]));
                if (i < expectedTypes.Count() - 2)
                {
                    builder.Append(", ");
                }
                else
                {
                    if (i < expectedTypes.Count() - 1)
                    {
                        builder.Append(", or ");
                    }
                }
            }

            // With no expected types the format string "?" has no placeholders, so the message is
            // just "?" and both the list and currentType are dropped.
            string format = expectedTypes.Count() > 0
                                ? "Expecting type {0} instead of type '{1}'"
                                : "?";

            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, format, builder, currentType));
        } // AddWrongTypeError(bounds, currentType, expectedTypes)

        #endregion // AddWrongTypeError

        #region AddWrongTypeError

        /// <summary>
        /// Adds a wrong type error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="currentType">The current type.</param>
        /// <param name="expectedType">The expected type.</param>
        public void AddWrongTypeError(ISourceBounds bounds, string currentType, string expectedType)
        {
            // Wraps the single type in an array, so the message reads "Expecting type 'x' instead
            // of type 'y'".
            AddWrongTypeError(bounds, currentType, new string[] { expectedType });
        } // AddWrongTypeError(bounds, currentType, expectedType)

        #endregion // AddWrongTypeError

        #region AddOperatorNotApplicableError

        /// <summary>
        /// Adds an operator not applicable error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="operatorLiteral">The operator literal string.</param>
        /// <param name="leftType">The left type.</param>
        /// <param name="rightType">The right type.</param>
        public string AddOperatorNotApplicableError(ISourceBounds bounds, string operatorLiteral, string leftType, string rightType)
        {
            string message = string.Format(CultureInfo.InvariantCulture, "Cannot apply operator '{0}' to operands of type '{1}' and '{2}'", operatorLiteral, leftType, rightType);
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddOperatorNotApplicableError(bounds, operatorLiteral, leftType, rightType)

        #endregion // AddOperatorNotApplicableError

        #region AddOperatorNotApplicableError

        /// <summary>
        /// Adds an operator not applicable error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="operatorLiteral">The operator literal string.</param>
        /// <param name="type">The type.</param>
        public string AddOperatorNotApplicableError(ISourceBounds bounds, string operatorLiteral, string type)
        {
            string message = string.Format(CultureInfo.InvariantCulture, "Cannot apply operator '{0}' to operand of type '{1}'", operatorLiteral, type);
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddOperatorNotApplicableError(bounds, operatorLiteral, type)

        #endregion // AddOperatorNotApplicableError

        #region AddAlreadyDeclaredError

        /// <summary>
        /// Adds an already declared error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="name">The already declared id.</param>
        public void AddAlreadyDeclaredError(ISourceBounds bounds, string name)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "'{0}' already declared", name));
        } // AddAlreadyDeclaredError()

        #endregion // AddAlreadyDeclaredError

        #region AddNoSuchParameterError

        /// <summary>
        /// Adds a no such argument error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="name">The name of the procedure or activity.</param>
        /// <param name="parameterName">The parameter name.</param>
        public void AddNoSuchParameterError(ISourceBounds bounds, string name, string parameterName)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Parameter '{0}' unknown in '{1}'", parameterName, name));
        } // AddNoSuchParameterError(bounds, name, parameterName)

        #endregion // AddNoSuchParameterError

        #region AddNamedArgumentExpectedError

        /// <summary>
        /// Adds an named argument expected.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddNamedArgumentExpectedError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, "Named argument expected");
        } // AddNamedArgumentExpectedError()

        #endregion // AddNamedArgumentExpectedError

        #region AddMultipleUsedParameterError

        /// <summary>
        /// Adds a multiple used argument error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="parameterName">The parameter name.</param>
        public void AddMultipleUsedParameterError(ISourceBounds bounds, string parameterName)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Parameter '{0}' used multiple times", parameterName));
        } // AddMultipleUsedParameterError()

        #endregion // AddMultipleUsedParameterError

        #region AddNoSuchMachineObjectError

        /// <summary>
        /// Adds an no such machine object error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="machineObjectName">The machine object name.</param>
        public string AddNoSuchMachineObjectError(ISourceBounds bounds, string machineObjectName)
        {
            string message = string.Format(CultureInfo.InvariantCulture, "Object '{0}' unknown", machineObjectName);
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddNoSuchMachineObjectError(bounds, machineObjectName)

        #endregion // AddNoSuchMachineObjectError

        #region AddNoSuchMemberError

        /// <summary>
        /// Adds an no such member error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="member">The member name.</param>
        public string AddNoSuchMemberError(ISourceBounds bounds, string member)
        {
            string message = string.Format(CultureInfo.InvariantCulture, "Member '{0}' unknown", member);
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddNoSuchMemberError(bounds, member)

        #endregion // AddNoSuchMemberError

        #region AddAmbiguousMachineObjectError

        /// <summary>
        /// Adds an ambiguous machine object error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="machineObjectName">The machine object name.</param>
        public string AddAmbiguousMachineObjectError(ISourceBounds bounds, string machineObjectName)
        {
            string message = string.Format(
                                CultureInfo.InvariantCulture,
                                "Object '{0}': several machine objects with same name exist",
                                machineObjectName);
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddAmbiguousMachineObjectError(bounds, machineObjectName)

        #endregion // AddAmbiguousMachineObjectError

        #region AddIncompatibleObjectError

        /// <summary>
        /// Adds an incompatible object error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="activityName">The name of the activity.</param>
        /// <param name="objectName">The name of the object.</param>
        public void AddIncompatibleObjectError(ISourceBounds bounds, string activityName, string objectName)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Object '{0}' incompatible in '{1}'", objectName, activityName));
        } // AddIncompatibleObjectError(bounds, activityName, objectName)

        #endregion // AddIncompatibleObjectError

        #region AddTypeIncompatibleWithTypeError

        /// <summary>
        /// Adds a type incompatible with type error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="baseType">The expected base type.</param>
        /// <param name="subtypeCandidate">The type which is not derived from base type.</param>
        public void AddTypeIncompatibleWithTypeError(ISourceBounds bounds, string baseType, string subtypeCandidate)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Type '{0}' is incompatible with type '{1}'", subtypeCandidate, baseType));
        } // AddTypeIncompatibleWithTypeError(bounds, baseType, subtypeCandidate)

        #endregion // AddTypeIncompatibleWithTypeError

        #region AddTypeNotSupportedInProcedureDeclarationError

        /// <summary>
        /// Adds a type not supported in procedure declaration error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="type">The type.</param>
        public string AddTypeNotSupportedInProcedureDeclarationError(ISourceBounds bounds, string type)
        {
            string message = string.Format(CultureInfo.InvariantCulture, "Type '{0}' is not supported in procedure declaration", type);
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddTypeNotSupportedInProcedureDeclarationError()

        #endregion // AddTypeNotSupportedInProcedureDeclarationError

        #region AddNotInSetError

        /// <summary>
        /// Adds a not in set error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="wrongSetElement">The wrong set element.</param>
        public void AddNotInSetError(ISourceBounds bounds, string wrongSetElement)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "'{0}' not in set", wrongSetElement));
        } // AddNotInSetError(bounds, wrongSetElement)

        #endregion // AddNotInSetError

        #region AddNoArgumentForMandatoryParameterError

        /// <summary>
        /// Adds a no argument for mandatory argument error.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="activityName">The name of the activity.</param>
        /// <param name="parameterName">The parameter name.</param>
        public void AddNoArgumentForMandatoryParameterError(ISourceBounds bounds, string activityName, string parameterName)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "No argument provided for mandatory parameter '{0}' in '{1}'", parameterName, activityName));
        } // AddNoArgumentForMandatoryParameterError()

        #endregion // AddNoArgumentForMandatoryParameterError

        #region AddDuplicateNamedArgumentError

        /// <summary>
        /// Adds a duplicate named argument error.
        /// </summary>
        /// <param name="bounds"></param>
        public void AddDuplicateNamedArgumentError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Duplicate argument found"));
        } // AddDuplicateNamedArgumentError()

        #endregion // AddDuplicateNamedArgumentError

        #region AddArgumentOutOfRangeError

        /// <summary>
        /// Adds an argument out of range error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="isActivity">Is it an activity.</param>
        /// <param name="activityOrProcedureName">The activity or procedure name.</param>
        /// <param name="parameterName">The parameter name.</param>
        /// <param name="currentValue">The current value.</param>
        /// <param name="minimumValue">The minimum value.</param>
        /// <param name="maximumValue">The maximum value.</param>
        public void AddArgumentOutOfRangeError(ISourceBounds bounds, bool isActivity, string activityOrProcedureName, string parameterName, object currentValue, object minimumValue, object maximumValue)
        {
            // isActivity only selects the leading word, "Activity" or "Procedure".
            AddValidatingNodeError(bounds, string.Format
                                           (CultureInfo.InvariantCulture,
                                            "{0} '{1}', parameter '{2}': Argument value '{3}' is out of range ['{4}' .. '{5}']",
                                            isActivity ? "Activity" : "Procedure",
                                            activityOrProcedureName,
                                            parameterName,
                                            currentValue,
                                            minimumValue,
                                            maximumValue));
        } // AddArgumentOutOfRangeError(bounds, isActivity, activityOrProcedureName, parameterName, currentValue, minimumValue, maximumValue)

        #endregion // AddArgumentOutOfRangeError

        #region AddConstantValueExpectedError

        /// <summary>
        /// Adds an constant value expected error to the error logger.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddConstantValueExpectedError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, "Constant value expected");
        } // AddConstantValueExpectedError()

        #endregion // AddConstantValueExpectedError

        #region AddForLoopStepValueZeroError

        /// <summary>
        /// Adds a step value cannot be zero error to the error logger.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        public void AddForLoopStepValueZeroError(ISourceBounds bounds)
        {
            AddValidatingNodeError(bounds, "For loop step value must be a non-zero constant value");
        } // AddForLoopStepValueZeroError()

        #endregion // AddForLoopStepValueZeroError

        #region AddForLoopNonExecutionWarning

        /// <summary>
        /// Adds a for loop will never be executed warning.
        /// </summary>
        /// <param name="bounds">The source bounds</param>
        /// <param name="startValue">The start value.</param>
        /// <param name="endValue">The end value.</param>
        /// <param name="stepValue">The step value.</param>
        public void AddForLoopNonExecutionWarning(ISourceBounds bounds, int startValue, int endValue, int stepValue)
        {
            // The text always says the start is greater than the end, whatever values are passed.
            // It is the caller who decides when this warning applies.
            AddValidatingNodeWarning(bounds, string.Format(CultureInfo.InvariantCulture, "For loop will never be executed: Start value '{0}' greater than end value '{1}', step value is '{2}'", startValue, endValue, stepValue));
        } // AddForLoopNonExecutionWarning()

        #endregion // AddForLoopNonExecutionWarning

        #region AddActivityContextError

        /// <summary>
        /// Adds an activity context related error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="activityName">The activity name.</param>
        /// <param name="message">The error message.</param>
        public void AddActivityContextError(ISourceBounds bounds, string activityName, string message)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Activity '{0}': {1}", activityName, message));
        }

        #endregion // AddActivityContextError

        #region AddActivityExecutionError

        /// <summary>
        /// Adds an activity execution related error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="activityName">The activity name.</param>
        /// <param name="message">The error message.</param>
        public void AddActivityExecutionError(ISourceBounds bounds, string activityName, string message)
        {
            // Same layout as AddActivityContextError. The two differ only in the method name
            // callers use.
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "Activity '{0}': {1}", activityName, message));
        } // AddActivityExecutionError()

        #endregion // AddActivityExecutionError

        #region AddOverlapParameterIsExpression

        /// <summary>
        /// Adds an error for an argument that is an expression instead of a variable or constant.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="callName">The name of the called activity/procedure.</param>
        public void AddOverlapParameterIsExpression(ISourceBounds bounds, string callName)
        {
            AddValidatingNodeError(bounds, string.Format(CultureInfo.InvariantCulture, "{0}: Argument may only be a variable or constant. Expressions are not allowed!", callName));
        } // AddOverlapParameterIsExpression()

        #endregion // AddOverlapParameterIsExpression

        #region AddCamelCaseWarning

        /// <summary>
        /// Adds a warning that the first letter should be lowercase.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="parameterName">The parameter name.</param>
        public void AddCamelCaseWarning(ISourceBounds bounds, string parameterName)
        {
            AddValidatingNodeWarning(bounds, string.Format(CultureInfo.InvariantCulture, "First letter of '{0}' should be lowercase", parameterName));
        } // AddCamelCaseWarning()

        #endregion // AddCamelCaseWarning

        #region AddPascalCaseWarning

        /// <summary>
        /// Adds a warning that the first letter should be uppercase.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="parameterName">The parameter name.</param>
        public void AddPascalCaseWarning(ISourceBounds bounds, string parameterName)
        {
            AddValidatingNodeWarning(bounds, string.Format(CultureInfo.InvariantCulture, "First letter of '{0}' should be uppercase", parameterName));
        } // AddPascalCaseWarning()

        #endregion // AddPascalCaseWarning

        #region AddErrorFromException

        /// <summary>
        /// Adds an error from exception to the error logger (to be used as a fallback only).
        /// </summary>
        /// <param name="exceptionToLog">The exception to log.</param>
        /// <param name="action">The action that was performed when the exception occurred.</param> 
        public void AddErrorFromException(Exception exceptionToLog, string action)
        {
            // These checks come before the entry is built, so a missing exception or action adds
            // nothing to the log.
            if (exceptionToLog == null)
            {
                throw new ArgumentNullException("exceptionToLog");
            }
            if (string.IsNullOrEmpty(action))
            {
                throw new ArgumentException("is null or empty", "action");
            }

            // Only the exception's Message is recorded. The stack trace and any inner exception
            // are not kept.
            SourceBounds fallbackBounds = SourceBounds.ZeroBounds;
            AddValidatingNodeError(fallbackBounds, string.Format(CultureInfo.InvariantCulture, "Unexpected exception while {0}: {1}", action, exceptionToLog.Message));
        } // AddErrorFromException()

        #endregion // AddErrorFromException

        #region AddValidatingNodeError

        /// <summary>
        /// Adds a new error to the error logger.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="message">The error message.</param>
        private void AddValidatingNodeError(ISourceBounds bounds, string message)
        {
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("bounds");
            }
            // A start line of -1 is the one negative value allowed; it marks an entry with no line
            // in the script. Any other negative line is rejected.
            if ((bounds.StartLine < 0) && (bounds.StartLine != -1))     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentOutOfRangeException("StartLine");
            }
            if (bounds.StartColumn < 0)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentOutOfRangeException("StartColumn");
            }
            if ((bounds.EndLine < 0) && (bounds.EndLine != -1))     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentOutOfRangeException("EndLine");
            }
            // An end line before the start line is rejected. If the start line is -1, any end line
            // of -1 or more passes this check.
            if (bounds.EndLine < bounds.StartLine)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentException("endLine < startLine", "EndLine");
            }
            if (bounds.EndColumn < 0)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentOutOfRangeException("EndColumn");
            }
            // For a real line (not -1), a span that starts and ends on the same line must cover at
            // least one column. For example, start column 4 and end column 4 on line 10 is
            // rejected, while 4 to 5 is accepted.
            if (bounds.StartLine != -1)
            {
                if (bounds.StartLine == bounds.EndLine)
                {
                    if (bounds.EndColumn <= bounds.StartColumn)     // COV_SCRIPTING_PARANOID_CODE
                    {
                        throw new ArgumentException("endColumn before startColumn", "endColumn");
                    }
                }
            }
            // This applies to every span whose start and end lines are equal, including -1 to -1.
            // Such bounds also need an end column greater than the start column.
            if (bounds.StartLine == bounds.EndLine)
            {
                if (bounds.EndColumn <= bounds.StartColumn)     // COV_SCRIPTING_PARANOID_CODE
                {
                    throw new ArgumentException("endColumn before startColumn", "EndColumn");
                }
            }
            // The bounds are checked before the message, so a call with bad bounds and an empty
            // message reports the bounds problem.
            if (string.IsNullOrEmpty(message))     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentException("is null or empty", "message");
            }

            // Every entry added here is an error. AddValidatingNodeWarning is the same except for
            // the entry type, so the two validations must stay in step.
            _entries.Add(
                new IssueLoggerEntry
                {
                    EntryType = IssueType.Error,
                    SelectionStartScriptLine = bounds.StartLine,
                    SelectionStartScriptColumn = bounds.StartColumn,
                    SelectionEndScriptLine = bounds.EndLine,
                    SelectionEndScriptColumn = bounds.EndColumn,
                    ErrorText = message
                }
            );
        } // AddValidatingNodeError()

        #endregion // AddValidatingNodeError

        #region AddDuplicateSampleIdError

        /// <summary>
        /// Adds a new error to the error logger concerning a duplicate sample Id.
        /// </summary>
        /// <param name="clientId">The client Id.</param>
        /// <param name="sampleId">The invalid sample Id.</param>
        public void AddDuplicateSampleIdError(string clientId, string sampleId, bool withinPassedList)
        {
            if (string.IsNullOrEmpty(clientId))     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentException("is null or empty", "clientId");
            }
            if (string.IsNullOrEmpty(sampleId))     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentException("is null or empty", "sampleId");
            }

            // The two texts put the IDs in different orders. The first names the Client ID and
            // then the Sample ID; the second names the Sample ID and then passes clientId as the
            // CDS name.
            var message = (withinPassedList == true)
                              ? string.Format(
                                  CultureInfo.InvariantCulture, "Already a sample with Client ID \"{0}\" and Sample ID \"{1}\" queued", clientId, sampleId)
                              : string.Format(
                                  CultureInfo.InvariantCulture, "Two or several samples with same Sample ID \"{0}\" passed by CDS \"{1}\"", sampleId, clientId);

            // This entry has no script position, and its selection fields keep their default
            // values. Unlike the other errors, it carries ClientId and SampleId instead.
            _entries.Add(
                new IssueLoggerEntry
                {
                    EntryType = IssueType.Error,
                    ClientId = clientId,
                    SampleId = sampleId,
                    ErrorText = message
                }
            );
        } // AddDuplicateSampleIdError()

        #endregion // AddDuplicateSampleIdError

        #region AddUtilityActivityError

        /// <summary>
        /// Adds a new error to the error logger concerning a utility activity error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        public void AddUtilityActivityError(ISourceBounds bounds)
        {
            // This check repeats the null check in AddValidatingNodeError and fails before the
            // message is built.
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("bounds");
            }

            var message = string.Format(
                CultureInfo.InvariantCulture, "Cannot call utility activity from script");

            AddValidatingNodeError(bounds, message);
        } // AddUtilityActivityError()

        #endregion // AddUtilityActivityError

        #region AddAbsolutePathForToolsNotAllowedError

        /// <summary>
        /// Adds a new error to the error logger concerning an absolute path for tools not allowed error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        public string AddAbsolutePathForToolsNotAllowedError(ISourceBounds bounds)
        {
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("bounds");
            }
            var message = "Absolute path for tools not allowed";
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddAbsolutePathForToolsNotAllowedError()
        #endregion

        #region AddSchedulerDeclarationNotSupportedWarning

        /// <summary>
        /// Adds a new warning to the error logger concerning a scheduler declaration which is not supported.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="identifier">The identifier of the scheduler declaration.</param>
        public void AddSchedulerDeclarationNotSupportedWarning(ISourceBounds bounds, string identifier)
        {
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("bounds");
            }

            // Formatted with the current culture, unlike most messages here. This changes nothing
            // as long as identifier is a string.
            var message = string.Format("Scheduler declaration '{0}' is not supported.", identifier);

            AddValidatingNodeWarning(bounds, message);
        } // AddSchedulerDeclarationNotSupportedWarning()

        #endregion // AddSchedulerDeclarationNotSupportedWarning

        #region AddSchedulerDeclarationAlreadyDefinedWarning

        /// <summary>
        /// Adds a new warning to the error logger concerning a scheduler declaration which is already defined.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="identifier">The identifier of the scheduler declaration.</param>
        public void AddSchedulerDeclarationAlreadyDefinedWarning(ISourceBounds bounds, string identifier)
        {
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("bounds");
            }

            var message = string.Format("Scheduler declaration '{0}' already defined.", identifier);

            AddValidatingNodeWarning(bounds, message);
        } // AddSchedulerDeclarationAlreadyDefinedWarning()

        #endregion // AddSchedulerDeclarationAlreadyDefinedWarning

        #region AddSchedulerLiteralExpressionNotSupportedError

        /// <summary>
        /// Adds a new error to the error logger concerning a scheduler literal expression which is not supported.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="literalExpression">The literal expression.</param>
        public void AddSchedulerLiteralExpressionNotSupportedError(ISourceBounds bounds, string literalExpression)
        {
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("bounds");
            }

            var message = string.Format("Scheduler expression '{0}' is not supported", literalExpression);

            AddValidatingNodeError(bounds, message);
        } // AddSchedulerLiteralExpressionNotSupportedError()

        #endregion // AddSchedulerLiteralExpressionNotSupportedError

        #region AddInvokeInvalidArgumentError

        /// <summary>
        /// Adds an invalid invoke argument error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="parameterName">The parameter name.</param>
        public string AddInvokeInvalidArgumentError(ISourceBounds bounds, string parameterName)
        {
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("bounds");
            }

            string message = string.Format(CultureInfo.InvariantCulture, "Invalid parameter: '{0}'", parameterName);
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddInvokeInvalidArgumentError(bounds, parameterName)

        #endregion // AddInvokeInvalidArgumentError

        #region AddInvokeInvalidActivityCallError

        /// <summary>
        /// Adds an invalid invoke activity call error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="activityName">The activity name.</param>
        public string AddInvokeInvalidActivityCallError(ISourceBounds bounds, string activityName)
        {
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("bounds");
            }

            string message = string.Format(CultureInfo.InvariantCulture, "'Invoke': Invalid activity call: '{0}'", activityName);
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddInvokeInvalidActivityCallError(bounds, activityName)

        #endregion // AddInvokeInvalidActivityCallError

        #region AddInvokeInvalidTimeArgumentError

        /// <summary>
        /// Adds an invalid invoke time argument value error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="timeValue">The current time value.</param>
        public string AddInvokeInvalidTimeArgumentError(ISourceBounds bounds, object timeValue)
        {
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("bounds");
            }

            string message = string.Format(CultureInfo.InvariantCulture, "'Invoke': Invalid 'time' argument value: '{0}'", timeValue);
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddInvokeInvalidTimeArgumentError(bounds, timeValue)

        #endregion // AddInvokeInvalidTimeArgumentError

        #region AddInvokeInvalidSignalArgumentError

        /// <summary>
        /// Adds an invalid invoke signal argument value error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="signalValue">The current signal value.</param>
        public string AddInvokeInvalidSignalArgumentError(ISourceBounds bounds, object signalValue)
        {
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("bounds");
            }

            string message = string.Format(CultureInfo.InvariantCulture, "'Invoke': Invalid 'signal' argument value: '{0}'", signalValue);
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddInvokeInvalidSignalArgumentError(bounds, signalValue)

        #endregion // AddInvokeInvalidSignalArgumentError

        #region AddInvokeActivityNotInvokableError

        /// <summary>
        /// Adds an activity not invokable error.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="activityName">The activity name.</param>
        public string AddInvokeActivityNotInvokableError(ISourceBounds bounds, string activityName)
        {
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("bounds");
            }

            string message = string.Format(CultureInfo.InvariantCulture, "Activity is not invokable: '{0}'", activityName);
            AddValidatingNodeError(bounds, message);
            return message;
        } // AddInvokeActivityNotInvokableError(bounds, activityName)

        #endregion // AddInvokeActivityNotInvokableError

        #region AddActivityUnavailableWarning

        /// <summary>
        /// Adds an activity unavailable warning.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="activityName">The activity name.</param>
        public void AddActivityUnavailableWarning(ISourceBounds bounds, string activityName)
        {
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("bounds");
            }

            // An empty activity name is rejected too, although the exception type is
            // ArgumentNullException.
            if (string.IsNullOrEmpty(activityName))     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("activityName");
            }

            this.AddValidatingNodeWarning(bounds, string.Format(CultureInfo.InvariantCulture, "Activity '{0}' unavailable", activityName));
        } // AddActivityUnavailableWarning()

        #endregion // AddActivityUnavailableWarning

        #region AddValidatingNodeWarning

        /// <summary>
        /// Adds a new warning to the error logger.
        /// </summary>
        /// <param name="bounds">The source bounds.</param>
        /// <param name="message">The warning message.</param>
        public void AddValidatingNodeWarning(ISourceBounds bounds, string message)
        {
            if (bounds == null)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentNullException("bounds");
            }
            // The rules here match AddValidatingNodeError: a start or end line of -1 means no
            // line, and a span on a single line must have an end column greater than its start
            // column.
            if ((bounds.StartLine < 0) && (bounds.StartLine != -1))     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentOutOfRangeException("StartLine");
            }
            if (bounds.StartColumn < 0)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentOutOfRangeException("StartColumn");
            }
            if ((bounds.EndLine < 0) && (bounds.EndLine != -1))     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentOutOfRangeException("EndLine");
            }
            if (bounds.EndLine < bounds.StartLine)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentException("endLine < startLine", "EndLine");
            }
            if (bounds.EndColumn < 0)     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentOutOfRangeException("EndColumn");
            }
            if (bounds.StartLine != -1)
            {
                if (bounds.StartLine == bounds.EndLine)
                {
                    if (bounds.EndColumn <= bounds.StartColumn)     // COV_SCRIPTING_PARANOID_CODE
                    {
                        throw new ArgumentException("endColumn before startColumn", "endColumn");
                    }
                }
            }
            if (bounds.StartLine == bounds.EndLine)
            {
                if (bounds.EndColumn <= bounds.StartColumn)     // COV_SCRIPTING_PARANOID_CODE
                {
                    throw new ArgumentException("endColumn before startColumn", "EndColumn");
                }
            }
            if (string.IsNullOrEmpty(message))     // COV_SCRIPTING_PARANOID_CODE
            {
                throw new ArgumentException("is null or empty", "message");
            }

            // Warnings are counted by WarningCount. They never affect ErrorCount or
            // LastErrorReason.
            _entries.Add(
                new IssueLoggerEntry
                {
                    EntryType = IssueType.Warning,
                    SelectionStartScriptLine = bounds.StartLine,
                    SelectionStartScriptColumn = bounds.StartColumn,
                    SelectionEndScriptLine = bounds.EndLine,
                    SelectionEndScriptColumn = bounds.EndColumn,
                    ErrorText = message
                }
            );
        } // AddValidatingNodeWarning()

        #endregion // AddValidatingNodeWarning

        #endregion // Methods
    }

    #endregion
}
