namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    using System.Collections.Generic;
    using Telbezo.Palplus.Base;


    /// <summary>
    /// defines an interface that a user action type is required to implement
    /// according to the integration framework
    /// </summary>
    public interface IUserAction
    {
        /// <summary>
        /// gets and sets the name of the action. the name is supposed to be unique. it is used to identify and select the action
        /// throughout the registration and update process and used as bookmark of the action
        /// </summary>
        string Name
        {
            // Must be unique, since it identifies the action during registration and update.
            get; set;
        }

        /// <summary>
        /// gets and sets the text of the action. the text is displayed in the user interface of the terminal
        /// </summary>
        string Text
        {
            // Display text; it may differ from Name.
            get; set;
        }

        /// <summary>
        /// gets and sets the group of the action
        /// </summary>
        int Group
        {
            // Action group number.
            get; set;
        }

        /// <summary>
        /// gets a collection of menu items representing a path within the actions menu
        /// </summary>
        IEnumerable<string> MenuPath { get; }

        /// <summary>
        /// gets a value indicating whether the user action is available for the user at the current time
        /// </summary>
        bool IsAvailable
        {
            // Availability controls whether the action is shown; IsExecutable controls whether it
            // can run now.
            get;
        }

        /// <summary>
        /// gets a value indicating whether the user action is executable by the user (being currently available)
        /// </summary>
        bool IsExecutable
        {
            // Only meaningful while the action is available.
            get;
        }

        /// <summary>
        /// gets the flags that must be fulfilled to allow this action to be executed
        /// </summary>
        RequiredMachineState ExecutableConditions { get;}

        /// <summary>
        /// checks whether an user action shall be available for a given access level (user role)
        /// </summary>
        bool HasPermission(AccessLevels role);

        /// <summary>
        /// a method to call once the action is executed
        /// </summary>
        System.Action ActionMethod {  get; set; }

        /// <summary>
        /// executes an action if available and executable under the current circumstances
        /// </summary>
        void Execute();
    }
}
