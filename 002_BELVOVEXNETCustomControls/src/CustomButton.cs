/*
 * Extends the WinForms Button with a visual state kept in m_ButtonStyleIndex as one of the
 * ButtonStyles values. Mouse, keyboard, focus and enabled-state handlers each set that index and
 * call Invalidate so the control repaints. m_CurrentStyle and m_Index let a mouse leave restore
 * the state seen before the first enter. The constructor makes the button flat and creates the
 * brush and pens that Dispose releases.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace BELVOVEX.NET.CustomControls
{
	public class CustomButton : Button
	{
		protected SolidBrush m_SolidBrush;
		protected Pen m_UpLevelPen;
		protected Pen m_DownLevelPen;
		protected Pen m_BoarderPen;
		protected int m_ButtonStyleIndex;
		/// <summary>
		/// Counts OnMouseEnter calls since the last leave; only the first one records
		/// m_CurrentStyle.
		/// </summary>
		protected int m_Index;
		/// <summary>
		/// Style put back into m_ButtonStyleIndex when the mouse leaves.
		/// </summary>
		protected int m_CurrentStyle;
		protected Enum m_ButtonStyle;
		protected bool m_ButtonPressed;

		public enum ButtonStyles
		{
			Disabled = 4,
			Focused = 3,
			Hovered = 2,
			Pressed = 1,
			Normal = 0,
		}

		public CustomButton()
			: base()
		{
			FlatStyle = FlatStyle.Flat;
			m_SolidBrush = new SolidBrush(ForeColor);
			m_UpLevelPen = new Pen(Color.White);
			m_DownLevelPen = new Pen(Color.White);
			m_BoarderPen = new Pen(Color.Gray);
			m_ButtonPressed = false;
			m_ButtonStyleIndex = (int)ButtonStyles.Normal;
			m_Index = 0;
			m_CurrentStyle = (int)ButtonStyles.Normal;
		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			m_ButtonStyleIndex = (int)ButtonStyles.Pressed;
			m_ButtonPressed = true;
			Invalidate();
			base.OnMouseDown(mevent);
		}

		protected override void OnMouseMove(MouseEventArgs mevent)
		{
			// A disabled button keeps its Disabled style during mouse moves.
			if(Enabled == false)
				return;
			// Dragging a pressed button off the control shows Focused and saves it as the style to
			// restore on leave; returning inside shows Pressed again.
			if(!ClientRectangle.Contains(mevent.X, mevent.Y) && m_ButtonPressed)
			{
				m_ButtonStyleIndex = (int)ButtonStyles.Focused;
				m_CurrentStyle = m_ButtonStyleIndex;
			}
			if(ClientRectangle.Contains(mevent.X, mevent.Y) && m_ButtonPressed)
				m_ButtonStyleIndex = (int)ButtonStyles.Pressed;
			if(ClientRectangle.Contains(mevent.X, mevent.Y) && !m_ButtonPressed)
				m_ButtonStyleIndex = (int)ButtonStyles.Hovered;
			Invalidate();
			base.OnMouseMove(mevent);
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			m_ButtonStyleIndex = (int)ButtonStyles.Focused;
			m_CurrentStyle = (int)ButtonStyles.Focused;
			m_ButtonPressed = false;
			Invalidate();
			base.OnMouseUp(mevent);
		}

		protected override void OnKeyDown(KeyEventArgs kevent)
		{
			base.OnKeyDown (kevent);
			// Only Space shows the pressed look; base handling runs first for every key.
			if(kevent.KeyCode != 
				Keys.Space)
				return;
			m_ButtonStyleIndex = (int)ButtonStyles.Pressed;
			m_ButtonPressed = true;
			Invalidate();
		}

		protected override void OnKeyUp(KeyEventArgs kevent)
		{
			m_ButtonStyleIndex = (int)ButtonStyles.Focused;
			m_ButtonPressed = false;
			Invalidate();
			base.OnKeyUp(kevent);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			// Example: when a focused button is entered, m_CurrentStyle becomes Focused and
			// m_Index becomes 1. A repeated enter before leaving skips this block, and
			// OnMouseLeave then restores Focused and resets m_Index to 0.
			if (m_Index == 0)
			{
				if (m_ButtonStyleIndex == (int)ButtonStyles.Focused)
				{ 
					m_CurrentStyle = (int)ButtonStyles.Focused;
				}
				else
				{
					m_CurrentStyle = (int)ButtonStyles.Normal;
				}
			}
			m_Index++;
			m_ButtonStyleIndex = (int)ButtonStyles.Hovered;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			m_ButtonStyleIndex = m_CurrentStyle;
			m_Index = 0;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnEnter(EventArgs e)
		{
			m_ButtonStyleIndex = (int)ButtonStyles.Focused;
			Invalidate();
			base.OnEnter(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			m_ButtonStyleIndex = (int)ButtonStyles.Normal;
			Invalidate();
			base.OnLeave(e);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			// The old brush is disposed before it is replaced: gray text when disabled, ForeColor
			// otherwise.
			m_SolidBrush.Dispose();
			if(this.Enabled == false)
			{
				m_ButtonStyleIndex = (int)ButtonStyles.Disabled;
				m_SolidBrush = new SolidBrush(Color.Gray);
			}
			else
			{
				m_ButtonStyleIndex = (int)ButtonStyles.Normal;
				m_SolidBrush = new SolidBrush(this.ForeColor);
			}
			Invalidate();
			base.OnEnabledChanged(e);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				m_SolidBrush.Dispose();
				m_UpLevelPen.Dispose();
				m_DownLevelPen.Dispose();
				m_BoarderPen.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
