/*
 * UI tests of frmMain. They cover registering files through the dialog opened by Register Files
 * and finding them in the grid, stepping the page preview with the four page buttons, and the
 * NoFile result for a path that does not exist.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PSE.Tests
{
    public class MainWindowTests
    {
        public MainWindowTests()
        {
            Ui.Start();
        }

        [Fact]
        public void GridListsFilesRegisteredThroughTheDialog()
        {
            tblGroup group = Ui.NewGroup();
            List<string> files = Ui.Pdfs("first", "second");
            frmMain main = new frmMain();
            main.Show();
            DataGridView grid = Ui.Get<DataGridView>(main, "dgvPDF");
            Form register = null;

            // The callback acts on the register dialog the click opened: it adds both files, picks
            // the test group, enters one Title property with value A and presses Insert.
            List<string> texts = Ui.Answer(() => Ui.Click(main, "btnAddGroup"), dialog =>
            {
                register = dialog;
                Ui.Get<ListBox>(dialog, "lstItems").Items.AddRange(files.ToArray());
                ComboBox cmbGroup = Ui.Get<ComboBox>(dialog, "cmbGroup");
                cmbGroup.SelectedItem = cmbGroup.Items.Cast<tblGroup>().Single(g => g.ID == group.ID);
                Ui.Get<DataGridView>(dialog, "dgvGrid").Rows.Add("Title", "A");
                Ui.Click(dialog, "btnInsert");
            });

            Assert.Equal(new[] { "Register Successfully" }, texts);
            // A successful insert leaves the register dialog no longer visible.
            Assert.False(register.Visible);
            Assert.Equal(new[] { "ID", "Name", "Address", "Info", "GroupName" },
                grid.Columns.Cast<DataGridViewColumn>().Take(5).Select(c => c.HeaderText));
            // The grid shows every file of every group, the same count as tblPDF_Select(-1).
            Assert.Equal(Ui.Db.tblPDF_Select(-1).Count(), grid.Rows.Count);
            Assert.Equal(new[] { new object[] { "first", files[0], "Title\u0001A\u0001", group.Name }, new object[] { "second", files[1], "Title\u0001A\u0001", group.Name } },
                grid.Rows.Cast<DataGridViewRow>().Where(r => (int)r.Cells[5].Value == group.ID)
                    .Select(r => r.Cells.Cast<DataGridViewCell>().Skip(1).Take(4).Select(c => c.Value).ToArray()));
            main.Close();
        }

        /// <summary>
        /// Reads only the red channel, row by row, which is enough to tell the rendered pages
        /// apart.
        /// </summary>
        static byte[] Pixels(Image image)
        {
            Bitmap bmp = (Bitmap)image;
            List<byte> pixels = new List<byte>();
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                    pixels.Add(bmp.GetPixel(x, y).R);
            return pixels.ToArray();
        }

        [Fact]
        public void PageButtonsWalkTheSelectedPdf()
        {
            tblGroup group = Ui.NewGroup();
            Ui.Db.PDF_InsertRecord("three", Ui.Pdfs("three")[0], "", group.ID.Value);
            frmMain main = new frmMain();
            main.Show();
            DataGridView grid = Ui.Get<DataGridView>(main, "dgvPDF");
            PictureBox pic = Ui.Get<PictureBox>(main, "picPage");
            // Setting CurrentCell fires SelectionChanged, which loads this file and shows page 1.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells[5].Value == group.ID).Cells[0];

            List<int> pages = new List<int> { PDFReader.CurPage };
            List<byte[]> images = new List<byte[]> { Pixels(pic.Image) };
            // Three Nexts push past the last page, then Prev, Last, First and Next follow.
            foreach (string button in new[] { "btnNext", "btnNext", "btnNext", "btnPrev", "btnLast", "btnFirst", "btnNext" })
            {
                Ui.Click(main, button);
                pages.Add(PDFReader.CurPage);
                Assert.Equal(pic.Size, pic.Image.Size);
                images.Add(Pixels(pic.Image));
            }
            main.Close();

            // Trace: start at 1, Next 2, Next 3, Next stays at 3, Prev 2, Last 3, First 1, Next 2.
            // Staying at 3 shows the file has three pages.
            Assert.Equal(new[] { 1, 2, 3, 3, 2, 3, 1, 2 }, pages);
            // Images match exactly when pages match, so a page renders the same every time and
            // differs from the other pages.
            for (int i = 0; i < pages.Count; i++)
                for (int j = 0; j < pages.Count; j++)
                    Assert.Equal(pages[i] == pages[j], images[i].SequenceEqual(images[j]));
        }

        [Fact]
        public void MissingFileGivesNoFile()
        {
            // The arguments are path, page 1, width 10, height 10 and a slot for the result.
            // Reflection copies the by-reference value back into args[4].
            object[] args = { "/nowhere/missing.pdf", 1, 10, 10, null };
            object image = typeof(PDFReader).GetMethod("ReadAcrobatPage", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);

            Assert.Null(image);
            Assert.Equal(PDFReader.PDFThumbnailResult.NoFile, args[4]);
        }
    }
}
