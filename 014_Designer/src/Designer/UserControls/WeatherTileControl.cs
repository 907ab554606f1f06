/*
 * A weather tile for the designer canvas. It is a PictureBox that holds the city, country, units,
 * colours, refresh timings and icon set of a weather display, and it saves and restores them as
 * "WeatherTail" XML elements. One constructor builds a new tile with default values. The other
 * rebuilds a tile from saved values and is called by Resurect for each stored node, while
 * StreamToXml writes the same attributes back. Both constructors attach a BehaviourController,
 * which handles canvas behaviour and z-order. The static counter Limits.CURRENT_WEATHER_TILE
 * supplies each tile's name; Resurect raises it and the Remove menu item lowers it.
 */
using System;
using Designer.XmlUtils;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using LibUtils;
using LibCommon;

namespace Designer.UserControls
{
    public class WeatherTileControl : PictureBox, IStreamable
    {
        /// <summary>
        /// Size applied by the first constructor. It overrides the 344x182 set in
        /// InitializeComponent, which is also the MinimumSize.
        /// </summary>
        public const int OneWidth = 344;
        public const int OneHeight = 190;

        #region Member variables

        /// <summary>
        /// Created in each constructor from the tile's name and the form. SetCommonAttributes needs
        /// it to exist, and the Zindex setter reads its TheCanvasPanel.
        /// </summary>
        private BehaviourController m_behaviorController;
        public Image DefaultBackground;
        public WeatherTileProps ControlProperties;
        /// <summary>
        /// Stacking order of the tile. After construction it changes only through the Zindex
        /// setter.
        /// </summary>
        int m_zindex;
        PictureBox theImage;
        /// <summary>
        /// Created in InitializeComponent. Validate records and clears this tile's errors through
        /// it.
        /// </summary>
        ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;

        #endregion

        #region Properties

        public Boolean Portret { get; set; }

        public string City { get; set; }

        public string Country { get; set; }


        public Color TailColor { get; set; }

        public Color TextColor { get; set; }


        public bool Metric { get; set; }

        public int TailAlpha { get; set; }

        public bool ShowUpdateTime { get; set; }

        public bool ShowLocation { get; set; }


        public int NumberOfDays { get; internal set; }

        public int UpdateInterval { get; internal set; }

        public int ValidityInterval { get; internal set; }

        public string IconSet { get; internal set; }

        #endregion

        /// <summary>
        /// Builds a new tile with default settings, named "weather_tile_" followed by the current
        /// counter value. The counter itself is not changed here.
        /// </summary>
        public WeatherTileControl(ControlDesigner form)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            string fullName = "weather_tile_" + Limits.CURRENT_WEATHER_TILE.ToString();
            this.Text = this.Name = fullName;
            this.Width = OneWidth;
            this.Height = OneHeight;
            // Replaces the rain image set by InitializeComponent. DefaultBackground keeps this
            // image as the tile's default.
            this.BackgroundImage = Properties.Resources.w;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.DefaultBackground = this.BackgroundImage;
            this.BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(fullName, fullName, form);
            m_zindex = 0;
            // Must follow the controller's creation, because it hands this control to the
            // controller and attaches behaviours.
            SetCommonAttributes();
            UpdateInterval = 3;
            ValidityInterval = 12;
            IconSet = "black";
            NumberOfDays = 0;
            TailColor = SystemColors.WindowText;
            TextColor = SystemColors.WindowText;
            ShowUpdateTime = false;
            ShowLocation = false;
            Portret = true;
            Metric = true;
            TailAlpha = 100;
            City = "Melbourne";
            Country = "au";

            // Created last, once every property has its value.
            this.ControlProperties = new WeatherTileProps(this);
        }

        public void Conclude()
        {
            
        }

        /// <summary>
        /// Rebuilds a saved tile, named "weather_" followed by the counter that Resurect has just
        /// raised.
        /// </summary>
        public WeatherTileControl(Rectangle bounds, int zIndex, string city, string country,
            int updateInterval, int validityInterval, bool portret, int nbOfDays,
            bool metric, Color textColor, Color tailColor, int tailAlpha, string iconSetName,
            bool showUpdateTime, bool showLocation, ControlDesigner form)
        {
            InitializeComponent();
            string fullName = "weather_" + Limits.CURRENT_WEATHER_TILE.ToString();
            this.Text = this.Name = fullName;
            this.BackgroundImage = Properties.Resources.rain;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.DefaultBackground = this.BackgroundImage;
            this.BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(fullName, fullName, form);

            SetCommonAttributes();

            // Assigns the field directly and so skips the Zindex setter's canvas check.
            m_zindex = zIndex;
            // The saved layout bounds replace the size set by InitializeComponent.
            this.Bounds = bounds;
            City = city;
            Country = country;
            UpdateInterval = updateInterval;
            ValidityInterval = validityInterval;
            NumberOfDays = nbOfDays;
            IconSet = iconSetName;
            TailColor = tailColor;
            TextColor = textColor;
            ShowUpdateTime = showUpdateTime;
            ShowLocation = showLocation;
            Portret = portret;
            Metric = metric;
            TailAlpha = tailAlpha;
            ControlProperties = new WeatherTileProps(this);
        }

        /// <summary>
        /// Links the controller to this control before attaching its behaviours, so the behaviours
        /// act on this tile.
        /// </summary>
        void SetCommonAttributes()
        {
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();
        }

        public int Zindex
        {
            get { return m_zindex; }
            // If the tile is not in the controller's canvas panel, the value is dropped and the
            // stored z-index stays as it was.
            set
            {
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
            Zindex = zindex;
        }

        public int GetZIndex()
        {
            return m_zindex;
        }

        /// <summary>
        /// Finds every WeatherTail node under the root and adds one rebuilt tile per node to
        /// AllControlls. The returned list gets no entries in this method.
        /// </summary>
        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner form)
        {
            List<string> ErrorMessages = new List<string>();
            XmlNodeList nodeList = designHandler.SelectNodes(designHandler.Root, "WeatherTail");

            int zIndex;
            Rectangle layoutBounds;
            // These locals outlive the loop. TryParse sets its output to 0 or false when parsing
            // fails, so a non-numeric UpdateInterval becomes 0, not 3.
            int updateInterval = 3;
            int validityInterval = 12;
            int nbOfDays = 0;
            bool portret = false;
            bool metric = true;
            bool ShowUpdateTime = false;
            bool ShowLocation = false;
            int tailAlpha = 100;

            foreach (XmlNode node in nodeList)
            {
                DesignUtils.ReadLayoutAttributes(node, out layoutBounds, out zIndex);

                // An absent attribute makes the indexer return null, so reading .Value throws and
                // stops the whole load.
                int.TryParse(node.Attributes["UpdateInterval"].Value, out updateInterval);
                int.TryParse(node.Attributes["ValidityInterval"].Value, out validityInterval);

                string city = node.Attributes["City"].Value;
                string country = node.Attributes["Country"].Value;
                string iconSet = node.Attributes["IconSetName"].Value;

                // Parsed with ColorFromString, the counterpart of the StringFromColor call used
                // when saving.
                Color textColor = DesignUtils.ColorFromString(node.Attributes["TextColor"].Value);
                Color tailColor = DesignUtils.ColorFromString(node.Attributes["TailColor"].Value);

                bool.TryParse(node.Attributes["Metric"].Value, out metric);
                bool.TryParse(node.Attributes["ShowUpdateTime"].Value, out ShowUpdateTime);
                bool.TryParse(node.Attributes["ShowLocation"].Value, out ShowLocation);

                bool.TryParse(node.Attributes["Portret"].Value, out portret);
                int.TryParse(node.Attributes["NumberOfDays"].Value, out nbOfDays);

                int.TryParse(node.Attributes["TailAlpha"].Value, out tailAlpha);


                // Raised before construction, so the new tile's name uses the new value; for
                // example, a counter of 2 becomes 3 and the tile is named "weather_3".
                Limits.CURRENT_WEATHER_TILE++;

                AllControlls.Add(new WeatherTileControl(layoutBounds, zIndex,
                    city, country, updateInterval, validityInterval, portret,
                                                nbOfDays, metric, textColor, tailColor, tailAlpha,
                                                iconSet, ShowUpdateTime, ShowLocation, form));
            }

            return ErrorMessages;
        }

        /// <summary>
        /// Lowers the shared counter. The Remove menu item calls it just before taking the tile off
        /// its parent.
        /// </summary>
        public void Decrement()
        {
            Limits.CURRENT_WEATHER_TILE--;
        }

        /// <summary>
        /// Appends a WeatherTail node under the root, then writes layout and z-index, then each
        /// setting. Attribute names must match those read by Resurect.
        /// </summary>
        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode node;

            designHandler.AppendNewNode(designHandler.Root, "WeatherTail", out node);

            DesignUtils.SaveLayoutAttributes(designHandler, node, this, Zindex);

            designHandler.AddAttributeToNode(node, "City", City.ToString())
                .AddAttributeToNode(node, "Country", Country.ToString())
                .AddAttributeToNode(node, "UpdateInterval", UpdateInterval.ToString())
				.AddAttributeToNode(node, "ValidityInterval", ValidityInterval.ToString())
				.AddAttributeToNode(node, "Portret", Portret.ToString())
                .AddAttributeToNode(node, "IconSetName", IconSet)
                .AddAttributeToNode(node, "Metric", Metric.ToString())
                .AddAttributeToNode(node, "ShowUpdateTime", ShowUpdateTime.ToString())
                .AddAttributeToNode(node, "ShowLocation", ShowLocation.ToString())
                .AddAttributeToNode(node, "TextColor", DesignUtils.StringFromColor(TextColor))
                .AddAttributeToNode(node, "TailColor", DesignUtils.StringFromColor(TailColor))
                .AddAttributeToNode(node, "TailAlpha", TailAlpha.ToString())
                .AddAttributeToNode(node, "NumberOfDays", NumberOfDays.ToString())
				.AddAttributeToNode(node, "weatherServerBaseApi", Properties.Settings.Default.WeatherServerBaseApi);

            return node;
        }


        /// <summary>
        /// Builds one message string from empty city or country checks. It sets the handler's error
        /// when the string is non-empty and clears it otherwise. The result is taken from the
        /// handler's HasErrors, not from the local string.
        /// </summary>
        public bool Validate()
        {
            string errors = "";

            if (string.IsNullOrEmpty(City))
            {
                errors += "Please specify a valid City Name.\n";
            }
            if (string.IsNullOrEmpty(Country))
            {
                errors += "Please specify a valid Country Name.\n";
            }

            if (errors.Length > 0)
            {
                ErrHandler.AddError(this, errors);
            }
            else
            {
                ErrHandler.ClearError(this);
            }

            return !ErrHandler.HasErrors;
        }

        public Control GetPropsControl()
        {
            return ControlProperties;
        }

        /// <summary>
        /// Lowers the counter first, then detaches the tile from whichever container holds it.
        /// </summary>
        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            Decrement();
            this.Parent.Controls.Remove(this);
        }

        /// <summary>
        /// Creates the error handler and a context menu with Remove and a hidden Clone item, and
        /// sets the rain background. Both constructors call it before they set their own values.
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
            this.theImage.BackgroundImage = global::Designer.Properties.Resources.resize;
            this.theImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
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
            // WeatherTileControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::Designer.Properties.Resources.rain;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ContextMenuStrip = this.contextMenu;
            this.MinimumSize = new System.Drawing.Size(344, 182);
            this.Size = new System.Drawing.Size(344, 182);
            ((System.ComponentModel.ISupportInitialize)(this.theImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

    }

}
