using System.Drawing;
using LibUtils;

namespace BBCaster
{
    /// <summary>The pick of a screen area (LibUtils.ScreenAreaSelection): the area goes to InstanceRef (SetCaptureInfo, then setImageFromRemote captures it).</summary>
    public class FormSelection : ScreenAreaSelection
    {
        public ControlBBServer InstanceRef { get; set; }

        protected override void OnAreaSelected(Rectangle area)
        {
            InstanceRef.SetCaptureInfo(area.Location, area);
            InstanceRef.setImageFromRemote();
        }
    }
}
