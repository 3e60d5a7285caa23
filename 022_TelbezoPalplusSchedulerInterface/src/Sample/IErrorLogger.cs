/*
 * Defines where script parsing, validation and execution problems are recorded. Each Add method
 * records one kind of issue, and most are anchored to an ISourceBounds span (1-based lines,
 * 0-based columns). A few carry no source position: the parser, internal, exception and
 * duplicate-sample methods. The recorded issues are read back through ErrorCount, LastErrorReason
 * and ToArray.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.SchedulerInterface.Enums;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    public interface IErrorLogger
    {
        int ErrorCount { get; }

        string LastErrorReason { get; }

        /// <summary>
        /// The only method keyed by a parser token instead of bounds; the token itself supplies a
        /// 1-based line, a 0-based position, a length and the expected tokens.
        /// </summary>
        void AddParserError(ParserErrorCode error, IParserToken parser);

        void AddNotImplementedError(ISourceBounds bounds, string remarks);

        void AddInternalError(string remarks);

        void AddContextError(ISourceBounds bounds, string message);

        void AddValueNoneNotAllowed(ISourceBounds bounds, string parameterName);

        /// <summary>
        /// Unlike the void Add methods, this and the other string-returning variants hand a string
        /// back to the caller; the limits are typed object, so values of any numeric type can be
        /// passed without conversion.
        /// </summary>
        string AddOverflowError(ISourceBounds bounds, object actualValue, object minimumValue, object maximumValue);

        string AddCannotResolveSymbolError(ISourceBounds bounds, string symbol);

        string AddUseOfUnassignedVariableError(ISourceBounds bounds, string symbol);

        void AddMandatoryReturnStatementMissingError(ISourceBounds bounds);

        void AddLastStatementIsNotAReturnStatementError(ISourceBounds bounds);

        void AddReturnStatementNotAllowedError(ISourceBounds bounds);

        void AddExcessReturnStatementFoundError(ISourceBounds bounds);

        void AddReturnValueUnusedWarning(ISourceBounds bounds, string callName);

        void AddPositionalArgumentExpectedError(ISourceBounds bounds);

        void AddExpressionExpectedError(ISourceBounds bounds);

        void AddIdentifierExpectedError(ISourceBounds bounds);

        void AddTypeExpectedError(ISourceBounds bounds);

        void AddPrecedingKeywordExpectedError(ISourceBounds bounds);

        void AddStatementRequiredError(ISourceBounds bounds);

        void AddActivityAndProcedureExistError(ISourceBounds bounds);

        void AddProgramNotCallableError(ISourceBounds bounds);

        void AddDoesNotReturnAValue(ISourceBounds bounds);

        /// <summary>
        /// Three overloads take a single target type, a single target type plus the target's name,
        /// or several target types as a sequence.
        /// </summary>
        string AddIncompatibleTypesError(ISourceBounds bounds, string targetType, string sourceType);

        string AddIncompatibleTypesError(ISourceBounds bounds, string targetType, string sourceType, string targetName);

        string AddIncompatibleTypesError(ISourceBounds bounds, IEnumerable<string> targetTypes, string sourceType);

        string AddNotAnIndexableType(ISourceBounds bounds, string type);

        void AddUnknownDataTypeError(ISourceBounds bounds, string typeDenoter);

        void AddInitializerNotConstantError(ISourceBounds bounds);

        void AddDivisionByConstantZeroError(ISourceBounds bounds);

        void AddOperationOverflowsAtValidationTimeError(ISourceBounds bounds);

        void AddDefaultValueError(ISourceBounds bounds, string type);

        void AddCannotBeUsedAsAnAssignmentTargetError(ISourceBounds bounds, string target);

        string AddArrayIndexOutOfRangeError(ISourceBounds bounds, object invalidIndexValue, object leftBoundValue, object rightBoundValue);

        string AddDefaultValueOutOfRangeError(ISourceBounds bounds, object invalidDefaultValue, object leftBoundValue, object rightBoundValue);

        string AddValueNotInSetError(ISourceBounds bounds, object invalidDefaultValue, string set);

        void AddInvalidRangeBaseType(ISourceBounds bounds, string dataTypeName);

        void AddInvalidSetBaseType(ISourceBounds bounds, string dataTypeName);

        void AddInvalidSubtypeError(ISourceBounds bounds, string dataTypeName);

        void AddDuplicateSetElementError(ISourceBounds bounds);

        void AddNoneOrAllSetMembersWithIdentifierError(ISourceBounds bounds);

        void AddNoneWithoutTypeError(ISourceBounds bounds);

        void AddRangeBoundTypeError(ISourceBounds bounds, string leftBoundTypeName, string rightBoundTypeName);

        void AddUnitUsedImplicitlyWarning(ISourceBounds bounds, string unit);

        void AddWrongIndexingType(ISourceBounds bounds, string typeName);

        void AddInvalidRangeBoundsError(ISourceBounds bounds, object leftBoundValue, object rightBoundValue);

        void AddRangeBoundsOfDifferentTypesError(ISourceBounds bounds, object leftBoundType, object rightBoundType);

        /// <summary>
        /// A call with exactly one expected type binds to the string overload below, because C#
        /// prefers a method applicable in its normal form over the expanded params form. A call
        /// with two or more types, e.g. "Int" and "Real", binds here.
        /// </summary>
        void AddWrongTypeError(ISourceBounds bounds, string currentType, params string[] expectedTypes);

        void AddWrongTypeError(ISourceBounds bounds, string currentType, string expectedType);

        string AddOperatorNotApplicableError(ISourceBounds bounds, string operatorLiteral, string leftType, string rightType);

        string AddOperatorNotApplicableError(ISourceBounds bounds, string operatorLiteral, string type);

        void AddAlreadyDeclaredError(ISourceBounds bounds, string name);

        void AddNoSuchParameterError(ISourceBounds bounds, string name, string parameterName);

        void AddNamedArgumentExpectedError(ISourceBounds bounds);

        void AddMultipleUsedParameterError(ISourceBounds bounds, string parameterName);

        string AddNoSuchMachineObjectError(ISourceBounds bounds, string machineObjectName);

        string AddNoSuchMemberError(ISourceBounds bounds, string member);

        string AddAmbiguousMachineObjectError(ISourceBounds bounds, string machineObjectName);

        void AddIncompatibleObjectError(ISourceBounds bounds, string activityName, string objectName);

        void AddTypeIncompatibleWithTypeError(ISourceBounds bounds, string baseType, string subtypeCandidate);

        string AddTypeNotSupportedInProcedureDeclarationError(ISourceBounds bounds, string type);

        void AddNotInSetError(ISourceBounds bounds, string wrongSetElement);

        void AddNoArgumentForMandatoryParameterError(ISourceBounds bounds, string activityName, string parameterName);

        void AddDuplicateNamedArgumentError(ISourceBounds bounds);

        /// <summary>
        /// isActivity tells whether activityOrProcedureName names an activity or a procedure; the
        /// current, minimum and maximum values are passed as object.
        /// </summary>
        void AddArgumentOutOfRangeError(ISourceBounds bounds, bool isActivity, string activityOrProcedureName, string parameterName, object currentValue, object minimumValue, object maximumValue);

        void AddConstantValueExpectedError(ISourceBounds bounds);

        void AddForLoopStepValueZeroError(ISourceBounds bounds);

        /// <summary>
        /// Takes the loop's start, end and step values as ints; a zero step has its own method,
        /// AddForLoopStepValueZeroError.
        /// </summary>
        void AddForLoopNonExecutionWarning(ISourceBounds bounds, int startValue, int endValue, int stepValue);

        void AddActivityContextError(ISourceBounds bounds, string activityName, string message);

        void AddActivityExecutionError(ISourceBounds bounds, string activityName, string message);

        void AddOverlapParameterIsExpression(ISourceBounds bounds, string callName);

        void AddCamelCaseWarning(ISourceBounds bounds, string parameterName);

        void AddPascalCaseWarning(ISourceBounds bounds, string parameterName);

        /// <summary>
        /// Has no source bounds: the issue is built from a caught exception plus a description of
        /// the action under way.
        /// </summary>
        void AddErrorFromException(Exception exceptionToLog, string action);

        /// <summary>
        /// Keyed by client and sample id rather than a script position, matching the ClientId and
        /// SampleId fields of IIssueLoggerEntry.
        /// </summary>
        void AddDuplicateSampleIdError(string clientId, string sampleId, bool withinPassedList);

        void AddUtilityActivityError(ISourceBounds bounds);

        string AddAbsolutePathForToolsNotAllowedError(ISourceBounds bounds);

        void AddSchedulerDeclarationNotSupportedWarning(ISourceBounds bounds, string identifier);

        void AddSchedulerDeclarationAlreadyDefinedWarning(ISourceBounds bounds, string identifier);

        void AddSchedulerLiteralExpressionNotSupportedError(ISourceBounds bounds, string literalExpression);

        /// <summary>
        /// All Invoke-related errors return a string; time and signal values arrive as object, so
        /// the offending argument is passed unconverted.
        /// </summary>
        string AddInvokeInvalidArgumentError(ISourceBounds bounds, string parameterName);

        string AddInvokeInvalidActivityCallError(ISourceBounds bounds, string activityName);

        string AddInvokeInvalidTimeArgumentError(ISourceBounds bounds, object timeValue);

        string AddInvokeInvalidSignalArgumentError(ISourceBounds bounds, object signalValue);

        string AddInvokeActivityNotInvokableError(ISourceBounds bounds, string activityName);

        void AddActivityUnavailableWarning(ISourceBounds bounds, string activityName);

        void AddValidatingNodeWarning(ISourceBounds bounds, string message);

        /// <summary>
        /// Each entry carries client, sample, method and cycle names, an IssueType that separates
        /// errors from warnings, start and end line and column, and the text.
        /// </summary>
        IIssueLoggerEntry[] ToArray();

        /// <summary>
        /// Records a warning anchored at an identifier's bounds, like the other Add methods despite
        /// its place after ToArray.
        /// </summary>
        void AddInvokeInPausableSectionWarning(ISourceBounds identifierBounds);
    }
}
