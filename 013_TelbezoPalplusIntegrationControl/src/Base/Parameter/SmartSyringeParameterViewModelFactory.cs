/*
 * Builds the view model for one parameter, picking the concrete class from the parameter
 * description's value type and flags, then seeding its initial value and filling in display name,
 * tooltip, visibility and group position. Machine object references take an early path outside the
 * try block, so their failures go up without being logged. All other types go through one try
 * block that logs the failure at debug level and rethrows it. Apart from the logger, the factory
 * keeps no state, so one instance can be reused for many parameters.
 */
using System;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Resources;
using System.Resources;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Integration.Controls.Base.Interface;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.Integration.Controls.Base.Parameter
{
    internal class SmartSyringeParameterViewModelFactory
    {
        private Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        ///     Default ctor
        /// </summary>
        public SmartSyringeParameterViewModelFactory()
        {
        }

        /// <summary>
        ///     Create an instance of a ISmartSyringeParameter based on the Parameter and ParameterDescription
        ///     information.
        /// </summary>
        /// <param name="description">Description</param>
        /// <param name="parameter">Parameter</param>
        /// <param name="parameterDescription">ParameterDescription</param>
        /// <param name="group">Group Enumeration </param>
        /// <returns>ISmartSyringeParameter</returns>
        public ISmartSyringeParameter Create(string description, IParameter parameter,
           IParameterDescription parameterDescription, SmartSyringeGroupEnumeration group)
        {
            if (parameter == null) throw new ArgumentNullException("parameter");
            if (parameterDescription == null) throw new ArgumentNullException("parameterDescription");

            ISmartSyringeParameter newParameterViewModel = null;

            // The reference check comes before the enumeration and unit checks, so a reference
            // type always becomes a string view model that shows the referenced object's name.
            if (parameterDescription.ValueType == typeof(MachineObjectReference))
            {
                newParameterViewModel = new StringSyringeParameterViewModel(parameterDescription);
                newParameterViewModel.DisplayName = ModelTranslations.ResolveText(ResourceManager,
                                                        description, parameterDescription.Name, null) ??
                                                    parameterDescription.Name;
                newParameterViewModel.ToolTip = ModelTranslations.ResolveText(ResourceManager,
                                                    description, parameterDescription.Name, "HelpText") ??
                                                string.Empty;
                newParameterViewModel.IsVisible = IsVisible(parameterDescription);
                SetGrouping(newParameterViewModel, group, parameterDescription.Sort);

                // A null reference is shown as the text "None". Any other value must be a
                // MachineObjectReference, or the cast throws InvalidCastException without being
                // logged.
                if (parameter.Value != null)
                {
                    newParameterViewModel.SetInitialValue(((MachineObjectReference)parameter.Value).ObjectName);
                }
                else
                {
                    newParameterViewModel.SetInitialValue("None");
                }

                return newParameterViewModel;
            }

            try
            {
                // Branches are tried in order, so an enumeration with a unit is treated as an
                // enumeration, and a Vector or unit-bearing type never reaches the int, bool or
                // double checks.
                if (parameterDescription.IsEnumeration)
                {
                    newParameterViewModel = new EnumerationSyringeParameterViewModel(parameterDescription);
                    newParameterViewModel.SetInitialValue(parameter.Value);
                }
                else if (parameterDescription.ValueType == typeof(Vector))
                {
                    newParameterViewModel = new DoubleSyringeParameterViewModel(parameterDescription);
                }
                else if (parameterDescription.HasUnit)
                {
                    newParameterViewModel = new QuantitySyringeParameterViewModel(parameterDescription);
                    // The first attempt passes the parameter's QuantityValue as it is.
                    try
                    {
                        newParameterViewModel.SetInitialValue(parameter.QuantityValue);
                    }
                    catch (Exception)
                    {
                        var quantityParam = new Quantity(
                                parameterDescription.Unit.ConvertFromSI(Convert.ToDouble(parameter.Value)), parameterDescription.Unit);
                        newParameterViewModel.SetInitialValue(quantityParam);
                    }
                }
                else if (parameterDescription.ValueType == typeof(int))
                {
                    newParameterViewModel = new IntegerSyringeParameterViewModel(parameterDescription);
                    newParameterViewModel.SetInitialValue(parameter.Value);
                }
                else if (parameterDescription.ValueType == typeof(bool))
                {
                    newParameterViewModel = new BooleanSyringeParameterViewModel(parameterDescription);
                    newParameterViewModel.SetInitialValue(parameter.Value);
                }
                else if (parameterDescription.ValueType == typeof(double))
                {
                    newParameterViewModel = new DoubleSyringeParameterViewModel(parameterDescription);
                    newParameterViewModel.SetInitialValue(parameter.Value);
                }
                else
                {
                    newParameterViewModel = new StringSyringeParameterViewModel(parameterDescription);
                    newParameterViewModel.SetInitialValue(parameter.Value);
                    // The temperature flag is only checked for parameters that fall through to the
                    // string view model.
                    HandlingTemperatureValues(newParameterViewModel, parameterDescription);
                }

                // If no translation is found, the raw parameter name is used as the display name,
                // and the tooltip falls back to an empty string.
                newParameterViewModel.DisplayName = ModelTranslations.ResolveText(ResourceManager,
                                                        description, parameterDescription.Name, null) ??
                                                    parameterDescription.Name;
                newParameterViewModel.ToolTip = ModelTranslations.ResolveText(ResourceManager,
                                                    description, parameterDescription.Name, "HelpText") ??
                                                string.Empty;
                newParameterViewModel.IsVisible = IsVisible(parameterDescription);
                SetGrouping(newParameterViewModel, group, parameterDescription.Sort);
            }
            catch (Exception e)
            {
                logger.Debug("Exception while creating Smart Syringe View Model. {0}", e.Message);
                logger.Debug("{0}", e.StackTrace);

                // A bare throw keeps the original stack trace for callers.
                throw;
            }

            return newParameterViewModel;
        }

        /// <summary>
        /// Resource Manager for getting category, parameter translation
        /// </summary>
        private ResourceManager ResourceManager
        {
            get { return CoreMachineObjectResources.ResourceManager; }
        }

        /// <summary>
        /// Description: Returns true if parameter is visible, false otherwise
        /// </summary>
        /// <param name="parameterDescription"> description of parameter </param>
        /// <returns></returns>
        public static bool IsVisible(IParameterDescription parameterDescription)
        {
            // Both conditions must hold. Visibility must contain all three of Protocol, Xml and
            // Rgi, and the access level must contain Administrator or User. For example,
            // Visibility of Protocol|Xml masks to Protocol|Xml, which differs from the full mask,
            // so the result is false however the access level is set.
            if ((((parameterDescription.Visibility &
                  (ParameterVisibilityFlag.Protocol | ParameterVisibilityFlag.Xml |
                   ParameterVisibilityFlag.Rgi)))
                 == (ParameterVisibilityFlag.Protocol | ParameterVisibilityFlag.Xml |
                     ParameterVisibilityFlag.Rgi)
                && ((parameterDescription.AccessLevel &
                     (ParameterAccessFlags.Administrator | ParameterAccessFlags.User)) >
                    0)))
            {
                return true;
            }
            return false;
        }

        private void HandlingTemperatureValues(ISmartSyringeParameter viewModel,
            IParameterDescription parameterDescription)
        {
            // Names are compared exactly and case-sensitively, and only these four names set the
            // flag. Any other name leaves it at the false set by the base constructor.
            if (parameterDescription.Name.Equals("TempBelow50") ||
                parameterDescription.Name.Equals("TempBetween50_100") ||
                parameterDescription.Name.Equals("TempBetween100_150") ||
                parameterDescription.Name.Equals("TempAbove150"))
                viewModel.IsTemperatureParameter = true;
        }

        private void SetGrouping(ISmartSyringeParameter viewModel, SmartSyringeGroupEnumeration group, int index)
        {
            viewModel.Group = group;
            // Group is a flags enum, but it is compared for an exact match here. None or All is
            // stored in Group yet sets neither index, so both keep their default of 0.
            if (group.Equals(SmartSyringeGroupEnumeration.Details))
            {
                viewModel.DetailsIndex = index;
            }
            else if (group.Equals(SmartSyringeGroupEnumeration.General))
            {
                viewModel.GeneralIndex = index;
            }
        }
    }
}
