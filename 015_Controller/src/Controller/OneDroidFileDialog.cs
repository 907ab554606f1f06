using FileDialogExtenders;

namespace Controller.UI
{
    /// <summary>The Controller's own panel beside the design file dialogs (FileDialogExtenders): the dialog opens in its folder.</summary>
    public class OneDroidFileDialog : FileDialogControlBase
    {
    }
}
