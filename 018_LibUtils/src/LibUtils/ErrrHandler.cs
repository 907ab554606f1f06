using System.Collections.Generic;
using System.Windows.Forms;

namespace LibUtils
{
    // The validation errors of the controls of a design: remembers which controls it flagged, so that a control's
    // Validate() can ask HasErrors, and shows each message as the control's tooltip. (An ErrorProvider's own icons
    // would be child windows of the design canvas under Mono, whose children must all be design controls.)
    public class ErrrHandler : ErrorProvider
    {
        private readonly Dictionary<Control, string> m_errors = new Dictionary<Control, string>();
        private readonly ToolTip m_toolTip = new ToolTip();

        public bool HasErrors
        {
            get { return m_errors.Count > 0; }
        }

        public void AddError(Control control, string message)
        {
            m_errors[control] = message;
            m_toolTip.SetToolTip(control, message);
        }

        public void ClearError(Control control)
        {
            m_errors.Remove(control);
            m_toolTip.SetToolTip(control, null);
        }
    }
}
