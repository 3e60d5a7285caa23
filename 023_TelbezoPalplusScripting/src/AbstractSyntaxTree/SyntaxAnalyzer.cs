using System;
using System.Globalization;
using System.IO;
using Telbezo.Palplus.SchedulerInterface.Enums;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using GoldParser;
using NLog;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Analyzes a stream of tokens to obtain a tree structure that we need to be able to execute script 
    /// </summary>
    public sealed class SyntaxAnalyzer : IDisposable
    {
        #region Construction and destruction
        /// <summary>
        /// Construct a syntax analyzer which will parse the syntax (grammar) of the tokens
        /// </summary>
        /// <param name="source">The source of data that govern the action of the parser</param>
        /// <param name="logger">The logger that can be used to trace actions of the parser</param>
        /// <param name="systemDataProvider">The system data provider</param>
        public SyntaxAnalyzer(TextReader source, IErrorLogger logger, IStaticSystemDataProvider systemDataProvider)
        {
            // The grammar is static and shared by every analyzer, so LoadGrammarAtStartup must
            // have run once beforehand.
            if (_grammar == null)
            {
                throw new InvalidOperationException("Call LoadGrammarAtStartup first");
            }

            // Initialize parser and parser rules
            _parser = new Parser(source, _grammar) {TrimReductions = true};
            // TrimReductions set on the line above makes the parser collapse single-child
            // reductions, so the handler only sees rules that need a node of their own.
            _reductionHandler = new ReductionHandler(_parser, systemDataProvider);

            // Initialize logger
            _errorLogger = logger;
        }
        #endregion

        #region Public
        /// <summary>
        /// Loads the grammar at startup, must be called before the first parser is created.
        /// </summary>
        public static void LoadGrammarAtStartup()
        {
            // Repeated calls return early, so the grammar is read only once. Nothing locks this
            // check, so concurrent first calls can each load it.
            if (_grammar != null)
            {
                return;
            }
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            // The reader stays open in a static field for the life of the shared grammar and is
            // disposed through Dispose.
            _grammarFile = new BinaryReader(new MemoryStream(ScriptingLangageGrammar.ScriptingLanguage));
            _grammar = new Grammar(_grammarFile);
            stopwatch.Stop();
            // Logs how long grammar loading took, which happens once per process.
            Logger.Info(CultureInfo.InvariantCulture, "Goldparser grammatics loaded in {0}", stopwatch.Elapsed);
       }

        /// <summary>
        /// This method peforms the actual work of parsing the tokens and
        /// catching errors that are thrown. The problems are written out if 
        /// they occur.
        /// In this method we determine script's errors and apply a predefine 
        /// algorithm that produce a result depending on errors, or input tokens 
        /// </summary>
        /// <returns>Returns an instance of the tree we need.</returns>
        public Node Parse()
        {
            // Each call to the parser advances one step; the loop runs until acceptance or the
            // first error.
            ParseMessage result;
            for (;;)
            {
                result = _parser.Parse();
                // The current token position is captured before the switch so error reports point
                // at the offending token.
                var parserToken = new ParserToken(_parser);
                switch (result)
                {
                    case ParseMessage.TokenRead:
                        {
                            // Attaching a Token to the parser lets reductions gather the tokens
                            // beneath them as children.
                            _parser.TokenSyntaxNode = new Token(_parser.TokenText, _parser.TokenLineNumber, _parser.TokenLinePosition, _parser.TokenLength);
                            break;
                        }

                    case ParseMessage.Reduction:
                        {
                            // The node built for the reduced rule replaces the children, so the
                            // tree grows bottom-up.
                            _parser.TokenSyntaxNode = _reductionHandler.CreateObject();
                            break;
                        }

                    case ParseMessage.Accept:
                        {
                           // On acceptance the last reduction's node is the root of the whole
                           // script.
                           return (Node)_parser.TokenSyntaxNode;
                        }

                    case ParseMessage.NotLoadedError:
                        {
                            // Every error case logs one parser error and returns null, so callers
                            // must check for null before using the tree.
                            _errorLogger.AddParserError(ParserErrorCode.GrammarTableNotLoaded, parserToken);
                            return null;
                        }

                    case ParseMessage.LexicalError:
                        {
                            _errorLogger.AddParserError(ParserErrorCode.LexicalError, parserToken);
                            return null;
                        }

                    case ParseMessage.SyntaxError:
                        {
                           _errorLogger.AddParserError(ParserErrorCode.SyntaxError, parserToken);
                             return null;
                        }

                    case ParseMessage.CommentError:
                        {
                            _errorLogger.AddParserError(ParserErrorCode.BlockCommentDelimiterMissing, parserToken);
                            return null;
                        }

                    case ParseMessage.InternalError:
                        {
                            _errorLogger.AddParserError(ParserErrorCode.InternalParserError, parserToken);
                             return null;
                        }

                    case ParseMessage.CommentBlockRead:
                    case ParseMessage.CommentLineRead:
                        {
                            // Comments carry no syntax and are skipped without adding a node.
                            continue;
                        }

                    default:
                        // Any parser message not handled above is treated as a programming error,
                        // not as a script error.
                        throw new NotSupportedException(string.Format("Message of type {0} not supported", result));
                }   
            }
        }

        /// <summary>
        /// Dispose unmanaged resources
        /// </summary>
        public void Dispose()
        {
            // This disposes the static reader shared by all analyzers, so disposing one analyzer
            // affects the others; the parsed grammar itself is kept.
            _grammarFile.Dispose();
        }
        #endregion

        #region Private
        readonly Parser _parser;
        readonly ReductionHandler _reductionHandler;
        readonly IErrorLogger _errorLogger;
        private static BinaryReader _grammarFile;
        /// <summary>
        /// The logger name differs from this class's namespace, so filter logs on that exact
        /// string.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetLogger("Telbezo.Palplus.SampleLibrary.AbstractSyntaxTree.SyntaxAnalyzer");
        private static Grammar _grammar;
        #endregion
    }
}
