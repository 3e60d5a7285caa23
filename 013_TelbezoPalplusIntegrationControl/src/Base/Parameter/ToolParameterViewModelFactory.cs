/*
 * Builds the editing view model for one machine parameter, picking the concrete class from the
 * parameter description and then filling in the translated name, help text, visibility and
 * grouping. Machine object references take a separate early-return path. Every other type goes
 * through an ordered chain of type checks inside a try that logs failures at Debug level and
 * rethrows them. IsVisible and SetGrouping are the helpers both paths share.
 */
namespace Telbezo.Palplus.Integration.Controls.Base.Parameter
{
	using System;
	using System.Resources;
	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.Mathematics;
	using Telbezo.Palplus.Base.ParameterFramework;
	using Telbezo.Palplus.Base.Units;
	using Telbezo.Palplus.Integration.Controls.Base.Interface;
	using Telbezo.Palplus.PalPlusApi;
	using Telbezo.Palplus.Resources;

	using NLog;

	internal class ToolParameterViewModelFactory
	{
        private Logger logger = LogManager.GetCurrentClassLogger();
		public ToolParameterViewModelFactory()
		{
		}

		private ResourceManager ResourceManager
		{
			// Each read returns the shared resource manager used for all translations.
			get { return CoreMachineObjectResources.ResourceManager; }
		}

		/// <summary>
		/// parameter and parameterDescription are required. description and dataService are passed
		/// on as given, and dataService goes only to the machine object view model.
		/// </summary>
		public IToolParameter Create(string description, IParameter parameter, IParameterDescription parameterDescription,
									ToolParameterGroupEnumeration group, IMachineDataService dataService)
		{
			if (parameter == null)
			{
				throw new ArgumentNullException("parameter");
			}

			if (parameterDescription == null)
			{
				throw new ArgumentNullException("parameterDescription");
			}

			IToolParameter viewModel = null;

			if (parameterDescription.ValueType == typeof(MachineObjectReference))
			{
				viewModel = new MachineObjectParameterViewModel(parameterDescription, dataService);
				viewModel.DisplayName = ModelTranslations.ResolveText(ResourceManager, description, parameterDescription.Name, null) ??
										parameterDescription.Name;
				viewModel.ToolTip = ModelTranslations.ResolveText(ResourceManager, description, parameterDescription.Name, "HelpText") ??
									string.Empty;
				viewModel.IsVisible = IsVisible(parameterDescription);

				this.SetGrouping(viewModel, group, parameterDescription.Sort);

				if (parameter.Value != null)
				{
					viewModel.SetInitialValue((MachineObjectReference)parameter.Value);
				}
				else
				{
					// A missing reference is shown as the text "None" rather than null.
					viewModel.SetInitialValue("None");
				}

				return viewModel;
			}

            try
            {
                // Order matters: enumerations are tested first, and a unit is tested before Int32,
                // bool and Double, so a numeric parameter with a unit becomes a
                // QuantitySyringeParameterViewModel.
                if (parameterDescription.IsEnumeration)
                {
                    viewModel = new EnumerationSyringeParameterViewModel(parameterDescription);
                    viewModel.SetInitialValue(parameter.Value);
                }
                else if (parameterDescription.ValueType == typeof(Vector))
                {
                    // Vector parameters get a double view model but no initial value.
                    viewModel = new DoubleSyringeParameterViewModel(parameterDescription);
                }
                else if (parameterDescription.HasUnit)
                {
                    viewModel = new QuantitySyringeParameterViewModel(parameterDescription);

                    // With a description on the parameter, its QuantityValue is used directly;
                    // otherwise parameter.Value is read as an SI number and converted into the
                    // description's unit.
                    if (parameter.ParameterDescription != null)
                    {
                        viewModel.SetInitialValue(parameter.QuantityValue);
                    }
                    else
                    {
                        Quantity quantity = new Quantity(parameterDescription.Unit.ConvertFromSI(Convert.ToDouble(parameter.Value)), parameterDescription.Unit);

                        viewModel.SetInitialValue(quantity);
                    }
                }
                else if (parameterDescription.ValueType == typeof(Int32))
                {
                    viewModel = new IntegerSyringeParameterViewModel(parameterDescription);
                    viewModel.SetInitialValue(parameter.Value);
                }
                else if (parameterDescription.ValueType == typeof(bool))
                {
                    viewModel = new BooleanSyringeParameterViewModel(parameterDescription);
                    viewModel.SetInitialValue(parameter.Value);
                }
                else if (parameterDescription.ValueType == typeof(Double))
                {
                    viewModel = new DoubleSyringeParameterViewModel(parameterDescription);
                    viewModel.SetInitialValue(parameter.Value);
                }
                else
                {
                    viewModel = new StringSyringeParameterViewModel(parameterDescription);
                    viewModel.SetInitialValue(parameter.Value);
                    // The temperature flag is only set for parameters that fall through to the
                    // string view model.
                    this.HandlingTemperatureValues(viewModel, parameterDescription);
                }

                // The translation is looked up by description and parameter name. If none is
                // found, the raw parameter name is shown, and a missing help text leaves an empty
                // tooltip.
                viewModel.DisplayName = ModelTranslations.ResolveText(ResourceManager, description, parameterDescription.Name, null) ?? parameterDescription.Name;

                viewModel.ToolTip = ModelTranslations.ResolveText(ResourceManager, description, parameterDescription.Name, "HelpText") ?? string.Empty;

                viewModel.IsVisible = IsVisible(parameterDescription);

                this.SetGrouping(viewModel, group, parameterDescription.Sort);
            }
            catch (Exception ex)
            {
                logger.Debug("Exception while creating Smart Syringe View Model. {0}",ex.Message);
                logger.Debug("{0}", ex.StackTrace);
                // The bare throw keeps the original exception and stack trace for the caller.
                throw;
            }


            return viewModel;
		}

		/// <summary>
		/// Returns if a parameter is visible in the gui for the current user.
		/// </summary>
		/// <param name="parameterDescription">
		/// The parameter Description.
		/// </param>
		/// <returns>
		/// True if the parameter is visible, false otherwise.
		/// </returns>
		public static bool IsVisible(IParameterDescription parameterDescription)
		{
			// only internal ControlUsage has all bits set. 
			if (((parameterDescription.Visibility & ParameterVisibility.ControlUsage) == ParameterVisibility.ControlUsage)
				    && ((parameterDescription.AccessLevel & ParameterAccessLevel.Expert) > 0))
			{
				// Reached only when Visibility contains every ControlUsage bit and AccessLevel
				// shares at least one bit with Expert.
				return true;
			}

			return false;
		}

        private void HandlingTemperatureValues(IToolParameter viewModel, IParameterDescription parameterDescription)
        {
            // Matched by exact, case-sensitive comparison against four fixed names; any other name
            // leaves IsTemperatureParameter as the view model already had it.
            if (parameterDescription.Name.Equals("TempBelow50")
                || parameterDescription.Name.Equals("TempBetween50_100")
                || parameterDescription.Name.Equals("TempBetween100_150")
                || parameterDescription.Name.Equals("TempAbove150"))
            {
                viewModel.IsTemperatureParameter = true;
            }
        }

		private void SetGrouping(IToolParameter viewModel, ToolParameterGroupEnumeration group, int index)
		{
			viewModel.Group = group;

			// Sort becomes DetailsIndex or GeneralIndex depending on the group; any other group,
			// such as None, stores the group but sets neither index.
			if (group.Equals(ToolParameterGroupEnumeration.Details))
			{
				viewModel.DetailsIndex = index;
			}
			else if (group.Equals(ToolParameterGroupEnumeration.General))
			{
				viewModel.GeneralIndex = index;
			}
		}

	}
}
