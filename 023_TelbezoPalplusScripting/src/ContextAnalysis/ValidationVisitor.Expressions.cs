/*
 * Type-checks expression nodes of the script syntax tree and folds constant ones, as part of
 * context validation. Each visitor visits its child nodes first, then reads their data types from
 * _dataTypeRegistry and their values from _dataRegistry, and writes its own node's type and value
 * back, so a parent's checks only work after its children have been visited. Literal visitors turn
 * token text into values. Object literals resolve machine objects and parameters through
 * SystemDataProvider. Binary and unary expressions take their result type from
 * OperationTypeChecker, and a failed node gets the type "Error", which stops binary and unary
 * parents from reporting again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries;
using Telbezo.Palplus.Scripting.Visitors;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Type = Telbezo.Palplus.Scripting.AbstractSyntaxTree.Type;

namespace Telbezo.Palplus.Scripting.ContextAnalysis
{
	/// <summary>
	/// This visitor loads the identification table made by the <see cref="DeclarationVisitor"/>.
	/// It performs the context validation, mainly checks the types of expressions and the non-ambiguity of the formal parameters corresponding to the function calls.
	/// </summary>
	public sealed partial class ValidationVisitor : IVisitor
	{
		#region Visitor methods

		#region Literals

		/// <summary>
		/// Parses with the invariant culture, so a literal such as 1.5 reads the same whatever the
		/// machine's locale is. An OverflowException is reported as an overflow error with the
		/// double range, and the node then gets no value.
		/// </summary>
		public object VisitFloatLiteralExpression(FloatLiteralExpression expression, object argument)
		{
			try
			{
				// The true flag marks the value as coming from constants, which lets enclosing
				// binary or unary expressions fold it through EvaluateExpression.
				expression.SetValueOn(double.Parse(expression.Literal.String, CultureInfo.InvariantCulture), true, _dataRegistry);
			}
			catch (OverflowException)
			{
				_environment.ErrorLogger.AddOverflowError(expression.Bounds, expression.Literal.String, double.MinValue, double.MaxValue);
			}

			return null;
		}

		public object VisitBooleanLiteralExpression(BooleanLiteralExpression expression, object argument)
		{
			try
			{
				// bool.Parse accepts true or false in any letter case. Any other text throws
				// FormatException, which is logged as an internal error, not as a user error with
				// bounds.
				expression.SetValueOn(bool.Parse(expression.Literal.String), true, _dataRegistry);
			}
			catch (FormatException)
			{
				_environment.ErrorLogger.AddInternalError(string.Format(CultureInfo.InvariantCulture, "Boolean literal '{0}' not parsable", expression.Literal));
			}

			return null;
		}

		public object VisitStringLiteralExpression(StringLiteralExpression expression, object argument)
		{
			var preStringValue = expression.Literal.String;
			// Drops the first and last character of the token, which are the enclosing quotes, and
			// turns each escaped quote into a plain quote. For example, the token "a\"b" becomes
			// a"b. Other backslash sequences are kept as they are.
			var stringValue = new StringBuilder(preStringValue).ToString(1, preStringValue.Length - 2).Replace("\\\"", "\"");
			expression.SetValueOn(stringValue, true, _dataRegistry);
			return null;
		}

		public object VisitEnumerationLiteralExpression(EnumerationLiteralExpression expression, object argument)
		{
			string preStringValue = expression.Literal.String;
			// Removes the enclosing delimiters the same way as for strings, but does no
			// unescaping.
			var stringValue = new StringBuilder(preStringValue).ToString(1, preStringValue.Length - 2);
			expression.SetValueOn(stringValue, true, _dataRegistry);
			return null;
		}

		public object VisitQuantityLiteralExpression(QuantityLiteralExpression expression, object argument)
		{
			try
			{
				var value = double.Parse(expression.Literal.String, CultureInfo.InvariantCulture);
				// The parsed number goes through ToSuperSetValue with double as the target before
				// it is paired with the unit text of the PhysicalUnit token.
				var quantity = new Quantity((double)OperationTypeChecker.ToSuperSetValue(typeof(double), value), expression.PhysicalUnit.String);
				expression.SetValueOn(quantity, true, _dataRegistry);
			}
			catch (OverflowException)
			{
				_environment.ErrorLogger.AddOverflowError(expression.Bounds, expression.Literal.String, double.MinValue, double.MaxValue);
			}

			return null;
		}

		public object VisitVectorLiteralExpression(VectorLiteralExpression expression, object argument)
		{
			// The three member literals are visited first, so each of them is parsed before the
			// Vector is built from their values and units.
			expression.Member1LiteralExpression.Visit(this, null);
			expression.Member2LiteralExpression.Visit(this, null);
			expression.Member3LiteralExpression.Visit(this, null);

			var vector = new Vector(expression.Member1Value, expression.Member2Value, expression.Member3Value, expression.Member1Unit, expression.Member2Unit, expression.Member3Unit);
			expression.SetValueOn(vector, true, _dataRegistry);
			// The vector is given its data type here and its value is marked as constant.
			_dataTypeRegistry.SetDataType(expression, "Vector");
			return null;
		}

		/// <summary>
		/// Resolves a dotted path. The first identifier is looked up by name across the whole
		/// system, and each following identifier is looked up among the children of the object
		/// resolved before it. When no such child exists, the identifier is tried as a parameter of
		/// that object instead. The node's value is a reference to the running object, or null once
		/// a parameter is reached, and it is never marked as constant.
		/// </summary>
		public object VisitObjectLiteralExpression(ObjectLiteralExpression expression, object argument)
		{
			// None
			if (expression.IsNone)
			{
				_dataTypeRegistry.SetDataType(expression, "None");
				return null;
			}

			// GetUniqueObject has already logged why the lookup failed, so only the type is set
			// here.
			var mod = GetUniqueObject(expression.Literal[0]);
			if (mod == null)
			{
				_dataTypeRegistry.SetDataType(expression, "Error");
				return null;
			}

			// The value of the expression is a reference of the running object on the PC
			expression.SetValueOn(mod.GetReference(), false, _dataRegistry);

			var type = Type.GetScriptObjectTypeDenoter(mod.MachineObjectDescription.Name); // "Arm,LiquidHandler.Robot6" for example
			_dataTypeRegistry.SetDataType(expression, type);

			// access to the children
			foreach (var identifier in expression.Literal.Skip(1))
			{
				var child = GetUniqueObject(mod, identifier);
				// maybe the child of the mod is not a machine object but a parameter
				if (child == null)
				{
					var parameter = GetParameterDescription(mod, identifier);
					// Stored under this expression's Id even when the lookup fails, so the
					// registry holds null in that case; a later parameter in the same path
					// overwrites it.
					_parameterDescriptionsRegistry.ObjectParameterDescriptions[expression.Id] = parameter;
					if (parameter == null)
					{
						// The no-such-object error is only logged when mod has children; otherwise
						// the expression just becomes "Error".
						if (mod.Children.Any())
							_environment.ErrorLogger.AddNoSuchMachineObjectError(identifier.Bounds, UnescapeIdentifier(identifier));
						_dataTypeRegistry.SetDataType(expression, "Error");
						return null;
					}
					// the reference is no more useful
					expression.SetValueOn(null, false, _dataRegistry);
					// The type is the parameterType
					_dataTypeRegistry.SetDataType(expression, Type.ToDataType(parameter));
					// mod is not advanced after a parameter, so any following identifier is
					// resolved against the same object again.
					continue;
				}

				expression.SetValueOn(child.GetReference(), false, _dataRegistry);
				_dataTypeRegistry.SetDataType(expression, Type.GetScriptObjectTypeDenoter(child.MachineObjectDescription.Name));

				// switch to the next object to focus to
				mod = child;
			}
			// tools don't need path
			if (mod.MachineObjectDescription.Capabilities.Contains("ITool") && expression.Literal.Count > 1)
			{
				_environment.ErrorLogger.AddAbsolutePathForToolsNotAllowedError(expression.Bounds);
			}

			return null;
		}

		/// <summary>
		/// Resolves the first path element by name over the whole system. An ambiguous name
		/// (PalAmbiguousResourceException) and a missing name are each logged with the identifier's
		/// bounds, and both return null.
		/// </summary>
		private IMachineObjectData GetUniqueObject(Identifier identifier)
		{
			var unescaped = UnescapeIdentifier(identifier);
			IMachineObjectData device;
			try
			{
				device = SystemDataProvider.GetMachineObjectByName(unescaped);
			}
			catch (PalAmbiguousResourceException)
			{
				_environment.ErrorLogger.AddAmbiguousMachineObjectError(identifier.Bounds, unescaped);
				return null;
			}
			if (device == null)
			{
				_environment.ErrorLogger.AddNoSuchMachineObjectError(identifier.Bounds, unescaped);
				return null;
			}
			return device;
		}

		/// <summary>
		/// Matches parameter names exactly, so the comparison is case-sensitive, and returns the
		/// first match or null.
		/// </summary>
		private static IParameterDescription GetParameterDescription(IMachineObjectData mod, Identifier identifier)
		{
			var moName = UnescapeIdentifier(identifier);
			return mod.MachineObjectDescription.ParameterDescriptions.FirstOrDefault(p => p.Name == moName);
		}

		/// <summary>
		/// Only children that are object references with exactly the unescaped name count as
		/// candidates. A single candidate is resolved through GetMachineObject, and two or more are
		/// reported as ambiguous.
		/// </summary>
		private IMachineObjectData GetUniqueObject(IMachineObjectData mod, Identifier identifier)
		{
			var moName = UnescapeIdentifier(identifier);
			var candidates = mod.Children.Where(p => p.IsObjectReference && p.ObjectName == moName).ToList();
			switch (candidates.Count)
			{
				case 0:
					// A missing child is not reported here. Null is returned, and the caller then
					// looks for a parameter of that name.
					return null;
				case 1:
					return SystemDataProvider.GetMachineObject(candidates.FirstOrDefault());
				default:
					_environment.ErrorLogger.AddAmbiguousMachineObjectError(identifier.Bounds, moName);
					return null;
			}
		}

		/// <summary>
		/// Turns each EscapedSpaceCharacter back into a space, then trims single quotes from both
		/// ends. For example, 'my device' becomes my device.
		/// </summary>
		private static string UnescapeIdentifier(Identifier identifier)
		{
			return identifier.String.Replace(EscapedSpaceCharacter, " ").Trim('\'');
		}

		#endregion

		#region Operator Expressions

		/// <summary>
		/// Both operands are visited first so their types are in the registry. An identifier
		/// operand that names a TypeDeclaration is treated as "DataType", which is what the Is
		/// operation expects on its right side. An enumeration compared with an identifier bound to
		/// a formal parameter can take its type from that parameter's optional set. If the result
		/// type is not "Error" and both operand values are known, the expression is evaluated.
		/// </summary>
		public object VisitBinaryExpression(BinaryExpression expression, object argument)
		{
			expression.LeftOperand.Visit(this, null);
			expression.RightOperand.Visit(this, null);

			var leftOperandType = _dataTypeRegistry.GetDataType(expression.LeftOperand);
			var rightOperandType = _dataTypeRegistry.GetDataType(expression.RightOperand);

			if (leftOperandType == "Error" || rightOperandType == "Error")
			{
				_dataTypeRegistry.SetDataType(expression, "Error"); // to avoid cascading errors
				return null;
			}

			// The declarations are only used below when the matching operand is an
			// IdentifierExpression.
			var leftOperandDeclaration = _identificationTable.Retrieve((expression.LeftOperand as IdentifierExpression)?.Literal.Token.String);
			var rightOperandDeclaration = _identificationTable.Retrieve((expression.RightOperand as IdentifierExpression)?.Literal.Token.String);

			var rightOperandType2 = expression.RightOperand is IdentifierExpression && rightOperandDeclaration is TypeDeclaration ? "DataType" : rightOperandType;
			var leftOperandType2 = expression.LeftOperand is IdentifierExpression && leftOperandDeclaration is TypeDeclaration ? "DataType" : leftOperandType;

			if (expression.LeftOperand is IdentifierExpression && rightOperandType == "Enumeration")
			{
				rightOperandType2 = GetExpressionDataType(expression.RightOperand, leftOperandDeclaration, rightOperandType2);
			}
			if (expression.RightOperand is IdentifierExpression && leftOperandType == "Enumeration")
			{
				leftOperandType2 = GetExpressionDataType(expression.LeftOperand, rightOperandDeclaration, leftOperandType2);
			}

			// Passes the adjusted types, not the raw registry types, so "DataType" and the
			// resolved enumeration types take part in the check.
			var type = OperationTypeChecker.GetExpectedResultType(expression.Operation, leftOperandType2, rightOperandType2, SystemDataProvider);

			_dataTypeRegistry.SetDataType(expression, type);
			if (_dataTypeRegistry.GetDataType(expression) == "Error")
			{
				if (expression.Operation == Operation.Is)
				{
					// For Is, a type on the left is reported as expression expected, and a right
					// side that is not a type is reported as type expected. Both errors can be
					// logged for the same expression.
					if (leftOperandType2 == "DataType")
						_environment.ErrorLogger.AddExpressionExpectedError(expression.Bounds);
					if (rightOperandType2 != "DataType")
						_environment.ErrorLogger.AddTypeExpectedError(expression.Bounds);
				}
				else
				{
					// The message uses the left operand's registered type but the adjusted type of
					// the right operand.
					_environment.ErrorLogger.AddOperatorNotApplicableError(expression.Bounds, expression.OperatorLiteral, _dataTypeRegistry.GetDataType(expression.LeftOperand), rightOperandType2);
				}
				return null;
			}

			// Only reached for well-typed expressions, after the error return above.
			_globalVariablesCoordinator.Copy(expression.LeftOperand, expression);
			_globalVariablesCoordinator.Copy(expression.RightOperand, expression);

			// Folding needs both the node's constant flag and non-null values for both operands. A
			// literal whose parse failed has no value, so it blocks folding.
			if(expression.IsConstantValue && expression.LeftOperand.ValueFrom(_dataRegistry) != null && expression.RightOperand.ValueFrom(_dataRegistry) != null)
				EvaluateExpression(expression);

			return null;
		}

		/// <summary>
		/// Applies only when the other operand is a formal parameter declared with an optional set.
		/// It returns the data type of the set element whose name equals this operand's string
		/// value; if there is no such parameter or no such element, the given default is returned
		/// unchanged.
		/// </summary>
		private string GetExpressionDataType(Expression operandExpression, Declaration otherOperandDeclaration, string defaultExpressionDataType)
		{
			var parameterDeclaration = otherOperandDeclaration as FormalParameterDeclaration;
			if (parameterDeclaration?.OptionalSet == null)
				return defaultExpressionDataType;

			var associatedElement = parameterDeclaration.OptionalSet.Elements.List.FirstOrDefault(
				s =>
					(string)s.OptionalName.ValueFrom(_dataRegistry) == (string)operandExpression.ValueFrom(_dataRegistry));
			if(associatedElement == null)
				return defaultExpressionDataType;
			return _dataTypeRegistry.GetDataType(associatedElement.Expression);
		}

		/// <summary>
		/// Follows the same order as the binary case: visit the operand, stop on "Error" without a
		/// new message, check the operator, then fold only when the operand value is known.
		/// </summary>
		public object VisitUnaryExpression(UnaryExpression expression, object argument)
		{
			expression.Operand.Visit(this, null);
			var operandType = _dataTypeRegistry.GetDataType(expression.Operand);

			if (operandType == "Error")
			{
				_dataTypeRegistry.SetDataType(expression, "Error"); // to avoid cascading errors
				return null;
			}

			var type = OperationTypeChecker.GetExpectedResultType(expression.Operation, operandType);

			_dataTypeRegistry.SetDataType(expression, type);
			if (_dataTypeRegistry.GetDataType(expression) == "Error")
			{
				_environment.ErrorLogger.AddOperatorNotApplicableError(expression.Bounds, expression.OperatorLiteral, operandType);
				return null;
			}

			_globalVariablesCoordinator.Copy(expression.Operand, expression);

			if (expression.IsConstantValue && expression.Operand.ValueFrom(_dataRegistry) != null)
				EvaluateExpression(expression);

			return null;
		}

		/// <summary>
		/// Copies both the type and the whole value container, including its constant flag, from
		/// the inner expression, so folding carries on through this node.
		/// </summary>
		public object VisitPrimaryExpression(PrimaryExpression expression, object argument)
		{
			expression.Expression.Visit(this, null);
			_dataTypeRegistry.SetDataType(expression, _dataTypeRegistry.GetDataType(expression.Expression));
			var container = _dataRegistry.RetrieveNodeValueContainer(expression.Expression);
			expression.SetValueOn(container.Value, container.DerivesFromConstantValues, _dataRegistry);
			return null;
		}

		#endregion

		#region Variable Expressions

		/// <summary>
		/// These visitors check nothing and set no type or value.
		/// </summary>
		public object VisitVariableExpression(VariableExpression expression, object argument)
		{
			return null;
		}

		/// <summary>
		/// The index must be an Integer. When its value is already known, it is kept for the range
		/// check at the end. The indexed part must be an object literal or an identifier declared
		/// with an object type. That object type must have one of three indexable capabilities, and
		/// the element type then becomes "Vial".
		/// </summary>
		public object VisitArrayElementExpression(ArrayElementExpression expression, object argument)
		{
			expression.IndexExpression.Visit(this, null);

			int? index = null;
			var indexExpressionType = _dataTypeRegistry.GetDataType(expression.IndexExpression);
			if (indexExpressionType == "Integer")
			{
				var value = expression.IndexExpression.ValueFrom(_dataRegistry);
				if (value != null)
					index = (int)value;
			}
			else if (indexExpressionType != "Error")
				_environment.ErrorLogger.AddIncompatibleTypesError(expression.IndexExpression.Bounds, "Integer", indexExpressionType);

			// The array part is visited after the index, so an index type error is logged before
			// any errors from the array part.
			expression.Array.Visit(this, null);

			MachineObjectReference arrayReference = null;
			if (expression.Array is ObjectLiteralExpression)
			{
				var objectLiteralExpression = (ObjectLiteralExpression)expression.Array;

				arrayReference = (MachineObjectReference)objectLiteralExpression.ValueFrom(_dataRegistry);
				_dataTypeRegistry.SetDataType(expression, _dataTypeRegistry.GetDataType(objectLiteralExpression));
			}
			else if (expression.Array is Identifier)
			{
				var identifier = (Identifier)expression.Array;
				var declaration = _identificationTable.Retrieve(identifier.Token.String);
				// The declaration is recorded under this expression's Id even when it is null.
				_dataRegistry.Declarations[expression.Id] = declaration;

				if (declaration != null)
				{
					var type = _dataTypeRegistry.GetDataType(declaration.TypeDenoter);
					if (Type.IsObjectType(type, SystemDataProvider))
					{
						arrayReference = (MachineObjectReference)declaration.ValueFrom(_dataRegistry);
						_dataTypeRegistry.SetDataType(expression, type);
					}
					else
					{
						_dataTypeRegistry.SetDataType(expression, "Error");
						_environment.ErrorLogger.AddWrongIndexingType(expression.Array.Bounds, type);
					}
				}
				else
				{
					_dataTypeRegistry.SetDataType(expression, "Error");
					_environment.ErrorLogger.AddCannotResolveSymbolError(identifier.Bounds, identifier.Token.String);
				}
			}
			else
			{
				_environment.ErrorLogger.AddWrongIndexingType(expression.Array.Bounds, _dataTypeRegistry.GetDataType(expression));
				_dataTypeRegistry.SetDataType(expression, "Error");
				return null;
			}

			var expressionDataType = _dataTypeRegistry.GetDataType(expression);
			// no need to persue further, an error was made
			if (expressionDataType == "Error" || !Type.IsObjectType(expressionDataType, SystemDataProvider))
				return null;

			// The object type's reference is either a capability reference or a machine-object
			// description reference. Both branches below test the same three capabilities, each
			// through its own description API.
			var referenceOfExpression = Type.ToDotNetType(expressionDataType, SystemDataProvider).GetReference();

			//Capabilities has their script equivalent in Object, but not the inverse.
			if (referenceOfExpression.IsCapabilityReference)
			{
				ICapabilityDescriptionData capability = _environment.SystemDataProvider.GetCapabilityDescription(referenceOfExpression.CapabilityName);
				if (capability.Implements("IIndexableComposite") ||
					capability.Implements("IVolatileVialFactory") ||
					capability.Implements("IVolatileObjectFactory"))
				{
					_dataTypeRegistry.SetDataType(expression, "Vial");
				}
				else
				{
					_environment.ErrorLogger.AddNotAnIndexableType(expression.Bounds, expressionDataType);
					_dataTypeRegistry.SetDataType(expression, "Error");
					return null;
				}
			}
			else
			{
				IMachineObjectDescriptionData mod = _environment.SystemDataProvider.GetMachineObjectDescription(referenceOfExpression.DescriptionName);
				if (mod.HasCapability("IIndexableComposite") ||
					mod.HasCapability("IVolatileVialFactory") ||
					mod.HasCapability("IVolatileObjectFactory"))
				{
					_dataTypeRegistry.SetDataType(expression, "Vial");
				}
				else
				{
					_environment.ErrorLogger.AddNotAnIndexableType(expression.Bounds, expressionDataType);
					_dataTypeRegistry.SetDataType(expression, "Error");
					return null;
				}
			}

			// Checked only when both the constant index and the array reference are known. For
			// example, 0 or 10001 is reported, while 5 passes.
			if (index != null && arrayReference != null && (index < 1 || index > 10000))
				_environment.ErrorLogger.AddArrayIndexOutOfRangeError(expression.Bounds, index.ToString(), 1, 10000);

			return null;
		}

		/// <summary>
		/// Visiting the call first classifies it in _callDataRegistry as an activity, a built-in or
		/// a procedure call. An activity with exactly one output parameter, or a procedure with a
		/// return type, is marked as a Function call and takes that type. A call of any other kind
		/// leaves this expression with no type set.
		/// </summary>
		public object VisitFunctionCall(FunctionCallExpression expression, object argument)
		{
			var call = expression.Call;
			call.Visit(this, null);

			if (_callDataRegistry.IsCallOfType(call, CallType.Activity))
			{
				// The activity description is only looked up after the call has been visited,
				// which is when the number of output parameters becomes known.
				var activityDescription = _callDataRegistry.ActivityDescriptions[call.Id];
				// the number of output Param is known now
				var nbOutputParameters = activityDescription.OutputParameterDescriptions.Count();
				switch (nbOutputParameters)
				{
					case 0: // an Error occured
						_dataTypeRegistry.SetDataType(expression, "Error");
						_environment.ErrorLogger.AddDoesNotReturnAValue(call.Bounds);
						break;
					case 1:// one output param : It's a FunctionCall
						_callDataRegistry.EnhanceCallType(call, CallType.Function);
						var theOnlyOutputParamDescription = activityDescription.OutputParameterDescriptions.First();
						// A double output with a unit gets the quantity type for that unit symbol.
						// Any other output, including a double without a unit, is mapped from its
						// CLR type by ToDataType.
						var dataType = theOnlyOutputParamDescription.HasUnit && theOnlyOutputParamDescription.ValueType == typeof(double)
							? Type.GetQuantityDataType(theOnlyOutputParamDescription.Unit.UnitSymbol)
							: Type.ToDataType(theOnlyOutputParamDescription.ValueType);
						_dataTypeRegistry.SetDataType(expression, dataType);
						if (_dataTypeRegistry.GetDataType(expression) == "Error")
							_environment.ErrorLogger.AddNotImplementedError(call.Bounds, theOnlyOutputParamDescription.HasUnit ? theOnlyOutputParamDescription.Unit.UnitSymbol : theOnlyOutputParamDescription.ValueType.ToString());
						break;
					default: // Incoherence : too much output params for a function call
						_dataTypeRegistry.SetDataType(expression, "Error");
						_environment.ErrorLogger.AddNotImplementedError(call.Bounds, "Too many return values");
						break;
				}
				return null;
			}

			if (_callDataRegistry.IsCallOfType(call, CallType.BuiltIn))
			{
				// For built-ins, the value and the type come from _returnValueRegistry, which is
				// filled while the call is visited; the value is not marked as constant.
				expression.SetValueOn(_returnValueRegistry.GetReturnValue(call), false, _dataRegistry);
				_dataTypeRegistry.SetDataType(expression, _returnValueRegistry.GetReturnDataType(call));
				return null;
			}

			if (_callDataRegistry.IsCallOfType(call, CallType.Procedure))
			{
				var procedure = _callDataRegistry.ProcedureDeclarations[call.Id];
				if (procedure.Heading.FormalParameterSection.OptionalReturnType == null)
				{
					_dataTypeRegistry.SetDataType(expression, "Error");
					_environment.ErrorLogger.AddDoesNotReturnAValue(call.Bounds);
					return null;
				}

				_callDataRegistry.EnhanceCallType(call, CallType.Function);
				// The type is read from the registry entry of the return type's denoter, so that
				// denoter must already have been visited.
				var type = _dataTypeRegistry.GetDataType(procedure.Heading.FormalParameterSection.OptionalReturnType);

				_dataTypeRegistry.SetDataType(expression, type);
				return null;
			}
			return null;
		}

		/// <summary>
		/// A missing literal means None. Only the first identifier of the literal selects the
		/// directive. The type is the short CLR name of the directive's value type; for example, a
		/// bool value type gives "Boolean".
		/// </summary>
		public object VisitSchedulerDirectiveLiteralExpression(SchedulerDirectiveLiteralExpression expression, object argument)
		{
			if (expression.Literal == null)
			{
				_dataTypeRegistry.SetDataType(expression, "None");
				return null;
			}

			var identifier = expression.Literal[0].String;
			ISchedulerDirective schedulerDecl;

			if (!SchedulerDeclarations.SupportedSchedulerDirectives.TryGetValue(identifier, out schedulerDecl))
			{
				_dataTypeRegistry.SetDataType(expression, "Error");
				_environment.ErrorLogger.AddSchedulerLiteralExpressionNotSupportedError(expression.Bounds, identifier);
				return null;
			}

			_dataTypeRegistry.SetDataType(expression, schedulerDecl.ValueType.Name);
			// The directive's default value is set first and is replaced below when the
			// environment declares a value for the same name. Neither value is marked as constant.
			expression.SetValueOn(schedulerDecl.DefaultValue, false, _dataRegistry);

			ISchedulerDeclaration schedulerDeclaration;
			if (_environment.SchedulerDeclarations.TryGet(identifier, out schedulerDeclaration))
			{
				expression.SetValueOn(schedulerDeclaration.Value, false, _dataRegistry);
			}
			return null;
		}
		#endregion

		public object VisitIdentifier(Identifier literal, object argument)
		{
			return null;
		}

		public object VisitEnumerationLiteral(EnumerationLiteral literal, object argument)
		{
			return null;
		}

		public object VisitPhysicalUnit(PhysicalUnit literal, object argument)
		{
			return null;
		}

		public object VisitTypeDenoter(TypeDenoter type, object argument)
		{
			// Only the first token of the denoter list is mapped to a data type.
			var dataType = Type.ToDataType(type.Denoter.List[0].Token.String, SystemDataProvider);
			_dataTypeRegistry.SetDataType(type, dataType);

			if (dataType == "Error")
				_environment.ErrorLogger.AddUnknownDataTypeError(type.Bounds, type.String);
			return null;
		}
		#endregion
	}
}
