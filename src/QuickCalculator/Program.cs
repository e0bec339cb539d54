using System;
using System.Windows.Forms;

namespace QuickCalculator
{
    static class Program
    {
        // Main window, read by the draw window when it closes
        public static MainForm frmMain;

        // Entry point: the command line arguments are parsed by the MainForm constructor
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            frmMain = new MainForm(args);
            Application.Run(frmMain);
        }
    }
}
