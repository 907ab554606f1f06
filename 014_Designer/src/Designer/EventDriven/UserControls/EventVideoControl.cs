/*
 * A picture-box control stands for one event-driven video element on the designer canvas and saves
 * to and loads from the design XML. The public constructor builds a fresh control, while Resurect
 * reads each "EventDrivenVideo" node and rebuilds it through the private restore constructor.
 * StreamToXml writes the same layout, event info and video entries that Resurect reads back. Both
 * constructors hand the control to a BehaviourController for mouse behaviour and z-order, and
 * Validate reports problems through ErrHandler. The shared counter Limits.CURRENT_EVENT_VIDEO
 * supplies the generated names, is raised per restored node and is lowered by Decrement when the
 * context menu removes the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using LibCommon;

using Designer.UserControls;
using Designer.XmlUtils;

namespace Designer.EventDriven.UserControls
{
    public partial class EventVideoControl : PictureBox, IStreamable
    {

        public InfoEvent EventDef {get; set;}

        //Local Members
        BehaviourController m_behaviorController;

        /// <summary>
        /// Maps a video key to a file name: StreamToXml writes each key as a VideoKey attribute and
        /// each value as a file reference, and the restore constructor takes its thumbnail from the
        /// value of the entry that First() returns.
        /// </summary>
        public Dictionary<string, string> m_videos = new Dictionary<string, string>();

        public Image DefaultBackgroundImage;
        public EventVideoProps ControlProperties;
        private int m_zindex;

        #region CTOR
        public EventVideoControl(ControlDesigner form)
        {
            InitializeComponent();
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            //Set properties
            string name = "event_video" + Limits.CURRENT_EVENT_VIDEO;
            // The same generated name is also used for the InfoEvent, the Interop registration and
            // the BehaviourController, so all of them refer to this control by one string.
            Text = Name = name;

            // Set and properties
            EventDef = new InfoEvent(name);
            Interop.AddEventName(name, EventDef.CurrentIdentifier);

            BackgroundImage = Properties.Resources.EV_video;
            BackgroundImageLayout = ImageLayout.Stretch;
            // Kept so the default picture stays reachable after BackgroundImage changes; the
            // restore constructor uses it as the fallback when no frame can be taken from a video.
            DefaultBackgroundImage = BackgroundImage;
            BorderStyle = BorderStyle.FixedSingle;

            //Panel behavior
            m_behaviorController = new BehaviourController(name, name, form);
            m_zindex = 0;

            //Subscribe to common mouse events
            SetCommonAttributes();

            //Set Control properties
            ControlProperties = new EventVideoProps(this);

        }
        #endregion

        #region Conclude
        public void Conclude()
        {
        }
        #endregion
        #region CTOR Restore
        private EventVideoControl(
            Rectangle bounds,
            int zIndex,
            Dictionary<string, string> videos,
            InfoEvent eventDef,
            ControlDesigner form)
        {
            InitializeComponent();

            //Set Video properties
            string name = "event_video" + Limits.CURRENT_EVENT_VIDEO;
            Text = Name = name;

            m_zindex = zIndex;
            Bounds = bounds;
            DefaultBackgroundImage = Properties.Resources.EV_video;
            // With an empty dictionary the background image is not assigned in this constructor at
            // all.
            if (videos.Count > 0)
            {
                // Taking a frame from the video file can be slow, so the wait cursor is shown only
                // around that call.
                Cursor.Current = Cursors.WaitCursor;

                Image img = Interop.GetImageFromVideo(videos.First().Value);

                Cursor.Current = Cursors.Default;
                if (img != null)
                {
                    BackgroundImage = img;
                }
                else
                {
                    BackgroundImage = DefaultBackgroundImage;
                }
            }
            
            // The caller's dictionary is kept as it is, so later edits through m_videos change the
            // same instance Resurect built.
            m_videos = videos;
            EventDef = eventDef;
            BackgroundImageLayout = ImageLayout.Stretch;
            BorderStyle = BorderStyle.FixedSingle;

            //Panel behavior
            m_behaviorController = new BehaviourController(name, name, form);

            //Subscribe to common mouse events
            SetCommonAttributes();

            //Set Control properties
            ControlProperties = new EventVideoProps(this);

        }
        #endregion
        #region Set Common Attributes
        private void SetCommonAttributes()
        {
            // TheControl must be set before AttachBehaviours, which works on the control it refers
            // to.
            m_behaviorController.TheControl = this;

            m_behaviorController.AttachBehaviours();
        }
        #endregion

        #region Properties
        public int Zindex
        {
            get
            {
                return m_zindex;
            }
            set
            {
                // A value is ignored until the control sits in the canvas panel's Controls, so
                // setting the z-index before the control is added leaves m_zindex unchanged; the
                // restore constructor sets m_zindex directly and avoids this check.
                if (!m_behaviorController.TheCanvasPanel.Controls.Contains(this))
                    return;

                m_zindex = value;
                m_behaviorController.SetIndex(m_zindex);
            }
        }
        #endregion
        #region Set ZIndex - the next free ZIndex
        public void SetZIndex(int zindex)
        {
            Zindex = zindex;
        }
        #endregion
        #region Get ZIndex
        public int GetZIndex()
        {
            return m_zindex;
        }
        #endregion

        #region Resurect
        public static IEnumerable<string> Resurect(List<Control> AllControlls,
            XmlDesignHandler designHandler,
            ControlDesigner controlDesigner)
        {
            // Rebuilt controls go into AllControlls; this list gets no entries here, so the
            // returned sequence is empty.
            List<string> List = new List<string>();

            //PROPER insert/convert of settings from xml

            foreach (System.Xml.XmlNode vidEventNode in designHandler.SelectNodes(designHandler.Root, "EventDrivenVideo"))
            {
                Rectangle bounds;
                int zIndex;
                DesignUtils.ReadLayoutAttributes(vidEventNode, out bounds, out zIndex);
                InfoEvent eventDef = DesignUtils.ReadEventInfo(designHandler, vidEventNode);

                //Read videos
                Dictionary<string, string> videos = new Dictionary<string, string>();

                foreach (System.Xml.XmlNode vidInfo in designHandler.SelectNodes(vidEventNode, "OneVideoInfo"))
                {
                    // A node without a VideoKey attribute throws here, and a repeated key makes
                    // the Add below throw, since dictionary keys must be unique.
                    string key = vidInfo.Attributes["VideoKey"].Value;

                    //Read video file name
                    string fileName = designHandler.SelectSingleNode(vidInfo, "Filename/fileRef").InnerText;

                    //Add video to the dictionary
                    videos.Add(key, fileName);
                }
                
                //Update static vars
                Limits.CURRENT_EVENT_VIDEO++;

                // The counter is raised before construction, so the name uses the new value: with
                // the counter at 0, the first restored node becomes "event_video1".
                AllControlls.Add(new EventVideoControl(bounds, zIndex, videos, eventDef, controlDesigner));
            }
            return List;
        }
        #endregion

        #region Decrement (for deletion)
        public void Decrement()
        {
            // Lowering the counter lets the next generated name reuse this number.
            Limits.CURRENT_EVENT_VIDEO--;
        }
        #endregion

        #region Stream To Xml
        public System.Xml.XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            System.Xml.XmlNode root;
            // root is the new "EventDrivenVideo" element; every later write hangs beneath it, and
            // it is the value this method returns.
            designHandler.AppendNewNode(designHandler.Root, "EventDrivenVideo", out root);
            DesignUtils.SaveLayoutAttributes(designHandler, root, this, Zindex);
            DesignUtils.SaveEventInfo(designHandler, root, EventDef);

            foreach (string key in m_videos.Keys)
            {
                System.Xml.XmlNode root2;
                // The chained call adds the VideoKey attribute to the new "OneVideoInfo" element
                // root2, which then receives the Filename child below.
                designHandler
                    .AppendNewNode(root, "OneVideoInfo", out root2)
                    .AddAttributeToNode(root2, "VideoKey", key);

                System.Xml.XmlNode root3;
                designHandler.AppendNewNode(root2, "Filename", out root3);
                DesignUtils.SaveFileRef(designHandler, root3, m_videos[key]);
            }

            return root;
        }
        #endregion
        #region Validate
        public bool Validate()
        {
            // An empty string means the event definition passed its checks; any text is an error
            // message that the check below may extend.
            string errStr = EventDef.VerifyConotrol();

            if (m_videos.Count < 1)
                errStr += "\nAt least one image has to be defined";

            if (errStr.Length > 0)
                ErrHandler.AddError(this, errStr);
            else
                ErrHandler.ClearError(this);

            // The result comes from ErrHandler's state after the add or clear above, not from
            // errStr directly.
            return !ErrHandler.HasErrors;
        }
        #endregion
        #region GetPropsControl
        public Control GetPropsControl()
        {
            return ControlProperties;
        }
        #endregion

        #region CONTEXT MENU
        #region toolStripMenuRemove_Click
        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            Decrement();
            // Decrement runs first so the counter drops even though the control leaves the canvas;
            // Parent must be set for the removal to work.
            Parent.Controls.Remove(this);
        }
        #endregion
        #endregion
    }
}
