/*
 * UI tests of frmPDFAddGroup. They cover the checks Insert makes before writing, saving and
 * loading a property template, cancelling the template name prompt, and adding a group from inside
 * the dialog.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PSE.Tests
{
    public class RegisterTests
    {
        public RegisterTests()
        {
            Ui.Start();
        }

        /// <summary>
        /// Opens the dialog with the given files and selects the group whose ID matches.
        /// </summary>
        static frmPDFAddGroup Open(List<string> files, tblGroup group)
        {
            frmPDFAddGroup frm = new frmPDFAddGroup(files);
            frm.Show();
            ComboBox cmbGroup = Ui.Get<ComboBox>(frm, "cmbGroup");
            cmbGroup.SelectedItem = cmbGroup.Items.Cast<tblGroup>().Single(g => g.ID == group.ID);
            return frm;
        }

        [Fact]
        public void SaveChecksPropertiesFilesAndGroupFirst()
        {
            tblGroup group = Ui.NewGroup();
            frmPDFAddGroup noValue = Open(Ui.Pdfs("a"), group);
            // A property with a name but no value.
            Ui.Get<DataGridView>(noValue, "dgvGrid").Rows.Add("Title");
            // null files leaves the file list empty.
            frmPDFAddGroup noFile = Open(null, group);
            frmPDFAddGroup noGroup = Open(Ui.Pdfs("a"), group);
            // A bound combo takes -1 only the second time, as on .NET.
            Ui.Get<ComboBox>(noGroup, "cmbGroup").SelectedIndex = -1;
            Ui.Get<ComboBox>(noGroup, "cmbGroup").SelectedIndex = -1;

            // Each dialog fails a different check and shows its own message.
            Assert.Equal(new[] { "Complete properties values" }, Ui.Answer(() => Ui.Click(noValue, "btnInsert")));
            Assert.Equal(new[] { "Insert a file or more" }, Ui.Answer(() => Ui.Click(noFile, "btnInsert")));
            Assert.Equal(new[] { "Select a group" }, Ui.Answer(() => Ui.Click(noGroup, "btnInsert")));
            // None of the three attempts inserted a file.
            Assert.Empty(Ui.Db.tblPDF_Select(group.ID.Value));
            // A failed insert leaves the dialog open.
            Assert.False(noGroup.IsDisposed);
        }

        [Fact]
        public void SavedTemplateLoadsBackItsPropertyNames()
        {
            frmPDFAddGroup frm = new frmPDFAddGroup(null);
            frm.Show();
            DataGridView grid = Ui.Get<DataGridView>(frm, "dgvGrid");
            grid.Rows.Add("Title", "A");
            // A row with no name is left out of the saved template.
            grid.Rows.Add(null, "no name");
            grid.Rows.Add("Year", "2020");
            // A fresh Guid keeps the template name unique across runs.
            string name = "T" + System.Guid.NewGuid().ToString("N");

            Assert.Equal(new[] { "Register successfully" }, Ui.Answer(() => Ui.Link(frm, "lnkSaveProtype"), input =>
            {
                Ui.Get<TextBox>(input, "txtInput").Text = name;
                Ui.Click(input, "btnOK");
            }));
            ComboBox cmbTemplate = Ui.Get<ComboBox>(frm, "cmbTemplate");
            // With no template chosen, loading leaves the grid as it is.
            cmbTemplate.SelectedIndex = -1;
            cmbTemplate.SelectedIndex = -1;
            Ui.Link(frm, "lnkLoadProtype");
            // Four rows: the three added plus the grid's blank new row, untouched by the load.
            Assert.Equal(4, grid.Rows.Count);
            grid.Rows.Clear();
            cmbTemplate.SelectedItem = cmbTemplate.Items.Cast<tblPreSet>().Single(t => t.Name == name);
            Ui.Link(frm, "lnkLoadProtype");

            // Names come back in saved order with the unnamed row left out. The trailing null is
            // the grid's blank new row.
            Assert.Equal(new object[] { "Title", "Year", null }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            // Only names are stored, so every value cell is empty.
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Null(r.Cells[1].Value));
        }

        [Fact]
        public void ClosedInputBoxSavesNoTemplate()
        {
            frmPDFAddGroup frm = new frmPDFAddGroup(null);
            frm.Show();
            int before = Ui.Db.tblPreSets.Count();

            // Closing the prompt by its close box answers No, so no message appears and no
            // template is added.
            Assert.Empty(Ui.Answer(() => Ui.Link(frm, "lnkSaveProtype"), input => input.Close()));
            Assert.Equal(before, Ui.Db.tblPreSets.Count());
        }

        [Fact]
        public void NewGroupIsOfferedInGroupBox()
        {
            frmPDFAddGroup frm = new frmPDFAddGroup(null);
            frm.Show();
            string name = "G" + System.Guid.NewGuid().ToString("N");
            int before = Ui.Db.tblGroups.Count();

            Assert.Equal(new[] { "Enter group name" }, Ui.Answer(() => Ui.Link(frm, "lnkNewGroup"), group =>
            {
                // Saving with an empty name shows Enter group name and keeps the dialog open. The
                // second Save inserts the group.
                Ui.Click(group, "btnSave");
                Ui.Get<TextBox>(group, "txtName").Text = name;
                Ui.Click(group, "btnSave");
            }));
            Assert.Equal(before + 1, Ui.Db.tblGroups.Count());
            // The new group is offered in the combo once the dialog closes.
            Assert.Contains(name, Ui.Get<ComboBox>(frm, "cmbGroup").Items.Cast<tblGroup>().Select(g => g.Name));
        }
    }
}
