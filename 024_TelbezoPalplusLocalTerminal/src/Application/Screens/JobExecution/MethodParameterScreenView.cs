/*
 * Lays out the method parameter screen in a fixed order and chooses number formatters.
 * CreateParameterView first adds the parameters named in the method's category groups, with groups
 * ordered by index and items within a group by index then name. It then appends every remaining
 * parameter ordered by display name and hands the combined list to the base layout.
 * Absolute-precision floating-point values all share one formatter instance held by this view.
 */
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.SchedulerInterface.Interface;
using NLog;
using IValueFormatter = Telbezo.Palplus.LocalTerminal.CustomControls.IValueFormatter;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    public partial class MethodParameterScreenView : ParameterEditScreenView
    {
        /// <summary>
        /// One instance is reused for every absolute-precision value shown by this view.
        /// </summary>
        private readonly AbsolutePrecisionFixUnitFixPrecisionNumberFormatter absoluteNumberFormatter = new AbsolutePrecisionFixUnitFixPrecisionNumberFormatter();

        private static readonly Logger logger = LogManager.GetLogger(typeof(MethodParameterScreenView).FullName);

        public MethodParameterScreenView()
        {
            InitializeComponent();
        }

        #region implementation ParameterScreenView

        protected override void CreateParameterView()
        {
            var parameters = this.MethodParameterScreenModel.Parameters;

            var orderedMethodCategoryGroups = from categaory in MethodParameterScreenModel.MethodParameterCategoryGroups
                      orderby categaory.Index
                      select categaory; // Ordered by index

            List<IParameter> stategorizedParameters = new List<IParameter>();
            foreach (var methodCategoryGroup in orderedMethodCategoryGroups)
            {
                var orderedMethodCategoryGroupsItems = from item in methodCategoryGroup.GroupItems
                                          orderby item.Index, item.Name
                                          select item; // Ordered by index and name
                foreach (var methodCategoryGroupItem in orderedMethodCategoryGroupsItems)
                {
                    // Group items are matched to parameters by exact name, and items that have no
                    // matching parameter are skipped.
                    IParameter parameter = this.MethodParameterScreenModel.Parameters.FirstOrDefault(p => p.Name.Equals(methodCategoryGroupItem.Name));
                    if (parameter != null)
                    {
                        stategorizedParameters.Add(parameter);
                    }
                }
            }

            // Names already placed, kept so that grouped parameters are left out of the trailing
            // list.
            var usedparameters = new List<string>(stategorizedParameters.Select(s => s.Name));

            // Example: grouped "Speed" plus ungrouped "Offset" and "Angle", with display names
            // equal to their names, produces the order Speed, Angle, Offset.
            var orderedParameters = from m in parameters
                                    where !usedparameters.Contains(m.Name)
                                    orderby m.ParameterDescription.DisplayName
                                    select m; // Ordered by displayname

            foreach (var item in orderedParameters)
            {
                if (item != null)
                {
                    stategorizedParameters.Add(item);
                }
            }

            CreateParameterView(stategorizedParameters);
        }


        protected override IValueFormatter GetFloatingPointFormatter(bool relativePrecision)
        {
            if (!relativePrecision)
            {
                return absoluteNumberFormatter;
            }
            // Relative precision uses the base class formatter.
            return base.GetFloatingPointFormatter(relativePrecision);
        }
        #endregion

        internal MethodParameterScreenModel MethodParameterScreenModel
        {
            get
            {
                // Null if the attached screen model is of another type.
                return ScreenModel as MethodParameterScreenModel;
            }
        }
    }
}
