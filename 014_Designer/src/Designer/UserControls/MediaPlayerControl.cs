/*
 * Describes a media player area of the design canvas: server address, port, volume and a fallback
 * video file, drawn in the designer as a stretched stock picture. The private constructor stores
 * these values, names the control from Limits.CURRENT_MEDIA_PLAYER, hooks up the canvas behaviours
 * through a BehaviourController and builds the properties panel. Resurect turns each MediaPlayer
 * node back into a control and raises the counter first, while Decrement lowers it on removal.
 * StreamToXml writes the same attributes and puts the file under a DefaultVideoFileName child, and
 * Validate checks address, port and file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Designer.Properties;
using Designer.XmlUtils;
using LibCommon;
using LibUtils;

namespace Designer.UserControls
{
    // A multi media player area of the design: the media server's address and port, and the video shown until it answers.
    // Saved as <MediaPlayer x y width height z ServerUrl ServerPort Volume><DefaultVideoFileName><fileRef/></DefaultVideoFileName></MediaPlayer>.
    public class MediaPlayerControl : PictureBox, IStreamable
    {
        /// <summary>
        /// Keeps the stock picture that is also set as BackgroundImage.
        /// </summary>
        public Image DefaultBackground;
        public MediaPlayerProps ControlProperties;

        private BehaviourController m_behaviorController;
        private int m_zindex;

        private IContainer components;
        private ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;

        public string DefaultVideoFile { get; set; }
        public string ServerUrl { get; set; }
        public int ServerPort { get; set; }
        public int SoundVolume { get; set; }

        /// <summary>
        /// New controls start with no server or file, port 8282 and volume 50; only controls made
        /// here get double buffering, because Resurect goes through the private constructor.
        /// </summary>
        public MediaPlayerControl(ControlDesigner form)
            : this(new Rectangle(0, 0, 160, 140), 0, "", "", 8282, 50, form)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        private MediaPlayerControl(Rectangle bounds, int zIndex, string defaultVideoFile, string serverUrl, int serverPort, int soundVolume, ControlDesigner form)
        {
            InitializeComponent();

            DefaultVideoFile = defaultVideoFile;
            ServerUrl = serverUrl;
            ServerPort = serverPort;
            SoundVolume = soundVolume;

            // Uses the counter's current value; Resurect raises it before each call.
            string name = "media_player_" + Limits.CURRENT_MEDIA_PLAYER;
            Text = Name = name;
            m_zindex = zIndex;
            Bounds = bounds;

            BackgroundImage = DefaultBackground = Resources._300Netw;
            BackgroundImageLayout = ImageLayout.Stretch;
            BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();

            ControlProperties = new MediaPlayerProps(this);
        }

        public void Conclude()
        {
        }

        /// <summary>
        /// The setter only takes effect once the control is in the canvas panel's controls;
        /// otherwise the old index stays and nothing is passed to the behaviour controller.
        /// </summary>
        public int Zindex
        {
            get { return m_zindex; }
            set
            {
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
            foreach (XmlNode node in designHandler.SelectNodes(designHandler.Root, "MediaPlayer"))
            {
                Rectangle rect;
                int zIndex;
                DesignUtils.ReadLayoutAttributes(node, out rect, out zIndex);
                int serverPort, soundVolume;
                // A missing or non-numeric ServerPort or Volume leaves 0, not the 8282 and 50 of a
                // new control, and a port of 0 then fails Validate.
                int.TryParse(node.Attributes["ServerPort"]?.Value, out serverPort);
                int.TryParse(node.Attributes["Volume"]?.Value, out soundVolume);
                // The file path is the text of DefaultVideoFileName/fileRef, or empty when that
                // node is absent.
                string defaultVideoFile = designHandler.SelectSingleNode(node, "DefaultVideoFileName/fileRef")?.InnerText ?? "";

                Limits.CURRENT_MEDIA_PLAYER++;
                AllControlls.Add(new MediaPlayerControl(rect, zIndex, defaultVideoFile, node.Attributes["ServerUrl"]?.Value ?? "", serverPort, soundVolume, form));
            }
            return warnings;
        }

        public void Decrement()
        {
            Limits.CURRENT_MEDIA_PLAYER--;
        }

        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode node;
            designHandler.AppendNewNode(designHandler.Root, "MediaPlayer", out node);
            DesignUtils.SaveLayoutAttributes(designHandler, node, this, Zindex);
            // These attribute names must match the ones Resurect reads: ServerUrl, ServerPort and
            // Volume.
            designHandler.AddAttributeToNode(node, "ServerUrl", ServerUrl)
                .AddAttributeToNode(node, "ServerPort", ServerPort.ToString())
                .AddAttributeToNode(node, "Volume", SoundVolume.ToString());
            XmlNode defaultFileNode;
            // The file goes under its own child node so that Resurect's
            // DefaultVideoFileName/fileRef path finds it again.
            designHandler.AppendNewNode(node, "DefaultVideoFileName", out defaultFileNode);
            DesignUtils.SaveFileRef(designHandler, defaultFileNode, DefaultVideoFile);
            return node;
        }

        public bool Validate()
        {
            // Each failed check appends its message, so one error entry can report several
            // problems at once.
            string err = "";
            if (!ProcUtil.IsIPValid(ServerUrl))
                err += "Server IPAddress is invaid.\n";
            if (ServerPort <= 0)
                err += "Port number should be a positive number!";
            // File.Exists returns false for an empty path, so a new control fails here until a
            // video file is chosen.
            if (!File.Exists(DefaultVideoFile))
                err += "Default video file is invalid.\n";
            if (err.Length > 0)
                ErrHandler.AddError(this, err);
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
            // Lowers the counter before the control leaves its parent.
            Decrement();
            Parent.Controls.Remove(this);
        }

        /// <summary>
        /// Builds the context menu with a Remove item wired to toolStripMenuRemove_Click and a
        /// hidden Clone item.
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
            // MediaPlayerControl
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
