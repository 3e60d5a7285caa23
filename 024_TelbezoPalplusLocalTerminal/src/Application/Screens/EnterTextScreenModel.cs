using System;
using System.Collections.Generic;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// A screen to enter a text (a name, a serial number): its default action is given by the
    /// caller and confirms the text.
    /// </summary>
    public class EnterTextScreenModel : ApplicationScreenModelBase
    {
        public const string TextChanged = "Text";
        public const string PromptChanged = "Prompt";

        private readonly List<IUserAction> userActions = new List<IUserAction>();
        private string text = string.Empty;
        private string prompt = string.Empty;
        private string descriptionText = string.Empty;
        private string statusText = string.Empty;

        /// <summary>
        /// The characters the jog wheel offers while editing.
        /// </summary>
        public enum Characters
        {
            UpperCaseLetters,
            LowerCaseLetters,
            NumbersAndSpecialCharacters
        }

        public EnterTextScreenModel()
        {
            TextLength = 15;
            CharacterSet = Characters.UpperCaseLetters;
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                if (text.Length > TextLength)
                {
                    text = text.Substring(0, TextLength);
                }

                OnPropertyChanged(TextChanged);
                OnActionsChanged(ScreenEventArgs.Empty);
            }
        }

        public string Prompt
        {
            get { return prompt; }
            set
            {
                prompt = value ?? string.Empty;
                OnPropertyChanged(PromptChanged);
            }
        }

        /// <summary>
        /// Gets or sets the explanation shown with the text.
        /// </summary>
        public string DescriptionText
        {
            get { return descriptionText; }
            set
            {
                descriptionText = value ?? string.Empty;
                OnPropertyChanged(PromptChanged);
            }
        }

        /// <summary>
        /// Gets the explanation as the screen's information text.
        /// </summary>
        public string InfoText
        {
            get { return string.IsNullOrEmpty(prompt) ? descriptionText : prompt + Environment.NewLine + descriptionText; }
        }

        /// <summary>
        /// Gets or sets the maximum length of the text.
        /// </summary>
        public int TextLength { get; set; }

        public bool IsInEditMode { get; set; }

        public int CaretPosition { get; set; }

        public Characters CharacterSet { get; set; }

        public override string StatusText
        {
            get { return statusText; }
        }

        public override IEnumerable<IUserAction> UserActions
        {
            get { return userActions; }
        }

        /// <summary>
        /// Sets the action that confirms the text.
        /// </summary>
        public void OverrideDefaultAction(IUserAction userAction)
        {
            userActions.Clear();
            if (userAction != null)
            {
                userActions.Add(userAction);
            }

            DefaultUserAction = userAction;
        }

        public void OverrideStatusText(string text)
        {
            statusText = text ?? string.Empty;
            OnScreenChanged(ScreenEventArgs.Empty);
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            OnPropertyChanged(PromptChanged);
            OnPropertyChanged(TextChanged);
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }
    }
}
