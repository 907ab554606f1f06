using System.Windows.Forms;

namespace LibUtils
{
    /// <summary>A message that closes by itself after a while (or when OK is pressed).</summary>
    public static class AutoClosingMessageBox
    {
        public static void Show(IWin32Window owner, string text, string caption, int timeoutMs, bool isError = false)
        {
            ThemedMessageBox.Run(owner, text, caption, MessageBoxButtons.OK,
                isError ? MessageBoxIcon.Error : MessageBoxIcon.Information, timeoutMs);
        }
    }
}
