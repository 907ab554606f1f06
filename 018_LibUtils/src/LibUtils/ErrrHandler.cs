using System.Collections.Generic;
using System.Windows.Forms;

namespace LibUtils
{
    // An ErrorProvider that remembers which controls it flagged, so a control's Validate() can ask HasErrors.
    public class ErrrHandler : ErrorProvider
    {
        private readonly HashSet<Control> m_flagged = new HashSet<Control>();

        public ErrrHandler()
        {
            BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }

        public bool HasErrors
        {
            get { return m_flagged.Count > 0; }
        }

        public void AddError(Control control, string message)
        {
            m_flagged.Add(control);
            SetError(control, message);
        }

        public void ClearError(Control control)
        {
            m_flagged.Remove(control);
            SetError(control, "");
        }
    }
}
