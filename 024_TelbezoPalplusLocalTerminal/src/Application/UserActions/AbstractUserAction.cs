using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    /// <summary>
    /// Base of the terminal's user actions: a menu entry with its text and menu path that is
    /// available, executable and permitted unless a derived action says otherwise.
    /// </summary>
    public abstract class AbstractUserAction : IUserAction
    {
        /// <summary>
        /// The module screen the module actions work on.
        /// </summary>
        protected ModuleScreenModel screenModel;

        /// <summary>
        /// Names the machine object of the module screen in argument errors.
        /// </summary>
        protected const string TARGET = "screenModel.MachineObject";

        private string text;

        protected AbstractUserAction(string text, IEnumerable<string> menuPath)
        {
            this.text = text;
            Name = text;
            MenuPath = menuPath ?? Enumerable.Empty<string>();
        }

        public string Name { get; set; }

        public virtual string Text
        {
            get { return text; }
            set { text = value; }
        }

        public int Group { get; set; }

        public IEnumerable<string> MenuPath { get; set; }

        public virtual bool IsAvailable
        {
            get { return true; }
        }

        public virtual bool IsExecutable
        {
            get { return true; }
        }

        public virtual RequiredMachineState ExecutableConditions
        {
            get { return RequiredMachineState.None; }
        }

        public virtual bool HasPermission(AccessLevels role)
        {
            return true;
        }

        public Action ActionMethod { get; set; }

        public virtual void Execute()
        {
            if (ActionMethod != null)
            {
                ActionMethod();
            }
        }

        /// <summary>
        /// Gets the robot arm of the module screen's machine object (see
        /// <see cref="ModuleScreenModel.TryGetRobotArmModel"/>).
        /// </summary>
        protected bool TryGetRobotArmModel(out IRobotArmModel robotArmModel)
        {
            robotArmModel = null;
            return screenModel != null && screenModel.TryGetRobotArmModel(out robotArmModel);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
