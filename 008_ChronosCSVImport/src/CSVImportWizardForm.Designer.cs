namespace ChronosCSVImport
{
	partial class CSVImportWizardForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSVImportWizardForm));
			this.label1 = new System.Windows.Forms.Label();
			this.txMappingTemplate = new System.Windows.Forms.TextBox();
			this.txMethod = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.ckUseAllSamples = new System.Windows.Forms.CheckBox();
			this.txCSVFile = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numSamplesToImport = new System.Windows.Forms.NumericUpDown();
			this.lblSamplesToImport = new System.Windows.Forms.Label();
			this.txSampleListFile = new System.Windows.Forms.TextBox();
			this.ckSaveSampleList = new System.Windows.Forms.CheckBox();
			this.btnImportAndRun = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnPreview = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.btnSampleListSelect = new System.Windows.Forms.Button();
			this.btnSelectCSVFile = new System.Windows.Forms.Button();
			this.btnEditTemplate = new System.Windows.Forms.Button();
			this.btnSelectMethod = new System.Windows.Forms.Button();
			this.btnSelectTemplate = new System.Windows.Forms.Button();
			this.rbShowError = new System.Windows.Forms.RadioButton();
			this.rbIgnoreIncorrectLines = new System.Windows.Forms.RadioButton();
			this.rbAbortWhenIncorrectLine = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.numSamplesToImport)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// txMappingTemplate
			// 
			resources.ApplyResources(this.txMappingTemplate, "txMappingTemplate");
			this.txMappingTemplate.Name = "txMappingTemplate";
			this.txMappingTemplate.ReadOnly = true;
			this.txMappingTemplate.TextChanged += new System.EventHandler(this.txMappingTemplate_TextChanged);
			// 
			// txMethod
			// 
			resources.ApplyResources(this.txMethod, "txMethod");
			this.txMethod.Name = "txMethod";
			this.txMethod.ReadOnly = true;
			this.txMethod.TextChanged += new System.EventHandler(this.txMethod_TextChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// ckUseAllSamples
			// 
			resources.ApplyResources(this.ckUseAllSamples, "ckUseAllSamples");
			this.ckUseAllSamples.Name = "ckUseAllSamples";
			this.ckUseAllSamples.UseVisualStyleBackColor = true;
			this.ckUseAllSamples.CheckedChanged += new System.EventHandler(this.ckUseAllSamples_CheckedChanged);
			// 
			// txCSVFile
			// 
			resources.ApplyResources(this.txCSVFile, "txCSVFile");
			this.txCSVFile.Name = "txCSVFile";
			this.txCSVFile.TextChanged += new System.EventHandler(this.txCSVFile_TextChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// numSamplesToImport
			// 
			resources.ApplyResources(this.numSamplesToImport, "numSamplesToImport");
			this.numSamplesToImport.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numSamplesToImport.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numSamplesToImport.Name = "numSamplesToImport";
			this.numSamplesToImport.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numSamplesToImport.ValueChanged += new System.EventHandler(this.numSamplesToImport_ValueChanged);
			// 
			// lblSamplesToImport
			// 
			resources.ApplyResources(this.lblSamplesToImport, "lblSamplesToImport");
			this.lblSamplesToImport.Name = "lblSamplesToImport";
			// 
			// txSampleListFile
			// 
			resources.ApplyResources(this.txSampleListFile, "txSampleListFile");
			this.txSampleListFile.Name = "txSampleListFile";
			this.txSampleListFile.TextChanged += new System.EventHandler(this.txSampleListFile_TextChanged);
			// 
			// ckSaveSampleList
			// 
			resources.ApplyResources(this.ckSaveSampleList, "ckSaveSampleList");
			this.ckSaveSampleList.Name = "ckSaveSampleList";
			this.ckSaveSampleList.UseVisualStyleBackColor = true;
			this.ckSaveSampleList.CheckedChanged += new System.EventHandler(this.ckSaveSampleList_CheckedChanged);
			// 
			// btnImportAndRun
			// 
			resources.ApplyResources(this.btnImportAndRun, "btnImportAndRun");
			this.btnImportAndRun.Name = "btnImportAndRun";
			this.btnImportAndRun.UseVisualStyleBackColor = true;
			this.btnImportAndRun.Click += new System.EventHandler(this.btnImportAndRun_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnPreview
			// 
			resources.ApplyResources(this.btnPreview, "btnPreview");
			this.btnPreview.Image = global::ChronosCSVImport.Properties.Resources.format_justify_left;
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnImport
			// 
			resources.ApplyResources(this.btnImport, "btnImport");
			this.btnImport.Image = global::ChronosCSVImport.Properties.Resources.go_jump;
			this.btnImport.Name = "btnImport";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btnSampleListSelect
			// 
			resources.ApplyResources(this.btnSampleListSelect, "btnSampleListSelect");
			this.btnSampleListSelect.Image = global::ChronosCSVImport.Properties.Resources.document_save_as;
			this.btnSampleListSelect.Name = "btnSampleListSelect";
			this.btnSampleListSelect.UseVisualStyleBackColor = true;
			this.btnSampleListSelect.Click += new System.EventHandler(this.btnSampleListSelect_Click);
			// 
			// btnSelectCSVFile
			// 
			resources.ApplyResources(this.btnSelectCSVFile, "btnSelectCSVFile");
			this.btnSelectCSVFile.Image = global::ChronosCSVImport.Properties.Resources.document_open;
			this.btnSelectCSVFile.Name = "btnSelectCSVFile";
			this.btnSelectCSVFile.UseVisualStyleBackColor = true;
			this.btnSelectCSVFile.Click += new System.EventHandler(this.btnSelectCSVFile_Click);
			// 
			// btnEditTemplate
			// 
			resources.ApplyResources(this.btnEditTemplate, "btnEditTemplate");
			this.btnEditTemplate.Image = global::ChronosCSVImport.Properties.Resources.document_settings;
			this.btnEditTemplate.Name = "btnEditTemplate";
			this.btnEditTemplate.UseVisualStyleBackColor = true;
			this.btnEditTemplate.Click += new System.EventHandler(this.btnEditTemplate_Click);
			// 
			// btnSelectMethod
			// 
			resources.ApplyResources(this.btnSelectMethod, "btnSelectMethod");
			this.btnSelectMethod.Image = global::ChronosCSVImport.Properties.Resources.document_open;
			this.btnSelectMethod.Name = "btnSelectMethod";
			this.btnSelectMethod.UseVisualStyleBackColor = true;
			this.btnSelectMethod.Click += new System.EventHandler(this.btnSelectMethod_Click);
			// 
			// btnSelectTemplate
			// 
			resources.ApplyResources(this.btnSelectTemplate, "btnSelectTemplate");
			this.btnSelectTemplate.Image = global::ChronosCSVImport.Properties.Resources.document_open;
			this.btnSelectTemplate.Name = "btnSelectTemplate";
			this.btnSelectTemplate.UseVisualStyleBackColor = true;
			this.btnSelectTemplate.Click += new System.EventHandler(this.btnSelectTemplate_Click);
			// 
			// rbShowError
			// 
			resources.ApplyResources(this.rbShowError, "rbShowError");
			this.rbShowError.Checked = true;
			this.rbShowError.Name = "rbShowError";
			this.rbShowError.TabStop = true;
			this.rbShowError.UseVisualStyleBackColor = true;
			this.rbShowError.CheckedChanged += new System.EventHandler(this.rbShowError_CheckedChanged);
			// 
			// rbIgnoreIncorrectLines
			// 
			resources.ApplyResources(this.rbIgnoreIncorrectLines, "rbIgnoreIncorrectLines");
			this.rbIgnoreIncorrectLines.Name = "rbIgnoreIncorrectLines";
			this.rbIgnoreIncorrectLines.UseVisualStyleBackColor = true;
			this.rbIgnoreIncorrectLines.CheckedChanged += new System.EventHandler(this.rbIgnoreIncorrectLines_CheckedChanged);
			// 
			// rbAbortWhenIncorrectLine
			// 
			resources.ApplyResources(this.rbAbortWhenIncorrectLine, "rbAbortWhenIncorrectLine");
			this.rbAbortWhenIncorrectLine.Name = "rbAbortWhenIncorrectLine";
			this.rbAbortWhenIncorrectLine.UseVisualStyleBackColor = true;
			this.rbAbortWhenIncorrectLine.CheckedChanged += new System.EventHandler(this.rbAbortWhenIncorrectLine_CheckedChanged);
			// 
			// CSVImportWizardForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.rbAbortWhenIncorrectLine);
			this.Controls.Add(this.rbIgnoreIncorrectLines);
			this.Controls.Add(this.rbShowError);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnImportAndRun);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.ckSaveSampleList);
			this.Controls.Add(this.btnSampleListSelect);
			this.Controls.Add(this.txSampleListFile);
			this.Controls.Add(this.lblSamplesToImport);
			this.Controls.Add(this.numSamplesToImport);
			this.Controls.Add(this.btnSelectCSVFile);
			this.Controls.Add(this.txCSVFile);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.ckUseAllSamples);
			this.Controls.Add(this.btnEditTemplate);
			this.Controls.Add(this.btnSelectMethod);
			this.Controls.Add(this.txMethod);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnSelectTemplate);
			this.Controls.Add(this.txMappingTemplate);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CSVImportWizardForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCSVImportWizard_FormClosing);
			this.Load += new System.EventHandler(this.frmCSVImportWizard_Load);
			((System.ComponentModel.ISupportInitialize)(this.numSamplesToImport)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txMappingTemplate;
		private System.Windows.Forms.Button btnSelectTemplate;
		private System.Windows.Forms.Button btnSelectMethod;
		private System.Windows.Forms.TextBox txMethod;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnEditTemplate;
		private System.Windows.Forms.CheckBox ckUseAllSamples;
		private System.Windows.Forms.Button btnSelectCSVFile;
		private System.Windows.Forms.TextBox txCSVFile;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numSamplesToImport;
		private System.Windows.Forms.Label lblSamplesToImport;
		private System.Windows.Forms.Button btnSampleListSelect;
		private System.Windows.Forms.TextBox txSampleListFile;
		private System.Windows.Forms.CheckBox ckSaveSampleList;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Button btnImportAndRun;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnPreview;
		private System.Windows.Forms.RadioButton rbShowError;
		private System.Windows.Forms.RadioButton rbIgnoreIncorrectLines;
		private System.Windows.Forms.RadioButton rbAbortWhenIncorrectLine;
	}
}
