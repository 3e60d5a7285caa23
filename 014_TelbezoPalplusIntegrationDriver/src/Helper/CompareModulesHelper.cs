/*
 * Compares two PalPlus configurations by loading each stream into its own driver and walking the
 * modules that driver exposes. CompareConfigurations runs three passes, over filtered top-level
 * modules, tools and templates, and appends every difference to one shared list. Index 1 or 2
 * selects which configuration a call works on. GetDriver builds and caches a driver per index, so
 * each stream is read only on the first request after construction or Dispose. Modules are matched
 * by name, parameters are compared as strings, and child modules are compared recursively through
 * the two drivers' configuration services.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Helper;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using System.Runtime.Serialization.Json;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Integration.Driver.DataExchange;

namespace Telbezo.Palplus.Integration.Driver.Helper
{
    /// <summary>
    /// Selects which access levels IsToCheckParameter accepts. For Module it also makes child
    /// comparison skip resolved children that have the ITool capability.
    /// </summary>
    internal enum ModuleType
    {
        Module = 0,
        Tool = 1,
        Template = 2
    }

    /// <summary>
    /// Helper for compare two configurations
    /// </summary>
    internal class CompareModulesHelper : IDisposable
    {
        /// <summary>
        /// Drivers built from configuration 1 and 2. GetChangedParameters resolves child modules
        /// through them, so CompareModules relies on GetDriver having run for both indexes.
        /// </summary>
        private IPalPlusDriver _driver1;
        private IPalPlusDriver _driver2;
        /// <summary>
        /// While a flag is true, the next GetDriver call for that index builds a new driver even if
        /// one is set. GetDriver clears the flag after building.
        /// </summary>
        private bool _isRefresh1 = true;
        private bool _isRefresh2 = true;

        /// <summary>
        /// Per-index cache filled by GetAllModules. Neither Dispose overload clears it.
        /// </summary>
        private IEnumerable<IModule> _allModules1 = null;
        private IEnumerable<IModule> _allModules2 = null;

        internal CompareModulesHelper()
        {
            this._isRefresh1 = true;
            this._isRefresh2 = true;
        }

        /// <summary>
        /// The given driver is stored as _driver1, but _isRefresh1 is still true, so the first
        /// GetDriver(1) call replaces it with a driver built from configuration 1.
        /// </summary>
        internal CompareModulesHelper(IPalPlusDriver driver1) : this()
        {
            this._driver1 = driver1;
        }

        /// <summary>
        /// Example: modules1 {A, B} and modules2 {B, C} give C as Removed, A as Added, and B's
        /// parameters compared. Results are appended to diffList, which is also returned.
        /// </summary>
        internal List<IDiffObject> CompareModules(IEnumerable<IModule> modules1, IEnumerable<IModule> modules2, List<IDiffObject> diffList, ModuleType type)
        {
            foreach (var module2 in modules2)
            {
                // The first match wins when names repeat.
                var module1 = modules1.FirstOrDefault(x => x.Name.Equals(module2.Name));
                // For a template the lookup is redone requiring the definition name to match as
                // well, so a same-named module of another definition counts as missing.
                if (IsTemplate(module2))
                {
                    module1 = modules1.FirstOrDefault(x => x.Name.Equals(module2.Name) && x.Definition.Name.Equals(module2.Definition.Name));
                }
                if (module1 != null)
                {
                    GetChangedParameters(module1, module2, diffList, type);
                }
                else
                {
                    var parentModule = module2.ParentObject;
                    // The parent name is empty for a top-level module.
                    diffList.Add(new DiffObjectRemovedAdded(DiffReason.Removed, module2.Name, module2.Definition.Name, parentModule == null ? string.Empty : parentModule.Name));
                }
            }
            // Second pass only reports modules missing from modules2. Matched pairs were already
            // compared in the first pass.
            foreach (var module1 in modules1)
            {
                var module2 = modules2.FirstOrDefault(x => x.Name.Equals(module1.Name));
                if (IsTemplate(module1))
                {
                    module2 = modules2.FirstOrDefault(x => x.Name.Equals(module1.Name) && x.Definition.Name.Equals(module1.Definition.Name));
                }
                if (module2 == null)
                {
                    var parentModule = module1.ParentObject;
                    diffList.Add(new DiffObjectRemovedAdded(DiffReason.Added, module1.Name, module1.Definition.Name, parentModule == null ? string.Empty : parentModule.Name));
                }
            }
            return diffList;
        }

        private List<IDiffObject> GetChangedParameters(IModule module1, IModule module2, List<IDiffObject> diffList, ModuleType type)
        {
            // The cast to the concrete Module reaches the parameter descriptions; any other
            // IModule implementation throws InvalidCastException.
            var parameterDescriptions = ((Module)module1).DataObject.MachineObjectDescription;
            // Only module1's parameter names are walked, so a parameter present only on module2 is
            // never reported.
            foreach (var parameter in module1.Parameters.ParameterNames)
            {
                if (IsToCheckParameter(parameterDescriptions, parameter, type))
                {
                    var parameterValue = module1.Parameters.GetObject(parameter);
                    var otherParameterValue = module2.Parameters.GetObject(parameter);
                    // A parameter that is null on both sides is no difference.
                    if (!(parameterValue == null && otherParameterValue == null))
                    {
                        var valueString = parameterValue?.ToString();
                        var otherValueString = otherParameterValue?.ToString();
                        // Module references compare by referenced name instead of ToString.
                        if (parameterValue is IModuleReference)
                        {
                            valueString = (parameterValue as IModuleReference)?.Name;
                        }
                        if (otherParameterValue is IModuleReference)
                        {
                            otherValueString = (otherParameterValue as IModuleReference)?.Name;
                        }
                        // A difference is two unequal strings or exactly one null. Two nulls after
                        // the reference conversion count as equal.
                        if ((valueString != null && otherValueString != null && !valueString.Equals(otherValueString)) || (valueString == null && otherValueString != null) || (valueString != null && otherValueString == null))
                        {
                            var parameterDescription = parameterDescriptions.ParameterDescriptions.FirstOrDefault(x => x.Name.Equals(parameter));
                            // For enumerations, both raw values are shown as option names when
                            // both parse as integers. For example, "2" and "5" become the names of
                            // options 2 and 5. Otherwise the raw strings are kept.
                            if (parameterDescription?.IsEnumeration == true)
                            {
                                int curVal;
                                if (int.TryParse(valueString, out curVal))
                                {
                                    int targetVal;
                                    if (int.TryParse(otherValueString, out targetVal))
                                    {
                                        var curValDescription = parameterDescription.EnumValues.GetEnumOptionName(curVal);
                                        var targetValDescription = parameterDescription.EnumValues.GetEnumOptionName(targetVal);
                                        // ValueChanged gets module2's value before module1's;
                                        // every branch keeps this order.
                                        diffList.Add(new DiffObjectChanged(DiffReason.Changed, module1, new ValueChanged(parameter, targetValDescription, curValDescription)));
                                    }
                                    else
                                    {
                                        diffList.Add(new DiffObjectChanged(DiffReason.Changed, module1, new ValueChanged(parameter, otherValueString, valueString)));
                                    }
                                }
                                else
                                {
                                    diffList.Add(new DiffObjectChanged(DiffReason.Changed, module1, new ValueChanged(parameter, otherValueString, valueString)));
                                }
                            }
                            else
                            {
                                diffList.Add(new DiffObjectChanged(DiffReason.Changed, module1, new ValueChanged(parameter, otherValueString, valueString)));
                            }
                        }
                    }
                }                                                                                                                                                              
            }

            // Children are compared recursively only when both modules have some. Tool controls
            // and park slots are skipped.
            if (module1.Children != null && module1.Children.Any() && module2.Children != null && module2.Children.Any())
            {
                if (!IgnoreChildren(module1))
                {
                   var module1Children = _driver1.Services.GetConfigurationService().GetChildModules(module1);
                   var module2Children = _driver2.Services.GetConfigurationService().GetChildModules(module2);
                   CompareModules(module1Children, module2Children, diffList, type);
                }
            }
            else
            {
                // From here at most one side has children; null on both sides ends the check.
                if (module1.Children == null && module2.Children == null)
                {
                    return diffList;
                }
                if (module1.Children != null && module2.Children != null && module1.Children.Any() && module2.Children.Any())
                {
                    return diffList;
                }
                // Children only on module2 are reported Removed, matching how CompareModules
                // treats modules found only in the second set.
                if (module1.Children == null || !module1.Children.Any())
                {
                    if (module2.Children != null && module2.Children.Any())
                    {
                        foreach (var mChild in module2.Children)
                        {
                            var child = _driver2.Services.GetConfigurationService().GetModule(mChild);
                            if (child == null)
                            {
                                // An unresolvable child is reported using its reference name and
                                // type name. The ITool skip below is not applied to it.
                                diffList.Add(new DiffObjectRemovedAdded(DiffReason.Removed, mChild.Name, mChild.ModuleTypeName));
                                continue;
                            }

                            if (type.Equals(ModuleType.Module) && child.Definition.HasCapability("ITool")) continue;

                            var parentModule = child.ParentObject;
                            diffList.Add(new DiffObjectRemovedAdded(DiffReason.Removed, child.Name, child.Definition.Name, parentModule == null ? string.Empty : parentModule.Name));
                        }
                    }
                }
                // Children only on module1 are reported Added, resolved through _driver1. A null
                // child list on one side and an empty one on the other add nothing.
                if (module2.Children == null || !module2.Children.Any())
                {
                    if (module1.Children != null && module1.Children.Any())
                    {
                        foreach (var mChild in module1.Children)
                        {
                            var child = _driver1.Services.GetConfigurationService().GetModule(mChild);
                            if (child != null)
                            {
                                if (type.Equals(ModuleType.Module) && child.Definition.HasCapability("ITool")) continue;

                                var parentModule = child.ParentObject;
                                diffList.Add(new DiffObjectRemovedAdded(DiffReason.Added, child.Name, child.Definition.Name, parentModule == null ? string.Empty : parentModule.Name));
                            }
                            else
                            {
                                diffList.Add(new DiffObjectRemovedAdded(DiffReason.Added, mChild.Name, mChild.ModuleTypeName));
                            }
                        }
                    }
                }

            }

            return diffList;
        }

        /// <summary>
        /// Returns the modules of type T for the given side. A type named ITool yields all tools
        /// unfiltered; any other type goes through FilterModules.
        /// </summary>
        internal IEnumerable<IModule> GetModules<T>(Stream configuration, int i, bool isExchangeDataPackage) where T : IModule
        {
            // This call makes sure the driver exists and fills the cache; its result is replaced
            // in both branches below.
            var allModules = GetAllModules(i, configuration, isExchangeDataPackage);

            // Only type names are compared, so any T named ITool takes this branch whatever its
            // namespace.
            if (typeof(T).Name.Equals(typeof(PalPlusObjects.MachineObjects.ITool).Name))
            {
                allModules = GetDriver(i, configuration, isExchangeDataPackage).Services.GetConfigurationService().QueryModules<Modules.ITool>();
            }
            else
            {
                var modules = (from m in GetDriver(i, configuration, isExchangeDataPackage).Services.GetConfigurationService().QueryModules<T>()
                               select (IModule)m);
                // ToList evaluates the query now, while the driver is alive.
                allModules = FilterModules(modules).ToList();
            }

            return allModules;
        }

        /// <summary>
        /// Keeps only top-level modules that are neither templates nor tools and lack an
        /// IsEmbeddedResource parameter.
        /// </summary>
        internal IEnumerable<IModule> FilterModules(IEnumerable<IModule> modulesToFilter)
        {
            var modules = new List<IModule>();

            foreach (IModule module in modulesToFilter)
            {
                if (!IsTemplate(module)
                    && !IsTool(module)
                    && module.ParentObject == null &&
                !module.Parameters.HasParameter("IsEmbeddedResource"))
                {
                    modules.Add(module);
                }
            }
            return modules;
        }

        /// <summary>
        /// Evaluates as (embedded resource and definition not starting with LiquidClass) or (no
        /// embedded resource and no inherited capabilities). For example, an embedded resource
        /// whose definition starts with LiquidClass is not a template.
        /// </summary>
        private static bool IsTemplate(IModule module)
        {
            return !module.Definition.Name.StartsWith("LiquidClass") && module.Parameters.HasParameter("IsEmbeddedResource") || (!module.Parameters.HasParameter("IsEmbeddedResource") && !module.Definition.InheritedCapabilities.Any());
        }

        private static bool IsTool(IModule module)
        {
            return module.Definition.HasCapability("ITool");
        }

        private static bool IgnoreChildren(IModule module)
        {
            return module.Definition.HasCapability("IToolControl") || module.Definition.HasCapability("IParkSlot");
        }

        /// <summary>
        /// Names missing from the description are skipped. The AccessLevel rule comes next.
        /// </summary>
        private static bool IsToCheckParameter(IMachineObjectDescriptionData parameterDescriptions, string parameterName, ModuleType type)
        {
            if (!parameterDescriptions.HasParameter(parameterName))
                return false;

            var parameterDescription = parameterDescriptions.GetParameterDescription(parameterName);

            // Templates count only Modifier (AccessLevels.All) parameters; modules and tools also count Administrator (LaboratorySupervisorAndAbove)
            // parameters. Read-only parameters are always ignored.
            var hasAccessLevel = type == ModuleType.Template ? parameterDescription.AccessLevel.Equals(AccessLevels.All) : (parameterDescription.AccessLevel.Equals(AccessLevels.All) || parameterDescription.AccessLevel.Equals(AccessLevels.LaboratorySupervisorAndAbove));

            if (parameterDescription.IsReadOnly || !hasAccessLevel)
                return false;
            return true;
        }

        /// <summary>
        /// Disposes both drivers and sets both refresh flags, so any later comparison builds fresh
        /// drivers from its streams.
        /// </summary>
        public void Dispose()
        {
            if (_driver1 != null) _driver1.Dispose();
            if (_driver2 != null) _driver2.Dispose();
            this._driver1 = null;
            this._driver2 = null;
            this._isRefresh1 = true;
            this._isRefresh2 = true;
        }

        /// <summary>
        /// With onlyOne true, _driver1 is neither disposed nor cleared; _driver2 is always
        /// disposed.
        /// </summary>
        public void Dispose(bool onlyOne)
        {
            if (!onlyOne)
            {
                if (_driver1 != null) _driver1.Dispose();
                this._driver1 = null;
            }

            if (_driver2 != null) _driver2.Dispose();
            this._driver2 = null;
            this._isRefresh1 = true;
            this._isRefresh2 = true;
        }

        /// <summary>
        /// Differences are appended in a fixed order: modules, then tools, then templates.
        /// </summary>
        public IEnumerable<IDiffObject> CompareConfigurations(Stream configuration1, Stream configuration2, bool isExchangeDataPackage = false)
        {

            var diffList = new List<IDiffObject>();
            // The first call per index builds the driver from the stream. Later calls for tools
            // and templates reuse it, so the stream is not read again.
            var m1Modules = this.GetModules<IModule>(configuration1, 1, isExchangeDataPackage);
            var m2Modules = this.GetModules<IModule>(configuration2, 2, isExchangeDataPackage);

            CompareModules(m1Modules, m2Modules, diffList, ModuleType.Module);

            var m1Tools = this.GetModules<Modules.ITool>(configuration1, 1, isExchangeDataPackage);
            var m2Tools = this.GetModules<Modules.ITool>(configuration2, 2, isExchangeDataPackage);

            CompareModules(m1Tools, m2Tools, diffList, ModuleType.Tool);

            var m1Templates = GetTemplates(configuration1, 1, isExchangeDataPackage);
            var m2Templates = GetTemplates(configuration2, 2, isExchangeDataPackage);
            CompareModules(m1Templates, m2Templates, diffList, ModuleType.Template);

            return diffList;
        }

        /// <summary>
        /// Returns every module passing IsTemplate, nested ones included. The Where is lazy and
        /// runs while CompareModules enumerates it. The method returns null only for an index other
        /// than 1 or 2.
        /// </summary>
        private IEnumerable<IModule> GetTemplates(Stream configuration, int i, bool isExchangeDataPackage)
        {
            var modules = GetDriver(i, configuration, isExchangeDataPackage)?.Services.GetConfigurationService().QueryModules<IModule>();
            if (modules == null)
                return null;
            return modules.Where(x => IsTemplate(x));
        }

        /// <summary>
        /// Caches each side's full module query; an index other than 1 or 2 returns null.
        /// </summary>
        private IEnumerable<IModule> GetAllModules(int i, Stream configuration, bool isExchangeDataPackage)
        {
            switch (i)
            {
                case 1:
                    if (_allModules1 == null)
                        _allModules1 = GetDriver(i, configuration, isExchangeDataPackage)?.Services.GetConfigurationService().QueryModules<IModule>();
                    return _allModules1;
                case 2:
                    if (_allModules2 == null)
                        _allModules2 = GetDriver(i, configuration, isExchangeDataPackage)?.Services.GetConfigurationService().QueryModules<IModule>();
                    return _allModules2;
            }
            return null;
        }

        /// <summary>
        /// For a package, the stream is copied from its current position into bytes and rebuilt as
        /// an ExchangeDataPackage for a client driver. Otherwise the stream goes straight to a
        /// simulation driver. Index 1 and 2 follow identical steps on their own fields.
        /// </summary>
        private IPalPlusDriver GetDriver(int i, Stream configuration, bool isExchangeDataPackage)
        {
            switch (i)
            {
                case 1:
                    if (this._driver1 == null || this._isRefresh1)
                    {
                        IPalPlusDriver driver;
                        if (isExchangeDataPackage)
                        {
                            byte[] content;
                            using (var ms = new MemoryStream())
                            {
                                configuration.CopyTo(ms);
                                content = ms.ToArray();
                            }
                            driver = ScriptingFactory.CreateClientDriver(ExchangeDataPackage.FromByteArray(content));
                        }
                        else
                        {
                            driver = ScriptingFactory.CreateSimpleSimulationDriver(configuration, false);
                        }
                        this._driver1 = driver;
                        this._isRefresh1 = false;
                    }
                    return this._driver1;
                case 2:
                    if (this._driver2 == null || this._isRefresh2)
                    {
                        IPalPlusDriver driver;
                        if (isExchangeDataPackage)
                        {
                            byte[] content;
                            using (var ms = new MemoryStream())
                            {
                                configuration.CopyTo(ms);
                                content = ms.ToArray();
                            }
                            driver = ScriptingFactory.CreateClientDriver(ExchangeDataPackage.FromByteArray(content));
                        }
                        else
                        {
                            driver = ScriptingFactory.CreateSimpleSimulationDriver(configuration, false);
                        }
                        this._driver2 = driver;
                        this._isRefresh2 = false;
                    }
                    return this._driver2;
            }
            return null;
        }

        /// <summary>
        /// Copies from input's current position in 16 KB chunks until Read returns 0; neither
        /// stream is flushed or repositioned.
        /// </summary>
        public static void CopyTo(Stream input, Stream output)
        {
            byte[] buffer = new byte[16 * 1024];
            int len;
            while ((len = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, len);
            }
        }
    } // end of class
}
