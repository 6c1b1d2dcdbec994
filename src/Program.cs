using System;
using System.Windows.Forms;

namespace SharePointListSecurity
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be enabled before any control is created.
            Application.EnableVisualStyles();
            // This must be called before the first window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SharePointListReadWritePermissions());
        }
    }
}
