/*
 * Provides a label that scrolls its text to the left on the designer canvas. A WinForms timer
 * fires every Cycle milliseconds, and Timer_Tick moves CurrentPosition two pixels left and
 * invalidates the control. OnPaint then translates the graphics by that offset before the base
 * label paints. Selection, dragging, resizing and z-index handling go through a
 * BehaviourController, as on the other canvas controls. The control saves itself as a
 * scrollingText node holding layout, text parameters, ScrollPeriod and a text child, and Resurect
 * rebuilds it from that node. Limits.CURRENT_MARQUEE supplies the name suffix.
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
  using Designer.Text;
  using Designer.XmlUtils;
  using LibCommon;
  
  public class MarqueeControl : Label, IStreamable
  {
    private BehaviourController m_behaviorController;
    public MarqueeProps ControlProperties = null;
    
    public TextParameters MTextParameters;

		private static string CONSTTEXT = "XXX";

		private int   m_zindex = 0;
		private int m_cycle = 25;

    private Label theMarquee;
    private LibUtils.ErrrHandler ErrHandler;
    private ContextMenuStrip contextMenu;
    private IContainer components;
    private ToolStripMenuItem toolStripMenuRemove;
    private ToolStripMenuItem cloneToolStripMenuItem;

    private int CurrentPosition { get; set; }
    private Timer Timer { get; set; }

    public MarqueeControl(ControlDesigner form)
    {
      InitializeComponent();
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

      // The counter is read but not changed here, so the name depends on whoever advances it, as
      // Resurect does before constructing.
      string str = "marquee_" + Limits.CURRENT_MARQUEE;
      Name = str;
      AutoSize = true;

      m_behaviorController = new BehaviourController(str, str, form);
      m_zindex = 0;

      m_behaviorController.TheControl = this;
      m_behaviorController.AttachBehaviours();

      MTextParameters = new TextParameters();
      // Text is set before Update so the placeholder fallback does not apply. Update then applies
      // the font, colour and alignment from MTextParameters.
      Text = "Add some text here and it will scroll";
      Update();
      UseCompatibleTextRendering = true;

      // With the default 25 ms cycle and a 2 px step per tick, the text moves about 80 px per
      // second.
      Timer = new Timer {Interval = m_cycle};
      Timer.Tick += Timer_Tick;
      Timer.Start();

      ControlProperties = new MarqueeProps(this);
    }

	  /// <summary>
	  /// Stops scrolling without disposing the timer.
	  /// </summary>
	  public void Conclude()
	  {
		  Timer.Stop();
	  }
		
  
    /// <summary>
    /// Restarts the timer so the new interval takes effect. The WinForms Timer rejects intervals
    /// below 1.
    /// </summary>
    public int Cycle
    {
      get { return m_cycle;}
      set
			{
				m_cycle = value;
				Timer.Stop();
				Timer.Interval = m_cycle;
				Timer.Start();
      }
    }

    /// <summary>
    /// The text moves left 2 px per tick; once the offset falls below minus the width, it wraps to
    /// the right edge. For example, with Width 200 the offset goes 0, -2 … -200, then -202, and on
    /// the next tick it jumps to 200.
    /// </summary>
    private void Timer_Tick(object sender, EventArgs e)
		{
      if (CurrentPosition < -Width)
        CurrentPosition = Width;
      else
        CurrentPosition += -2;

      Invalidate();
    }

    /// <summary>
    /// This method shadows Control.Update. Empty text becomes the placeholder, which Validate
    /// rejects.
    /// </summary>
    public void Update()
    {
       if (Text.Length <= 0)
         Text = CONSTTEXT;
      
      Font = Designer.Text.FontManager.Factory.FontFromTextParameters(MTextParameters);
      ForeColor = MTextParameters.Color;
      TextAlign = MTextParameters.CotainmentAlign();
    }


    /// <summary>
    /// The translation shifts everything the base label draws horizontally by the current offset,
    /// so a negative offset moves the text left.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      // the power of GDIplus
      e.Graphics.TranslateTransform(CurrentPosition, 0);
      base.OnPaint(e);
    }

    /// <summary>
    /// Timer is set to null even when not disposing. Conclude must not be called afterwards,
    /// because Timer.Stop would then throw.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        Timer?.Dispose() ;
        components?.Dispose();
      }
      Timer = null;
      base.Dispose(disposing);
    }


    #region overrides

    #region IStreamable

    public int Zindex
    {
		  get { return m_zindex; }
      set
        {
        // While the control is not on the canvas panel, the value is dropped, matching the
        // bulletin-board control.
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


    #endregion
    
    #region XML reading and writing
    
    /// <summary>
    /// Resurect calls this constructor to restore saved bounds, z-index, text parameters, text and
    /// scroll period. The name uses the counter value Resurect has just incremented.
    /// </summary>
    public MarqueeControl(Rectangle bounds, int zIndex, TextParameters mTextParameters, string scrollingText, int scrollingCycle, ControlDesigner form)
    {
		  InitializeComponent();

		  string str = "marquee_" + Limits.CURRENT_MARQUEE;
	    Name = str;
			AutoSize = true;

      m_behaviorController = new BehaviourController(str, str, form);
			
			m_behaviorController.TheControl = this;
      m_behaviorController.AttachBehaviours();

      MTextParameters   = mTextParameters;
      Text = scrollingText;
      m_cycle           = scrollingCycle;
      m_zindex          = zIndex;

		  Bounds			 = bounds;  // Here we are loading values from other thigns 
      Update();
      UseCompatibleTextRendering = true;

      // The timer starts with the stored scroll period, so a stored value below 1 makes the
      // Interval setter throw.
      Timer = new Timer {Interval = m_cycle};
      Timer.Tick += Timer_Tick;
      Timer.Start();

      ControlProperties = new MarqueeProps(this);
    }

    /// <summary>
    /// Resurects the specified control from the XML.
    /// </summary>
    /// <param name="AllControlls">The list the resurected controls are added to</param>
    /// <param name="designHandler">Holder for the whole XML</param>
    /// <param name="form">The designer form hosting the control</param>
    /// <returns>No warnings are yet possible</returns>
    public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner form)
    {
      var warnings = new List<string>();

      // For each scrollingText node, ScrollPeriod is parsed with int.Parse, so a missing attribute
      // makes Attributes return null and reading Value throws, while non-numeric text throws a
      // FormatException.
      XmlNodeList nodes = designHandler.SelectNodes(designHandler.Root, "scrollingText");
      foreach (XmlNode node in nodes)
      {
        //--------------------------------
        //read and create controls
        Rectangle rect;
        int       zIndex;
        DesignUtils.ReadLayoutAttributes(node, out rect, out zIndex);
				
        TextParameters textParam = DesignUtils.ReadTextParameters(designHandler, node);
        var  scrollPeriod        = int.Parse(node.Attributes["ScrollPeriod"].Value);
        var  scrollingText       = designHandler.SelectSingleNode(node, "text").InnerText;

        // The counter is incremented before construction. For example, with the counter at 0, the
        // first restored marquee is named marquee_1.
        Limits.CURRENT_MARQUEE++;
        AllControlls.Add(new MarqueeControl(rect, zIndex, textParam, scrollingText, scrollPeriod, form));
      }

      return warnings;
    }

    public void Decrement()
    {
      // The pre-decrement followed by the assignment lowers the counter by exactly one.
      Limits.CURRENT_MARQUEE = --Limits.CURRENT_MARQUEE;
		}
		#endregion

    /// <summary>
    /// Text of length 0 or 1, or text equal to the placeholder, is reported as an error. For
    /// example, "A" fails and "AB" passes.
    /// </summary>
    public bool Validate()
    {
      if ((Text.Length <= 1) || (Text == CONSTTEXT))
        ErrHandler.AddError(this, "Text to be Marquee is not properly Set");
      else
        ErrHandler.ClearError(this);

      return !ErrHandler.HasErrors;
    }

    /// <summary>
    /// Saves control into the XML
    /// </summary>
    /// <param name="designHandler">Holder for the whole XML</param>
    /// <returns>Returns the exported node</returns>
    public XmlNode StreamToXml(XmlDesignHandler designHandler)
    {
      XmlNode parent;
      // Layout, text parameters and ScrollPeriod are stored as attributes, while the text itself
      // goes into a child text element, which Resurect reads through SelectSingleNode.
      designHandler.AppendNewNode(designHandler.Root, "scrollingText", out parent);
			
      DesignUtils.SaveLayoutAttributes(designHandler, parent, this, Zindex);
      DesignUtils.SaveTextParameters(designHandler, parent, MTextParameters);
      designHandler.AddAttributeToNode(parent, "ScrollPeriod", Cycle.ToString());
		
      XmlNode node;
      designHandler.AppendNewNode(parent, "text", out node);
			node.InnerText = Text;
			
      return parent;
    }

    public Control GetPropsControl()
    {
      return ControlProperties;
    }

    /// <summary>
    /// The counter is lowered before the control is removed from its parent.
    /// </summary>
    private void toolStripMenuRemove_Click(object sender, EventArgs e)
    {
      Decrement();
      Parent.Controls.Remove(this);
    }

    #region Component Designer generated code

    /// <summary>
    /// The designer sets a transparent back colour and a MiddleRight alignment; Update later
    /// replaces the alignment from MTextParameters.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.theMarquee = new Label();
      this.ErrHandler = new LibUtils.ErrrHandler();
      this.contextMenu = new ContextMenuStrip(this.components);
      this.toolStripMenuRemove = new ToolStripMenuItem();
      this.cloneToolStripMenuItem = new ToolStripMenuItem();
      ((ISupportInitialize)(this.ErrHandler)).BeginInit();
      this.contextMenu.SuspendLayout();
      this.SuspendLayout();
      // 
      // theMarquee
      // 
      this.theMarquee.AutoSize = true;
      this.theMarquee.Location = new Point(0, 0);
      this.theMarquee.Name = "theMarquee";
      this.theMarquee.Size = new Size(64, 13);
      this.theMarquee.TabIndex = 0;
      this.theMarquee.Text = "theMarquee";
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
      // MarqueeControl
      // 
      this.BackColor = Color.Transparent;
      this.ContextMenuStrip = this.contextMenu;
      this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.TextAlign = ContentAlignment.MiddleRight;
      ((ISupportInitialize)(this.ErrHandler)).EndInit();
      this.contextMenu.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  } ;

}
