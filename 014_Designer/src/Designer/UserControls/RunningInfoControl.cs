/*
 * A designer-canvas control, shown as a PictureBox, that stands for a running image band and holds
 * its settings: tile count, gap, orientation, transition, cycle interval and an image path list.
 * Resurect rebuilds one control per "RunningInfo" XML node through the full constructor, and
 * StreamToXml writes the same attributes back, with one fileRef CDATA child per image. Both
 * constructors name the control from the shared Limits.CURRENT_RUNNING_INFO counter. Resurect
 * increments that counter before each build, and Remove decrements it. Dragging and z-order go
 * through a BehaviourController bound in SetCommonAttributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Designer.XmlUtils;
using WMPLib;
using System.IO;
using LibUtils;
using LibCommon;
using Logging;
using System.Drawing;

namespace Designer.UserControls
{
    public class RunningInfoControl : PictureBox, IStreamable
    {
        private BehaviourController m_behaviorController;
        public Image DefaultBackground;
        public RunningInfoProps ControlProperties;
		/// <summary>
		/// Default size for a newly dropped band. The designer constructor applies it after
		/// InitializeComponent has set 160x140.
		/// </summary>
		public int OneWidth = 198;
		public int OneHeight = 344;
        public bool TopView = true;
        public List<String> m_images;
        int m_zindex;
        public bool Portret { get; set; }
        public bool ShiftLeftUp { get; set; }
        public int NumberOfTiles { get; internal set; }
        public int SpaceGap { get; set; }
        public int ImageShowSecs { get; internal set; }
        public string TransitionType { get; internal set; }
        public int TransitionTime { get; internal set; }

        private ErrrHandler ErrHandler;
		public RunningInfoControl(ControlDesigner form)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Ensure flicker-free drawing
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			// Reads the counter without changing it, so the name follows whatever value the caller
			// last set.
			string runningInfoName = "running_band_" + Limits.CURRENT_RUNNING_INFO.ToString();
			this.Text = this.Name = runningInfoName;
			this.Width = OneWidth;
			this.Height = OneHeight;
			// Keeps the resource background that InitializeComponent loaded, before any later
			// change.
			this.DefaultBackground = this.BackgroundImage;
			this.SizeMode = PictureBoxSizeMode.Zoom;
            this.BorderStyle = BorderStyle.FixedSingle;

            // The controller must exist before SetCommonAttributes, which binds it to this control
            // and attaches its behaviours.
            m_behaviorController = new BehaviourController(runningInfoName, runningInfoName, form);

            m_zindex = 0;
			SetCommonAttributes();
            this.ImageShowSecs = 0;
            this.NumberOfTiles = 1;
            this.ShiftLeftUp = true;
            this.Portret = true;
            this.TransitionType = "fade-out-in";
            this.TransitionTime = 400;
            this.SpaceGap = 0;

            m_images = new List<String>();
            ControlProperties = new RunningInfoProps(this);
		}
        public void Conclude()
        {
        }
        /// <summary>
        /// Restore constructor used by Resurect. Bounds replaces the 160x140 size from
        /// InitializeComponent, and m_zindex is assigned directly, so the canvas-membership check
        /// in the Zindex setter is skipped.
        /// </summary>
        public RunningInfoControl(System.Drawing.Rectangle bounds, int zIndex
            , List<string> images
            , int cycleIntervalSecs
            , bool portret
            , int nbOfTails, int spaceGap
            , bool topView, string transitionType
            , int transitionTime, bool shiftLeftUp, ControlDesigner form
			)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			string runningInfoName = "running_band_" + Limits.CURRENT_RUNNING_INFO.ToString();
			this.Text = this.Name = runningInfoName;
			this.DefaultBackground = this.BackgroundImage;
            this.BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(runningInfoName, runningInfoName, form);
			
            SetCommonAttributes();

            m_zindex = zIndex;
			this.Bounds = bounds;
            this.ImageShowSecs = cycleIntervalSecs;
            this.NumberOfTiles = nbOfTails;
            this.ShiftLeftUp = shiftLeftUp;
            this.Portret = portret;
            this.SpaceGap = spaceGap;
            this.TransitionType = transitionType;
            this.TransitionTime = transitionTime;

            // Keeps the caller's list reference, so later changes to that list show up here.
            this.m_images = images;
            this.TopView = topView;
            ControlProperties = new RunningInfoProps(this);
		}
        void SetCommonAttributes()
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
			// Does nothing unless the control is already in the canvas panel's Controls. A value
			// set before the control is added is dropped and m_zindex stays as it was.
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
		/// Uses the same attribute names that StreamToXml writes. A missing attribute makes the
		/// indexer return null, so reading .Value throws and the load stops.
		/// </summary>
		public static IEnumerable<String> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner form)
        {
            List<String> errorList = new List<string>();
            foreach (XmlNode node in designHandler.SelectNodes(designHandler.Root,"RunningInfo"))
            {
                int zIndex;
                Rectangle theSize;
                // TryParse sets its out value to 0 or false when parsing fails, so these starting
                // values are replaced by 0 whenever an attribute cannot be parsed.
                int cycleIntervalSecs = 60;
                int nbOfTails = 1;
                int spaceGap = 0;
                bool topView;
                bool shiftLeftUp;
                List<string> images = new List<string>();
                bool portret = false;
                DesignUtils.ReadLayoutAttributes(node, out theSize, out zIndex);
                int.TryParse(node.Attributes["CycleIntervalSecs"].Value, out cycleIntervalSecs);
                bool.TryParse(node.Attributes["Portret"].Value, out portret);
                string transitionType = node.Attributes["TransitionType"].Value;
                // Unlike the other values, this uses int.Parse, so a non-numeric TransitionTime
                // throws a FormatException.
                int transitionTime = int.Parse(node.Attributes["TransitionTime"].Value);
                bool.TryParse(node.Attributes["TopView"].Value, out topView);
                bool.TryParse(node.Attributes["ShiftLeftUp"].Value, out shiftLeftUp);
                int.TryParse(node.Attributes["NumberOfTiles"].Value, out nbOfTails);
                int.TryParse(node.Attributes["SpaceGap"].Value, out spaceGap);
                foreach (XmlNode fileNode in designHandler.SelectNodes(node, "fileRef"))
                {
                    string filePath = fileNode.InnerText;
                    // A missing file is logged and skipped. The control is still built, even with
                    // no images at all.
                    if (!File.Exists(filePath))
                    {
                        Logger.Instance.LogError("This Image path for Running Info doesn't exist: " + filePath);
                        continue;
                    }
                    images.Add(filePath);
                }
                // Incrementing before construction gives the new control a name that uses the
                // updated counter value.
                Limits.CURRENT_RUNNING_INFO++;
                AllControlls.Add(new RunningInfoControl(theSize, zIndex, images
							, cycleIntervalSecs
							, portret
							, nbOfTails, spaceGap
							, topView, transitionType
							, transitionTime, shiftLeftUp, form));
            }

            return errorList;
        }
        public void Decrement()
        {
            Limits.CURRENT_RUNNING_INFO--;
        }
        /// <summary>
        /// Saves layout through DesignUtils with the current Zindex, then each setting as text.
        /// Bools become "True" or "False", which bool.TryParse reads back.
        /// </summary>
        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode runningInfoNode;
            designHandler.AppendNewNode(designHandler.Root, "RunningInfo", out runningInfoNode);
            DesignUtils.SaveLayoutAttributes(designHandler,runningInfoNode, this, Zindex);
            designHandler
                .AddAttributeToNode(runningInfoNode, "CycleIntervalSecs", this.ImageShowSecs.ToString())
                .AddAttributeToNode(runningInfoNode, "Portret", this.Portret.ToString())
                .AddAttributeToNode(runningInfoNode, "NumberOfTiles", this.NumberOfTiles.ToString())
                .AddAttributeToNode(runningInfoNode, "TransitionTime", this.TransitionTime.ToString())
                .AddAttributeToNode(runningInfoNode, "TransitionType", this.TransitionType)
                .AddAttributeToNode(runningInfoNode, "TopView", this.TopView.ToString())
                .AddAttributeToNode(runningInfoNode, "ShiftLeftUp", this.ShiftLeftUp.ToString())
                .AddAttributeToNode(runningInfoNode, "SpaceGap", this.SpaceGap.ToString())
                ;
            XmlNode fileNode;
            // Paths go into CDATA, so characters such as & or < need no escaping. Resurect reads
            // them back through InnerText.
            foreach (String path in this.m_images)
            {
                designHandler
                    .AppendNewNode(runningInfoNode, "fileRef", out fileNode).CData(fileNode, path);
            }

            return runningInfoNode;
        }

                /// <summary>
                /// Adds an error when the image list is empty and clears this control's error
                /// otherwise. The result comes from ErrHandler.HasErrors as a whole, not only from
                /// this check.
                /// </summary>
                public bool Validate()
        {
            string error = "";
            if (m_images.Count <= 0)
            {
                error += "Please add some images.\n";
            }
            if (error.Length > 0)
            {
                ErrHandler.AddError(this, error);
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
        /// Decrements the shared counter before the control leaves its parent, keeping the count in
        /// step with the controls on the canvas.
        /// </summary>
        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            Decrement();
            Parent.Controls.Remove(this);
        }

        /// <summary>
        /// Creates ErrHandler, which Validate relies on, so this must run before any validation.
        /// The Clone item is added to the menu but hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunningInfoControl));
            this.ErrHandler = new LibUtils.ErrrHandler();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BackImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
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
            // BackImage
            // 
            this.BackImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BackImage.Image = ((System.Drawing.Image)(resources.GetObject("BackImage.Image")));
            this.BackImage.Location = new System.Drawing.Point(0, 0);
            this.BackImage.Name = "BackImage";
            this.BackImage.Size = new System.Drawing.Size(100, 50);
            this.BackImage.TabIndex = 0;
            this.BackImage.TabStop = false;
            // 
            // RunningInfoControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ContextMenuStrip = this.contextMenu;
            this.Size = new System.Drawing.Size(160, 140);
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BackImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

		private IContainer components;
		private ToolStripMenuItem toolStripMenuRemove;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem cloneToolStripMenuItem;
		public PictureBox BackImage;
    }
}
