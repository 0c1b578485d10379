/*
 * Enables visual styles, then runs the main window's message loop until that window closes.
 */
using System;
using System.Windows.Forms;
using VDNMgr.Views;

namespace VDNMgr
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new VdnMgrMainForm());
        }
    }
}
