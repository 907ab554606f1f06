/*
 * Provides a designer-canvas box that stands for a weather display. It holds the box's location,
 * units, colours, icon set, template and refresh settings, and carries them to and from the design
 * XML. The first constructor builds a new box with defaults; on load, Resurect reads each
 * WeatherBox node and passes its values to the second constructor. Both constructors hand the
 * control to a BehaviourController, which takes over z-order once the box sits on the canvas
 * panel. StreamToXml writes the same attribute names Resurect reads, and the shared
 * Limits.CURRENT_WEATHER_BOX counter names boxes, rising on load and falling on removal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using LibUtils;
using LibCommon;
using Designer.XmlUtils;

namespace Designer.UserControls
{
    public class WeatherBoxControl : PictureBox, IStreamable
    {
        /// <summary>
        /// Receives this control as TheControl and supplies the canvas panel and index setting that
        /// the Zindex setter relies on.
        /// </summary>
        private BehaviourController m_behaviorController;
        public Image DefaultBackground;
        public WeatherBoxProps ControlProperties;
        /// <summary>
        /// Built from the size at construction time; after each mouse release MouseUp passes the
        /// current size through it and applies whatever size it returns.
        /// </summary>
        RatioSizeHandler ratioSizeHandler;
        public string City { get; set; }
        public string Country { get; set; }
        public Color TextColor { get; set; }
        public Color TailColor { get; set; }
        public int TailAlpha { get; set; }
        public bool Metric { get; set; }
        public bool ShowUpdateTime { get; set; }
        public bool ShowLocation { get; set; }
        /// <summary>
        /// These three have internal setters, so only code in the same assembly can change them
        /// after construction.
        /// </summary>
        public int UpdateInterval { get; internal set; }
        public int ValidityInterval { get; internal set; }
        public string IconSet { get; internal set; }
        public string Template { get; set; }

        /// <summary>
        /// Holds the last z-index accepted; the Zindex setter changes it only once the control is
        /// inside the canvas panel.
        /// </summary>
        private int m_zindex;

        //subcontrols
        private PictureBox theImage;
        private ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private IContainer components;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;

        //variables and props ends
        

        public void Conclude()
        {
        }

        //constructor
        //1.called by user
        public WeatherBoxControl(ControlDesigner form)
        {
            // Must run first: it creates ErrHandler and the context menu and sets the size to
            // 160x140, which the next line replaces with 200x106.
            InitializeComponent();
            this.Size = new Size(200, 106);
            // The ratio handler starts from the 200x106 set just above, not from the designer
            // size.
            ratioSizeHandler = new RatioSizeHandler(this.Size);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            //commonly assigned values 
            var name = "weather_box_" + Limits.CURRENT_WEATHER_BOX.ToString();
            // Text and Name both take the counter-based name, e.g. counter 4 gives
            // "weather_box_4"; this constructor reads the counter but does not change it.
            Text = Name = name;
            
            this.BackgroundImageLayout = ImageLayout.Stretch;
            DefaultBackground = this.BackgroundImage;
            this.BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            m_zindex = 0;
            
            //end of commonly assigned values

            SetCommonAttributes();

            //default values
            this.UpdateInterval = 3;
            this.IconSet = "black";
            this.Template= "Small one day";
            this.TailColor = SystemColors.WindowText;
            this.TextColor= SystemColors.WindowText;
            this.TailAlpha = 100;
            this.ShowUpdateTime = false;
            this.ShowLocation = false;
            this.ValidityInterval = 12;
            this.Metric = true;
            this.City = "Melbourne";
            this.Country = "au";

            // Created last so the props control is built after every default above is in place.
            this.ControlProperties = new WeatherBoxProps(this);
        }

        //2.resurrection
        public WeatherBoxControl(System.Drawing.Rectangle bounds, 
            int zIndex,
            string city,
            string country,
            int updateInterval, 
            int validityInterval, 
            bool metric,
            Color textColor,
            Color tailColor,
            int tailAlpha,
            string iconSetName,
            string template,
            bool showUpdateTime,
            bool showLocation,
            ControlDesigner form)
        {
            InitializeComponent();
            // Here the handler starts from the 160x140 set by InitializeComponent, because Bounds
            // is assigned only further down.
            ratioSizeHandler = new RatioSizeHandler(this.Size);
            //commonly assigned values 
            var name = "weather_" + Limits.CURRENT_WEATHER_BOX.ToString();
            // The counter was already incremented by Resurect, e.g. 2 becomes 3 before this runs
            // and the name is "weather_3".
            Text = Name = name;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            SetCommonAttributes();

            this.Template = template;
            // Written to the field directly rather than through Zindex, because the control is not
            // on the canvas panel yet and the setter would drop the value.
            m_zindex = zIndex;
            this.Bounds = bounds;
            //end of commonly assigned values

            //user specified values
            this.City = city;
            this.Country = country;
            this.UpdateInterval = updateInterval;
            this.ValidityInterval = validityInterval;
            this.IconSet = iconSetName;
            this.TextColor = textColor;
            this.TailColor = tailColor;
            this.TailAlpha = tailAlpha;
            this.ShowUpdateTime = showUpdateTime;
            this.ShowLocation = showLocation;
            this.Metric = metric;

            //weather props handles itself from now on
            this.ControlProperties = new WeatherBoxProps(this);
        }

        private void SetCommonAttributes()
        {
            // TheControl must be set before AttachBehaviours so the behaviours attach to this box.
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();
        }

        public int Zindex
        {
            get
            {
                return m_zindex;
            }
            set
            {
                //actually setting an index, can come only after being added to panel
                if (!m_behaviorController.TheCanvasPanel.Controls.Contains(this))
                    return;

                // Reaching here means the control is on the panel; the value is stored and then
                // applied through the controller.
                m_zindex = value;
                m_behaviorController.SetIndex(m_zindex);
            }
        }

        public void SetZIndex(int zindex)
        {
            this.Zindex = zindex;
        }

        public int GetZIndex()
        {
            return m_zindex;
        }

        //used when first loading app design
        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner form)
        {
            // Nothing is ever added, so the returned sequence is empty; a malformed node throws
            // instead of reporting here.
            List<string> errorList = new List<string>();

            var listTC = designHandler.SelectNodes(designHandler.Root, "WeatherBox");

            int zIn;
            Rectangle bound;
            // These starting values are not fallbacks: TryParse always assigns its out argument,
            // writing 0 or false on unparsable text, e.g. UpdateInterval="abc" loads as 0.
            int updateIntv = 3;
            int validIntv = 12;

            bool metric = true;
            bool showUpdateTime = false;
            bool showLocation = false;
            int alpha = 100;

            //must be assigned
            Color textColor;
            Color tailColor;
            string cityName;
            string countryName;

            // Every WeatherBox node must carry all the attributes read below; for a missing one
            // Attributes[...] returns null, .Value throws and the whole load stops.
            foreach (XmlNode node in listTC)
            {
                //read properties
                DesignUtils.ReadLayoutAttributes(node, out bound, out zIn);

                int.TryParse(node.Attributes["UpdateInterval"].Value, out updateIntv);
                int.TryParse(node.Attributes["ValidityInterval"].Value, out validIntv);

                cityName = node.Attributes["City"].Value;
                countryName = node.Attributes["Country"].Value;

                string iconSet = node.Attributes["IconSetName"].Value;
                string template = node.Attributes["TemplateName"].Value;

                textColor = DesignUtils.ColorFromString(node.Attributes["TextColor"].Value);
                tailColor = DesignUtils.ColorFromString(node.Attributes["TailColor"].Value);

                bool.TryParse(node.Attributes["Metric"].Value, out metric);
                bool.TryParse(node.Attributes["ShowUpdateTime"].Value, out showUpdateTime);
                bool.TryParse(node.Attributes["ShowLocation"].Value, out showLocation);
                int.TryParse(node.Attributes["TailAlpha"].Value, out alpha);

                //create the control
                Limits.CURRENT_WEATHER_BOX++;
                // The counter is raised before construction so the new control's name uses the
                // updated count.
                AllControlls.Add(new WeatherBoxControl(bound, zIn, cityName, countryName, updateIntv, validIntv, 
                    metric, textColor, tailColor, alpha, iconSet, template,showUpdateTime, showLocation, form));
            }
            return errorList;
        }

        public void Decrement()
        {
            Limits.CURRENT_WEATHER_BOX--;
        }


        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode thisnode;
            // Appends a fresh WeatherBox element under the root and hands it back through the out
            // argument.
            designHandler.AppendNewNode(designHandler.Root, "WeatherBox", out thisnode);

            DesignUtils.SaveLayoutAttributes(designHandler, thisnode, this, this.Zindex);

            // Attribute names must match those read in Resurect; weatherServerBaseApi comes from
            // application settings, not from this control, and Resurect does not read it back.
            designHandler.AddAttributeToNode(thisnode, "City", this.City.ToString())
                .AddAttributeToNode(thisnode, "Country", this.Country.ToString())
                .AddAttributeToNode(thisnode, "UpdateInterval", this.UpdateInterval.ToString())
                .AddAttributeToNode(thisnode, "ValidityInterval", this.ValidityInterval.ToString())
                .AddAttributeToNode(thisnode, "IconSetName", this.IconSet)
                .AddAttributeToNode(thisnode, "TemplateName", this.Template)
                .AddAttributeToNode(thisnode, "Metric", this.Metric.ToString())
                .AddAttributeToNode(thisnode, "ShowUpdateTime", this.ShowUpdateTime.ToString())
                .AddAttributeToNode(thisnode, "ShowLocation", this.ShowLocation.ToString())
                .AddAttributeToNode(thisnode, "TextColor", DesignUtils.StringFromColor(this.TextColor))
                .AddAttributeToNode(thisnode, "TailColor", DesignUtils.StringFromColor(this.TailColor))
                .AddAttributeToNode(thisnode, "TailAlpha", this.TailAlpha.ToString())
                .AddAttributeToNode(thisnode, "weatherServerBaseApi", Properties.Settings.Default.WeatherServerBaseApi);

            return thisnode;
        }

        public bool Validate()
        {
            string errString = "";
            // A null or empty City fails; whitespace alone passes.
            if (string.IsNullOrEmpty(City))
                errString += "Please specify a valid City Name.\n";

            if (string.IsNullOrEmpty(Country))
                errString += "Please specify a valid Country Name.\n";

            // Both messages collect into one string, so a box missing city and country reports
            // both lines in a single error.
            if (errString.Length > 0)
                ErrHandler.AddError(this, errString);
            else
                ErrHandler.ClearError(this);

            // The result comes from ErrHandler.HasErrors rather than from errString.
            return !ErrHandler.HasErrors;
        }

        public Control GetPropsControl()
        {
            return ControlProperties;
        }
        
        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
           // Decrementing before removal keeps the counter equal to the number of boxes still
           // present.
           this.Decrement();
           this.Parent.Controls.Remove(this);
        }

        #region Designer generated code

        //For Design Use only.Do Not Change
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void ResetSize(Size newSize)
        {
            // MinimumSize and the ratio handler's base are set to the same size, so later mouse-up
            // resizes start from it.
            this.MinimumSize = newSize;
            this.ratioSizeHandler.ResetSize(newSize);
        }
        private void WeatherBoxControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs on every mouse release, so a drag-resize ends with the size the ratio handler
            // computes.
            this.Size = ratioSizeHandler.HandleSizeChanged(this.Size);
        }
        
        /// <summary>
        /// The Clone item is built but hidden; only Remove is wired to a click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.theImage = new PictureBox();
            this.ErrHandler = new ErrrHandler();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.toolStripMenuRemove = new ToolStripMenuItem();
            this.cloneToolStripMenuItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.theImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // theImage
            // 
            this.theImage.BackgroundImage = global::Designer.Properties.Resources.resize;
            this.theImage.BackgroundImageLayout = ImageLayout.Zoom;
            this.theImage.Name = "theImage";
            this.theImage.Size = new Size(160, 140);
            this.theImage.TabIndex = 0;
            this.theImage.TabStop = false;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuRemove,
            this.cloneToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new Size(118, 48);
            // 
            // toolStripMenuRemove
            // 
            this.toolStripMenuRemove.Image = global::Designer.Properties.Resources._20_Uninstallj;
            this.toolStripMenuRemove.Name = "toolStripMenuRemove";
            this.toolStripMenuRemove.Size = new Size(117, 22);
            this.toolStripMenuRemove.Text = "Remove";
            this.toolStripMenuRemove.Click += new System.EventHandler(this.toolStripMenuRemove_Click);
            // 
            // cloneToolStripMenuItem
            // 
            this.cloneToolStripMenuItem.Image = global::Designer.Properties.Resources.clone24;
            this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            this.cloneToolStripMenuItem.Size = new Size(117, 22);
            this.cloneToolStripMenuItem.Text = "Clone";
            this.cloneToolStripMenuItem.Visible = false;
            // 
            // WeatherBoxControl
            // 
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.Zoom;
            this.ContextMenuStrip = this.contextMenu;
            this.Size = new Size(160, 140);
            this.MouseUp += new MouseEventHandler(this.WeatherBoxControl_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.theImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
