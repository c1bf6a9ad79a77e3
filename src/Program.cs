/*
 * Runs the Windows Forms message loop on a new ProfileStatsViewer window.
 */
using System;
using System.Windows.Forms;

namespace ProfileStatsViewer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ProfileStatsViewer());
        }
    }
}
