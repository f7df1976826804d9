using AcroRce = Acrobat;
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
            // Values below 1 are stored as 1, so the current page never drops under 1. There is no
            // upper bound here; NextPage and LastPage hold it to PageCount.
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

        public static Image FirstPage()
        {
            PDFThumbnailResult MyValue;
            return ReadAcrobatPage(CurFileName, 1, ThumbWidth, ThumbHeight, out MyValue);
        }
        public static Image PrevPage()
        {
            if (CurPage > 1)
                CurPage--;
            PDFThumbnailResult MyValue;
            return ReadAcrobatPage(CurFileName, CurPage, ThumbWidth, ThumbHeight, out MyValue);
        }
        public static Image NextPage()
        {
            // On the last page the index stays put and that page is read again.
            if (CurPage < PageCount)
                CurPage++;
            PDFThumbnailResult MyValue;
            return ReadAcrobatPage(CurFileName, CurPage, ThumbWidth, ThumbHeight, out MyValue);
        }
        public static Image LastPage()
        {
            // If PageCount is 0, the setter stores 1, so page 1 is requested.
            CurPage = PageCount;
            PDFThumbnailResult MyValue;
            return ReadAcrobatPage(CurFileName, CurPage, ThumbWidth, ThumbHeight, out MyValue);
        }
    }
}
