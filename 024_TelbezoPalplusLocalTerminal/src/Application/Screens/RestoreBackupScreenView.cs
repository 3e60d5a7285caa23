using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the backup restore screen: the backup archives by their file names; the chosen
    /// archive is the one to restore.
    /// </summary>
    public class RestoreBackupScreenView : SimpleScreenView
    {
        private ArchiveList archiveList;

        protected override IListScreenModel ListModel
        {
            get
            {
                var model = ScreenModel as RestoreBackupScreenModel;
                if (model == null)
                {
                    return null;
                }

                if (archiveList == null || archiveList.Model != model)
                {
                    archiveList = new ArchiveList(model);
                }

                return archiveList;
            }
        }

        /// <summary>
        /// The backup archives of the model as a list; selecting an entry selects its archive.
        /// </summary>
        private sealed class ArchiveList : IListScreenModel
        {
            public ArchiveList(RestoreBackupScreenModel model)
            {
                Model = model;
            }

            public RestoreBackupScreenModel Model { get; private set; }

            public IList<string> ItemTexts
            {
                get { return Model.BackupArchives.Select(archive => archive.FileName).ToList(); }
            }

            public int SelectedIndex
            {
                get { return Model.BackupArchives.ToList().IndexOf(Model.SelectedArchive); }
                set { Model.SelectedArchive = value >= 0 && value < Model.BackupArchives.Count() ? Model.BackupArchives.ElementAt(value) : null; }
            }
        }
    }
}
