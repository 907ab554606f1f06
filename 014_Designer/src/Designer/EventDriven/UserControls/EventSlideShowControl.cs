/*
 * Represents an event-driven slide show as a picture box on the designer canvas, holding an event
 * definition, a list of named shows (each a list of image paths) and a switch interval. A new
 * control comes from the public constructor, with a generated name, the default slide-show
 * background and an interval of 2. A saved control is rebuilt by Resurect through the private
 * constructor. StreamToXml writes the same element tree that Resurect reads back. The shared count
 * Limits.CURRENT_EVENT_SLIDESHOW goes up for each loaded control and down on Remove. Validate
 * reports problems through the control's error handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using LibUtils;
using LibCommon;
using Designer.Properties;
using Designer.EventDriven;
using Designer.UserControls;
using Designer.XmlUtils;

namespace Designer.EventDriven.UserControls
{
    //---------------------------------------------------
    public class EventSlideShowControl : PictureBox, IStreamable
    {
        private BehaviourController m_behaviorController;
        public int Interval { get; set; }
        public Image DefaultBackground;
        public EventSlideShowProps ControlProperties;
        /// <summary>
        /// Set by the private constructor, or by the Zindex setter once the control sits on the
        /// canvas panel.
        /// </summary>
        private int m_zindex;
        private PictureBox theImage;
        private ErrrHandler ErrHandler;

        private ContextMenuStrip contextMenu;
        private IContainer components;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;
        //---------------------------------------------------
        public InfoEvent EventDef { get; set; }
        public List<InfoShowEvent> EventShows { get; set; }

        //---------------------------------------------------
        public EventSlideShowControl(ControlDesigner form)
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // The counter is passed so the generated name can follow the number of slide-show
            // controls already on the form.
            string name = DesignUtils.FreeControlName(form, "event_slideshow", Limits.CURRENT_EVENT_SLIDESHOW);
            Text = Name = name;
            EventDef = new InfoEvent(name);
            Interval = 2;

            EventShows = new List<InfoShowEvent>();
            // Registers the new name together with the event's current identifier.
            Interop.AddEventName(name, EventDef.CurrentIdentifier);
            BackgroundImage = Resources.EV_SlideShow;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            // Keeps the resource image so the original background stays reachable after
            // BackgroundImage is replaced.
            DefaultBackground = BackgroundImage;
            base.BorderStyle = BorderStyle.FixedSingle;
            m_behaviorController = new BehaviourController(name, name, form);
            m_zindex = 0;
            SetCommonAttributes();

            ControlProperties = new EventSlideShowProps(this);
        }

        public void Conclude()
        {
        }

        //---------------------------------------------------
        private EventSlideShowControl(Rectangle bounds, int zIndex, List<InfoShowEvent> shows, int interval, InfoEvent eventDef, ControlDesigner form)
        {
            this.InitializeComponent();

            // The name is built from the counter's current value, which Resurect raises just
            // before calling here; a counter at 3 becomes 4, giving "event_slideshow4".
            string name = "event_slideshow" + Limits.CURRENT_EVENT_SLIDESHOW.ToString();
            Text = Name = name;

            m_zindex = zIndex;
            this.Bounds = bounds;

            // The list passed in by Resurect is kept, not copied.
            EventShows = shows;
            Interval = interval;
            // Only the first image of the first show becomes the background; with no shows or no
            // images the control has no background. A missing or unreadable file makes
            // Image.FromFile throw out of Resurect.
            if (EventShows.Count > 0 && EventShows[0].ImagePathList.Count > 0)
            {
                BackgroundImage = Image.FromFile(EventShows[0].ImagePathList[0]);
            }

            EventDef = eventDef;

            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            SetCommonAttributes();

            ControlProperties = new EventSlideShowProps(this);
        }

        //---------------------------------------------------
        private void SetCommonAttributes()
        {
            // Both constructors call this only after m_behaviorController exists, because it is
            // used here.
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();
        }

        //---------------------------------------------------
        public int Zindex
        {
            get { return m_zindex; }
            set
            {
                // Values set before the control is added to the canvas panel are dropped, which is
                // why the private constructor writes m_zindex directly.
                if (!m_behaviorController.TheCanvasPanel.Controls.Contains(this))
                    return;
                m_zindex = value;
                m_behaviorController.SetIndex(m_zindex);
            }
        }

        //---------------------------------------------------
        public void SetZIndex(int zindex)
        {
            Zindex = zindex;
        }

        //---------------------------------------------------
        public int GetZIndex()
        {
            return m_zindex;
        }

        //---------------------------------------------------
        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner controlDesigner)
        {
            List<string> resMsg = new List<string>();
            // Each EventDrivenSlideShow element under the root can produce one control.
            foreach (System.Xml.XmlNode node in designHandler.SelectNodes(designHandler.Root, "EventDrivenSlideShow"))
            {
                Rectangle bounds;
                int zIndex;
                DesignUtils.ReadLayoutAttributes(node, out bounds, out zIndex);

                InfoEvent eventDef = DesignUtils.ReadEventInfo(designHandler, node);

                // A missing Interval attribute or a non-numeric value throws here.
                int interval = Int32.Parse(node.Attributes["Interval"].Value);

                List<InfoShowEvent> shows = new List<InfoShowEvent>();
                var showNodes = designHandler.SelectNodes(node, "OneShow");
                // An element with no OneShow children creates no control and leaves the counter
                // unchanged.
                if (showNodes.Count > 0)
                {
                    foreach (System.Xml.XmlNode showNode in showNodes)
                    {
                        List<string> filesList = new List<string>();
                        string showName = showNode.Attributes["ShowName"].Value;

                        var filenameNodes = designHandler.SelectNodes(showNode, "OneFilename");
                        // A show with no OneFilename entries is not added, so it disappears on the
                        // next save.
                        if (filenameNodes.Count > 0)
                        {
                            foreach (System.Xml.XmlNode ufFilename in filenameNodes)
                            {
                                // Reads the fileRef child that SaveFileRef writes in StreamToXml.
                                string filename = designHandler.SelectSingleNode(ufFilename, "fileRef").InnerText;
                                filesList.Add(filename);
                            }

                            shows.Add(new InfoShowEvent(showName, filesList));
                        }
                    }

                    // Incremented before construction so the private constructor names the control
                    // from the new count.
                    Limits.CURRENT_EVENT_SLIDESHOW++;
                    AllControlls.Add(new EventSlideShowControl(bounds, zIndex, shows, interval, eventDef, controlDesigner));
                }

            }

            return resMsg;
        }

        public void Decrement()
        {
            // Undoes the increment made for this control when it was created or loaded.
            Limits.CURRENT_EVENT_SLIDESHOW--;
        }


        //---------------------------------------------------
        public System.Xml.XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            System.Xml.XmlNode evntSlideShow;
            // The element name and child structure must match what Resurect selects, or saved
            // controls won't reload.
            designHandler.AppendNewNode(designHandler.Root, "EventDrivenSlideShow", out evntSlideShow);
            DesignUtils.SaveLayoutAttributes(designHandler, evntSlideShow, this, Zindex);
            DesignUtils.SaveEventInfo(designHandler, evntSlideShow, this.EventDef);
            designHandler.AddAttributeToNode(evntSlideShow, "Interval", Interval.ToString());

            foreach (InfoShowEvent show in EventShows)
            {
                System.Xml.XmlNode ufShow;
                // The ShowName attribute goes on the new OneShow node, where Resurect reads it
                // back.
                designHandler.AppendNewNode(evntSlideShow, "OneShow", out ufShow).AddAttributeToNode(ufShow, "ShowName", show.ShowName);

                foreach (string filename in show.ImagePathList)
                {
                    System.Xml.XmlNode ufFilename;
                    designHandler.AppendNewNode(ufShow, "OneFilename", out ufFilename);
                    DesignUtils.SaveFileRef(designHandler, ufFilename, filename);
                }
            }

            return evntSlideShow;
        }

        public bool Validate()
        {
            // Starts from the event definition's own check text; each further problem is appended
            // on a new line.
            string info = EventDef.VerifyConotrol();

            if (EventShows.Count <= 0)
            {
                info += "\nAt least one slide show needs to be defined";
            }

            foreach (InfoShowEvent i in EventShows)
            {
                // A show needs at least two images; for example, a show holding one path adds a
                // message naming that show.
                if (i.ImagePathList.Count < 2)
                {
                    info += "\nSlideShow " + i.ShowName + " doesn't have enough images!";
                }
            }

            // Any non-empty text, including text from the event check alone, records an error for
            // this control; otherwise its error is cleared.
            if (info.Length > 0)
            {
                ErrHandler.AddError(this, info);
            }
            else
            {
                ErrHandler.ClearError(this);
            }

            // The result follows the handler's overall state, not only the text built in this
            // call.
            return !ErrHandler.HasErrors;
        }

        public Control GetPropsControl()
        {
            return ControlProperties;
        }

        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            // The count is lowered before removal so the next generated name can reuse the number;
            // Parent must be set when the menu is used.
            Decrement();
            this.Parent.Controls.Remove(this);
        }

        /// <summary>
        /// Builds the context menu with a working Remove item and a hidden Clone item, plus the
        /// error handler used by Validate.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.theImage = new System.Windows.Forms.PictureBox();
            this.ErrHandler = new LibUtils.ErrrHandler();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.theImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // theImage
            // 
            this.theImage.BackColor = System.Drawing.Color.Transparent;
            this.theImage.BackgroundImage = global::Designer.Properties.Resources.resize;
            this.theImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.theImage.Location = new System.Drawing.Point(0, 0);
            this.theImage.Name = "theImage";
            this.theImage.Size = new System.Drawing.Size(160, 140);
            this.theImage.TabIndex = 0;
            this.theImage.TabStop = false;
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
            this.toolStripMenuRemove.Image = global::Designer.Properties.Resources._16_clearAll;
            this.toolStripMenuRemove.Name = "toolStripMenuRemove";
            this.toolStripMenuRemove.Size = new System.Drawing.Size(117, 22);
            this.toolStripMenuRemove.Text = "Remove";
            this.toolStripMenuRemove.Click += new System.EventHandler(toolStripMenuRemove_Click);
            // 
            // cloneToolStripMenuItem
            // 
            this.cloneToolStripMenuItem.Image = global::Designer.Properties.Resources.clone24;
            this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            this.cloneToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.cloneToolStripMenuItem.Text = "Clone";
            this.cloneToolStripMenuItem.Visible = false;
            // 
            // EventSlideShowControl
            // 
            this.ContextMenuStrip = this.contextMenu;
            this.Size = new System.Drawing.Size(160, 140);
            ((System.ComponentModel.ISupportInitialize)(this.theImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
