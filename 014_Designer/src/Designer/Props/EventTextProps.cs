/*
 * Property panel for an EventTextControl. Besides the shared position, size and z-order fields, it
 * edits the control's event definition (name, default visibility and identifier), its text style,
 * the text itself, the rolling mode and the row count. The constructor loads all fields, repaints
 * the control and then enables handleEvents. Event-definition edits pass through
 * Interop.AddEventName, whose result decides whether the name is rejected. On rejection, both the
 * field and the control's EventDef name are cleared.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Designer.UserControls;
using Designer.Text;
using LibCommon;
using LibUtils;

namespace Designer.EventDriven.UserControls
{
    public partial class EventTextProps : UserControl, IProps
    {
        private readonly EventTextControl m_associatedControl;
        /// <summary>
        /// Also cleared briefly in eventInfoControl_OnChange, so the field reset there does not
        /// re-enter the handler.
        /// </summary>
        private bool handleEvents;

        public EventTextProps(EventTextControl control)
        {
            m_associatedControl = control;
            InitializeComponent();

            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
            comboBoxZIndex.Text = m_associatedControl.Zindex.ToString();

            m_associatedControl.LocationChanged += m_associatedControl_LocationChanged;
            m_associatedControl.SizeChanged += m_associatedControl_SizeChanged;

            // These EventDef values are copied into eventDefControl here and copied back only when
            // eventInfoControl_OnChange accepts a name.
            eventDefControl.EventName = m_associatedControl.EventDef.DynaName;
            eventDefControl.DefaultVisibility = m_associatedControl.EventDef.DefaultVisibility;
            eventDefControl.Identifier = m_associatedControl.EventDef.CurrentIdentifier;
            textDescriptorEx.Parameters = m_associatedControl.MTextParameters;
            textBoxText.Text = m_associatedControl.Text;
            comboBoxRolling.Text = m_associatedControl.Rollup.ToString();
            numericUpDownRows.Value = m_associatedControl.NbOfRows;
            // Redraws the control so the canvas reflects the loaded text settings.
            m_associatedControl.Repaint();
            handleEvents = true;
        }

        public void Conclude()
        {
        }

        public Control GetSelectedControl()
        {
            return m_associatedControl;
        }

        private void m_associatedControl_SizeChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
        }

        private void m_associatedControl_LocationChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
        }

        private void comboBoxZIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Not gated by handleEvents; int.Parse throws FormatException if the combo text is not
            // a whole number.
            m_associatedControl.Zindex = int.Parse(comboBoxZIndex.Text);
        }

        private void textBoxLocationX_MouseLeave(object sender, EventArgs e)
        {
            int locX;
            // Applied on mouse leave; unparsable text leaves the control unmoved. At (40, 60),
            // entering 120 gives (120, 60).
            if (!int.TryParse(textBoxLocationX.Text, out locX))
                return;
            m_associatedControl.Location = new Point(locX, m_associatedControl.Location.Y);
        }

        private void textBoxLocationY_MouseLeave(object sender, EventArgs e)
        {
            int locY;
            if (!int.TryParse(textBoxLocationY.Text, out locY))
                return;
            m_associatedControl.Location = new Point(m_associatedControl.Location.X, locY);
        }

        private void textBoxLocationWidth_MouseLeave(object sender, EventArgs e)
        {
            int width;
            // Unparsable width or height text is ignored, as for the location boxes.
            if (!int.TryParse(textBoxLocationWidth.Text, out width))
                return;
            m_associatedControl.Width = width;
        }

        private void textBoxLocationHeight_MouseLeave(object sender, EventArgs e)
        {
            int height;
            if (!int.TryParse(textBoxLocationHeight.Text, out height))
                return;
            m_associatedControl.Height = height;
        }

        private void eventInfoControl_OnChange(object source, EventArgs e)
        {
            if (!handleEvents)
                return;
            // A result with a nonzero Length is treated as meaning the name is already used in
            // this design.
            if (0 < Interop.AddEventName(eventDefControl.EventName, eventDefControl.Identifier).Length)
            {
                ThemedMessageBox.Show(this, "Event Names have to be unique for each design.\n" +
                                            "This Event Name already exits.\nPlease choose another one!;",
                                            "Duplicate name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // While handleEvents is false, any change event raised by emptying the field
                // returns early instead of checking the empty name again.
                handleEvents = false;
                eventDefControl.EventName = "";
                // The control's name is cleared as well, so field and control agree; its
                // visibility and identifier keep their earlier values.
                m_associatedControl.EventDef.DynaName = "";
                handleEvents = true;
            }
            else
            {
                // All three settings are copied only after the name has been accepted.
                m_associatedControl.EventDef.DynaName = eventDefControl.EventName;
                m_associatedControl.EventDef.DefaultVisibility = eventDefControl.DefaultVisibility;
                m_associatedControl.EventDef.CurrentIdentifier = eventDefControl.Identifier;
            }
        }

        private void textDescriptorEx_TextParamsChangedEvent(object o, TextParameters tp)
        {
            // Not gated by handleEvents; the new text parameters replace the old ones and the
            // control is redrawn.
            m_associatedControl.MTextParameters = tp;
            m_associatedControl.Repaint();
        }

        private void textBoxText_TextChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.Text = textBoxText.Text;
            m_associatedControl.Repaint();
        }

        private void comboBoxRolling_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            // Enum.Parse throws ArgumentException when the combo text names no ERollingType
            // member.
            m_associatedControl.Rollup = (EventTextControl.ERollingType)Enum.Parse(typeof(EventTextControl.ERollingType), comboBoxRolling.Text);
        }

        private void numericUpDownRows_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            // The decimal is cast to int, which drops any fraction.
            m_associatedControl.NbOfRows = (int)numericUpDownRows.Value;
        }
    }
}
