/*
 * UI tests of frmExport, opened the way the main window's Export button opens it, with the main
 * grid passed in. One test registers two files in a fresh group and exports them as PSET, XML, TXT
 * and HTML, then exports all data, and checks each file's contents. The other test checks the
 * message shown when no file name is given.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace PSE.Tests
{
    public class ExportTests
    {
        public ExportTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test.
            Ui.Start();
        }

        /// <summary>frmExport as the main window's Export button hands it the grid.</summary>
        static frmExport Export(frmMain main, string fileName, int template, string rows)
        {
            frmExport frm = new frmExport();
            frm._ResDataGrid = Ui.Get<DataGridView>(main, "dgvPDF");
            frm.Show();
            Ui.Get<ComboBox>(frm, "cmbTemplate").SelectedIndex = template;
            Ui.Get<TextBox>(frm, "txtFileName").Text = fileName;
            Ui.Get<RadioButton>(frm, rows).Checked = true;
            return frm;
        }

        [Fact]
        public void EachFormatWritesTheRows()
        {
            tblGroup group = Ui.NewGroup();
            // beta is registered before alpha, so the name order checked at the end cannot come
            // from insertion order.
            string[] files = Ui.Pdfs("beta", "alpha").ToArray();
            foreach (string f in files)
                Ui.Db.PDF_InsertRecord(Path.GetFileNameWithoutExtension(f), f, "Title\u0001A\u0001", group.ID.Value);
            frmMain main = new frmMain();
            main.Show();
            DataGridView grid = Ui.Get<DataGridView>(main, "dgvPDF");
            grid.ClearSelection();
            foreach (DataGridViewRow r in grid.Rows)
                r.Selected = (int)r.Cells[5].Value == group.ID;
            string dir = Path.GetDirectoryName(files[0]);
            Func<string, string> unicode = name => Encoding.Unicode.GetString(File.ReadAllBytes(Path.Combine(dir, name)));
            string[] ids = grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();

            // Package of the selected rows, PDFs copied into BOOK after the caution.
            Directory.CreateDirectory(Path.Combine(dir, "BOOK"));
            // old.pdf left in BOOK must be gone after the export, as the file list checked below
            // shows.
            File.WriteAllText(Path.Combine(dir, "BOOK", "old.pdf"), "");
            frmExport pset = Export(main, Path.Combine(dir, "out.PSET"), 0, "rdbSelectionSelected");
            Ui.Get<CheckBox>(pset, "chbSaveFile").Checked = true;
            Assert.Equal("Export Successfully", Ui.Answer(() => Ui.Click(pset, "btnExport")).Last());
            byte[] package = File.ReadAllBytes(Path.Combine(dir, "out.PSET"));
            Assert.Equal(1, package[0]);
            string text = Encoding.Unicode.GetString(package, 1, package.Length - 1);
            Assert.Equal(2, text.Split('\u0004').Length - 1);
            Assert.Contains("Address\u0003.\\BOOK\\alpha.pdf\u0003", text);
            Assert.Contains("ID\u0003" + ids[0] + "\u0003Name\u0003", text);
            Assert.Equal(new[] { "alpha.pdf", "beta.pdf" }, Directory.GetFiles(Path.Combine(dir, "BOOK")).Select(Path.GetFileName).OrderBy(n => n));

            // XML, TXT and HTML of the grid's current rows.
            Assert.Equal(new[] { "Export Successfully" }, Ui.Answer(() => Ui.Click(Export(main, Path.Combine(dir, "out.XML"), 1, "rdbSelectionGrid"), "btnExport")));
            System.Data.DataSet xml = new System.Data.DataSet();
            xml.ReadXml(Path.Combine(dir, "out.XML"));
            Assert.Equal("PSE_DataBase", xml.DataSetName);
            // One RowInfo row for each grid row.
            Assert.Equal(grid.Rows.Count, xml.Tables["RowInfo"].Rows.Count);
            Assert.Contains(xml.Tables["RowInfo"].Rows.Cast<System.Data.DataRow>(), r => (string)r["Address"] == files[1] && (string)r["GroupName"] == group.Name);

            Ui.Answer(() => Ui.Click(Export(main, Path.Combine(dir, "out.TXT"), 2, "rdbSelectionGrid"), "btnExport"));
            // TXT output is UTF-16 with tab-separated Name:value fields.
            Assert.Contains("ID:" + ids[1] + "\tName:", unicode("out.TXT"));
            Assert.StartsWith("PDF Information DataBase", unicode("out.TXT"));

            Ui.Answer(() => Ui.Click(Export(main, Path.Combine(dir, "out.HTM"), 3, "rdbSelectionGrid"), "btnExport"));
            Assert.Contains("<TD style=\"border: 1px solid #FFCC00\">" + files[0] + "</TD>", unicode("out.HTM"));

            // All Data from the database, by group and then by name.
            Ui.Answer(() => Ui.Click(Export(main, Path.Combine(dir, "all.TXT"), 2, "rdbSelectionAll"), "btnExport"));
            string all = unicode("all.TXT");
            // The range from 0 to beta's position proves alpha was written, and written before
            // beta.
            Assert.InRange(all.IndexOf("Name:alpha\t"), 0, all.IndexOf("Name:beta\t"));
            main.Close();
        }

        [Fact]
        public void NoFileNameAsksForOne()
        {
            frmMain main = new frmMain();
            main.Show();
            // An empty file name still gets the Select Output Format message, even with a format
            // chosen.
            frmExport frm = Export(main, "", 2, "rdbSelectionGrid");

            Assert.Equal(new[] { "Select Output Format" }, Ui.Answer(() => Ui.Click(frm, "btnExport")));
            main.Close();
        }
    }
}
