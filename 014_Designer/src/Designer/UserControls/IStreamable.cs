using System.Windows.Forms;
using System.Xml;
using Designer.XmlUtils;

namespace Designer.UserControls
{
	// A control placed on the design canvas. Each also has, by convention, a static
	// Resurect(List<Control>, XmlDesignHandler, ControlDesigner) that builds its kind from a design.
	public interface IStreamable
	{
		int GetZIndex();
		void SetZIndex(int zindex);
		XmlNode StreamToXml(XmlDesignHandler designHandler);
		bool Validate();
		Control GetPropsControl();
		// Gives back the control's place under its LibCommon.Limits cap.
		void Decrement();
		// Stops what the control runs (timers) when the designer closes.
		void Conclude();
	}

	// A properties panel shown beside the canvas for the selected control (or for the canvas).
	public interface IProps
	{
		Control GetSelectedControl();
		void Conclude();
	}
}
