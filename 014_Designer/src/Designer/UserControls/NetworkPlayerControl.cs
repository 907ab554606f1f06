/*
 * Provides a designer canvas element for a network media player. It is drawn as a stretched
 * placeholder image and is loaded from and saved to the design XML. Each instance names itself
 * from the shared LibCommon.Limits.CURRENT_NETWORK_PLAYER counter: Resurect raises that counter
 * before building each player from a NetworkPlayer node, and the Remove menu lowers it through
 * Decrement. Both constructors hand the control to a BehaviourController and build the
 * NetworkPlayerProps editor last, after the settings are assigned. StreamToXml writes the same
 * attribute names Resurect reads, so a saved player reloads with the same settings, and Validate
 * reports missing or mismatched settings to the error handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using LibUtils;
using Designer.XmlUtils;

namespace Designer.UserControls
{    
    public partial class NetworkPlayerControl : PictureBox, IStreamable
    {    
        /// <summary>
        /// Created in each constructor with the control's name and the designer form. It supplies
        /// the canvas panel that Zindex checks, and z-order changes are applied through its
        /// SetIndex.
        /// </summary>
        private BehaviourController		m_behaviorController;
        
        public NetworkPlayerProps ControlProperties;	
        
        public Image DefaultBackgroundImage;
        private int m_zindex;
        public string DefaultMediaFile { get; set; }
		public string ServerUrl { get; set; }
        public string ShareName { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public int SoundVolume { get; set; }
        public string TransitionType { get; set; }
        public int PlayIntervalSecs { get; set; }
        public bool IsImagePlayer { get; set; }
        public int TransitionInterval { get; set; }
        
        PictureBox theVideo;
        private ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;
        public NetworkPlayerControl(ControlDesigner form)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // The counter is only read here, not incremented.
            string name = "network_player_" + LibCommon.Limits.CURRENT_NETWORK_PLAYER.ToString() ;
            this.Text = this.Name = name;            

            this.BackgroundImage = Properties.Resources._300Netw;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            DefaultBackgroundImage = BackgroundImage;
            this.BorderStyle = BorderStyle.FixedSingle;


            m_behaviorController = new BehaviourController(name, name, form);
            m_zindex = 0;
            // Defaults for a newly placed player are a 16-second play interval, a 400 transition
            // interval, and an image player with fade-out-in transitions. Server and credentials
            // start empty, so Validate reports them until they are filled in.
            SoundVolume = 50;
            ServerUrl = "";
            ShareName = "";
            UserName = "";
            UserPassword = "";
            PlayIntervalSecs = 16;
            IsImagePlayer = true;
            TransitionInterval = 400;
            TransitionType = "fade-out-in";

            // TheControl is assigned before AttachBehaviours runs, and ControlProperties is
            // created last so the property panel is built from the values set above.
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();
            ControlProperties = new NetworkPlayerProps(this);	
        }
        public void Conclude()
        {
            
        } 
        public int Zindex
        {
            get
            {
                return m_zindex;
            }
            set
            {
                // While the control is not on the controller's canvas panel, the new value is
                // dropped and m_zindex keeps its old value. Otherwise the value is stored and
                // passed to SetIndex.
                if (!m_behaviorController.TheCanvasPanel.Controls.Contains(this))
                {

                    return;
                }
                m_zindex = value;
                
                m_behaviorController.SetIndex(m_zindex);
                
            }
        }
        public void SetZIndex(int zindex)
        {
            this.Zindex = zindex;
        }
        /// <summary>
        /// Returns the stored field, which keeps its old value when a SetZIndex call was dropped
        /// because the control was off-canvas.
        /// </summary>
        public int GetZIndex()
        {
            return this.m_zindex;
        }     
      
        /// <summary>
        /// Rebuilds a player from saved values. zIndex goes straight into m_zindex, bypassing the
        /// Zindex setter and its canvas check.
        /// </summary>
        public NetworkPlayerControl(Rectangle bounds, int zIndex,string defaultMediaFile ,string serverUrl, string shareName,
            int playInterval, bool isImagePlayer, int transitionInterval,
            string transitionType, string userName, string userPassword,
            int soundVolume,
            ControlDesigner form)
        {
            InitializeComponent();
            
            string name = "network_player_" + LibCommon.Limits.CURRENT_NETWORK_PLAYER.ToString();
            this.Text = this.Name = name;
          
			this.BackgroundImage = Properties.Resources._300Netw;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            DefaultBackgroundImage = BackgroundImage;
            this.BorderStyle = BorderStyle.FixedSingle;
            m_behaviorController = new BehaviourController(name, name, form);
            m_zindex = zIndex;
            
            this.Bounds = bounds;	
            this.DefaultMediaFile = defaultMediaFile;
			this.ServerUrl = serverUrl;
			this.ShareName = shareName;
			this.UserName = userName;
			this.UserPassword = userPassword;
            this.SoundVolume = soundVolume;
            this.PlayIntervalSecs = playInterval;
            this.IsImagePlayer = isImagePlayer;
            this.TransitionInterval = transitionInterval;
            this.TransitionType = transitionType;

            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();
            ControlProperties = new NetworkPlayerProps(this);	            

        }
        /// <summary>
        /// Reads each NetworkPlayer node under the design root and appends a rebuilt control to
        /// AllControlls.
        /// </summary>
        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner form)
        {
            List<string> result = new List<string>();

            XmlNodeList npPlayers = designHandler.SelectNodes(designHandler.Root, "NetworkPlayer");
            int playInterval = 10;
            bool isImagePlayer = false;
            int transitionInterval = 10;
            string transitionType = "fade-out-in";

            int volume = 0;
            string userName = "";
            string userPassword = "";
            foreach (XmlNode node in npPlayers)
            {
                Rectangle bounds;
                int zindex;                
                DesignUtils.ReadLayoutAttributes(node, out bounds, out zindex);

                string serverUrl = node.Attributes["ServerUrl"].Value;
                string shareName = node.Attributes["ShareName"].Value;
                transitionType = node.Attributes["TransitionType"].Value;
                // TryParse writes 0, or false for bool.TryParse, when the text does not parse, so
                // the starting values above are replaced either way. IsImagePlayer is saved as
                // True/False, which bool.TryParse accepts regardless of case.
                int.TryParse(node.Attributes["PlayIntervalSecs"].Value, out playInterval);
                bool.TryParse(node.Attributes["IsImagePlayer"].Value, out isImagePlayer);
                int.TryParse(node.Attributes["TransitionInterval"].Value, out transitionInterval);
                int.TryParse(node.Attributes["Volume"].Value, out volume);
                string defaultMediaFile = designHandler.SelectSingleNode(node, "DefaultMediaFileName/fileRef").InnerText;
                // The attribute indexer returns null for a missing name, so .Value throws there.
                // The catch lets a node without these attributes still load.
                try
                {
                    userName = node.Attributes["UserName"].Value;
                    userPassword = node.Attributes["UserPassword"].Value;
                }
                catch (Exception e) { }

                // Incremented before construction, so the new control's name uses the raised
                // value. For example, with the counter at 0, two nodes produce network_player_1
                // and network_player_2.
                LibCommon.Limits.CURRENT_NETWORK_PLAYER++;
                AllControlls.Add(new NetworkPlayerControl(bounds, zindex, defaultMediaFile ,serverUrl, shareName,
                    playInterval, isImagePlayer, transitionInterval, transitionType,
                    userName, userPassword, volume,
                    form));

            }

            return result;



        }
        
        /// <summary>
        /// Lowers the shared name counter; the Remove menu handler calls this.
        /// </summary>
        public void Decrement()
        {
            LibCommon.Limits.CURRENT_NETWORK_PLAYER--;
        }  
        /// <summary>
        /// Appends a NetworkPlayer node to the design root holding the layout attributes, the
        /// settings as attributes, and a DefaultMediaFileName child with the file reference. These
        /// names match what Resurect reads back.
        /// </summary>
        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode nodeNetworkPlayer;
            designHandler.AppendNewNode(designHandler.Root, "NetworkPlayer", out nodeNetworkPlayer);

            DesignUtils.SaveLayoutAttributes(designHandler, nodeNetworkPlayer, this, this.Zindex);            
            designHandler.AddAttributeToNode(nodeNetworkPlayer, "ServerUrl", this.ServerUrl);
            designHandler.AddAttributeToNode(nodeNetworkPlayer, "ShareName", this.ShareName);
            designHandler.AddAttributeToNode(nodeNetworkPlayer, "UserName", this.UserName);
            designHandler.AddAttributeToNode(nodeNetworkPlayer, "UserPassword", this.UserPassword);
            designHandler.AddAttributeToNode(nodeNetworkPlayer, "PlayIntervalSecs", this.PlayIntervalSecs.ToString());
            designHandler.AddAttributeToNode(nodeNetworkPlayer, "IsImagePlayer", this.IsImagePlayer.ToString());
            designHandler.AddAttributeToNode(nodeNetworkPlayer, "TransitionInterval", this.TransitionInterval.ToString());
            designHandler.AddAttributeToNode(nodeNetworkPlayer, "TransitionType", this.TransitionType);
            designHandler.AddAttributeToNode(nodeNetworkPlayer, "Volume", this.SoundVolume.ToString());

            XmlNode defaultFileRef;
            designHandler.AppendNewNode(nodeNetworkPlayer, "DefaultMediaFileName", out defaultFileRef);
            DesignUtils.SaveFileRef(designHandler, defaultFileRef, this.DefaultMediaFile);

            return nodeNetworkPlayer;
        }
        /// <summary>
        /// Collects every problem into one newline-separated message rather than stopping at the
        /// first. File.Exists returns false for a null or empty path, so an unset default file is
        /// reported. The media-type checks rely on CommonDialogs.IsVideo and IsImage, so a file
        /// matching neither passes both.
        /// </summary>
        public bool Validate()
        {
            string strError = "";

			if (!File.Exists(this.DefaultMediaFile))
			{
                strError += "Default media file is invalid.\n";
			}
            if(this.IsImagePlayer && CommonDialogs.IsVideo(DefaultMediaFile))
            {
               strError += "Default media should be an Image File.\n";
            }
            if (!this.IsImagePlayer && CommonDialogs.IsImage(DefaultMediaFile))
            {
                strError += "Default media should be a Video File.\n";
            }

			if (String.IsNullOrEmpty(this.ServerUrl))
			{
				strError += "Server IPAddress is invaid.\n";
			}

			if (String.IsNullOrEmpty(this.UserName))
			{
				strError += "Please specify a valid User Name.\n";
			}

			if (String.IsNullOrEmpty(this.UserPassword))
			{
				strError += "Please specify a valid UserPassword.\n";
			}
			
			// A non-empty message is registered against this control, and an empty one clears its
			// earlier entry. The return value comes from the handler's HasErrors rather than from
			// strError.
			if(strError.Length > 0)
			{
				ErrHandler.AddError(this, strError);
			}
			else
			{
				ErrHandler.ClearError(this);
			}

			return !ErrHandler.HasErrors; 			
			
        }		
		public Control GetPropsControl()
		{
			return this.ControlProperties;
		}

        /// <summary>
        /// Decrement runs before removal, so the shared counter drops as the control leaves its
        /// parent.
        /// </summary>
        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            this.Decrement();
            this.Parent.Controls.Remove(this);
        }
    }
    
}
