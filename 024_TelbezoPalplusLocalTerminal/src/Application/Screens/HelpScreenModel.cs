/*
 * Shows a fixed, read-only list of the terminal keys and what they do.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the terminal keys and what they do.
    /// </summary>
    public class HelpScreenModel : ListScreenModelBase
    {
        public override string StatusText
        {
            get { return TerminalResources.MenuItem_TerminalKeys; }
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            // Every item carries a null object, so selecting an entry never opens anything. Some
            // labels use resource text and others are fixed English.
            return new List<KeyValuePair<string, object>>
            {
                Item("Up / Down (wheel): " + TerminalResources.MenuItem_Select, null),
                Item("Enter: " + TerminalResources.MenuItem_Ok, null),
                Item("Esc: " + TerminalResources.MenuItem_Back, null),
                Item("Home: home screen", null),
                Item("F3: stop", null),
                Item("F5 (both function buttons): user role", null),
                Item("F11 / Print: screenshot", null)
            };
        }
    }
}
