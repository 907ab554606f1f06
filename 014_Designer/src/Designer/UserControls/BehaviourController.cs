/*
 * Holds the control being designed together with the canvas panel and designer form it sits on,
 * and builds the selection, drag and resize behaviours, handing each one this controller. It also
 * reorders every child of the canvas panel by z-index. Callers construct it with the designer
 * form, set TheControl, and then call AttachBehaviours.
 */
namespace Designer.UserControls
{
  using System.Collections.Generic;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;
  using Designer.Behaviours;
  using Designer.XmlUtils;
  using LibCommon;


  public class BehaviourController
  {
    private Control                       m_activeControl;
		private Control											  m_control;
		private string												m_controlName = "Unknomn_Name399";
		private string												m_controlText = "Unknomn_Text399";

    public Control                        ActiveControl 
    { 
      get { return m_activeControl; } 
      set { m_activeControl = value; }
    }

		
		public Control                        TheControl 
    { 
			get { return m_control; } 
			set { m_control = value; }
		}
		
		public Panel												  TheCanvasPanel;
		public ControlDesigner					      TheDesignerTop;
    private readonly SolidBrush           overlayBrush;
    private List<Behaviour>               AllBehaviours;
    
    public BehaviourController()
		{
			
		}

    /// <summary>
    /// Copies the designer form's canvas panel. SetIndex depends on that panel, so this constructor
    /// must be used before SetIndex is called. The parameterless constructor leaves TheCanvasPanel
    /// null.
    /// </summary>
    public BehaviourController(string controlName, string controlText, ControlDesigner form)
    {
      m_controlName = controlName;
      m_controlText = controlText;

		  TheCanvasPanel = form.TheCanvasPanel;
      TheDesignerTop = form;
			
			overlayBrush = new SolidBrush(Color.FromArgb(128, Color.Gray));

      
    }


    /// <summary>
    /// Replaces any earlier behaviour list. The controls in this code set TheControl before calling
    /// this method.
    /// </summary>
    public void AttachBehaviours()
    {
      AllBehaviours = new List<Behaviour>
				{
					new SelectionBehaviour(this), 
					new DragBehaviour(this),
					new ResizeBehaviour(this)
				};

    }



    /// <summary>
    /// Every child of the canvas panel must implement IStreamable, or the cast throws. Child
    /// indices are rebuilt as the largest z-index minus each child's own z-index. For example,
    /// z-indices 0, 2 and 5 give child indices 5, 3 and 0, so the highest z-index lands at index 0,
    /// the front of the WinForms z-order.
    /// </summary>
    public void SetIndex(int index)
    {
      TheCanvasPanel.Controls.SetChildIndex(m_control, index);
      
      int biggestIndex = 0;
      
      foreach (var control in TheCanvasPanel.Controls)
      {
        IStreamable ctr = ((IStreamable)control);
        if (ctr.GetZIndex() > biggestIndex)
          biggestIndex = ctr.GetZIndex();
      }

      // The loop walks a ToList snapshot because SetChildIndex reorders the live collection while
      // the loop runs.
      foreach (var control in TheCanvasPanel.Controls.Cast<Control>().ToList())
      {
        IStreamable ctr = ((IStreamable)control);
        TheCanvasPanel.Controls.SetChildIndex(control, (biggestIndex - ctr.GetZIndex()));
      }
		}
	}


}
