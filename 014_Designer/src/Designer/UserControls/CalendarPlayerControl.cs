/*
 * A form-designer control that stands for a calendar player on the design canvas and keeps its
 * settings: server address and port, update interval, calendar file, default media and volume. It
 * can be built fresh from the designer, where it takes its defaults, or rebuilt from saved XML by
 * Resurect. StreamToXml writes the same attributes that Resurect reads back, so the two must stay
 * in step. A shared counter in Limits names each instance; it is raised when a player is restored
 * and lowered when one is removed. Validate checks the settings and reports through the control's
 * error handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Designer.Behaviours;
using System.Xml;
using Designer.XmlUtils;
using LibCommon;
using Designer.UserControls.UserControlsProperties;
using LibUtils;

namespace Designer.UserControls
{
    public class CalendarPlayerControl : PictureBox, IStreamable
    {
        #region members
        /// <summary>
        /// Attaches the designer behaviours to this control and applies z-index changes on the
        /// canvas panel.
        /// </summary>
        private BehaviourController m_behaviorController;
        public CalendarPlayerProps ControlProperties;
        /// <summary>
        /// Keeps the first background image set by the constructor, so other code can restore it
        /// later.
        /// </summary>
        public Image DefaultBackgroundImage;

        private int m_zindex;
        private PictureBox theVideo;
        /// <summary>
        /// Collects the message built by Validate for this control; its HasErrors decides what
        /// Validate returns.
        /// </summary>
        private ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;
        public string DefaultMediaFile { get; set; }
        public MediaType DefaultMediaType { get; set; }
        public string ServerUrl { get; set; }
        public int ServerPort { get; set; }
        public int UpdateIntervalMins { get; set; }
        public string CalendarFileName { get; set; }
        public int SoundVolume { get; set; }
        #endregion

        #region methods
        public CalendarPlayerControl(ControlDesigner form)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // The name comes from the shared player counter, for example calendar_palyer_3 when
            // the counter is 3, and is used as both Text and Name.
            String name = "calendar_palyer_" + Limits.CURRENT_CALENDAR_PLAYER.ToString();
            this.Text = this.Name = name;
            this.BackgroundImage = Designer.Properties.Resources.april_14_calendarblue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.DefaultBackgroundImage = this.BackgroundImage;
            this.BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            this.m_zindex = 0;
            this.CalendarFileName = "";
            this.ServerPort = 8282;// Default
            this.UpdateIntervalMins = 10;
            this.ServerUrl = "";
            this.DefaultMediaFile = "";
            this.DefaultMediaType = CalendarPlayerControl.MediaType.none;
            this.SoundVolume = 50;
            this.UpdateIntervalMins = 12;
            this.ServerPort = 8282;

            // TheControl has to be set before AttachBehaviours so the behaviours are bound to this
            // instance.
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();
            // The properties panel is created last, after every setting above has been assigned.
            this.ControlProperties = new CalendarPlayerProps(this);
        }

        public void Conclude()
        {
        }

        /// <summary>
        /// Gets or sets Zindex of the player.
        /// </summary>
        public int Zindex
        {
            get { return m_zindex; }
            // The value is stored and applied only while this control sits in the canvas panel's
            // Controls; otherwise the old z-index stays.
            set
            {
                // if this control not part of the canvas , return
                if (!this.m_behaviorController.TheCanvasPanel.Controls.Contains(this))
                    return;
                m_zindex = value;
                m_behaviorController.SetIndex(m_zindex);
            }
        }

        // interface member
        public void SetZIndex(int zindex)
        {
            this.Zindex = zindex;
        }

        // interface member
        public int GetZIndex()
        {
            return m_zindex;
        }

        /// <summary>
        /// Used by Resurect to rebuild a saved player; the z-index is assigned straight to the
        /// field, so the canvas check in the Zindex setter does not apply here.
        /// </summary>
        public CalendarPlayerControl(Rectangle bounds, int zIndex, string calendarFileName, int updateInterval, string serverUrl, int serverPort, string defaultMediaFile, MediaType mediaType,
                                int soundVolume, ControlDesigner form)
        {
            this.InitializeComponent();
            String name = "calendar_palyer_" + Limits.CURRENT_CALENDAR_PLAYER.ToString();
            this.Text = this.Name = name;
            this.BackgroundImage = Designer.Properties.Resources.VideoOn;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.DefaultBackgroundImage = this.BackgroundImage;
            this.BorderStyle = BorderStyle.FixedSingle;
            m_behaviorController = new BehaviourController(name, name, form);

            this.m_zindex = zIndex;
            this.Bounds = bounds;
            this.CalendarFileName = calendarFileName;
            this.DefaultMediaFile = defaultMediaFile;
            this.DefaultMediaType = mediaType;
            this.ServerUrl = serverUrl;
            this.ServerPort = serverPort;
            this.UpdateIntervalMins = updateInterval;
            this.SoundVolume = soundVolume;
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();
            this.ControlProperties = new CalendarPlayerProps(this);
        }

        /// <summary>
        /// Builds one control for each CalendarPlayer node under the XML root and appends it to
        /// AllControlls. Volume is the only attribute checked for absence before it is read. The
        /// others are read directly, so each node is expected to carry them.
        /// </summary>
        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner form)
        {
            List<string> Errors = new List<string>();
            XmlNodeList nodes = designHandler.SelectNodes(designHandler.Root, "CalendarPlayer");

            int updateInterval = 10;
            int volume = 0;
            MediaType mediaType;
            String cal, serverUrl;
            int serverPort;
            String defaultMediaFile = "";
            foreach (XmlNode node in nodes)
            {
                Rectangle bound;
                int zIndex;
                DesignUtils.ReadLayoutAttributes(node, out bound, out zIndex);
                serverUrl = node.Attributes["ServerUrl"].Value;
                // int.TryParse sets the value to 0 when parsing fails, so "8282" gives port 8282
                // but "abc" gives port 0.
                int.TryParse(node.Attributes["ServerPort"].Value, out serverPort);
                int.TryParse(node.Attributes["UpdateInterval"].Value, out updateInterval);
                cal = node.Attributes["CalendarFileName"].Value;
                // When parsing fails, mediaType gets the enum's zero value, which is video; both
                // names such as "image" and numbers such as "1" are accepted.
                Enum.TryParse<MediaType>(node.Attributes["MediaType"].Value, out mediaType);
                XmlAttribute volumeAttr = node.Attributes["Volume"];
                if (volumeAttr != null)
                    if (!int.TryParse(volumeAttr.Value, out volume))
                        volume = 0;


                // StreamToXml writes the DefaultMediaFileName child only when the media type is
                // not none, so it is read here under the same condition.
                if (mediaType != MediaType.none)
                    defaultMediaFile = designHandler.SelectSingleNode(node, "DefaultMediaFileName/fileRef").InnerText;
                
                // The counter is raised before construction because the constructor builds the
                // control's name from its current value.
                Limits.CURRENT_CALENDAR_PLAYER++;
                AllControlls.Add(new CalendarPlayerControl(bound,
                                                        zIndex, cal, updateInterval, serverUrl, serverPort, defaultMediaFile,
                                                        mediaType, volume, form));
            }

            return Errors;
        }

        /// <summary>
        /// Reverses the counter step taken when a player is created, so the next new player reuses
        /// the number.
        /// </summary>
        public void Decrement()
        {
            Limits.CURRENT_CALENDAR_PLAYER--;
        }

        /// <summary>
        /// Writes the settings as attributes of a new CalendarPlayer node under the root, matching
        /// the names Resurect reads.
        /// </summary>
        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode player;
            designHandler.AppendNewNode(designHandler.Root, "CalendarPlayer", out player);
            DesignUtils.SaveLayoutAttributes(designHandler, player, this, Zindex);
            designHandler.AddAttributeToNode(player, "ServerUrl", ServerUrl);
            designHandler.AddAttributeToNode(player, "ServerPort", ServerPort.ToString());
            designHandler.AddAttributeToNode(player, "CalendarFileName", CalendarFileName);
            designHandler.AddAttributeToNode(player, "MediaType", DefaultMediaType.ToString());
            designHandler.AddAttributeToNode(player, "UpdateInterval", UpdateIntervalMins.ToString());
            designHandler.AddAttributeToNode(player, "Volume", SoundVolume.ToString());
            // The default media file is saved as a file reference in a child node only when a
            // media type is chosen.
            if (DefaultMediaType != MediaType.none)
            {
                XmlNode defaultFileNode;
                designHandler.AppendNewNode(player, "DefaultMediaFileName", out defaultFileNode);
                DesignUtils.SaveFileRef(designHandler, defaultFileNode, DefaultMediaFile);
            }

            return player;
        }

        /// <summary>
        /// Gathers every failing check into one message, then either records it or clears this
        /// control's entry in the handler.
        /// </summary>
        public bool Validate()
        {
            string err = "";
            if (String.IsNullOrWhiteSpace(ServerUrl))
                err += "Server IPAddress cannot be empty.\n";
            if (!ProcUtil.IsIPValid(ServerUrl))
                err += "Server IPAddress is invaid.\n";
            if (ServerPort <= 0)
                err += "Port number should be a positive number!"; if (UpdateIntervalMins <= 0)
                err += "Update interval should be a positive number!";
            // A default media file is needed only for image or video; none skips the file check.
            if (DefaultMediaType == MediaType.image || DefaultMediaType == MediaType.video)
                if (!File.Exists(DefaultMediaFile))
                    err += "Default media file fath does not exist.";
            if (!File.Exists(CalendarFileName))
                err += "Calendar file path is invalid.\n";
            if (err.Length > 0)
                this.ErrHandler.AddError(this, err);
            else
                this.ErrHandler.ClearError(this);
            // The result comes from the handler's HasErrors flag, not directly from the message
            // built above.
            return !this.ErrHandler.HasErrors;

        }

        public Control GetPropsControl()
        {
            return ControlProperties;
        }

        /// <summary>
        /// Runs when Remove is chosen in the context menu: the counter is lowered before the
        /// control is taken off its parent.
        /// </summary>
        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            this.Decrement();
            this.Parent.Controls.Remove(this);
        }

        /// <summary>
        /// Designer-style setup that creates the context menu with Remove and a hidden Clone item,
        /// the error handler and the inner picture box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.theVideo = new System.Windows.Forms.PictureBox();
            this.ErrHandler = new LibUtils.ErrrHandler();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.theVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // theVideo
            // 
            this.theVideo.BackgroundImage = Designer.Properties.Resources.resize;
            this.theVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.theVideo.Location = new System.Drawing.Point(0, 0);
            this.theVideo.Name = "theVideo";
            this.theVideo.Size = new System.Drawing.Size(216, 179);
            this.theVideo.TabIndex = 0;
            this.theVideo.TabStop = false;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuRemove,
            this.cloneToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(118, 48);
            // 
            // toolStripMenuRemove
            // 
            this.toolStripMenuRemove.Image = global::Designer.Properties.Resources._20_Uninstallj;
            this.toolStripMenuRemove.Name = "toolStripMenuRemove";
            this.toolStripMenuRemove.Size = new System.Drawing.Size(117, 22);
            this.toolStripMenuRemove.Text = "Remove";
            this.toolStripMenuRemove.Click += new System.EventHandler(this.toolStripMenuRemove_Click);
            // 
            // cloneToolStripMenuItem
            // 
            this.cloneToolStripMenuItem.Image = global::Designer.Properties.Resources.clone24;
            this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            this.cloneToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.cloneToolStripMenuItem.Text = "Clone";
            this.cloneToolStripMenuItem.Visible = false;
            // 
            // CalendarPlayerControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.ContextMenuStrip = this.contextMenu;
            this.Size = new System.Drawing.Size(160, 140);
            ((System.ComponentModel.ISupportInitialize)(this.theVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The numbers matter: a failed Enum.TryParse in Resurect yields 0, which is video, while
        /// StreamToXml saves the name through ToString.
        /// </summary>
        public enum MediaType
        {
            video = 0,
            image = 1,
            none = 2
        }
        #endregion
    }
}
