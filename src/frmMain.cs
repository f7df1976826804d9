/*
 * Main window that lists every registered file in a read-only, full-row grid, with buttons to
 * register more files and to export, and a page preview beside the grid. The grid is filled from
 * tblPDF_Select(-1) at start and again after the register dialog closes. Selecting a row points
 * the static PDFReader at that file. The page buttons then step through that same shared reader
 * state.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace PSE
{
    public class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
            LoadGrid();
        }

        private DataGridView dgvPDF;
        private Button btnAddGroup;
        private Button btnExport;
        private GroupBox groupBox1;
        private PictureBox picPage;
        private Button btnFirst;
        private Button btnPrev;
        private Button btnNext;
        private Button btnLast;
        private void InitializeComponent()
        {
            this.dgvPDF = new System.Windows.Forms.DataGridView();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.picPage = new System.Windows.Forms.PictureBox();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPage)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPDF
            // 
            this.dgvPDF.AllowUserToAddRows = false;
            this.dgvPDF.AllowUserToDeleteRows = false;
            this.dgvPDF.Location = new System.Drawing.Point(12, 12);
            this.dgvPDF.MultiSelect = true;
            this.dgvPDF.Name = "dgvPDF";
            this.dgvPDF.ReadOnly = true;
            this.dgvPDF.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPDF.Size = new System.Drawing.Size(560, 400);
            this.dgvPDF.TabIndex = 0;
            this.dgvPDF.SelectionChanged += new System.EventHandler(this.dgvPDF_SelectionChanged);
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Location = new System.Drawing.Point(12, 418);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(120, 23);
            this.btnAddGroup.TabIndex = 1;
            this.btnAddGroup.Text = "Register Files";
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(138, 418);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(120, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.picPage);
            this.groupBox1.Controls.Add(this.btnFirst);
            this.groupBox1.Controls.Add(this.btnPrev);
            this.groupBox1.Controls.Add(this.btnNext);
            this.groupBox1.Controls.Add(this.btnLast);
            this.groupBox1.ForeColor = System.Drawing.Color.Maroon;
            this.groupBox1.Location = new System.Drawing.Point(578, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 429);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Page";
            // 
            // picPage
            // 
            this.picPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPage.Location = new System.Drawing.Point(12, 20);
            this.picPage.Name = "picPage";
            this.picPage.Size = new System.Drawing.Size(206, 370);
            this.picPage.TabIndex = 0;
            this.picPage.TabStop = false;
            // 
            // btnFirst
            // 
            this.btnFirst.ForeColor = System.Drawing.Color.Black;
            this.btnFirst.Location = new System.Drawing.Point(12, 396);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(48, 23);
            this.btnFirst.TabIndex = 1;
            this.btnFirst.Text = "First";
            this.btnFirst.UseVisualStyleBackColor = true;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.ForeColor = System.Drawing.Color.Black;
            this.btnPrev.Location = new System.Drawing.Point(64, 396);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(48, 23);
            this.btnPrev.TabIndex = 2;
            this.btnPrev.Text = "Prev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.ForeColor = System.Drawing.Color.Black;
            this.btnNext.Location = new System.Drawing.Point(116, 396);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(48, 23);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.ForeColor = System.Drawing.Color.Black;
            this.btnLast.Location = new System.Drawing.Point(168, 396);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(48, 23);
            this.btnLast.TabIndex = 4;
            this.btnLast.Text = "Last";
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(820, 452);
            this.Controls.Add(this.dgvPDF);
            this.Controls.Add(this.btnAddGroup);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PDF Book Register";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPage)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every registered file with its group: ID, Name, Address, Info, GroupName first, the
        /// order frmExport reads the cells in.
        /// </summary>
        private void LoadGrid()
        {
            // ToList materializes the procedure result so the grid can bind to a list and hand
            // rows back through DataBoundItem.
            dgvPDF.DataSource = clsStatics._PSEDataContext.tblPDF_Select(-1).ToList();
        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            // null opens the register dialog with no files preselected. ShowDialog blocks until
            // the dialog closes, so the reload sees its inserts.
            new frmPDFAddGroup(null).ShowDialog();
            LoadGrid();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            frmExport frm = new frmExport();
            // The export form gets the grid itself and reads its rows and selection.
            frm._ResDataGrid = dgvPDF;
            frm.ShowDialog();
        }

        /// <summary>
        /// Shows the first page of the selected row's PDF.
        /// </summary>
        private void dgvPDF_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows or no current cell.
            if (dgvPDF.CurrentRow == null)
                return;
            // The cast holds because the grid is bound to tblPDF_SelectResult objects.
            PDFReader.CurFileName = ((tblPDF_SelectResult)dgvPDF.CurrentRow.DataBoundItem).Address;
            // The size is set before FirstPage so the rendered page matches the picture box. The
            // page tests check that the image size equals the box size.
            PDFReader.ThumbWidth = picPage.Width;
            PDFReader.ThumbHeight = picPage.Height;
            picPage.Image = PDFReader.FirstPage();
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            // The page buttons act on whatever file the last selection set on PDFReader.
            picPage.Image = PDFReader.FirstPage();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            picPage.Image = PDFReader.PrevPage();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            picPage.Image = PDFReader.NextPage();
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            picPage.Image = PDFReader.LastPage();
        }
    }
}
