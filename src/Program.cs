using System;
using System.Windows.Forms;

namespace LocReport {
    /// <summary>
    /// Localization demo project for localization of Microsoft's RDLC embeded viewer.
    /// </summary>
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws; false selects GDI text
            // rendering.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
