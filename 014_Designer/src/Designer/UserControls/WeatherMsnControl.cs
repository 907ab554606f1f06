/*
 * A weather widget that is placed on the designer canvas and saved as a "WeatherMsn" XML node,
 * then rebuilt from such nodes. It holds location, locale, degree type, update and validity
 * intervals, text color and an optional background image. Both constructors run
 * InitializeComponent, take their name from the static counter Limits.CURRENT_WEATHER_MSN and
 * attach a BehaviourController bound to the designer form. Resurect increments that counter before
 * building each control, and the Remove menu decrements it. StreamToXml and Resurect must agree on
 * attribute names and on the "BackgroundFileName/fileRef" child.
 */
using Designer.Properties;
using Designer.Text;
using Designer.XmlUtils;
using LibCommon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using LibUtils;

namespace Designer.UserControls
{
    public class WeatherMsnControl : PictureBox, IStreamable
    {
        /// <summary>
        /// Built in both constructors from the control name and the form, then wired to this
        /// control by SetCommonAttributes. The Zindex setter reads its TheCanvasPanel.
        /// </summary>
        private BehaviourController m_behaviorController;

        /// <summary>
        /// The default background image of this control
        /// </summary>
        public Image DefaultBackground;

        public string LocationCode { get; set; }
        public string LocationString { get; set; }
        public System.Drawing.Color TextColor { get; set; }
        public string DegreeType { get; set; }
        public string TwoLettersLocale { get; set; }
        public int UpdateInterval { get; internal set; }
        public int ValidityInterval { get; internal set; }
        public bool UseBackground { get; set; }
        public WeatherMsnProps ControlProperties;

        private string m_backgroundFileName;

        private PictureBox theImage;
        private ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private IContainer components;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;

        public string BackgroundFileName
        {
            get
            {
                return m_backgroundFileName;
            }
            set
            {
                // The path is stored before the image loads, so if Image.FromFile throws on a
                // missing or unreadable file, the name has already changed. The second constructor
                // checks File.Exists before using this setter.
                this.m_backgroundFileName = value;
                this.BackgroundImage = Image.FromFile(value);
            }
        }

        public void Conclude()
        {

        }

        /// <summary>
        /// These equal the 230x348 size from InitializeComponent and are used as the minimum size,
        /// so the widget can grow but not shrink below it.
        /// </summary>
        public int OneWidth = 230;
        public int OneHeight = 348;
        /// <summary>
        /// Only assigned here. StreamToXml works out the saved scale from Size and InitialSize
        /// instead of reading this field.
        /// </summary>
        public SizeF CurrentScale = new SizeF(1, 1);
        //the "unscaled" height/width of the control, as it was when first added
        public Size InitialSize { get; set; } = new Size(230, 348);
        private int m_zindex;

        public WeatherMsnControl(ControlDesigner form)
        {
            InitializeComponent();
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);


            string theName =  "weather_" + Limits.CURRENT_WEATHER_MSN.ToString();
            Text = Name = theName;
            Width = OneWidth;
            Height = OneHeight;
            this.MinimumSize = new Size(OneWidth, OneHeight);
            BackgroundImageLayout = ImageLayout.Stretch;
            // Captures whatever BackgroundImage InitializeComponent left, before any user
            // background is assigned.
            DefaultBackground = this.BackgroundImage;
            BorderStyle = BorderStyle.FixedSingle;
            // This must come before SetCommonAttributes, which dereferences m_behaviorController.
            m_behaviorController = new BehaviourController(theName, theName, form);

            m_zindex = 0;
            SetCommonAttributes();
            UpdateInterval = 3;
            ValidityInterval = 12;
            LocationCode = "wc:FRXX0076";
            LocationString = "Paris";
            TwoLettersLocale = "en";
            DegreeType = "C";
            TextColor = SystemColors.WindowText;
            ControlProperties = new WeatherMsnProps(this);

        }

        /// <summary>
        /// Used when restoring from XML. Unlike the default constructor, it takes its size from the
        /// saved bounds and does not set the double-buffer style.
        /// </summary>
        public WeatherMsnControl(Rectangle bounds, int zIndex, string locationString, string locationCode, string culture, string degreeType
            , int updateInterval, int validityInterval, Color textColor, bool useBackground, string bacgroundFileName, SizeF currentScale,    ControlDesigner form)
        {
            InitializeComponent();
            string ctrId1Zero;
            ctrId1Zero = "weather_" + Limits.CURRENT_WEATHER_MSN.ToString();

            Text = Name = ctrId1Zero;
            BackgroundImageLayout = ImageLayout.Stretch;
            BorderStyle = BorderStyle.FixedSingle;
            this.MinimumSize = new Size(OneWidth, OneHeight);

            m_behaviorController = new BehaviourController(ctrId1Zero, ctrId1Zero, form);
            SetCommonAttributes();
            UseBackground = useBackground;
            // The image is loaded only when the flag is set and the file exists. Otherwise
            // BackgroundFileName stays unset, while UseBackground may still be true.
            if (UseBackground && File.Exists(bacgroundFileName))
                BackgroundFileName = bacgroundFileName;

            // This writes the field directly and bypasses the Zindex setter, so SetIndex is not
            // called at this point.
            m_zindex = zIndex;
            Bounds = bounds;
            UpdateInterval = updateInterval;
            ValidityInterval = validityInterval;
            TextColor = textColor;
            LocationCode = locationCode;
            LocationString = locationString;
            TwoLettersLocale = culture;
            DegreeType = degreeType;
            CurrentScale = currentScale;
            ControlProperties = new WeatherMsnProps(this);

        }

        private void SetCommonAttributes()
        {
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
                // A value set before the control is on the canvas panel is silently dropped, and
                // m_zindex keeps its old value.
                if(!m_behaviorController.TheCanvasPanel.Controls.Contains(this))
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
        /// Builds one control for each WeatherMsn node under the root and appends it to
        /// AllControlls. The returned list is never filled here, so it is always empty.
        /// </summary>
        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner form)
        {
            List<string> resources = new List<string>();

            XmlNodeList xmlWeatherMsns = designHandler.SelectNodes(designHandler.Root, "WeatherMsn");

            int index;
            Rectangle bounds;
            // Int32, float and bool TryParse set their out value to 0 or false when parsing fails.
            // So these starting values do not survive a bad attribute. A malformed UpdateInterval
            // becomes 0, not 3.
            int update = 3;
            int valid = 12;
            float sw = 1.0f;
            float sh = 1.0f;
            bool useBack = false;
            string file = "";
            foreach (XmlNode xml in xmlWeatherMsns)
            {
                DesignUtils.ReadLayoutAttributes(xml, out bounds, out index);

                Int32.TryParse(xml.Attributes["UpdateInterval"].Value, out update);
                Int32.TryParse(xml.Attributes["ValidityInterval"].Value, out valid);
                float.TryParse(xml.Attributes["ScaleWidth"].Value, out sw);
                float.TryParse(xml.Attributes["ScaleHeight"].Value, out sh);

                // Every attribute read here must be present, because a missing one makes the
                // indexer return null and .Value then throws.
                var code = xml.Attributes["LocationCode"].Value;
                var loc = xml.Attributes["LocationString"].Value;
                var c = xml.Attributes["Culture"].Value;
                var deg = xml.Attributes["DegreeType"].Value;
                var txtcolr = DesignUtils.ColorFromString(xml.Attributes["TextColor"].Value);
                bool.TryParse(xml.Attributes["UseBackground"].Value, out useBack);
                // When useBack is false, file keeps the previous node's path. This does no harm,
                // because the constructor ignores it unless UseBackground is true.
                if (useBack)
                {
                    file = designHandler.SelectSingleNode(xml, "BackgroundFileName/fileRef").InnerText;
                }

                // The counter rises before construction, so the new control's name uses the new
                // value. For example, 0 becomes 1 and the name is "weather_1".
                LibCommon.Limits.CURRENT_WEATHER_MSN++;
                AllControlls.Add(new WeatherMsnControl(bounds, index, loc, code, c, deg, update, valid, txtcolr, useBack, file, new SizeF(sw, sh), form));
            }
            return resources;
        }

        public void Decrement()
        {
            Limits.CURRENT_WEATHER_MSN--;

        }
        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            // The scale is the current size divided by the unscaled size. For example, 460x348
            // over 230x348 saves ScaleWidth 2 and ScaleHeight 1.
            float w = (float)this.Size.Width / InitialSize.Width;
            float h = (float)this.Size.Height / InitialSize.Height;
            SizeF scale = new SizeF(w, h);
            XmlNode msnXmlNode;
            XmlNode root = designHandler.Root;
            designHandler.AppendNewNode(root, "WeatherMsn", out msnXmlNode);
            DesignUtils.SaveLayoutAttributes(designHandler, msnXmlNode, this, Zindex);
            designHandler.AddAttributeToNode(msnXmlNode, "LocationCode", LocationCode)
                .AddAttributeToNode(msnXmlNode, "LocationString", LocationString)
                .AddAttributeToNode(msnXmlNode, "Culture", TwoLettersLocale)
                .AddAttributeToNode(msnXmlNode, "DegreeType", DegreeType)
                .AddAttributeToNode(msnXmlNode, "ValidityInterval", ValidityInterval.ToString())
                .AddAttributeToNode(msnXmlNode, "UpdateInterval", UpdateInterval.ToString())
                .AddAttributeToNode(msnXmlNode, "ScaleWidth", scale.Width.ToString())
                .AddAttributeToNode(msnXmlNode, "ScaleHeight", scale.Height.ToString())
                .AddAttributeToNode(msnXmlNode, "UseBackground", UseBackground.ToString())
                .AddAttributeToNode(msnXmlNode, "TextColor", DesignUtils.StringFromColor(TextColor)).
                AddAttributeToNode(msnXmlNode, "weatherServerBaseApi", Designer.Properties.Settings.Default.WeatherServerBaseApi);
            // The path goes into a child node through SaveFileRef, and Resurect reads it back
            // through "BackgroundFileName/fileRef".
            if (UseBackground)
            {
                XmlNode xn;
                designHandler.AppendNewNode(msnXmlNode, "BackgroundFileName", out xn);
                DesignUtils.SaveFileRef(designHandler, xn, BackgroundFileName);
            }
            return msnXmlNode;
        }

        public bool Validate()
        {
            string errors = "";
            // Only LocationCode is checked, and an empty string fails just as null does.
            if (string.IsNullOrEmpty(LocationCode))
            {
                errors += "Please specify a valid Location.\n";
            }
            if (errors.Length > 0)
            {
                ErrHandler.AddError(this, errors);
            }
            else
            {
                ErrHandler.ClearError(this);
            }
            // The result comes from the handler's HasErrors, not from the local errors string.
            return !ErrHandler.HasErrors;
        }

        public Control GetPropsControl()
        {
            return ControlProperties;
        }

        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            // The counter is decremented before the control leaves its parent, so the next control
            // created can reuse the suffix.
            Decrement();
            Parent.Controls.Remove(this);
        }

        /// <summary>
        /// Builds the designer-style child parts and the context menu. Clone is hidden, so only
        /// Remove appears. The size is fixed at 230x348 with AutoSize, and Zoom layout is set here,
        /// which both constructors later replace with Stretch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.theImage = new PictureBox();
            this.ErrHandler = new ErrrHandler();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.toolStripMenuRemove = new ToolStripMenuItem();
            this.cloneToolStripMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)this.theImage).BeginInit();
            ((ISupportInitialize)this.ErrHandler).BeginInit();
            this.contextMenu.SuspendLayout();
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            //
            // theImage
            //
            this.theImage.BackgroundImage = Designer.Properties.Resources.resize;
            this.theImage.BackgroundImageLayout = ImageLayout.Stretch;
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
            this.toolStripMenuRemove.Image = Designer.Properties.Resources.deleteRed;
            this.toolStripMenuRemove.Name = "toolStripMenuRemove";
            this.toolStripMenuRemove.Size = new Size(117, 22);
            this.toolStripMenuRemove.Text = "Remove";
            this.toolStripMenuRemove.Click += new EventHandler(this.toolStripMenuRemove_Click);
            //
            // cloneToolStripMenuItem
            //
            this.cloneToolStripMenuItem.Image = Designer.Properties.Resources.clone24;
            this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            this.cloneToolStripMenuItem.Size = new Size(117, 22);
            this.cloneToolStripMenuItem.Text = "Clone";
            this.cloneToolStripMenuItem.Visible = false;
            //
            // WeatherMsnControl
            //
            this.BackColor = SystemColors.Window;
            this.BackgroundImageLayout = ImageLayout.Zoom;
            this.ContextMenuStrip = this.contextMenu;
            this.MinimumSize = new Size(230, 348);
            this.Size = new Size(230, 348);
            this.SizeMode = PictureBoxSizeMode.AutoSize;
            ((ISupportInitialize)this.theImage).EndInit();
            ((ISupportInitialize)this.ErrHandler).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }
    }
}
