// Stand-in for FileDialogExtenders, the CodeProject library that docks a control of one's own beside the
// common file dialog (not served); the suite's controls derive from FileDialogControlBase (the Scheduler's
// PelroNoFileDialog, the Controller's OneDroidFileDialog). Here the plain file dialog does the work; the
// extender only gives the folder it opens in.
using System.Windows.Forms;

namespace FileDialogExtenders
{
    public class FileDialogControlBase : UserControl
    {
        /// <summary>The folder the dialog opens in, when set.</summary>
        public string FileDlgInitialDirectory { get; set; }
    }

    public static class Extensions
    {
        public static DialogResult ShowDialog(this FileDialog dialog, FileDialogControlBase control, IWin32Window owner)
        {
            if (!string.IsNullOrEmpty(control.FileDlgInitialDirectory))
            {
                dialog.InitialDirectory = control.FileDlgInitialDirectory;
            }
            return dialog.ShowDialog(owner);
        }
    }
}
