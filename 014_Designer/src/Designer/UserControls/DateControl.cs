/*
 * Shows the current date on a label, formatted by DateFormatString and spread over at most
 * NumberOfLines lines, and saves or rebuilds it as a date node of the design. Both constructors go
 * through the private one, which names the control from Limits.CURRENT_DATE, attaches the canvas
 * behaviours through a BehaviourController and renders the text before the properties panel is
 * made. Resurect raises that counter before each control it builds, and Decrement lowers it when
 * the control is removed. A new z-index only takes hold once the control sits in the canvas
 * panel's controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Designer.Properties;
using Designer.Text;
using Designer.XmlUtils;
using LibCommon;
using LibUtils;

namespace Designer.UserControls
{
    // Today's date as the display shows it. Saved as <date x y width height z DateFormat NumberOfLines><textParameters/></date>.
    public class DateControl : Label, IStreamable
    {
        /// <summary>
        /// Properties panel for this control; it is created last in the constructor, after the text
        /// has been rendered.
        /// </summary>
        public DateProps ControlProperties;
        public TextParameters MTextParameters { get; set; }

        private BehaviourController m_behaviorController;
        private int m_zindex;

        private IContainer components;
        private ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;

        // Custom format made of d, M, y and spaces ("ddd d MMM yyyy").
        public string DateFormatString { get; set; }
        // The date's space separated parts are spread over 1 to 3 lines.
        public int NumberOfLines { get; set; }

        /// <summary>
        /// Only controls made through this constructor get double buffering, because Resurect calls
        /// the private constructor, which skips this call.
        /// </summary>
        public DateControl(ControlDesigner form)
            : this(new Rectangle(0, 0, 200, 40), 0, new TextParameters(), "ddd d MMM yyyy", 1, form)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        private DateControl(Rectangle bounds, int zIndex, TextParameters textParameters, string dateFormat, int numberOfLines, ControlDesigner form)
        {
            InitializeComponent();

            // The name takes the counter's value at this moment, so Resurect raises the counter
            // before it constructs each control.
            string name = "date_" + Limits.CURRENT_DATE;
            Name = name;
            m_zindex = zIndex;
            Bounds = bounds;
            MTextParameters = textParameters;
            DateFormatString = dateFormat;
            NumberOfLines = numberOfLines;

            m_behaviorController = new BehaviourController(name, name, form);
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();

            // Renders the date once at creation; the text changes later only through another call
            // to RepaintAll.
            RepaintAll();
            ControlProperties = new DateProps(this);
        }

        public void Repaint()
        {
            // Copies MTextParameters onto the label, so a change to those parameters shows only
            // after this runs again.
            Font = FontManager.Factory.FontFromTextParameters(MTextParameters);
            ForeColor = MTextParameters.Color;
            TextAlign = MTextParameters.CotainmentAlign();
        }

        public void RepaintAll()
        {
            // Formats the current time and splits it on spaces; RemoveEmptyEntries drops the empty
            // pieces that doubled spaces in the format would leave.
            string[] parts = DateTime.Now.ToString(DateFormatString).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Clamps the line count to the range 1 to the number of parts, so a NumberOfLines of 0
            // (a failed parse in Resurect) gives a single line.
            int lines = Math.Max(1, Math.Min(NumberOfLines, parts.Length));
            // Ceiling division: 4 parts over 3 lines gives (4+2)/3 = 2 parts per line, so the loop
            // makes only 2 lines; with no parts perLine is 0, but the loop never starts.
            int perLine = (parts.Length + lines - 1) / lines;
            var text = new List<string>();
            for (int i = 0; i < parts.Length; i += perLine)
                text.Add(string.Join(" ", parts, i, Math.Min(perLine, parts.Length - i)));
            Text = string.Join(Environment.NewLine, text);
            Repaint();
        }

        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner form)
        {
            var warnings = new List<string>();
            foreach (XmlNode node in designHandler.SelectNodes(designHandler.Root, "date"))
            {
                Rectangle rect;
                int zIndex;
                DesignUtils.ReadLayoutAttributes(node, out rect, out zIndex);
                TextParameters textParameters = DesignUtils.ReadTextParameters(designHandler, node);
                int lines;
                // A missing or non-numeric NumberOfLines leaves lines at 0, which RepaintAll
                // treats as one line.
                int.TryParse(node.Attributes["NumberOfLines"]?.Value, out lines);

                Limits.CURRENT_DATE++;
                // A missing DateFormat attribute falls back to "ddd", not to the format a new
                // control gets.
                AllControlls.Add(new DateControl(rect, zIndex, textParameters, node.Attributes["DateFormat"]?.Value ?? "ddd", lines, form));
            }
            return warnings;
        }

        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode node;
            designHandler.AppendNewNode(designHandler.Root, "date", out node);
            // Zindex reads the stored m_zindex, so the saved value is the last one the setter
            // accepted.
            DesignUtils.SaveLayoutAttributes(designHandler, node, this, Zindex);
            DesignUtils.SaveTextParameters(designHandler, node, MTextParameters);
            designHandler.AddAttributeToNode(node, "DateFormat", DateFormatString)
                .AddAttributeToNode(node, "NumberOfLines", NumberOfLines.ToString());
            return node;
        }

        public bool Validate()
        {
            // Only checks that a format is present; the format's pieces are not checked.
            if (string.IsNullOrWhiteSpace(DateFormatString))
                ErrHandler.AddError(this, "The date format is not set");
            else
                ErrHandler.ClearError(this);
            // The result is the handler's overall error state after this control's entry has been
            // set or cleared.
            return !ErrHandler.HasErrors;
        }

        public void Conclude()
        {
        }

        public int Zindex
        {
            get { return m_zindex; }
            set
            {
                // Outside the canvas panel the new value is dropped and the old index kept; the
                // constructor writes m_zindex directly instead.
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

        public void Decrement()
        {
            Limits.CURRENT_DATE--;
        }

        public Control GetPropsControl()
        {
            return ControlProperties;
        }

        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            // Gives the counter back before the control is detached from its parent.
            Decrement();
            Parent.Controls.Remove(this);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.ErrHandler = new ErrrHandler();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.toolStripMenuRemove = new ToolStripMenuItem();
            this.cloneToolStripMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)(this.ErrHandler)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new ToolStripItem[] { this.toolStripMenuRemove, this.cloneToolStripMenuItem });
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new Size(118, 48);
            // 
            // toolStripMenuRemove
            // 
            this.toolStripMenuRemove.Image = Resources._20_Uninstallj;
            this.toolStripMenuRemove.Name = "toolStripMenuRemove";
            this.toolStripMenuRemove.Size = new Size(117, 22);
            this.toolStripMenuRemove.Text = "Remove";
            this.toolStripMenuRemove.Click += new EventHandler(this.toolStripMenuRemove_Click);
            // 
            // cloneToolStripMenuItem
            // 
            this.cloneToolStripMenuItem.Image = Resources.clone24;
            this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            this.cloneToolStripMenuItem.Size = new Size(117, 22);
            this.cloneToolStripMenuItem.Text = "Clone";
            this.cloneToolStripMenuItem.Visible = false;
            // 
            // DateControl
            // 
            this.BackColor = Color.Transparent;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.ContextMenuStrip = this.contextMenu;
            this.Size = new Size(200, 40);
            ((ISupportInitialize)(this.ErrHandler)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
