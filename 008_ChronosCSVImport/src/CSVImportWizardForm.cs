/*
 * Collects the settings for a CSV import (mapping template, method file, CSV file, sample count,
 * optional sample list file and how incorrect lines are handled) and hands them back through
 * public properties. The caller sets the properties before showing the form. Load copies them into
 * the controls, and the TextChanged and CheckedChanged handlers copy edits back, so properties and
 * controls stay in step. Both import buttons first run CompareMethodAndTemplate. They then call
 * SaveValues, which reads separator, starting row and header flag from the template and saves the
 * choices to application settings before setting DialogResult to OK. The template editor and the
 * preview are modeless child forms held in fields, so at most one of each is open at a time.
 */
using JaldaVo.Chronos.Plugin;
using static JaldaVo.Chronos.Plugin.Helpers;
using ChronosCSVImport.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace ChronosCSVImport
{
	public partial class CSVImportWizardForm : Form
	{
		/// <summary>
		/// Non-null while the modeless template editor is open; btnEditTemplate_Click returns early
		/// while it is set, and edit_FormClosed clears it.
		/// </summary>
		private EditTemplate? mTemplateEditor;
		/// <summary>
		/// Non-null while the preview window is open; btnPreview_Click returns early while it is
		/// set, and preview_FormClosed clears it.
		/// </summary>
		private CSVPreview? mPreviewForm;

		public string? Method { get; set; }
		public string? Template { get; set; }
		public string? SampleListName { get; set; }
		public bool RunNow { get; set; }
		public string? CsvFile { get; set; }
		public string? MethodPath { get; set; }
		public string? SamplePath { get; set; }
		/// <summary>
		/// Zero means import all samples: Load ticks ckUseAllSamples when it is 0, and ticking that
		/// box sets it back to 0.
		/// </summary>
		public int SamplesToImport { get; set; }
		/// <summary>
		/// Must be set before cancel, edit or import, because those paths dereference it with the
		/// null-forgiving operator. Its first line gets its Method assigned during editing and
		/// comparison.
		/// </summary>
		public ISampleListAccessor? SampleList { get; set; }
		/// <summary>
		/// Filled from the template's StartingRow in SaveValues, or from the editor when it closes
		/// with OK.
		/// </summary>
		public int FirstRow { get; set; }
		public bool HasHeader { get; set; }
		public bool SaveToSampleList { get; set; }
		public char Separator { get; set; }

		public bool IgnoreIncorrectLines { get; set; }
		public bool AbortWhenIncorrectLine { get; set; }
		public bool ShowError { get; set; }

		/// <summary>
		/// Used for every error message box; it is invoked with the null-forgiving operator, so any
		/// error path throws if it was left unset.
		/// </summary>
		public CSVWizard.ShowMsgBox? MessageBoxService { get; set; }

		public CSVImportWizardForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// If the first sample-list line carries a method, replaces that line through RemoveAt(0)
		/// and Insert(0). This discards the Method written by edit_FormClosed's caller path or
		/// CompareMethodAndTemplate.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Remove currently selected method from sample list table
			if (SampleList!.Lines.ElementAt(0).Method != "")
			{
				SampleList.RemoveAt(0);
				SampleList.Insert(0);
			}

			// Dialog result
			DialogResult = DialogResult.Cancel;

			this.Close();
		}

		/// <summary>
		/// Setting the controls here fires their change handlers, which write the same values back
		/// into the properties. RunNow is reset so a result from an earlier showing does not carry
		/// over.
		/// </summary>
		private void frmCSVImportWizard_Load(object sender, EventArgs e)
		{

			txMappingTemplate.Text = Template;
			txMethod.Text = Method;
			txCSVFile.Text = CsvFile;
			RunNow = false;

			txSampleListFile.Text = SampleListName;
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
				// NumericUpDown accepts only 1 to 1000 here, so a SamplesToImport above 1000 or
				// below 0 throws ArgumentOutOfRangeException.
				numSamplesToImport.Value = SamplesToImport;
				ckUseAllSamples.Checked = false;
			}

			ckSaveSampleList.Checked = SaveToSampleList;
			if (ckSaveSampleList.Checked)
			{
				txSampleListFile.Enabled = true;
				btnSampleListSelect.Enabled = true;
			}
			else
			{
				// Clearing the box also clears SampleListName through
				// txSampleListFile_TextChanged.
				txSampleListFile.Text = "";
				txSampleListFile.Enabled = false;
				btnSampleListSelect.Enabled = false;
			}

			// The three radio buttons share one container, so checking one unchecks the others and
			// their handlers update the other two properties.
			rbShowError.Checked = ShowError;
			rbIgnoreIncorrectLines.Checked = IgnoreIncorrectLines;
			rbAbortWhenIncorrectLine.Checked = AbortWhenIncorrectLine;
		}

		private void btnSelectTemplate_Click(object sender, EventArgs e)
		{
			// An empty template skips validation so the dialog can still open, starting in
			// MethodPath.
			if (!string.IsNullOrEmpty(Template) && IsInvalidPath(Template))
				return;

			var ofd = new OpenFileDialog();
			if (txMappingTemplate.Text == "")
				ofd.InitialDirectory = MethodPath;
			else
			{
				ofd.InitialDirectory = Path.GetDirectoryName(Template);
				ofd.FileName = Template;
			}
			ofd.DefaultExt = "ccm";
			ofd.Filter = LocalizeCSVImport.Chronos_CSV_Template_ccm_file_filter;
			ofd.Multiselect = false;

			if (ofd.ShowDialog(this) == DialogResult.Cancel) //If User cancelled
				return;

			txMappingTemplate.Text = ofd.FileName;
			Template = txMappingTemplate.Text;
		}

		/// <summary>
		/// Treats a path as invalid only when Path.GetDirectoryName throws. It reports the error
		/// itself, so callers just return on true.
		/// </summary>
		private bool IsInvalidPath(string thePath)
		{
			try
			{
				Path.GetDirectoryName(thePath);
				return false;
			}
			catch
			{
				MessageBoxService!(this, string.Format(LocalizeCSVImport.frmCSVImportWizard_IsInvalidPath___0___is_not_a_valid_path_, thePath), LocalizeCSVImport.frmCSVImportWizard_IsInvalidPath_Invalid_path, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return true;
			}
		}

		private void btnSelectMethod_Click(object sender, EventArgs e)
		{
			// Unlike btnSelectTemplate_Click, there is no empty check, so the method text always
			// goes through IsInvalidPath.
			if (IsInvalidPath(Method!))
				return;

			var ofd = new OpenFileDialog();
			if (txMethod.Text == "")
				ofd.InitialDirectory = MethodPath;
			else
			{
				ofd.InitialDirectory = Path.GetDirectoryName(Method);
				ofd.FileName = Method;
			}
			ofd.DefaultExt = "cam";
			ofd.Filter = LocalizeCSVImport.frmCSVImportWizard_btnSelectMethod_Click_Chronos_Method_File____cam____cam;
			ofd.Multiselect = false;

			if (ofd.ShowDialog(this) == DialogResult.Cancel) //If User cancelled
				return;

			txMethod.Text = ofd.FileName;
			Method = txMethod.Text;
		}

		/// <summary>
		/// An empty Method or CsvFile makes the button do nothing, with no message shown.
		/// </summary>
		private void btnEditTemplate_Click(object sender, EventArgs e)
		{
			if (mTemplateEditor != null) return;

			try
			{
				if (Method == "")
					return;     // A Method file must be specified

				if (CsvFile == "")
					return;     // A sample Csv file must be specified

				// Set Current Method and Limits from the File
				var sampleList = SampleList;
				// The first line must carry the current method before the template is compared
				// against its cells.
				var firstRow = sampleList!.Lines.ElementAt(0);
				firstRow.Method = Method;

				// Check sample list & template for consistency
				if (Template != "")
				{
					try
					{
						// With edit set to true, a column-count mismatch message also says whether
						// to add or delete a template column. The error is shown, but the editor
						// still opens so the user can fix it.
						CompareMethodAndTemplate(true);
					}
					catch (Exception ee)
					{
						MessageBoxService!(this, string.Format(LocalizeCSVImport.frmCSVImportWizard_btnEditTemplate_Click_, ee.Message),
							"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}

				// Create and open editor
				mTemplateEditor = new EditTemplate(MessageBoxService!)
				{
					Template = Template,
					Method = Method,
					SampleList = SampleList,
					CSVFile = CsvFile,
					MethodPath = MethodPath
				};
				// The handler is detached in edit_FormClosed, which also clears mTemplateEditor so
				// the button works again.
				mTemplateEditor.FormClosed += edit_FormClosed;
				mTemplateEditor.Show(this);
			}
			catch (Exception ex)
			{
				Debug.TraceWriteExceptionInfo("Edit template", ex);
				MessageBoxService!(this, LocalizeCSVImport.frmCSVImportWizard_btnEditTemplate_Click_Edit_template_failed, LocalizeCSVImport.frmCSVImportWizard_btnEditTemplate_Click_Template_edit_error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Copies results only on OK. The editor is unsubscribed, disposed and nulled in every
		/// case, so a cancelled edit leaves the wizard's values unchanged.
		/// </summary>
		void edit_FormClosed(object? sender, FormClosedEventArgs e)
		{
			// Editor has closed. Get template
			if (mTemplateEditor!.DialogResult == DialogResult.OK)
			{
				txMappingTemplate.Text = mTemplateEditor.Template;
				Template = mTemplateEditor.Template;
				Separator = mTemplateEditor.Separator;
				FirstRow = mTemplateEditor.FirstRow;
				HasHeader = mTemplateEditor.HasHeader;
			}

			// Dispose the form
			mTemplateEditor.FormClosed -= edit_FormClosed;
			mTemplateEditor.Dispose();
			mTemplateEditor = null;
		}

		// Compare contents of the sample list (Only 1-st line!) with the columns defined in the template file.
		private void CompareMethodAndTemplate(bool edit = false)
		{
			var document = new XmlDocument();
			document.Load(Template);
			var xDoc = XElement.Load(Template!);

			// Sample List line
			var fields = SampleList!.Lines.ElementAt(0);
			fields.Method = Method;

			// Validate that the number of fileds in the sample list line == number of field in the csv template
			var nCsvColumns = xDoc.Descendants("column").Count();
			if (nCsvColumns != fields.Cells.Count)
			{
				var sErrorMsg = string.Format(LocalizeCSVImport.frmCSVImportWizard_CompareMethodAndTemplate_Found__0__columns_in_the_method_and__1__in_the_template_,
					fields.Cells.Count, nCsvColumns);
				if (edit)
				{
					if (nCsvColumns > fields.Cells.Count)
						sErrorMsg += Environment.NewLine + LocalizeCSVImport.frmCSVImportWizard_CompareMethodAndTemplate_Delete_column_from_template;
					else if (nCsvColumns < fields.Cells.Count)
						sErrorMsg += Environment.NewLine + LocalizeCSVImport.frmCSVImportWizard_CompareMethodAndTemplate_Add_column_to_template;
				}
				throw new ArgumentException(sErrorMsg);
			}

			// Validate that the field names in the sample list line are the same as field names in the csv template
			foreach (var f in fields.Cells)
			{
				var fieldName = f.Key;

				if (document.DocumentElement?["Columns"] != null)
				{
					var nodes = document.DocumentElement?["Columns"]?.SelectNodes("//column");
					if (nodes != null)
					{
						// Look for corresponding data
						var bFound = false;
						foreach (XmlNode node in nodes)
						{
							if (node.Attributes?["name"].InnerText == fieldName)
							{
								bFound = true;
								break;
							}
						}

						// If template does not include the required field --> error
						if (!bFound)
							throw new ArgumentException(string.Format(LocalizeCSVImport.frmCSVImportWizard_CompareMethodAndTemplate_Did_not_find_a_template_entry_for_column__0_,
								fieldName));

					}
					else
						throw new ArgumentException(LocalizeCSVImport.frmCSVImportWizard_CompareMethodAndTemplate_No_column_definitions_in_template_file);   // No column definitions in template!
				}
			}
		}

		/// <summary>
		/// The dialog is disposed by the using declaration; only the file name part of CsvFile is
		/// preselected.
		/// </summary>
		private void btnSelectCSVFile_Click(object sender, EventArgs e)
		{
			using var ofd = new OpenFileDialog();

			if (txCSVFile.Text == "")
				ofd.InitialDirectory = SamplePath;
			else
			{
				ofd.InitialDirectory = Path.GetDirectoryName(CsvFile);
				ofd.FileName = Path.GetFileName(CsvFile);
			}

			ofd.DefaultExt = "csv";
			ofd.Filter = LocalizeCSVImport.frmCSVImportWizard_btnSelectCSVFile_Click_CSV_File____csv____csv;
			ofd.Multiselect = false;

			if (ofd.ShowDialog(this) == DialogResult.Cancel) //If User cancelled
				return;

			txCSVFile.Text = ofd.FileName;
			CsvFile = txCSVFile.Text;
		}

		/// <summary>
		/// Unticking takes the spinner's current value, which is at least 1 given its minimum.
		/// </summary>
		private void ckUseAllSamples_CheckedChanged(object sender, EventArgs e)
		{
			if (ckUseAllSamples.Checked)
			{
				lblSamplesToImport.Enabled = false;
				numSamplesToImport.Enabled = false;
				SamplesToImport = 0;
			}
			else
			{
				lblSamplesToImport.Enabled = true;
				numSamplesToImport.Enabled = true;
				SamplesToImport = (int)numSamplesToImport.Value;
			}
		}

		/// <summary>
		/// Turning saving off also clears the chosen file, so SaveValues stores an empty
		/// SampleListFile.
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

			SaveToSampleList = ckSaveSampleList.Checked;
		}

		/// <summary>
		/// A template mismatch shows a message and leaves the form open. Other failures, such as an
		/// unreadable template or malformed values in SaveValues, reach the outer handler. Unlike
		/// btnImportAndRun_Click, this sets DialogResult without calling Close.
		/// </summary>
		private void btnImport_Click(object sender, EventArgs e)
		{
			try
			{
				try
				{
					CompareMethodAndTemplate();
				}
				catch (Exception ee)
				{
					ComplainAboutTemplateMismatch(ee.Message);
					return;
				}

				SaveValues();
				RunNow = false;
				DialogResult = DialogResult.OK;

			}
			catch (Exception ex)
			{
				Debug.TraceWriteExceptionInfo("CSV Import", ex);
				MessageBoxService!(this, string.Format(LocalizeCSVImport.frmCSVImportWizard_btnImport_Click_,
					ex.Message), LocalizeCSVImport.frmCSVImportWizard_btnImport_Click_Import_failed, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ComplainAboutTemplateMismatch(string errMsg)
		{
			MessageBoxService!(this, string.Format(LocalizeCSVImport.frmCSVImportWizard_ComplainAboutTemplateMismatch_, errMsg),
				LocalizeCSVImport.frmCSVImportWizard_ComplainAboutTemplateMismatch_Template_Mismatch,
				MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// A missing StartingRow defaults to 1 and a missing HasHeaderRow defaults to false. Text
		/// that is present but not a valid int or bool makes Parse throw, which the import handlers
		/// catch.
		/// </summary>
		private void SaveValues()
		{
			// Save The csv separator character
			var xDoc = XDocument.Load(Template!);
			Separator = CSVWizard.GetSeparatorFromDoc(xDoc);

			// Save info about which line has Headers
			var firstRowStr = xDoc.Root?.Descendants("StartingRow").FirstOrDefault()?.Value;
			firstRowStr ??= "1";
			FirstRow = int.Parse(firstRowStr);

			var hasHeaderRowStr = xDoc.Root?.Descendants("HasHeaderRow").FirstOrDefault()?.Value;
			hasHeaderRowStr ??= "false";
			HasHeader = bool.Parse(hasHeaderRowStr);

			// Save all to settings...

			// Save Sample List info
			Properties.Settings.Default.SaveToSampleList = ckSaveSampleList.Checked;
			Properties.Settings.Default.SampleListFile = txSampleListFile.Text;

			// The spinner value is stored first and then overridden with 0 when all samples are
			// used, matching the SamplesToImport convention.
			Properties.Settings.Default.SamplesToImport = Convert.ToInt32(numSamplesToImport.Value);
			if (ckUseAllSamples.Checked)
				Properties.Settings.Default.SamplesToImport = 0;
			Properties.Settings.Default.CSVFile = CsvFile;

			Properties.Settings.Default.Method = Method;
			Properties.Settings.Default.Template = Template;

			Properties.Settings.Default.IgnoreIncorrectLines = rbIgnoreIncorrectLines.Checked;
			Properties.Settings.Default.AbortWhenIncorrectLine = rbAbortWhenIncorrectLine.Checked;
			Properties.Settings.Default.ShowError = rbShowError.Checked;

			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// OverwritePrompt asks before an existing sample list would be replaced. With a file
		/// already chosen, the dialog starts in that file's folder when the name is not blank.
		/// </summary>
		private void btnSampleListSelect_Click(object sender, EventArgs e)
		{
			using var saveDialog = new SaveFileDialog();
			if (txSampleListFile.Text == "")
				saveDialog.InitialDirectory = SamplePath;
			else
			{
				if (!string.IsNullOrWhiteSpace(SampleListName))
					saveDialog.InitialDirectory = Path.GetDirectoryName(SampleListName);

				saveDialog.FileName = SampleListName;
			}

			saveDialog.DefaultExt = "csl";
			saveDialog.Filter = LocalizeCSVImport.frmCSVImportWizard_btnSampleListSelect_Click_Chronos_Sample_List____csl____csl;
			saveDialog.OverwritePrompt = true;

			if (saveDialog.ShowDialog(this) == DialogResult.Cancel) //If User cancelled
				return;

			txSampleListFile.Text = saveDialog.FileName;
			SampleListName = txSampleListFile.Text;
		}

		/// <summary>
		/// Same checks and saving as btnImport_Click, but it sets RunNow to true and closes the
		/// form explicitly.
		/// </summary>
		private void btnImportAndRun_Click(object sender, EventArgs e)
		{
			try
			{
				try
				{
					CompareMethodAndTemplate();
				}
				catch (Exception ee)
				{
					ComplainAboutTemplateMismatch(ee.Message);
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
				MessageBoxService!(this, string.Format(LocalizeCSVImport.frmCSVImportWizard_btnImportAndRun_Click_Import_and_run_failed__0_, ex.Message),
					LocalizeCSVImport.frmCSVImportWizard_btnImportAndRun_Click_Error_during_import, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The template box is read-only, so this fires only on programmatic changes such as those
		/// from the select dialog, Load or the editor.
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
			CsvFile = txCSVFile.Text;
		}

		private void txSampleListFile_TextChanged(object sender, EventArgs e)
		{
			SampleListName = txSampleListFile.Text;
		}

		/// <summary>
		/// Errors from creating or showing CSVPreview, for example a missing CSV or template file,
		/// are reported and leave mPreviewForm set only if construction succeeded.
		/// </summary>
		private void btnPreview_Click(object sender, EventArgs e)
		{
			if (mPreviewForm != null) return;

			try
			{
				// Create and open preview form
				mPreviewForm = new CSVPreview(CsvFile!, Template!) { Owner = this };
				mPreviewForm.FormClosed += preview_FormClosed;
				mPreviewForm.Show(this);
			}
			catch (Exception ex)
			{
				Debug.TraceWriteExceptionInfo("Preview", ex);
				MessageBoxService!(this, string.Format(LocalizeCSVImport.frmCSVImportWizard_btnPreview_Click_,
					ex.Message), LocalizeCSVImport.frmCSVImportWizard_btnPreview_Click_Preview_Failed,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Detaches, disposes and clears the field so another preview can be opened.
		/// </summary>
		void preview_FormClosed(object? sender, FormClosedEventArgs e)
		{
			// Dispose the form
			mPreviewForm!.FormClosed -= preview_FormClosed;
			mPreviewForm.Dispose();
			mPreviewForm = null;
		}

		/// <summary>
		/// Closing the children runs their FormClosed handlers, which dispose them and clear the
		/// fields.
		/// </summary>
		private void frmCSVImportWizard_FormClosing(object sender, FormClosingEventArgs e)
		{
			mTemplateEditor?.Close();

			mPreviewForm?.Close();
		}

		private void rbShowError_CheckedChanged(object sender, EventArgs e)
		{
			ShowError = rbShowError.Checked;
		}

		private void rbIgnoreIncorrectLines_CheckedChanged(object sender, EventArgs e)
		{
			IgnoreIncorrectLines = rbIgnoreIncorrectLines.Checked;
		}

		private void rbAbortWhenIncorrectLine_CheckedChanged(object sender, EventArgs e)
		{
			AbortWhenIncorrectLine = rbAbortWhenIncorrectLine.Checked;
		}

		/// <summary>
		/// The spinner is disabled while all samples are used, so user edits only arrive when a
		/// specific count is chosen.
		/// </summary>
		private void numSamplesToImport_ValueChanged(object sender, EventArgs e)
		{
			SamplesToImport = (int)numSamplesToImport.Value;
		}
	}
}
