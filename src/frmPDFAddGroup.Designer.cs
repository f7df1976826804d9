namespace PSE
{
    partial class frmPDFAddGroup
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
            this.components = new System.ComponentModel.Container();
            this.lnkLoadProtype = new System.Windows.Forms.LinkLabel();
            this.lnkSaveProtype = new System.Windows.Forms.LinkLabel();
            this.lnkNewGroup = new System.Windows.Forms.LinkLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstItems = new System.Windows.Forms.ListBox();
            this.btnRemoveItems = new System.Windows.Forms.Button();
            this.btnInsertFile = new System.Windows.Forms.Button();
            this.btnRemoveCur = new System.Windows.Forms.Button();
            this.cmbTemplate = new System.Windows.Forms.ComboBox();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dgvGrid = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.erpErr = new System.Windows.Forms.ErrorProvider(this.components);
            this.cName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrid)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpErr)).BeginInit();
            this.SuspendLayout();
            // 
            // lnkLoadProtype
            // 
            this.lnkLoadProtype.AutoSize = true;
            this.lnkLoadProtype.LinkColor = System.Drawing.Color.Maroon;
            this.lnkLoadProtype.Location = new System.Drawing.Point(362, 234);
            this.lnkLoadProtype.Name = "lnkLoadProtype";
            this.lnkLoadProtype.Size = new System.Drawing.Size(77, 13);
            this.lnkLoadProtype.TabIndex = 5;
            this.lnkLoadProtype.TabStop = true;
            this.lnkLoadProtype.Text = "Load Template";
            this.lnkLoadProtype.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLoadProtype_LinkClicked);
            // 
            // lnkSaveProtype
            // 
            this.lnkSaveProtype.AutoSize = true;
            this.lnkSaveProtype.LinkColor = System.Drawing.Color.Maroon;
            this.lnkSaveProtype.Location = new System.Drawing.Point(473, 234);
            this.lnkSaveProtype.Name = "lnkSaveProtype";
            this.lnkSaveProtype.Size = new System.Drawing.Size(78, 13);
            this.lnkSaveProtype.TabIndex = 6;
            this.lnkSaveProtype.TabStop = true;
            this.lnkSaveProtype.Text = "Save Template";
            this.lnkSaveProtype.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSaveProtype_LinkClicked);
            // 
            // lnkNewGroup
            // 
            this.lnkNewGroup.AutoSize = true;
            this.lnkNewGroup.LinkColor = System.Drawing.Color.Maroon;
            this.lnkNewGroup.Location = new System.Drawing.Point(453, 35);
            this.lnkNewGroup.Name = "lnkNewGroup";
            this.lnkNewGroup.Size = new System.Drawing.Size(101, 13);
            this.lnkNewGroup.TabIndex = 2;
            this.lnkNewGroup.TabStop = true;
            this.lnkNewGroup.Text = "Register new group";
            this.lnkNewGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewGroup_LinkClicked);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstItems);
            this.groupBox1.Controls.Add(this.btnRemoveItems);
            this.groupBox1.Controls.Add(this.btnInsertFile);
            this.groupBox1.Controls.Add(this.btnRemoveCur);
            this.groupBox1.ForeColor = System.Drawing.Color.DarkRed;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(571, 173);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "File Setting";
            // 
            // lstItems
            // 
            this.lstItems.FormattingEnabled = true;
            this.lstItems.Location = new System.Drawing.Point(124, 27);
            this.lstItems.Name = "lstItems";
            this.lstItems.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstItems.Size = new System.Drawing.Size(424, 134);
            this.lstItems.TabIndex = 2;
            // 
            // btnRemoveItems
            // 
            this.btnRemoveItems.Location = new System.Drawing.Point(12, 136);
            this.btnRemoveItems.Name = "btnRemoveItems";
            this.btnRemoveItems.Size = new System.Drawing.Size(104, 23);
            this.btnRemoveItems.TabIndex = 1;
            this.btnRemoveItems.Text = "Remove All";
            this.btnRemoveItems.UseVisualStyleBackColor = true;
            this.btnRemoveItems.Click += new System.EventHandler(this.btnRemoveItems_Click);
            // 
            // btnInsertFile
            // 
            this.btnInsertFile.ForeColor = System.Drawing.Color.Black;
            this.btnInsertFile.Location = new System.Drawing.Point(12, 29);
            this.btnInsertFile.Name = "btnInsertFile";
            this.btnInsertFile.Size = new System.Drawing.Size(104, 23);
            this.btnInsertFile.TabIndex = 1;
            this.btnInsertFile.Text = "Insert File";
            this.btnInsertFile.UseVisualStyleBackColor = true;
            this.btnInsertFile.Click += new System.EventHandler(this.btnInsertFile_Click);
            // 
            // btnRemoveCur
            // 
            this.btnRemoveCur.Location = new System.Drawing.Point(12, 107);
            this.btnRemoveCur.Name = "btnRemoveCur";
            this.btnRemoveCur.Size = new System.Drawing.Size(104, 23);
            this.btnRemoveCur.TabIndex = 1;
            this.btnRemoveCur.Text = "Remove Selected";
            this.btnRemoveCur.UseVisualStyleBackColor = true;
            this.btnRemoveCur.Click += new System.EventHandler(this.btnRemoveCur_Click);
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.Items.AddRange(new object[] {
            "دسته عمومی"});
            this.cmbTemplate.Location = new System.Drawing.Point(12, 231);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.Size = new System.Drawing.Size(344, 21);
            this.cmbTemplate.TabIndex = 1;
            // 
            // cmbGroup
            // 
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Items.AddRange(new object[] {
            "دسته عمومی"});
            this.cmbGroup.Location = new System.Drawing.Point(51, 32);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(388, 21);
            this.cmbGroup.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(9, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "File Propeties";
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(384, 457);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(98, 23);
            this.btnInsert.TabIndex = 10;
            this.btnInsert.Text = "Save";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btbInsert_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(488, 457);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dgvGrid
            // 
            this.dgvGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cName,
            this.cValue});
            this.dgvGrid.Location = new System.Drawing.Point(12, 81);
            this.dgvGrid.Name = "dgvGrid";
            this.dgvGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvGrid.Size = new System.Drawing.Size(539, 144);
            this.dgvGrid.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvGrid);
            this.groupBox2.Controls.Add(this.lnkLoadProtype);
            this.groupBox2.Controls.Add(this.lnkSaveProtype);
            this.groupBox2.Controls.Add(this.lnkNewGroup);
            this.groupBox2.Controls.Add(this.cmbTemplate);
            this.groupBox2.Controls.Add(this.cmbGroup);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.ForeColor = System.Drawing.Color.DarkRed;
            this.groupBox2.Location = new System.Drawing.Point(12, 191);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(571, 260);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Files Properties";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(9, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Group";
            // 
            // erpErr
            // 
            this.erpErr.ContainerControl = this;
            this.erpErr.RightToLeft = true;
            // 
            // cName
            // 
            this.cName.HeaderText = "Name";
            this.cName.Name = "cName";
            this.cName.Width = 200;
            // 
            // cValue
            // 
            this.cValue.HeaderText = "Value";
            this.cValue.Name = "cValue";
            this.cValue.Width = 250;
            // 
            // frmPDFAddGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(596, 486);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPDFAddGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Register Group of File";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrid)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpErr)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.LinkLabel lnkLoadProtype;
        private System.Windows.Forms.LinkLabel lnkSaveProtype;
        private System.Windows.Forms.LinkLabel lnkNewGroup;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnRemoveCur;
        private System.Windows.Forms.ComboBox cmbTemplate;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView dgvGrid;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ErrorProvider erpErr;
        private System.Windows.Forms.Button btnRemoveItems;
        private System.Windows.Forms.Button btnInsertFile;
        private System.Windows.Forms.ListBox lstItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn cName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cValue;
    }
}
