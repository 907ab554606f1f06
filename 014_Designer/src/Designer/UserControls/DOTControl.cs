using System.Drawing;
using System.Windows.Forms;

namespace Designer.UserControls
{
	// A one-pixel mark put at the far corner of the canvas holder, so that its scroll bars reach the whole design.
	public class DOTControl : Control
	{
		public DOTControl()
		{
			Size = new Size(1, 1);
			TabStop = false;
		}
	}
}
