/*
 * Describes a slide show area of the design canvas: a list of image paths and the seconds each is
 * shown, drawn in the designer as a stretched stock picture. The private constructor stores them,
 * names the control from Limits.CURRENT_SLIDE_SHOW, attaches the canvas behaviours through a
 * BehaviourController and builds the properties panel. Resurect rebuilds one control per SlideShow
 * node, drops image paths that no longer exist and returns a warning for each, and raises the
 * counter that Decrement lowers. StreamToXml writes each path as a fileRef child, and Validate
 * asks for at least two images.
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
    // A slide show area of the design: its images, each shown Interval seconds. Saved as <SlideShow x y width height z Interval><fileRef/>...</SlideShow>.
    public class SlideShowControl : PictureBox, IStreamable
    {
        public Image DefaultBackground;
        public SlideShowProps ControlProperties;

        private BehaviourController m_behaviorController;
        private int m_zindex;

        private IContainer components;
        private ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;

        /// <summary>
        /// Image paths in the order they are saved and read back.
        /// </summary>
        public List<string> FileNames { get; set; }
        public int Interval { get; set; }

        /// <summary>
        /// New controls start with no images and a 2 second interval; only controls made here get
        /// double buffering, because Resurect goes through the private constructor.
        /// </summary>
        public SlideShowControl(ControlDesigner form)
            : this(new Rectangle(0, 0, 160, 140), 0, new List<string>(), 2, form)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        private SlideShowControl(Rectangle bounds, int zIndex, List<string> fileNames, int interval, ControlDesigner form)
        {
            InitializeComponent();

            // The list is stored as given, not copied, so the caller's list and FileNames are the
            // same object.
            FileNames = fileNames;
            Interval = interval;

            // Uses the counter's current value; Resurect raises it before each call.
            string name = "slideshow_" + Limits.CURRENT_SLIDE_SHOW;
            Text = Name = name;
            m_zindex = zIndex;
            Bounds = bounds;

            BackgroundImage = DefaultBackground = Resources.EV_SlideShow;
            BackgroundImageLayout = ImageLayout.Stretch;
            BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();

            ControlProperties = new SlideShowProps(this);
        }

        public void Conclude()
        {
        }

        public int Zindex
        {
            get { return m_zindex; }
            set
            {
                // Outside the canvas panel the new index is dropped and the old one kept.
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
            foreach (XmlNode node in designHandler.SelectNodes(designHandler.Root, "SlideShow"))
            {
                Rectangle rect;
                int zIndex;
                DesignUtils.ReadLayoutAttributes(node, out rect, out zIndex);
                int interval;
                // A missing or non-numeric Interval leaves 0 rather than the 2 seconds of a new
                // control.
                int.TryParse(node.Attributes["Interval"]?.Value, out interval);
                var fileNames = new List<string>();
                foreach (XmlNode fileNode in designHandler.SelectNodes(node, "fileRef"))
                {
                    // A path that no longer exists is skipped with a warning, so a loaded show can
                    // hold fewer images than were saved and then fail the two-image rule in
                    // Validate.
                    if (!File.Exists(fileNode.InnerText))
                    {
                        warnings.Add("This filePath for image doesn't exist: " + fileNode.InnerText);
                        continue;
                    }
                    fileNames.Add(fileNode.InnerText);
                }

                Limits.CURRENT_SLIDE_SHOW++;
                AllControlls.Add(new SlideShowControl(rect, zIndex, fileNames, interval, form));
            }
            return warnings;
        }

        public void Decrement()
        {
            Limits.CURRENT_SLIDE_SHOW--;
        }

        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode node;
            designHandler.AppendNewNode(designHandler.Root, "SlideShow", out node);
            DesignUtils.SaveLayoutAttributes(designHandler, node, this, Zindex);
            // Each path becomes a fileRef child directly under the SlideShow node, the same place
            // Resurect reads them from.
            designHandler.AddAttributeToNode(node, "Interval", Interval.ToString());
            foreach (string fileName in FileNames)
                DesignUtils.SaveFileRef(designHandler, node, fileName);
            return node;
        }

        public bool Validate()
        {
            // At least two images are needed; with one image or none the control is reported as an
            // error.
            if (FileNames.Count < 2)
                ErrHandler.AddError(this, "SlideShow doesn't have enough images!");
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
            // SlideShowControl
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
