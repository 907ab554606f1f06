/*
 * Mouse, key and paint handling for controls on the designer canvas is split into behaviours, each
 * subscribing to the events of one control. Every behaviour is built from a BehaviourController,
 * takes its TheControl as the linked control and attaches in the base constructor; Dispose
 * detaches it again. DeleteBehaviour removes the selected control on the Delete key. DragBehaviour
 * moves a control once the pointer travels past a small threshold. ResizeBehaviour changes the
 * size from edge and corner bands, and SelectionBehaviour loads the properties panel and draws a
 * green or red outline.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Designer.UserControls;

#region Base
namespace Designer.Behaviours
{
	/// <summary>
	/// Each behaviour in this file derives from this class. The virtual handlers do nothing here,
	/// and Attach wires every one of them to the linked control, so a subclass only overrides the
	/// events it needs.
	/// </summary>
	public class Behaviour : IDisposable
	{
		/// <summary>
		/// Set by Attach after subscribing; while it is true a further Attach call returns early,
		/// so handlers are not added twice.
		/// </summary>
		protected bool m_attached;

		private BehaviourController m_mainControl;

		/// <summary>
		/// The control whose events are subscribed; the constructor sets it to the controller's
		/// TheControl before calling Attach.
		/// </summary>
		protected Control m_linkedControl;

		protected bool Attached
		{
			get { return m_attached; }
			set { m_attached = value; }
		}

		public BehaviourController MainControl
		{
			get { return m_mainControl; }
			set { m_mainControl = value; }
		}

		public Control LinkedControl
		{
			get { return m_linkedControl; }
			set { m_linkedControl = value; }
		}

		/// <summary>
		/// Null in the base; DeleteBehaviour and SelectionBehaviour return their own labels.
		/// </summary>
		public virtual string Name
		{
			get { return null; }
		}

		/// <summary>
		/// Virtual so a behaviour can change how the pointer is set; the default writes
		/// Cursor.Current directly.
		/// </summary>
		public virtual void SetCursor(Cursor cursor)
		{
			Cursor.Current = cursor;
		}

		public virtual Cursor GetCursor()
		{
			return Cursor.Current;
		}

		#region Menu (Action Bar)

		/// <summary>
		/// returns a boolean indicating
		/// if this behaviour should be shown in designer menu
		/// </summary>
		public virtual bool ShowInMenu
		{
			get { return false; }
		}

		#endregion

		//allows you to sort sizes
		private class SizeComparer : IComparer<Size>
		{
			/// <summary>
			/// Orders sizes by area only, so shapes with equal area compare equal: 2x8 and 4x4 both
			/// give 16 and return 0, while 3x3 (area 9) sorts before either.
			/// </summary>
			public int Compare(Size x, Size y)
			{
				int xArea = x.Width*x.Height;
				int yArea = y.Width*y.Height;

				if (xArea > yArea)
				{
					return 1;
				}
				if (xArea < yArea)
				{
					return -1;
				}
				return 0;
			}
		}

		/// <summary>
		/// Attach runs from here, before any subclass constructor body, so an Attach override may
		/// only use what this constructor has already set (the controller and linked control), not
		/// fields the subclass assigns later.
		/// </summary>
		public Behaviour(BehaviourController mainControl)
		{
			m_mainControl = mainControl;
			m_linkedControl = mainControl.TheControl;
			Attach();
		}

		/// <summary>
		/// These are the controls on the canvas panel, not the children of the linked control.
		/// </summary>
		public Control.ControlCollection AllControlls
		{
			get { return MainControl.TheCanvasPanel.Controls; }
		}

		//Event overrides should be implemented by inheriting classes

		//The painting of the designer space
		public virtual void Paint(object sender, PaintEventArgs ev)
		{
		}

		public virtual void MouseUp(object sender, MouseEventArgs e)
		{
		}

		public virtual void MouseDown(object sender, MouseEventArgs e)
		{
		}

		public virtual void MouseClick(object sender, MouseEventArgs e)
		{
		}

		public virtual void MouseDoubleClick(object sender, MouseEventArgs e)
		{
		}

		public virtual void MouseMove(object sender, MouseEventArgs e)
		{
		}

		public virtual void MouseEnter(object sender, EventArgs e)
		{
		}

		public virtual void MouseLeave(object sender, EventArgs e)
		{
		}

		public virtual void ProcessCmdKey(object sender, KeyEventArgs keyData)
		{
		}

		/// <summary>
		/// The handlers are virtual, so a subclass's overrides receive these events without
		/// changing this method.
		/// </summary>
		protected virtual void Attach()
		{
			if (m_attached)
			{
				return;
			}

			LinkedControl.Paint += Paint;
			LinkedControl.MouseDown += MouseDown;
			LinkedControl.MouseMove += MouseMove;
			LinkedControl.MouseUp += MouseUp;
			LinkedControl.MouseClick += MouseClick;
			LinkedControl.MouseDoubleClick += MouseDoubleClick;
			LinkedControl.MouseEnter += MouseEnter;
			LinkedControl.MouseLeave += MouseLeave;
			LinkedControl.KeyDown += new KeyEventHandler(ProcessCmdKey);
			m_attached = true;
		}

		/// <summary>
		/// A KeyEventHandler built from the same method and target equals the one added in Attach,
		/// so this removal matches it.
		/// </summary>
		protected virtual void Detach()
		{
			LinkedControl.Paint -= Paint;
			LinkedControl.MouseDown -= MouseDown;
			LinkedControl.MouseMove -= MouseMove;
			LinkedControl.MouseUp -= MouseUp;
			LinkedControl.MouseClick -= MouseClick;
			LinkedControl.MouseDoubleClick -= MouseDoubleClick;
			LinkedControl.MouseEnter -= MouseEnter;
			LinkedControl.MouseLeave -= MouseLeave;
			LinkedControl.KeyDown -= new KeyEventHandler(ProcessCmdKey);
		}

		/// <summary>
		/// Detach is virtual, so this reaches a subclass's own Detach, such as DragBehaviour's.
		/// </summary>
		public void Dispose()
		{
			Detach();
		}
	}
}

#endregion

#region Delete

namespace Designer.Behaviours
{
	/// <summary>
	/// Deletes the selected control from the canvas when the Delete key reaches the linked control.
	/// </summary>
	internal class DeleteBehaviour : Behaviour
	{
		public override string Name
		{
			get { return "Delete"; }
		}

		public override bool ShowInMenu
		{
			get { return true; }
		}

		public DeleteBehaviour(BehaviourController mainControl)
			: base(mainControl)
		{
		}

		public override void ProcessCmdKey(object sender, KeyEventArgs e)
		{
			if (Keys.Delete == e.KeyCode)
			{
				// The selected control must implement IStreamable: a null selection passes the
				// cast and is skipped below, while a control of any other type makes the cast
				// throw.
				IStreamable control = (IStreamable)MainControl.TheDesignerTop.
												  GetSelectedControl();

				if(control != null)
				{

					control.Decrement();

                    Control controlToRemove = (Control)control;

					MainControl.TheCanvasPanel.Controls.Remove(controlToRemove);
					// The properties panel is emptied as well, so no editor is left for a control
					// that is no longer on the canvas.
					MainControl.TheDesignerTop.ThePropertiesPanel.Controls.Clear();
				}
			}
		}
	}
}

#endregion

#region Dragging

namespace Designer.Behaviours
{
	/// <summary>
	/// Moves the linked control with the pointer after a press inside the rectangle Utils.InBounds
	/// returns, starting only once the pointer has moved far enough.
	/// </summary>
	public class DragBehaviour : Behaviour
	{
		/// <summary>
		/// Threshold on the squared distance, so the pointer must move more than 2 pixels before
		/// dragging starts; for example, 3 px sideways gives 9 &gt; 4.
		/// </summary>
		private const int DELTA = 4;

		/// <summary>
		/// True from the first move past DELTA until MouseUp.
		/// </summary>
		private bool m_dragging;

		/// <summary>
		/// True after a press inside m_inBounds, until MouseUp.
		/// </summary>
		private bool m_mouseDown;

		// member variables
		private Rectangle? m_bounds = null;

		/// <summary>
		/// Press position in the linked control's own coordinates; it is not updated while
		/// dragging.
		/// </summary>
		private Point m_dragPoint = Point.Empty;

		private Rectangle m_inBounds;

		public DragBehaviour(BehaviourController mainControl)
			: base(mainControl)
		{
			m_bounds = MainControl.TheCanvasPanel.Bounds;
		}

		/// <summary>
		/// Only the three private handlers are subscribed here; the base class's virtual handlers
		/// are not wired up for this behaviour.
		/// </summary>
		protected override void Attach()
		{
			if (m_attached)
			{
				return;
			}
			m_linkedControl.MouseDown += control_MouseDown;
			m_linkedControl.MouseMove += control_MouseMove;
			m_linkedControl.MouseUp += control_MouseUp;
			m_attached = true;
		}

		/// <summary>
		/// Ends both the press and the drag and restores the default cursor.
		/// </summary>
		private void control_MouseUp(object sender, MouseEventArgs e)
		{
			m_dragging = false;
			m_mouseDown = false;
			Cursor.Current = Cursors.Default;
		}

		private void control_MouseMove(object sender, MouseEventArgs e)
		{
			// Mouse coordinates are relative to the linked control, which moves with each step.
			// Shifting the control by the offset from the fixed press point therefore keeps the
			// pointer at the same spot on it: pressed at (10,10), a move event at (13,10) shifts
			// the control 3 px right, and the next event is measured from the moved control.
			int deltaX = e.X - m_dragPoint.X;
			int deltaY = e.Y - m_dragPoint.Y;
			if (m_mouseDown)
			{
				if (((deltaX*deltaX) + (deltaY*deltaY)) > DELTA)
				{
					m_dragging = true;
				}
			}
			// Once dragging has started, every move relocates the control, even by 1 px, because
			// the threshold applies only to starting.
			if (m_dragging)
			{
				m_linkedControl.Location = new Point(m_linkedControl.Location.X + deltaX, 
													 m_linkedControl.Location.Y + deltaY);
			}
		}

		private void control_MouseDown(object sender, MouseEventArgs e)
		{
			// A press counts only if it lies within the rectangle Utils.InBounds derives from the
			// controller's control bounds; a press outside it starts nothing.
			m_inBounds = Utils.InBounds(MainControl.TheControl.Bounds);
			m_dragPoint = new Point(e.X, e.Y);

			if (m_inBounds.Contains(m_dragPoint))
			{
				m_mouseDown = true;
				Cursor.Current = Cursors.Hand;
			}
		}

		/// <summary>
		/// Checks and clears m_attached, so a second call does nothing and Attach can subscribe
		/// again afterwards.
		/// </summary>
		protected override void Detach()
		{
			if (!m_attached)
			{
				return;
			}

			m_linkedControl.MouseDown -= control_MouseDown;
			m_linkedControl.MouseMove -= control_MouseMove;
			m_linkedControl.MouseUp -= control_MouseUp;
			m_attached = false;
		}

		/// <summary>
		/// Has the same signature as the base Dispose; a call made through the Behaviour or
		/// IDisposable type still ends in this class's Detach through the virtual call in the base.
		/// </summary>
		public void Dispose()
		{
			Detach();
		}
	}
}

#endregion

#region Resize

namespace Designer.Behaviours
{
	/// <summary>
	/// Resizes the selected control when the left button is pressed in a band Utils.TOLERANCE wide
	/// along its edges, keeping the opposite edge or corner in place.
	/// </summary>
	internal class ResizeBehaviour : Behaviour
	{
		//an enum representing the side of the control that the mouse is near
		private enum Edge
		{
			Left,
			Top,
			Right,
			Bottom,
			TopLeft,
			TopRight,
			BottomLeft,
			BottomRight,
			Unknown
		}

		//constants for the minimum height and weight of a resizeable control.
		private const int OUTLINE_WIDTH = 3;

		private const int MIN_HEIGHT = 10;

		private const int MIN_WIDTH = 10;

		//private members
		private Edge m_selectedEdge;

		private readonly Rectangle m_hostBounds;

		/// <summary>
		/// Recomputed on every move as the control's local rectangle shrunk by Utils.TOLERANCE;
		/// points between it and the full rectangle lie in the resize band.
		/// </summary>
		private Rectangle m_insideBounds;

		/// <summary>
		/// The canvas bounds taken at construction, grown by Utils.TOLERANCE on each side.
		/// </summary>
		private readonly Rectangle m_maxBounds;

		/// <summary>
		/// Starts true, but the constructor sets it false; only a left press sets it true, and any
		/// MouseUp clears it.
		/// </summary>
		private bool m_mouseDown = true;

		private Control m_thisControl;

		public ResizeBehaviour(BehaviourController mainController)
			: base(mainController)
		{
			m_thisControl = mainController.TheControl;
			m_hostBounds = mainController.TheCanvasPanel.Bounds;
			m_insideBounds = m_thisControl.Bounds;
			m_maxBounds = Rectangle.Inflate(m_hostBounds, Utils.TOLERANCE,
				Utils.TOLERANCE);
			m_mouseDown = false;
		}

		//find which edge is the mouse near on the control
		private static Edge findClosestEdge(Rectangle rect, Point p)
		{
			// Side strips are TOLERANCE deep and leave out a TOLERANCE square at each end, so they
			// do not overlap the corner squares tested afterwards; a point in no strip or square
			// gives Unknown. With rect at (0,0) sized 100x50 and tolerance T, the left strip spans
			// x 0 to T-1 and y T to 49-T.
			var leftEdge = new Rectangle(rect.X, rect.Y + Utils.TOLERANCE,
				Utils.TOLERANCE, rect.Height - (2*Utils.TOLERANCE));

			if (leftEdge.Contains(p))
			{
				return Edge.Left;
			}

			var rightEdge = new Rectangle
				(
				rect.Right - Utils.TOLERANCE,
				rect.Y + Utils.TOLERANCE,
				Utils.TOLERANCE,
				rect.Height - (2*Utils.TOLERANCE));

			if (rightEdge.Contains(p))
			{
				return Edge.Right;
			}

			var topEdge = new Rectangle
				(
				rect.X + Utils.TOLERANCE,
				rect.Y,
				rect.Width - (2*Utils.TOLERANCE),
				Utils.TOLERANCE);

			if (topEdge.Contains(p))
			{
				return Edge.Top;
			}

			var bottomEdge = new Rectangle
				(
				rect.X + Utils.TOLERANCE,
				rect.Bottom - Utils.TOLERANCE,
				rect.Width - 2*Utils.TOLERANCE,
				Utils.TOLERANCE);

			if (bottomEdge.Contains(p))
			{
				return Edge.Bottom;
			}

			//define corners
			var topLeft = new Rectangle
				(
				rect.X,
				rect.Y,
				Utils.TOLERANCE,
				Utils.TOLERANCE);

			if (topLeft.Contains(p))
			{
				return Edge.TopLeft;
			}

			var topRight = new Rectangle
				(
				rect.Right - Utils.TOLERANCE,
				rect.Y,
				Utils.TOLERANCE,
				Utils.TOLERANCE);

			if (topRight.Contains(p))
			{
				return Edge.TopRight;
			}

			var bottomLeft = new Rectangle
				(rect.X,
				 rect.Bottom - Utils.TOLERANCE,
				 Utils.TOLERANCE,
				 Utils.TOLERANCE);

			if (bottomLeft.Contains(p))
			{
				return Edge.BottomLeft;
			}

			var bottomRight = new Rectangle
				(rect.Right - Utils.TOLERANCE,
				 rect.Bottom - Utils.TOLERANCE,
				 Utils.TOLERANCE,
				 Utils.TOLERANCE);

			if (bottomRight.Contains(p))
			{
				return Edge.BottomRight;
			}

			return Edge.Unknown;
		}

		private void mouseMoveWithNoSelection(MouseEventArgs e)
		{
			// Mouse points are in the control's local coordinates, so both rectangles start at
			// (0,0) rather than at the control's Location.
			var rectLocal
				= new Rectangle(
					0, 0, m_thisControl.Bounds.Width, m_thisControl.Bounds.Height);

			m_insideBounds = new Rectangle
				(
				0, 0, m_thisControl.Bounds.Width, m_thisControl.Bounds.Height);

			m_insideBounds.Inflate(-Utils.TOLERANCE, -Utils.TOLERANCE);

			// check if the mouse is in the outline

			if (rectLocal.Contains(e.Location) && 
				!m_insideBounds.Contains(e.Location))
			{
				// modify the cursor type
				Cursor objCursor = Cursors.Default;
				// Only inside the band is the edge recomputed and a cursor chosen; Unknown keeps
				// Default, which MouseMove then reads as nothing to resize.
				m_selectedEdge = findClosestEdge(rectLocal, e.Location);

				switch (m_selectedEdge)
				{
					case Edge.Left:
						objCursor = Cursors.SizeWE;
						break;

					case Edge.Top:
						objCursor = Cursors.SizeNS;
						break;

					case Edge.Right:
						objCursor = Cursors.SizeWE;
						break;

					case Edge.Bottom:
						objCursor = Cursors.SizeNS;
						break;

					case Edge.TopLeft:
						objCursor = Cursors.SizeNWSE;
						break;

					case Edge.TopRight:
						objCursor = Cursors.SizeNESW;
						break;

					case Edge.BottomLeft:
						objCursor = Cursors.SizeNESW;
						break;

					case Edge.BottomRight:
						objCursor = Cursors.SizeNWSE;
						break;
				}
				SetCursor(objCursor);
			}
			else
			{
				// Outside the band neither the cursor nor m_selectedEdge changes.
				return;
			}
		}

		public override void MouseMove(object obj, MouseEventArgs e)
		{
			#region Check if this is current control

			// Only the selected control reacts; for any other control the cursor and size are left
			// alone.
			if (m_thisControl != MainControl.TheDesignerTop.GetSelectedControl())
			{
				return;
			}

			#endregion

			#region Modify the cursor depending on the mouse position and make sure only the main controller can change the cursor.

			// Runs before the mouse-down check, so the cursor shows the edge under the pointer
			// even without a press, and it refreshes m_selectedEdge from local coordinates for the
			// switch below.
			mouseMoveWithNoSelection(e);

			#endregion

			#region Check if the mouse is down

			if (!m_mouseDown)
			{
				return;
			}

			#endregion

			#region Check the cursor not to be default

			// A Default cursor means the last lookup found no edge, so there is nothing to resize.
			if (Cursor.Current == Cursors.Default)
			{
				return;
			}

			#endregion

			#region Do stuff if the cursor is not default

			var objLocation = m_thisControl.Location;
			var objSize = m_thisControl.Size;

			switch (m_selectedEdge)
			{
				case Edge.Left:

					// e.X is the pointer offset from the current left side, so moving Location by
					// it and shrinking Width by it keeps the right side fixed. At X 50 and width
					// 100, e.X of -5 gives X 45 and width 105. An e.X above width minus
					// Utils.MIN_WIDTH is refused with the No cursor, and nothing changes.
					if (e.X > objSize.Width - Utils.MIN_WIDTH)
					{
						SetCursor(Cursors.No);
						return;
					}
					SetCursor(Cursors.SizeWE);
					m_thisControl.Location = new Point(objLocation.X + e.X,
													   objLocation.Y);
					m_thisControl.Width = objSize.Width - e.X;
					break;

				case Edge.Top:

					// Mirrors the Left case on the vertical axis, keeping the bottom side fixed.
					if (e.Y > objSize.Height - Utils.MIN_HEIGHT)
					{
						SetCursor(Cursors.No);
						return;
					}
					SetCursor(Cursors.SizeNS);
					m_thisControl.Location = new Point(objLocation.X,
													   objLocation.Y + e.Y);
					m_thisControl.Height = objSize.Height - e.Y;
					break;

				case Edge.Right:

					// Right and Bottom keep the origin fixed, so the new width or height is the
					// pointer offset itself; offsets at or below the minimum are refused.
					if (e.X <= Utils.MIN_WIDTH)
					{
						SetCursor(Cursors.No);
						return;
					}
					SetCursor(Cursors.SizeWE);
					m_thisControl.Width = e.X;
					break;

				case Edge.Bottom:

					if (e.Y <= Utils.MIN_HEIGHT)
					{
						SetCursor(Cursors.No);
						return;
					}
					SetCursor(Cursors.SizeNS);
					m_thisControl.Height = e.Y;
					break;

				case Edge.TopLeft:

					// Corners combine the two side rules; if either axis breaks its limit, neither
					// axis is changed.
					if (e.X > objSize.Width - Utils.MIN_WIDTH ||
						e.Y > objSize.Height - Utils.MIN_HEIGHT)
					{
						SetCursor(Cursors.No);
						return;
					}
					SetCursor(Cursors.SizeNWSE);
					m_thisControl.Location = new Point(objLocation.X + e.X,
													   objLocation.Y + e.Y);
					m_thisControl.Width = objSize.Width - e.X;
					m_thisControl.Height = objSize.Height - e.Y;
					break;

				case Edge.TopRight:

					if (e.X < Utils.MIN_WIDTH ||
						e.Y > objSize.Height - Utils.MIN_HEIGHT)
					{
						SetCursor(Cursors.No);
						return;
					}
					SetCursor(Cursors.SizeNESW);
					m_thisControl.Location = new Point(objLocation.X,
													   objLocation.Y + e.Y);
					m_thisControl.Width = e.X;
					// Reads the current Height, which still equals objSize.Height here because
					// only Location and Width have been set so far.
					m_thisControl.Height = m_thisControl.Height - e.Y;
					break;

				case Edge.BottomLeft:

					if (e.X > objSize.Width - Utils.MIN_WIDTH ||
						e.Y < Utils.MIN_HEIGHT)
					{
						SetCursor(Cursors.No);
						return;
					}
					SetCursor(Cursors.SizeNESW);

					m_thisControl.Location = new Point(objLocation.X + e.X,
													   objLocation.Y);

					m_thisControl.Width = objSize.Width - e.X;
					m_thisControl.Height = e.Y;
					break;

				case Edge.BottomRight:

					if (e.X < Utils.MIN_WIDTH || e.Y < Utils.MIN_HEIGHT)
					{
						SetCursor(Cursors.No);
						return;
					}
					SetCursor(Cursors.SizeNWSE);
					m_thisControl.Width = e.X;
					m_thisControl.Height = e.Y;
					break;
			}

			#endregion
		}

		public override void MouseUp(object obj, MouseEventArgs e)
		{
			// Any button release ends resizing.
			m_mouseDown = false;
		}

		public override void MouseDown(object obj, MouseEventArgs e)
		{
			if (MouseButtons.Left != e.Button)
			{
				return;
			}
			m_mouseDown = true;
			// mouseMoveWithNoSelection reassigns m_selectedEdge on the next move that lands in the
			// band, before the resize switch reads it.
			m_selectedEdge = findClosestEdge(m_thisControl.Bounds, e.Location);
		}
	}
}

#endregion

#region Selection

namespace Designer.Behaviours
{
	/// <summary>
	/// Shows the properties editor of the linked control when it is pressed, and paints a selection
	/// outline on it.
	/// </summary>
	internal sealed class SelectionBehaviour : Behaviour
	{
		/// <summary>
		/// Outline thickness in pixels; the inset pens draw it inside the rectangle passed to
		/// DrawRectangle.
		/// </summary>
		private const int OUTLINE_WIDTH = 2;

		private readonly Pen m_penOutlineNormal;

		private readonly Pen m_penOutlineSelected;

		private readonly Brush m_brushNormal;

		private readonly Brush m_brushSelected;

		/// <summary>
		/// Chosen anew at each Paint from the current selection state.
		/// </summary>
		private Pen m_currentPen;

		private Brush m_currentBrash;

		public override string Name
		{
			get { return "Selection"; }
		}

		public override bool ShowInMenu
		{
			get { return false; }
		}

		public SelectionBehaviour(BehaviourController control)
			: base(control)
		{
			m_penOutlineNormal = new Pen(Brushes.Red, OUTLINE_WIDTH)
			{
				Alignment = PenAlignment.Inset
			};
			m_penOutlineSelected = new Pen(Brushes.Green, OUTLINE_WIDTH)
			{
				Alignment = PenAlignment.Inset
			};
			m_brushNormal = Brushes.Red;
			m_brushSelected = Brushes.Green;

			m_currentBrash = m_brushNormal;
			m_currentPen = m_penOutlineNormal;
		}

		public override void MouseDown(object sender, MouseEventArgs e)
		{

			// Acts only when the pressed control is not already the selected one, so pressing it
			// again does not rebuild the panel.
			if (MainControl.TheDesignerTop.GetSelectedControl() != MainControl.TheControl)
			{
				if (this.MainControl.TheDesignerTop.ThePropertiesPanel.Controls.Count > 0)
					this.MainControl.TheDesignerTop.ThePropertiesPanel.Controls.Clear();

				// The linked control must implement IStreamable, which supplies the editor placed
				// in the panel.
				Control properties = ((IStreamable)MainControl.TheControl).GetPropsControl();

				this.MainControl.TheDesignerTop.ThePropertiesPanel.Controls.Add(properties);
				// The editor is placed at (0,0) with the panel's size at the moment of the press.
				properties.Location = new Point(0, 0);
				properties.Size = this.MainControl.TheDesignerTop.ThePropertiesPanel.Size;

				// Refreshing the canvas also repaints its child controls, so the outlines of the
				// controls on it are redrawn.
				MainControl.TheCanvasPanel.Refresh();
			}
		}

		public override void Paint(object sender, PaintEventArgs ev)
		{
			// With nothing selected, no outline is drawn at all.
			if (MainControl.TheDesignerTop.GetSelectedControl() == null)
			{
				return;
			}

			if (MainControl.TheDesignerTop.GetSelectedControl() == MainControl.TheControl)
			{
				m_currentBrash = m_brushSelected;
				m_currentPen = m_penOutlineSelected;
			}
			else
			{
				m_currentBrash = m_brushNormal;
				m_currentPen = m_penOutlineNormal;
			}
			// Drawn in the control's own coordinates from (1,1), with width and height reduced by
			// 2. A 100x40 control therefore gets a rectangle from (1,1) to (99,39), which stays
			// inside the control.
			ev.Graphics.DrawRectangle(m_currentPen, 1, 1,
							  MainControl.TheControl.Bounds.Width - 2,
							  MainControl.TheControl.Bounds.Height - 2);
		}
	}
}
#endregion
