/*
 * Adapts ModuleTypeListScreenModel to the simple list view. A private wrapper turns the module
 * types into row texts and maps the row index to and from the model's selected type. The default
 * action asks the model to create the module.
 */
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the module types that can be added; picking one creates the module.
    /// </summary>
    public class ModuleTypeListScreenView : SimpleScreenView
    {
        protected override IListScreenModel ListModel
        {
            get
            {
                var model = ScreenModel as ModuleTypeListScreenModel;
                // A new wrapper is built on every read; it holds no state beyond the model, so the
                // rows always reflect the model's current types.
                return model == null ? null : new TypeList(model);
            }
        }

        protected override void ExecuteDefaultAction()
        {
            var model = ScreenModel as ModuleTypeListScreenModel;
            if (model != null)
            {
                model.CreateModule();
            }
        }

        private sealed class TypeList : IListScreenModel
        {
            private readonly ModuleTypeListScreenModel model;

            public TypeList(ModuleTypeListScreenModel model)
            {
                this.model = model;
            }

            public IList<string> ItemTexts
            {
                get { return model.ModuleTypeList.Select(type => type.Name).ToList(); }
            }

            public int SelectedIndex
            {
                // Returns -1 when no type is selected or when the selected type is not in the
                // list.
                get { return model.ModuleTypeList.ToList().IndexOf(model.SelectedModuleType); }
                // A negative index clears the selection. An index past the end yields the default
                // element.
                set { model.SelectedModuleType = value < 0 ? null : model.ModuleTypeList.ElementAtOrDefault(value); }
            }
        }
    }
}
