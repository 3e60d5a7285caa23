/*
 * List view for MethodTypeListScreenModel. A small adapter maps the model's method-type strings
 * and its selected method type onto the list interface that SimpleScreenView uses, and the default
 * action creates the job.
 */
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    /// <summary>
    /// Shows the methods a job can run; picking one adds the job.
    /// </summary>
    public class MethodTypeListScreenView : SimpleScreenView
    {
        protected override IListScreenModel ListModel
        {
            get
            {
                var model = ScreenModel as MethodTypeListScreenModel;
                // A new adapter is created on each read; it holds no state of its own apart from
                // the model.
                return model == null ? null : new MethodList(model);
            }
        }

        protected override void ExecuteDefaultAction()
        {
            var model = ScreenModel as MethodTypeListScreenModel;
            if (model != null)
            {
                model.CreateJob();
            }
        }

        /// <summary>
        /// Adapter that exposes the model's method-type list as list texts and converts between a
        /// selected index and the selected string.
        /// </summary>
        private sealed class MethodList : IListScreenModel
        {
            private readonly MethodTypeListScreenModel model;

            public MethodList(MethodTypeListScreenModel model)
            {
                this.model = model;
            }

            public IList<string> ItemTexts
            {
                get { return model.MethodTypeList.ToList(); }
            }

            public int SelectedIndex
            {
                // Returns -1 when no method type is selected or the selected one is no longer in
                // the list.
                get { return model.MethodTypeList.ToList().IndexOf(model.SelectedMethodType); }
                // A negative index clears the selection. An index past the end also gives null,
                // through ElementAtOrDefault.
                set { model.SelectedMethodType = value < 0 ? null : model.MethodTypeList.ElementAtOrDefault(value); }
            }
        }
    }
}
