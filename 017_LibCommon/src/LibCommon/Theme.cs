using System.Drawing;
using System.Windows.Forms;

namespace LibCommon
{
    /// <summary>The suite's look, applied by each form and hosted part to itself.</summary>
    public static class Theme
    {
        public static void CustomiseForm(Control control)
        {
            control.BackColor = CONST.FormBackground;
            control.ForeColor = Color.Black;
        }
    }
}
