/*
 * Internal contract for a tool configuration view model. It holds a ToolUpdateConfiguration,
 * display switches, a finish-input callback, save readiness with its error text, and an event tied
 * to save readiness.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;

namespace Telbezo.Palplus.Integration.Controls.Base.Interface
{
    internal interface IToolConfigurationViewModel
    {
        bool IsReadOnly { get; }

        ToolUpdateConfiguration ControlConfiguration { get; set; }

        void Unsubscribe();

        bool IsErrorTextNotVisible { get; }

        bool ShowUserDescriptions { get; set; }

        bool HideSamplesLeft { get; set; }

        Action<bool> OnFinishInput { get; set; }

        bool CanSave { get; }

        string CanSaveErrorMessage { get; }

        event EventHandler UpdateCanSaveEventHandler;
    }
}
