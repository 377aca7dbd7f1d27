/*
 * Two ListView subclasses. CustomListView stores a preset style, where ListStyle_1 switches to an
 * owner-drawn, single-select details view. It also offers optional alternating row colors, which
 * OnDrawItem writes into each item's BackColor before the default drawing runs.
 * DoubleBufferListView only turns on double buffering.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;

namespace BELVOVEX.Controls
{
    [ToolboxBitmap(typeof(ListView))]
    public class CustomListView : ListView
    {
        private EListViewCustomStyles m_ListViewCustomStyles;
        private Boolean m_ActivateColorLines = false;
        private Color m_OddColor;
        private Color m_EvenColor;

        public enum EListViewCustomStyles { ListStyle_1, ListStyle_2 };

        public CustomListView()
        {
            //Set Default Color Lines //
            m_OddColor = Color.FromArgb(247, 250, 253);

            m_EvenColor = Color.FromArgb(255, 255, 255);
        }

        [CategoryAttribute("List View Settings"),
        Description("This property will be automaticly set some properties.")]
        public EListViewCustomStyles ListViewCustomStyles
        {
            set
            {
                m_ListViewCustomStyles = value;

                // Only ListStyle_1 changes any settings; ListStyle_2 is stored and returned but
                // applies nothing.
                switch (m_ListViewCustomStyles)
                {
                    case EListViewCustomStyles.ListStyle_1:

                        View = View.Details;
                        FullRowSelect = true;
                        GridLines = true;
                        HeaderStyle = ColumnHeaderStyle.None;
                        HideSelection = false;
                        MultiSelect = false;
                        // OwnerDraw is what makes OnDrawItem run, so the color lines appear only
                        // with this style or when OwnerDraw is set elsewhere.
                        OwnerDraw = true;

                        break;
                }
            }

            get
            {
                return m_ListViewCustomStyles;
            }

        }

        //Use These properties in Odd Even Color Lines //
        [CategoryAttribute("List View Color Lines"),
        Description("Set to true if you want List View to have color lines.")]
        public Boolean ActivateColorLines
        {
            get
            {
                return m_ActivateColorLines;
            }
            set
            {
                m_ActivateColorLines = value;
            }
        }

        [CategoryAttribute("List View Color Lines"),
        Description("Set the color of the List View Odd Item")]
        public Color OddColor
        {
            get
            {
                return m_OddColor;
            }
            set
            {
                m_OddColor = value;
            }
        }

        [CategoryAttribute("List View Color Lines"),
        Description("Set the color of List View Even Item")]
        public Color EvenColor
        {
            get
            {
                return m_EvenColor;
            }
            set
            {
                m_EvenColor = value;
            }
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // DrawDefault hands the drawing back to the system, which then uses the BackColor set
            // just below.
            e.DrawDefault = true;
            if (m_ActivateColorLines)
            {
                // Parity is by item index, so the first row (index 0) gets EvenColor, white by
                // default, and the second row gets OddColor.
                if (e.ItemIndex % 2 == 0)
                {
                    e.Item.BackColor = m_EvenColor;

                }
                else
                {
                    e.Item.BackColor = m_OddColor;
                }
            }
            base.OnDrawItem(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }

        /// <summary>
        /// Empty and without a base call, so no Paint event is raised from this override.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        }
    }

    [ToolboxBitmap(typeof(ListView))]
    public class DoubleBufferListView : ListView
    {
        public DoubleBufferListView()
        {
            // Double buffering paints into an off-screen buffer first, which reduces flicker when
            // items redraw.
            DoubleBuffered = true;
        }
    }
}
