using System.Windows.Forms;

namespace BELVOVEX.Controls
{
    public partial class VirtualListView
    {
        /// <summary>
        /// Marks the sorted column's header with an arrow; every other column loses its arrow. A
        /// column of minus one clears them all.
        /// </summary>
        protected void SetSortArrow(int column, bool ascending)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                string text = Columns[i].Text.TrimEnd(' ', '\u25B2', '\u25BC');
                if (i == column)
                    text += ascending ? " \u25B2" : " \u25BC";
                Columns[i].Text = text;
            }
        }
    }
}
