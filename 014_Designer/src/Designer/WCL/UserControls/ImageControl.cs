/*
 * ImageControl is a PictureBox placed on a design canvas that shows a stretched background image
 * and gets its editing behaviours from a BehaviourController. The public constructor makes a new
 * control with a placeholder image. Resurect rebuilds controls from "staticimage" XML nodes
 * through the private constructor, and StreamToXml writes them back. Controls are named from the
 * shared Limits.CURRENT_IMAGE counter: Resurect raises it before each rebuild, and Remove lowers
 * it. A z-index change only takes effect once the control sits on the canvas panel.
 */
namespace Designer.UserControls
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.IO;
  using System.Windows.Forms;
  using System.Xml;
  using LibCommon;
  using Designer.Behaviours;
  using Designer.Properties;
  using Designer.XmlUtils;
  
  public class ImageControl : PictureBox, IStreamable
  {
    public Image DefaultBackground;

    private BehaviourController m_behaviorController;
    public ImageProps ControlProperties = null;

    public String ImageFilePath;

		private int m_zindex = 0;

    private PictureBox theImage;
    private LibUtils.ErrrHandler ErrHandler;
    private ContextMenuStrip contextMenu;
    private IContainer components;
    private ToolStripMenuItem toolStripMenuRemove;
    private ToolStripMenuItem cloneToolStripMenuItem;

    public ImageControl(ControlDesigner form)
    {
      InitializeComponent();
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

      // The name comes from the current counter value, so a counter of 3 gives "image_3". The same
      // string is used for Text, Name and both identifiers of the behaviour controller.
      string str = "image_" + Limits.CURRENT_IMAGE;
      Text = Name = str;

      BackgroundImage = Resources.image;
      BackgroundImageLayout = ImageLayout.Stretch;
      // Keeps the placeholder resource so it can still be reached after BackgroundImage is
      // replaced.
      DefaultBackground = BackgroundImage;
      BorderStyle = BorderStyle.FixedSingle;

      m_behaviorController = new BehaviourController(str, str, form);
      m_zindex = 0;

      SetCommonAttributes();
      ControlProperties = new ImageProps(this);
    }

	  public void Conclude()
	  {
		  
	  }

    /// <summary>
    /// Used only by Resurect, which checks that the file exists before Image.FromFile loads it.
    /// </summary>
    private ImageControl(Rectangle bounds, int zIndex, string imagePath, ControlDesigner form)
    {
      InitializeComponent();

      string str = "image_" + Limits.CURRENT_IMAGE;
      Text = Name = str;
      // Assigned straight to the field instead of through Zindex, because that setter returns
      // early while the control is not yet on the canvas panel.
      m_zindex = zIndex;
      Bounds = bounds;

      BackgroundImage = Image.FromFile(imagePath);
      ImageFilePath = imagePath;
      BackgroundImageLayout = ImageLayout.Stretch;
      BorderStyle = BorderStyle.FixedSingle;

      m_behaviorController = new BehaviourController(str, str, form);

      SetCommonAttributes();
      ControlProperties = new ImageProps(this);
    }

    /// <summary>
    /// Both constructors call this so the behaviour controller is bound to this instance before its
    /// behaviours are attached.
    /// </summary>
    private void SetCommonAttributes()
    {
      m_behaviorController.TheControl = this;
      m_behaviorController.AttachBehaviours();
    }

		#region IStreamable

    public int Zindex
    {
      get { return m_zindex; }
      set
        {
        // If the control is not on the canvas panel, the new value is dropped and the stored
        // z-index stays the same.
        if (!m_behaviorController.TheCanvasPanel.Controls.Contains(this))
          return;

        m_zindex = value;
        m_behaviorController.SetIndex(m_zindex);
      }
    }

    #region Interface

    public void SetZIndex(int zindex)
    {
      Zindex = zindex;
    }

    public int GetZIndex()
    {
      return m_zindex;
    }

    #endregion

    #endregion

    #region XML reading and writing

    /// <summary>
    /// Resurects the specified control from the XML.
    /// </summary>
    /// <param name="AllControlls">The list the resurected controls are added to</param>
    /// <param name="designHandler">Holder for the whole XML</param>
    /// <param name="controlDesigner">The designer form hosting the control</param>
    /// <returns>Warnings for images whose file doesn't exist</returns>
    public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner controlDesigner)
    {
      var warnings = new List<string>();

      XmlNodeList nodes = designHandler.SelectNodes(designHandler.Root, "staticimage");
      foreach (XmlNode node in nodes)
      {
        //--------------------------------
        //read and create controls
        Rectangle rect;
        int       zIndex;
        DesignUtils.ReadLayoutAttributes(node, out rect, out zIndex);
				
  			var imgFileNamRef = designHandler.SelectSingleNode(node, "fileRef").InnerText;
        // Nodes whose file is missing add a warning and create no control, so the counter is left
        // unchanged for them.
        if (!File.Exists(imgFileNamRef))
        {
          warnings.Add("Image path for ControlImage doesn't exist");
          continue;
        }
        // Raised before construction so each restored control gets its own name: with a counter of
        // 2, the next control becomes "image_3".
        Limits.CURRENT_IMAGE++;
        AllControlls.Add(new ImageControl(rect, zIndex, imgFileNamRef, controlDesigner));
      }

      return warnings;
    }

    public void Decrement()
    {
      Limits.CURRENT_IMAGE = Limits.CURRENT_IMAGE - 1;
    }
    
    /// <summary>
    /// Saves control into the XML
    /// </summary>
    /// <param name="designHandler">Holder for the whole XML</param>
    /// <returns>Returns the exported node</returns>
    public XmlNode StreamToXml(XmlDesignHandler designHandler)
    {
      XmlNode parent;
      designHandler.AppendNewNode(designHandler.Root, "staticimage", out parent);

      // Writes the file reference with the current size, then the layout that ReadLayoutAttributes
      // reads back.
      DesignUtils.SaveFileRef(designHandler, parent, ImageFilePath, Width, Height);
			DesignUtils.SaveLayoutAttributes(designHandler, parent, this, Zindex);

      return parent;
    }
		#endregion

    public bool Validate()
    {
      if (!File.Exists(ImageFilePath))
        ErrHandler.AddError(this, " The image file is not valid!");
      else
        ErrHandler.ClearError(this);

      // Result follows this control's own error handler, which the branch above has just set or
      // cleared.
      return !ErrHandler.HasErrors;
    }

    public Control GetPropsControl()
    {
      return ControlProperties;
    }

    private void toolStripMenuRemove_Click(object sender, EventArgs e)
    {
      // Lowers the shared counter, then detaches the control from whatever parent holds it.
      Decrement();
      Parent.Controls.Remove(this);
    }

    #region Component Designer generated code

    /// <summary>
    /// Wires a context menu with Remove and a hidden Clone item.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.theImage = new PictureBox();
      this.ErrHandler = new LibUtils.ErrrHandler();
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
      this.theImage.BackgroundImage = Resources.resize;
      this.theImage.BackgroundImageLayout = ImageLayout.Zoom;
      this.theImage.Location = new Point(0, 0);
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
      this.toolStripMenuRemove.Image = Resources._20_Uninstallj;
      this.toolStripMenuRemove.Name = "toolStripMenuRemove";
      this.toolStripMenuRemove.Size = new Size(117, 22);
      this.toolStripMenuRemove.Text = "Remove";
      this.toolStripMenuRemove.Click += new EventHandler(this.toolStripMenuRemove_Click);
      // 
      // cloneToolStripMenuItem
      // 
      this.cloneToolStripMenuItem.Image = Resources.clone24;
      this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
      this.cloneToolStripMenuItem.Size = new Size(117, 22);
      this.cloneToolStripMenuItem.Text = "Clone";
      this.cloneToolStripMenuItem.Visible = false;
      // 
      // ImageControl
      // 
      this.ContextMenuStrip = this.contextMenu;
      this.Size = new Size(160, 140);
      ((ISupportInitialize)(this.theImage)).EndInit();
      ((ISupportInitialize)(this.ErrHandler)).EndInit();
      this.contextMenu.ResumeLayout(false);
      ((ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion


  } ;
}
