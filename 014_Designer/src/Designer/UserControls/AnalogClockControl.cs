/*
 * Draws an analog clock as a designer control. A stretched face image forms the background, and
 * OnPaint draws the hour and minute hands over it from the current time shifted by Offset minutes,
 * with a timer repainting every second. The public constructor builds a new clock on the built-in
 * face, while Resurect reads every "analogueClock" element and calls the private constructor,
 * which loads the face from FaceFilename; StreamToXml writes the same attributes back. Both
 * constructors run InitializeComponent first and create the behaviour controller before
 * SetCommonAttributes. The shared counter Limits.CURRENT_ANALOG_CLOCK feeds control names;
 * Resurect and Clone raise it and Remove lowers it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using LibCommon;
using LibUtils;

namespace Designer.UserControls
{
    public class AnalogClockControl : PictureBox, IStreamable
    {
        #region Member variables

        /// <summary>
        /// Attaches the designer behaviours and handles z-order; the Zindex setter dereferences it,
        /// so it must exist before Zindex is assigned.
        /// </summary>
        private BehaviourController m_behaviorController;

        /// <summary>
        /// Holds the built-in face set by the public constructor; the private constructor leaves it
        /// unset.
        /// </summary>
        public Image DefaultBackground;
        public AnalogClockProps ControlProperties;

        DateTime dateTime;

        /// <summary>
        /// Both pens are reused on every paint; OnPaint overwrites their color and width from the
        /// hand properties each time, so changes to those properties show at the next repaint.
        /// </summary>
        public readonly Pen hrPen = new Pen(Brushes.Black) { EndCap = LineCap.Round };
        public readonly Pen minPen = new Pen(Brushes.Black) { EndCap = LineCap.Round };

        /// <summary>
        /// Approximates pi/180; the three angle constants below are multiples of it, in radians.
        /// </summary>
        public const float DEG_TO_RAD = 0.0175f;
        /// <summary>
        /// 30 degrees × DEG_TO_RAD, the hour hand's turn per hour.
        /// </summary>
        public const float HR_ANGLE = 0.525f;
        /// <summary>
        /// 0.5 degree × DEG_TO_RAD, the extra hour-hand turn per minute, so the hand creeps between
        /// hour marks.
        /// </summary>
        public const float HR_MIN_ANGLE = 0.00875f;
        /// <summary>
        /// 6 degrees × DEG_TO_RAD, the minute hand's turn per minute.
        /// </summary>
        public const float MIN_ANGLE = 0.105000004f;

        private PictureBox theImage;
        private Timer clockTimer;
        private IContainer components;
        private ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;

        #endregion

        #region Public properties

        private bool EnforceRatio { get; set; }

        public string FaceFilename { get; set; }

        public Image FaceImage { get; set; }

        public Color MinHandColor { get; set; }

        /// <summary>
        /// Percent of the face radius, not pixels, as is HrHandLength; OnPaint scales both by the
        /// control's current size.
        /// </summary>
        public int MinHandLength { get; set; }

        public int MinHandWidth { get; set; }

        public Color HrHandColor { get; set; }

        public int HrHandLength { get; set; }

        public int HrHandWidth { get; set; }
        /// <summary>
        /// Minutes added to local time before drawing; a negative value shows an earlier time.
        /// </summary>
        public int Offset { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must come first because it creates clockTimer and the context menu
        /// used below.
        /// </summary>
        public AnalogClockControl(ControlDesigner form)
        {
            InitializeComponent();

            // Double buffering keeps the once-a-second Refresh from flickering.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);


            string name = "analog_" + Limits.CURRENT_ANALOG_CLOCK;
            Text = Name = name;

            BackgroundImage = Designer.Properties.Resources.clockWhite;
            BackgroundImageLayout = ImageLayout.Stretch;

            DefaultBackground = BackgroundImage;
            BorderStyle = BorderStyle.FixedSingle;

            // Must be created before SetCommonAttributes hands it this control.
            m_behaviorController = new BehaviourController(name, name, form);

            m_zindex = 0;

            SetCommonAttributes();

            dateTime = DateTime.Now;
            clockTimer.Start();

            MinHandColor = SystemColors.GrayText;
            MinHandLength = 50;
            MinHandWidth = 1;
            HrHandColor = SystemColors.GrayText;
            HrHandLength = 50;
            HrHandWidth = 1;
            FaceImage = null;
            Offset = 0;

            // Created after every hand property has its value.
            ControlProperties = new AnalogClockProps(this);

        }

        /// <summary>
        /// Stops the repaint timer that both constructors start.
        /// </summary>
        public void Conclude()
        {
            clockTimer.Stop();
        }

        /// <summary>
        /// Example: a 160×140 control gives radius 70, so a 50 percent hand is 35 pixels long. At
        /// 3:30 the hour angle is 3×0.525 + 30×0.00875 = 1.8375 radians, a little past 3 o'clock,
        /// and the minute angle is 30×0.105 = 3.15 radians, pointing straight down.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            minPen.Color = MinHandColor;
            minPen.Width = MinHandWidth;
            hrPen.Color = HrHandColor;
            hrPen.Width = HrHandWidth;

            var gfx = pe.Graphics;

            var state = gfx.Save();

            // Integer division; the smaller side sets the radius so the hands stay inside a
            // non-square control.
            int radius = (Math.Min(Bounds.Width, Bounds.Height)) / 2;
            int hrHandSize = radius * HrHandLength / 100;
            int minHandSize = radius * MinHandLength / 100;

            float cx = Bounds.Width / 2f;
            float cy = Bounds.Height / 2f;

            // Reads the clock at paint time rather than the dateTime field; hours 12–23 fold to
            // 0–11 below, so noon and midnight both give angle 0.
            var dt = DateTime.Now.AddMinutes(Offset);

            //hours angle to draw hand
            float angle = HR_ANGLE * (12 > dt.Hour ? dt.Hour : dt.Hour - 12);

            //hours+minutes angle to draw hand
            angle += dt.Minute * HR_MIN_ANGLE;

            //get the end of hand
            float x = cx + hrHandSize * (float)Math.Sin(angle);
            // Angles run clockwise from 12 o'clock; y subtracts the cosine because screen y grows
            // downward.
            float y = cy - hrHandSize * (float)Math.Cos(angle);

            //draw a hand from circle center  to its' end
            gfx.DrawLine(hrPen, cx, cy, x, y);

            angle = dt.Minute * MIN_ANGLE;

            x = cx + minHandSize * (float)Math.Sin(angle);
            y = cy - minHandSize * (float)Math.Cos(angle);

            gfx.DrawLine(minPen, cx, cy, x, y);

            // Restores the graphics state saved above before base painting runs.
            gfx.Restore(state);

            base.OnPaint(pe);
        }

        /// <summary>
        /// Needs m_behaviorController already created, since it is dereferenced here.
        /// </summary>
        private void SetCommonAttributes()
        {
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();
        }

        #endregion

        #region Public property Zindex

        private int m_zindex;
        public int Zindex
        {
            get
            {
                return m_zindex;
            }
            // Values are dropped until the control sits in the canvas panel's controls; only then
            // is the index stored and passed on for reordering.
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

        #endregion

        #region Private Constructor - used when resurrecting from XML


        public void SetZIndex(int zindex)
        {
            Zindex = zindex;
        }


        public int GetZIndex()
        {
            return m_zindex;
        }




        private AnalogClockControl(Rectangle bounds, int zIndex, string faceFilename, Color minHandColor, int minHandLength,
            int minHandWidth, Color hrHandColor, int hrHandLength, int hrHandWidth, int offset, ControlDesigner form)
        {
            InitializeComponent();

            string name = "analog_clock_" + Limits.CURRENT_ANALOG_CLOCK;
            Text = Name = name;

            // Set directly instead of through Zindex because m_behaviorController does not exist
            // yet and the setter would dereference it.
            m_zindex = zIndex;
            Bounds = bounds;
            FaceFilename = faceFilename;

            clockTimer.Start();

            MinHandColor = minHandColor;
            MinHandLength = minHandLength;
            MinHandWidth = minHandWidth;
            HrHandColor = hrHandColor;
            HrHandLength = hrHandLength;
            HrHandWidth = hrHandWidth;
            Offset = offset;
            // Image.FromFile throws if the face file is missing or not an image, so a bad fileRef
            // stops loading the design.
            FaceImage = Image.FromFile(FaceFilename);
            this.BackgroundImage = FaceImage;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);

            SetCommonAttributes();

            ControlProperties = new AnalogClockProps(this);
        }

        #endregion

        #region Deserialization




        /// <summary>
        /// A missing attribute makes the attribute indexer return null and throws on .Value; a
        /// non-numeric length, width or offset throws in int.Parse.
        /// </summary>
        public static IEnumerable<string> Resurect(List<Control> AllControlls, Designer.XmlUtils.XmlDesignHandler designHandler, ControlDesigner controlDesigner)
        {
            List<string> unknownElements = new List<string>();

            XmlNodeList analogueClockElements = designHandler.SelectNodes(designHandler.Root, "analogueClock");

            foreach (XmlNode analogueClockElement in analogueClockElements)
            {
                // Gives us the bounds and the zIndex...
                Designer.XmlUtils.DesignUtils.ReadLayoutAttributes(analogueClockElement, out var bounds, out var zIndex);

                // Gets the fileRef
                string fileRef = designHandler.SelectSingleNode(analogueClockElement, "fileRef").InnerText;

                // Properties
                Color minHandColor = Designer.XmlUtils.DesignUtils.ColorFromString(analogueClockElement.Attributes["minHandColor"].Value);
                int minHandLength = int.Parse(analogueClockElement.Attributes["minHandLength"].Value);
                int minHandWidth = int.Parse(analogueClockElement.Attributes["minHandWidth"].Value);
                Color hrHandColor = Designer.XmlUtils.DesignUtils.ColorFromString(analogueClockElement.Attributes["hrHandColor"].Value);
                int hrHandLength = int.Parse(analogueClockElement.Attributes["hrHandLength"].Value);
                int hrHandWidth = int.Parse(analogueClockElement.Attributes["hrHandWidth"].Value);
                int offset = int.Parse(analogueClockElement.Attributes["offset"].Value);

                // Raised before construction so the new control's name uses the next counter
                // value.
                Limits.CURRENT_ANALOG_CLOCK++;

                AllControlls.Add(new AnalogClockControl(bounds, zIndex, fileRef, minHandColor, minHandLength, minHandWidth, hrHandColor, hrHandLength, hrHandWidth, offset, controlDesigner));
            }

            // Nothing is added to this list, so callers always get it empty.
            return unknownElements;
        }

        #endregion

        #region Increment / Decrement Limit counter

        public void Decrement()
        {
            Limits.CURRENT_ANALOG_CLOCK--;
        }

        public void Increment()
        {
            Limits.CURRENT_ANALOG_CLOCK++;
        }

        #endregion

        #region IStreamable Members

        /// <summary>
        /// Attribute names here must match those Resurect reads; the layout attributes pair with
        /// ReadLayoutAttributes.
        /// </summary>
        public XmlNode StreamToXml(Designer.XmlUtils.XmlDesignHandler designHandler)
        {
            XmlNode controlNode = null;
            designHandler.AppendNewNode(designHandler.Root, "analogueClock", out controlNode);

            Designer.XmlUtils.DesignUtils.SaveFileRef(designHandler, controlNode, FaceFilename, Width, Height);
            Designer.XmlUtils.DesignUtils.SaveLayoutAttributes(designHandler, controlNode, this, Zindex);

            designHandler.AddAttributeToNode(controlNode, "minHandColor", Designer.XmlUtils.DesignUtils.StringFromColor(MinHandColor));
            designHandler.AddAttributeToNode(controlNode, "minHandLength", MinHandLength.ToString());
            designHandler.AddAttributeToNode(controlNode, "minHandWidth", MinHandWidth.ToString());
            designHandler.AddAttributeToNode(controlNode, "hrHandColor", Designer.XmlUtils.DesignUtils.StringFromColor(HrHandColor));
            designHandler.AddAttributeToNode(controlNode, "hrHandLength", HrHandLength.ToString());
            designHandler.AddAttributeToNode(controlNode, "hrHandWidth", HrHandWidth.ToString());
            designHandler.AddAttributeToNode(controlNode, "offset", Offset.ToString());

            return controlNode;
        }

        #endregion

        #region IStreamable members

        /// <summary>
        /// Only checks that the face file exists; File.Exists returns false for a null name, so a
        /// clock from the public constructor, which sets no FaceFilename, reports an error until
        /// one is given.
        /// </summary>
        public bool Validate()
        {
            if (!System.IO.File.Exists(FaceFilename))
            {
                ErrHandler.AddError(this, " The background image file is not valid!");
            }
            else
            {
                ErrHandler.ClearError(this);
            }

            return !ErrHandler.HasErrors;
        }

        #endregion

        #region IPropertyController Members

        public Control GetPropsControl()
        {
            return ControlProperties;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Fires every 1000 ms; Refresh repaints at once, though the hands visibly move only once a
        /// minute.
        /// </summary>
        private void clockTimer_Tick(object sender, EventArgs e)
        {
            dateTime = DateTime.Now;
            this.Refresh();
        }

        /// <summary>
        /// Lowers the counter that Clone and Resurect raise.
        /// </summary>
        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            Decrement();

            Parent.Controls.Remove(this);
        }

        private void toolStripMenuClone_Click(object sender, EventArgs e)
        {
            var analogClock = this.CloneObject() as AnalogClockControl;

            // Shifts the copy by a quarter of the size, e.g. 40 and 35 pixels for 160×140, so it
            // does not cover the original.
            analogClock.Location = new Point(this.Location.X + this.Width / 4, this.Location.Y + this.Height / 4);

            Increment();

            Parent.Controls.Add(analogClock);

        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The Clone menu item is created hidden, so its handler runs only if something makes it
        /// visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.theImage = new PictureBox();
            this.clockTimer = new Timer(this.components);
            this.ErrHandler = new ErrrHandler();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.toolStripMenuRemove = new ToolStripMenuItem();
            this.cloneToolStripMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)(this.theImage)).BeginInit();
            ((ISupportInitialize)(this.ErrHandler)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            //
            // theImage
            //
            this.theImage.BackColor = Color.Transparent;
            this.theImage.BackgroundImage = Designer.Properties.Resources.clockWhite;
            this.theImage.BackgroundImageLayout = ImageLayout.Zoom;
            this.theImage.Location = new Point(0, 0);
            this.theImage.Name = "theImage";
            this.theImage.Size = new Size(160, 140);
            this.theImage.TabIndex = 0;
            this.theImage.TabStop = false;
            //
            // clockTimer
            //
            this.clockTimer.Interval = 1000;
            this.clockTimer.Tick += new EventHandler(this.clockTimer_Tick);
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
            this.toolStripMenuRemove.Image = Designer.Properties.Resources._20_Uninstallj;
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
            this.cloneToolStripMenuItem.Click += new EventHandler(this.toolStripMenuClone_Click);
            //
            // AnalogClockControl
            //
            this.BackColor = Color.Transparent;
            this.ContextMenuStrip = this.contextMenu;
            this.Size = new Size(160, 140);
            ((ISupportInitialize)(this.theImage)).EndInit();
            ((ISupportInitialize)(this.ErrHandler)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
