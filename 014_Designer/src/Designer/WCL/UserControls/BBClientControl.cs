/*
 * Provides a picture box that shows a bulletin-board image on the designer canvas. It wires a
 * BehaviourController to itself so it can be selected, dragged and resized. Its z-index is applied
 * only while the control is on the canvas. It saves itself as a BBClient XML node holding its name
 * and layout, and Resurect rebuilds controls from those nodes. The shared Limits.CURRENT_BBOARD
 * counter goes up for each restored control, goes down on Remove, and is passed to the name picker
 * for new controls.
 */
namespace Designer.UserControls
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Xml;
  using Designer.Behaviours;
  using Designer.Properties;
  using Designer.XmlUtils;
  using LibCommon;
  

  public class BBClientControl : PictureBox, IStreamable
  {
    public Image DefaultBackground;

    private BehaviourController m_behaviorController;
    public BBClientProps ControlProperties = null;

		private int m_zindex = 0;

    private Button theButton;
    private LibUtils.ErrrHandler ErrHandler;
    private ContextMenuStrip contextMenu;
    private IContainer components;
    private ToolStripMenuItem toolStripMenuRemove;
    private ToolStripMenuItem cloneToolStripMenuItem;

    public BBClientControl(ControlDesigner form)
    {
      InitializeComponent();
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

      // The name comes from DesignUtils.FreeControlName, given the shared counter. The same string
      // becomes Text and Name and is passed to the behaviour controller.
      string str = DesignUtils.FreeControlName(form, "bbclient_", Limits.CURRENT_BBOARD);
      Text = Name = str;

      BackgroundImage = Resources.BBoard;
      BackgroundImageLayout = ImageLayout.Stretch;
      DefaultBackground = BackgroundImage;
      BorderStyle = BorderStyle.FixedSingle;

      m_behaviorController = new BehaviourController(str, str, form);
      // A new control starts at z-index 0; restored controls get their stored value from the
      // private constructor instead.
      m_zindex = 0;

      SetCommonAttributes();
      ControlProperties = new BBClientProps(this);
    }

	  public void Conclude()
	  {
		  
	  }

    /// <summary>
    /// Only Resurect uses this constructor. It restores the saved bounds, z-index and name rather
    /// than picking a fresh name, and it does not turn on OptimizedDoubleBuffer.
    /// </summary>
    private BBClientControl(Rectangle bounds, int zIndex, string name, ControlDesigner form)
    {
      InitializeComponent();

      Text = Name = name;
      m_zindex = zIndex;
      Bounds = bounds;

      BackgroundImage = Resources.BBoard;
      BackgroundImageLayout = ImageLayout.Stretch;
      DefaultBackground = BackgroundImage;
      BorderStyle = BorderStyle.FixedSingle;

      m_behaviorController = new BehaviourController(name, name, form);

      SetCommonAttributes();
      ControlProperties = new BBClientProps(this);
    }

    /// <summary>
    /// Both constructors call this. TheControl is assigned before the behaviours are attached.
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
        // While the control is not a child of the canvas panel, the new z-index is dropped rather
        // than stored, so SetZIndex on a control not yet added does nothing. Otherwise SetIndex
        // reorders every sibling.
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
    /// Resurects the specified control from the XML
    /// </summary>
    /// <param name="AllControlls">The list the resurected controls are added to</param>
    /// <param name="designHandler">Holder for the whole XML</param>
    /// <param name="controlDesigner">The designer form hosting the control</param>
    /// <returns>No warnings are yet possible</returns>
    public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner controlDesigner)
    {
      var warnings = new List<string>();

      // Handles each BBClient node under the root. A node without a BBClientName attribute makes
      // Attributes return null, and reading Value then throws.
      XmlNodeList nodes = designHandler.SelectNodes(designHandler.Root, "BBClient");
      foreach (XmlNode node in nodes)
      {
        //--------------------------------
        //read and create controls
        Rectangle rect;
        int       zIndex;
        DesignUtils.ReadLayoutAttributes(node, out rect, out zIndex);
				
        var clientName = node.Attributes["BBClientName"].Value;

        // Bumps the shared counter once per restored board, and Decrement later undoes one step.
        Limits.CURRENT_BBOARD++;
        AllControlls.Add(new BBClientControl(rect, zIndex, clientName, controlDesigner));
      }

      return warnings;
    }

    /// <summary>
    /// The Remove menu handler calls this before the control leaves its parent.
    /// </summary>
    public void Decrement()
    {
      Limits.CURRENT_BBOARD = Limits.CURRENT_BBOARD - 1;
    }

    
    /// <summary>
    /// Saves control into the XML
    /// </summary>
    /// <param name="designHandler">Holder for the whole XML</param>
    /// <returns>Returns the exported node</returns>
    public XmlNode StreamToXml(XmlDesignHandler designHandler)
    {
      XmlNode parent;
      // Writes the same node name, BBClientName attribute and layout attributes that Resurect
      // reads back.
      designHandler.AppendNewNode(designHandler.Root, "BBClient", out parent);

      designHandler.AddAttributeToNode(parent, "BBClientName", this.Name);
      DesignUtils.SaveLayoutAttributes(designHandler, parent, this, Zindex);

      return parent;
    }
		#endregion

		/// <summary>
		/// An empty name records an error on ErrHandler; a valid one clears it. The result is the
		/// negation of ErrHandler.HasErrors.
		/// </summary>
		public bool Validate()
		{
			if (string.IsNullOrEmpty(Name))
				ErrHandler.AddError(this,"Name of the Bulletin Board Client is not Valid.");
			else
				ErrHandler.ClearError(this);

			return !ErrHandler.HasErrors;
		}

    public Control GetPropsControl()
    {
      return ControlProperties;
    }

    private void toolStripMenuRemove_Click(object sender, EventArgs e)
    {
      // The counter is lowered first, then the control is removed from its parent, which must be
      // non-null.
      Decrement();
      Parent.Controls.Remove(this);
    }

    #region Component Designer generated code

    /// <summary>
    /// The context menu attached here supplies the Remove entry; the Clone item is created but
    /// hidden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.theButton = new Button();
      this.ErrHandler = new LibUtils.ErrrHandler();
      this.contextMenu = new ContextMenuStrip(this.components);
      this.toolStripMenuRemove = new ToolStripMenuItem();
      this.cloneToolStripMenuItem = new ToolStripMenuItem();
      ((ISupportInitialize)(this.ErrHandler)).BeginInit();
      this.contextMenu.SuspendLayout();
      ((ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // theButton
      // 
      this.theButton.Location = new Point(0, 0);
      this.theButton.Name = "theButton";
      this.theButton.Size = new Size(81, 29);
      this.theButton.TabIndex = 0;
      this.theButton.Tag = "theButton";
      this.theButton.Text = "button1";
      this.theButton.UseVisualStyleBackColor = true;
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
      // BBClientControl
      // 
      this.ContextMenuStrip = this.contextMenu;
      this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.Size = new Size(240, 240);
      ((ISupportInitialize)(this.ErrHandler)).EndInit();
      this.contextMenu.ResumeLayout(false);
      ((ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion


  } ;
}
