/*
 * Renders one PDF page at a time as a thumbnail through Acrobat's automation objects, keeping a
 * shared static cursor of file name, page count and current page that the navigation methods move
 * before each render. Every render opens and closes the file again. PageCount is set here only
 * after a render opens the file, so NextPage and LastPage depend on an earlier call such as
 * FirstPage.
 */
using Acrobat;
using System;
using System.Drawing;

namespace PSE
{
    partial class PDFReader
    {       
        public static int ThumbWidth = 1;
        public static int ThumbHeight = 1;
        public static string CurFileName = "";
        public static int PageCount = 0;
        private static int __CurPage = 0;
        public static int CurPage
        {
            get
            {
                return __CurPage;
            }
            // Values below 1 become 1, with no upper bound, so LastPage with PageCount 0 still
            // leaves CurPage at 1.
            set
            {
                if (value < 1)
                    __CurPage = 1;
                else
                    __CurPage = value;
            }
        }

        public enum PDFThumbnailResult
        {
            IsValid = 0,
            inValidPage = 1,
            NoFile = 2
        }

        /// <summary>
        /// Opens the file through Acrobat, sets PageCount, and draws page (1 based) into a
        /// width x height image, the page fitted inside it.
        /// </summary>
        private static Image ReadAcrobatPage(string fileName, int page, int width, int height, out PDFThumbnailResult result)
        {
            AcroPDDoc doc = new AcroPDDoc();
            if (!doc.Open(fileName))
            {
                result = PDFThumbnailResult.NoFile;
                return null;
            }
            try
            {
                PageCount = doc.GetNumPages();
                // PageCount has already been updated when an out-of-range page returns null.
                if (page < 1 || page > PageCount)
                {
                    result = PDFThumbnailResult.inValidPage;
                    return null;
                }
                // Acrobat numbers pages from zero.
                AcroPDPage pdPage = doc.AcquirePage(page - 1);
                AcroPoint size = pdPage.GetSize();
                // The smaller ratio makes the whole page fit. For example, a 612 x 792 page in 100
                // x 100 gives min(0.163, 0.126), so 12.6 truncates to zoom 12.
                short zoom = (short)(100 * Math.Min((double)width / size.x, (double)height / size.y));
                Bitmap bmp = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    IntPtr hdc = g.GetHdc();
                    pdPage.DrawEx(IntPtr.Zero, hdc, null, 0, 0, zoom);
                    // The Graphics object cannot be drawn on again until the device context is
                    // released.
                    g.ReleaseHdc(hdc);
                }
                result = PDFThumbnailResult.IsValid;
                return bmp;
            }
            finally
            {
                // This also runs on the early invalid-page return.
                doc.Close();
            }
        }

        public static Image FirstPage()
        {
            PDFThumbnailResult Result;
            CurPage = 1;
            return ReadAcrobatPage(CurFileName, 1, ThumbWidth, ThumbHeight, out Result);
        }
        public static Image PrevPage()
        {
            // At page 1 the same page is drawn again.
            if (CurPage > 1)
                CurPage--;
            PDFThumbnailResult Result;
            return ReadAcrobatPage(CurFileName, CurPage, ThumbWidth, ThumbHeight, out Result);
        }
        public static Image NextPage()
        {
            if (CurPage < PageCount)
                CurPage++;
            PDFThumbnailResult Result;
            return ReadAcrobatPage(CurFileName, CurPage, ThumbWidth, ThumbHeight, out Result);
        }
        public static Image LastPage()
        {
            CurPage = PageCount;
            PDFThumbnailResult Result;
            return ReadAcrobatPage(CurFileName, CurPage, ThumbWidth, ThumbHeight, out Result);
        }
    }
}
