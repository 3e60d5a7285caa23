
/*
 * Routes each grammar reduction reported by a GOLD parser to an abstract handler that builds the
 * matching syntax-tree Node. CreateObject reads the index of the rule the parser has just reduced,
 * casts it to the Rule enum and calls the handler of the same name. The Node that handler builds
 * is returned unchanged. The parser is given at construction and kept in the protected Parser
 * property, which CreateObject and subclasses share. CreateObject reads the parser's current
 * ReductionRule each time, so it must be called while the parser is at a reduction, once per
 * reduction.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{

	/// <summary>
	/// Because the class is abstract and declares every handler abstract, a subclass cannot be
	/// instantiated until it overrides all of them. One missed override is a compile error, not a
	/// runtime gap in CreateObject. The switch in CreateObject has exactly one case per Rule value
	/// and one abstract handler per case, so the three lists below have to stay in step.
	/// </summary>
	public abstract class ReductionHandlerTemplate
	{
		#region overridable Methods
		// these methods must be implemented in your sub class and return the correct object type

		protected abstract Node HandleSemicolonoptSemi();
		protected abstract Node HandleSemicolonopt();
		/// <summary>
		/// Handlers take no parameters. Any token text or child nodes a handler needs from the
		/// reduction have to be reached through instance state, such as the protected Parser
		/// property, while the parser still sits on that reduction.
		/// </summary>
		protected abstract Node HandleCallIdentifierLparanRparan();
		/// <summary>
		/// Rules 3, 4 and 5 are three alternatives for one head, Argumentloneorlistopt. The Comma
		/// in the middle name and the suffix 2 on the last only keep the C# names apart. The Rule
		/// value decides which one runs.
		/// </summary>
		protected abstract Node HandleArgumentloneorlistopt();
		protected abstract Node HandleArgumentloneorlistoptComma();
		protected abstract Node HandleArgumentloneorlistopt2();
		/// <summary>
		/// Argument (rule 6) and Argument2 (rule 7) are two alternatives of the same head. The
		/// handlers that follow for named and positional arguments are separate rules (8 and 9),
		/// each reached by its own index.
		/// </summary>
		protected abstract Node HandleArgument();
		protected abstract Node HandleArgument2();
		protected abstract Node HandleNamedargumentIdentifierEq();
		protected abstract Node HandlePositionalargument();
		/// <summary>
		/// Script (rule 10) and Script2 (rule 11) are the two alternatives of the Script head. The
		/// numeric suffix exists only because C# forbids two members with one name.
		/// </summary>
		protected abstract Node HandleScript();
		protected abstract Node HandleScript2();
		/// <summary>
		/// Rule 12 is the only rule whose name carries Module, Identifier and End together. Rule
		/// 13, Program, follows it, and rule 14 adds the heading with its parenthesis tokens.
		/// </summary>
		protected abstract Node HandleModuleModuleIdentifierEnd();
		protected abstract Node HandleProgram();
		protected abstract Node HandleProgramheadingProgramIdentifierLparanRparan();
		protected abstract Node HandleDeclarationsection();
		/// <summary>
		/// Each optional section has the same pair: a rule whose name ends with a keyword (Const
		/// here, rule 16) and a bare rule (rule 17). The variable section (21, 22) and the
		/// scheduler directive section (28, 29) repeat this layout.
		/// </summary>
		protected abstract Node HandleConstantdeclarationsectionoptConst();
		protected abstract Node HandleConstantdeclarationsectionopt();
		/// <summary>
		/// Rules 18 and 19 are the two alternatives of Constantdeclarationlistopt. Rule 20 handles
		/// a single constant declaration, whose name lists the Identifier, Colon and Eq tokens.
		/// </summary>
		protected abstract Node HandleConstantdeclarationlistopt();
		protected abstract Node HandleConstantdeclarationlistopt2();
		protected abstract Node HandleConstantdeclarationIdentifierColonEq();
		protected abstract Node HandleVariabledeclarationsectionoptVar();
		protected abstract Node HandleVariabledeclarationsectionopt();
		protected abstract Node HandleVariabledeclarationlistopt();
		protected abstract Node HandleVariabledeclarationlistopt2();
		/// <summary>
		/// Rule 25 handles one variable declaration group. It is followed by the two identifier
		/// list rules, 26 and 27, the second naming the Comma token.
		/// </summary>
		protected abstract Node HandleVariabledeclarationgroupColon();
		protected abstract Node HandleIdentifierlistIdentifier();
		protected abstract Node HandleIdentifierlistCommaIdentifier();
		protected abstract Node HandleSchedulerdirectivedeclarationsectionoptScheduler();
		protected abstract Node HandleSchedulerdirectivedeclarationsectionopt();
		protected abstract Node HandleSchedulerdirectivedeclarationlistopt();
		protected abstract Node HandleSchedulerdirectivedeclarationlistopt2();
		protected abstract Node HandleSchedulerdirectivedeclarationIdentifierEq();
		/// <summary>
		/// Rules 33 to 36 come in pairs: two alternatives for the optional procedure section and
		/// two for the procedure list head. Each is called only for its own index.
		/// </summary>
		protected abstract Node HandleProceduredeclarationsectionopt();
		protected abstract Node HandleProceduredeclarationsectionopt2();
		protected abstract Node HandleProceduredeclarationloneorlist();
		protected abstract Node HandleProceduredeclarationloneorlist2();
		protected abstract Node HandleProceduredeclaration();
		/// <summary>
		/// Rules 37 to 43 cover a procedure declaration, its heading, its parenthesised formal
		/// parameter section, the three formal parameter list alternatives and a single formal
		/// parameter.
		/// </summary>
		protected abstract Node HandleProcedureheadingProcedureIdentifier();
		protected abstract Node HandleFormalparametersectionLparanRparan();
		protected abstract Node HandleFormalparameterlistopt();
		protected abstract Node HandleFormalparameterlistoptComma();
		protected abstract Node HandleFormalparameterlistopt2();
		protected abstract Node HandleFormalparameterIdentifierColon();
		/// <summary>
		/// Subsetopt has three alternatives, rules 44, 45 and 46. Range (47) and Set (48) follow,
		/// each named with its bracket or brace tokens.
		/// </summary>
		protected abstract Node HandleSubsetopt();
		protected abstract Node HandleSubsetopt2();
		protected abstract Node HandleSubsetopt3();
		protected abstract Node HandleRangeLbracketDotdotRbracket();
		protected abstract Node HandleSetLbraceRbrace();
		/// <summary>
		/// Rules 49 to 54 cover set element lists, single set elements, the All form and the two
		/// optional element-name alternatives.
		/// </summary>
		protected abstract Node HandleSetelementloneorlist();
		protected abstract Node HandleSetelementloneorlistComma();
		protected abstract Node HandleSetelement();
		protected abstract Node HandleSetelementAll();
		protected abstract Node HandleSetelementnameoptEq();
		protected abstract Node HandleSetelementnameopt();
		/// <summary>
		/// Rules 55 to 58 are two more optional pairs, for initializer expressions and return
		/// types. In each pair the first name carries its token (Eq or Colon) and the second is
		/// bare.
		/// </summary>
		protected abstract Node HandleInitializerexpressionoptEq();
		protected abstract Node HandleInitializerexpressionopt();
		protected abstract Node HandleReturntypeoptColon();
		protected abstract Node HandleReturntypeopt();
		/// <summary>
		/// Rule 59 is the Begin/End statement body. Rules 60 and 61 are the two alternatives of the
		/// optional statement list inside it.
		/// </summary>
		protected abstract Node HandleStatementbodyBeginEnd();
		protected abstract Node HandleStatementlistopt();
		protected abstract Node HandleStatementlistopt2();
		/// <summary>
		/// Statement has eleven alternatives, rules 62 through 72. The suffixes 2 to 11 follow the
		/// rule order, so HandleStatement5 is called for rule 66.
		/// </summary>
		protected abstract Node HandleStatement();
		protected abstract Node HandleStatement2();
		protected abstract Node HandleStatement3();
		protected abstract Node HandleStatement4();
		protected abstract Node HandleStatement5();
		protected abstract Node HandleStatement6();
		protected abstract Node HandleStatement7();
		protected abstract Node HandleStatement8();
		protected abstract Node HandleStatement9();
		protected abstract Node HandleStatement10();
		protected abstract Node HandleStatement11();
		protected abstract Node HandleCallstatement();
		/// <summary>
		/// Each of the for and if forms has two rules. In each pair the second rule's name has one
		/// more token (Step or Else), which is the only thing that separates them here.
		/// </summary>
		protected abstract Node HandleForstatementForToDoEnd();
		protected abstract Node HandleForstatementForToStepDoEnd();
		protected abstract Node HandleIfstatementIfThenEnd();
		protected abstract Node HandleIfstatementIfThenElseEnd();
		/// <summary>
		/// Rules 78 to 80 cover assignment, a single variable and the return statement, in that
		/// index order.
		/// </summary>
		protected abstract Node HandleAssignementEq();
		protected abstract Node HandleVariableIdentifier();
		protected abstract Node HandleReturnstatementReturn();
		/// <summary>
		/// Rules 81 to 87 cover the critical block, two pausable block alternatives and four Do/End
		/// block alternatives. The suffixes 2 to 4 only keep the C# names apart.
		/// </summary>
		protected abstract Node HandleCriticalblockstatementCritical();
		protected abstract Node HandlePausableblockstatementPausable();
		protected abstract Node HandlePausableblockstatementPausable2();
		protected abstract Node HandleBlockstatementDoEnd();
		protected abstract Node HandleBlockstatementDoEnd2();
		protected abstract Node HandleBlockstatementDoEnd3();
		protected abstract Node HandleBlockstatementDoEnd4();
		/// <summary>
		/// Rules 88 to 93 cover exception handling: two handler list alternatives, a single
		/// handler, the identifier list of exceptions, and the common handler that names the
		/// Exception keyword.
		/// </summary>
		protected abstract Node HandleExceptionhandlerloneorlist();
		protected abstract Node HandleExceptionhandlerloneorlist2();
		protected abstract Node HandleExceptionhandlerOnDo();
		protected abstract Node HandleExceptionloneorlistIdentifier();
		protected abstract Node HandleExceptionloneorlistCommaIdentifier();
		protected abstract Node HandleCommonexceptionhandlerOnExceptionDo();
		/// <summary>
		/// Raise has two forms, rules 94 and 95, one naming an Identifier. The optional message has
		/// two forms, rules 96 and 97, one naming With and a string literal.
		/// </summary>
		protected abstract Node HandleRaisestatementRaiseIdentifier();
		protected abstract Node HandleRaisestatementRaise();
		protected abstract Node HandleExceptionmessageoptWithStringliteral();
		protected abstract Node HandleExceptionmessageopt();
		protected abstract Node HandleEmptystatementSemi();
		/// <summary>
		/// Rules 99 to 114 belong to the Dualhead statement family. They are two statement
		/// alternatives, four execution modes, six two-head statement lists and two each for
		/// left-only and right-only lists.
		/// </summary>
		protected abstract Node HandleDualheadstatementDualheadDoEnd();
		protected abstract Node HandleDualheadstatementDualheadDoEnd2();
		protected abstract Node HandleDualheadparallelexecutionmodeParallelsynchronized();
		protected abstract Node HandleDualheadparallelexecutionmodeParallelunsynchronized();
		protected abstract Node HandleDualheadsequentialexecutionmodeSequentialsynchronized();
		protected abstract Node HandleDualheadsequentialexecutionmodeSequentialunsynchronized();
		/// <summary>
		/// In each pair, the name order Leftcolon Rightcolon versus Rightcolon Leftcolon is the
		/// only difference in the name. The index still fixes which handler runs.
		/// </summary>
		protected abstract Node HandleDualheadparallelstatementlistLeftcolonRightcolon();
		protected abstract Node HandleDualheadparallelstatementlistRightcolonLeftcolon();
		protected abstract Node HandleDualheadsequentialstatementlistLeftcolonRightcolon();
		protected abstract Node HandleDualheadsequentialstatementlistLeftcolonRightcolon2();
		protected abstract Node HandleDualheadsequentialstatementlistRightcolonLeftcolon();
		protected abstract Node HandleDualheadsequentialstatementlistRightcolonLeftcolon2();
		protected abstract Node HandleLeftheadstatementlistLeftcolon();
		protected abstract Node HandleLeftheadstatementlistLeftcolon2();
		protected abstract Node HandleRightheadstatementlistRightcolon();
		protected abstract Node HandleRightheadstatementlistRightcolon2();
		/// <summary>
		/// The expression handlers form a ladder from Expression down to Unaryexpression. Each
		/// level pairs rules named after an operator token, such as Or, Xor, And, Eqeq or Plus,
		/// with one rule named for the level alone.
		/// </summary>
		protected abstract Node HandleExpression();
		protected abstract Node HandleInclusiveorexpressionOr();
		protected abstract Node HandleInclusiveorexpression();
		protected abstract Node HandleExclusiveorexpressionXor();
		protected abstract Node HandleExclusiveorexpression();
		protected abstract Node HandleAndexpressionAnd();
		protected abstract Node HandleAndexpression();
		protected abstract Node HandleEqualityexpressionEqeq();
		protected abstract Node HandleEqualityexpressionLtgt();
		protected abstract Node HandleEqualityexpression();
		protected abstract Node HandleRelationalexpressionLt();
		protected abstract Node HandleRelationalexpressionLteq();
		protected abstract Node HandleRelationalexpressionGteq();
		protected abstract Node HandleRelationalexpressionGt();
		/// <summary>
		/// Relationalexpression has six rules, 125 to 130. Five name an operator token (Lt, Lteq,
		/// Gteq, Gt, Is) and the sixth names none.
		/// </summary>
		protected abstract Node HandleRelationalexpressionIs();
		protected abstract Node HandleRelationalexpression();
		protected abstract Node HandleAdditiveexpressionPlus();
		protected abstract Node HandleAdditiveexpressionMinus();
		protected abstract Node HandleAdditiveexpression();
		protected abstract Node HandleMultiplicativeexpressionTimes();
		protected abstract Node HandleMultiplicativeexpressionDiv();
		protected abstract Node HandleMultiplicativeexpressionMod();
		protected abstract Node HandleMultiplicativeexpression();
		protected abstract Node HandleUnaryexpressionPlus();
		protected abstract Node HandleUnaryexpressionMinus();
		protected abstract Node HandleUnaryexpressionNot();
		protected abstract Node HandleUnaryexpression();
		/// <summary>
		/// Rules 142 and 143 are the two Primaryexpression forms, one with parentheses. Primary
		/// then has eight alternatives, rules 144 to 151, told apart only by suffix.
		/// </summary>
		protected abstract Node HandlePrimaryexpression();
		protected abstract Node HandlePrimaryexpressionLparanRparan();
		protected abstract Node HandlePrimary();
		protected abstract Node HandlePrimary2();
		protected abstract Node HandlePrimary3();
		protected abstract Node HandlePrimary4();
		protected abstract Node HandlePrimary5();
		protected abstract Node HandlePrimary6();
		protected abstract Node HandlePrimary7();
		protected abstract Node HandlePrimary8();
		/// <summary>
		/// Rules 152 to 164 cover quantity, vector and object literals, qualified identifiers,
		/// array elements, arrays, function calls and scheduler directive literals.
		/// </summary>
		protected abstract Node HandleQuantityliteral();
		protected abstract Node HandleVectormemberliteral();
		protected abstract Node HandleVectormemberliteral2();
		protected abstract Node HandleVectorliteralLparanCommaCommaRparan();
		protected abstract Node HandleObjectliteralPalDot();
		protected abstract Node HandleObjectliteralNone();
		protected abstract Node HandleQualifiedidentifierIdentifier();
		protected abstract Node HandleQualifiedidentifierDotIdentifier();
		protected abstract Node HandleArrayelementLbracketRbracket();
		protected abstract Node HandleArrayIdentifier();
		protected abstract Node HandleArray();
		protected abstract Node HandleFunctioncall();
		protected abstract Node HandleSchedulerdirectiveliteralSchedulerDot();
		/// <summary>
		/// Rules 165 to 170 cover simple and numeric literals. Each is named after the literal
		/// token it carries, except the first, which is bare.
		/// </summary>
		protected abstract Node HandleSimpleliteral();
		protected abstract Node HandleSimpleliteralBooleanliteral();
		protected abstract Node HandleSimpleliteralStringliteral();
		protected abstract Node HandleSimpleliteralEnumerationliteral();
		protected abstract Node HandleNumericliteralIntegerliteral();
		protected abstract Node HandleNumericliteralFloatliteral();
		/// <summary>
		/// Unitsymbol has eighteen alternatives, rules 171 to 188, one per unit symbol token.
		/// HandleUnitsymbolMassunitsymbol, for example, is called for index 176.
		/// </summary>
		protected abstract Node HandleUnitsymbolTimeunitsymbol();
		protected abstract Node HandleUnitsymbolLengthunitsymbol();
		protected abstract Node HandleUnitsymbolSpeedunitsymbol();
		protected abstract Node HandleUnitsymbolVolumeunitsymbol();
		protected abstract Node HandleUnitsymbolFlowunitsymbol();
		protected abstract Node HandleUnitsymbolMassunitsymbol();
		protected abstract Node HandleUnitsymbolTemperatureunitsymbol();
		protected abstract Node HandleUnitsymbolDeltatemperatureunitsymbol();
		protected abstract Node HandleUnitsymbolFrequencyunitsymbol();
		protected abstract Node HandleUnitsymbolAngleunitsymbol();
		protected abstract Node HandleUnitsymbolAngularspeedunitsymbol();
		protected abstract Node HandleUnitsymbolAreaunitsymbol();
		protected abstract Node HandleUnitsymbolForceunitsymbol();
		protected abstract Node HandleUnitsymbolTorqueunitsymbol();
		protected abstract Node HandleUnitsymbolPowerunitsymbol();
		protected abstract Node HandleUnitsymbolPressureunitsymbol();
		protected abstract Node HandleUnitsymbolCurrentunitsymbol();
		protected abstract Node HandleUnitsymbolPercentageunitsymbol();
		/// <summary>
		/// Rule 189 is the highest Rule value. Any index the parser reports above it falls through
		/// the switch in CreateObject without a handler.
		/// </summary>
		protected abstract Node HandleType();
		#endregion

		#region Enums
		/// for internal use only!
		protected enum Symbol {
			/// <summary>
			/// Symbol gives each grammar symbol its number. Values 0 to 89 name tokens such as
			/// punctuation, keywords, unit symbols and literal kinds. Values 90 to 175 name
			/// nonterminals whose names match the Rule heads. Every value is written out, so
			/// reordering members does not renumber them, but editing a number does.
			/// </summary>
			Eof = 0,
			Error = 1,
			Whitespace = 2,
			Commentend = 3,
			Commentline = 4,
			Commentstart = 5,
			/// <summary>
			/// Values 6 to 27 are punctuation and operator tokens. Their member names (Lparan,
			/// Dotdot, Ltgt and so on) reappear inside Rule names to show which tokens a rule
			/// contains.
			/// </summary>
			Minus = 6,
			Lparan = 7,
			Rparan = 8,
			Times = 9,
			Comma = 10,
			Dot = 11,
			Dotdot = 12,
			Div = 13,
			Colon = 14,
			Semi = 15,
			Lbracket = 16,
			Rbracket = 17,
			Lbrace = 18,
			Rbrace = 19,
			Plus = 20,
			Lt = 21,
			Lteq = 22,
			Ltgt = 23,
			Eq = 24,
			Eqeq = 25,
			Gt = 26,
			Gteq = 27,
			/// <summary>
			/// From value 28 the tokens run alphabetically through keywords, unit symbols and
			/// literal kinds, up to Xor at 89.
			/// </summary>
			All = 28,
			And = 29,
			Angleunitsymbol = 30,
			Angularspeedunitsymbol = 31,
			Areaunitsymbol = 32,
			Begin = 33,
			Booleanliteral = 34,
			Const = 35,
			Critical = 36,
			Currentunitsymbol = 37,
			Deltatemperatureunitsymbol = 38,
			Do = 39,
			Dualhead = 40,
			Else = 41,
			End = 42,
			Enumerationliteral = 43,
			Exception = 44,
			Floatliteral = 45,
			Flowunitsymbol = 46,
			For = 47,
			Forceunitsymbol = 48,
			Frequencyunitsymbol = 49,
			Identifier = 50,
			If = 51,
			Integerliteral = 52,
			Is = 53,
			Leftcolon = 54,
			Lengthunitsymbol = 55,
			Massunitsymbol = 56,
			Mod = 57,
			Module = 58,
			None = 59,
			Not = 60,
			On = 61,
			Or = 62,
			Pal = 63,
			Parallelsynchronized = 64,
			Parallelunsynchronized = 65,
			Pausable = 66,
			Percentageunitsymbol = 67,
			Powerunitsymbol = 68,
			Pressureunitsymbol = 69,
			Procedure = 70,
			Program = 71,
			Raise = 72,
			Return = 73,
			Rightcolon = 74,
			Scheduler = 75,
			Sequentialsynchronized = 76,
			Sequentialunsynchronized = 77,
			Speedunitsymbol = 78,
			Step = 79,
			Stringliteral = 80,
			Temperatureunitsymbol = 81,
			Then = 82,
			Timeunitsymbol = 83,
			To = 84,
			Torqueunitsymbol = 85,
			Var = 86,
			Volumeunitsymbol = 87,
			With = 88,
			Xor = 89,
			/// <summary>
			/// Nonterminals start at 90 and also run alphabetically. They share a name with a rule
			/// head, such as Additiveexpression here and the Additiveexpression rules 131 to 133.
			/// </summary>
			Additiveexpression = 90,
			Andexpression = 91,
			Argument = 92,
			Argumentloneorlistopt = 93,
			Array = 94,
			Arrayelement = 95,
			Assignement = 96,
			Blockstatement = 97,
			Call = 98,
			Callstatement = 99,
			Commonexceptionhandler = 100,
			Constantdeclaration = 101,
			Constantdeclarationlistopt = 102,
			Constantdeclarationsectionopt = 103,
			Criticalblockstatement = 104,
			Declarationsection = 105,
			Dualheadparallelexecutionmode = 106,
			Dualheadparallelstatementlist = 107,
			Dualheadsequentialexecutionmode = 108,
			Dualheadsequentialstatementlist = 109,
			Dualheadstatement = 110,
			Emptystatement = 111,
			Equalityexpression = 112,
			Exceptionhandler = 113,
			Exceptionhandlerloneorlist = 114,
			Exceptionloneorlist = 115,
			Exceptionmessageopt = 116,
			Exclusiveorexpression = 117,
			Expression = 118,
			Formalparameter = 119,
			Formalparameterlistopt = 120,
			Formalparametersection = 121,
			Forstatement = 122,
			Functioncall = 123,
			Identifierlist = 124,
			Ifstatement = 125,
			Inclusiveorexpression = 126,
			Initializerexpressionopt = 127,
			Leftheadstatementlist = 128,
			/// <summary>
			/// The suffix 2 is needed because Module is already the keyword token at 58, and C#
			/// does not allow two enum members with the same name.
			/// </summary>
			Module2 = 129,
			Multiplicativeexpression = 130,
			Namedargument = 131,
			Numericliteral = 132,
			Objectliteral = 133,
			Pausableblockstatement = 134,
			Positionalargument = 135,
			Primary = 136,
			Primaryexpression = 137,
			Proceduredeclaration = 138,
			Proceduredeclarationloneorlist = 139,
			Proceduredeclarationsectionopt = 140,
			Procedureheading = 141,
			/// <summary>
			/// Same reason as Module2: Program already names the keyword token at 71.
			/// </summary>
			Program2 = 142,
			Programheading = 143,
			Qualifiedidentifier = 144,
			Quantityliteral = 145,
			Raisestatement = 146,
			Range = 147,
			Relationalexpression = 148,
			Returnstatement = 149,
			Returntypeopt = 150,
			Rightheadstatementlist = 151,
			Schedulerdirectivedeclaration = 152,
			Schedulerdirectivedeclarationlistopt = 153,
			Schedulerdirectivedeclarationsectionopt = 154,
			Schedulerdirectiveliteral = 155,
			Script = 156,
			Semicolonopt = 157,
			Set = 158,
			Setelement = 159,
			Setelementloneorlist = 160,
			Setelementnameopt = 161,
			Simpleliteral = 162,
			Statement = 163,
			Statementbody = 164,
			Statementlistopt = 165,
			Subsetopt = 166,
			Type = 167,
			Unaryexpression = 168,
			Unitsymbol = 169,
			Variable = 170,
			Variabledeclarationgroup = 171,
			Variabledeclarationlistopt = 172,
			Variabledeclarationsectionopt = 173,
			Vectorliteral = 174,
			Vectormemberliteral = 175,
		}

		/// for internal use only!
		protected enum Rule {
			/// <summary>
			/// Rule values must equal the indices the parser reports in ReductionRule.Index,
			/// because CreateObject casts that index straight to this enum. Renumbering a member
			/// without the grammar changing with it would send reductions to the wrong handler.
			/// </summary>
			SemicolonoptSemi = 0,
			Semicolonopt = 1,
			CallIdentifierLparanRparan = 2,
			Argumentloneorlistopt = 3,
			ArgumentloneorlistoptComma = 4,
			Argumentloneorlistopt2 = 5,
			Argument = 6,
			Argument2 = 7,
			NamedargumentIdentifierEq = 8,
			Positionalargument = 9,
			/// <summary>
			/// Rules are numbered in grammar order, with the alternatives of one head kept
			/// together, as in Script and Script2 at 10 and 11.
			/// </summary>
			Script = 10,
			Script2 = 11,
			ModuleModuleIdentifierEnd = 12,
			Program = 13,
			ProgramheadingProgramIdentifierLparanRparan = 14,
			Declarationsection = 15,
			ConstantdeclarationsectionoptConst = 16,
			Constantdeclarationsectionopt = 17,
			Constantdeclarationlistopt = 18,
			Constantdeclarationlistopt2 = 19,
			ConstantdeclarationIdentifierColonEq = 20,
			VariabledeclarationsectionoptVar = 21,
			Variabledeclarationsectionopt = 22,
			Variabledeclarationlistopt = 23,
			Variabledeclarationlistopt2 = 24,
			VariabledeclarationgroupColon = 25,
			IdentifierlistIdentifier = 26,
			IdentifierlistCommaIdentifier = 27,
			SchedulerdirectivedeclarationsectionoptScheduler = 28,
			Schedulerdirectivedeclarationsectionopt = 29,
			Schedulerdirectivedeclarationlistopt = 30,
			Schedulerdirectivedeclarationlistopt2 = 31,
			SchedulerdirectivedeclarationIdentifierEq = 32,
			Proceduredeclarationsectionopt = 33,
			Proceduredeclarationsectionopt2 = 34,
			Proceduredeclarationloneorlist = 35,
			Proceduredeclarationloneorlist2 = 36,
			Proceduredeclaration = 37,
			ProcedureheadingProcedureIdentifier = 38,
			FormalparametersectionLparanRparan = 39,
			Formalparameterlistopt = 40,
			FormalparameterlistoptComma = 41,
			Formalparameterlistopt2 = 42,
			FormalparameterIdentifierColon = 43,
			Subsetopt = 44,
			Subsetopt2 = 45,
			Subsetopt3 = 46,
			RangeLbracketDotdotRbracket = 47,
			SetLbraceRbrace = 48,
			Setelementloneorlist = 49,
			SetelementloneorlistComma = 50,
			Setelement = 51,
			SetelementAll = 52,
			SetelementnameoptEq = 53,
			Setelementnameopt = 54,
			InitializerexpressionoptEq = 55,
			Initializerexpressionopt = 56,
			ReturntypeoptColon = 57,
			Returntypeopt = 58,
			StatementbodyBeginEnd = 59,
			Statementlistopt = 60,
			Statementlistopt2 = 61,
			/// <summary>
			/// Statement through Statement11 take the eleven consecutive values 62 to 72, matching
			/// HandleStatement through HandleStatement11.
			/// </summary>
			Statement = 62,
			Statement2 = 63,
			Statement3 = 64,
			Statement4 = 65,
			Statement5 = 66,
			Statement6 = 67,
			Statement7 = 68,
			Statement8 = 69,
			Statement9 = 70,
			Statement10 = 71,
			Statement11 = 72,
			Callstatement = 73,
			ForstatementForToDoEnd = 74,
			ForstatementForToStepDoEnd = 75,
			IfstatementIfThenEnd = 76,
			IfstatementIfThenElseEnd = 77,
			AssignementEq = 78,
			VariableIdentifier = 79,
			ReturnstatementReturn = 80,
			CriticalblockstatementCritical = 81,
			PausableblockstatementPausable = 82,
			PausableblockstatementPausable2 = 83,
			BlockstatementDoEnd = 84,
			BlockstatementDoEnd2 = 85,
			BlockstatementDoEnd3 = 86,
			BlockstatementDoEnd4 = 87,
			Exceptionhandlerloneorlist = 88,
			Exceptionhandlerloneorlist2 = 89,
			ExceptionhandlerOnDo = 90,
			ExceptionloneorlistIdentifier = 91,
			ExceptionloneorlistCommaIdentifier = 92,
			CommonexceptionhandlerOnExceptionDo = 93,
			RaisestatementRaiseIdentifier = 94,
			RaisestatementRaise = 95,
			ExceptionmessageoptWithStringliteral = 96,
			Exceptionmessageopt = 97,
			EmptystatementSemi = 98,
			DualheadstatementDualheadDoEnd = 99,
			DualheadstatementDualheadDoEnd2 = 100,
			DualheadparallelexecutionmodeParallelsynchronized = 101,
			DualheadparallelexecutionmodeParallelunsynchronized = 102,
			DualheadsequentialexecutionmodeSequentialsynchronized = 103,
			DualheadsequentialexecutionmodeSequentialunsynchronized = 104,
			DualheadparallelstatementlistLeftcolonRightcolon = 105,
			DualheadparallelstatementlistRightcolonLeftcolon = 106,
			DualheadsequentialstatementlistLeftcolonRightcolon = 107,
			DualheadsequentialstatementlistLeftcolonRightcolon2 = 108,
			DualheadsequentialstatementlistRightcolonLeftcolon = 109,
			DualheadsequentialstatementlistRightcolonLeftcolon2 = 110,
			LeftheadstatementlistLeftcolon = 111,
			LeftheadstatementlistLeftcolon2 = 112,
			RightheadstatementlistRightcolon = 113,
			RightheadstatementlistRightcolon2 = 114,
			/// <summary>
			/// The expression rules run from 115 to 141 in the same top-down order as their
			/// handlers. For example, AndexpressionAnd is 120 and its bare form Andexpression is
			/// 121.
			/// </summary>
			Expression = 115,
			InclusiveorexpressionOr = 116,
			Inclusiveorexpression = 117,
			ExclusiveorexpressionXor = 118,
			Exclusiveorexpression = 119,
			AndexpressionAnd = 120,
			Andexpression = 121,
			EqualityexpressionEqeq = 122,
			EqualityexpressionLtgt = 123,
			Equalityexpression = 124,
			RelationalexpressionLt = 125,
			RelationalexpressionLteq = 126,
			RelationalexpressionGteq = 127,
			RelationalexpressionGt = 128,
			RelationalexpressionIs = 129,
			Relationalexpression = 130,
			AdditiveexpressionPlus = 131,
			AdditiveexpressionMinus = 132,
			Additiveexpression = 133,
			MultiplicativeexpressionTimes = 134,
			MultiplicativeexpressionDiv = 135,
			MultiplicativeexpressionMod = 136,
			Multiplicativeexpression = 137,
			UnaryexpressionPlus = 138,
			UnaryexpressionMinus = 139,
			UnaryexpressionNot = 140,
			Unaryexpression = 141,
			Primaryexpression = 142,
			PrimaryexpressionLparanRparan = 143,
			Primary = 144,
			Primary2 = 145,
			Primary3 = 146,
			Primary4 = 147,
			Primary5 = 148,
			Primary6 = 149,
			Primary7 = 150,
			Primary8 = 151,
			Quantityliteral = 152,
			Vectormemberliteral = 153,
			Vectormemberliteral2 = 154,
			VectorliteralLparanCommaCommaRparan = 155,
			ObjectliteralPalDot = 156,
			ObjectliteralNone = 157,
			QualifiedidentifierIdentifier = 158,
			QualifiedidentifierDotIdentifier = 159,
			ArrayelementLbracketRbracket = 160,
			ArrayIdentifier = 161,
			Array = 162,
			Functioncall = 163,
			SchedulerdirectiveliteralSchedulerDot = 164,
			Simpleliteral = 165,
			SimpleliteralBooleanliteral = 166,
			SimpleliteralStringliteral = 167,
			SimpleliteralEnumerationliteral = 168,
			NumericliteralIntegerliteral = 169,
			NumericliteralFloatliteral = 170,
			/// <summary>
			/// The eighteen unit symbol rules take 171 to 188, one value per unit symbol token.
			/// </summary>
			UnitsymbolTimeunitsymbol = 171,
			UnitsymbolLengthunitsymbol = 172,
			UnitsymbolSpeedunitsymbol = 173,
			UnitsymbolVolumeunitsymbol = 174,
			UnitsymbolFlowunitsymbol = 175,
			UnitsymbolMassunitsymbol = 176,
			UnitsymbolTemperatureunitsymbol = 177,
			UnitsymbolDeltatemperatureunitsymbol = 178,
			UnitsymbolFrequencyunitsymbol = 179,
			UnitsymbolAngleunitsymbol = 180,
			UnitsymbolAngularspeedunitsymbol = 181,
			UnitsymbolAreaunitsymbol = 182,
			UnitsymbolForceunitsymbol = 183,
			UnitsymbolTorqueunitsymbol = 184,
			UnitsymbolPowerunitsymbol = 185,
			UnitsymbolPressureunitsymbol = 186,
			UnitsymbolCurrentunitsymbol = 187,
			UnitsymbolPercentageunitsymbol = 188,
			/// <summary>
			/// Type is the last Rule, at 189. CreateObject has no case for any value past it.
			/// </summary>
			Type = 189
		}
		#endregion

		/// <summary>
		/// The parser whose current reduction CreateObject reads on every call. It is protected so
		/// subclasses can use the same instance inside their handlers. Assigning another parser
		/// redirects every later CreateObject call to that parser's state.
		/// </summary>
		protected GoldParser.Parser Parser { get; set; }
		/// <summary>
		/// Protected, so only subclass constructors can call it. A subclass passes the parser it
		/// will drive, and that parser becomes the source of every reduction index.
		/// </summary>
		protected ReductionHandlerTemplate(GoldParser.Parser parser)
        {
			// The parser is stored as given, without any check. A null only shows up when
			// CreateObject first reads Parser.ReductionRule and C# throws a
			// NullReferenceException.
			Parser = parser;
		}

		/// <summary>
		/// Builds the Node for the reduction the parser is at right now. Calling it twice without
		/// the parser moving calls the same handler twice, and may yield two distinct Nodes if the
		/// handler builds a new one each time. It returns null when the index matches no Rule
		/// value.
		/// </summary>
		public Node CreateObject()
		{
			// The cast does not check range: C# lets any int become a Rule value. For example,
			// index 62 becomes Rule.Statement and calls HandleStatement, while index 190 becomes
			// an unnamed Rule value that no case matches.
			switch ((Rule)Parser.ReductionRule.Index)
			{
		
				// Each case returns at once, so the switch never falls through, and the handler's
				// result, null included, goes back to the caller unchanged. Index 0 arrives here.
				case Rule.SemicolonoptSemi:
					return HandleSemicolonoptSemi();
			
				case Rule.Semicolonopt:
					return HandleSemicolonopt();
			
				case Rule.CallIdentifierLparanRparan:
					return HandleCallIdentifierLparanRparan();
			
				case Rule.Argumentloneorlistopt:
					return HandleArgumentloneorlistopt();
			
				case Rule.ArgumentloneorlistoptComma:
					return HandleArgumentloneorlistoptComma();
			
				case Rule.Argumentloneorlistopt2:
					return HandleArgumentloneorlistopt2();
			
				case Rule.Argument:
					return HandleArgument();
			
				case Rule.Argument2:
					return HandleArgument2();
			
				case Rule.NamedargumentIdentifierEq:
					return HandleNamedargumentIdentifierEq();
			
				case Rule.Positionalargument:
					return HandlePositionalargument();
			
				// Index 10 reaches HandleScript and index 11 reaches HandleScript2. The two cases
				// differ only in the Rule value they match.
				case Rule.Script:
					return HandleScript();
			
				case Rule.Script2:
					return HandleScript2();
			
				case Rule.ModuleModuleIdentifierEnd:
					return HandleModuleModuleIdentifierEnd();
			
				case Rule.Program:
					return HandleProgram();
			
				case Rule.ProgramheadingProgramIdentifierLparanRparan:
					return HandleProgramheadingProgramIdentifierLparanRparan();
			
				case Rule.Declarationsection:
					return HandleDeclarationsection();
			
				case Rule.ConstantdeclarationsectionoptConst:
					return HandleConstantdeclarationsectionoptConst();
			
				case Rule.Constantdeclarationsectionopt:
					return HandleConstantdeclarationsectionopt();
			
				case Rule.Constantdeclarationlistopt:
					return HandleConstantdeclarationlistopt();
			
				case Rule.Constantdeclarationlistopt2:
					return HandleConstantdeclarationlistopt2();
			
				case Rule.ConstantdeclarationIdentifierColonEq:
					return HandleConstantdeclarationIdentifierColonEq();
			
				case Rule.VariabledeclarationsectionoptVar:
					return HandleVariabledeclarationsectionoptVar();
			
				case Rule.Variabledeclarationsectionopt:
					return HandleVariabledeclarationsectionopt();
			
				case Rule.Variabledeclarationlistopt:
					return HandleVariabledeclarationlistopt();
			
				case Rule.Variabledeclarationlistopt2:
					return HandleVariabledeclarationlistopt2();
			
				case Rule.VariabledeclarationgroupColon:
					return HandleVariabledeclarationgroupColon();
			
				case Rule.IdentifierlistIdentifier:
					return HandleIdentifierlistIdentifier();
			
				case Rule.IdentifierlistCommaIdentifier:
					return HandleIdentifierlistCommaIdentifier();
			
				case Rule.SchedulerdirectivedeclarationsectionoptScheduler:
					return HandleSchedulerdirectivedeclarationsectionoptScheduler();
			
				case Rule.Schedulerdirectivedeclarationsectionopt:
					return HandleSchedulerdirectivedeclarationsectionopt();
			
				case Rule.Schedulerdirectivedeclarationlistopt:
					return HandleSchedulerdirectivedeclarationlistopt();
			
				case Rule.Schedulerdirectivedeclarationlistopt2:
					return HandleSchedulerdirectivedeclarationlistopt2();
			
				case Rule.SchedulerdirectivedeclarationIdentifierEq:
					return HandleSchedulerdirectivedeclarationIdentifierEq();
			
				case Rule.Proceduredeclarationsectionopt:
					return HandleProceduredeclarationsectionopt();
			
				case Rule.Proceduredeclarationsectionopt2:
					return HandleProceduredeclarationsectionopt2();
			
				case Rule.Proceduredeclarationloneorlist:
					return HandleProceduredeclarationloneorlist();
			
				case Rule.Proceduredeclarationloneorlist2:
					return HandleProceduredeclarationloneorlist2();
			
				case Rule.Proceduredeclaration:
					return HandleProceduredeclaration();
			
				case Rule.ProcedureheadingProcedureIdentifier:
					return HandleProcedureheadingProcedureIdentifier();
			
				case Rule.FormalparametersectionLparanRparan:
					return HandleFormalparametersectionLparanRparan();
			
				case Rule.Formalparameterlistopt:
					return HandleFormalparameterlistopt();
			
				case Rule.FormalparameterlistoptComma:
					return HandleFormalparameterlistoptComma();
			
				case Rule.Formalparameterlistopt2:
					return HandleFormalparameterlistopt2();
			
				case Rule.FormalparameterIdentifierColon:
					return HandleFormalparameterIdentifierColon();
			
				case Rule.Subsetopt:
					return HandleSubsetopt();
			
				case Rule.Subsetopt2:
					return HandleSubsetopt2();
			
				case Rule.Subsetopt3:
					return HandleSubsetopt3();
			
				case Rule.RangeLbracketDotdotRbracket:
					return HandleRangeLbracketDotdotRbracket();
			
				case Rule.SetLbraceRbrace:
					return HandleSetLbraceRbrace();
			
				case Rule.Setelementloneorlist:
					return HandleSetelementloneorlist();
			
				case Rule.SetelementloneorlistComma:
					return HandleSetelementloneorlistComma();
			
				case Rule.Setelement:
					return HandleSetelement();
			
				case Rule.SetelementAll:
					return HandleSetelementAll();
			
				case Rule.SetelementnameoptEq:
					return HandleSetelementnameoptEq();
			
				case Rule.Setelementnameopt:
					return HandleSetelementnameopt();
			
				case Rule.InitializerexpressionoptEq:
					return HandleInitializerexpressionoptEq();
			
				case Rule.Initializerexpressionopt:
					return HandleInitializerexpressionopt();
			
				case Rule.ReturntypeoptColon:
					return HandleReturntypeoptColon();
			
				case Rule.Returntypeopt:
					return HandleReturntypeopt();
			
				case Rule.StatementbodyBeginEnd:
					return HandleStatementbodyBeginEnd();
			
				case Rule.Statementlistopt:
					return HandleStatementlistopt();
			
				case Rule.Statementlistopt2:
					return HandleStatementlistopt2();
			
				// Cases 62 through 72 call the eleven Statement handlers in order. Index 70, for
				// example, matches Rule.Statement9 and calls HandleStatement9.
				case Rule.Statement:
					return HandleStatement();
			
				case Rule.Statement2:
					return HandleStatement2();
			
				case Rule.Statement3:
					return HandleStatement3();
			
				case Rule.Statement4:
					return HandleStatement4();
			
				case Rule.Statement5:
					return HandleStatement5();
			
				case Rule.Statement6:
					return HandleStatement6();
			
				case Rule.Statement7:
					return HandleStatement7();
			
				case Rule.Statement8:
					return HandleStatement8();
			
				case Rule.Statement9:
					return HandleStatement9();
			
				case Rule.Statement10:
					return HandleStatement10();
			
				case Rule.Statement11:
					return HandleStatement11();
			
				case Rule.Callstatement:
					return HandleCallstatement();
			
				// Indices 74 and 75 split the two for forms. The second matches the rule whose
				// name adds Step.
				case Rule.ForstatementForToDoEnd:
					return HandleForstatementForToDoEnd();
			
				case Rule.ForstatementForToStepDoEnd:
					return HandleForstatementForToStepDoEnd();
			
				case Rule.IfstatementIfThenEnd:
					return HandleIfstatementIfThenEnd();
			
				case Rule.IfstatementIfThenElseEnd:
					return HandleIfstatementIfThenElseEnd();
			
				case Rule.AssignementEq:
					return HandleAssignementEq();
			
				case Rule.VariableIdentifier:
					return HandleVariableIdentifier();
			
				case Rule.ReturnstatementReturn:
					return HandleReturnstatementReturn();
			
				case Rule.CriticalblockstatementCritical:
					return HandleCriticalblockstatementCritical();
			
				case Rule.PausableblockstatementPausable:
					return HandlePausableblockstatementPausable();
			
				case Rule.PausableblockstatementPausable2:
					return HandlePausableblockstatementPausable2();
			
				case Rule.BlockstatementDoEnd:
					return HandleBlockstatementDoEnd();
			
				case Rule.BlockstatementDoEnd2:
					return HandleBlockstatementDoEnd2();
			
				case Rule.BlockstatementDoEnd3:
					return HandleBlockstatementDoEnd3();
			
				case Rule.BlockstatementDoEnd4:
					return HandleBlockstatementDoEnd4();
			
				case Rule.Exceptionhandlerloneorlist:
					return HandleExceptionhandlerloneorlist();
			
				case Rule.Exceptionhandlerloneorlist2:
					return HandleExceptionhandlerloneorlist2();
			
				case Rule.ExceptionhandlerOnDo:
					return HandleExceptionhandlerOnDo();
			
				case Rule.ExceptionloneorlistIdentifier:
					return HandleExceptionloneorlistIdentifier();
			
				case Rule.ExceptionloneorlistCommaIdentifier:
					return HandleExceptionloneorlistCommaIdentifier();
			
				case Rule.CommonexceptionhandlerOnExceptionDo:
					return HandleCommonexceptionhandlerOnExceptionDo();
			
				case Rule.RaisestatementRaiseIdentifier:
					return HandleRaisestatementRaiseIdentifier();
			
				case Rule.RaisestatementRaise:
					return HandleRaisestatementRaise();
			
				case Rule.ExceptionmessageoptWithStringliteral:
					return HandleExceptionmessageoptWithStringliteral();
			
				case Rule.Exceptionmessageopt:
					return HandleExceptionmessageopt();
			
				case Rule.EmptystatementSemi:
					return HandleEmptystatementSemi();
			
				case Rule.DualheadstatementDualheadDoEnd:
					return HandleDualheadstatementDualheadDoEnd();
			
				case Rule.DualheadstatementDualheadDoEnd2:
					return HandleDualheadstatementDualheadDoEnd2();
			
				case Rule.DualheadparallelexecutionmodeParallelsynchronized:
					return HandleDualheadparallelexecutionmodeParallelsynchronized();
			
				case Rule.DualheadparallelexecutionmodeParallelunsynchronized:
					return HandleDualheadparallelexecutionmodeParallelunsynchronized();
			
				case Rule.DualheadsequentialexecutionmodeSequentialsynchronized:
					return HandleDualheadsequentialexecutionmodeSequentialsynchronized();
			
				case Rule.DualheadsequentialexecutionmodeSequentialunsynchronized:
					return HandleDualheadsequentialexecutionmodeSequentialunsynchronized();
			
				case Rule.DualheadparallelstatementlistLeftcolonRightcolon:
					return HandleDualheadparallelstatementlistLeftcolonRightcolon();
			
				case Rule.DualheadparallelstatementlistRightcolonLeftcolon:
					return HandleDualheadparallelstatementlistRightcolonLeftcolon();
			
				case Rule.DualheadsequentialstatementlistLeftcolonRightcolon:
					return HandleDualheadsequentialstatementlistLeftcolonRightcolon();
			
				case Rule.DualheadsequentialstatementlistLeftcolonRightcolon2:
					return HandleDualheadsequentialstatementlistLeftcolonRightcolon2();
			
				case Rule.DualheadsequentialstatementlistRightcolonLeftcolon:
					return HandleDualheadsequentialstatementlistRightcolonLeftcolon();
			
				case Rule.DualheadsequentialstatementlistRightcolonLeftcolon2:
					return HandleDualheadsequentialstatementlistRightcolonLeftcolon2();
			
				case Rule.LeftheadstatementlistLeftcolon:
					return HandleLeftheadstatementlistLeftcolon();
			
				case Rule.LeftheadstatementlistLeftcolon2:
					return HandleLeftheadstatementlistLeftcolon2();
			
				case Rule.RightheadstatementlistRightcolon:
					return HandleRightheadstatementlistRightcolon();
			
				case Rule.RightheadstatementlistRightcolon2:
					return HandleRightheadstatementlistRightcolon2();
			
				// From here to index 141 the cases follow the expression ladder. Index 131,
				// AdditiveexpressionPlus, calls HandleAdditiveexpressionPlus, and index 133, the
				// bare Additiveexpression, calls HandleAdditiveexpression.
				case Rule.Expression:
					return HandleExpression();
			
				case Rule.InclusiveorexpressionOr:
					return HandleInclusiveorexpressionOr();
			
				case Rule.Inclusiveorexpression:
					return HandleInclusiveorexpression();
			
				case Rule.ExclusiveorexpressionXor:
					return HandleExclusiveorexpressionXor();
			
				case Rule.Exclusiveorexpression:
					return HandleExclusiveorexpression();
			
				case Rule.AndexpressionAnd:
					return HandleAndexpressionAnd();
			
				case Rule.Andexpression:
					return HandleAndexpression();
			
				case Rule.EqualityexpressionEqeq:
					return HandleEqualityexpressionEqeq();
			
				case Rule.EqualityexpressionLtgt:
					return HandleEqualityexpressionLtgt();
			
				case Rule.Equalityexpression:
					return HandleEqualityexpression();
			
				case Rule.RelationalexpressionLt:
					return HandleRelationalexpressionLt();
			
				case Rule.RelationalexpressionLteq:
					return HandleRelationalexpressionLteq();
			
				case Rule.RelationalexpressionGteq:
					return HandleRelationalexpressionGteq();
			
				case Rule.RelationalexpressionGt:
					return HandleRelationalexpressionGt();
			
				case Rule.RelationalexpressionIs:
					return HandleRelationalexpressionIs();
			
				case Rule.Relationalexpression:
					return HandleRelationalexpression();
			
				case Rule.AdditiveexpressionPlus:
					return HandleAdditiveexpressionPlus();
			
				case Rule.AdditiveexpressionMinus:
					return HandleAdditiveexpressionMinus();
			
				case Rule.Additiveexpression:
					return HandleAdditiveexpression();
			
				case Rule.MultiplicativeexpressionTimes:
					return HandleMultiplicativeexpressionTimes();
			
				case Rule.MultiplicativeexpressionDiv:
					return HandleMultiplicativeexpressionDiv();
			
				case Rule.MultiplicativeexpressionMod:
					return HandleMultiplicativeexpressionMod();
			
				case Rule.Multiplicativeexpression:
					return HandleMultiplicativeexpression();
			
				case Rule.UnaryexpressionPlus:
					return HandleUnaryexpressionPlus();
			
				case Rule.UnaryexpressionMinus:
					return HandleUnaryexpressionMinus();
			
				case Rule.UnaryexpressionNot:
					return HandleUnaryexpressionNot();
			
				case Rule.Unaryexpression:
					return HandleUnaryexpression();
			
				case Rule.Primaryexpression:
					return HandlePrimaryexpression();
			
				case Rule.PrimaryexpressionLparanRparan:
					return HandlePrimaryexpressionLparanRparan();
			
				// Eight Primary cases, indices 144 to 151. Index 147 matches Rule.Primary4 and
				// calls HandlePrimary4.
				case Rule.Primary:
					return HandlePrimary();
			
				case Rule.Primary2:
					return HandlePrimary2();
			
				case Rule.Primary3:
					return HandlePrimary3();
			
				case Rule.Primary4:
					return HandlePrimary4();
			
				case Rule.Primary5:
					return HandlePrimary5();
			
				case Rule.Primary6:
					return HandlePrimary6();
			
				case Rule.Primary7:
					return HandlePrimary7();
			
				case Rule.Primary8:
					return HandlePrimary8();
			
				case Rule.Quantityliteral:
					return HandleQuantityliteral();
			
				case Rule.Vectormemberliteral:
					return HandleVectormemberliteral();
			
				case Rule.Vectormemberliteral2:
					return HandleVectormemberliteral2();
			
				case Rule.VectorliteralLparanCommaCommaRparan:
					return HandleVectorliteralLparanCommaCommaRparan();
			
				case Rule.ObjectliteralPalDot:
					return HandleObjectliteralPalDot();
			
				case Rule.ObjectliteralNone:
					return HandleObjectliteralNone();
			
				case Rule.QualifiedidentifierIdentifier:
					return HandleQualifiedidentifierIdentifier();
			
				case Rule.QualifiedidentifierDotIdentifier:
					return HandleQualifiedidentifierDotIdentifier();
			
				case Rule.ArrayelementLbracketRbracket:
					return HandleArrayelementLbracketRbracket();
			
				case Rule.ArrayIdentifier:
					return HandleArrayIdentifier();
			
				case Rule.Array:
					return HandleArray();
			
				case Rule.Functioncall:
					return HandleFunctioncall();
			
				case Rule.SchedulerdirectiveliteralSchedulerDot:
					return HandleSchedulerdirectiveliteralSchedulerDot();
			
				case Rule.Simpleliteral:
					return HandleSimpleliteral();
			
				case Rule.SimpleliteralBooleanliteral:
					return HandleSimpleliteralBooleanliteral();
			
				case Rule.SimpleliteralStringliteral:
					return HandleSimpleliteralStringliteral();
			
				case Rule.SimpleliteralEnumerationliteral:
					return HandleSimpleliteralEnumerationliteral();
			
				case Rule.NumericliteralIntegerliteral:
					return HandleNumericliteralIntegerliteral();
			
				case Rule.NumericliteralFloatliteral:
					return HandleNumericliteralFloatliteral();
			
				// The unit symbol cases take indices 171 to 188. Index 183 matches
				// UnitsymbolForceunitsymbol and calls HandleUnitsymbolForceunitsymbol.
				case Rule.UnitsymbolTimeunitsymbol:
					return HandleUnitsymbolTimeunitsymbol();
			
				case Rule.UnitsymbolLengthunitsymbol:
					return HandleUnitsymbolLengthunitsymbol();
			
				case Rule.UnitsymbolSpeedunitsymbol:
					return HandleUnitsymbolSpeedunitsymbol();
			
				case Rule.UnitsymbolVolumeunitsymbol:
					return HandleUnitsymbolVolumeunitsymbol();
			
				case Rule.UnitsymbolFlowunitsymbol:
					return HandleUnitsymbolFlowunitsymbol();
			
				case Rule.UnitsymbolMassunitsymbol:
					return HandleUnitsymbolMassunitsymbol();
			
				case Rule.UnitsymbolTemperatureunitsymbol:
					return HandleUnitsymbolTemperatureunitsymbol();
			
				case Rule.UnitsymbolDeltatemperatureunitsymbol:
					return HandleUnitsymbolDeltatemperatureunitsymbol();
			
				case Rule.UnitsymbolFrequencyunitsymbol:
					return HandleUnitsymbolFrequencyunitsymbol();
			
				case Rule.UnitsymbolAngleunitsymbol:
					return HandleUnitsymbolAngleunitsymbol();
			
				case Rule.UnitsymbolAngularspeedunitsymbol:
					return HandleUnitsymbolAngularspeedunitsymbol();
			
				case Rule.UnitsymbolAreaunitsymbol:
					return HandleUnitsymbolAreaunitsymbol();
			
				case Rule.UnitsymbolForceunitsymbol:
					return HandleUnitsymbolForceunitsymbol();
			
				case Rule.UnitsymbolTorqueunitsymbol:
					return HandleUnitsymbolTorqueunitsymbol();
			
				case Rule.UnitsymbolPowerunitsymbol:
					return HandleUnitsymbolPowerunitsymbol();
			
				case Rule.UnitsymbolPressureunitsymbol:
					return HandleUnitsymbolPressureunitsymbol();
			
				case Rule.UnitsymbolCurrentunitsymbol:
					return HandleUnitsymbolCurrentunitsymbol();
			
				case Rule.UnitsymbolPercentageunitsymbol:
					return HandleUnitsymbolPercentageunitsymbol();
			
				// The last case, index 189. Nothing past it is dispatched.
				case Rule.Type:
					return HandleType();
			
			}
			// Reached only when the cast index matches no case, such as 190 or -1. The caller then
			// gets null instead of an exception and must handle that itself.
			return null;
		}
    }

}
