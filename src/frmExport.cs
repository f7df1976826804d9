/*
 * Dialog that exports book records in one of four forms chosen by the template combo box: a binary
 * PSET file, an XML dataset with schema, a UTF-16 text file or a UTF-16 HTML page. Every export
 * first calls CreateExportTable. That method fills a five-column table from the whole database
 * through the shared data context, from all rows of _ResDataGrid, or from its selected rows, as
 * the radio buttons choose. The combo index picks the extension, the dialog filter and the export
 * method, so both extension arrays and the branch chain in btnExport_Click must keep the combo's
 * item order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace PSE
{
    public class frmExport : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Null until assigned. CreateExportTable reads it for the Current Rows and Selected Rows
        /// choices, and every export calls that method before its try block, so a null grid throws
        /// instead of showing Export Failed.
        /// </summary>
        public DataGridView  _ResDataGrid = null;
        public frmExport()
        {
            InitializeComponent();
            // Setting index 0 raises cmbTemplate_SelectedIndexChanged. With the file name still
            // empty, its only effect is enabling Save PDF Files.
            cmbTemplate.SelectedIndex = 0;
        }
        #region Initial

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private GroupBox groupBox1;
        private RadioButton rdbSelectionSelected;
        private RadioButton rdbSelectionGrid;
        private Label label1;
        private RadioButton rdbSelectionAll;
        private GroupBox groupBox2;
        private Button btnSelectFile;
        private TextBox txtFileName;
        private Label label2;
        private ComboBox cmbTemplate;
        private Label label3;
        private CheckBox chbSaveFile;
        private Button btnExit;
        private Button btnExport;
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbSelectionSelected = new System.Windows.Forms.RadioButton();
            this.rdbSelectionAll = new System.Windows.Forms.RadioButton();
            this.rdbSelectionGrid = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chbSaveFile = new System.Windows.Forms.CheckBox();
            this.cmbTemplate = new System.Windows.Forms.ComboBox();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbSelectionSelected);
            this.groupBox1.Controls.Add(this.rdbSelectionAll);
            this.groupBox1.Controls.Add(this.rdbSelectionGrid);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.ForeColor = System.Drawing.Color.Maroon;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(411, 87);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Export Data";
            // 
            // rdbSelectionSelected
            // 
            this.rdbSelectionSelected.AutoSize = true;
            this.rdbSelectionSelected.ForeColor = System.Drawing.Color.Black;
            this.rdbSelectionSelected.Location = new System.Drawing.Point(50, 50);
            this.rdbSelectionSelected.Name = "rdbSelectionSelected";
            this.rdbSelectionSelected.Size = new System.Drawing.Size(95, 17);
            this.rdbSelectionSelected.TabIndex = 1;
            this.rdbSelectionSelected.Text = "Selected Rows";
            this.rdbSelectionSelected.UseVisualStyleBackColor = true;
            // 
            // rdbSelectionAll
            // 
            this.rdbSelectionAll.AutoSize = true;
            this.rdbSelectionAll.ForeColor = System.Drawing.Color.Black;
            this.rdbSelectionAll.Location = new System.Drawing.Point(330, 50);
            this.rdbSelectionAll.Name = "rdbSelectionAll";
            this.rdbSelectionAll.Size = new System.Drawing.Size(62, 17);
            this.rdbSelectionAll.TabIndex = 1;
            this.rdbSelectionAll.Text = "All Data";
            this.rdbSelectionAll.UseVisualStyleBackColor = true;
            // 
            // rdbSelectionGrid
            // 
            this.rdbSelectionGrid.AutoSize = true;
            this.rdbSelectionGrid.Checked = true;
            this.rdbSelectionGrid.ForeColor = System.Drawing.Color.Black;
            this.rdbSelectionGrid.Location = new System.Drawing.Point(183, 50);
            this.rdbSelectionGrid.Name = "rdbSelectionGrid";
            this.rdbSelectionGrid.Size = new System.Drawing.Size(91, 17);
            this.rdbSelectionGrid.TabIndex = 1;
            this.rdbSelectionGrid.TabStop = true;
            this.rdbSelectionGrid.Text = "Current Rows";
            this.rdbSelectionGrid.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(15, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Export Type";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chbSaveFile);
            this.groupBox2.Controls.Add(this.cmbTemplate);
            this.groupBox2.Controls.Add(this.btnSelectFile);
            this.groupBox2.Controls.Add(this.txtFileName);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.ForeColor = System.Drawing.Color.Maroon;
            this.groupBox2.Location = new System.Drawing.Point(13, 105);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(411, 131);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Output Setting";
            // 
            // chbSaveFile
            // 
            this.chbSaveFile.AutoSize = true;
            this.chbSaveFile.Enabled = false;
            this.chbSaveFile.Location = new System.Drawing.Point(107, 94);
            this.chbSaveFile.Name = "chbSaveFile";
            this.chbSaveFile.Size = new System.Drawing.Size(96, 17);
            this.chbSaveFile.TabIndex = 4;
            this.chbSaveFile.Text = "Save PDF Files";
            this.chbSaveFile.UseVisualStyleBackColor = true;
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.Items.AddRange(new object[] {
            "قالب PSET",
            "فایل XML",
            "فایل TXT",
            "فایل HTML"});
            this.cmbTemplate.Location = new System.Drawing.Point(107, 57);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.Size = new System.Drawing.Size(274, 21);
            this.cmbTemplate.TabIndex = 3;
            this.cmbTemplate.SelectedIndexChanged += new System.EventHandler(this.cmbTemplate_SelectedIndexChanged);
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(348, 24);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(33, 23);
            this.btnSelectFile.TabIndex = 1;
            this.btnSelectFile.Text = "...";
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.SystemColors.Window;
            this.txtFileName.Location = new System.Drawing.Point(73, 26);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(269, 21);
            this.txtFileName.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(14, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Output Template";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(14, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "File Name";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(322, 242);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(101, 23);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Close";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(215, 242);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(101, 23);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // frmExport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(436, 272);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExport";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export File";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        

      

        #endregion 

        #region Handlers

        private void cmbTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Order matches the combo items, so the selected index picks the new extension.
            string[] Extentions = new String[4] { "PSET", "XML", "TXT", "HTM" };
            string Ext = Path.GetExtension(txtFileName.Text);
            // Only Export_PSET takes the attach flag, so the check box is enabled for index 0
            // alone.
            chbSaveFile.Enabled = cmbTemplate.SelectedIndex == 0;
            // Keeps the dot and replaces what follows it. For C:\out\list.PSET, Ext is .PSET (5
            // characters), so all but the last 4 characters are kept, giving C:\out\list. with XML
            // appended.
            if (txtFileName.Text.Length > 4)
                txtFileName.Text = txtFileName.Text.Substring(0, txtFileName.Text.Length - (Ext.Length - 1)) + Extentions[cmbTemplate.SelectedIndex];
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            // Each entry is a single description|pattern pair, so the dialog offers only the
            // current template's extension. Cancel leaves the previous name in place.
            string[] Extentions = new String[4] { "*.PSET|*.PSET", "*.XML|*.XML", "*.TXT|*.TXT", "*.HTM|*.HTM" };
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = Extentions[cmbTemplate.SelectedIndex];
            saveFileDialog1.Title = "Export File";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = saveFileDialog1.FileName;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The text box is read-only, so a name only arrives through the save dialog. The combo
            // is a drop-down list set to 0 in the constructor, so one of the four branches runs.
            if (txtFileName.Text == "")
            {
                MessageBox.Show("Select Output Format");
                return;
            }
            if (cmbTemplate.SelectedIndex == 0)
                Export_PSET(txtFileName.Text, chbSaveFile.Checked);
            else if (cmbTemplate.SelectedIndex == 1)
                Export_XML(txtFileName.Text);
            else if (cmbTemplate.SelectedIndex == 2)
                Export_TXT(txtFileName.Text);
            else if (cmbTemplate.SelectedIndex == 3)
                Export_HTML(txtFileName.Text);
        }
        #endregion

        #region Export Methods

        /// <summary>
        /// Columns are always ID, Name, Address, Info, GroupName in that order. Export_PSET relies
        /// on column 2 (Address) being the PDF path. Grid cells 0 to 4 are read in the same order.
        /// An empty grid or selection gives a table with no rows, and an empty cell an empty value.
        /// </summary>
        private DataTable CreateExportTable(DataGridView DG)
        {
            DataTable dtb = new DataTable("RowInfo");
            dtb.Columns.Add("ID");
            dtb.Columns.Add("Name");
            dtb.Columns.Add("Address");
            dtb.Columns.Add("Info");
            dtb.Columns.Add("GroupName");
            // The three radio buttons share groupBox1, so only one is checked; Current Rows starts
            // checked.
            if (rdbSelectionAll.Checked)
            {
                // All Data ignores DG and queries the shared data context, sorted by group ID and
                // then by name.
                var books=from x in clsStatics._PSEDataContext.tblPDF_Select(-1)
                        orderby x.GroupID , x.Name  
                        select x;
                foreach (tblPDF_SelectResult item in books)
                    dtb.Rows.Add(item.ID.ToString(), item.Name , item.Address , item .Info, item .GroupName );
            }
            else if (rdbSelectionGrid.Checked)
            {
                // Rows.Count includes the new-row placeholder when the grid allows adding rows;
                // its null cells come through as an all-empty row.
                for (int i = 0; i < DG.Rows.Count; i++)
                    dtb.Rows.Add(Convert.ToString(DG.Rows[i].Cells[0].Value), Convert.ToString(DG.Rows[i].Cells[1].Value), Convert.ToString(DG.Rows[i].Cells[2].Value), Convert.ToString(DG.Rows[i].Cells[3].Value), Convert.ToString(DG.Rows[i].Cells[4].Value));
            }
            else if (rdbSelectionSelected.Checked)
                for (int i = 0; i < DG.SelectedRows.Count; i++)
                    dtb.Rows.Add(Convert.ToString(DG.SelectedRows[i].Cells[0].Value), Convert.ToString(DG.SelectedRows[i].Cells[1].Value), Convert.ToString(DG.SelectedRows[i].Cells[2].Value), Convert.ToString(DG.SelectedRows[i].Cells[3].Value), Convert.ToString(DG.SelectedRows[i].Cells[4].Value));
            return dtb;
        }

        /// <summary>
        /// Writes one flag byte, 1 when PDFs are copied into a BOOK folder and 0 otherwise. Then
        /// each row follows as UTF-16 text: for all five columns the column name, column separator,
        /// value and column separator, then the row separator. For example: ID, separator, 7,
        /// separator, Name, separator, and so on.
        /// </summary>
        private void Export_PSET(string FileName, bool FileAttach)
        {
            DataTable dt = CreateExportTable(_ResDataGrid);
            // CreateNew fails if the file exists, hence the delete. These steps run outside the
            // try block, and a No answer below leaves an empty file under this name.
            if (File.Exists(FileName))
                File.Delete(FileName);
            FileStream fs = new FileStream(FileName, System.IO.FileMode.CreateNew,FileAccess.ReadWrite);
            BinaryWriter wr = new BinaryWriter(fs);

            byte[] Buffer = new byte[1];
            string Str = "";

            if (FileAttach)
                if (MessageBox.Show(this, "Caution! If you have \"BOOK\" Folder please backup it! beacause this program clean it!\n\rAre you sure?", "Export File List", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    wr.Close();
                    fs.Close();
                    return;
                }
            try
            {
                if (FileAttach)
                {
                    // The BOOK folder sits beside the output file. Only its top-level files are
                    // deleted; subfolders stay.
                    string Path = System.IO.Path.GetDirectoryName(FileName)+ @"\BOOK";
                    if (!Directory.Exists(Path))
                        Directory.CreateDirectory(Path);
                    else
                    {
                        string[] Files=Directory.GetFiles(Path);
                        foreach (string File in Files)
                            System.IO.File.Delete(File);
                    }
                    // Rows whose Address file is missing are skipped. Sources sharing a file name
                    // overwrite each other's copy, leaving one file.
                    for (int j = 0; j < dt.Rows.Count; j++)
                        if (System.IO.File.Exists(dt.Rows[j][2].ToString()))
                        {
                            string FPath = Path + @"\" + System.IO.Path.GetFileName(dt.Rows[j][2].ToString());
                            if (System.IO.File.Exists(FPath))
                                System.IO.File.Delete(FPath);
                            System.IO.File.Copy(dt.Rows[j][2].ToString(), FPath);
                        }
                    // Every row's Address becomes a relative .\BOOK\name path, including rows
                    // whose file was not copied, so the list points into the folder beside the
                    // export.
                    for (int j = 0; j < dt.Rows.Count; j++)
                        dt.Rows[j][2]=@".\BOOK\" + System.IO.Path.GetFileName(dt.Rows[j][2].ToString());
                    // The flag goes first, after copying and before any row text.
                    wr.Write((byte)1);
                }
                else
                    wr.Write((byte)0);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Str = "";
                    for (int j = 0; j < dt.Columns.Count; j++)
                        Str = Str + dt.Columns[j].ColumnName + clsStatics._FileColSeprate + dt.Rows[i][j].ToString() + clsStatics._FileColSeprate;
                    Str = Str + clsStatics._FileRowSeprate;
                    // GetBytes emits no byte-order mark, and the byte-array Write adds no length
                    // prefix. Rows therefore sit back to back after the flag byte, and only the
                    // separators divide them.
                    Buffer = Encoding.Unicode.GetBytes(Str);
                    wr.Write(Buffer,0,Buffer.Length);
                }
                MessageBox.Show("Export Successfully");
            }
            catch
            {
                MessageBox.Show("Export Failed");
            }
            // Reached after success or after a caught failure, so the stream is closed in both
            // cases.
            wr.Close();
            fs.Close();
        }

        private void Export_XML(string FileName)
        {
            // The DataSet name becomes the XML root element and each table row a RowInfo element.
            // WriteSchema embeds the column schema so the file reads back as the same five-column
            // table.
            DataSet ds = new DataSet("PSE_DataBase");
            DataTable dt = CreateExportTable(_ResDataGrid);
            try
            {
                ds.Tables.Add(dt);
                ds.WriteXml(FileName, XmlWriteMode.WriteSchema);
                MessageBox.Show("Export Successfully");
            }
            catch
            {
                MessageBox.Show("Export Failed");
            }
        }

        private void Export_TXT(string FileName)
        {
            DataTable dt = CreateExportTable(_ResDataGrid);
            // Starts null so finally only closes a stream that was opened. Unlike Export_PSET, the
            // delete and open happen inside the try block.
            FileStream fs = null;
            try
            {
                byte[] Buffer = new byte[1];
                string Str = "";
                if (File.Exists(FileName))
                    File.Delete(FileName);
                fs = new FileStream(FileName, System.IO.FileMode.CreateNew,FileAccess.ReadWrite);
                // Three header lines come first. Then each row gets one line such as ID:7, tab,
                // Name:..., tab, all written as UTF-16 without a byte-order mark.
                Str = "PDF Information DataBase" + Environment.NewLine + "By : Example Team" + Environment.NewLine + Environment.NewLine;
                Buffer = Encoding.Unicode.GetBytes(Str);
                fs.Write(Buffer, 0, Buffer.Length);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Str = "";
                    for (int j = 0; j < dt.Columns.Count; j++)
                        Str = Str + dt.Columns[j].ColumnName + ":" + dt.Rows[i][j].ToString() + "\t";
                    Str = Str + Environment.NewLine;
                    Buffer = Encoding.Unicode.GetBytes(Str);
                    fs.Write(Buffer, 0, Buffer.Length);
                }
                MessageBox.Show("Export Successfully");
            }
            catch
            {
                MessageBox.Show("Export Failed");
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }

        }

        /// <summary>
        /// Writes each piece as soon as it is built, in UTF-16: the page opening, the table
        /// opening, a header row of column names, one row per record, and then the closing tags.
        /// </summary>
        private void Export_HTML(string FileName)
        {
            DataTable dt = CreateExportTable(_ResDataGrid);
            FileStream fs = null;
            try
            {
                if (File.Exists(FileName))
                    File.Delete(FileName);
                fs = new FileStream(FileName, System.IO.FileMode.CreateNew,FileAccess.ReadWrite);
                string Str = "";
                byte[] Buffer = new byte[1];
                Str = "<HTML><HEADER>PSE Book DataBase</HEADER><BODY style=\"color: #FFFFFF; font-family: Tahoma; Font-Size:11pt;  background-color: #333333\"></BR></BR>BY: Example Team</BR></BR>" + Environment.NewLine;
                Buffer = Encoding.Unicode.GetBytes(Str);
                fs.Write(Buffer, 0, Buffer.Length);
                Str = "<TABLE style=\"font-family: Tahoma; font-size: 8pt; background-color: #333333; color: #FFFFFF; border: 1px solid #FFCC00\">" + Environment.NewLine;
                Buffer = Encoding.Unicode.GetBytes(Str);
                fs.Write(Buffer, 0, Buffer.Length);
                Str = "<TR>";
                // Header cells follow the table's column order, so they line up with the data
                // cells written below.
                for (int j = 0; j < dt.Columns.Count; j++)
                    Str = Str + "<TD style=\"border: 1px solid #FFCC00\">" + dt.Columns[j].ColumnName + "</TD>";
                Str = Str + "</TR>";
                Buffer = Encoding.Unicode.GetBytes(Str);
                fs.Write(Buffer, 0, Buffer.Length);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Str = "<TR>";
                    for (int j = 0; j < dt.Columns.Count; j++)
                        Str = Str + "<TD style=\"border: 1px solid #FFCC00\">" + dt.Rows[i][j].ToString() + "</TD>";
                    Str = Str + "</TR>" + Environment.NewLine;
                    Buffer = Encoding.Unicode.GetBytes(Str);
                    fs.Write(Buffer, 0, Buffer.Length);
                }
                Str = "</TABLE>" + Environment.NewLine;
                Buffer = Encoding.Unicode.GetBytes(Str);
                fs.Write(Buffer, 0, Buffer.Length);
                Str = "</BODY></HTML>";
                Buffer = Encoding.Unicode.GetBytes(Str);
                fs.Write(Buffer, 0, Buffer.Length);
                MessageBox.Show("Export Successfully");
            }
            catch
            {
                MessageBox.Show("Export Failed");
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }
        #endregion
    }
}
