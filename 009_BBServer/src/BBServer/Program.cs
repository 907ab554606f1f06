using System;
using System.Windows.Forms;

namespace BBServer
{
    static class Program
    {
        /// <summary>The bulletin-board caster on its own: its main window.</summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
