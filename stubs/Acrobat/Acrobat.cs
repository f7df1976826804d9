// Stand-in for Adobe Acrobat's interop (a host program and renderer that cannot be had here):
// only the document and page members that PDFReader calls. The work is handed on to poppler-utils
// (Debian's package): pdfinfo reads the page count and size, pdftoppm renders the page.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Acrobat
{
    public class AcroPDDoc
    {
        private string fileName;
        private string info;

        /// <summary>False when the file is missing or is no PDF.</summary>
        public bool Open(string fullPath)
        {
            fileName = fullPath;
            info = File.Exists(fullPath) ? Poppler.Run("pdfinfo", "\"" + fullPath + "\"") : null;
            return info != null;
        }

        public int GetNumPages()
        {
            return int.Parse(Regex.Match(info, @"Pages:\s+(\d+)").Groups[1].Value);
        }

        /// <summary>nPage counts from 0.</summary>
        public AcroPDPage AcquirePage(int nPage)
        {
            return new AcroPDPage(fileName, nPage + 1);
        }

        public bool Close()
        {
            fileName = info = null;
            return true;
        }
    }

    public class AcroPDPage
    {
        private readonly string fileName;
        private readonly int number;

        internal AcroPDPage(string fileName, int number)
        {
            this.fileName = fileName;
            this.number = number;
        }

        /// <summary>The page size in points.</summary>
        public AcroPoint GetSize()
        {
            string info = Poppler.Run("pdfinfo", "-f " + number + " -l " + number + " \"" + fileName + "\"");
            Match m = Regex.Match(info, @"Page\s+\d+\s+size:\s+([\d.]+) x ([\d.]+)");
            return new AcroPoint
            {
                x = (short)Math.Round(double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)),
                y = (short)Math.Round(double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture))
            };
        }

        /// <summary>
        /// Draws the page into the device context dc at (xOrigin, yOrigin), zoom in percent. The
        /// stand-in draws the whole page: window and updateRect are not used.
        /// </summary>
        public bool DrawEx(IntPtr window, IntPtr dc, object updateRect, short xOrigin, short yOrigin, short zoom)
        {
            string prefix = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string dpi = (72.0 * zoom / 100).ToString(CultureInfo.InvariantCulture);
            if (Poppler.Run("pdftoppm", "-f " + number + " -l " + number + " -r " + dpi + " -png -singlefile \"" + fileName + "\" \"" + prefix + "\"") == null)
                return false;
            using (Image page = Image.FromFile(prefix + ".png"))
            using (Graphics g = Graphics.FromHdc(dc))
                g.DrawImage(page, xOrigin, yOrigin, page.Width, page.Height);
            File.Delete(prefix + ".png");
            return true;
        }
    }

    public class AcroPoint
    {
        public short x;
        public short y;
    }

    static class Poppler
    {
        /// <summary>Runs a poppler-utils command; its output, or null when it fails.</summary>
        internal static string Run(string command, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(command, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process p = Process.Start(info))
            {
                p.ErrorDataReceived += delegate { };
                p.BeginErrorReadLine();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode == 0 ? output : null;
            }
        }
    }
}
