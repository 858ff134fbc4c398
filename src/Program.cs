using System;
using System.Windows.Forms;

namespace PelsaLix
{
    static class Program
    {
        /// <summary>
        /// Runs the sign-in window; it opens MSCRMTool, whose closing closes it and ends the run.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Login());
        }
    }
}
