namespace ChronosCSVImport
{
    partial class EditTemplate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTemplate));
            this.numStartingRow = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txSeparator = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dataSet1 = new System.Data.DataSet();
            this.ckHeaderRow = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoadNow = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numStartingRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // numStartingRow
            // 
            resources.ApplyResources(this.numStartingRow, "numStartingRow");
            this.numStartingRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numStartingRow.Name = "numStartingRow";
            this.numStartingRow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txSeparator
            // 
            resources.ApplyResources(this.txSeparator, "txSeparator");
            this.txSeparator.Name = "txSeparator";
            this.txSeparator.TextChanged += new System.EventHandler(this.txSeparator_TextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            // 
            // ckHeaderRow
            // 
            resources.ApplyResources(this.ckHeaderRow, "ckHeaderRow");
            this.ckHeaderRow.Name = "ckHeaderRow";
            this.ckHeaderRow.UseVisualStyleBackColor = true;
            this.ckHeaderRow.CheckedChanged += new System.EventHandler(this.ckHeaderRow_CheckedChanged);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Image = global::ChronosCSVImport.Properties.Resources.document_save_as;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoadNow
            // 
            resources.ApplyResources(this.btnLoadNow, "btnLoadNow");
            this.btnLoadNow.Name = "btnLoadNow";
            this.btnLoadNow.UseVisualStyleBackColor = true;
            this.btnLoadNow.Click += new System.EventHandler(this.btnLoadNow_Click);
            // 
            // EditTemplate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnLoadNow);
            this.Controls.Add(this.ckHeaderRow);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txSeparator);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numStartingRow);
            this.Name = "EditTemplate";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.frmEditTemplate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numStartingRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown numStartingRow;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txSeparator;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Data.DataSet dataSet1;
        private System.Windows.Forms.CheckBox ckHeaderRow;
        private System.Windows.Forms.Button btnLoadNow;
    }
}
