/*
 * Checks a parsed script's context by walking its abstract syntax tree as a visitor: names go into
 * a scoped identification table, data types go into a registry, and problems go to the
 * environment's error logger. A node that fails a check gets the data type string "Error", and
 * later steps compare against that string to stop quietly, so one fault is not reported twice. The
 * constructor enters the built-in and system type names first. The program and module visitors
 * then open a scope for each program, module and procedure and close it afterwards. Valid
 * parameters and variables are created in the environment through a shared VariableHelper, and
 * Complete checks the scheduler declarations once the walk is over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries;
using Telbezo.Palplus.Scripting.Visitors;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Type = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type;

namespace Telbezo.Palplus.Scripting.ContextAnalysis
{
    /// <summary>
    /// An implementation of <see cref="IVisitor"/> that performs
    /// the contextual analysis for the abstract syntax tree.
    /// This visitor manages the persistance 
    /// of all contextual information discovered 
    /// through visiting the Abstract Syntax Tree.
    /// </summary>
	public sealed partial class ValidationVisitor : IVisitor
	{
		/// <summary>
		/// Exception type names kept as plain strings, not as Type objects.
		/// </summary>
		private readonly string[] _catchableExceptions = new[] { "DivideByZeroException", "OverflowException", "PalInvalidOperationException", "PalOperationFailedException", "PalActivityRuntimeError", "PalAbortActivityException" };
        /// <summary>
        /// The percent-encoded form of a single space character.
        /// </summary>
        private const string EscapedSpaceCharacter = "%20";
		private readonly ValidationVisitorEnvironment _environment;
        private readonly CommonNodeDataRegistry _dataRegistry = new CommonNodeDataRegistry();
        private readonly ParameterDescriptionsRegistry _parameterDescriptionsRegistry = new ParameterDescriptionsRegistry();
        private readonly ReturnValueRegistry _returnValueRegistry = new ReturnValueRegistry();
        private readonly CallDataRegistry _callDataRegistry = new CallDataRegistry();
        private readonly DataTypeRegistry _dataTypeRegistry = new DataTypeRegistry();
        /// <summary>
        /// Links each scheduler directive declaration to a declaration node; it is keyed by node
        /// instance.
        /// </summary>
        private readonly Dictionary<SchedulerDirectiveDeclaration, Declaration> _assignedParameterDeclarations = new Dictionary<SchedulerDirectiveDeclaration, Declaration>();
        /// <summary>
        /// Holds one style per set node, keyed by the set instance.
        /// </summary>
        private readonly Dictionary<Set, SetStyle> _styles = new Dictionary<Set, SetStyle>(); 

        private bool _inDualHeadStatement;
        private readonly VariableHelper _variableHelper;
        /// <summary>
        /// The three nested-section fields come from separate factory calls, so each one keeps its
        /// own state.
        /// </summary>
        private readonly INestedSection _exceptionHandlingSection;
        private readonly INestedSection _pausableSection;
        private readonly INestedSection _forSection;
        /// <summary>
        /// Collects global variable names per statement; VisitProcedureDeclaration later attaches
        /// them to the enclosing procedure.
        /// </summary>
        private readonly GlobalVariablesCoordinator _globalVariablesCoordinator = new GlobalVariablesCoordinator();
        /// <summary>
        /// A scoped name table whose TryEnter returns false when a name cannot be entered; the
        /// visitors report that case as an already-declared error.
        /// </summary>
        private readonly IdentificationTable _identificationTable = new IdentificationTable();
	    /// <summary>
        /// Initializes a new instance of the <see cref="ValidationVisitor"/> class.
        /// </summary>
        /// <param name="environment">The environment to be used for all actions performed by this instance.</param>
        /// <param name="nestedSectionFactory">This factory is used to create objects needed for contextual analysis.</param>
        public ValidationVisitor(ValidationVisitorEnvironment environment, INestedSectionFactory nestedSectionFactory)
        {
            // The factory is used straight away to build the three sections, so a null factory is
            // rejected before any of them is created.
            if ( nestedSectionFactory == null )
            {
                throw new ArgumentNullException( "nestedSectionFactory" );
            }

            _exceptionHandlingSection = nestedSectionFactory.CreateNestedSection();
            _pausableSection = nestedSectionFactory.CreateNestedSection();
            _forSection = nestedSectionFactory.CreateNestedSection();
			_environment = environment;

            // The helper shares this visitor's table and registries, so entries it makes are seen
            // by the visitor and entries the visitor makes are seen by it.
            _variableHelper = new VariableHelper(environment, _identificationTable, _dataRegistry, _dataTypeRegistry, _parameterDescriptionsRegistry);

            // This must run after _environment is assigned, because Initialize reads
            // SystemDataProvider through the environment.
            Initialize();
        }

        /// <summary>
        /// Fills the outermost scope with type names before any program, module or procedure scope
        /// is opened, so type denoters anywhere can resolve them. Four built-in types come first,
        /// then one entry per capability description and one per machine object description. The
        /// TryEnter results are ignored, so a repeated name raises no error here.
        /// </summary>
        private void Initialize()
        {
            _identificationTable.TryEnter( "Integer", new TypeDeclaration("Integer") );
            _identificationTable.TryEnter( "Float", new TypeDeclaration("Float") );
            _identificationTable.TryEnter( "Boolean", new TypeDeclaration("Boolean") );
            _identificationTable.TryEnter( "String", new TypeDeclaration("String") );

            foreach ( var description in SystemDataProvider.GetCapabilityDescriptions() )
            {
                _identificationTable.TryEnter( description.Name, new TypeDeclaration(description.Name) );
            }

			foreach ( var machineObject in SystemDataProvider.GetMachineObjectDescriptions() )
			{
				// The name is converted to its script object type denoter before it is entered, so
				// the table holds that denoter form and not the raw machine object name.
				var name = Type.GetScriptObjectTypeDenoter( machineObject.Name );
			    _identificationTable.TryEnter( name, new TypeDeclaration(name) );
			}
        }

        /// <summary>
        /// A shortcut to the environment's static system data, used for the type checks and
        /// operations below.
        /// </summary>
        private Telbezo.Palplus.SchedulerInterface.Interface.IStaticSystemDataProvider SystemDataProvider
        {
            get { return _environment.SystemDataProvider; }
        }

        #region IVisitor Members

        /// <summary>
        /// Enters the program name in the enclosing scope before opening the program's own scope.
        /// The heading's parameters, the optional declarations and the body are then all resolved
        /// inside that scope, which is closed once the return statement check has run.
        /// </summary>
        public object VisitProgram( Program program, object argument )
        {
            _identificationTable.TryEnter( program.Heading.Identifier.Token.String, program );

            _identificationTable.OpenScope( program.Heading.Identifier.Token.String );

            program.Heading.Visit( this, null );
            if ( program.OptionalDeclarationSection != null )
            {
                program.OptionalDeclarationSection.Visit( this, null );
            }

            program.StatementBody.Visit( this, null );
            // This check runs only after the whole body has been visited.
            CheckReturnStatement( program );

            _identificationTable.CloseScope();

            return null;
        }

        /// <summary>
        /// Meant to run after the tree has been visited. It throws at the first scheduler
        /// declaration that has neither a value nor a parameter name. For example, Value null with
        /// ParameterName "" throws, while Value null with ParameterName "p" passes.
        /// </summary>
        public void Complete()
        {
            foreach ( ISchedulerDeclaration item in _environment.SchedulerDeclarations )
            {
                if ( item.Value == null && string.IsNullOrEmpty( item.ParameterName ) )
                {
                    throw new PalSchedulerException( 
                        String.Format( "Scheduler declaration '{0}': value not set.", item.Name ) );
                }
            }
        }

        /// <summary>
        /// Opens a module scope and visits every procedure in it. It stops right after those visits
        /// if the logger reports any error, so module entry procedures are only added when the
        /// error count is zero.
        /// </summary>
        public object VisitModule( Module module, object argument )
        {
            _identificationTable.OpenScope( module.Identifier.Token.String );

			module.ProcedureDeclarationList.Visit( this, null );

			if ( _environment.ErrorLogger.ErrorCount > 0 )
			{
				return null;
			}

			// Only the last procedure in the list supplies the module's entry parameters. For
			// procedures A then B, B's formal parameters are used, together with the bounds of B's
			// return type denoter, which are null when B has no denoter.
			if ( module.ProcedureDeclarationList.List.Count > 0 )
			{
				var lastProcedure = module.ProcedureDeclarationList.List.Last();

				var parameterDeclarations = lastProcedure.Heading.FormalParameterSection.FormalParameters.List;

				_variableHelper.AddModuleEntryProceduresFor(parameterDeclarations, lastProcedure.TypeDenoter?.Bounds);
			}
			_identificationTable.CloseScope();

            return null;
        }

        /// <summary>
        /// The identifier is visited before the parameter section, so parameters are entered into
        /// whatever scope is open at the time.
        /// </summary>
        public object VisitHeading( Heading heading, object argument )
        {
            heading.Identifier.Visit( this, null );
            heading.FormalParameterSection.Visit( this, null );

            return null;
        }

        public object VisitProcedureDeclarationSection( ProcedureDeclarationSection declaration, object argument )
        {
            foreach ( ProcedureDeclaration item in declaration.ProcedureDeclarationList.List )
            {
                item.Visit( this, null );
            }

            return null;
        }

        /// <summary>
        /// A name starting with a lowercase letter, such as "doWork", only gets a warning and
        /// analysis goes on. A duplicate name logs an error and returns before the scope is opened,
        /// so that procedure's parameters and body are not analysed at all. Reading index 0 assumes
        /// the identifier token is not empty.
        /// </summary>
        public object VisitProcedureDeclaration( ProcedureDeclaration procedure, object argument )
        {
            if ( char.IsLower( procedure.Heading.Identifier.Token.String[ 0 ] ) )
            {
                _environment.ErrorLogger.AddPascalCaseWarning( procedure.Heading.Identifier.Bounds, procedure.Heading.Identifier.Token.String );
            }

            if ( !_identificationTable.TryEnter( procedure.Heading.Identifier.Token.String, procedure ) )
            {
                _environment.ErrorLogger.AddAlreadyDeclaredError( procedure.Heading.Identifier.Bounds, procedure.Heading.Identifier.Token.String );

                return null;
            }

            // The procedure name is already in the enclosing scope; its parameters and locals go
            // into this new scope and are dropped when it closes.
            _identificationTable.OpenScope( procedure.Heading.Identifier.Token.String );

            procedure.Heading.Visit( this, null );
            if ( procedure.OptionalDeclarationSection != null )
            {
                procedure.OptionalDeclarationSection.Visit( this, null );
            }

            procedure.StatementBody.Visit( this, null );

            CheckReturnStatement( procedure );

            // Runs after the body has been visited, so the coordinator already holds names for
            // each statement. Only statements directly in the body list are queried, and each
            // global name found is attached to this procedure.
            foreach ( var statement in procedure.StatementBody.Statements.List )
            {
                var globalVariableNames = _globalVariablesCoordinator.Get( statement );
                foreach ( var globalVariableName in globalVariableNames )
                {
                    _globalVariablesCoordinator.AddVariable( procedure, globalVariableName );
                }
            }

            _identificationTable.CloseScope();

            return null;
        }

        /// <summary>
        /// The return type is visited only for function procedures; otherwise OptionalReturnType is
        /// not touched.
        /// </summary>
        public object VisitFormalParameterSection( FormalParameterSection parameterSection, object argument )
        {
            if ( parameterSection.IsFunctionProcedure )
            {
                parameterSection.OptionalReturnType.Visit( this, null );
            }

            foreach ( FormalParameterDeclaration item in parameterSection.FormalParameters.List )
            {
                item.Visit( this, null );
            }

            return null;
        }

        /// <summary>
        /// Checks run in a fixed order: type, name against type, duplicate name, range, set, then
        /// initializer. Any failure marks the declaration "Error" or returns, and only a parameter
        /// that passes every check gets a qualified name and is created in the environment. A name
        /// such as "Count", starting with an uppercase letter, only gets a warning.
        /// </summary>
        public object VisitFormalParameterDeclaration( FormalParameterDeclaration declaration, object argument )
        {
            if ( char.IsUpper( declaration.Name.Token.String[ 0 ] ) )
            {
                _environment.ErrorLogger.AddCamelCaseWarning( declaration.Name.Bounds, declaration.Name.Token.String );
            }

            declaration.TypeDenoter.Visit( this, null );
            // The type denoter must be visited first so that its data type is in the registry. If
            // it is "Error", the problem has already been logged and the method returns without
            // entering the name.
            string declarationDataType = _dataTypeRegistry.GetDataType( declaration.TypeDenoter );

            if ( declarationDataType == "Error" )
            {
                return null;
            }

            _dataTypeRegistry.SetDataType( declaration, declarationDataType );

            // A parameter whose name matches its type name, as in "Integer : Integer", is rejected
            // as a missing identifier and marked "Error".
            if (declaration.Name.String == declaration.TypeDenoter.String)
            {
                _environment.ErrorLogger.AddIdentifierExpectedError(declaration.Name.Bounds);
                _dataTypeRegistry.SetDataType(declaration, "Error");
				return null;
            }
        
            // The name is entered only after the type and name checks pass, so a rejected
            // parameter never occupies its name in the scope.
            if ( !_identificationTable.TryEnter( declaration.Name.Token.String, declaration ) )
            {
                _environment.ErrorLogger.AddAlreadyDeclaredError( declaration.Name.Bounds, declaration.Name.Token.String );

				return null;
            }

            // A range is allowed only on numeric or quantity types; a String parameter with a
            // range gets an invalid base type error.
            Range range = declaration.OptionalRange;
            if ( range != null )
            {
                if ( NodeUtils.IsNumericType( declaration, _dataTypeRegistry ) || NodeUtils.IsQuantityType( declaration, _dataTypeRegistry ) )
                {
                    range.Visit( this, null );
                    // VisitRange marks the range "Error" when its bounds are invalid, and that
                    // state is copied onto the declaration here.
                    if ( _dataTypeRegistry.GetDataType( range ) == "Error" )
                    {
                        _dataTypeRegistry.SetDataType( declaration, "Error" );
						return null;
                    }
                }
                else
                {
                    _environment.ErrorLogger.AddInvalidRangeBaseType( declaration.TypeDenoter.Bounds, declaration.TypeDenoter.String );
                    _dataTypeRegistry.SetDataType( declaration, "Error" );
					return null;
                }

                var rangeDataType = _dataTypeRegistry.GetDataType( range );
                // The range's type must be assignable to the parameter's type. On failure only the
                // range is marked "Error", and the range guard near the end of the method then
                // stops processing.
                if ( !OperationTypeChecker.IsAssignCompatible( _dataTypeRegistry.GetDataType( declaration ), rangeDataType, SystemDataProvider ) )
                {
                    _environment.ErrorLogger.AddInvalidSubtypeError( range.Bounds, rangeDataType );
                    _dataTypeRegistry.SetDataType( range, "Error" );
                }
            }

            if ( declaration.OptionalSet != null )
            {
                // CheckSet may mark the declaration "Error", which is checked right after it.
                CheckSet( declaration );
                if ( _dataTypeRegistry.GetDataType( declaration ) == "Error" )
                {
                    return null;
                }
            }

            // Several of these initializer checks log an error but keep going, so one initializer
            // can produce more than one message.
            if ( declaration.OptionalInitializer != null )
            {
                declaration.OptionalInitializer.Visit( this, null );

                if ( _dataTypeRegistry.GetDataType( declaration.OptionalInitializer ) == "Error" )
                {
                    _dataTypeRegistry.SetDataType( declaration, "Error" );
                }

                // The assign check is skipped for Enumeration-typed initializers, and for "Error"
                // initializers, whose problem was already reported.
                if ( _dataTypeRegistry.GetDataType( declaration.OptionalInitializer ) != "Enumeration"
                        && !OperationTypeChecker.IsAssignCompatible( declarationDataType, _dataTypeRegistry.GetDataType( declaration.OptionalInitializer ), SystemDataProvider )
                           && _dataTypeRegistry.GetDataType( declaration.OptionalInitializer ) != "Error")
                {
                    _environment.ErrorLogger.AddWrongTypeError( declaration.OptionalInitializer.Bounds, _dataTypeRegistry.GetDataType( declaration.OptionalInitializer ), declarationDataType );
                    _dataTypeRegistry.SetDataType( declaration, "Error" );
                    return null;
                }

                // An object-typed initializer logs a default value error without marking the
                // declaration, so the later checks still run.
                if ( Type.IsObjectType( _dataTypeRegistry.GetDataType( declaration.OptionalInitializer ), SystemDataProvider ) )
                {
                    _environment.ErrorLogger.AddDefaultValueError( declaration.OptionalInitializer.Bounds, declarationDataType );
                }

                // A non-constant initializer is logged but not marked "Error", so the parameter is
                // still created unless another check fails.
                if ( !declaration.OptionalInitializer.IsConstantValue )
                {
                    _environment.ErrorLogger.AddInitializerNotConstantError( declaration.OptionalInitializer.Bounds );
                }

                // The value may be null; the range check below skips a null value.
                object defaultValue = NodeUtils.ValueFrom( declaration.OptionalInitializer, _dataRegistry );

                // Bounds are compared only when the range itself is valid, because GetRangeValues
                // is only set for valid ranges. A rejected value is reported together with the low
                // and high bounds.
                if ( range != null && _dataTypeRegistry.GetDataType( range ) != "Error" )
                {
                    RangeValues rangeValues = _dataRegistry.GetRangeValues( range );
                    if ( defaultValue != null && !rangeValues.IsInRange( defaultValue, SystemDataProvider ) )
                    {
                        _environment.ErrorLogger.AddDefaultValueOutOfRangeError( declaration.OptionalInitializer.Bounds, defaultValue,
                                                                                rangeValues.LowValue, rangeValues.HighValue );
                        _dataTypeRegistry.SetDataType( declaration, "Error" );
                    }
                }

                // The initializer must match at least one set element; otherwise the error lists
                // the set's elements as text.
                if ( declaration.OptionalSet != null && declaration.OptionalInitializer != null &&
                     !NodeUtils.GetSetElementsMatchingExpression( declaration.OptionalSet, declaration.OptionalInitializer, _dataRegistry ).Any() )
                {
                    _environment.ErrorLogger.AddValueNotInSetError( declaration.OptionalInitializer.Bounds, defaultValue, SetToString( declaration.OptionalSet.Elements.List ) );
                    _dataTypeRegistry.SetDataType( declaration, "Error" );
                }
            }

            // These three guards keep any parameter whose declaration, range or initializer is
            // marked "Error" out of the environment. A range failure at the assign check marks
            // only the range, which is why it is checked on its own.
            if ( _dataTypeRegistry.GetDataType( declaration ) == "Error" )
            {
                return null;
            }

            if ( range != null && _dataTypeRegistry.GetDataType( range ) == "Error" )
            {
                return null;
            }

            if ( declaration.OptionalInitializer != null && _dataTypeRegistry.GetDataType( declaration.OptionalInitializer ) == "Error" )
            {
                return null;
            }

            // The qualified name is stored in the data registry before the helper creates the
            // parameter in the environment.
            var qualifiedName = _variableHelper.GetQualifiedName( declaration );
            _dataRegistry.SetQualifiedName( declaration, qualifiedName );

            _variableHelper.CreateFormalParameterInEnvironment( declaration );

            return null;
        }

        /// <summary>
        /// Visits each element in list order, passing a null argument to each.
        /// </summary>
        public object VisitListNode<TElement>( ListNode<TElement> list, object argument ) where TElement : Node
        {
            foreach ( TElement item in list.List )
            {
                item.Visit( this, null );
            }

            return null;
        }

        /// <summary>
        /// Samples, methods, sets, set elements, variable structures and type declarations add
        /// nothing during this walk; their visit methods just return null.
        /// </summary>
        public object VisitScriptSample( ScriptSample sample, object argument )
        {
            return null;
        }

        public object VisitScriptMethod( ScriptMethod method, object argument )
        {
            return null;
        }

        public object VisitScriptCycle( ScriptCycle cycle, object argument )
        {
            cycle.Heading.Visit( this, null );
            cycle.CycleBody.Visit( this, null );

            return null;
        }

        /// <summary>
        /// Both bounds are visited first so their types are in the registry. Two numeric bounds or
        /// two quantity bounds are checked by the matching helper, and any other mix, such as a
        /// number with a quantity, gets a bound type error. Only a range that passes stores
        /// RangeValues, so callers check for "Error" before calling GetRangeValues.
        /// </summary>
        public object VisitRange( Range range, object argument )
        {
            range.LeftBound.Visit( this, null );
            range.RightBound.Visit( this, null );

            if ( NodeUtils.IsNumericType( range.LeftBound, _dataTypeRegistry ) && NodeUtils.IsNumericType( range.RightBound, _dataTypeRegistry ) )
            {
                if (!ValidateNumericBounds(range))
                {
                    return null;
                }
            }
            else if ( NodeUtils.IsQuantityType( range.LeftBound, _dataTypeRegistry ) && NodeUtils.IsQuantityType( range.RightBound, _dataTypeRegistry ) )
            {
                if (!ValidateQuantityBounds(range))
                {
                    return null;
                }
            }
            else
            {
                _environment.ErrorLogger.AddRangeBoundTypeError( range.Bounds, _dataTypeRegistry.GetDataType( range.LeftBound ), _dataTypeRegistry.GetDataType( range.RightBound ) );
                _dataTypeRegistry.SetDataType( range, "Error" );
                return null;
            }

            var lowValue = NodeUtils.ValueFrom( range.LeftBound, _dataRegistry );
            var highValue = NodeUtils.ValueFrom( range.RightBound, _dataRegistry );
            _dataRegistry.SetRangeValues( range, new RangeValues( lowValue, highValue ) );

            return null;
        }

        /// <summary>
        /// Quantity bounds must be of the same type, and the range takes the right bound's type.
        /// The left bound must be strictly less than the right, so 5..5 is rejected. The type is
        /// set before the comparison and replaced with "Error" if it fails.
        /// </summary>
        private bool ValidateQuantityBounds(Range range)
        {
            if ( !range.AreBoundsOfSameType )
            {
                _environment.ErrorLogger.AddRangeBoundsOfDifferentTypesError( range.Bounds, _dataTypeRegistry.GetDataType( range.LeftBound ), _dataTypeRegistry.GetDataType( range.RightBound ) );
                _dataTypeRegistry.SetDataType( range, "Error" );
                return false;
            }

            var superType = _dataTypeRegistry.GetDataType( range.RightBound );
            _dataTypeRegistry.SetDataType( range, superType );
            if ( !(bool)OperationExecutor.Do( Operation.LessThan, (Quantity)NodeUtils.ValueFrom( range.LeftBound, _dataRegistry ), (Quantity)NodeUtils.ValueFrom( range.RightBound, _dataRegistry ), SystemDataProvider ) )
            {
                _environment.ErrorLogger.AddInvalidRangeBoundsError( range.Bounds, NodeUtils.ValueFrom( range.LeftBound, _dataRegistry ), NodeUtils.ValueFrom( range.RightBound, _dataRegistry ) );
                _dataTypeRegistry.SetDataType( range, "Error" );
                return false;
            }
            return true;
        }

        /// <summary>
        /// The range's type is the common super type that DetermineSuperSetType returns for the two
        /// bound types. Bounds must be strictly increasing, so both 10..1 and 3..3 log an invalid
        /// bounds error and mark the range "Error".
        /// </summary>
        private bool ValidateNumericBounds(Range range)
        {
            var superType = OperationTypeChecker.DetermineSuperSetType( _dataTypeRegistry.GetDataType( range.LeftBound ), _dataTypeRegistry.GetDataType( range.RightBound ), SystemDataProvider );
            _dataTypeRegistry.SetDataType( range, superType );
            if ( !(bool)OperationExecutor.Do( Operation.LessThan, NodeUtils.ValueFrom( range.LeftBound, _dataRegistry ), NodeUtils.ValueFrom( range.RightBound, _dataRegistry ), SystemDataProvider ) )
            {
                _environment.ErrorLogger.AddInvalidRangeBoundsError( range.Bounds, NodeUtils.ValueFrom( range.LeftBound, _dataRegistry ), NodeUtils.ValueFrom( range.RightBound, _dataRegistry ) );
                _dataTypeRegistry.SetDataType( range, "Error" );
                return false;
            }
            return true;
        }

        public object VisitSet( Set set, object argument )
        {
            return null;
        }

        public object VisitSetElement( SetElement element, object argument )
        {
            return null;
        }

        public object VisitVariableStructure( VariableStructure variableStructure, object argument )
        {
            return null;
        }

        /// <summary>
        /// Local declarations are visited before the statement body, so the statements can resolve
        /// those names.
        /// </summary>
        public object VisitCycleBody( CycleBody body, object argument )
        {
            if ( body.DeclarationSection != null )
            {
                body.DeclarationSection.Visit( this, null );
            }

            body.StatementBody.Visit( this, null );

            return null;
        }

        public object VisitTypeDeclaration( TypeDeclaration declaration, object argument )
        {
            return null;
        }

        public object VisitConstantDeclarationSection( ConstantDeclarationSection declaration, object argument )
        {
            foreach ( ConstantDeclaration item in declaration.ConstantDeclarations.List )
            {
                item.Visit( this, null );
            }

            return null;
        }

        /// <summary>
        /// A name such as "maxCount", starting with a lowercase letter, gets a warning. The data
        /// type is set before the initializer is visited. An initializer that is not
        /// assign-compatible logs an error and returns before the value and qualified name are
        /// stored.
        /// </summary>
        public object VisitConstantDeclaration( ConstantDeclaration declaration, object argument )
        {
            if ( char.IsLower( declaration.Name.Token.String[ 0 ] ) )
            {
                _environment.ErrorLogger.AddPascalCaseWarning( declaration.Name.Bounds, declaration.Name.Token.String );
            }

            declaration.TypeDenoter.Visit( this, null );
            string constantDataType = _dataTypeRegistry.GetDataType( declaration.TypeDenoter );
            if ( constantDataType == "Error" )
            {
                return null;
            }

            // A constant whose name matches its type name is rejected as a missing identifier.
            if ( declaration.Name.String == declaration.TypeDenoter.String )
            {
                _environment.ErrorLogger.AddIdentifierExpectedError( declaration.Name.Bounds );
                _dataTypeRegistry.SetDataType( declaration, "Error" );
                return null;
            }
            
            if ( !_identificationTable.TryEnter( declaration.Name.Token.String, declaration ) )
            {
                _environment.ErrorLogger.AddAlreadyDeclaredError( declaration.Name.Bounds, declaration.Name.Token.String );
                _dataTypeRegistry.SetDataType( declaration, "Error" );
                return null;
            }

            _dataTypeRegistry.SetDataType( declaration, constantDataType );

            declaration.Initializer.Visit( this, null );

            if ( _dataTypeRegistry.GetDataType( declaration.Initializer )
                == "Error" )
            {
                _dataTypeRegistry.SetDataType( declaration, "Error" );
                return null;
            }

            if ( !OperationTypeChecker.IsAssignCompatible( constantDataType, _dataTypeRegistry.GetDataType( declaration.Initializer ), SystemDataProvider ) )
            {
                _environment.ErrorLogger.AddIncompatibleTypesError( declaration.Initializer.Bounds,
                                                                   constantDataType, _dataTypeRegistry.GetDataType( declaration.Initializer ) );
                return null;
            }

            // A unary prefix is removed before the constancy check, so for "-5" the operand 5 is
            // checked.
            UnaryExpression Unary = declaration.Initializer as UnaryExpression;
            Expression value = declaration.Initializer;
            if ( Unary != null )
            {
                value = Unary.Operand;
            }
            if ( value.IsConstantValue == false )
            {
                _environment.ErrorLogger.AddInitializerNotConstantError( declaration.Initializer.Bounds );
            }

            //this has to be done before anything else
            _dataRegistry.RetrieveNodeValueContainer( declaration );

            // The initializer's value and its derives-from-constants flag are copied onto the
            // declaration, so the constant carries the initializer's value.
            var container =
                _dataRegistry.RetrieveNodeValueContainer( declaration.Initializer );

            NodeUtils.SetValueOn( declaration, container.Value,
                                 container.DerivesFromConstantValues, _dataRegistry );

            var qualifiedName = _variableHelper.GetQualifiedName( declaration );
            _dataRegistry.SetQualifiedName( declaration, qualifiedName );

            return null;
        }

        public object VisitVariableDeclarationSection( VariableDeclarationSection declaration, object argument )
        {
            foreach ( VariableDeclarationGroup item in declaration.VariableDeclarations.List )
            {
                item.Visit( this, null );
            }

            return null;
        }

        /// <summary>
        /// One type denoter covers every name in the group, as in "a, b : Integer", and each name
        /// gets its own VariableDeclaration node built here. A name matching the type is skipped
        /// with an error. A duplicate name ends the loop, so names after it in the same group are
        /// not entered.
        /// </summary>
        public object VisitVariableDeclarationGroup( VariableDeclarationGroup declarationGroup, object argument )
        {
            declarationGroup.TypeDenoter.Visit( this, null );
            string groupDataType = _dataTypeRegistry.GetDataType( declarationGroup.TypeDenoter );
            if ( groupDataType == "Error" )
            {
                return null;
            }

            foreach ( Identifier item in declarationGroup.Variables.List )
            {
                if (declarationGroup.TypeDenoter.String == item.String)
                {
                    _environment.ErrorLogger.AddIdentifierExpectedError(item.Bounds);
                    continue;
                }

                if ( char.IsUpper( item.Token.String[ 0 ] ) )
                {
                    _environment.ErrorLogger.AddCamelCaseWarning( item.Bounds, item.Token.String );
                }

                string itemDataType = _dataTypeRegistry.GetDataType( declarationGroup.TypeDenoter );
                var variableDeclaration = new VariableDeclaration( item, declarationGroup.TypeDenoter, itemDataType, item.Bounds );

                if ( !_identificationTable.TryEnter( item.Token.String, variableDeclaration ) )
                {
                    _environment.ErrorLogger.AddAlreadyDeclaredError( item.Bounds, item.Token.String );

                    return null;
                }

                _dataTypeRegistry.SetDataType( variableDeclaration, groupDataType );

                string qualifiedName = _variableHelper.GetQualifiedName( variableDeclaration );
                _dataRegistry.SetQualifiedName( variableDeclaration, qualifiedName );

                _variableHelper.CreateVariableInEnvironment( variableDeclaration );
            }

            return null;
        }

        /// <summary>
        /// Same case, type and duplicate checks as a group entry. It sets the data type and creates
        /// the variable in the environment, but stores no qualified name.
        /// </summary>
        public object VisitVariableDeclaration( VariableDeclaration declaration, object argument )
        {
            if ( char.IsUpper( declaration.Name.Token.String[ 0 ] ) )
            {
                _environment.ErrorLogger.AddCamelCaseWarning( declaration.Name.Bounds, declaration.Name.Token.String );
            }

            declaration.TypeDenoter.Visit( this, null );
            string variableDataType = _dataTypeRegistry.GetDataType( declaration.TypeDenoter );
            if ( variableDataType == "Error" )
            {
                return null;
            }

            if ( !_identificationTable.TryEnter( declaration.Name.Token.String, declaration ) )
            {
                _environment.ErrorLogger.AddAlreadyDeclaredError( declaration.Name.Bounds, declaration.Name.Token.String );

                return null;
            }

            _dataTypeRegistry.SetDataType( declaration, variableDataType );

            _variableHelper.CreateVariableInEnvironment( declaration );

            return null;
        }

        /// <summary>
        /// Sections are visited in a fixed order whatever their source order: constants, then
        /// variables, then procedures, then scheduler directives. Any section that is null is
        /// skipped.
        /// </summary>
        public object VisitDeclarationSection( DeclarationSection declaration, object argument )
        {
            if ( declaration.OptionalConstantSection != null )
            {
                declaration.OptionalConstantSection.Visit( this, null );
            }

            if ( declaration.OptionalVariableSection != null )
            {
                declaration.OptionalVariableSection.Visit( this, null );
            }

            if ( declaration.OptionalProcedureSection != null )
            {
                declaration.OptionalProcedureSection.Visit( this, null );
            }

            if ( declaration.OptionalSchedulerSection != null )
            {
                declaration.OptionalSchedulerSection.Visit( this, null );
            }

            return null;
        }

        #endregion

    }
}
