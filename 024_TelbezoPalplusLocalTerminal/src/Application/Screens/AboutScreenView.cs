/*
 * Shows the about screen's version entries as a list. A fresh adapter is built on every read of
 * ListModel, so the lines reflect the model's current data and no selection carries over between
 * reads.
 */
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Lists the version information of the about screen.
    /// </summary>
    public class AboutScreenView : SimpleScreenView
    {
        protected override IListScreenModel ListModel
        {
            get
            {
                var model = ScreenModel as AboutScreenModel;
                // Any screen model other than an AboutScreenModel yields no list.
                return model == null ? null : new VersionList(model);
            }
        }

        private sealed class VersionList : IListScreenModel
        {
            private readonly AboutScreenModel model;

            public VersionList(AboutScreenModel model)
            {
                this.model = model;
                // The selection starts at -1, before any item.
                SelectedIndex = -1;
            }

            public IList<string> ItemTexts
            {
                get
                {
                    // Unavailable entries are skipped, and each remaining entry becomes one line
                    // of the form "description: info".
                    return model.VersionInformations.Where(info => info.IsAvailable)
                        .Select(info => info.VersionDescription + ": " + info.VersionInfo).ToList();
                }
            }

            public int SelectedIndex { get; set; }
        }
    }
}
