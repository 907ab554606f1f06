using FileDialogExtenders;

namespace Scheduler
{
    /// <summary>The Scheduler's own panel beside its design file dialog (FileDialogExtenders).</summary>
    public class PelroNoFileDialog : FileDialogControlBase
    {
    }
}
