using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELVOVEX.NET.CustomControls
{
	/// <summary>
	/// Details view in which only the second column is owner-drawn with wrapped text; the other
	/// columns use default drawing.
	/// </summary>
	[ToolboxBitmap(typeof (ListView))]
	public class CustomMultilineList : ListView
	{
        public CustomMultilineList()
        {
            bool initialized = false;
            try
            {
                this.FullRowSelect = true;
                this.GridLines = true;
                this.View = View.Details;
                this.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                base.DoubleBuffered = true;
                base.OwnerDraw = true;
                initialized = true;
            }
            finally
            {
                if( !initialized )
                {
                    base.Dispose();
                }
            }
        }

        protected override void OnDrawSubItem( DrawListViewSubItemEventArgs e )
        {
            // Index 1 is the second column; IndexOf gives -1 if the subitem is not found, and that
            // case falls back to default drawing.
            if( e.Item.SubItems.IndexOf(e.SubItem) == 1 )
            {
                if( ( e.ItemState & ListViewItemStates.Selected ) != 0 )
                {
                    Rectangle rect = e.Bounds;
                    e.Graphics.FillRectangle( SystemBrushes.MenuHighlight, rect );
                    // ForeColor is written onto the subitem itself, so it is restored to the list
                    // colour whenever the cell is drawn unselected. It is written only when it
                    // changes: under Mono every write repaints the item, which would paint forever.
                    if( e.SubItem.ForeColor != Color.White )
                        e.SubItem.ForeColor = Color.White;
                }
                else
                {
                    Color foreColor = this.ForeColor;
                    if( e.SubItem.ForeColor != foreColor )
                        e.SubItem.ForeColor = foreColor;
                }

                // WordBreak wraps only within the cell bounds; row height is not changed, so lines
                // beyond it are clipped.
                e.DrawText( TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak );
            }
            else
            {
                e.DrawDefault = true;
            }
        }
	}
}
