/*
 * Parses and validates the plain-text script of an IPalScript and writes the results back onto
 * that script. ParseScript turns PlainTextScript into a syntax tree through ParseSyntax and
 * returns it as a ParseData. The caller must store that data so IsParsed becomes true before
 * ValidateScript can walk the tree with a validation visitor. Both steps judge success by
 * comparing the error logger's count before and after. They set InvalidReason to the logger's last
 * error reason on failure, or to empty on success.
 */
using System;
using System.IO;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Scripting.ContextAnalysis;
using Telbezo.Palplus.Scripting.Visitors;
using Telbezo.Palplus.Base.Exceptions;
using INestedSectionFactory = Telbezo.Palplus.Scripting.Visitors.INestedSectionFactory;

namespace Telbezo.Palplus.Scripting.Script
{
    public class PalScriptHelper : IScriptHelper
    {
        private readonly IPalScript _palScript;
        private readonly INestedSectionFactory _nestedSectionFactory;


        public PalScriptHelper(IPalScript palScript, INestedSectionFactory nestedSectionFactory)
        {
            if (nestedSectionFactory == null)
            {
                throw new ArgumentNullException("nestedSectionFactory");
            }
            _palScript = palScript;
            _nestedSectionFactory = nestedSectionFactory;
        }

        public bool ParseScript(IStaticContext context, out ParseData parsedScript)
        {
            parsedScript = null;

            // A null or empty PlainTextScript makes ParseSyntax throw ArgumentNullException
            // instead of returning false, so that exception leaves this method.
            if (!ParseSyntax(_palScript.PlainTextScript, context.ErrorLogger, context.SystemDataProvider, out ISyntaxTree syntaxTree))
            {
                _palScript.InvalidReason = context.ErrorLogger.LastErrorReason;
                return false;
            }

            parsedScript = new ParseData
            {
                SyntaxTree = syntaxTree,
                IsParsed = true
            };

            // Cleared on success so that a reason left by an earlier failed parse does not remain.
            _palScript.InvalidReason = string.Empty;
            return true;
        }

        public bool ValidateScript(IStaticContext context)
        {
            if (!_palScript.IsParsed) throw new InvalidOperationException("Cannot validate script that is not parsed yet.");

            // Errors are counted against this snapshot, so errors already in the shared logger
            // from earlier steps do not fail this validation.
            var previousErrorCount = context.ErrorLogger.ErrorCount;
            var validationEnvironment = new ValidationVisitorEnvironment(context.ErrorLogger, context.SystemDataProvider);
            var validationVisitor = new ValidationVisitor(validationEnvironment, _nestedSectionFactory);
            var root = (Node)_palScript.ParsedScript.SyntaxTree.Root;

            try
            {
                root.Visit(validationVisitor, null);
                validationVisitor.Complete();
            }
            catch (PalException e)
            {
                // A PalException is turned into a logged error, which raises the count and makes
                // the result false. If the exception comes from Visit, Complete is skipped. Other
                // exception types propagate.
                context.ErrorLogger.AddErrorFromException(e, "validating script");
            }

            var result = (context.ErrorLogger.ErrorCount == previousErrorCount);
            _palScript.ParsedScript.IsValidated = result;
            // Copied whether or not validation succeeded.
            _palScript.ParsedScript.ModuleEntryProcedure = validationEnvironment.ModuleEntryProcedure;
            _palScript.InvalidReason = result ? string.Empty : context.ErrorLogger.LastErrorReason;

            return result;
        }

        public static bool ParseSyntax(string script, IErrorLogger errorLogger, IStaticSystemDataProvider systemDataProvider
            , out ISyntaxTree syntaxTree)
        {
            if (String.IsNullOrEmpty(script))
            {
                throw new ArgumentNullException("script", "is null or empty.");
            }

            syntaxTree = null;
            var errorCount = errorLogger.ErrorCount;
            var syntaxAnalyzer = new SyntaxAnalyzer(new StringReader(script), errorLogger, systemDataProvider);
            var root = syntaxAnalyzer.Parse();

            // A null root, or any new error logged during parsing, counts as failure. For example,
            // with 3 errors before and 4 after, false is returned even if a root was produced, and
            // syntaxTree stays null.
            if (root == null || errorCount < errorLogger.ErrorCount) return false;

            syntaxTree = new AbstractSyntaxTree.SyntaxTree(root);

            return true;
        }
    }
}
