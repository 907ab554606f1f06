using System;
using System.Windows.Forms;
using Controller.UI;

namespace Controller
{
    static class Program
    {
        /// <summary>The Controller: its main window, which starts the comms and hosts the parts.</summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainUI.MainWin = new MainUI();
            Application.Run(MainUI.MainWin);
        }
    }
}
