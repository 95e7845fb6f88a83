/*
 * Starts the Windows Forms app by declaring the process DPI-aware where the call exists, then
 * setting up visual styles and running FormMain as the main window until it closes.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace appWelriRa
{
    static class Program
    {
        [DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
        private static extern bool SetProcessDPIAware();

        [STAThread]
        static void Main()
        {
            // SetProcessDPIAware exists only from NT major version 6 onward, so the check keeps
            // older systems from calling it.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
                SetProcessDPIAware();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
