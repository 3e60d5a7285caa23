/*
 * Wraps one caller-made page in a robot-arm workflow. The factory receives the workflow itself, so
 * the page model can refer back to it, and returns the view and model that UpdatePages adds.
 */
using System;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.UIFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    /// <summary>
    /// A workflow of one page, made by the given function.
    /// </summary>
    public class SinglePageWorkflow : RobotArmWorkflowBase
    {
        private readonly string name;
        private readonly Func<SinglePageWorkflow, System.Tuple<IScreenView, IScreenModel>> createPage;

        /// <summary>
        /// createPage must not be null. name may be null and is returned from Name as given.
        /// </summary>
        public SinglePageWorkflow(TerminalController controller, string name, Func<SinglePageWorkflow, System.Tuple<IScreenView, IScreenModel>> createPage)
            : base(controller)
        {
            if (createPage == null)
            {
                throw new ArgumentNullException("createPage");
            }

            this.name = name;
            this.createPage = createPage;
        }

        public override string Name
        {
            get { return name; }
        }

        protected override void UpdatePages()
        {
            // The factory runs on every UpdatePages call, so each call builds a fresh view and
            // model.
            var page = createPage(this);
            AddPage(page.Item1, page.Item2);
        }
    }
}
