/*
 * Describes an RSS news area of the design canvas, holding the feed address and refresh interval
 * and showing a stretched globe picture in the designer. The private constructor stores the
 * values, names the control from Limits.CURRENT_RSS, attaches the canvas behaviours through a
 * BehaviourController and builds the properties panel. Resurect raises that counter and rebuilds
 * one control per RSS node, and Decrement lowers the counter on removal. Validate accepts only an
 * absolute URI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Designer.Properties;
using Designer.XmlUtils;
using LibCommon;
using LibUtils;

namespace Designer.UserControls
{
    // An RSS news area of the design, showing the feed at ServerUrl. Saved as <RSS x y width height z ServerUrl UpdateInterval/>.
    public class RSSControl : PictureBox, IStreamable
    {
        public Image DefaultBackground;
        public RSSProps ControlProperties;

        private BehaviourController m_behaviorController;
        private int m_zindex;

        private IContainer components;
        private ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;

        // The address of the feed, and how often (minutes) the display reads it again.
        public string ServerUrl { get; set; }
        public int UpdateIntervalMins { get; set; }

        /// <summary>
        /// New controls have an empty address and a 10 minute interval; only controls made here get
        /// double buffering, because Resurect goes through the private constructor.
        /// </summary>
        public RSSControl(ControlDesigner form)
            : this(new Rectangle(0, 0, 160, 140), 0, "", 10, form)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        private RSSControl(Rectangle bounds, int zIndex, string serverUrl, int updateInterval, ControlDesigner form)
        {
            InitializeComponent();

            ServerUrl = serverUrl;
            UpdateIntervalMins = updateInterval;

            // Uses the counter's current value; Resurect raises it before each call.
            string name = "rss_" + Limits.CURRENT_RSS;
            Text = Name = name;
            m_zindex = zIndex;
            Bounds = bounds;

            BackgroundImage = DefaultBackground = Resources.earth_globe;
            BackgroundImageLayout = ImageLayout.Stretch;
            BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();

            ControlProperties = new RSSProps(this);
        }

        public void Conclude()
        {
        }

        public int Zindex
        {
            get { return m_zindex; }
            set
            {
                // Outside the canvas panel the new index is ignored and m_zindex keeps its old
                // value.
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

        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner form)
        {
            var warnings = new List<string>();
            foreach (XmlNode node in designHandler.SelectNodes(designHandler.Root, "RSS"))
            {
                Rectangle rect;
                int zIndex;
                DesignUtils.ReadLayoutAttributes(node, out rect, out zIndex);
                int updateInterval;
                // A missing or non-numeric UpdateInterval leaves 0 rather than the 10 minutes of a
                // new control.
                int.TryParse(node.Attributes["UpdateInterval"]?.Value, out updateInterval);

                Limits.CURRENT_RSS++;
                // A missing ServerUrl becomes an empty string, which Validate rejects.
                AllControlls.Add(new RSSControl(rect, zIndex, node.Attributes["ServerUrl"]?.Value ?? "", updateInterval, form));
            }
            return warnings;
        }

        public void Decrement()
        {
            Limits.CURRENT_RSS--;
        }

        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode node;
            designHandler.AppendNewNode(designHandler.Root, "RSS", out node);
            DesignUtils.SaveLayoutAttributes(designHandler, node, this, Zindex);
            // Attribute names must match what Resurect reads back: ServerUrl and UpdateInterval.
            designHandler.AddAttributeToNode(node, "ServerUrl", ServerUrl)
                .AddAttributeToNode(node, "UpdateInterval", UpdateIntervalMins.ToString());
            return node;
        }

        public bool Validate()
        {
            Uri uri;
            // Only an absolute URI passes, so a relative path or the empty default is reported as
            // an error.
            if (!Uri.TryCreate(ServerUrl, UriKind.Absolute, out uri))
                ErrHandler.AddError(this, "RSS feed URL is invalid.Please specify a valid URL.\n");
            else
                ErrHandler.ClearError(this);
            return !ErrHandler.HasErrors;
        }

        public Control GetPropsControl()
        {
            return ControlProperties;
        }

        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            Decrement();
            // Lowers the counter before the control leaves its parent.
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
            ((ISupportInitialize)(this)).BeginInit();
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
            // RSSControl
            // 
            this.ContextMenuStrip = this.contextMenu;
            this.Size = new Size(160, 140);
            ((ISupportInitialize)(this.ErrHandler)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
