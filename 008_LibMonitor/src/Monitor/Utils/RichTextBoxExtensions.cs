// Compiled in 008 as Monitor.Utils and in 012 (MonitorApp.csproj defines MONITORAPP) as MonitorApp.Utils.
using System.Drawing;
using System.Windows.Forms;

#if MONITORAPP
namespace MonitorApp.Utils
#else
namespace Monitor.Utils
#endif
{
    public static class RichTextBoxExtensions
    {
        /// <summary>Appends text at the end in the given colour.</summary>
        public static void AppendText(this RichTextBox box, string text, Color color)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.AppendText(text);
            box.SelectionColor = box.ForeColor;
        }
    }
}
