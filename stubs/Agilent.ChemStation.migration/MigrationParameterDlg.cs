// Stand-in for ChemStation's sequence container migration dialog: the sequence template, the
// methods folder and the data folder are migrated into a new container folder (copied into it).
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Agilent.ChemStation.Migration
{
    public class MigrationParameterDlg : Form
    {
        private readonly TextBox tbSequence = new TextBox { Name = "tbSequence", Bounds = new Rectangle(12, 28, 460, 20) };
        private readonly TextBox tbMethod = new TextBox { Name = "tbMethod", Bounds = new Rectangle(12, 76, 460, 20) };
        private readonly TextBox tbSource = new TextBox { Name = "tbSource", Bounds = new Rectangle(12, 124, 460, 20) };
        private readonly TextBox tbDestination = new TextBox { Name = "tbDestination", Bounds = new Rectangle(12, 172, 460, 20) };
        private readonly TextBox tbResult = new TextBox { Name = "tbResult", Multiline = true, Bounds = new Rectangle(12, 220, 460, 60) };
        private readonly Button btStart = new Button { Name = "btStart", Text = "Start", Bounds = new Rectangle(397, 292, 75, 25) };

        public MigrationParameterDlg()
        {
            Text = "Sequence Container Migration";
            ClientSize = new Size(484, 329);
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Sequence template", Bounds = new Rectangle(12, 8, 460, 18) }, tbSequence,
                new Label { Text = "Methods folder", Bounds = new Rectangle(12, 56, 460, 18) }, tbMethod,
                new Label { Text = "Data folder", Bounds = new Rectangle(12, 104, 460, 18) }, tbSource,
                new Label { Text = "Container folder", Bounds = new Rectangle(12, 152, 460, 18) }, tbDestination,
                new Label { Text = "Result", Bounds = new Rectangle(12, 200, 460, 18) }, tbResult,
                btStart
            });
            btStart.Click += btStart_Click;
        }

        /// <summary>
        /// Copies the sequence file and the content of the methods and data folders into the
        /// container; on success the fields are cleared for the next migration.
        /// </summary>
        private void btStart_Click(object sender, EventArgs e)
        {
            try
            {
                var container = Path.GetFullPath(tbDestination.Text);
                Directory.CreateDirectory(container);
                File.Copy(tbSequence.Text, Path.Combine(container, Path.GetFileName(tbSequence.Text)));
                int count = 1 + CopyContent(tbMethod.Text, container) + CopyContent(tbSource.Text, container);
                tbResult.Text = string.Format("{0} items migrated to {1}", count, container);
                tbSequence.Text = tbMethod.Text = tbSource.Text = tbDestination.Text = "";
            }
            catch (Exception ex)
            {
                tbResult.Text = ex.Message;
            }
        }

        /// <summary>Copies the entries of a folder, leaving out the container itself.</summary>
        private static int CopyContent(string source, string target)
        {
            int count = 0;
            foreach (var file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
                count++;
            }
            foreach (var dir in Directory.GetDirectories(source))
            {
                if (Path.GetFullPath(dir) != target)
                {
                    var copy = Path.Combine(target, Path.GetFileName(dir));
                    Directory.CreateDirectory(copy);
                    CopyContent(dir, copy);
                    count++;
                }
            }
            return count;
        }
    }
}
