using System;
using System.Windows.Forms;

namespace ECRTestApplication
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be enabled before any window is created, or controls draw in the
            // classic style.
            Application.EnableVisualStyles();
            // This has to run before the first form exists; afterwards it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainECRWindow());
        }
    }
}
