/*
 * Flat button that keeps a per-state style value and prebuilt shapes and brushes for a two-band
 * gradient look. Mouse, focus, key and enabled events each set m_ButtonStyleIndex to a
 * ButtonStyles value and then call Invalidate, so every state change leads to a repaint.
 * InitializePolygons turns the client rectangle into a notched border path plus overlapping upper
 * and lower clipping paths. InitializeBrushes builds ten vertical gradients over matching
 * rectangles. Both run in the constructor and again from OnSizeChanged, which disposes the old
 * paths and brushes first; the font brush and border pen are likewise disposed and replaced when
 * the color or enabled state changes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace BELVOVEX.Controls
{
    [ToolboxBitmap(typeof(Button))]
    public class GragientButton : Button
    {
        /// <summary>
        /// Current look as an int ButtonStyles value; each event handler below writes it and then
        /// calls Invalidate.
        /// </summary>
        protected int m_ButtonStyleIndex = (int)ButtonStyles.Normal;
        /// <summary>
        /// Counts MouseEnter calls since the last MouseLeave; only the first of them saves the
        /// style to return to.
        /// </summary>
        protected int m_Index = 0;
        /// <summary>
        /// Style that MouseLeave restores. OnMouseEnter saves Normal or Focused here, and a
        /// mouse-up or dragging out while pressed sets it to Focused.
        /// </summary>
        protected int m_CurrentStyle = (int)ButtonStyles.Normal;

        /// <summary>
        /// True between a mouse-down or Space key-down and the matching up event; OnMouseMove uses
        /// it to choose between Pressed and Focused.
        /// </summary>
        protected bool m_ButtonPressed = false;

        /// <summary>
        /// Thirteen points tracing the outline with a one-pixel notch at each corner; the last
        /// point repeats the first.
        /// </summary>
        protected Point[] m_BorderPolygon = new Point[13];
        /// <summary>
        /// Border pen, replaced with a grey one while disabled and the blue one again when enabled;
        /// OnEnabledChanged disposes the old pen each time.
        /// </summary>
        protected Pen m_BorderPolygonPen;

        protected Brush m_UpBrush = null;
        protected Brush m_DownBrush = null;
        /// <summary>
        /// Text brush, rebuilt from ForeColor on a color change and set to grey while disabled,
        /// with the old brush disposed each time.
        /// </summary>
        protected Brush m_FontBrush;
        protected Brush m_MainBrush;

        /// <summary>
        /// Upper and lower gradient bounds, recomputed by InitializeBrushes from the client size.
        /// </summary>
        protected Rectangle m_UpRectangle;
        protected Rectangle m_DownRectangle;

        /// <summary>
        /// Built from the client rectangle by InitializePolygons; OnSizeChanged disposes them
        /// before each rebuild.
        /// </summary>
        protected GraphicsPath m_UpClippingPath;
        protected GraphicsPath m_DownClippingPath;
        protected GraphicsPath m_MainClippingPath;

        /// <summary>
        /// Five pairs of vertical gradients filled by InitializeBrushes: even slots span
        /// m_UpRectangle and odd slots m_DownRectangle, in the order normal, hover, press, second
        /// hover, disabled.
        /// </summary>
        protected LinearGradientBrush[] m_PolygoneBrush = new LinearGradientBrush[10];

        public GragientButton()
        {
            // Flat style with a zero border size keeps the base Button from drawing its own
            // border.
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;

            m_BorderPolygonPen = new Pen(Color.FromArgb(171, 204, 251));

            m_MainBrush = new SolidBrush(Color.White);

            // The text brush follows ForeColor from construction on; OnForeColorChanged keeps it
            // in step afterwards.
            m_FontBrush = new SolidBrush(ForeColor);

            //Call these to initialize the polygons and brush //
            InitializePolygons();
            // Uses whatever client size the control has at construction; any later resize rebuilds
            // both the paths and the brushes.
            InitializeBrushes();
        }

        /// <summary>
        /// Polygons, clipping paths and gradient brushes all come from the client size, so both are
        /// rebuilt, and the old ones disposed, before the base handler runs.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // The old paths are released here because InitializePolygons overwrites these fields
            // without disposing them.
            m_MainClippingPath?.Dispose();
            m_UpClippingPath?.Dispose();
            m_DownClippingPath?.Dispose();
            InitializePolygons();
            // A zero-sized rectangle cannot build a gradient brush, so while the button has no
            // area the old brushes are kept.
            if ((this.ClientRectangle.Width > 0) && (this.ClientRectangle.Height > 0))
            {
                // Disposes each of the ten brushes before InitializeBrushes overwrites every slot;
                // a null slot is skipped.
                Array.ForEach(m_PolygoneBrush, brush => brush?.Dispose());
                InitializeBrushes();
            }

            base.OnSizeChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Pressed lasts from mouse-down until mouse-up, or until the pointer is dragged
            // outside the client area (see OnMouseMove).
            m_ButtonStyleIndex = (int)ButtonStyles.Pressed;
            m_ButtonPressed = true;
            Invalidate();

            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Release leaves the button focused, and m_CurrentStyle is set as well so a later
            // MouseLeave returns to Focused rather than an older saved style.
            m_ButtonStyleIndex = (int)ButtonStyles.Focused;
            m_CurrentStyle = (int)ButtonStyles.Focused;
            m_ButtonPressed = false;
            Invalidate();

            base.OnMouseUp(mevent);
        }

        protected override void OnEnter(EventArgs e)
        {
            m_ButtonStyleIndex = (int)ButtonStyles.Focused;
            Invalidate();

            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Losing focus returns to Normal even if the pointer is still over the button; the
            // next mouse move sets Hovered again.
            m_ButtonStyleIndex = (int)ButtonStyles.Normal;
            Invalidate();

            base.OnLeave(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Saves the restore style only on the first enter since the last leave, so a repeated
            // enter never saves Hovered. Any style other than Focused is saved as Normal. Example:
            // a focused button gets MouseEnter, m_CurrentStyle becomes Focused, the look becomes
            // Hovered, and MouseLeave brings Focused back.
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
            m_Index = m_Index + 1;

            m_ButtonStyleIndex = (int)ButtonStyles.Hovered;
            Invalidate();

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Restores the saved style and resets the counter, so the next enter saves a fresh
            // style.
            m_ButtonStyleIndex = m_CurrentStyle;
            m_Index = 0;
            Invalidate();

            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            // While disabled nothing changes and base.OnMouseMove is not called either.
            if (!Enabled)
            {
            }
            else
            {
                // Three of the four inside/pressed cases change the style: inside and not pressed
                // shows Hovered, inside and pressed shows Pressed, and outside and pressed shows
                // Focused; outside and not pressed keeps the current style.
                if (this.ClientRectangle.Contains(mevent.X, mevent.Y) && !this.m_ButtonPressed)
                {
                    this.m_ButtonStyleIndex = (int)ButtonStyles.Hovered;
                }
                

                if (this.ClientRectangle.Contains(mevent.X, mevent.Y) && this.m_ButtonPressed)
                {
                    this.m_ButtonStyleIndex = (int)ButtonStyles.Pressed;
                }

                // Dragging out while pressed also saves Focused as the restore style, so
                // MouseLeave does not bring back an older Normal.
                if (!this.ClientRectangle.Contains(mevent.X, mevent.Y) && this.m_ButtonPressed)
                {
                    this.m_ButtonStyleIndex = (int)ButtonStyles.Focused;
                    this.m_CurrentStyle = (int)ButtonStyles.Focused;
                }

                // Repaints on every move, even when the style did not change.
                Invalidate();
                base.OnMouseMove(mevent);
            }
        }
   

        protected override void OnForeColorChanged(EventArgs e)
        {
            // Disposes the old brush before replacing it, so each color change frees the previous
            // GDI+ brush.
            m_FontBrush.Dispose();
            m_FontBrush = new SolidBrush(ForeColor);
            base.OnForeColorChanged(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Disabling sets Disabled with grey text and a grey border. Enabling resets to Normal
            // with ForeColor text and the blue border pen. Both branches dispose the previous
            // brush and pen before creating new ones.
            if (!Enabled)
            {
                m_ButtonStyleIndex = (int)ButtonStyles.Disabled;

                m_FontBrush.Dispose();
                m_FontBrush = new SolidBrush(Color.Gray);

                m_BorderPolygonPen.Dispose();
                m_BorderPolygonPen = new Pen(Color.FromArgb(142, 142, 142));
            }
            else
            {
                m_ButtonStyleIndex = (int)ButtonStyles.Normal;

                m_FontBrush.Dispose();
                m_FontBrush = new SolidBrush(ForeColor);

                m_BorderPolygonPen.Dispose();
                m_BorderPolygonPen = new Pen(Color.FromArgb(171, 204, 251));
            }
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            // The base handling runs first; only Space then shows the pressed look, and other keys
            // leave the style alone.
            base.OnKeyDown(kevent);
            if (kevent.KeyCode != Keys.Space)
            {
            }
            else
            {
                m_ButtonStyleIndex = (int)ButtonStyles.Pressed;
                m_ButtonPressed = true;
                Invalidate();
            }
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            // Any key release, not only Space, returns the button to Focused and clears the
            // pressed flag.
            m_ButtonStyleIndex = (int)ButtonStyles.Focused;
            m_ButtonPressed = false;
            Invalidate();

            base.OnKeyUp(kevent);
        }

       

        /// <summary>
        /// Builds all three clipping paths from ClientRectangle. The fields are overwritten without
        /// disposal, so callers other than the constructor must dispose the previous paths first,
        /// as OnSizeChanged does.
        /// </summary>
        protected void InitializePolygons()
        {
            Point[] UpPoygoneData = null;
            Point[] DownPoygoneData = null;

            //Create base border polygon
            m_BorderPolygon[0] = new Point(this.ClientRectangle.Left+1, this.ClientRectangle.Top);
            // For a 100×30 client (Left 0, Top 0, Right 100, Bottom 30) the outline runs (1,0),
            // (98,0), (98,1), (99,1), (99,28), (98,28), (98,29), (1,29) and on back to (1,0),
            // cutting one pixel off each corner.
            m_BorderPolygon[1] = new Point(this.ClientRectangle.Right-1-1, this.ClientRectangle.Top);
            m_BorderPolygon[2] = new Point(this.ClientRectangle.Right - 1 - 1, this.ClientRectangle.Top + 1);
            m_BorderPolygon[3] = new Point(this.ClientRectangle.Right - 1, this.ClientRectangle.Top + 1);
            m_BorderPolygon[4] = new Point(this.ClientRectangle.Right - 1, this.ClientRectangle.Bottom - 1 - 1);
            m_BorderPolygon[5] = new Point(this.ClientRectangle.Right - 1 - 1, this.ClientRectangle.Bottom - 1 - 1);
            m_BorderPolygon[6] = new Point(this.ClientRectangle.Right - 1 - 1, this.ClientRectangle.Bottom - 1);
            m_BorderPolygon[7] = new Point(this.ClientRectangle.Left+1, this.ClientRectangle.Bottom-1);
            m_BorderPolygon[8] = new Point(this.ClientRectangle.Left+1, this.ClientRectangle.Bottom - 1 - 1);
            m_BorderPolygon[9] = new Point(this.ClientRectangle.Left, this.ClientRectangle.Bottom - 1 - 1);
            m_BorderPolygon[10] = new Point(this.ClientRectangle.Left, this.ClientRectangle.Top+1);
            m_BorderPolygon[11] = new Point(this.ClientRectangle.Left+1, this.ClientRectangle.Top+1);
           m_BorderPolygon[12] = new Point(this.ClientRectangle.Left+1, this.ClientRectangle.Top);

            //Create main background polygone clipping path
            m_MainClippingPath = new GraphicsPath();
            m_MainClippingPath.AddPolygon(m_BorderPolygon);


            //Create Up polygone //
            UpPoygoneData = new Point[]
            {
                new Point(this.ClientRectangle.Left +3, this.ClientRectangle.Top+2)
                ,new Point(this.ClientRectangle.Right -1 -1 -1, this.ClientRectangle.Top+2),
                new Point(this.ClientRectangle.Right-1-1-1, this.ClientRectangle.Top+3),
                new Point(this.ClientRectangle.Right-1-1, this.ClientRectangle.Top+3),
                new Point(this.ClientRectangle.Right-1-1, this.ClientRectangle.Bottom/2+1),
                new Point(this.ClientRectangle.Left+2, this.ClientRectangle.Bottom/2+1),
                new Point(this.ClientRectangle.Left+2, this.ClientRectangle.Top+3),
                new Point(this.ClientRectangle.Left+3, this.ClientRectangle.Top+3),
                new Point(this.ClientRectangle.Left+3, this.ClientRectangle.Top+2)
           };



            //Create the up clipping path
            m_UpClippingPath = new GraphicsPath();
            // The upper band spans x from Left+2 to Right-2 and y from Top+2 to Bottom/2+1, with
            // notched top corners; for 100×30 that is y 2 to 16. Bottom/2 uses integer division,
            // so a height of 31 splits at the same row.
            m_UpClippingPath.AddPolygon(UpPoygoneData);

            //Create Down polygone
            DownPoygoneData = new Point[] 
           {
                   new Point(this.ClientRectangle.Right -1 -1, this.ClientRectangle.Bottom/2 - 2)
                ,new Point(this.ClientRectangle.Right -1 -1, this.ClientRectangle.Bottom -1 -2),
                new Point(this.ClientRectangle.Right -1 -2, this.ClientRectangle.Bottom-1-2),
                new Point(this.ClientRectangle.Right -1 -2, this.ClientRectangle.Bottom-1-2),
                new Point(this.ClientRectangle.Left +3, this.ClientRectangle.Bottom -1 -1),
                new Point(this.ClientRectangle.Left +3, this.ClientRectangle.Bottom -1 -1 -1),
                new Point(this.ClientRectangle.Left +2, this.ClientRectangle.Bottom -1 -1 -1),
                new Point(this.ClientRectangle.Left +2, this.ClientRectangle.Bottom/2-1),
                new Point(this.ClientRectangle.Right-1-1, this.ClientRectangle.Bottom/2-1)
           };

            //Create the down clipping path
            m_DownClippingPath = new GraphicsPath();
            // The lower band starts at Bottom/2-2, so it overlaps the upper band around the
            // middle; for 100×30 it spans y 13 to 28, sharing rows 13 to 16 with the upper band.
            m_DownClippingPath.AddPolygon(DownPoygoneData);
        }

        /// <summary>
        /// Every slot of m_PolygoneBrush is overwritten here, so callers dispose the previous
        /// brushes first.
        /// </summary>
        protected void InitializeBrushes()
        {
            // Rectangle takes x, y, width and height, so Right and Bottom act as sizes here: for
            // 100×30 the upper rectangle is (0, 0, 100, 17) and the lower one starts at y 15 with
            // height 30.
            m_UpRectangle = new Rectangle(this.ClientRectangle.Left
               , this.ClientRectangle.Top
               , this.ClientRectangle.Right
               , this.ClientRectangle.Bottom / 2 + 2);

            m_DownRectangle = new Rectangle(this.ClientRectangle.Left
                , this.ClientRectangle.Bottom / 2
                , this.ClientRectangle.Right
                , this.ClientRectangle.Bottom);

            Color ButtonBackgroundColorLight = Color.FromArgb(217, 232, 253);
            Color ButtonBackgroundColorDark = Color.FromArgb(244, 248, 254);
            // Each gradient is vertical and runs from the first color at the rectangle's top to
            // the second at its bottom.
            m_PolygoneBrush[0] = new LinearGradientBrush(m_UpRectangle, ButtonBackgroundColorDark, ButtonBackgroundColorLight, LinearGradientMode.Vertical);

            Color ButtonBackgroundColorLight2 = Color.FromArgb(210, 228, 253);
            Color ButtonBackgroundColorDark2 = Color.FromArgb(190, 215, 252);
            m_PolygoneBrush[1] = new LinearGradientBrush(m_DownRectangle, ButtonBackgroundColorDark2, ButtonBackgroundColorLight2, LinearGradientMode.Vertical);

            //Hover style //
            Color HoverButtonBackgroundColorLight = Color.FromArgb(255, 151, 43);
            Color HoverButtonBackgroundColorDark = Color.FromArgb(248, 230, 157);
            m_PolygoneBrush[2] = new LinearGradientBrush(m_UpRectangle, HoverButtonBackgroundColorDark, HoverButtonBackgroundColorLight, LinearGradientMode.Vertical);

            Color HoverButtonBackgroundColorLight2 = Color.FromArgb(255, 164, 64);
            Color HoverButtonBackgroundColorDark2 = Color.FromArgb(255, 141, 22);
            m_PolygoneBrush[3] = new LinearGradientBrush(m_DownRectangle, HoverButtonBackgroundColorDark2, HoverButtonBackgroundColorLight2, LinearGradientMode.Vertical);

            //Press style //
            Color PressButtonBackgroundColorLight = Color.FromArgb(252, 206, 80);
            Color PressButtonBackgroundColorDark = Color.FromArgb(251, 221, 141);
            m_PolygoneBrush[4] = new LinearGradientBrush(m_UpRectangle, PressButtonBackgroundColorDark, PressButtonBackgroundColorLight, LinearGradientMode.Vertical);

            Color PressButtonBackgroundColorLight2 = Color.FromArgb(250, 211, 105);
            Color PressButtonBackgroundColorDark2 = Color.FromArgb(248, 182, 2);
            m_PolygoneBrush[5] = new LinearGradientBrush(m_DownRectangle, PressButtonBackgroundColorDark2, PressButtonBackgroundColorLight2, LinearGradientMode.Vertical);

            //Hover2 style //
            Color HoverButtonBackgroundColorLight3 = Color.FromArgb(172, 211, 238);
            Color HoverButtonBackgroundColorDark3 = Color.FromArgb(211, 231, 244);
            m_PolygoneBrush[6] = new LinearGradientBrush(m_UpRectangle, HoverButtonBackgroundColorDark3, HoverButtonBackgroundColorLight3, LinearGradientMode.Vertical);

            Color HoverButtonBackgroundColorLight4 = Color.FromArgb(195, 225, 247);
            Color HoverButtonBackgroundColorDark4 = Color.FromArgb(138, 196, 235);
            m_PolygoneBrush[7] = new LinearGradientBrush(m_DownRectangle, HoverButtonBackgroundColorDark4, HoverButtonBackgroundColorLight4, LinearGradientMode.Vertical);

            //Disable style //
            Color DisableButtonBackgroundColorLight = Color.FromArgb(230, 230, 230);
            Color DisableButtonBackgroundColorDark = Color.FromArgb(246, 246, 246);
            m_PolygoneBrush[8] = new LinearGradientBrush(m_UpRectangle, DisableButtonBackgroundColorDark, DisableButtonBackgroundColorLight, LinearGradientMode.Vertical);

            Color DisableButtonBackgroundColorLight2 = Color.FromArgb(223, 223, 223);
            Color DisableButtonBackgroundColorDark2 = Color.FromArgb(209, 209, 209);
            m_PolygoneBrush[9] = new LinearGradientBrush(m_DownRectangle, DisableButtonBackgroundColorDark2, DisableButtonBackgroundColorLight2, LinearGradientMode.Vertical);

        }

        /// <summary>
        /// Values 0 to 4, stored as ints in m_ButtonStyleIndex and m_CurrentStyle.
        /// </summary>
        public enum ButtonStyles
        {
            Normal,
            Pressed,
            Hovered,
            Focused,
            Disabled
        }
    }
}
