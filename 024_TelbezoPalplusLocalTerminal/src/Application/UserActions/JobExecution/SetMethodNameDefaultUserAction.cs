/*
 * Provides the default soft-key action of the method-name entry screen, whose label and effect
 * depend on the screen model's edit state. Outside edit mode it reads OK and returns to the
 * previous screen. In edit mode it cycles the keyboard character set, and the caret position
 * decides whether numbers and special characters join the cycle. The action keeps only the screen
 * model and reads its IsInEditMode, CaretPosition, CharacterSet and CanBeEdited anew on each call,
 * so Text, IsAvailable and Execute follow the model's current state.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.UserActions.JobExecution
{
    using System;

    using Telbezo.Palplus.LocalTerminal.Application.Screens;
    using Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.Resources;

    using NLog;

    /// <summary>
    /// UserAction for <see cref="SetMethodNameScreenModel"/>.
    /// </summary>
    internal class SetMethodNameDefaultUserAction : AbstractUserAction
    {
        #region logging

        private static readonly Logger logger = LogManager.GetLogger(typeof(SetMethodNameDefaultUserAction).FullName);
        #endregion
        #region fields

        /// <summary>
        /// Source of all state for this action; the constructor rejects null, so later members use
        /// it without checks.
        /// </summary>
        private readonly SetMethodNameScreenModel setMethodNameScreenModel;

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SetMethodNameDefaultUserAction"/> class.
        /// </summary>
        /// <param name="setMethodNameScreenModel">
        /// the screen model
        /// </param>
        public SetMethodNameDefaultUserAction(SetMethodNameScreenModel setMethodNameScreenModel, System.Collections.Generic.IEnumerable<string> menuPath)
            : base(TerminalResources.MenuItem_Ok, menuPath)
        {
            if (setMethodNameScreenModel == null) throw new ArgumentNullException("setMethodNameScreenModel");

            this.setMethodNameScreenModel = setMethodNameScreenModel;
        }

        #endregion constructor

        /// <summary>
        ///   Gets the text.
        /// </summary>
        /// <value>The text.</value>
        public override string Text
        {
            get
            {
                // In edit mode the label names the character set the user can switch to, so it
                // follows the same caret-dependent cycle as Execute.
                if (this.setMethodNameScreenModel.IsInEditMode)
                {
                    // At caret position 0 only the two letter sets are offered. Example:
                    // CharacterSet LowerCaseLetters gives MenuItem_UpperABC, and Execute then
                    // switches to UpperCaseLetters.
                    if (this.setMethodNameScreenModel.CaretPosition == 0)
                    {
                        if (setMethodNameScreenModel.CharacterSet == EnterTextScreenModel.Characters.UpperCaseLetters)
                        {
                            return TerminalResources.MenuItem_LowerABC;
                        }
                        else
                        {
                            return TerminalResources.MenuItem_UpperABC;
                        }
                    }

                    // Past position 0 the label names the next set in the three-step cycle.
                    // Example: LowerCaseLetters gives MenuItem_SpecialCharactersAnd123, matching
                    // Execute's switch to NumbersAndSpecialCharacters.
                    if (setMethodNameScreenModel.CharacterSet == EnterTextScreenModel.Characters.UpperCaseLetters)
                    {
                        return TerminalResources.MenuItem_LowerABC;
                    }
                    else if (setMethodNameScreenModel.CharacterSet == EnterTextScreenModel.Characters.LowerCaseLetters)
                    {
                        return TerminalResources.MenuItem_SpecialCharactersAnd123;
                    }
                    else
                    {
                        return TerminalResources.MenuItem_UpperABC;
                    }
                }
                else
                {
                    // Outside edit mode the label is the same OK text passed to the base
                    // constructor.
                    return TerminalResources.MenuItem_Ok;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is available.
        /// Once this is <c>true</c>, it is guaranteed that the action can be executed.
        /// This carries <see cref="AbstractUserAction.IsExecutable"/> on.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is available; otherwise, <c>false</c>.
        /// </value>
        public override bool IsAvailable
        {
            get
            {
                // Offered as OK outside edit mode, and in edit mode only while the name can be edited.
                return (!this.setMethodNameScreenModel.IsInEditMode || this.setMethodNameScreenModel.CanBeEdited);
            }
        }

        /// <summary>
        ///   Execute this instance method.
        /// </summary>
        public override void Execute()
        {
            // The controller check comes before the edit-mode branch, so without a controller not
            // even the character set changes.
            var controller = this.setMethodNameScreenModel.Controller;
            if (controller == null)
            {
                return;
            }

            if (this.setMethodNameScreenModel.IsInEditMode)
            {
                // At caret position 0 only upper and lower case alternate. If
                // NumbersAndSpecialCharacters is active here, neither branch matches and the set
                // stays as it is.
                if (this.setMethodNameScreenModel.CaretPosition == 0) // circle through: ABC   abc  ABC ...
                {
                    if (this.setMethodNameScreenModel.CharacterSet == EnterTextScreenModel.Characters.UpperCaseLetters)
                    {
                        this.setMethodNameScreenModel.CharacterSet = EnterTextScreenModel.Characters.LowerCaseLetters;
                    }
                    else if (this.setMethodNameScreenModel.CharacterSet == EnterTextScreenModel.Characters.LowerCaseLetters)
                    {
                        this.setMethodNameScreenModel.CharacterSet = EnterTextScreenModel.Characters.UpperCaseLetters;
                    }
                }
                else // circle through: ABC   abc   &?()123   ABC ...
                {
                    // After position 0 all three sets rotate: UpperCaseLetters to LowerCaseLetters
                    // to NumbersAndSpecialCharacters and back to UpperCaseLetters.
                    if (this.setMethodNameScreenModel.CharacterSet == EnterTextScreenModel.Characters.UpperCaseLetters)
                    {
                        this.setMethodNameScreenModel.CharacterSet = EnterTextScreenModel.Characters.LowerCaseLetters;
                    }
                    else if (this.setMethodNameScreenModel.CharacterSet == EnterTextScreenModel.Characters.LowerCaseLetters)
                    {
                        this.setMethodNameScreenModel.CharacterSet = EnterTextScreenModel.Characters.NumbersAndSpecialCharacters;
                    }
                    else if (this.setMethodNameScreenModel.CharacterSet == EnterTextScreenModel.Characters.NumbersAndSpecialCharacters)
                    {
                        this.setMethodNameScreenModel.CharacterSet = EnterTextScreenModel.Characters.UpperCaseLetters;
                    }
                }
            }
            else
            {
                // Outside edit mode the action works as OK and leaves this screen through the
                // controller's screen stack.
                controller.ActivatePreviousScreen();
            }
        }
    }
}
