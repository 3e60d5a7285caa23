/*
 * Exercises the script front end through ScriptRun, which parses its text on construction and
 * exposes the tree, errors, logger and validation context. The tests check the parsed shape of the
 * Demo script, the line and column of syntax and type errors, and that printed text parses back to
 * the same printed form. Several tests edit Demo with string Replace, so their expected counts,
 * lines and columns are tied to the exact Demo text. Tests that use machine objects read the
 * embedded moduleConfig.xml into a simulated offline machine and wrap its data service in
 * StaticSystemDataProvider for the script context.
 */
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Offline;
using Telbezo.Palplus.SchedulerIntegration;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Xunit;

namespace Telbezo.Palplus.Scripting.Tests
{
    public class ScriptJobTests
    {
        [Fact]
        public void Parse_BuildsTheSyntaxTree()
        {
            // Parsing happens in the constructor; Parsed reports the outcome, and the logger text
            // becomes the assertion message on failure.
            var run = new ScriptRun(ScriptRun.Demo);

            Assert.True(run.Parsed, run.Logger.ToString());
            var program = run.Root;
            Assert.Equal("Demo", program.Heading.Identifier.Token.String);
            var declarations = program.OptionalDeclarationSection;
            Assert.Single(declarations.OptionalConstantSection.ConstantDeclarations.List);
            // These counts and the statement indices below follow the Demo text, so editing Demo
            // means updating them.
            Assert.Equal(5, declarations.OptionalVariableSection.VariableDeclarations.List.Count);
            var procedure = declarations.OptionalProcedureSection.ProcedureDeclarationList.List.Single();
            Assert.Equal(2, procedure.Heading.FormalParameterSection.FormalParameters.List.Count);

            var statements = program.StatementBody.Statements.List;
            Assert.Equal(8, statements.Count);
            // A vector literal prints each element with its unit, separated by a comma and a
            // space, inside parentheses.
            Assert.Equal("(1 mm, 2 mm, 3 mm)", Assert.IsType<VectorLiteralExpression>(((Assignment)statements[3]).Expression).String);
            Assert.Equal("pal.Tray1", Assert.IsType<ObjectLiteralExpression>(((Assignment)statements[4]).Expression).String);
            Assert.NotNull(Assert.IsType<ForStatement>(statements[5]).OptionalStepExpression);
            Assert.NotNull(Assert.IsType<IfStatement>(statements[6]).OptionalElseStatements);
            var block = Assert.IsType<BlockStatement>(statements[7]);
            Assert.Single(block.ExceptionHandlers.List);
            Assert.NotNull(block.CommonExceptionHandler);
            // The right operand of this sum is the "30 s" that the validation test below replaces
            // with a volume.
            var sum = (BinaryExpression)((Assignment)block.Statements.List[0]).Expression;
            Assert.Equal("30 s", Assert.IsType<QuantityLiteralExpression>(sum.RightOperand).String);
            Assert.IsType<RaiseRethrowStatement>(block.CommonExceptionHandler.Statements.List.Single());
        }

        [Fact]
        public void Parse_ReportsASyntaxErrorWithLineAndColumn()
        {
            var run = new ScriptRun("program Broken()\nbegin\n  x = 1 +\nend");

            Assert.False(run.Parsed);
            var error = Assert.Single(run.Errors);
            Assert.Contains("Syntax error", error.ErrorText);
            Assert.Contains("'end'", error.ErrorText);
            Assert.Equal(4, error.SelectionStartScriptLine);
            Assert.Equal(1, error.SelectionStartScriptColumn);
        }

        [Fact]
        public void Validate_AcceptsTheScriptAndReportsAVolumeAddedToATime()
        {
            var run = new ScriptRun(ScriptRun.Demo);
            Assert.True(run.Script.Validate(run.Context), run.Logger.ToString());

            run = new ScriptRun(ScriptRun.Demo.Replace("t = t + 30 s", "t = t + 30 uL"));
            Assert.True(run.Parsed);
            Assert.False(run.Script.Validate(run.Context));
            var error = Assert.Single(run.Errors);
            Assert.Equal("Cannot apply operator '+' to operands of type 'Time' and 'Volume'", error.ErrorText);
            Assert.Equal(31, error.SelectionStartScriptLine);
            Assert.Equal(9, error.SelectionStartScriptColumn);
        }

        /// <summary>
        /// Activity calls with object arguments on the machine configuration that ships with
        /// PalPlusApi: a wash vial is a teach target and a syringe tool a tool; a tray is no tool.
        /// </summary>
        [Fact]
        public void Validate_ChecksObjectArgumentsOfActivitiesOnTheShippedMachine()
        {
            // The same steps are repeated in ShippedSystem below: a simulated offline machine
            // reads the configuration resource embedded in the PalPlusApi assembly.
            var machine = PalPlusMachineServiceFactory.CreateSimulatedOffline();
            using (var stream = typeof(PalPlusMachineServiceFactory).Assembly.GetManifestResourceStream("Telbezo.Palplus.PalPlusApi.Configuration.moduleConfig.xml"))
            using (var provider = new StreamPalPlusDataProvider(stream))
            {
                machine.GetService<IMachineOfflineService>().ReadConfiguration(provider);
            }
            var system = new StaticSystemDataProvider(machine.GetService<IMachineDataService>());

            // Wash1 is accepted as a teach target and LS1 as a tool, so this script validates.
            var run = new ScriptRun("program Wash()\nbegin\n  MoveToObject(target = pal.Wash1)\n  ChangeTool(tool = pal.LS1)\nend", system);
            Assert.True(run.Script.Validate(run.Context), run.Logger.ToString());

            run = new ScriptRun("program Wash()\nbegin\n  ChangeTool(tool = pal.Tray1)\nend", system);
            Assert.False(run.Script.Validate(run.Context));
            var error = Assert.Single(run.Errors);
            Assert.Equal("Cannot convert source type 'Rack' to target type 'ITool'", error.ErrorText);
            Assert.Equal(3, error.SelectionStartScriptLine);
        }

        [Fact]
        public void FunctionProcedureWithoutReturnStatementIsRejected()
        {
            var run = new ScriptRun(ScriptRun.Demo.Replace("return volume * 2", ";"));

            Assert.False(run.Script.Validate(run.Context));
            var error = Assert.Single(run.Errors);
            Assert.Equal("Return statement is missing; return type declared", error.ErrorText);
            Assert.Equal(11, error.SelectionStartScriptLine);
        }

        [Fact]
        public void Print_PrintedTextParsesAgainToTheSameTree()
        {
            // The check is a fixed point of printing: the reparsed text must print the same again,
            // not reproduce the Demo source.
            var printed = new ScriptRun(ScriptRun.Demo).Script.Print();

            var reparsed = new ScriptRun(printed);
            Assert.True(reparsed.Parsed, reparsed.Logger.ToString());
            Assert.Equal(printed, reparsed.Script.Print());
            Assert.Contains("raise OverflowException with \"too slow\"", printed);
        }

        [Fact]
        public void DualHeadStatementIsPrintedSoThatItParsesToTheSameHeads()
        {
            // "right:" is followed at once by "LEFT:", so the right head gets no statements and
            // the second left head takes n = 2 and n = 3.
            var run = new ScriptRun("program Heads()\nbegin\n  dualhead SequentialUnsynchronized do left: n = 1 right: LEFT: n = 2 n = 3 end\nend");
            Assert.True(run.Parsed, run.Logger.ToString());

            var printed = run.Script.Print();
            var reparsed = new ScriptRun(printed);
            Assert.True(reparsed.Parsed, printed + reparsed.Logger);
            var statement = Assert.IsType<DualHeadStatement>(reparsed.Root.StatementBody.Statements.List.Single());
            Assert.True(statement.ExecutionMode.IsSequential);
            Assert.False(statement.ExecutionMode.IsSynchronized);
            Assert.Equal(new[] { RobotHead.Left, RobotHead.Right, RobotHead.Left }, statement.HeadSpecificStatements.Select(head => head.Head).ToArray());
            // An empty head has null Statements, which this count maps to 0, giving 1, 0, 2.
            Assert.Equal(new[] { 1, 0, 2 }, statement.HeadSpecificStatements.Select(head => head.Statements == null ? 0 : head.Statements.List.Count));
            Assert.Equal(printed, reparsed.Script.Print());
        }

        [Fact]
        public void BlockStatementWithTwoExceptionHandlersParses()
        {
            // The search text must match Demo exactly, including indentation and newlines;
            // otherwise Replace changes nothing and the count of 2 fails.
            var run = new ScriptRun(ScriptRun.Demo.Replace("  on exception do\n    raise\n", "  on OverflowException do\n    n = 1\n  on exception do\n    raise\n"));

            Assert.True(run.Parsed, run.Logger.ToString());
            var block = Assert.IsType<BlockStatement>(run.Root.StatementBody.Statements.List[7]);
            Assert.Equal(2, block.ExceptionHandlers.List.Count);
        }

        [Fact]
        public void ParameterOfAnObjectWithChildrenIsRead()
        {
            // WashStation1 has Wash1 as a child, and the script reads a parameter of the station
            // itself into an Integer.
            var run = new ScriptRun("program Wash()\n  var\n    n: Integer\nbegin\n  n = pal.WashStation1.WashVialCount\nend", ShippedSystem());

            Assert.True(run.Script.Validate(run.Context), run.Logger.ToString());
        }

        [Fact]
        public void Validate_ChecksAnEnumerationArgumentAgainstTheNamesOfTheParametersSet()
        {
            const string Script = "program Levels()\n  procedure Fill(level: Integer { 1 = #low#, 2 = #high# })\n  begin\n  end\nbegin\n  Fill(level = #high#)\nend";
            var run = new ScriptRun(Script);
            Assert.True(run.Script.Validate(run.Context), run.Logger.ToString());

            run = new ScriptRun(Script.Replace("level = #high#", "level = #full#"));
            Assert.False(run.Script.Validate(run.Context));
            Assert.Equal(6, run.Errors.First().SelectionStartScriptLine);
        }

        /// <summary>
        /// Builds the same simulated machine as the activities test and returns its data for a
        /// script context.
        /// </summary>
        private static StaticSystemDataProvider ShippedSystem()
        {
            var machine = PalPlusMachineServiceFactory.CreateSimulatedOffline();
            using (var stream = typeof(PalPlusMachineServiceFactory).Assembly.GetManifestResourceStream("Telbezo.Palplus.PalPlusApi.Configuration.moduleConfig.xml"))
            using (var provider = new StreamPalPlusDataProvider(stream))
            {
                machine.GetService<IMachineOfflineService>().ReadConfiguration(provider);
            }
            return new StaticSystemDataProvider(machine.GetService<IMachineDataService>());
        }
    }
}
