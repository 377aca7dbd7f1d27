using System;
using System.Windows.Forms;
using System.Drawing;

namespace BELVOVEX.NET.CustomControls
{
	[ToolboxBitmap(typeof(ListView))]
	public class CustomMultilineList : ListView
	{
		public CustomMultilineList()
		{
			this.FullRowSelect = true;
			this.GridLines = true;
			this.View = View.Details;
			this.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.DoubleBuffered = true;
			this.OwnerDraw = true;
		}

		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			// Only the cells are drawn by hand; the column headers use default drawing.
			e.DrawDefault = true;
			base.OnDrawColumnHeader(e);
		}

		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			// Only the second column is drawn by hand so its text can wrap. All other columns use
			// default drawing.
			if (e.Item.SubItems.IndexOf(e.SubItem) != 1)
			{
				e.DrawDefault = true;
			}
			else
			{
				if ((e.ItemState & ListViewItemStates.Selected) != 0)
				{
					// Draw the background for a selected item.
					e.Graphics.FillRectangle(SystemBrushes.MenuHighlight, e.Bounds);
					// The sub-item colour is set before DrawText, so the text colour matches the
					// selection state. It is set only when it changes: under Mono each set repaints the
					// item, which would paint forever.
					if (e.SubItem.ForeColor != Color.White)
						e.SubItem.ForeColor = Color.White;
				}
				else if (e.SubItem.ForeColor != this.ForeColor)
				{
					e.SubItem.ForeColor = this.ForeColor;
				}
				// Draw the list item text for selected and unselected items.
				e.DrawText(TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
			}
			base.OnDrawSubItem(e);
		}
	}
}
