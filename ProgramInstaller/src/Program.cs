/*
 * Runs the application with a Cliente form, passing it this assembly's version text.
 */
using System;
using System.Windows.Forms;

namespace ProgramInstaller {
    static class Program {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on this thread.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.Run(new Cliente(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()));
        }
    }
}
