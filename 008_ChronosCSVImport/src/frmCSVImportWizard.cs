/*
 * Collects the settings for a CSV import (mapping template, method file, CSV file, sample count
 * and an optional sample list file) and returns them to the caller through public properties and
 * DialogResult. Load copies the caller's property values into the controls, and the TextChanged
 * handlers copy control text back, so the properties and text boxes stay equal. Both import
 * buttons first check the template against the method's columns with CompareMethodAndTemplate,
 * then SaveValues reads the separator and first row from the template and persists the choices to
 * application settings. The template editor and the CSV preview open as modeless child forms, held
 * in fields and closed together with this form. mSampleList must hold at least one line before
 * editing or importing, because both read its first line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using JaldaVo.Chronos.Plugin;
using JaldaVo.Chronos.Plugin.Helpers;

namespace ChronosCSVImport
{
    public partial class frmCSVImportWizard : Form
    {
        /// <summary>
        /// Modeless editor opened by btnEditTemplate_Click; edit_FormClosed disposes it and clears
        /// this field when it closes.
        /// </summary>
        private frmEditTemplate mTemplateEditor;
        /// <summary>
        /// Holds the most recently opened preview; each Preview click replaces the reference.
        /// </summary>
        private CSVPreview mPreviewForm;

        public string Method { get; set; }
        public string Template { get; set; }
        public string SampleListName { get; set; }
        /// <summary>
        /// Reset to false on Load; only Import and run sets it to true.
        /// </summary>
        public bool RunNow { get; set; }
        public string CSFVile { get; set; }
        public string MethodPath { get; set; }
        public string SamplePath { get; set; }
        /// <summary>
        /// Zero means import all samples, which is how Load and ckUseAllSamples_CheckedChanged
        /// treat it.
        /// </summary>
        public int SamplesToImport { get; set; }
        /// <summary>
        /// The first line receives the chosen method, and that line's cell keys are the column
        /// names checked against the template.
        /// </summary>
        public ISampleListAccessor mSampleList { get; set; }
        /// <summary>
        /// FirstRow and Separator are outputs, filled from the template by SaveValues or from the
        /// editor when it closes with OK.
        /// </summary>
        public int FirstRow { get; set; }
        public bool SaveToSampleList { get; set; }
        public char Separator { get; set; }

        public string LastErrorMessage = "";

        public frmCSVImportWizard()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close then ends the dialog with Cancel, the same result the designer assigns to this
            // button.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Assigning text here fires the TextChanged handlers, which write the same values back
        /// into the properties.
        /// </summary>
        private void frmCSVImportWizard_Load(object sender, EventArgs e)
        {
            txMappingTemplate.Text = Template;
            txMethod.Text = Method;
            txCSVFile.Text = CSFVile;
            RunNow = false;
            txSampleListFile.Text = SampleListName;
            // For example, SamplesToImport 0 checks Use all and disables the counter, while 25
            // shows 25 in the counter. Other values must lie in the counter's range of 1 to 1000,
            // or setting Value throws.
            if (SamplesToImport == 0)
            {
                lblSamplesToImport.Enabled = false;
                numSamplesToImport.Enabled = false;
                ckUseAllSamples.Checked = true;
            }
            else
            {
                lblSamplesToImport.Enabled = true;
                numSamplesToImport.Enabled = true;
                numSamplesToImport.Value = SamplesToImport;
                ckUseAllSamples.Checked = false;
            }

            // Check the checkbox
            ckSaveSampleList.Checked = SaveToSampleList;
            // CheckedChanged fires only when the value actually changes, so this branch applies
            // the enabled state itself. Clearing the text also empties SampleListName through
            // txSampleListFile_TextChanged.
            if (ckSaveSampleList.Checked)
            {
                txSampleListFile.Enabled = true;
                btnSampleListSelect.Enabled = true;
            }
            else
            {
                txSampleListFile.Text = "";
                txSampleListFile.Enabled = false;
                btnSampleListSelect.Enabled = false;
            }
        }

        private void btnSelectTemplate_Click(object sender, EventArgs e)
        {
            OpenFileDialog files = new OpenFileDialog();
            // With no template chosen, browsing starts in MethodPath. Otherwise it starts in the
            // current template's folder with that file preselected.
            if (txMappingTemplate.Text == "")
            {
                files.InitialDirectory = MethodPath;
            }
            else
            {
                files.InitialDirectory = Path.GetDirectoryName(Template);
                files.FileName = Template;
            }

            files.DefaultExt = "ccm";
            files.Filter = Resources.LocalizeCSVImport.frmCSVImportWizard_btnSelectTemplate_Click_Chronos_CSV_Template____ccm____ccm;
            files.Multiselect = false;

            if (files.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            // Setting the text already updates Template through TextChanged.
            txMappingTemplate.Text = files.FileName;
            Template = txMappingTemplate.Text;
        }

        private void btnSelectMethod_Click(object sender, EventArgs e)
        {
            OpenFileDialog files = new OpenFileDialog();
            if (txMethod.Text == "")
            {
                files.InitialDirectory = MethodPath;
            }
            else
            {
                files.InitialDirectory = Path.GetDirectoryName(Method);
                files.FileName = Method;
            }

            files.DefaultExt = "cam";
            files.Filter = Resources.LocalizeCSVImport.frmCSVImportWizard_btnSelectMethod_Click_Chronos_Method_File____cam____cam;
            files.Multiselect = false;

            if (files.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            txMethod.Text = files.FileName;
            Method = txMethod.Text;
        }

        private void btnEditTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a method or a CSV file the button does nothing and shows no message.
                if (Method == "")
                {
                    return;
                }

                if (CSFVile == "")
                {
                    return;
                }

                // The method is set on the first sample-list line before the comparison, so that
                // line's cells match the method. An empty list makes ElementAt throw, which the
                // outer catch reports as a failed edit.
                mSampleList.Lines.ElementAt(0).Method = Method;
                if (Template != "")
                {
                    // A mismatching template is reported and cleared, and the editor still opens,
                    // then with an empty template.
                    try
                    {
                        CompareMethodAndTemplate();
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(this,
                            string.Format(Resources.LocalizeCSVImport.frmCSVImportWizard_btnEditTemplate_Click_, exception.Message));
                        Template = "";
                        txMappingTemplate.Text = "";
                    }
                }

                // The editor is shown modeless, so its results arrive later in edit_FormClosed.
                mTemplateEditor = new frmEditTemplate();
                mTemplateEditor.Template = Template;
                mTemplateEditor.Method = Method;
                mTemplateEditor.mSampleList = mSampleList;
                mTemplateEditor.CSVFile = CSFVile;
                mTemplateEditor.MethodPath = MethodPath;
                mTemplateEditor.FormClosed +=  edit_FormClosed;
                mTemplateEditor.Show(this);
            }
            catch (Exception ex)
            {
                Debug.TraceWriteExceptionInfo("Edit template", ex);
                MessageBox.Show(this, Resources.LocalizeCSVImport.frmCSVImportWizard_btnEditTemplate_Click_Edit_template_failed,
                    Resources.LocalizeCSVImport.frmCSVImportWizard_btnEditTemplate_Click_Template_edit_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only an OK result copies the template, separator and first row back. The handler is
        /// detached and the editor disposed either way. The field is cleared only if it still
        /// points to this editor, because a later click may have replaced it.
        /// </summary>
        private void edit_FormClosed(object sender, FormClosedEventArgs e)
        {
            var editor = (frmEditTemplate)sender;
            if (editor.DialogResult == DialogResult.OK)
            {
                txMappingTemplate.Text = editor.Template;
                Template = editor.Template;
                Separator = editor.Separator;
                FirstRow = editor.firstRow;
            }
            editor.FormClosed -= edit_FormClosed;
            editor.Dispose();
            if (mTemplateEditor == editor)
            {
                mTemplateEditor = null;
            }
        }

        /// <summary>
        /// Loads the template twice: as an XmlDocument with no resolver for the name lookup, and as
        /// an XElement for counting. An empty or unreadable path makes Load throw, which callers
        /// report as a template mismatch. Every failure is an exception whose localized message the
        /// callers show.
        /// </summary>
        private void CompareMethodAndTemplate()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Template);

            XElement template = XElement.Load(Template);

            var line = mSampleList.Lines.ElementAt(0);
            line.Method = Method;
            var cols = line.Cells;
            // Counts every column element anywhere in the template. For example, a method with 5
            // cells against 4 column elements throws with 5 and 4 in the message.
            int templateCount = template.Descendants("column").Count();

            if (templateCount != cols.Count)
            {
                throw new ArgumentException(string.Format(Resources.LocalizeCSVImport.frmCSVImportWizard_CompareMethodAndTemplate_Found__0__columns_in_the_method_and__1__in_the_template_, cols.Count, templateCount));
            }

            foreach (KeyValuePair<string, ICellAccessor> kv in cols)
            {
                string columnName = kv.Key;
                // When the root has no Columns child, names are not checked and only the count
                // above applies.
                if (doc.DocumentElement?["Columns"] != null)
                {
                    // The absolute path //column searches the whole document, not only inside
                    // Columns, so it matches the same set that was counted.
                    XmlNodeList nodes = doc.DocumentElement?["Columns"]?.SelectNodes("//column");
                    if (nodes != null)
                    {
                        bool matchingColumFound = false;
                        foreach (XmlNode t in nodes)
                        {
                            // Names are compared case-sensitively against each cell key of the
                            // method.
                            if (t.Attributes?["name"].InnerText == columnName)
                            {
                                matchingColumFound = true;
                                break;
                            }
                        }

                        if (matchingColumFound == false)
                        {
                            throw new ArgumentException(string.Format(Resources.LocalizeCSVImport.frmCSVImportWizard_CompareMethodAndTemplate_Did_not_find_a_template_entry_for_column__0_, columnName));
                        }
                    }
                    else
                    {
                        throw new ArgumentException(Resources.LocalizeCSVImport.frmCSVImportWizard_CompareMethodAndTemplate_No_column_definitions_in_template_file);
                    }
                }
            }
        }

        private void btnSelectCSVFile_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog. An empty box starts browsing in SamplePath.
            using (OpenFileDialog files = new OpenFileDialog())
            {
                if (txCSVFile.Text == "")
                {
                    files.InitialDirectory = SamplePath;
                }
                else
                {
                    files.InitialDirectory = Path.GetDirectoryName(CSFVile);
                    files.FileName = CSFVile;
                }

                files.DefaultExt = "csv";
                files.Filter = Resources.LocalizeCSVImport.frmCSVImportWizard_btnSelectCSVFile_Click_CSV_File____csv____csv;
                files.Multiselect = false;

                if (files.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }

                txCSVFile.Text = files.FileName;
                CSFVile = txCSVFile.Text;
            }
        }

        /// <summary>
        /// Checking sets SamplesToImport to 0. Unchecking restores no value, and SaveValues reads
        /// the counter control directly.
        /// </summary>
        private void ckUseAllSamples_CheckedChanged(object sender, EventArgs e)
        {
            if (ckUseAllSamples.Checked)
            {
                lblSamplesToImport.Enabled = false;
                numSamplesToImport.Enabled = false;
                SamplesToImport = 0;
                return;
            }

            lblSamplesToImport.Enabled = true;
            numSamplesToImport.Enabled = true;
        }

        /// <summary>
        /// Clearing the text also empties SampleListName through txSampleListFile_TextChanged.
        /// </summary>
        private void ckSaveSampleList_CheckedChanged(object sender, EventArgs e)
        {
            if (ckSaveSampleList.Checked)
            {
                txSampleListFile.Enabled = true;
                btnSampleListSelect.Enabled = true;
            }
            else
            {
                txSampleListFile.Text = "";
                txSampleListFile.Enabled = false;
                btnSampleListSelect.Enabled = false;
            }
        }

        /// <summary>
        /// A mismatch clears the template and keeps the dialog open. On success, setting
        /// DialogResult ends a modally shown form without an explicit Close. Other failures, such
        /// as in SaveValues, keep the form open with an error message.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    CompareMethodAndTemplate();
                }
                catch (Exception exception)
                {
                    ComplainAboutTemplateMismatch(exception.Message);
                    return;
                }
                SaveValues();
                RunNow = false;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Debug.TraceWriteExceptionInfo("CSV Import", ex);
                MessageBox.Show(this, string.Format(Resources.LocalizeCSVImport.frmCSVImportWizard_btnImport_Click_, ex.Message),
                    Resources.LocalizeCSVImport.frmCSVImportWizard_btnImport_Click_Import_failed, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clearing Template means the user must pick or build a template before trying again.
        /// </summary>
        private void ComplainAboutTemplateMismatch(string errMsg)
        {
            MessageBox.Show(this, string.Format(Resources.LocalizeCSVImport.frmCSVImportWizard_ComplainAboutTemplateMismatch_, errMsg),
                Resources.LocalizeCSVImport.frmCSVImportWizard_ComplainAboutTemplateMismatch_Template_Mismatch, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Template = "";
            txMappingTemplate.Text = "";
        }

        /// <summary>
        /// The separator comes from CSVWizard.GetSeparatorFromDoc. FirstRow is the first
        /// StartingRow element anywhere in the template, or 1 when there is none; for example,
        /// &lt;StartingRow&gt;3&lt;/StartingRow&gt; gives 3. Non-numeric text makes int.Parse
        /// throw, and the calling button reports it.
        /// </summary>
        private void SaveValues()
        {
            XDocument d = XDocument.Load(Template);
            Separator = CSVWizard.GetSeparatorFromDoc(d);

            FirstRow = int.Parse(d.Root?.Descendants("StartingRow").FirstOrDefault()?.Value ?? "1");

            ChronosCSVImport.Properties.Settings.Default.SaveToSampleList = ckSaveSampleList.Checked;
            ChronosCSVImport.Properties.Settings.Default.SampleListFile = txSampleListFile.Text;
            ChronosCSVImport.Properties.Settings.Default.SamplesToImport = Convert.ToInt32(numSamplesToImport.Value);
            // When Use all is checked, the stored count is 0 whatever the counter shows; a counter
            // at 20 still saves 0.
            if (ckUseAllSamples.Checked)
            {
                ChronosCSVImport.Properties.Settings.Default.SamplesToImport = 0;
            }
            ChronosCSVImport.Properties.Settings.Default.CSVFile = CSFVile;
            ChronosCSVImport.Properties.Settings.Default.Method = Method;
            ChronosCSVImport.Properties.Settings.Default.Template = Template;
            // Nothing is persisted until Save runs, so all settings above are written together.
            ChronosCSVImport.Properties.Settings.Default.Save();
        }

        private void btnSampleListSelect_Click(object sender, EventArgs e)
        {
            // Only a path is chosen here; no file is written. OverwritePrompt asks before an
            // existing file is picked.
            using (SaveFileDialog files = new SaveFileDialog())
            {
                if (txSampleListFile.Text == "")
                {
                    files.InitialDirectory = SamplePath;
                }
                else
                {
                    // The folder is taken only from a non-blank name, and otherwise the dialog
                    // uses its default folder.
                    if (!string.IsNullOrWhiteSpace(SampleListName))
                    {
                        files.InitialDirectory = Path.GetDirectoryName(SampleListName);
                    }
                    files.FileName = SampleListName;
                }

                files.DefaultExt = "csl";
                files.Filter = Resources.LocalizeCSVImport.frmCSVImportWizard_btnSampleListSelect_Click_Chronos_Sample_List____csl____csl;
                files.OverwritePrompt = true;

                if (files.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }

                txSampleListFile.Text = files.FileName;
                SampleListName = txSampleListFile.Text;
            }
        }

        /// <summary>
        /// Same steps as btnImport_Click, except that RunNow becomes true and the form is closed
        /// explicitly. Any failure keeps the form open.
        /// </summary>
        private void btnImportAndRun_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    CompareMethodAndTemplate();
                }
                catch (Exception exception)
                {
                    ComplainAboutTemplateMismatch(exception.Message);
                    return;
                }
                SaveValues();
                RunNow = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Debug.TraceWriteExceptionInfo("ImportAndRun", ex);
                MessageBox.Show(this, string.Format(Resources.LocalizeCSVImport.frmCSVImportWizard_btnImportAndRun_Click_Import_and_run_failed__0_, ex.Message),
                    Resources.LocalizeCSVImport.frmCSVImportWizard_btnImportAndRun_Click_Error_during_import, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// These four handlers keep the properties equal to the text boxes, including changes made
        /// by Load and the file dialogs.
        /// </summary>
        private void txMappingTemplate_TextChanged(object sender, EventArgs e)
        {
            Template = txMappingTemplate.Text;
        }

        private void txMethod_TextChanged(object sender, EventArgs e)
        {
            Method = txMethod.Text;
        }

        private void txCSVFile_TextChanged(object sender, EventArgs e)
        {
            CSFVile = txCSVFile.Text;
        }

        private void txSampleListFile_TextChanged(object sender, EventArgs e)
        {
            SampleListName = txSampleListFile.Text;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // A template gives the separator; without one the preview uses a comma. An
                // unreadable template lands in the catch, and no preview opens.
                if (Template != "")
                {
                    XDocument d = XDocument.Load(Template);
                    Separator = CSVWizard.GetSeparatorFromDoc(d);
                }
                else
                {
                    Separator = ',';
                }

                // The preview gets the CSV path and the separator, and is owned by this form.
                mPreviewForm = new CSVPreview(CSFVile, Separator);
                mPreviewForm.Owner = this;
                mPreviewForm.Show(this);
             }
            catch (Exception ex)
            {
                Debug.TraceWriteExceptionInfo("Preview", ex);
                MessageBox.Show(this, string.Format(Resources.LocalizeCSVImport.frmCSVImportWizard_btnPreview_Click_, ex.Message),
                    Resources.LocalizeCSVImport.frmCSVImportWizard_btnPreview_Click_Preview_Failed, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closing the editor runs edit_FormClosed, which disposes it and clears mTemplateEditor.
        /// </summary>
        private void frmCSVImportWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            mTemplateEditor?.Close();
            mPreviewForm?.Close();
        }
    }
}
