using System.Drawing;
using System.Windows.Forms;
using LibUtils;

namespace BBServer
{
    /// <summary>
    /// The pick of a screen area (LibUtils.ScreenAreaSelection): the area goes to InstanceRef (SetCaptureInfo, then
    /// setImageFromRemote captures it), which is shown again when the pick ends.
    /// </summary>
    public class FormSelection : ScreenAreaSelection
    {
        public FormMain InstanceRef { get; set; }

        protected override void OnAreaSelected(Rectangle area)
        {
            InstanceRef.SetCaptureInfo(area.Location, area);
            InstanceRef.setImageFromRemote();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            InstanceRef.Show();
            base.OnFormClosed(e);
        }
    }
}
