/*
 * A dialog that maps the columns of a sample list onto column numbers of a CSV file and saves that
 * mapping as an XML template. On load it builds the working XML, either the built-in default or
 * the template file reconciled with the cells of the sample list's first line. It then reads the
 * header, possible-columns, starting-row and separator settings from that XML. ReadCSV counts the
 * fields in the chosen row of CSVFile, reloads a DataSet from the XML and binds the grid to its
 * column rows. Saving writes the DataSet plus the settings elements to a user-chosen file and
 * closes with OK. Template, Method, CSVFile and SampleList must be set before the form is shown,
 * because Load uses them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using JaldaVo.Chronos.Plugin;
using static JaldaVo.Chronos.Plugin.Helpers;
using ChronosCSVImport.Resources;
using LumenWorks.Framework.IO.Csv;

namespace ChronosCSVImport
{
    public partial class EditTemplate : Form
    {
        /// <summary>
        /// Path of a template file; null or empty makes the editor start from basexml.
        /// btnSave_Click replaces it with the path chosen in the save dialog.
        /// </summary>
        public string Template { get; set; } = null;
        public string Method { get; set; }
        public string CSVFile { get; set; }
        public string MethodPath { get; set; } = null;
        /// <summary>
        /// Only the first line is used; with no lines, ElementAt(0) throws in UpdateTemplateXML and
        /// UpdateDataSetFromMethod.
        /// </summary>
        public ISampleListAccessor SampleList { get; set; } = null;
        public int FirstRow { get; set; }
        public bool HasHeader { get; set; } = false;
        /// <summary>
        /// Overwritten with the field count every time GetCSVColumns runs, and saved under the
        /// TagPossibleColumns element.
        /// </summary>
        public int PossibleColumns { get; set; }
        /// <summary>
        /// Working template text that ReadCSV loads into dataSet1; after a save it holds the saved
        /// document.
        /// </summary>
        public string TemplateXML { get; set; }
        public Char Separator { get; set; }
        /// <summary>
        /// Upper bound of the CSV column numbers offered in the mapping drop-down (1 to this
        /// value).
        /// </summary>
        public Int32 NumberofCSVColumns { get; set; } = 0;
        private const string TagCSVSeparator = "CSVseparator";
        private const string TagStartingRow = "StartingRow";
        private const string TagHasHeaderRow = "HasHeaderRow";
        /// <summary>
        /// The element name written to and read from template files is the literal text
        /// "TagPossibleColumns".
        /// </summary>
        private const string TagPossibleColumns = "TagPossibleColumns";

        /// <summary>
        /// Injected so that callers can replace MessageBox.Show; every error dialog in this form
        /// goes through it.
        /// </summary>
        private readonly CSVWizard.ShowMsgBox mMessageBoxService;
        /// <summary>
        /// Default template with one mapped column and no header-row or possible-columns element,
        /// so loading it gives HasHeader false and PossibleColumns 1.
        /// </summary>
        private string basexml = @"<?xml version=""1.0""?>
 <CSVColumnMapping>
  <CSVseparator>,</CSVseparator>
  <StartingRow>1</StartingRow>
  <Columns>
    <column use=""True"" name=""Sample Name"" no=""1"" />
  </Columns>
</CSVColumnMapping>";

        /// <summary>
        /// The three grid columns are created once and re-added by each ReadCSV call after the
        /// grid's columns are cleared.
        /// </summary>
        readonly System.Windows.Forms.DataGridViewCheckBoxColumn mDgvUse = new DataGridViewCheckBoxColumn();
        readonly System.Windows.Forms.DataGridViewTextBoxColumn mDgvName = new DataGridViewTextBoxColumn();
        readonly System.Windows.Forms.DataGridViewComboBoxColumn mDgvMap = new DataGridViewComboBoxColumn();

        /// <summary>
        /// Uses the standard WinForms message box as the message service.
        /// </summary>
        public EditTemplate() : this(MessageBox.Show)
        {
        }

        public EditTemplate(CSVWizard.ShowMsgBox msgbox)
        {
            // Stored before InitializeComponent so that the service exists before any
            // designer-wired handler can run.
            mMessageBoxService = msgbox;
            dataSet1 = new System.Data.DataSet();
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Any failure while building the editor is traced, shown with the main window as owner,
        /// and closes the form.
        /// </summary>
        private void frmEditTemplate_Load(object sender, EventArgs e)
        {
            try
            {
                LoadTemplateEditor();
            }
            catch (Exception ex)
            {
                Debug.TraceWriteExceptionInfo("Load CSV template editor", ex);
                mMessageBoxService(Gui.MainWindow,
                    string.Format(LocalizeCSVImport.frmEditTemplate_frmEditTemplate_Load_Error_while_loading_template_editor, ex.Message),
                    LocalizeCSVImport.frmEditTemplate_frmEditTemplate_Load_Initialization_failed,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Close();
            }
        }

        private void LoadTemplateEditor()
        {
            // An empty or null Template selects the built-in default XML.
            if (string.IsNullOrEmpty(Template))
            {
                TemplateXML = basexml;
            }
            else
            {
                // Use UpdateTemplateXML to combine current method's CSV columns info with template XML
                TemplateXML = UpdateTemplateXML(Template);
            }

            // Read template XML to get first row setting
            XDocument templatedoc = XDocument.Parse(TemplateXML);
            XElement hasheader = templatedoc.Descendants(TagHasHeaderRow).FirstOrDefault();
            if (hasheader != null)
            {
                // bool.Parse accepts only True or False (any case); other text throws, and the
                // Load handler reports it and closes the form.
                HasHeader = bool.Parse(hasheader.Value);
                ckHeaderRow.Checked = HasHeader;
            }
            else
            {
                HasHeader = false;
                ckHeaderRow.Checked = false;
            }

            XElement possiblecolumns = templatedoc.Descendants(TagPossibleColumns).FirstOrDefault();
            if (possiblecolumns != null)
            {
                // A non-numeric value throws here and ends loading through the Load handler.
                PossibleColumns = int.Parse(possiblecolumns.Value);
            }
            else
            {
                PossibleColumns = 1;
            }

            XElement startrow = templatedoc.Descendants(TagStartingRow).FirstOrDefault();
            if (startrow != null)
            {
                // Setting numStartingRow.Value throws if the number lies outside the control's
                // Minimum of 1 and its Maximum.
                mStartup = true;
                FirstRow = int.Parse(startrow.Value);
                numStartingRow.Value = FirstRow;
            }
            else
            {
                // Without a StartingRow element, FirstRow is 1, which matches the control's
                // designer value of 1.
                XElement sr = new XElement(TagStartingRow, "1");
                templatedoc.Root?.Descendants(TagCSVSeparator)?.FirstOrDefault()?.AddAfterSelf(sr);
                FirstRow = 1;
            }

            mStartup = true;

            Separator = CSVWizard.GetSeparatorFromDoc(templatedoc);

            // Must run after Separator and the starting row are set, because the column count
            // depends on both.
            ReadCSV();
        }

        private void ReadCSV()
        {
            try
            {
                // Counts fields first, so the drop-down built below offers exactly the numbers 1
                // to that count.
                NumberofCSVColumns = GetCSVColumns();

                // Read template XML
                dataSet1 = new System.Data.DataSet();
                TextReader templateReader = new StringReader(TemplateXML);
                // ReadXml infers tables from the element structure; the grid binds to Tables[2],
                // the table of column elements with their use, name and no attributes.
                dataSet1.ReadXml(templateReader, XmlReadMode.Auto);

                // A tab is shown as the two characters backslash and t, which
                // txSeparator_TextChanged turns back into a tab.
                if (Separator == '\t')
                {
                    txSeparator.Text = "\\t";
                }
                else
                {
                    txSeparator.Text = Separator.ToString();
                }

                // set up datagridview from dataset - has to remove and re-add the colums as can't get the bindings to work
                dataGridView1.AutoGenerateColumns = false;
                // AutoGenerateColumns is off, so the grid shows only the three columns added
                // below.
                dataGridView1.Columns.Clear();
                dataGridView1.DataSource = dataSet1.Tables[2];

                // Use column
                mDgvUse.DataPropertyName = "use";
                // The use attribute holds the strings True and False, so the check box is given
                // those strings as its values.
                mDgvUse.TrueValue = "True";
                mDgvUse.FalseValue = "False";
                mDgvUse.Width = 50;
                mDgvUse.HeaderText = LocalizeCSVImport.frmEditTemplate_ReadCSV_Use;
                dataGridView1.Columns.Add(mDgvUse);

                // Name column - the Sample List Header
                mDgvName.DataPropertyName = "name";
                mDgvName.Width = 300;
                mDgvName.HeaderText = LocalizeCSVImport.frmEditTemplate_frmEditTemplate_Load_Sample_List_Column;
                // Names come from the sample list and cannot be edited here; only use and no can
                // be changed.
                mDgvName.ReadOnly = true;
                dataGridView1.Columns.Add(mDgvName);

                // No column - drop down to select the column
                mDgvMap.DataPropertyName = "no";
                mDgvMap.Width = 100;
                mDgvMap.HeaderText = LocalizeCSVImport.frmEditTemplate_frmEditTemplate_Load_CSV_Column_No_;
                mDgvMap.Items.Clear();
                // Items are strings to match the string no attribute; for example, 4 fields give
                // "1" to "4", and a stored "6" would raise DataError.
                for (int x = 1; x <= NumberofCSVColumns; x++)
                {
                    mDgvMap.Items.Add(x.ToString());
                }
                dataGridView1.Columns.Add(mDgvMap);

                dataGridView1.CellFormatting += dataGridView1_CellFormatting;

                UpdateDataSetFromMethod();

                // update the display
                dataGridView1.Invalidate();
            }
            catch (Exception ex)
            {
                Debug.TraceWriteExceptionInfo("CSV read to template editor", ex);
                mMessageBoxService(this,
                    string.Format(LocalizeCSVImport.frmEditTemplate_ReadCSV_, ex.Message),
                    LocalizeCSVImport.frmEditTemplate_ReadCSV_CSV_read_error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the number of fields in the CSV line at the starting row and also stores it in
        /// PossibleColumns.
        /// </summary>
        internal int GetCSVColumns()
        {
            int startnum = int.Parse(numStartingRow.Text);
            string testline = "";
            using (StreamReader sr = new StreamReader(File.OpenRead(CSVFile)))
            {
                for (int x = 0; x < startnum; x++)
                {
                    testline = sr.ReadLine();
                }
            }
            // The chosen line is copied to its own temp file, named with a timestamp to the
            // second, so that CsvReader parses that single line with the current separator.
            string tmpfilename = Path.GetTempPath() + "Headerdaten_" + DateTime.Now.ToString(@"yyyy-MM-dd_HHmmss") + ".csv";
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(tmpfilename))
            {
                sw.Write(testline);
            }

            Int32 retcolumns;
            using (CsvReader csv = new CsvReader(new StreamReader(tmpfilename), HasHeader, Separator))
            {
                csv.MissingFieldAction = MissingFieldAction.ReplaceByNull;
                // FieldCount is the number of fields CsvReader finds in that one line, parsed with
                // the current HasHeader and Separator.
                retcolumns = csv.FieldCount;
            }
            PossibleColumns = retcolumns;
            File.Delete(tmpfilename);
            return retcolumns;
        }

        /// <summary>
        /// Loads the template file twice: the XmlDocument is only searched, and all edits go to the
        /// XElement copy, whose text is returned.
        /// </summary>
        private string UpdateTemplateXML(string template)
        {
            // The template must reflect the columns of the current method's sample list:
            // columns in the sample list but not in the template are added (unused, mapped to column 1),
            // columns in the template but not in the sample list are removed.
            List<string> NewList = new List<string>();
            XmlDocument newdoc = new XmlDocument();
            newdoc.Load(template);
            XElement tmpdoc = XElement.Load(template);

            // Images sample list can't contain more than one row, hence can hard-wire the sample row to the first one in the list.
            ISampleListLine sample = SampleList.Lines.ElementAt(0);
            // Method is assigned to the line before its Cells are read.
            sample.Method = Method;
            // Check for columns in cells not in the template columns and write to "inserted columns"
            foreach (KeyValuePair<string, ICellAccessor> entry in sample.Cells)
            {
                string value = entry.Key;
                if (newdoc.DocumentElement?["Columns"] != null)
                {
                    // The //column path searches the whole document, not only the Columns element.
                    XmlNodeList columns = newdoc.DocumentElement?["Columns"]?.SelectNodes(@"//column");
                    if (columns != null)
                    {
                        bool found = false;
                        foreach (XmlNode node in columns)
                        {
                            // Every column element is expected to have a name attribute; one
                            // without it makes this comparison throw.
                            if (node.Attributes?["name"].InnerText == value)
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            NewList.Add(value);
                        }
                    }
                }
            }

            if (NewList.Any())
            {
                XElement element = tmpdoc.Descendants("Columns").FirstOrDefault();
                foreach (string columnName in NewList)
                {
                    // Columns new to the template are added as unused and mapped to CSV column 1.
                    element?.Add(new XElement("column", new XAttribute("use", "False"), new XAttribute("name", columnName), new XAttribute("no", "1")));
                }
            }

            List<string> RemoveList = new List<string>();

            // This pass walks the unchanged XmlDocument, so columns added above are never
            // candidates for removal.
            if (newdoc.DocumentElement?["Columns"] != null)
            {
                XmlNodeList columns = newdoc.DocumentElement?["Columns"]?.SelectNodes(@"//column");
                if (columns != null)
                {
                    foreach (XmlNode node in columns)
                    {
                        bool found = false;
                        // is it in cells?
                        foreach (KeyValuePair<string, ICellAccessor> entry in sample.Cells)
                        {
                            string value = entry.Key;
                            if (node.Attributes?["name"].InnerText == value)
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            RemoveList.Add(node.Attributes?["name"].InnerText);
                        }
                    }
                }
            }

            if (RemoveList.Any())
            {
                foreach (string nodeName in RemoveList)
                {
                    // Each pass removes one element with the name; a name that appears twice is
                    // listed twice and so removed twice.
                    tmpdoc.Element("Columns")?.Elements("column").Where(x => x.Attribute("name")?.Value == nodeName).FirstOrDefault()?.Remove();
                }
            }

            return tmpdoc.ToString();
        }

        private void UpdateDataSetFromMethod()
        {
            // Only fetches the first line; with an empty sample list this throws, and ReadCSV
            // reports the error.
            ISampleListLine sample = SampleList.Lines.ElementAt(0);
        }

        /// <summary>
        /// Turns the stored strings True and False into booleans for the check-box column; any
        /// other value is left as it is.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                if (e.Value != null)
                {
                    if (e.Value.ToString() == "True")
                    {
                        e.Value = true;
                    }
                    else if (e.Value.ToString() == "False")
                    {
                        e.Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// The two characters backslash and t mean a tab; other input must be exactly one
        /// character, or Convert.ToChar throws and the separator stays unchanged.
        /// </summary>
        private void txSeparator_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txSeparator.Text == "\\t")
                {
                    Separator = '\t';
                }
                else
                {
                    Separator = Convert.ToChar(txSeparator.Text);
                }
                // A new separator can change the field count, so the mappings and the drop-down
                // are rebuilt from the new count.
                NumberofCSVColumns = GetCSVColumns();

                foreach (DataRow row in dataSet1.Tables[2].Rows)
                {
                    // Every mapping goes back to 1 so that no row keeps a number above the new
                    // count; with 3 fields, a row mapped to "5" would have no matching item.
                    row["no"] = "1";
                }
                dataGridView1.Invalidate();

                mDgvMap.Items.Clear();
                for (int x = 1; x <= NumberofCSVColumns; x++)
                {
                    mDgvMap.Items.Add(x.ToString());
                }
                dataGridView1.Invalidate();
            }
            catch (Exception ex)
            {
                Debug.TraceWriteExceptionInfo("CSV separator changed", ex);
            }
        }

        // <summary>
        // This tries to catch column indexing errors, generally caused by an incorrect separator character
        // through the old method of displaying dataset errors, it was possible for it to try and
        // duplicate the error with the messagebox.show error trailing with,
        // hence the silent future occurences
        // </summary>
        // <param name="sender"></param>
        // <param name="e"></param>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError stops the grid from showing its own error dialog, and nothing is
            // rethrown.
            string msg = e.Exception.Message;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string path = MethodPath;
                // Any Template other than the empty string makes its folder the start folder of
                // the dialog instead of MethodPath.
                if (Template != "") // Changed as from 4.15 to allow edit of the template files after the method editor had initiated
                {
                    path = Path.GetDirectoryName(Template);
                }
                using (SaveFileDialog sd = new SaveFileDialog
                {
                    DefaultExt = "ccm",
                    Filter = LocalizeCSVImport.Chronos_CSV_Template_ccm_file_filter,
                    InitialDirectory = path,
                    FileName = Path.GetFileName(Template),
                    OverwritePrompt = true
                })
                {
                    if (sd.ShowDialog(this) == DialogResult.Cancel)
                    {
                        return;
                    }

                    // Save template XML
                    Template = sd.FileName;

                    // FirstRow and HasHeader are taken from the controls only here, at save time.
                    dataSet1.AcceptChanges();
                    FirstRow = int.Parse(numStartingRow.Text);
                    HasHeader = ckHeaderRow.Checked;

                    // The saved file is the DataSet's own XML, with each settings element found at
                    // any depth or, if missing, appended to the root.
                    XDocument linqdoc = XDocument.Parse(dataSet1.GetXml());
                    linqdoc.Declaration = new XDeclaration("1.0", "UTF-8", null);
                    XElement hasHeaderElement = linqdoc.Root.Descendants(TagHasHeaderRow).FirstOrDefault();
                    if (hasHeaderElement == null)
                    {
                        hasHeaderElement = new XElement(TagHasHeaderRow);
                        linqdoc.Root.Add(hasHeaderElement);
                    }
                    hasHeaderElement.Value = HasHeader.ToString();

                    XElement separatorElement = linqdoc.Root.Descendants(TagCSVSeparator).FirstOrDefault();
                    if (separatorElement == null)
                    {
                        separatorElement = new XElement(TagCSVSeparator);
                        linqdoc.Root.Add(separatorElement);
                    }
                    if (Separator == '\t')
                    {
                        // A tab is written as backslash and t, the same text the separator box
                        // uses.
                        separatorElement.Value = "\\t";

                    }
                    else
                    {
                        separatorElement.Value = Separator.ToString();
                    }

                    XElement startingRowElement = linqdoc.Root.Descendants(TagStartingRow).FirstOrDefault();
                    if (startingRowElement == null)
                    {
                        startingRowElement = new XElement(TagStartingRow);
                        linqdoc.Root.Add(startingRowElement);
                    }
                    startingRowElement.Value = FirstRow.ToString();

                    XElement possibleColumnsElement = linqdoc.Root.Descendants(TagPossibleColumns).FirstOrDefault();
                    if (possibleColumnsElement == null)
                    {
                        possibleColumnsElement = new XElement(TagPossibleColumns);
                        linqdoc.Root.Add(possibleColumnsElement);
                    }
                    possibleColumnsElement.Value = PossibleColumns.ToString();

                    linqdoc.Save(Template);

                    // Return template XML
                    StringBuilder sb = new StringBuilder();
                    // XDocument.Save on a StringWriter writes a UTF-16 declaration, so TemplateXML
                    // differs from the file in its declared encoding.
                    TextWriter tw = new StringWriter(sb);
                    linqdoc.Save(tw);
                    TemplateXML = sb.ToString();

                    // On OK the caller can read Template and TemplateXML for the saved result.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                Debug.TraceWriteExceptionInfo("Save template", ex);
                mMessageBoxService(this,
                    string.Format(LocalizeCSVImport.frmEditTemplate_btnSave_Click_SaveTemplateFailed0, ex.Message),
                    LocalizeCSVImport.frmEditTemplate_btnSave_Click_CouldNotSaveTemplate,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private bool mStartup = true;
        /// <summary>
        /// The first call after mStartup is set only clears the flag; the check box value reaches
        /// HasHeader only when the template is saved.
        /// </summary>
        private void ckHeaderRow_CheckedChanged(object sender, EventArgs e)
        {
            if (mStartup)
            {
                mStartup = false;
                return;
            }
        }

        private void btnLoadNow_Click(object sender, EventArgs e)
        {
            // Re-counts columns with the current separator and starting row and reloads the grid
            // from TemplateXML, so unsaved edits in the grid are dropped.
            ReadCSV();
        }
    }
}
