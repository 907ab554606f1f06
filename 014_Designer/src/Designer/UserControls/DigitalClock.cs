/*
 * Shows the current time on a Label, shifted by Offset minutes and formatted as 12- or 24-hour
 * text in the font and colour of its TextParameters. A BehaviourController attached to the control
 * handles its behaviours on the designer canvas and applies z-index changes. Resurect rebuilds
 * clocks from "digitalClock" XML nodes and StreamToXml writes the same attributes back.
 * Limits.CURRENT_DIGITAL_CLOCK is a shared counter: its value forms each clock's name, Resurect
 * raises it before building a clock, and removal lowers it.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using Designer.Text;
using LibCommon;
using Designer.XmlUtils;
using LibUtils;

#endregion

namespace Designer.UserControls
{
    public partial class DigitalClockControl : Label, IStreamable
    {
        BehaviourController m_behaviorController;

        public DigitalClockProps ControlProperties;
        private int m_zindex;


        /// <summary>
        /// Minutes added to the current time before formatting; may be negative.
        /// </summary>
        public int Offset { get; set; }

        public bool Use24h { get; set; }
        public TextParameters MTextParameters { get; set; }

        /// <summary>
        /// Builds a new default clock; the name takes the counter's current value, which this
        /// constructor does not change.
        /// </summary>
        public DigitalClockControl(ControlDesigner form)
        {
            InitializeComponent();

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            String name = "digital_clock_" + Limits.CURRENT_DIGITAL_CLOCK;
            Text = Name = name;

            this.BorderStyle = BorderStyle.FixedSingle;
            m_behaviorController = new BehaviourController(name, name, form);
            m_zindex = 0;

            // TheControl is set before AttachBehaviours so the behaviours are attached to this
            // clock.
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();

            MTextParameters = new TextParameters();
            
            // Replaces the name just put into Text with the formatted time.
            Repaint();

            ControlProperties = new DigitalClockProps(this);
        }

        public void Conclude()
        {
        }

        public void Repaint()
        {
            // Example: at 10:15 with Offset 90, the text is "11:45 AM", or "11:45" when Use24h is
            // true; the time is read only when Repaint is called.
            Text = DateTime.Now.AddMinutes(Offset).ToString(Use24h ? "HH:mm" : "h:mm tt");
            Font = FontManager.Factory.FontFromTextParameters(MTextParameters);
            ForeColor = MTextParameters.Color;

            TextAlign = MTextParameters.CotainmentAlign();
        }
        public int Zindex
        {
            get { return m_zindex; }
            set
            {
                // Ignored until the clock is in the canvas panel's controls, so setting it before
                // the clock is added leaves m_zindex unchanged.
                if (!m_behaviorController.TheCanvasPanel.Controls.Contains(this))
                    return;

                m_zindex = value;
                m_behaviorController.SetIndex(m_zindex);
            }
        }

        public void SetZIndex(int zindex)
        {
            Zindex = zindex;
        }
        public int GetZIndex()
        {
            return m_zindex;
        }

        /// <summary>
        /// Rebuilds a clock from saved values; it takes the counter as Resurect has already raised
        /// it.
        /// </summary>
        public DigitalClockControl(Rectangle bounds, int zIndex, TextParameters mTextParameters, bool use24Hr, int offset, ControlDesigner form)
        {
            InitializeComponent();

            var name = "digital_clock_" + Limits.CURRENT_DIGITAL_CLOCK;
            Text = Name = name;

            this.BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            Bounds = bounds;
           

            // Stored directly, bypassing the Zindex setter, which would ignore the value because
            // the clock is not yet on the canvas.
            m_zindex = zIndex;

            Use24h = use24Hr;
            Offset = offset;
            

            MTextParameters = mTextParameters;

            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();

            Repaint();

            ControlProperties = new DigitalClockProps(this);
        }

        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler,
            ControlDesigner form)
        {
            var items = new List<string>();

            foreach (XmlNode node in designHandler.SelectNodes(designHandler.Root, "digitalClock"))
            {
                Rectangle rect;
                int zindex;

                DesignUtils.ReadLayoutAttributes(node, out rect, out zindex);

                var tp = DesignUtils.ReadTextParameters(designHandler, node);

                // A node lacking use24Hr or offset makes Attributes return null and .Value throw;
                // a malformed value makes Parse throw.
                var use24Hr = bool.Parse(node.Attributes["use24Hr"].Value.ToLower());
                var offset = Int32.Parse(node.Attributes["offset"].Value);

                // Raised before construction so each rebuilt clock gets the next name number.
                Limits.CURRENT_DIGITAL_CLOCK++;
                AllControlls.Add(new DigitalClockControl(rect, zindex, tp, use24Hr, offset, form));
            }

            return items;
        }

        public void Decrement()
        {
            Limits.CURRENT_DIGITAL_CLOCK--;
        }

        public bool Validate()
        {
            return true;
        }

        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode node;
            designHandler.AppendNewNode(designHandler.Root, "digitalClock", out node);
            // Writes layout, text style, 24-hour flag and offset, the same values Resurect reads
            // back.
            DesignUtils.SaveLayoutAttributes(designHandler, node, this, Zindex);
            DesignUtils.SaveTextParameters(designHandler, node, MTextParameters);
            designHandler.AddAttributeToNode(node, "use24Hr", Use24h.ToString());
            designHandler.AddAttributeToNode(node, "offset", Offset.ToString());
            return node;
        }

        public Control GetPropsControl()
        {
            return ControlProperties;
        }

        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            // Lowers the shared name counter before detaching the clock from its parent.
            Decrement();
            Parent.Controls.Remove(this);
        }
    }
}
