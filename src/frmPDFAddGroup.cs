/*
 * Collects PDF file paths and a grid of name/value properties, then stores one database record per
 * file through the shared clsStatics._PSEDataContext. Every record gets the same property string
 * and the same group ID. The group and template combo boxes are bound to queries on that context
 * and are rebound after a new group or template is registered. Templates store only the property
 * names, and loading one refills the grid's name column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PSE
{
    public partial class frmPDFAddGroup : Form
    {
        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="sData">Initial file list</param>
        public frmPDFAddGroup(List<string> sData)
        {
            InitializeComponent();
            // The combo is bound to a LINQ query on the shared context, and DisplayMember and
            // ValueMember then pick the Name and ID columns of each row.
            cmbGroup.DataSource = from t in clsStatics._PSEDataContext.tblGroups select t;
            cmbGroup.DisplayMember = "Name";
            cmbGroup.ValueMember = "ID";
            cmbTemplate.DataSource = from t in clsStatics._PSEDataContext.tblPreSets select t;
            cmbTemplate.DisplayMember = "Name";
            cmbTemplate.ValueMember = "ID";

            // A null list leaves the list box empty; otherwise the paths are added in their given
            // order.
            if (sData != null)
            {
                //Insert massage data to list box
                for (int i = 0; i < sData.Count; i++)
                    lstItems.Items.Add(sData[i]);
            }
        }
        //*************************************
        /// <summary>
        /// Remove item selected
        /// </summary>
        private void btnRemoveCur_Click(object sender, EventArgs e)
        {
            //Check not null
            if (lstItems.SelectedItem == null)
                return;

            //Confirmation remove
            if (MessageBox.Show(this, "Are you sure?", "Remove Selected", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            //Remove item
            lstItems.Items.Remove(lstItems.SelectedItem);
        }
        //*************************
        /// <summary>
        /// Delete all items
        /// </summary>
        private void btnRemoveItems_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure?", "Remove all", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            lstItems.Items.Clear();
        }
        //*********************************
        /// <summary>
        /// Insert file
        /// </summary>
        private void btnInsertFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dAdd = new OpenFileDialog();

            dAdd.Title = "";
            // Only files with a .PDF extension are shown, and several can be picked at once.
            dAdd.Filter = "*.PDF|*.PDF";
            dAdd.Multiselect = true;
            //Show dialog

            if (dAdd.ShowDialog() != DialogResult.OK)
                return;

            //Add items
            foreach (string sItem in dAdd.FileNames)
            {
                // A path already in the list is not added again.
                if (!(lstItems.Items.Contains(sItem)))
                    lstItems.Items.Add(sItem);
            }
        }
        //*************************************
        /// <summary>
        /// Insert Reccord to database
        /// </summary>
        private void btbInsert_Click(object sender, EventArgs e)
        {
            //Clear From
            erpErr.Clear();
            //Check massage  box
            bool bInput = false;
            // Count - 1 skips the last row, which the grid keeps for adding a new row. Any earlier
            // row with an empty name or value stops the save.
            for (int i = 0; i < dgvGrid.Rows.Count - 1; i++)
                if (dgvGrid.Rows[i].Cells[0].Value == null || "" == dgvGrid.Rows[i].Cells[0].Value.ToString() ||
                     dgvGrid.Rows[i].Cells[1].Value == null || "" == dgvGrid.Rows[i].Cells[1].Value.ToString())
                {
                    bInput = true;
                    break;
                }

            if (bInput)
            {
                MessageBox.Show("Complete properties values");
                erpErr.SetError(cmbGroup, "Complete properties values");
                return;
            }
            //Check item  of list
            if (lstItems.Items.Count == 0)
            {
                MessageBox.Show("Insert a file or more");
                erpErr.SetError(lstItems, "Insert a file or more");
                return;
            }
            //Check Grup
            if (cmbGroup.SelectedIndex == -1)
            {
                MessageBox.Show("Select a group");
                erpErr.SetError(cmbGroup, "Select a group");
                return;
            }
            //Insert Recorde
            //Make seprated massage
            string str = "";
            // The selected index was checked above, so SelectedItem is a tblGroup here.
            int iGrup = ((tblGroup)cmbGroup.SelectedItem).ID.Value;
            // Each row adds name, _Seprator, value, _Seprator. For example, rows (Title, A) and
            // (Pages, 3) give Title S A S Pages S 3 S, where S is _Seprator. Templates use
            // _PSeprator instead.
            for (int i = 0; i < dgvGrid.Rows.Count - 1; i++)
                str += dgvGrid.Rows[i].Cells[0].Value.ToString() + clsStatics._Seprator +
                    (dgvGrid.Rows[i].Cells[1].Value == null ? "" : dgvGrid.Rows[i].Cells[1].Value.ToString()) + clsStatics._Seprator;
            try
            {
                //Insert massage to database in loop
                for (int i = 0; i < lstItems.Items.Count; i++)
                {
                    // The record name is the file name without its folder or extension
                    // (C:\docs\report.PDF gives report), and the full path is stored beside it.
                    clsStatics._PSEDataContext.PDF_InsertRecord(System.IO.Path.GetFileNameWithoutExtension(lstItems.Items[i].ToString()),
                        lstItems.Items[i].ToString(), str, iGrup);
                }

                // An exception from any insert or from SubmitChanges goes to the catch. The form
                // then stays open with its list and grid unchanged.
                clsStatics._PSEDataContext.SubmitChanges();
                MessageBox.Show("Register Successfully");
                Close();
            }
            catch (Exception)
            {
                MessageBox.Show("Register Failed");
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Regester new group
        /// </summary>
        private void lnkNewGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog is modal, so the rebinding below runs only after it closes and picks up
            // any group added there.
            frmGroupAddMod frm = new frmGroupAddMod(-1);
            frm.ShowDialog();
            //refresh content of cmbGroup
            cmbGroup.DataSource = from t in clsStatics._PSEDataContext.tblGroups select t;
            cmbGroup.DisplayMember = "Name";
            cmbGroup.ValueMember = "ID";
        }
        //*******************************
        /// <summary>
        /// Regesiter new template
        /// </summary>
        private void lnkSaveProtype_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //Insert massage seprated
            string str = "";
            // A template keeps only the property names, each followed by _PSeprator. Values are
            // not saved. An empty name gives an empty entry, which loading drops.
            for (int i = 0; i < dgvGrid.Rows.Count - 1; i++)
                str += (dgvGrid.Rows[i].Cells[0].Value == null ? "" : dgvGrid.Rows[i].Cells[0].Value.ToString()) + clsStatics._PSeprator;
            // Only a No result stops here. Any other result saves the template under frm._Result.
            frmInputBox frm = new frmInputBox("Enter new template name", "New Template Name");
            //Check result dialog
            if (frm.ShowDialog() == DialogResult.No) return;
            try
            {
                //Insert Recorde
                clsStatics._PSEDataContext.Preset_InsertRecord(frm._Result, str);
                //Show Massage
                MessageBox.Show("Register successfully");
                //Refresh content of cmbTemplate
                cmbTemplate.DataSource = from t in clsStatics._PSEDataContext.tblPreSets select t;
                cmbTemplate.DisplayMember = "Name";
                cmbTemplate.ValueMember = "ID";
            }
            catch 
            {
                MessageBox.Show("Register failed");
            }
        }
        /// <summary>
        /// Load template
        /// </summary>
        private void lnkLoadProtype_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //Check not null
            if (cmbTemplate.SelectedItem == null)
                return;

            //Query from databse
            var q = from t in clsStatics._PSEDataContext.tblPreSets
                    where t.ID == ((tblPreSet)cmbTemplate.SelectedItem).ID
                    select t;

            // Each matching row clears the grid and refills it, so if several rows match, the last
            // one is what stays. RemoveEmptyEntries drops the empty entries left by blank names
            // and by the trailing separator. Only the name column is filled, and the values are
            // left for the user to enter.
            foreach (var qr in q)
            {
                //Split massage
                string[] sItems = qr.Info.Split(new string[] { clsStatics._PSeprator.ToString() },
                    StringSplitOptions.RemoveEmptyEntries);

                //Clear the grid
                dgvGrid.Rows.Clear();

                //Insert properties to grid
                for (int i = 0; i < sItems.Length; i++)
                    dgvGrid.Rows.Add(new object[] { sItems[i] });

            }
        }
    }
}
