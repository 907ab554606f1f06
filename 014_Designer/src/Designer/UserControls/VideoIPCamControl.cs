/*
 * A design canvas element for an IP camera's video, drawn as a stretched placeholder image and
 * holding the camera address, port and sound volume. Resurect rebuilds one control per VideoIPCam
 * node under the design handler's Root, reading those values from attributes and incrementing the
 * shared Limits.CURRENT_VIDEOCAMERA counter before each control is built, so the counter sets its
 * name. StreamToXml writes the same attributes back after the layout ones. Validate checks the
 * address and port and records a single combined message on the error handler. The context menu's
 * Remove lowers the counter and detaches the control.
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
    // An IP camera video area of the design: the camera's address and port. Saved as <VideoIPCam x y width height z ServerUrl ServerPort Volume/>.
    public class VideoIPCamControl : PictureBox, IStreamable
    {
        /// <summary>
        /// The stock image assigned as BackgroundImage in the constructor, kept so other code can
        /// restore it.
        /// </summary>
        public Image DefaultBackground;
        public VideoIPCamProps ControlProperties;

        private BehaviourController m_behaviorController;
        private int m_zindex;

        private IContainer components;
        private ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;

        /// <summary>
        /// Stored exactly as typed; Validate checks it with ProcUtil.IsIPValid, and StreamToXml
        /// writes null as an empty attribute.
        /// </summary>
        public string ServerUrl { get; set; }
        public int ServerPort { get; set; }
        public int SoundVolume { get; set; }

        /// <summary>
        /// Defaults: 160x140 at the origin, z 0, empty address, port 554, volume 50.
        /// </summary>
        public VideoIPCamControl(ControlDesigner form)
            : this(new Rectangle(0, 0, 160, 140), 0, "", 554, 50, form)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        private VideoIPCamControl(Rectangle bounds, int zIndex, string serverUrl, int serverPort, int soundVolume, ControlDesigner form)
        {
            // Runs first so the error handler and context menu exist before the behaviours are
            // attached.
            InitializeComponent();

            ServerUrl = serverUrl;
            ServerPort = serverPort;
            SoundVolume = soundVolume;

            // Name and Text share the counter-based name, for example video_ipcam_2 when the
            // counter reads 2.
            string name = "video_ipcam_" + Limits.CURRENT_VIDEOCAMERA;
            Text = Name = name;
            m_zindex = zIndex;
            Bounds = bounds;

            BackgroundImage = DefaultBackground = Resources._300StreamIn;
            BackgroundImageLayout = ImageLayout.Stretch;
            BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();

            ControlProperties = new VideoIPCamProps(this);
        }

        public void Conclude()
        {
        }

        public int Zindex
        {
            get { return m_zindex; }
            set
            {
                // Off the canvas panel a new value is dropped; the constructor sets m_zindex
                // directly for that reason.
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
            foreach (XmlNode node in designHandler.SelectNodes(designHandler.Root, "VideoIPCam"))
            {
                Rectangle rect;
                int zIndex;
                DesignUtils.ReadLayoutAttributes(node, out rect, out zIndex);
                int serverPort, soundVolume;
                // A missing or non-numeric attribute leaves 0, so ServerPort="abc" loads as port
                // 0, which Validate then rejects; Volume falls back to 0 the same way.
                int.TryParse(node.Attributes["ServerPort"]?.Value, out serverPort);
                int.TryParse(node.Attributes["Volume"]?.Value, out soundVolume);

                Limits.CURRENT_VIDEOCAMERA++;
                // A missing ServerUrl attribute becomes an empty string rather than null.
                AllControlls.Add(new VideoIPCamControl(rect, zIndex, node.Attributes["ServerUrl"]?.Value ?? "", serverPort, soundVolume, form));
            }
            return warnings;
        }

        public void Decrement()
        {
            Limits.CURRENT_VIDEOCAMERA--;
        }

        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode node;
            designHandler.AppendNewNode(designHandler.Root, "VideoIPCam", out node);
            DesignUtils.SaveLayoutAttributes(designHandler, node, this, Zindex);
            // Chained because AddAttributeToNode returns the handler; numbers are written with
            // ToString, the form that Resurect's TryParse reads back.
            designHandler.AddAttributeToNode(node, "ServerUrl", ServerUrl)
                .AddAttributeToNode(node, "ServerPort", ServerPort.ToString())
                .AddAttributeToNode(node, "Volume", SoundVolume.ToString());
            return node;
        }

        public bool Validate()
        {
            // Messages are collected so both problems appear in one error: an empty address with
            // port 0 yields both lines.
            string err = "";
            if (!ProcUtil.IsIPValid(ServerUrl))
                err += "Camera IPAddress is invaid.\n";
            if (ServerPort <= 0)
                err += "Port number should be a positive number!";
            if (err.Length > 0)
                ErrHandler.AddError(this, err);
            else
                ErrHandler.ClearError(this);
            // Returns false while the error handler still reports errors.
            return !ErrHandler.HasErrors;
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
            // VideoIPCamControl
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
