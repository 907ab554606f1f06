/*
 * A PictureBox that stands on the design canvas for a video relay slice and holds its server,
 * protocol, folder, port, timing and volume settings. Each constructor names the control from the
 * shared Limits.CURRENT_VIDEO_SLICE counter, connects a BehaviourController to it and builds its
 * VideoRelayProps panel. Resurect rebuilds controls from VideoSlice elements. StreamToXml writes
 * one back under the same attribute names, and Validate reports problems through ErrHandler.
 * Resurect raises the counter before each construction, and Decrement lowers it when the control
 * is removed.
 */
using Designer.Properties;
using Designer.XmlUtils;
using LibCommon;
using LibUtils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Designer.UserControls
{
    public partial class VideoRelayControl : System.Windows.Forms.PictureBox, IStreamable
    {
        /// <summary>
        /// Supplies the canvas panel that the Zindex setter checks, and attaches the control's
        /// behaviours once TheControl is set.
        /// </summary>
        private BehaviourController m_behaviorController;
        public VideoRelayProps ControlProperties;
        public string DefaultVideoFile { get; set; }
        public string ServerUrl { get; set; }
        public string Protocol { get; set; }
        public string FolderPath { get; set; }
        public int PortNumber { get; set; }
        public int UpdateIntervalMins { get; set; }
        public int ValidityHours { get; set; }
        public int SoundVolume { get; set; }
        /// <summary>
        /// Holds the image assigned at construction, Resources.VideoSlice.
        /// </summary>
        public Image DefaultBackgroundImage;
        /// <summary>
        /// Backing value for Zindex; the loading constructor writes it directly.
        /// </summary>
        private int m_zindex;

        public VideoRelayControl(ControlDesigner form)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // The name reflects the counter as it stands, so a counter of 3 gives "video_slice_3";
            // this constructor does not change the counter.
            string name = String.Format("{0}_{1}", "video_slice", Limits.CURRENT_VIDEO_SLICE);
            Text = Name = name;

            BackgroundImage = Resources.VideoSlice;
            BackgroundImageLayout = ImageLayout.Stretch;
            DefaultBackgroundImage = BackgroundImage;
            BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            m_zindex = 0;
            // Defaults for a newly placed slice are 12 minutes between updates, 12 hours validity,
            // volume 50 and port 1957 over HTTP; DefaultVideoFile, ServerUrl and FolderPath stay
            // null until set.
            UpdateIntervalMins = 12;
            ValidityHours = 12;
            SoundVolume = 50;
            PortNumber = 1957;
            Protocol = "HTTP";

            // The controller receives this control before its behaviours are attached, the same
            // order both constructors use.
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();

            // Created last, once every setting above holds its value; GetPropsControl returns this
            // instance.
            this.ControlProperties = new VideoRelayProps(this);
        }

        public void Conclude()
        { }

        public int Zindex
        {
            // The value is ignored unless the control already sits in the controller's canvas
            // panel; when it does, the controller also applies the new index.
            set { if (m_behaviorController.TheCanvasPanel.Controls.Contains(this)) { m_zindex = value; m_behaviorController.SetIndex(m_zindex); } }
            get { return m_zindex; }
        }



        public void SetZIndex(int zindex)
        {
            this.Zindex = zindex;
        }

        /// <summary>
        /// Returns the stored value, which stays unchanged when a set was ignored by the canvas
        /// check.
        /// </summary>
        public int GetZIndex()
        {
            return m_zindex;
        }


        /// <summary>
        /// Loading constructor used by Resurect; it applies the stored bounds and settings and puts
        /// zIndex straight into m_zindex without the canvas check in Zindex.
        /// </summary>
        public VideoRelayControl(System.Drawing.Rectangle bounds, int zIndex, string defaultVideoFile, string serverUrl, string protocol,string folderPath, int portNumber, int updateInterval, int validityInterval, int soundVolume, ControlDesigner form)
        {
            InitializeComponent();

            string name = String.Format("{0}_{1}", "video_slice", Limits.CURRENT_VIDEO_SLICE);
            Text = Name = name;

            BackgroundImage = Resources.VideoSlice;
            BackgroundImageLayout = ImageLayout.Stretch;
            DefaultBackgroundImage = BackgroundImage;
            BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            m_zindex = zIndex;
            this.Bounds = bounds;

            DefaultVideoFile = defaultVideoFile;
            ServerUrl = serverUrl;
            Protocol = protocol;
            FolderPath = folderPath;
            PortNumber = portNumber;
            UpdateIntervalMins = updateInterval;
            ValidityHours = validityInterval;
            SoundVolume = soundVolume;

            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();

            this.ControlProperties = new VideoRelayProps(this);
        }

        /// <summary>
        /// Reads every VideoSlice element under the root, builds one control per element and adds
        /// it to AllControlls; nothing here adds to the returned list, so it comes back empty.
        /// </summary>
        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner form)
        {
            List<string> errors = new List<string>();

            // resserect all xml elements
            XmlNodeList controlNodes = designHandler.SelectNodes(designHandler.Root, "VideoSlice");

            // int.TryParse writes 0 when the text is not a number, so these starting values are
            // replaced on each pass; for example, "abc" for ServerPort loads as port 0.
            int updateInterval=10, validityInterval=10, portNumber=21, soundVolume = 0;
            string protocol = "", folderPath="";
            foreach (XmlNode node in controlNodes)
            {
                // get standard values
                System.Drawing.Rectangle bounds;
                int zindex;
                DesignUtils.ReadLayoutAttributes(node, out bounds, out zindex);
                string serverUrl = node.Attributes["ServerUrl"].Value;

                int.TryParse(node.Attributes["UpdateInterval"].Value, out updateInterval);
                int.TryParse(node.Attributes["MaxValidHours"].Value, out validityInterval);
                int.TryParse(node.Attributes["ServerPort"].Value, out portNumber);
                int.TryParse(node.Attributes["Volume"].Value, out soundVolume);

                // default file name of the video that should be played
                string defaultVideoFile = designHandler.SelectSingleNode(node, "DefaultVideoFileName/fileRef").InnerText;

                // Protocol and FolderPath are read inside a try with an empty catch, so a failure
                // here does not stop this node from loading.
                try
                {
                    protocol = node.Attributes["Protocol"].Value;
                    folderPath = node.Attributes["FolderPath"].Value;
                }
                catch (Exception)
                { }

                // The counter is raised before construction, so with the counter at 0 the first
                // loaded slice is named "video_slice_1".
                Limits.CURRENT_VIDEO_SLICE++;
                AllControlls.Add(new VideoRelayControl(bounds, zindex, defaultVideoFile, serverUrl, protocol, folderPath, portNumber, updateInterval, validityInterval, soundVolume, form));
            }            

            return errors;
        }

        /// <summary>
        /// Lowers the shared counter; toolStripMenuRemove_Click calls it before detaching the
        /// control.
        /// </summary>
        public void Decrement()
        { Limits.CURRENT_VIDEO_SLICE--; }

        /// <summary>
        /// Appends a VideoSlice element to the root with the layout attributes, the attribute names
        /// Resurect reads, and a DefaultVideoFileName child holding the file reference.
        /// </summary>
        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode node;
            designHandler.AppendNewNode(designHandler.Root, "VideoSlice", out node);

            DesignUtils.SaveLayoutAttributes(designHandler, node, this, Zindex);
            designHandler.AddAttributeToNode(node, "ServerUrl", ServerUrl);
            designHandler.AddAttributeToNode(node, "Protocol", Protocol);
            designHandler.AddAttributeToNode(node, "FolderPath", FolderPath);
            // Numbers are written as ToString text, which Resurect parses back with int.TryParse.
            designHandler.AddAttributeToNode(node, "ServerPort", PortNumber.ToString());
            designHandler.AddAttributeToNode(node, "UpdateInterval", UpdateIntervalMins.ToString());
            designHandler.AddAttributeToNode(node, "MaxValidHours", ValidityHours.ToString());
            designHandler.AddAttributeToNode(node, "Volume", SoundVolume.ToString());

            XmlNode defaultFileNode;
            designHandler.AppendNewNode(node, "DefaultVideoFileName", out defaultFileNode);
            XmlUtils.DesignUtils.SaveFileRef(designHandler, defaultFileNode, this.DefaultVideoFile);

            return node;
        }

        /// <summary>
        /// Checks that FolderPath is an existing directory, DefaultVideoFile an existing file and
        /// ServerUrl an address accepted by ProcUtil.IsIPValid, adding one line per failure.
        /// </summary>
        public bool Validate()
        {
            string errorText = "";

            if (!Directory.Exists(FolderPath))
            {
                errorText += "Folder Path is invalid.\n";
            }
            if (!File.Exists(DefaultVideoFile))
            {
                errorText += "Default video file is invalid.\n";
            }
            if (!LibUtils.ProcUtil.IsIPValid(ServerUrl))
            {
                errorText += "Server IPAddress is invaid.\n";
            }

            // Any failure records the collected text against this control; a clean pass clears
            // this control's entry.
            if (errorText.Length > 0)
            {
                ErrHandler.AddError(this, errorText);
            }
            else
            {
                ErrHandler.ClearError(this);
            }

            // The result comes from ErrHandler.HasErrors, not from errorText alone.
            return !ErrHandler.HasErrors;

        }

        public Control GetPropsControl()
        {
            return ControlProperties;
        }

        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            // The counter is lowered first, then the control is detached from its parent.
            this.Decrement();
            this.Parent.Controls.Remove(this);
        }
    }
}
