/*
 * Abstract base for workflow screens that edit a tool's parameters: it rejects a null tool at
 * construction, keeps the tool for derived screens, and offers a user-action list holding only the
 * inherited previous-screen action.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    using System;
    using System.Collections.Generic;
    using Telbezo.Palplus.LocalTerminal.Application.Main;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.PalPlusApi;

    /// <summary>
    /// abstract base class for screens to configure tool parameter.
    /// </summary>
    public abstract class ConfigureToolParameterScreenModelBase : WorkflowScreenModelBase
    {
        #region Fields

        private IMachineObjectData tool;

        private readonly List<IUserAction> userActions = new List<IUserAction>();

        #endregion

        #region Constructors

        protected ConfigureToolParameterScreenModelBase(
            ApplicationWorkflowBase workflowBase,
            IMachineObjectData tool)
            : base(workflowBase)
        {
            // The argument is checked before any field is assigned, so construction with a null
            // tool fails with no tool stored.
            if (tool == null)
            {
                throw new ArgumentNullException("tool");
            }

            this.tool = tool;

            // This replaces the field's initial empty list, which readonly allows only inside a
            // constructor; the base constructor has already run when the inherited action is read.
            this.userActions = new List<IUserAction> { this.ActivatePreviousScreenUserAction };
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the tool for which the configuration is changed
        /// </summary>
        public IMachineObjectData Tool
        {
            get
            {
                return this.tool;
            }

            // Unlike the constructor, the setter has no null check, so assigning null makes Tool
            // return null.
            set
            {
                this.tool = value;
            }
        }

        /// <summary>
        /// Every call returns the same list instance, which holds one action.
        /// </summary>
        public override IEnumerable<IUserAction> UserActions
        {
            get
            {
                return this.userActions;
            }
        }

        #endregion
    }
}
