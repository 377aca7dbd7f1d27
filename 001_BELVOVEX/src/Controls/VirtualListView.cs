/*
 * ListView that tracks one selected column and a sort direction, and updates both when a column
 * header is clicked. Clicking the column already selected flips the direction; clicking another
 * column resets to ascending and selects it. Both setters pass the new state to SetSortArrow.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;

namespace BELVOVEX.Controls
{
    [ToolboxBitmap(typeof(ListView))]
    public partial class VirtualListView : ListView
    {
        private int m_SelectedColumn;
        private bool m_SortAscending;

        public VirtualListView()
        {
            SetStyle(
                 ControlStyles.OptimizedDoubleBuffer
                 | ControlStyles.AllPaintingInWmPaint,
                 true);

            // -1 means no column is selected, so the first header click always counts as a new
            // column.
            m_SelectedColumn = -1;
            m_SortAscending = true;
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            if (e.Column == m_SelectedColumn)
            {
                SortAscending = !m_SortAscending;
            }
            else
            {
                // The direction is set before SelectedColumn because that setter passes
                // m_SortAscending on to SetSortArrow.
                m_SortAscending = true;
                SelectedColumn = e.Column;
            }
            // The base runs after the state changes, so ColumnClick handlers read the updated
            // values.
            base.OnColumnClick(e);
        }

        public int SelectedColumn
        {
            get
            {
                return m_SelectedColumn;
            }
            set
            {
                // Reading Handle creates the window handle if it does not exist yet, before the
                // message is sent.
                Module1.SendMessage(Handle.ToInt32(),
                    0x108Cu,
                    (uint)value, 0);
                m_SelectedColumn = value;
                SetSortArrow(value, m_SortAscending);
            }
        }

        public bool SortAscending
        {
            get
            {
                return m_SortAscending;
            }
            set
            {
                m_SortAscending = value;
                SetSortArrow(m_SelectedColumn, value);
            }
        }
    }
}
