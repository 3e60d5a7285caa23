/*
 * Opens a read-only grid window that shows a CSV file split the way a mapping template reads it.
 * The template supplies the separator, the first row to read and whether that row is a header, and
 * the LumenWorks CsvReader parses the remaining lines into grid rows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using LumenWorks.Framework.IO.Csv;

namespace ChronosCSVImport
{
    /// <summary>
    /// Shows the CSV file in a grid as the mapping template reads it (separator, starting row,
    /// header row); the columns carry the numbers the template maps.
    /// </summary>
    public class CSVPreview : Form
    {
        public CSVPreview(string csvFile, string template)
        {
            XDocument xDoc = XDocument.Load(template);
            char separator = CSVWizard.GetSeparatorFromDoc(xDoc);
            // A missing StartingRow counts as row 1 and a missing HasHeaderRow as no header; text
            // that does not parse throws before any window is built.
            int firstRow = int.Parse(xDoc.Root?.Descendants("StartingRow").FirstOrDefault()?.Value ?? "1");
            bool hasHeader = bool.Parse(xDoc.Root?.Descendants("HasHeaderRow").FirstOrDefault()?.Value ?? "false");

            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
            // StartingRow is 1-based, so a value of 3 skips two lines and parsing starts on the
            // third. With a header, that line becomes the header and is not shown as a grid row.
            string text = string.Join(Environment.NewLine, File.ReadLines(csvFile).Skip(firstRow - 1));
            using (var csv = new CsvReader(new StringReader(text), hasHeader, separator))
            {
                // Records shorter than the field count get null cells instead of raising an error.
                csv.MissingFieldAction = MissingFieldAction.ReplaceByNull;
                for (int i = 1; i <= csv.FieldCount; i++)
                {
                    grid.Columns.Add(i.ToString(), i.ToString());
                }
                while (csv.ReadNextRecord())
                {
                    grid.Rows.Add(Enumerable.Range(0, csv.FieldCount).Select(i => (object)csv[i]).ToArray());
                }
            }

            Text = Path.GetFileName(csvFile);
            ClientSize = new Size(600, 400);
            Controls.Add(grid);
        }
    }
}
