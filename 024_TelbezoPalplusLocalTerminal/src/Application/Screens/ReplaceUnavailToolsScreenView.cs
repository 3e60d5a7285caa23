/*
 * Lets the user pick a replacement for each unavailable tool. Each activation of an entry steps
 * that tool's replacement to the next matching machine object, and after the last one back to
 * none. ListModel wraps the screen model in UnavailableToolList, which supplies the entry texts
 * and holds the selection. ExecuteDefaultAction reads that selection, asks the model for
 * candidates, stores the choice and refreshes the view.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the replacement of unavailable tools: one entry per unavailable tool with the tool
    /// chosen to replace it; picking an entry chooses the next tool that can replace it (after
    /// the last one, none again).
    /// </summary>
    public class ReplaceUnavailToolsScreenView : SimpleScreenView
    {
        private UnavailableToolList list;

        protected override IListScreenModel ListModel
        {
            get
            {
                var model = ScreenModel as ReplaceUnavailToolsScreenModel;
                if (model == null)
                {
                    return null;
                }

                // The wrapper is rebuilt only when the screen model changes, which also resets the
                // selection to -1 (none).
                if (list == null || list.Model != model)
                {
                    list = new UnavailableToolList(model);
                }

                return list;
            }
        }

        protected override void ExecuteDefaultAction()
        {
            var model = ScreenModel as ReplaceUnavailToolsScreenModel;
            // A selection of -1 or one past the entries means nothing valid is chosen, so nothing
            // changes.
            if (model == null || list == null || list.SelectedIndex < 0 || list.SelectedIndex >= model.UnavailableTools.Count)
            {
                return;
            }

            // The index maps into the same enumeration order of Values that ItemTexts uses, so the
            // entry matches the row shown.
            var entry = model.UnavailableTools.Values.ElementAt(list.SelectedIndex);
            // Candidates exclude nulls and the unavailable tool itself.
            var candidates = model.GetMatchingMachineObjects(entry.Item1).Where(tool => tool != null && tool.ObjectId != entry.Item1.ObjectId).ToList();
            // Example with candidates A, B, C: no replacement gives 0 (A); B gives 1+1=2 (C); C
            // gives 3, which is past the end, so the replacement is cleared. A replacement not
            // among the candidates gives -1+1=0 (A).
            int next = entry.Item2 == null ? 0 : candidates.FindIndex(tool => tool.ObjectId == entry.Item2.ObjectId) + 1;
            model.ReplaceUnavailTool(entry.Item1, next < candidates.Count ? candidates[next] : null);
            // The view is refreshed directly with the change name the model uses for its tool
            // list.
            HandlePropertyChanged(model, new PropertyChangedEventArgs(ReplaceUnavailToolsScreenModel.UnavailToolsChanged));
        }

        /// <summary>
        /// The unavailable tools of the model as list entries "tool: replacement".
        /// </summary>
        private sealed class UnavailableToolList : IListScreenModel
        {
            public UnavailableToolList(ReplaceUnavailToolsScreenModel model)
            {
                Model = model;
                SelectedIndex = -1;
            }

            /// <summary>
            /// Compared by ListModel to decide whether this wrapper still belongs to the current
            /// screen model.
            /// </summary>
            public ReplaceUnavailToolsScreenModel Model { get; private set; }

            public IList<string> ItemTexts
            {
                get
                {
                    // Entries read "tool: replacement", with an empty replacement part when none
                    // is chosen.
                    return Model.UnavailableTools.Values
                        .Select(entry => string.Format(CultureInfo.CurrentCulture, "{0}: {1}", entry.Item1.ObjectName, entry.Item2 != null ? entry.Item2.ObjectName : string.Empty))
                        .ToList();
                }
            }

            public int SelectedIndex { get; set; }
        }
    }
}
