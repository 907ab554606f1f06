/*
 * A design canvas element that shows static text: a Label whose font, colour and alignment are
 * taken from its TextParameters each time Repaint runs. A new instance gets default bounds and
 * prompt text, while Resurect rebuilds one control per staticText node under the design handler's
 * Root and StreamToXml writes one back there. The name of each control comes from the shared
 * Limits.CURRENT_TEXT counter: loading increments it and removal from the context menu decrements
 * it. Z-order changes pass through the BehaviourController, and only take effect while the control
 * sits on its canvas panel.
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
    // A static text. Saved as <staticText x y width height z><textParameters/><text>...</text></staticText>.
    public class TextControl : Label, IStreamable
    {
        /// <summary>
        /// Property editor built last in the constructor, after Repaint, so it sees the final text
        /// and font; GetPropsControl hands it out.
        /// </summary>
        public TextProps ControlProperties;
        public TextParameters MTextParameters { get; set; }

        /// <summary>
        /// Created with the control's name as both of its first two arguments; it supplies the
        /// canvas panel and applies z-order through SetIndex.
        /// </summary>
        private BehaviourController m_behaviorController;
        /// <summary>
        /// Backing field for Zindex; the constructor writes it directly because the setter does
        /// nothing until the control is on the canvas.
        /// </summary>
        private int m_zindex;

        private IContainer components;
        private ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;

        /// <summary>
        /// Placeholder that Repaint puts in place of empty text and that Validate treats as text
        /// never set.
        /// </summary>
        private const string CONSTTEXT = "XXX";

        public TextControl(ControlDesigner form)
            : this(new Rectangle(0, 0, 200, 40), 0, new TextParameters(), "Add your text here", form)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        private TextControl(Rectangle bounds, int zIndex, TextParameters textParameters, string text, ControlDesigner form)
        {
            InitializeComponent();

            // Takes the counter's current value; Resurect increments first, so with the counter at
            // 3 two loaded texts become text_4 and text_5.
            string name = "text_" + Limits.CURRENT_TEXT;
            Name = name;
            m_zindex = zIndex;
            Bounds = bounds;
            MTextParameters = textParameters;
            Text = text;

            m_behaviorController = new BehaviourController(name, name, form);
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();

            // Must follow the MTextParameters assignment, since Repaint reads font, colour and
            // alignment from it.
            Repaint();
            ControlProperties = new TextProps(this);
        }

        /// <summary>
        /// Call again after MTextParameters or Text changes, because font, colour and alignment are
        /// copied out here and not tracked.
        /// </summary>
        public void Repaint()
        {
            if (Text.Length <= 0)
                Text = CONSTTEXT;
            Font = FontManager.Factory.FontFromTextParameters(MTextParameters);
            ForeColor = MTextParameters.Color;
            TextAlign = MTextParameters.CotainmentAlign();
        }

        /// <summary>
        /// The returned list gets no entries in this loop; the signature matches the other
        /// controls' loaders.
        /// </summary>
        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner form)
        {
            var warnings = new List<string>();
            foreach (XmlNode node in designHandler.SelectNodes(designHandler.Root, "staticText"))
            {
                Rectangle rect;
                int zIndex;
                DesignUtils.ReadLayoutAttributes(node, out rect, out zIndex);
                TextParameters textParameters = DesignUtils.ReadTextParameters(designHandler, node);
                string text = DesignUtils.ReadMultilineText(designHandler.SelectSingleNode(node, "text").InnerText);

                Limits.CURRENT_TEXT++;
                AllControlls.Add(new TextControl(rect, zIndex, textParameters, text, form));
            }
            return warnings;
        }

        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode node;
            designHandler.AppendNewNode(designHandler.Root, "staticText", out node);
            DesignUtils.SaveLayoutAttributes(designHandler, node, this, Zindex);
            DesignUtils.SaveTextParameters(designHandler, node, MTextParameters);
            XmlNode child;
            // Works because CData's arguments are evaluated only after AppendNewNode has returned
            // and assigned child through its out parameter.
            designHandler.AppendNewNode(node, "text", out child).CData(child, DesignUtils.WriteMultilineText(Text));
            return node;
        }

        public bool Validate()
        {
            // Text of length 0 or 1 fails, so "A" is rejected and "AB" passes, as does the
            // placeholder "XXX" being rejected by the equality check.
            if (Text.Length <= 1 || Text == CONSTTEXT)
                ErrHandler.AddError(this, "Text to be displayed is not properly Set");
            else
                ErrHandler.ClearError(this);
            // Returns false while the error handler still reports errors.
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
                // Off the canvas a new value is dropped, not stored for later.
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
            Limits.CURRENT_TEXT--;
        }

        public Control GetPropsControl()
        {
            return ControlProperties;
        }

        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            // The counter is lowered before the control is detached from its parent.
            Decrement();
            Parent.Controls.Remove(this);
        }

        /// <summary>
        /// Builds the Remove and Clone menu entries; Clone is hidden and has no Click handler.
        /// </summary>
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
            // TextControl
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
