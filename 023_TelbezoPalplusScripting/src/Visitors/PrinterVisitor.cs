/*
 * Renders a parsed script tree back into indented source text on a TextWriter. Each Visit method
 * writes its node's keywords and punctuation, then visits child nodes with this same visitor, so
 * the tree is printed depth-first in source order. All layout state is one indentation counter,
 * read only when a line break is written. A method that opens a nested block raises the counter
 * before its first line break and lowers it before the closing "end", so that "end" lines up with
 * the opening keyword. The argument parameter is ignored and every method returns null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;

using Module = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Module;


namespace Telbezo.Palplus.Scripting.Visitors
{
  internal sealed class PrinterVisitor : IVisitor, IDisposable
  {    
    /// <summary>
    /// Destination of all output; Dispose also disposes it, so the visitor owns the writer for its
    /// lifetime.
    /// </summary>
    private readonly TextWriter _stream;
    /// <summary>
    /// Current nesting depth; every method that raises it lowers it again before returning, so
    /// sibling nodes print at their parent's level.
    /// </summary>
    private int _indentationLevel;

    /// <summary>
    /// Blanks per nesting level, e.g. level 2 gives 6 leading spaces.
    /// </summary>
    private const int NumberOfIndentationBlanks = 3;

    public TextWriter Stream
    {
      get { return _stream; }
    }

    /// <summary>
    /// The writer is stored and used by every Write helper and released in Dispose.
    /// </summary>
    public PrinterVisitor(TextWriter stream)
    {
      _stream = stream;
    }

    /// <summary>
    /// Visits the elements in order with no separators between them; methods that need commas or
    /// line breaks between items loop over List themselves.
    /// </summary>
    public object VisitListNode<TElement>(ListNode<TElement> list, object argument) where TElement : Node
    {
      foreach (TElement element in list.List)
        element.Visit(this, null);

      return null;
    }

    public object VisitModule(Module module, object argument)
    {
      Write("module ");
      module.Identifier.Visit(this, null);
      // This line break is written before the level is raised, so the first procedure starts at
      // the module's own indentation; only lines broken after the increment are indented deeper.
      WriteNewLine();

      ++_indentationLevel;
      module.ProcedureDeclarationList.Visit(this, null);
      --_indentationLevel;

      WriteOnNewLine("end");

      return null;
    }

    /// <summary>
    /// Writes "program", the heading (whose parameter section already ends the line), an optional
    /// declaration section indented one level, then the statement body back at the program's level.
    /// </summary>
    public object VisitProgram(Program program, object argument)
    {
      Write("program ");
      program.Heading.Visit(this, null);

      if (program.OptionalDeclarationSection != null)
      {
        // The level is raised before the line break so the declarations start indented.
        ++_indentationLevel;

        WriteNewLine();
        program.OptionalDeclarationSection.Visit(this, null);
       
        // Lowered before the closing line break so the following "begin" is back at the program's
        // level.
        --_indentationLevel;

        WriteNewLine();
      }
      
      program.StatementBody.Visit(this, null);

      return null;
    }

    /// <summary>
    /// The heading ends its own line, so the body's "begin" starts a fresh line and only a trailing
    /// break is added here.
    /// </summary>
    public object VisitScriptSample(ScriptSample sample, object argument)
    {
      Write("sample ");
      sample.Heading.Visit(this, null);
      sample.StatementBody.Visit(this, null);
      WriteNewLine();

      return null;
    }

    public object VisitScriptMethod(ScriptMethod method, object argument)
    {
      Write("method ");
      method.Heading.Visit(this, null);
      method.StatementBody.Visit(this, null);
      WriteNewLine();

      return null;
    }

    /// <summary>
    /// Unlike sample and method, a cycle writes no trailing line break after its body.
    /// </summary>
    public object VisitScriptCycle(ScriptCycle cycle, object argument)
    {
      Write("cycle ");
      cycle.Heading.Visit(this, null);
      cycle.CycleBody.Visit(this, null);

      return null;
    }

    public object VisitHeading(Heading heading, object argument)
    {
      // The identifier's token text is written directly rather than by visiting the identifier
      // node.
      Write(heading.Identifier.Token.String);
      heading.FormalParameterSection.Visit(this, null);
      
      return null;
    }

    /// <summary>
    /// Between two consecutive procedures a separator comment line, set off by line breaks, is
    /// written; none follows the last one, so three procedures get two separators.
    /// </summary>
    public object VisitProcedureDeclarationSection(ProcedureDeclarationSection declaration, object argument)
    {
      for (int i = 0, count = declaration.ProcedureDeclarationList.List.Count; i < count; ++i)
      {
        declaration.ProcedureDeclarationList.List[i].Visit(this, null);

        if (i < count - 1)
        {
          WriteNewLine();
          WriteOnNewLine("//------------------");
          WriteNewLine();
          WriteNewLine();
        }
      }

      return null;
    }

    /// <summary>
    /// Writes "procedure", the heading, optional declarations and the body, then two line breaks.
    /// </summary>
    public object VisitProcedureDeclaration(ProcedureDeclaration procedure, object argument)
    {
      Write("procedure ");
      procedure.Heading.Visit(this, null);

      if (procedure.OptionalDeclarationSection != null)
      {
        procedure.OptionalDeclarationSection.Visit(this, null);
      }

      procedure.StatementBody.Visit(this, null);
      WriteNewLine();
      WriteNewLine();

      return null;
    }

    /// <summary>
    /// An empty parameter list prints "()" on the heading's line; otherwise "(" and ")" stand on
    /// their own lines at the current level with one parameter per line one level deeper, separated
    /// by commas. For parameters a and b this gives "(", "   a: T,", "   b: T", ")".
    /// </summary>
    public object VisitFormalParameterSection(FormalParameterSection parameterSection, object argument)
    {
      if (parameterSection.FormalParameters.List.Count > 0)
      {
        WriteOnNewLine("(");
        
        ++_indentationLevel;
        WriteNewLine();

        for (int i = 0, count = parameterSection.FormalParameters.List.Count; i < count; ++i)
        {
          parameterSection.FormalParameters.List[i].Visit(this, null);
          
          if (i < count - 1)
          {
            Write(",");
            WriteNewLine();
          }
        }

        // Lowered before ")" is written so the bracket lines up with "(".
        --_indentationLevel;

        WriteOnNewLine(")");
      }
      else
      {
        Write("()");
      }

      if (parameterSection.OptionalReturnType != null)
      {
        // An optional return type is appended after the parameters, e.g. "(): Integer".
        Write(string.Format(CultureInfo.InvariantCulture, ": {0}", parameterSection.OptionalReturnType.String));
      }

      // The line always ends here, so callers continue on a new line after any heading.
      WriteNewLine();

      return null;
    }

    /// <summary>
    /// Prints "name: Type", then a range or else a set constraint, then " = initializer" when one
    /// exists; when both a range and a set are present only the range is printed.
    /// </summary>
    public object VisitFormalParameterDeclaration(FormalParameterDeclaration declaration, object argument)
    {
      Write(declaration.Name.Token.String);
      Write(": ");

      declaration.TypeDenoter.Visit(this, null);

      if (declaration.OptionalRange != null)
      {
        Write(" ");
        declaration.OptionalRange.Visit(this, null);
      }
      else if (declaration.OptionalSet != null)
      {
        Write(" ");
        declaration.OptionalSet.Visit(this, null);
      }

      if (declaration.OptionalInitializer != null)
      {
        Write(" = ");
        declaration.OptionalInitializer.Visit(this, null);
      }

      return null;
    }

    /// <summary>
    /// Prints " [low .. high]"; the leading blank is part of this output.
    /// </summary>
    public object VisitRange(Range subset, object argument)
    {
      Write(" [");
      subset.LeftBound.Visit(this, null);
      Write(" .. ");
      subset.RightBound.Visit(this, null);
      Write("]");

      return null;
    }

    /// <summary>
    /// Prints "{ a, b }" and then ends the line; an empty set prints "{  }".
    /// </summary>
    public object VisitSet(Set set, object argument)
    {
      Write("{ ");

      for (int i = 0, count = set.Elements.List.Count; i < count; ++i)
      {
        set.Elements.List[i].Visit(this, null);
        if (i < count - 1)
        {
          Write(", ");
        }
      }

      Write(" }");
      WriteNewLine();

      return null;
    }

    /// <summary>
    /// A type element prints as "all Type"; otherwise the expression is printed, followed by " =
    /// name" when a name is given.
    /// </summary>
    public object VisitSetElement(SetElement element, object argument)
    {
      if (element.IsType)
      {
        Write("all ");
        element.Type.Visit(this, null);
      }
      else
      {
        element.Expression.Visit(this, null);

        if (element.OptionalName != null)
        {
          Write(" = ");
          element.OptionalName.Visit(this, null);
        }
      }

      return null;
    }

    public object VisitVariableStructure(VariableStructure variableStructure, object argument)
    {
      return null;
    }
    
    /// <summary>
    /// Prints the optional declaration section and then the statement body, with no keyword of its
    /// own.
    /// </summary>
    public object VisitCycleBody(CycleBody body, object argument)
    {
      if (body.DeclarationSection != null)
      {
        body.DeclarationSection.Visit(this, null);
      }

      body.StatementBody.Visit(this, null);

      return null;
    }

    public object VisitTypeDeclaration(TypeDeclaration declaration, object argument)
    {
      return null;
    }

    /// <summary>
    /// Prints "const" and then one declaration per line, indented one level; the level is lowered
    /// before the final line break so the text that follows returns to the outer level.
    /// </summary>
    public object VisitConstantDeclarationSection(ConstantDeclarationSection declaration, object argument)
    {
      Write("const");
      ++_indentationLevel;
      WriteNewLine();

      for (int i = 0, count = declaration.ConstantDeclarations.List.Count; i < count; ++i)
      {
        declaration.ConstantDeclarations.List[i].Visit(this, null);
        if (i < count - 1) { WriteNewLine(); }
      }
      
      --_indentationLevel;
      WriteNewLine();

      return null;
    }

    public object VisitConstantDeclaration(ConstantDeclaration declaration, object argument)
    {
      declaration.Name.Visit(this, null);
      Write(": ");
      // The type is written from its String directly instead of by visiting the TypeDenoter.
      Write(declaration.TypeDenoter.String);
      Write(" = ");
      declaration.Initializer.Visit(this, null);

      return null;
    }

    /// <summary>
    /// Same layout as the const section, headed by "var".
    /// </summary>
    public object VisitVariableDeclarationSection(VariableDeclarationSection declaration, object argument)
    {
      Write("var");
      ++_indentationLevel;
      WriteNewLine();

      for (int i = 0, count = declaration.VariableDeclarations.List.Count; i < count; ++i)
      {
        declaration.VariableDeclarations.List[i].Visit(this, null);
        if (i < count - 1) { WriteNewLine(); }
      }
      
      --_indentationLevel;
      WriteNewLine();

      return null;
    }

    public object VisitVariableDeclarationGroup(VariableDeclarationGroup declaration, object argument)
    {
      // Writes "a, b: Type" on one line, joining the names with the list's own ToString and ", "
      // as separator.
      Write(string.Format(CultureInfo.InvariantCulture, "{0}: {1}", declaration.Variables.ToString(", "), declaration.TypeDenoter.String));

      return null;
    }

    public object VisitVariableDeclaration(VariableDeclaration declaration, object argument)
    {
      // The name is formatted through its ToString, unlike other declarations that print a token's
      // String.
      Write(string.Format(CultureInfo.InvariantCulture, "{0}: ", declaration.Name));
      declaration.TypeDenoter.Visit(this, null);

      return null;
    }

    /// <summary>
    /// Sections print in fixed order constant, variable, scheduler, procedure, each followed by a
    /// line break; absent sections print nothing.
    /// </summary>
    public object VisitDeclarationSection(DeclarationSection declaration, object argument)
    {
      if (declaration.OptionalConstantSection != null)
      {
        declaration.OptionalConstantSection.Visit(this, null);
        WriteNewLine();
      }

      if (declaration.OptionalVariableSection != null)
      {
        declaration.OptionalVariableSection.Visit(this, null);
        WriteNewLine();
      }

      if(declaration.OptionalSchedulerSection != null)
      {
        declaration.OptionalSchedulerSection.Visit(this, null);
        WriteNewLine();
      }

      if (declaration.OptionalProcedureSection != null)
      {
        declaration.OptionalProcedureSection.Visit(this, null);
        WriteNewLine();
      }

      return null;
    }

    /// <summary>
    /// Prints "name = initializer".
    /// </summary>
    public object VisitSchedulerDeclaration(SchedulerDirectiveDeclaration directiveDeclaration, object argument)
    {
      directiveDeclaration.Name.Visit(this, null);
      Write(" = ");
      directiveDeclaration.Initializer.Visit(this, null);

      return null;
    }

    /// <summary>
    /// Same layout as the const section, headed by "scheduler".
    /// </summary>
    public object VisitSchedulerDeclarationSection(SchedulerDeclarationSection declaration, object argument)
    {
      Write("scheduler");
      ++_indentationLevel;
      WriteNewLine();

      for (int i = 0, count = declaration.SchedulerDeclarations.List.Count; i < count; ++i)
      {
        declaration.SchedulerDeclarations.List[i].Visit(this, null);
        if (i < count - 1) { WriteNewLine(); }
      }

      --_indentationLevel;
      WriteNewLine();

      return null;
    }

    /// <summary>
    /// Prints the single call between "begin" and "end", indented one level.
    /// </summary>
    public object VisitSingleCallStatementBody(SingleCallStatementBody body, object argument)
    {
      Write("begin");
      ++_indentationLevel;
      WriteNewLine();

      body.Call.Visit(this, null);

      --_indentationLevel;
      WriteOnNewLine("end");

      return null;
    }

    /// <summary>
    /// An empty body prints "begin" and "end" on consecutive lines at the same level; otherwise
    /// statements are printed one per line one level deeper.
    /// </summary>
    public object VisitStatementBody(StatementBody body, object argument)
    {
      Write("begin");

      if (body.Statements.List.Count > 0)
      {
        ++_indentationLevel;
        WriteNewLine();

        for (int i = 0, count = body.Statements.List.Count; i < count; ++i)
        {
          body.Statements.List[i].Visit(this, null);
          if (i < count - 1) { WriteNewLine(); }
        }

        --_indentationLevel;
      }

      WriteOnNewLine("end");

      return null;
    }

    /// <summary>
    /// Prints "name(a, b)"; with no arguments, "name()".
    /// </summary>
    public object VisitCall(Call call, object argument)
    {
      call.Identifier.Visit(this, null);

      Write("(");

      for (int i = 0, count = call.Arguments.List.Count; i < count; ++i)
      {
        call.Arguments.List[i].Visit(this, null);
        if (i < count - 1) { Write(", "); }
      }

      Write(")");

      return null;
    }

    /// <summary>
    /// Prints "for v = start to high", an optional " step s", then " do", the loop statements
    /// indented one level, and "end"; a null statement list leaves only the indented empty line
    /// before "end".
    /// </summary>
    public object VisitForStatement(ForStatement forStatement, object argument)
    {
      Write("for ");
      forStatement.Assignment.Variable.Visit(this, null);
      Write(" = ");
      
      forStatement.Assignment.Expression.Visit(this, null);
      Write(" to ");
      
      forStatement.HighExpression.Visit(this, null);

      if (forStatement.OptionalStepExpression != null)
      {
        Write(" step ");
        forStatement.OptionalStepExpression.Visit(this, null);
      }

      Write(" do");
      ++_indentationLevel;
      WriteNewLine();

      if (forStatement.Statements != null)
      {
        for (int i = 0, count = forStatement.Statements.List.Count; i < count; ++i)
        {
          forStatement.Statements.List[i].Visit(this, null);
          if (i < count - 1) { WriteNewLine(); }
        }
      }

      --_indentationLevel;
      WriteOnNewLine("end");
      
      return null;
    }

    /// <summary>
    /// Prints the guard with "then", the then-statements indented, an optional "else" branch at the
    /// "if" level, and "end"; e.g. one statement per branch gives "if c then", "   s1", "else", "
    /// s2", "end".
    /// </summary>
    public object VisitIfStatement(IfStatement ifStatement, object argument)
    {
      Write("if ");
      ifStatement.GuardExpression.Visit(this, null);
      Write(" then");
      ++_indentationLevel;
      WriteNewLine();
      
      for (int i = 0, count = ifStatement.ThenStatements.List.Count; i < count; ++i)
      {
        ifStatement.ThenStatements.List[i].Visit(this, null);
        if (i < count - 1) { WriteNewLine(); }
      }
      // Lowered before "else" or "end" is written so those keywords align with "if".
      --_indentationLevel;

      if (ifStatement.OptionalElseStatements != null)
      {
        WriteOnNewLine("else");
        ++_indentationLevel;
        WriteNewLine();
        for (int i = 0, count = ifStatement.OptionalElseStatements.List.Count; i < count; ++i)
        {
          ifStatement.OptionalElseStatements.List[i].Visit(this, null);
          if (i < count - 1) { WriteNewLine(); }
        }
        --_indentationLevel;
      }

      WriteOnNewLine("end");

      return null;
    }

    public object VisitAssignment(Assignment assignment, object argument)
    {
      assignment.Variable.Visit(this, null);
      Write(" = ");
      assignment.Expression.Visit(this, null);

      return null;
    }

    public object VisitReturnStatement(ReturnStatement returnStatement, object argument)
    {
      Write("return ");
      returnStatement.Expression.Visit(this, null);

      return null;
    }

    /// <summary>
    /// Prints "raise Name" and, when a message exists, " with Message", both from the tokens'
    /// String.
    /// </summary>
    public object VisitRaiseStatement(RaiseStatement raiseStatement, object argument)
    {
      Write(string.Format(CultureInfo.InvariantCulture, "raise {0}", raiseStatement.Identifier.String));

      if (raiseStatement.Message != null) 
      {
        Write(string.Format(CultureInfo.InvariantCulture, " with {0}", raiseStatement.Message.String));
      }

      return null;
    }

    public object VisitRaiseRethrowStatement(RaiseRethrowStatement raiseRethrowStatement, object argument)
    {
      // A rethrow prints the bare keyword with no identifier.
      Write(string.Format(CultureInfo.InvariantCulture, "raise"));

      return null;
    }

    public object VisitEmptyStatement(EmptyStatement emptyStatement, object argument)
    {
      Write(";");

      return null;
    }

    /// <summary>
    /// A named argument prints "name = expression"; a positional one prints only the expression.
    /// </summary>
    public object VisitArgument(Argument singleArgument, object argument)
    {
      if (singleArgument.ParameterName != null) 
      {
        Write(singleArgument.ParameterName.Token.String);
        Write(" = ");
      }
      singleArgument.ArgumentExpression.Visit(this, null);

      return null;
    }

    public object VisitVariable(Variable variable, object arguement)
    {
      Write(variable.Name.Token.String);

      return null;
    }

    /// <summary>
    /// Prints "do" or "critical do", the statements indented, then the handlers; the level is
    /// lowered before the handlers so each "on" line aligns with "do", and the common handler comes
    /// after all specific ones.
    /// </summary>
    public object VisitBlockStatement(BlockStatement blockStatement, object arguement)
    {
      Write(blockStatement.Critical ? "critical do" : "do");
      ++_indentationLevel;
      WriteNewLine();

      for (int i = 0, count = blockStatement.Statements.List.Count; i < count; ++i)
      {
        blockStatement.Statements.List[i].Visit(this, null);
        if (i < count - 1) { WriteNewLine(); }
      }

      --_indentationLevel;
      blockStatement.ExceptionHandlers.Visit(this, null);

      if (blockStatement.CommonExceptionHandler != null)
      {
        blockStatement.CommonExceptionHandler.Visit(this, null);
      }
    
      WriteOnNewLine("end");

      return null;
    }

    /// <summary>
    /// Starts a new line with "on", then "exception" for the common handler or the comma-joined
    /// exception identifiers, then "do" and the handler's statements one level deeper; it does not
    /// end its last line, so the caller writes the next break.
    /// </summary>
    public object VisitExceptionHandler(ExceptionHandler handler, object arguement)
    {
      WriteOnNewLine("on ");

      if (handler.IsCommonExceptionHandler)
      {
        Write("exception");
      }
      else
      {        
        for (int i = 0, count = handler.Identifiers.List.Count; i < count; ++i)
        {
          handler.Identifiers.List[i].Visit(this, null);
          if (i < count - 1) { Write(", "); }
        }
      }
      
      Write(" do");
      ++_indentationLevel;
      WriteNewLine();

      for (int i = 0, count = handler.Statements.List.Count; i < count; ++i)
      {
        handler.Statements.List[i].Visit(this, null);
        if (i < count - 1) { WriteNewLine(); }
      }

      --_indentationLevel;

      return null;
    }

    public object VisitDualHeadStatement(DualHeadStatement dualHeadStatement, object argument)
    {
      Write("dualhead ");
      Write(dualHeadStatement.ExecutionMode.IsSequential ? "sequential" : "parallel");
      Write(dualHeadStatement.ExecutionMode.IsSynchronized ? "synchronized do" : "unsynchronized do");
      // Raised so every "left:" or "right:" marker sits one level below "dualhead"; each head's
      // statements go one level further.
      ++_indentationLevel;

      // Each head's "left:" or "right:" starts a line, in source order, and its statements are
      // indented below it; a head without statements is the marker alone.
      foreach (var headStatements in dualHeadStatement.HeadSpecificStatements)
      {
        WriteOnNewLine(headStatements.Head == RobotHead.Left ? "left:" : "right:");
        if (headStatements.Statements != null)
        {
          ++_indentationLevel;
          WriteNewLine();
          for (int i = 0, count = headStatements.Statements.List.Count; i < count; ++i)
          {
            headStatements.Statements.List[i].Visit(this, null);
            if (i < count - 1) { WriteNewLine(); }
          }
          --_indentationLevel;
        }
      }

      --_indentationLevel;
      WriteOnNewLine("end");

      return null;
    }

    public object VisitIdentifierExpression(IdentifierExpression expression, object argument)
    {
      expression.Literal.Visit(this, null);

      return null;
    }

    /// <summary>
    /// Joins the identifiers with dots, e.g. "a.b.c".
    /// </summary>
    public object VisitQualifiedIdentifierExpression(QualifiedIdentifierExpression expression, object argument)
    {
      for (int i = 0, count = expression.IdentifierList.List.Count; i < count; ++i)
      {
        expression.IdentifierList.List[i].Visit(this, null);
        if (i < count - 1) { Write("."); }
      }

      return null;
    }

    public object VisitIntegerLiteralExpression(IntegerLiteralExpression expression, object argument)
    {
      // Integer literals print from their literal token; the other literal kinds below print the
      // expression's own String.
      Write(expression.Literal.String);

      return null;
    }

    public object VisitFloatLiteralExpression(FloatLiteralExpression expression, object argument)
    {
      Write(expression.String);

      return null;
    }

    public object VisitStringLiteralExpression(StringLiteralExpression expression, object argument)
    {
      Write(expression.String);

      return null;
    }

    public object VisitEnumerationLiteralExpression(EnumerationLiteralExpression expression, object argument)
    {
      Write(expression.String);

      return null;
    }

    public object VisitBooleanLiteralExpression(BooleanLiteralExpression expression, object argument)
    {
      Write(expression.String);
      
      return null;
    }

    public object VisitQuantityLiteralExpression(QuantityLiteralExpression expression, object argument)
    {
      Write(expression.String);
      
      return null;
    }

    public object VisitVectorLiteralExpression(VectorLiteralExpression expression, object argument)
    {
      Write(expression.String);

      return null;
    }

    public object VisitObjectLiteralExpression(ObjectLiteralExpression expression, object argument)
    {
      Write(expression.String);

      return null;
    }

    public object VisitBinaryExpression(BinaryExpression expression, object argument)
    {
      WriteBinaryExpression(expression);

      return null;
    }

    public object VisitUnaryExpression(UnaryExpression expression, object argument)
    {
      // A blank between operator and operand is written only for Operation.LogicalNot; every other
      // unary operator is written directly against its operand.
      Write(expression.OperatorLiteral);
      if (expression.Operation == Operation.LogicalNot) { Write(" "); }

      expression.Operand.Visit(this, null);

      return null;
    }

    /// <summary>
    /// Parentheses are printed only for this node type; binary expressions add none, so grouping in
    /// the output comes from these nodes alone.
    /// </summary>
    public object VisitPrimaryExpression(PrimaryExpression expression, object argument)
    {
      Write("(");
      expression.Expression.Visit(this, null);
      Write(")");
      
      return null;
    }

    public object VisitVariableExpression(VariableExpression expression, object argument)
    {
      // not needed

      return null;
    }

    /// <summary>
    /// Prints "array[index]".
    /// </summary>
    public object VisitArrayElementExpression(ArrayElementExpression expression, object argument)
    {
      expression.Array.Visit(this, null);

      Write("[");
      expression.IndexExpression.Visit(this, null);
      Write("]");

      return null;
    }

    public object VisitFunctionCall(FunctionCallExpression expression, object argument)
    {
      // Delegates to VisitCall, so a call inside an expression prints exactly like a call
      // statement.
      expression.Call.Visit(this, null);

      return null;
    }

    public object VisitSchedulerDirectiveLiteralExpression(SchedulerDirectiveLiteralExpression expression, object argument)
    {
      Write(expression.String);

      return null;
    }

    public object VisitIdentifier(Identifier literal, object argument)
    {
      Write(literal.Token.String);

      return null;
    }

    public object VisitEnumerationLiteral(EnumerationLiteral literal, object argument)
    {
      Write(literal.Token.String);

      return null;
    }

    public object VisitPhysicalUnit(PhysicalUnit literal, object argument)
    {
      return null;
    }

    public object VisitTypeDenoter(TypeDenoter type, object argument)
    {
      Write(type.String);

      return null;
    }

    #region Write Methods

    /// <summary>
    /// Leading blanks for the current level: level times 3, e.g. level 1 gives 3 spaces.
    /// </summary>
    private string IndentationBlanks()
    {      
      return new string(' ', _indentationLevel * NumberOfIndentationBlanks);
    }

    private void Write(string text)
    {
      _stream.Write(text);
    }

    /// <summary>
    /// Ends the line and immediately writes the indentation for the current level, so a level
    /// change affects the next line only when it is made before this call.
    /// </summary>
    private void WriteNewLine()
    {
      _stream.WriteLine();
      _stream.Write(IndentationBlanks());
    }

    /// <summary>
    /// Ends the line and writes indentation and text together, using the level in effect at the
    /// time of the call.
    /// </summary>
    private void WriteOnNewLine(string text)
    {
      _stream.WriteLine();
      _stream.Write(string.Format(CultureInfo.InvariantCulture, "{0}{1}", IndentationBlanks(), text));
    }

    /// <summary>
    /// Prints "left op right" with single blanks around the operator; nested binary operands are
    /// printed without parentheses.
    /// </summary>
    private void WriteBinaryExpression(BinaryExpression expression)
    {
      expression.LeftOperand.Visit(this, null);
      Write(string.Format(CultureInfo.InvariantCulture, " {0} ", expression.OperatorLiteral));
      expression.RightOperand.Visit(this, null);
    }

    #endregion

    /// <summary>
    /// Disposes the writer given to the constructor, so the caller must not write to it afterwards.
    /// </summary>
    public void Dispose()
    {
      if (_stream != null)
      {
        _stream.Dispose();
      }
    }
  }
}
