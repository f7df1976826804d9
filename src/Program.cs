/*
 * Opens the one shared data context, then runs the main window that queries through it.
 */
using System;
using System.Windows.Forms;

namespace PSE
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            clsStatics._PSEDataContext = new dbPSEDataContext();
            Application.Run(new frmMain());
        }
    }
}
