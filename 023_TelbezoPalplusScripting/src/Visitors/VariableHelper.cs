/*
 * Turns script declarations (variables, formal parameters and module entry parameters) into typed
 * parameter descriptions and registers them with the validation environment and the
 * declaration-to-description registry. Each public method asks the data type registry for the
 * declaration's type name, maps it to a .NET value type (int, double, bool, string, Vector or
 * MachineObjectReference) and calls a matching private builder. The builders fill a
 * ScriptParameterFactory from the declaration's name, current scope, unit, range, set and
 * initializer. Unsupported or unknown types are reported to the environment's error logger and are
 * not added to the environment. Qualified names come from the identification table's current
 * scope, so callers must invoke these methods while the table is positioned in the declaration's
 * scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.ContextAnalysis;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting.Visitors
{
    public class VariableHelper
    {
        /// <summary>
        /// Supplies the current scope name that GetQualifiedName prefixes to declaration names.
        /// </summary>
        private readonly IdentificationTable _table;
        /// <summary>
        /// Source of evaluated node values, range values and qualified names for declarations and
        /// initializers.
        /// </summary>
        private readonly ICommonNodeDataRegistry _dataRegistry;
        /// <summary>
        /// Maps declarations and expressions to type names such as "Integer", "Float" or a quantity
        /// or object type name, which drive every type dispatch here.
        /// </summary>
        private readonly IDataTypeRegistry _dataTypeRegistry;
        /// <summary>
        /// Declaration-to-description map; written after descriptions are built and read by
        /// CreateFormalParameterDescription to reuse earlier enumeration values.
        /// </summary>
        private readonly IParameterDescriptionsRegistry _parameterDescriptionsRegistry;
        /// <summary>
        /// Receives finished descriptions and module entry procedures, provides the error logger
        /// and the system data provider used to resolve object types.
        /// </summary>
        private readonly IValidationEnvironment _environment;

        /// <summary>
        /// Every dependency is required; a null argument throws ArgumentNullException before any
        /// field is assigned, so a constructed instance never holds a null dependency.
        /// </summary>
        public VariableHelper(IValidationEnvironment environment, IdentificationTable table, ICommonNodeDataRegistry dataRegistry, IDataTypeRegistry dataTypeRegistry, IParameterDescriptionsRegistry parameterDescriptionsRegistry)
        {
            if (environment == null) { throw new ArgumentNullException("environment"); }
            if (table == null) { throw new ArgumentNullException("table"); }
            if (dataRegistry == null) { throw new ArgumentNullException("dataRegistry"); }
            if (dataTypeRegistry == null) { throw new ArgumentNullException("dataTypeRegistry"); }
            if (parameterDescriptionsRegistry == null) { throw new ArgumentNullException("parameterDescriptionsRegistry"); }
            _table = table;
            _dataRegistry = dataRegistry;
            _dataTypeRegistry = dataTypeRegistry;
            _parameterDescriptionsRegistry = parameterDescriptionsRegistry;
            _environment = environment;
        }

        /// <summary>
        /// Read from the environment on each access, so object type checks always use the
        /// environment's current provider.
        /// </summary>
        private SchedulerInterface.Interface.IStaticSystemDataProvider SystemDataProvider
        {
            get { return _environment.SystemDataProvider; }
        }

        /// <summary>
        /// The scope is read from the table rather than from the declaration, so the result depends
        /// on the table's position at call time. Example: scope "Main.Loop" and name "x" give
        /// "Main.Loop.x"; an empty scope gives just "x" with no leading dot.
        /// </summary>
        public string GetQualifiedName(StorageLocationDeclaration declaration)
        {
            string scope = _table.GetQualifiedScopeName();
            StringBuilder name = new StringBuilder();
            if (scope.Length > 0)
            {
                name.Append(scope);
                name.Append('.');
            }
            name.Append(declaration.Name.Token.String);
            return name.ToString();
        }

        /// <summary>
        /// Registers one module entry procedure per formal parameter, using unqualified names
        /// (withQualifiedName false). Sets are stored as int, quantities as double and object types
        /// as machine object references. An unsupported type logs a not-implemented error at the
        /// shared typeDenoterBounds and the loop continues with the next parameter.
        /// </summary>
        public void AddModuleEntryProceduresFor(List<FormalParameterDeclaration> formalParameters, SourceBounds typeDenoterBounds)
        {
            foreach (FormalParameterDeclaration formalParameterDeclaration in formalParameters)
            {
                var dataType = _dataTypeRegistry.GetDataType(formalParameterDeclaration);
                if (dataType == "Integer")
                {
                    var argument = CreateFormalParameterDescription<int>(formalParameterDeclaration, false);
                    _environment.AddModuleEntryProcedure(argument);
                }
                else if (dataType == "Float")
                {
                    var argument = CreateFormalParameterDescription<double>(formalParameterDeclaration, false);
                    _environment.AddModuleEntryProcedure(argument);
                }
                else if (dataType == "Boolean")
                {
                    var argument = CreateFormalParameterDescription<bool>(formalParameterDeclaration, false);
                    _environment.AddModuleEntryProcedure(argument);
                }
                else if (dataType == "String")
                {
                    var argument = CreateFormalParameterDescription<string>(formalParameterDeclaration, false);
                    _environment.AddModuleEntryProcedure(argument);
                }
                else if (dataType == "Set")
                {
                    var argument = CreateFormalParameterDescription<int>(formalParameterDeclaration, false);
                    _environment.AddModuleEntryProcedure(argument);
                }
                else if (Scripting.AbstractSyntaxTree.Type.IsQuantityType(dataType))
                {
                    var argument = CreateFormalParameterDescription<double>(formalParameterDeclaration, false);
                    _environment.AddModuleEntryProcedure(argument);
                }
                else if (Scripting.AbstractSyntaxTree.Type.IsVectorType(dataType))
                {
                    var argument = CreateFormalParameterDescription<Vector>(formalParameterDeclaration, false);
                    _environment.AddModuleEntryProcedure(argument);
                }
                else if (Scripting.AbstractSyntaxTree.Type.IsObjectType(dataType, SystemDataProvider))
                {
                    var argument = CreateMachineObjectParameterDescription(formalParameterDeclaration, false);
                    _environment.AddModuleEntryProcedure(argument);
                }
                else
                {
                    _environment.ErrorLogger.AddNotImplementedError(typeDenoterBounds, "Type not supported");
                }
            }
        }

        /// <summary>
        /// Builds the description for a script variable and adds it to the environment. Plain value
        /// types flow into parameterDescription and are registered at the end; object types are
        /// built and added inside their own branch, so parameterDescription stays null for them.
        /// "Set" has no branch here and falls through to the final not-implemented error that
        /// carries the type name.
        /// </summary>
        public void CreateVariableInEnvironment(VariableDeclaration declaration)
        {
            string dataType = _dataTypeRegistry.GetDataType(declaration);
            IScriptParameterDescription parameterDescription = null;
            if (dataType == "Integer")
            {
                parameterDescription = CreateVariableDescription<int>(declaration);
            }
            else if (dataType == "Float")
            {
                parameterDescription = CreateVariableDescription<double>(declaration);
            }
            else if (dataType == "Boolean")
            {
                parameterDescription = CreateVariableDescription<bool>(declaration);
            }
            else if (dataType == "String")
            {
                parameterDescription = CreateVariableDescription<string>(declaration);
            }
            else if (Scripting.AbstractSyntaxTree.Type.IsQuantityType(dataType))
            {
                parameterDescription = CreateVariableDescription<double>(declaration);
            }
            else if (Scripting.AbstractSyntaxTree.Type.IsVectorType(dataType))
            {
                parameterDescription = CreateVariableDescription<Vector>(declaration);
            }
            else if (dataType == "Error")
            {
                _environment.ErrorLogger.AddUnknownDataTypeError(declaration.TypeDenoter.Bounds, declaration.TypeDenoter.String);
            }
            else if (Scripting.AbstractSyntaxTree.Type.IsObjectType(dataType, SystemDataProvider))
            {
                // Only a single-token type denoter is resolved; a dotted, multi-token type is
                // reported as not implemented under "Qualified type".
                if (declaration.TypeDenoter.Denoter.List.Count == 1)
                {
                    var typeDescription = Scripting.AbstractSyntaxTree.Type.ToDotNetType(declaration.TypeDenoter.Denoter.List[0].Token.String, SystemDataProvider);
                    // A capability and a machine object description each yield a reference that
                    // becomes the sole non-null option of the variable's enumeration; any other
                    // resolved description is reported as an unknown data type.
                    if (typeDescription is CapabilityDescriptionData)
                    {
                        MachineObjectReference moRef = ((CapabilityDescriptionData)typeDescription).GetReference();
                        IScriptParameterDescription parameterDescriptionCapability = CreateVariableDescription(declaration, moRef);
                        if (parameterDescriptionCapability != null)
                        {
                            _environment.AddOrUpdateVariableDescription(parameterDescriptionCapability);
                        }
                    }
                    else if (typeDescription is MachineObjectDescriptionData)
                    {
                        MachineObjectReference moRef = ((MachineObjectDescriptionData)typeDescription).GetReference();
                        IScriptParameterDescription parameterDescriptionMO = CreateVariableDescription(declaration, moRef);
                        if (parameterDescriptionMO != null)
                        {
                            _environment.AddOrUpdateVariableDescription(parameterDescriptionMO);
                        }
                    }
                    else
                    {
                        _environment.ErrorLogger.AddUnknownDataTypeError(declaration.TypeDenoter.Bounds, declaration.TypeDenoter.String);
                    }
                }
                else
                {
                    _environment.ErrorLogger.AddNotImplementedError(declaration.TypeDenoter.Bounds, "Qualified type");
                }
            }
            else
            {
                _environment.ErrorLogger.AddNotImplementedError(declaration.TypeDenoter.Bounds, dataType);
            }
            // Null here means either an error was logged or an object-type branch above already
            // handled the environment update.
            if (parameterDescription != null)
            {
                _environment.AddOrUpdateVariableDescription(parameterDescription);
                _parameterDescriptionsRegistry.SetParameterDescription(declaration, parameterDescription);
            }
        }

        /// <summary>
        /// Same type mapping as module entry parameters but with qualified names (withQualifiedName
        /// true), and each built description is added to or updated in the environment.
        /// </summary>
        public void CreateFormalParameterInEnvironment(FormalParameterDeclaration declaration)
        {
            string dataType = _dataTypeRegistry.GetDataType(declaration);
            IScriptParameterDescription parameterDescription = null;
            if (dataType == "Integer" || dataType == "Set")
            {
                parameterDescription = this.CreateFormalParameterDescription<int>(declaration, true);
                if (parameterDescription != null)
                {
                    _environment.AddOrUpdateVariableDescription(parameterDescription);
                }
            }
            else if (dataType == "Float")
            {
                parameterDescription = this.CreateFormalParameterDescription<double>(declaration, true);
                if (parameterDescription != null)
                {
                    _environment.AddOrUpdateVariableDescription(parameterDescription);
                }
            }
            else if (dataType == "Boolean")
            {
                parameterDescription = this.CreateFormalParameterDescription<bool>(declaration, true);
                if (parameterDescription != null)
                {
                    _environment.AddOrUpdateVariableDescription(parameterDescription);
                }
            }
            else if (dataType == "String")
            {
                parameterDescription = this.CreateFormalParameterDescription<string>(declaration, true);
                if (parameterDescription != null)
                {
                    _environment.AddOrUpdateVariableDescription(parameterDescription);
                }
            }
            else if (Scripting.AbstractSyntaxTree.Type.IsQuantityType(dataType))
            {
                parameterDescription = this.CreateFormalParameterDescription<double>(declaration, true);
                if (parameterDescription != null)
                {
                    _environment.AddOrUpdateVariableDescription(parameterDescription);
                }
            }
            else if (Scripting.AbstractSyntaxTree.Type.IsVectorType(dataType))
            {
                parameterDescription = this.CreateFormalParameterDescription<Vector>(declaration, true);
                if (parameterDescription != null)
                {
                    _environment.AddOrUpdateVariableDescription(parameterDescription);
                }
            }
            else if (Scripting.AbstractSyntaxTree.Type.IsObjectType(dataType, SystemDataProvider))
            {
                parameterDescription = this.CreateMachineObjectParameterDescription(declaration, true);
                if (parameterDescription != null)
                {
                    _environment.AddOrUpdateVariableDescription(parameterDescription);
                }
            }
            else
            {
                // Unsupported types leave parameterDescription null, and that null is still
                // written to the registry below.
                _environment.ErrorLogger.AddNotImplementedError(declaration.TypeDenoter.Bounds, "Type not supported");
            }
            // Runs after every branch, so the registry always gets an entry for the declaration,
            // the description or null.
            _parameterDescriptionsRegistry.SetParameterDescription(declaration, parameterDescription);
        }

        /// <summary>
        /// Builds a variable description of value type T with no range, set or default. For
        /// quantity types the unit family is the type name itself and the unit is that type's SI
        /// unit; for other types the family is empty and the unit null. The result is also
        /// registered against the declaration before being returned.
        /// </summary>
        private IScriptParameterDescription<T> CreateVariableDescription<T>(StorageLocationDeclaration declaration)
            where T : IComparable<T>, IEquatable<T>
        {
            string qualifiedName = GetQualifiedName(declaration);
            string dataType = _dataTypeRegistry.GetDataType(declaration);
            ScriptParameterFactory<T> parameterFactory = new ScriptParameterFactory<T>
            {
                DisplayName = declaration.Name.Token.String,
                Contract = declaration.Name.Token.String,
                BaseType = dataType,
                QualifiedName = qualifiedName,
                UnitFamily = (Scripting.AbstractSyntaxTree.Type.IsQuantityType(dataType)) ? dataType : string.Empty,
                Unit = (Scripting.AbstractSyntaxTree.Type.IsQuantityType(dataType)) ? Scripting.AbstractSyntaxTree.Type.GetSiUnit(dataType) : null
            };
            IScriptParameterDescription<T> parameter = parameterFactory.Create(qualifiedName);
            _parameterDescriptionsRegistry.SetParameterDescription(declaration, parameter);
            return parameter;
        }

        /// <summary>
        /// Builds a machine object description whose enumeration always starts with a null "none"
        /// option. If the parameter has an object type and a set, each type element in the set adds
        /// one reference; otherwise the single resolved type contributes its reference. The factory
        /// starts with the Constant attribute.
        /// </summary>
        private IScriptParameterDescription<MachineObjectReference> CreateMachineObjectParameterDescription(FormalParameterDeclaration declaration, bool withQualifiedName)
        {
            // Module entry procedures pass false and get the bare name; environment parameters
            // pass true and get the scope-qualified name.
            string name = withQualifiedName ? GetQualifiedName(declaration) : declaration.Name.Token.String;

            ScriptMachineObjectParameterFactory parameterFactory = new ScriptMachineObjectParameterFactory(_dataTypeRegistry.GetDataType(declaration), ParameterAttributes.Constant);
            if (declaration.TypeDenoter.Denoter.List.Count == 1)
            {
                // Both an object-typed first token and a present set are needed to take the set
                // path; an object type without a set falls to the else branch and yields a single
                // reference.
                if (Scripting.AbstractSyntaxTree.Type.IsObjectType(declaration.TypeDenoter.Denoter.List[0].Token.String, SystemDataProvider) && declaration.OptionalSet != null)
                {
                    List<MachineObjectReference> objectReferences = new List<MachineObjectReference>();
                    foreach (SetElement setElement in declaration.OptionalSet.Elements.List)
                    {
                        // Type elements are resolved through the system data provider into
                        // capability or machine object references by name; an element resolving to
                        // anything else only logs an internal error and adds nothing.
                        if (setElement.IsType)
                        {
                            var typeDescription = Scripting.AbstractSyntaxTree.Type.ToDotNetType(setElement.Type.String, SystemDataProvider);
                            if (typeDescription is CapabilityDescriptionData)
                            {
                                objectReferences.Add(MachineObjectReference.FromCapability(((CapabilityDescriptionData)typeDescription).Name));
                            }
                            else if (typeDescription is MachineObjectDescriptionData)
                            {
                                objectReferences.Add(MachineObjectReference.FromDescription(((MachineObjectDescriptionData)typeDescription).Name));
                            }
                            else
                            {
                                _environment.ErrorLogger.AddInternalError("Script parameter cannot be created, unknown descriptionType ");
                            }
                        }
                        else
                        {
                            // Any set element that is not a type clears the Constant attribute, so
                            // one such element makes the whole parameter non-constant.
                            parameterFactory.Attributes &= ~ParameterAttributes.Constant; // remove ParameterAttributes.Constant
                        }
                    }
                    parameterFactory.Accept(objectReferences.ToArray());
                }
                else
                {
                    // A multi-token denoter skips both branches, leaving only the "none" option.
                    var typeDescription = Scripting.AbstractSyntaxTree.Type.ToDotNetType(declaration.TypeDenoter.Denoter.List[0].Token.String, SystemDataProvider);
                    parameterFactory.Accept(typeDescription.GetReference());
                }
            }
            return parameterFactory.Create(name);
        }

        /// <summary>
        /// Builds a formal parameter description of type T from the declaration's name, type, unit,
        /// range, set and initializer. The default value is set in layers: range minimum first,
        /// then the first set option, then the initializer, so later sources override earlier ones.
        /// Unit handling follows the same order: SI unit of the type, then the initializer's unit,
        /// then the SI unit of set elements.
        /// </summary>
        internal IScriptParameterDescription<T> CreateFormalParameterDescription<T>(FormalParameterDeclaration declaration, bool withQualifiedName)
            where T : IComparable<T>, IEquatable<T>
        {
            string name = withQualifiedName ? GetQualifiedName(declaration) : declaration.Name.Token.String;
            string dataType = _dataTypeRegistry.GetDataType(declaration);
            // Any description already registered for this declaration supplies enumeration values,
            // cast to Enumeration<T>; a set on the declaration replaces them below.
            var descriptionItem = _parameterDescriptionsRegistry.GetParameterDescription(declaration);

            var parameterFactory = new ScriptParameterFactory<T>
            {
                DisplayName = declaration.Name.Token.String,
                Contract = declaration.Name.Token.String,
                BaseType = dataType,
                UnitFamily = (Scripting.AbstractSyntaxTree.Type.IsQuantityType(dataType)) ? dataType : string.Empty,
                Unit = (Scripting.AbstractSyntaxTree.Type.IsQuantityType(dataType)) ? Scripting.AbstractSyntaxTree.Type.GetSiUnit(dataType) : null,
                QualifiedName = _dataRegistry.GetQualifiedName(declaration),
                Enumeration = (Enumeration<T>) (descriptionItem != null ? descriptionItem.EnumValues : null),
            };
            string initializerDataType = _dataTypeRegistry.GetDataType(declaration.OptionalInitializer);
            // When the initializer evaluates to a Quantity, its own unit replaces the type's SI
            // unit; the set branch below can replace it again.
            if (declaration.OptionalInitializer != null && Scripting.AbstractSyntaxTree.Type.IsQuantityType(initializerDataType)
                && NodeUtils.ValueFrom(declaration.OptionalInitializer, _dataRegistry) is Quantity)
            {
                parameterFactory.Unit = ((Quantity)NodeUtils.ValueFrom(declaration.OptionalInitializer, _dataRegistry)).Unit;
            }
            // Range bounds are evaluated by the data registry; without a range, MinValue, MaxValue
            // and this default step are skipped.
            var optionalRange = declaration.OptionalRange != null ? _dataRegistry.GetRangeValues(declaration.OptionalRange) : null;
            if (optionalRange != null)
            {
                if (NodeUtils.IsQuantityType(declaration, _dataTypeRegistry))
                {
                    // If the combined type of both bounds is plain numeric, the bounds are
                    // converted straight to T; otherwise they are quantities whose SI values are
                    // used.
                    if (Scripting.AbstractSyntaxTree.Type.IsNumericType(OperationTypeChecker.DetermineSuperSetType(
                        _dataTypeRegistry.GetDataType(declaration.OptionalRange.LeftBound),
                        _dataTypeRegistry.GetDataType(declaration.OptionalRange.RightBound),
                        SystemDataProvider)))
                    {
                        parameterFactory.MinValue = (T)OperationTypeChecker.ToSuperSetValue(typeof(T), optionalRange.LowValue);
                        parameterFactory.MaxValue = (T)OperationTypeChecker.ToSuperSetValue(typeof(T), optionalRange.HighValue);
                    }
                    else
                    {
                        // Quantity bounds are stored in SI and rounded to
                        // OperationExecutor.FloatPrecision before conversion to T. Example: bounds
                        // whose ValueSI are 1000 and 2000 give MinValue 1000 and MaxValue 2000.
                        double l = ((Quantity)optionalRange.LowValue).ValueSI;
                        double h = ((Quantity)optionalRange.HighValue).ValueSI;
                        parameterFactory.MinValue = (T)Convert.ChangeType(Math.Round(l, OperationExecutor.FloatPrecision), typeof(T));
                        parameterFactory.MaxValue = (T)Convert.ChangeType(Math.Round(h, OperationExecutor.FloatPrecision), typeof(T));
                    }
                }
                else
                {
                    parameterFactory.MinValue = (T)OperationTypeChecker.ToSuperSetValue(typeof(T), optionalRange.LowValue);
                    parameterFactory.MaxValue = (T)OperationTypeChecker.ToSuperSetValue(typeof(T), optionalRange.HighValue);
                }
                // With a range and no set or initializer, the default is the lower bound, e.g. a
                // range 1..10 defaults to 1.
                parameterFactory.DefaultValue = parameterFactory.MinValue;
            }
            // A set replaces any reused enumeration; each element becomes one option labelled with
            // its optional name, or an empty label when it has none.
            if (declaration.OptionalSet != null)
            {
                Set set = declaration.OptionalSet;
                parameterFactory.Enumeration = new Enumeration<T>();
                foreach (SetElement setElement in set.Elements.List)
                {
                    string description = setElement.OptionalName == null ? string.Empty : (string)NodeUtils.ValueFrom(setElement.OptionalName, _dataRegistry);
                    // Quantity set options are stored as SI values and set the unit to their SI
                    // unit, so with several elements the unit of the last one evaluated is kept.
                    if (Scripting.AbstractSyntaxTree.Type.IsQuantityType(dataType))
                    {
                        parameterFactory.Unit = ((Quantity)NodeUtils.ValueFrom(setElement.Expression, _dataRegistry)).Unit.SIUnit;
                        parameterFactory.Enumeration.AddOption(
                            (T)OperationTypeChecker.ToSuperSetValue(typeof(T), ((Quantity)NodeUtils.ValueFrom(setElement.Expression, _dataRegistry)).ValueSI),
                            description);
                    }
                    else
                    {
                        parameterFactory.Enumeration.AddOption(
                        (T)OperationTypeChecker.ToSuperSetValue(typeof(T), NodeUtils.ValueFrom(setElement.Expression, _dataRegistry)),
                        description);
                    }
                }
                // The first option becomes the default, overriding a range minimum; an empty set
                // gives default(T).
                parameterFactory.DefaultValue = parameterFactory.Enumeration.EnumValues.FirstOrDefault();
            }
            if (declaration.OptionalInitializer != null)
            {
                // For a quantity declaration, a numeric initializer is converted as is, while a
                // quantity initializer contributes its SI value.
                if (NodeUtils.IsQuantityType(declaration, _dataTypeRegistry))
                {
                    if (NodeUtils.IsNumericType(declaration, _dataTypeRegistry))
                    {
                        parameterFactory.DefaultValue = (T)OperationTypeChecker.ToSuperSetValue(typeof(T), NodeUtils.ValueFrom(declaration.OptionalInitializer, _dataRegistry));
                    }
                    else
                    {
                        parameterFactory.DefaultValue = (T)Convert.ChangeType(((Quantity)NodeUtils.ValueFrom(declaration.OptionalInitializer, _dataRegistry)).ValueSI, typeof(T));
                    }
                }
                else if (_dataTypeRegistry.GetDataType(declaration.OptionalInitializer) == "Enumeration")
                {
                    // An enumeration-typed initializer is matched against the declaration's set
                    // elements; the default changes only when exactly one element matches, and
                    // zero or several matches keep the earlier default.
                    List<SetElement> setElements = NodeUtils.GetSetElementsMatchingExpression(declaration.OptionalSet, declaration.OptionalInitializer, _dataRegistry).ToList();
                    int matchingElementsCt = setElements.Count;
                    if (matchingElementsCt > 0 && matchingElementsCt == 1)
                    {
                        parameterFactory.DefaultValue = (T)NodeUtils.ValueFrom(setElements[0].Expression, _dataRegistry);
                    }
                }
                else
                {
                    // All other initializers are converted to T through the superset conversion.
                    parameterFactory.DefaultValue = (T)OperationTypeChecker.ToSuperSetValue(typeof(T), NodeUtils.ValueFrom(declaration.OptionalInitializer, _dataRegistry));
                }
            }
            return parameterFactory.Create(name);
        }

        /// <summary>
        /// Builds a variable description for an object type with exactly two options, null labelled
        /// "none" and the given reference labelled with its description name, so the variable can
        /// hold either nothing or that one object. The result is registered against the declaration
        /// before being returned.
        /// </summary>
        private IScriptParameterDescription<MachineObjectReference> CreateVariableDescription(VariableDeclaration declaration, MachineObjectReference mo)
        {
            string qualifiedName = GetQualifiedName(declaration);
            string dataTypeStr = _dataTypeRegistry.GetDataType(declaration);
            var parameterFactory = new ScriptParameterFactory<MachineObjectReference>
            {
                DisplayName = declaration.Name.Token.String,
                Contract = declaration.Name.Token.String,
                BaseType = dataTypeStr,
                QualifiedName = qualifiedName,
                Enumeration = new Enumeration<MachineObjectReference>(new List<MachineObjectReference> { null, mo }, new List<string> { "none", mo.DescriptionName })
            };
            IScriptParameterDescription<MachineObjectReference> parameter = parameterFactory.Create(qualifiedName);
            _parameterDescriptionsRegistry.SetParameterDescription(declaration, parameter);
            return parameter;
        }

        /// <summary>
        /// Wraps a ScriptParameterFactory for machine object references so callers can only append
        /// references, toggle attributes and create the description, while the "none" option stays
        /// first.
        /// </summary>
        private class ScriptMachineObjectParameterFactory
        {
            private readonly ScriptParameterFactory<MachineObjectReference> _parameterFactory = new ScriptParameterFactory<MachineObjectReference>();

            public ScriptMachineObjectParameterFactory(string baseType, ParameterAttributes parameterAttributes)
            {
                // The enumeration is created here and seeded with a null "none" option before any
                // reference is accepted, so it is never empty.
                _parameterFactory.Enumeration = new Enumeration<MachineObjectReference>();
                _parameterFactory.Enumeration.AddOption(null, "none");
                _parameterFactory.BaseType = baseType;
                Attributes = parameterAttributes;
            }

            /// <summary>
            /// Appends each reference as an option in the order given; a null reference is labelled
            /// "none", others by their description name. Calling with no references adds nothing.
            /// </summary>
            public void Accept(params MachineObjectReference[] references)
            {
                foreach (var machineObjectReference in references)
                {
                    _parameterFactory.Enumeration.AddOption(machineObjectReference, machineObjectReference == null ? "none" : machineObjectReference.DescriptionName);
                }
            }

            /// <summary>
            /// Only BaseType, Attributes and the enumeration are set on the wrapped factory, so the
            /// created description carries no display name, contract or qualified name from this
            /// wrapper.
            /// </summary>
            public IScriptParameterDescription<MachineObjectReference> Create(string name)
            {
                return _parameterFactory.Create(name);
            }

            /// <summary>
            /// Reads and writes the wrapped factory's attributes directly, which lets callers clear
            /// the Constant flag after construction.
            /// </summary>
            public ParameterAttributes Attributes
            {
                get { return _parameterFactory.Attributes; }
                set { _parameterFactory.Attributes = value; }
            }
        }

    }
}
