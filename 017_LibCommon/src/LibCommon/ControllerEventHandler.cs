using System.Windows.Forms;

namespace LibCommon
{
    /// <summary>What the Controller asks of the part it hosts.</summary>
    public interface ControllerEventHandler
    {
        /// <summary>The display selected in the Controller's grid changed (row.Tag holds its descriptor).</summary>
        void OnSelectionChanged(DataGridViewRow row);

        /// <summary>A key pressed in the Controller's window (Ctrl+F, Delete...).</summary>
        void OnKeyDown(KeyEventArgs e);

        /// <summary>The part is about to be closed or switched away from; false keeps it.</summary>
        bool HandleControlEnd();
    }
}
