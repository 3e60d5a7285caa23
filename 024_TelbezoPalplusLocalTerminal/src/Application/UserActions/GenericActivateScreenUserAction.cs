/*
 * Offers a generic action that opens a screen. When the action runs, it creates the view and the
 * model from the given types through reflection.
 */
using System;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    /// <summary>
    /// Shows a new screen made of the given view and model types.
    /// </summary>
    public class GenericActivateScreenUserAction : GenericUserAction
    {
        private readonly TerminalController controller;
        private readonly Type viewType;
        private readonly Type modelType;

        public GenericActivateScreenUserAction(TerminalController controller, Type viewType, Type modelType)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            if (viewType == null)
            {
                throw new ArgumentNullException("viewType");
            }

            if (modelType == null)
            {
                throw new ArgumentNullException("modelType");
            }

            this.controller = controller;
            this.viewType = viewType;
            this.modelType = modelType;
            // Name is the model type's simple name, so a type called SampleScreenModel gives the
            // name "SampleScreenModel".
            Name = modelType.Name;
            // ActivateScreen is stored as the action body, and nothing is created until the action
            // runs.
            ActionMethod = ActivateScreen;
        }

        private void ActivateScreen()
        {
            // Both types need a public parameterless constructor and must implement IScreenView
            // and IScreenModel. Otherwise CreateInstance or the cast throws here, not in the
            // constructor.
            var view = (IScreenView)Activator.CreateInstance(viewType);
            var model = (IScreenModel)Activator.CreateInstance(modelType);
            controller.ActivateNextScreen(view, model);
        }
    }
}
