/*
 * A design canvas element for videos played from files, drawn as a stretched placeholder image and
 * holding a list of file paths and a sound volume. Resurect rebuilds one control per VideoLocal
 * node under the design handler's Root. It keeps only those fileRef paths that exist on this
 * machine, returns a warning for each dropped path, and increments the shared
 * Limits.CURRENT_VIDEO_LOCAL counter before each control is built. StreamToXml writes the volume
 * and one fileRef per path. Validate requires at least one path, and the context menu's Remove
 * lowers the counter and detaches the control.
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
    // An area of the design that plays videos kept on the display. Saved as <VideoLocal x y width height z Volume><fileRef/>...</VideoLocal>.
    public class VideoLocalControl : PictureBox, IStreamable
    {
        /// <summary>
        /// The stock image assigned as BackgroundImage in the constructor, kept so other code can
        /// restore it.
        /// </summary>
        public Image DefaultBackground;
        public VideoLocalProps ControlProperties;

        private BehaviourController m_behaviorController;
        private int m_zindex;

        private IContainer components;
        private ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;

        /// <summary>
        /// The constructor keeps the list it is given, not a copy; Resurect passes a fresh list for
        /// each node.
        /// </summary>
        public List<string> FileNames { get; set; }
        public int SoundVolume { get; set; }

        /// <summary>
        /// Defaults: 160x140 at the origin, z 0, no files, volume 50.
        /// </summary>
        public VideoLocalControl(ControlDesigner form)
            : this(new Rectangle(0, 0, 160, 140), 0, new List<string>(), 50, form)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        private VideoLocalControl(Rectangle bounds, int zIndex, List<string> fileNames, int soundVolume, ControlDesigner form)
        {
            // Runs first so the error handler and context menu exist before the behaviours are
            // attached.
            InitializeComponent();

            FileNames = fileNames;
            SoundVolume = soundVolume;

            // Name and Text share the counter-based name, for example video_local_1 when the
            // counter reads 1.
            string name = "video_local_" + Limits.CURRENT_VIDEO_LOCAL;
            Text = Name = name;
            m_zindex = zIndex;
            Bounds = bounds;

            BackgroundImage = DefaultBackground = Resources.VideoOn;
            BackgroundImageLayout = ImageLayout.Stretch;
            BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();

            ControlProperties = new VideoLocalProps(this);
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
            foreach (XmlNode node in designHandler.SelectNodes(designHandler.Root, "VideoLocal"))
            {
                Rectangle rect;
                int zIndex;
                DesignUtils.ReadLayoutAttributes(node, out rect, out zIndex);
                int soundVolume;
                // A missing or non-numeric Volume attribute leaves the volume at 0.
                int.TryParse(node.Attributes["Volume"]?.Value, out soundVolume);
                var fileNames = new List<string>();
                foreach (XmlNode fileNode in designHandler.SelectNodes(node, "fileRef"))
                {
                    // Checked against this machine's file system at load time: a path found
                    // nowhere is warned about and skipped, so a design whose files are all missing
                    // loads with an empty list and then fails Validate.
                    if (!File.Exists(fileNode.InnerText))
                    {
                        warnings.Add("This filePath for video doesn't exist: " + fileNode.InnerText);
                        continue;
                    }
                    fileNames.Add(fileNode.InnerText);
                }

                // Incremented before construction, so the name uses the new value.
                Limits.CURRENT_VIDEO_LOCAL++;
                AllControlls.Add(new VideoLocalControl(rect, zIndex, fileNames, soundVolume, form));
            }
            // Collected warnings from every node are returned together for the caller to show.
            return warnings;
        }

        public void Decrement()
        {
            Limits.CURRENT_VIDEO_LOCAL--;
        }

        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode node;
            designHandler.AppendNewNode(designHandler.Root, "VideoLocal", out node);
            DesignUtils.SaveLayoutAttributes(designHandler, node, this, Zindex);
            designHandler.AddAttributeToNode(node, "Volume", SoundVolume.ToString());
            // Paths are written in list order, which Resurect reads back in document order.
            foreach (string fileName in FileNames)
                DesignUtils.SaveFileRef(designHandler, node, fileName);
            return node;
        }

        public bool Validate()
        {
            // Only the count is checked here; whether the paths exist is checked at load time in
            // Resurect.
            if (FileNames.Count <= 0)
                ErrHandler.AddError(this, "At least one video file needs to be defined.\n");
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
            // VideoLocalControl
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
