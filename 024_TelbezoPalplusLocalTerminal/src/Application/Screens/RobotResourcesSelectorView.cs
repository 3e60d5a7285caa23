using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the robot arm choice: the arms by their display names, the default selection
    /// chosen first; the chosen arm is handed to the model.
    /// </summary>
    public class RobotResourcesSelectorView : SimpleScreenView
    {
        private SelectorList selectorList;

        protected override IListScreenModel ListModel
        {
            get
            {
                var model = ScreenModel as RobotResourcesSelectorViewModel;
                if (model == null || model.SelectorItems == null)
                {
                    return null;
                }

                if (selectorList == null || selectorList.Model != model)
                {
                    selectorList = new SelectorList(model);
                }

                return selectorList;
            }
        }

        /// <summary>
        /// The arms of the selector model as a list; selecting an entry selects its arm.
        /// </summary>
        private sealed class SelectorList : IListScreenModel
        {
            private int selectedIndex = -1;

            public SelectorList(RobotResourcesSelectorViewModel model)
            {
                Model = model;
                SelectedIndex = model.DefaultSelection;
            }

            public RobotResourcesSelectorViewModel Model { get; private set; }

            public IList<string> ItemTexts
            {
                get { return Model.SelectorItems.Select(item => Model.GetRobotArmDisplayName(item)).ToList(); }
            }

            public int SelectedIndex
            {
                get { return selectedIndex; }
                set
                {
                    var items = Model.SelectorItems.ToList();
                    if (value >= 0 && value < items.Count)
                    {
                        selectedIndex = value;
                        Model.Select(this, items[value]);
                    }
                }
            }
        }
    }
}
