/*
 * A PictureBox that represents an adaptive HTTP video client on the design canvas, with a list of
 * video files, a server URL, a stream type, a volume and a main cycle in minutes. Both
 * constructors take their name from the shared Limits.CURRENT_VIDEO_STREAM counter, connect a
 * BehaviourController and create the VideoStreamProps panel. Resurect rebuilds controls from
 * VideoHttpAdaptive elements. It drops file references whose files are missing and returns a
 * message for each one. StreamToXml writes the same attributes plus one fileRef child per file,
 * and Decrement lowers the counter when the control is removed.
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
    public partial class VideoStreamControl : System.Windows.Forms.PictureBox, IStreamable
    {
        private BehaviourController m_behaviorController;
        public VideoStreamProps ControlProperties;
        /// <summary>
        /// Starts empty in the default constructor; the loading constructor keeps the list object
        /// it is given.
        /// </summary>
        public List<String> FileNames { get; set; }
        public int SoundVolume { get; set; }
        public string ServerUrl { get; set; }
        public string StreamType { get; set; }
        /// <summary>
        /// Saved as MainCycleMins; it is 0 for a newly placed control.
        /// </summary>
        public int MainCycleMins;
        public Image DefaultBackgroundImage;
        private int m_zindex;

        public VideoStreamControl(ControlDesigner form)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // A counter of 2, for example, gives "video_client_2"; the counter itself is not
            // changed here.
            string name = String.Format("{0}_{1}", "video_client", Limits.CURRENT_VIDEO_STREAM);
            Text = Name = name;

            // A newly placed control shows Resources._300StreamIn, while one loaded by Resurect
            // shows Resources.VideoOn.
            BackgroundImage = Resources._300StreamIn;
            DefaultBackgroundImage = BackgroundImage;
            BackgroundImageLayout = ImageLayout.Stretch;
            BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            // Defaults are volume 50, stream type HLS, no files and a main cycle of 0; ServerUrl
            // stays null, which Validate reports.
            m_zindex = 0;
            SoundVolume = 50;
            this.FileNames = new List<string>();
            StreamType = "HLS";
            MainCycleMins = 0;

            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();

            this.ControlProperties = new VideoStreamProps(this);
        }

        public void Conclude()
        { }

        public int Zindex
        {
            // The value is ignored unless the control is already in the controller's canvas panel;
            // when it is, the controller also applies the index.
            set { if (m_behaviorController.TheCanvasPanel.Controls.Contains(this)) { m_zindex = value; m_behaviorController.SetIndex(m_zindex); } }
            get { return m_zindex; }
        }



        public void SetZIndex(int zindex)
        {
            this.Zindex = zindex;
        }

        public int GetZIndex()
        {
            return m_zindex;
        }


        /// <summary>
        /// Loading constructor; zIndex goes straight into m_zindex, bypassing the canvas check in
        /// Zindex.
        /// </summary>
        public VideoStreamControl(System.Drawing.Rectangle bounds, int zIndex, List<string> fileNames, string serverUrl, string streamType, int soundVolume, int mainCycleMins, ControlDesigner form)
        {
            InitializeComponent();

            string name = String.Format("{0}_{1}", "video_client", Limits.CURRENT_VIDEO_STREAM);
            Text = Name = name;

            BackgroundImage = Resources.VideoOn;
            BackgroundImageLayout = ImageLayout.Stretch;
            DefaultBackgroundImage = BackgroundImage;
            BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            m_zindex = zIndex;
            this.Bounds = bounds;
            FileNames = fileNames;
            ServerUrl = serverUrl;
            StreamType = streamType;
            SoundVolume = soundVolume;
            MainCycleMins = mainCycleMins;

            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();

            this.ControlProperties = new VideoStreamProps(this);
        }

        /// <summary>
        /// Builds one control per VideoHttpAdaptive element under the root and returns a warning
        /// for each referenced file that is not found.
        /// </summary>
        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner form)
        {
            List<string> errors = new List<string>();

            // resserect all xml elements
            XmlNodeList controlNodes = designHandler.SelectNodes(designHandler.Root, "VideoHttpAdaptive");
            
            // int.TryParse sets 0 for non-numeric text, so a Volume of "loud" loads as 0.
            int soundVolume = 0, mainCycleMins = 0;
            foreach (XmlNode node in controlNodes)
            {
                // A fresh list per node, so each control owns its own file names.
                List<string> fileNames = new List<string>();
                // get standard values
                System.Drawing.Rectangle bounds;
                int zindex;
                DesignUtils.ReadLayoutAttributes(node, out bounds, out zindex);
                string serverUrl = node.Attributes["ServerUrl"].Value;
                string streamType = node.Attributes["StreamType"].Value;
                int.TryParse(node.Attributes["Volume"].Value, out soundVolume);
                int.TryParse(node.Attributes["MainCycleMins"].Value, out mainCycleMins);

                //source file names, test all to see if they exists
                foreach (XmlNode sourceNode in designHandler.SelectNodes(node, "fileRef"))
                {
                    // The fileRef children sit directly under the element, as StreamToXml writes
                    // them.
                    string fileName = sourceNode.InnerText;
                    //just in case the file doesn't exist, store it in a warning list
                    if (!File.Exists(fileName))
                    {
                        // The missing name is reported and left out, so a node saved with three
                        // files where one is gone loads with two.
                        errors.Add("This filePath for video doesn't exist: " + fileName);
                        continue;
                    }

                    fileNames.Add(fileName);
                }

                // The counter is raised before construction, so with the counter at 0 the first
                // loaded control is named "video_client_1".
                Limits.CURRENT_VIDEO_STREAM++;
                AllControlls.Add(new VideoStreamControl(bounds, zindex, fileNames,serverUrl,streamType,soundVolume, mainCycleMins, form));
            }

            return errors;
        }

        public void Decrement()
        { Limits.CURRENT_VIDEO_STREAM--; }

        /// <summary>
        /// Appends a VideoHttpAdaptive element with the layout and setting attributes, then one
        /// fileRef child per entry in FileNames, in list order.
        /// </summary>
        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode node;
            designHandler.AppendNewNode(designHandler.Root, "VideoHttpAdaptive", out node);

            DesignUtils.SaveLayoutAttributes(designHandler, node, this, Zindex);
            designHandler.AddAttributeToNode(node, "ServerUrl", ServerUrl);
            designHandler.AddAttributeToNode(node, "StreamType", StreamType);
            designHandler.AddAttributeToNode(node, "Volume", SoundVolume.ToString());
            designHandler.AddAttributeToNode(node, "MainCycleMins", MainCycleMins.ToString());           

            XmlNode fileNode;
            foreach (var file in FileNames)
            {
                // AppendNewNode fills fileNode through its out parameter, and the chained CData
                // call writes the file name into that node as CDATA, which Resurect reads back
                // through InnerText.
                designHandler.AppendNewNode(node, "fileRef", out fileNode).CData(fileNode, file);
            }
            

            return node;
        }

        public bool Validate()
        {
            string errorText = "";
            
            // ServerUrl is checked only for being null or empty; its format is not checked here.
            if (string.IsNullOrEmpty(ServerUrl))
            {
                errorText += "Server IPAddress is invaid.\n";
            }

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
            // The counter is lowered before the control leaves its parent's Controls.
            this.Decrement();
            this.Parent.Controls.Remove(this);
        }
    }
}
