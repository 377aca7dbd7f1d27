/*
 * Draws a rounded WinForms button with a gradient fill, whose fill colour fades between a base
 * colour and a hover colour on a timer. Mouse, keyboard, focus and Enabled handlers only set the
 * state index in m_ButtonStyleIndex and call Invalidate. OnPaint then loads that state's colour
 * into the channel fields A0, R0, G0 and B0, and FillGradients builds every shaded layer from
 * those fields. TimerTick moves the channels one step at a time toward ColorOn while the button is
 * hovered, or back toward ColorBase once it is Normal, and repaints as it goes. DrawArc gives the
 * rounded outline for both painting and the window Region, and squares the corners on the sides
 * that GroupPosition marks as joined. The colour setters also derive matching border colours, so
 * the order in which properties are set matters.
 */
namespace BELVOVEX.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// The toolbox shows the standard Button icon for this control. Because it derives from Button,
    /// Click and the other button behaviour come from the base class.
    /// </summary>
    [ToolboxBitmap(typeof(Button))]
    public class FadeButton : Button
    {
        // Fields
        private Timer m_Timer;
        /// <summary>
        /// Holds the current visual state as an int ButtonMode value. The event handlers write it;
        /// OnPaint, FillGradients and TimerTick branch on it.
        /// </summary>
        private int m_ButtonStyleIndex;
        /// <summary>
        /// Holds the state to return to when the mouse leaves, either Focused or Normal. The first
        /// MouseEnter records it, and MouseUp or dragging off while pressed updates it.
        /// </summary>
        private int m_CurrentStyle;
        /// <summary>
        /// Counts MouseEnter events since the last MouseLeave, so only the first enter records
        /// m_CurrentStyle. Without this, a repeat enter would see Hovered, store Normal, and lose a
        /// remembered Focused.
        /// </summary>
        private int m_Index;
        /// <summary>
        /// Sets how far a channel moves per timer tick. At 0, both hover and UpdateLeave switch
        /// colours at once instead of fading.
        /// </summary>
        private int m_FadingSpeed;
        /// <summary>
        /// A0, R0, G0 and B0 hold the channels of the colour being painted right now. They stay 0
        /// until OnCreateControl or the ColorBase setter loads them, because the constructor
        /// assigns m_BaseColor without going through that setter.
        /// </summary>
        private int A0;
        private int R0;
        private int G0;
        private int B0;
        /// <summary>
        /// TimerTick picks these step sizes again on every tick: FadingSpeed while a channel is far
        /// from its target, 1 when it is close. A channel therefore lands exactly on the target and
        /// never overshoots it.
        /// </summary>
        private int m_fR;
        private int m_fG;
        private int m_fB;
        private int m_fA;
        private int m_XMouse;
        private int m_YMouse;
        private int m_Radius;
        private bool m_Mouse;
        private bool m_KeepPress;
        private bool m_IsPressed;
        private bool m_KeyPressed;
        private bool m_ButtonPressed;
        /// <summary>
        /// DrawArc and DrawShadow read this to square off the corners on the joined side.
        /// </summary>
        private GroupPos m_Grouppos;
        /// <summary>
        /// FillGradients checks this field. OnPaint forces it to Yes for the pressed, hovered,
        /// focused and disabled states.
        /// </summary>
        private EShowBase m_ShowBase;
        /// <summary>
        /// Starts as Yes, the zero value of EShowBase, until ShowBase is set.
        /// </summary>
        private EShowBase m_TempShowBase;
        private Color m_ColorOn;
        private Color m_BaseStroke;
        private Color m_OnStroke;
        /// <summary>
        /// The border colour for the current paint. OnPaint and UpdateLeave copy it from the
        /// per-state stroke colours.
        /// </summary>
        private Color m_ColorStroke;
        private Color m_BaseColor;
        private Color m_PressColor;
        private Color m_PressStroke;
        private Color m_DisabledColor;
        private Color m_DisabledStroke;

        // Methods
        public FadeButton()
        {
            // UserPaint hands all drawing to OnPaint. SupportsTransparentBackColor must be on
            // before BackColor is set to Transparent below, because WinForms rejects a transparent
            // BackColor on a control without it.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.Opaque, false);
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = FlatStyle.Flat;
            base.BackColor = Color.Transparent;
            this.m_Timer = new Timer
            {
                Interval = 5
            };
            this.m_Timer.Tick += new EventHandler(this.TimerTick);
            // Both the shown state and the remembered state start as Normal.
            this.m_ButtonStyleIndex = (int)ButtonMode.Normal;
            this.m_ButtonPressed = false;
            this.m_CurrentStyle = (int)ButtonMode.Normal;
            this.m_Index = 0;
            this.m_FadingSpeed = 15;
            // m_Radius is used as the width and height of each corner's arc box, so 6 gives
            // corners of about 3 pixels radius.
            this.m_Radius = 6;
            this.m_ShowBase = EShowBase.Yes;
            this.m_XMouse = 0;
            this.m_YMouse = 0;
            this.m_Mouse = false;
            this.m_KeepPress = false;
            this.m_IsPressed = false;
            this.m_KeyPressed = false;
            // The step sizes start at 1; TimerTick recomputes them before it uses them.
            this.m_fR = 1;
            this.m_fG = 1;
            this.m_fB = 1;
            this.m_fA = 1;
            this.A0 = 0;
            this.R0 = 0;
            this.G0 = 0;
            this.B0 = 0;

            // Default fill and border colours for each state, with every border at alpha 100. They
            // are assigned directly, so the border derivation in the colour setters does not run
            // for them.
            this.m_ColorOn = Color.FromArgb(0xff, 0xd5, 0x59);

            this.m_OnStroke = Color.FromArgb(100, 0x4c, 0x3f, 0x1a);

            this.m_BaseColor = Color.FromArgb(0xba, 0xd1, 0xef);

            this.m_BaseStroke = Color.FromArgb(100, 0x3b, 0x42, 0x4c);

            this.m_ColorStroke = Color.FromArgb(0xff, 0xff, 0xff);

            this.m_PressColor = Color.FromArgb(0xff, 0x7f, 0);

            this.m_PressStroke = Color.FromArgb(100, 0x99, 0x4c, 0);

            this.m_DisabledColor = Color.FromArgb(0x9d, 0x9d, 0x9d);

            this.m_DisabledStroke = Color.FromArgb(100, 0x4c, 0x4c, 0x4c);
        }

        // Properties
        [Category("Button Settings")]
        [Description("Set the Fading Speed of the Button.")]
        public int FadingSpeed
        {
            get
            {
                return this.m_FadingSpeed;
            }
            set
            {
                // Negative values are ignored. 0 is accepted and turns fading off.
                if (value > -1)
                {
                    this.m_FadingSpeed = value;
                }
            }
        }

        [Category("Button Settings")]
        [Description("Set the color of the button borders when it is in normal mode.")]
        public Color ColorBaseStroke
        {
            get
            {
                return this.m_BaseStroke;
            }
            set
            {
                this.m_BaseStroke = value;
            }
        }

        /// <summary>
        /// Only UpdateLeave reads this, together with KeepPress. Within this class, only this
        /// setter writes it.
        /// </summary>
        [Category("Button Settings")]
        [Description("")]
        public bool IsPressed
        {
            get
            {
                return this.m_IsPressed;
            }
            set
            {
                this.m_IsPressed = value;
            }
        }

        [Description("Keep the button pressed if this property is active.")]
        [Category("Button Settings")]
        public bool KeepPress
        {
            get
            {
                return this.m_KeepPress;
            }
            set
            {
                this.m_KeepPress = value;
            }
        }

        [Description("Set if you want button to have custom look or no.")]
        [Category("Button Settings")]
        public EShowBase ShowBase
        {
            get
            {
                return this.m_ShowBase;
            }
            set
            {
                // Both fields are written, so the restore in UpdateLeave goes back to this new
                // value after a paint has forced m_ShowBase to Yes.
                this.m_ShowBase = value;
                this.m_TempShowBase = value;
                this.Invalidate();
            }
        }

        [Description("Set the Style of the button, if it is normal or not.")]
        [Category("Button Settings")]
        public GroupPos GroupPosition
        {
            get
            {
                return this.m_Grouppos;
            }
            set
            {
                this.m_Grouppos = value;
                this.Invalidate();
            }
        }

        [Category("Button Settings")]
        [Description("Set the Radius of the Button.")]
        public int Radius
        {
            get
            {
                return this.m_Radius;
            }
            set
            {
                // Zero and negative radii are ignored, but the control repaints either way.
                if (value > 0)
                {
                    this.m_Radius = value;
                }
                this.Invalidate();
            }
        }

        [Category("Button Settings")]
        [Description("Set the Color of button borders when the focus is on it.")]
        public Color ColorOnStroke
        {
            get
            {
                return this.m_OnStroke;
            }
            set
            {
                this.m_OnStroke = value;
            }
        }

        [Category("Button Settings")]
        [Description("Set the Color of the button when the focus is on it.")]
        public Color ColorOn
        {
            get
            {
                return this.m_ColorOn;
            }
            set
            {
                this.m_ColorOn = value;
                // The hover border is derived from ColorOn through FadeButtonColor. Setting
                // ColorOn therefore replaces any ColorOnStroke set before it, so set a custom
                // stroke afterwards.
                FadeButtonColor color = new FadeButtonColor(this.m_ColorOn);
                if (color.BC < 50)
                {
                    color.SetBrightness(60);
                }
                else
                {
                    color.SetBrightness(30);
                }
                // The derived border gets alpha 100 when the base border has any alpha and 0
                // otherwise, so a hidden base border hides this one too.
                if (this.m_BaseStroke.A > 0)
                {
                    this.m_OnStroke = Color.FromArgb(100, color.GetColor());
                }
                else
                {
                    this.m_OnStroke = Color.FromArgb(0, color.GetColor());
                }
                this.Invalidate();
            }
        }

        [Category("Button Settings")]
        [Description("Set the color of the button borders when it is Pressed.")]
        public Color ColorPressStroke
        {
            get
            {
                return this.m_PressStroke;
            }
            set
            {
                this.m_PressStroke = value;
            }
        }

        [Description("Set the Color of the button when it is Pressed.")]
        [Category("Button Settings")]
        public Color ColorPress
        {
            get
            {
                return this.m_PressColor;
            }
            set
            {
                this.m_PressColor = value;
                // Derives the press border the same way as ColorOn does. Set ColorPressStroke
                // after ColorPress to keep a custom border.
                FadeButtonColor color = new FadeButtonColor(this.m_PressColor);
                if (color.BC < 50)
                {
                    color.SetBrightness(60);
                }
                else
                {
                    color.SetBrightness(30);
                }
                if (this.m_BaseStroke.A > 0)
                {
                    this.m_PressStroke = Color.FromArgb(100, color.GetColor());
                }
                else
                {
                    this.m_PressStroke = Color.FromArgb(0, color.GetColor());
                }
                this.Invalidate();
            }
        }

        [Category("Button Settings")]
        [Description("Set the Color of the button when it is Disabled.")]
        public Color ColorDisabled
        {
            get
            {
                return this.m_DisabledColor;
            }
            set
            {
                this.m_DisabledColor = value;
                // Derives the disabled border the same way. Setting ColorDisabled replaces any
                // ColorDisabledStroke set before it.
                FadeButtonColor color = new FadeButtonColor(this.m_DisabledColor);
                if (color.BC < 50)
                {
                    color.SetBrightness(60);
                }
                else
                {
                    color.SetBrightness(30);
                }
                if (this.m_BaseStroke.A > 0)
                {
                    this.m_DisabledStroke = Color.FromArgb(100, color.GetColor());
                }
                else
                {
                    this.m_DisabledStroke = Color.FromArgb(0, color.GetColor());
                }
                this.Invalidate();
            }
        }

        [Category("Button Settings")]
        [Description("Set the color of the button borders when it is Disabled.")]
        public Color ColorDisabledStroke
        {
            get
            {
                return this.m_DisabledStroke;
            }
            set
            {
                this.m_DisabledStroke = value;
            }
        }

        [Description("Set the Base color of the button.")]
        [Category("Button Settings")]
        public Color ColorBase
        {
            get
            {
                return this.m_BaseColor;
            }
            set
            {
                this.m_BaseColor = value;
                // Copying the channels into the current-colour fields makes the next paint show
                // the new base at once, rather than fading to it.
                this.R0 = this.m_BaseColor.R;
                this.B0 = this.m_BaseColor.B;
                this.G0 = this.m_BaseColor.G;
                this.A0 = this.m_BaseColor.A;
                FadeButtonColor color = new FadeButtonColor(this.m_BaseColor);
                if (color.BC < 50)
                {
                    color.SetBrightness(60);
                }
                else
                {
                    color.SetBrightness(30);
                }
                // Here the alpha test is on the base colour itself. A transparent base gives a
                // transparent base border, and through m_BaseStroke.A it also makes transparent
                // any hover, press or disabled border derived afterwards. So set ColorBase before
                // the other colours.
                if (this.m_BaseColor.A > 0)
                {
                    this.m_BaseStroke = Color.FromArgb(100, color.GetColor());
                }
                else
                {
                    this.m_BaseStroke = Color.FromArgb(0, color.GetColor());
                }
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // A disabled control paints as Disabled, whatever state the mouse or keyboard handlers
            // left.
            if (!this.Enabled)
            {
                this.m_ButtonStyleIndex = (int)ButtonMode.Disabled;
            }
            Graphics gr = pevent.Graphics;
            gr.SmoothingMode = SmoothingMode.HighQuality;
            gr.InterpolationMode = InterpolationMode.High;
            GraphicsPath pa = new GraphicsPath();
            // The outline rectangle is one pixel smaller than the control. Edges drawn at Width-1
            // and Height-1 then fall on the last visible column and row. With Width 100, Height 30
            // and Radius 6, the top-right arc box spans x 93 to 99 and the bottom arcs y 23 to 29.
            Size @sz2 = new Size(this.Width - 1, this.Height - 1);
            Point @pt2 = new Point(0, 0);
            Rectangle @re2 = new Rectangle(pt2, sz2);
            DrawArc(re2, pa);
            switch (this.m_ButtonStyleIndex)
            {
                // A Normal paint goes through UpdateLeave, which restores the base border and
                // ShowBase and starts the fade toward ColorBase. This is skipped while
                // m_KeyPressed is true.
                case (int)ButtonMode.Normal:
                    if (!this.m_KeyPressed)
                    {
                        this.UpdateLeave();
                    }
                    break;

                case (int)ButtonMode.Pressed:
                    // Pressed takes the press colour's RGB at once, with no fade, and leaves A0 at
                    // whatever the previous state set.
                    R0 = ColorPress.R;
                    G0 = ColorPress.G;
                    B0 = ColorPress.B;
                    m_ColorStroke = ColorPressStroke;
                    // This forces the custom look while pressed. The setting itself stays in
                    // m_TempShowBase.
                    m_ShowBase = EShowBase.Yes;
                    m_XMouse = PointToClient(Cursor.Position).X;
                    m_YMouse = PointToClient(Cursor.Position).Y;
                    m_Mouse = true;
                    break;

                case (int)ButtonMode.Hovered:
                    m_ColorStroke = ColorOnStroke;
                    // The ShowBase setter keeps the setting in m_TempShowBase, so UpdateLeave can
                    // put it back after it is forced to Yes here.
                    m_ShowBase = EShowBase.Yes;
                    m_XMouse = PointToClient(Cursor.Position).X;
                    m_Mouse = true;
                    // Alpha 200 is above the 80 that FillGradients needs for the gloss and the
                    // inner light line, so a hovered button always shows both. With FadingSpeed 0
                    // the hover colour is applied here at once; otherwise the timer fades R0, G0
                    // and B0 toward ColorOn.
                    A0 = 200;
                    if (m_FadingSpeed == 0)
                    {
                        R0 = m_ColorOn.R;
                        G0 = m_ColorOn.G;
                        B0 = m_ColorOn.B;
                    }
                    this.m_Timer.Start();
                    break;

                case (int)ButtonMode.Focused:
                    // The focused look is the base colour made 50 darker in each channel. A
                    // channel below 50 stops at 0, as Color.FromArgb takes no negative value.
                    R0 = Math.Max(ColorBase.R - 50, 0);
                    G0 = Math.Max(ColorBase.G - 50, 0);
                    B0 = Math.Max(ColorBase.B - 50, 0);
                    A0 = Math.Max(ColorBase.A - 50, 0);
                    this.m_ColorStroke = this.ColorBaseStroke;
                    this.m_ShowBase = EShowBase.Yes;
                    break;

                case (int)ButtonMode.Disabled:
                    this.R0 = this.ColorDisabled.R;
                    this.G0 = this.ColorDisabled.G;
                    this.B0 = this.ColorDisabled.B;
                    // Alpha 60 is below the 80 threshold in FillGradients, so a disabled button
                    // gets no gloss highlight and no inner light line.
                    this.A0 = 60;
                    this.m_ColorStroke = this.ColorDisabledStroke;
                    this.m_ShowBase = EShowBase.Yes;
                    break;
            }
            // FillGradients builds its own paths from the current size, taking its colours from
            // the channel fields set above. The text is drawn last, on top.
            this.FillGradients(gr, pa);
            pa.Dispose();
            this.DrawString(gr);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Loads the base colour into the channel fields so the first paint and the first fade
            // start from it. A disabled control instead keeps the values that OnPaint sets for
            // Disabled.
            if (this.m_ButtonStyleIndex != (int)ButtonMode.Disabled)
            {
                this.A0 = this.ColorBase.A;
                this.R0 = this.ColorBase.R;
                this.G0 = this.ColorBase.G;
                this.B0 = this.ColorBase.B;
                this.m_ColorStroke = this.m_BaseStroke;
            }
            // The Region rectangle starts at (-1,-1) and is Radius larger than the control.
            // DrawArc places the right and bottom arcs from re.Width and re.Height, not from
            // re.Right and re.Bottom. So with Width 100, Height 30 and Radius 6, the top-right arc
            // box spans x 100 to 106 and the bottom arcs span y 30 to 36.
            Size @sz = new Size(this.Width + this.m_Radius, this.Height + this.m_Radius);
            Point @pt = new Point(-1, -1);
            Rectangle @re = new Rectangle(pt, sz);
            // A control with zero width or height gets no new Region.
            if ((this.Size.Width > 0) && (this.Size.Height > 0))
            {
                GraphicsPath pa = new GraphicsPath();
                this.DrawArc(re, pa);
                // Setting Region clips the window to this outline, so the parent shows through
                // outside it.
                this.Region = new Region(pa);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // Rebuilds the clip with the same geometry as OnCreateControl on every resize, so the
            // Region follows the new size. This happens before base.OnResize runs.
            Size @sz = new Size(this.Width + this.m_Radius, this.Height + this.m_Radius);
            Point @pt = new Point(-1, -1);
            Rectangle @re = new Rectangle(pt, sz);
            if ((this.Size.Width > 0) && (this.Size.Height > 0))
            {
                GraphicsPath pa = new GraphicsPath();
                this.DrawArc(re, pa);
                this.Region = new Region(pa);
            }
            base.OnResize(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            this.m_ButtonStyleIndex = (int)ButtonMode.Pressed;
            // m_ButtonPressed lets OnMouseMove tell a drag while held apart from a plain hover.
            this.m_ButtonPressed = true;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // Release shows Focused and also records it as the state to return to when the pointer
            // leaves.
            this.m_ButtonStyleIndex = (int)ButtonMode.Focused;
            this.m_CurrentStyle = (int)ButtonMode.Focused;
            this.m_ButtonPressed = false;
            this.Invalidate();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Gaining focus shows the darkened Focused look. Losing focus in OnLeave returns to
            // Normal, which starts the fade back.
            this.m_ButtonStyleIndex = (int)ButtonMode.Focused;
            this.Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            this.m_ButtonStyleIndex = (int)ButtonMode.Normal;
            this.Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (this.m_Index == 0)
            {
                // On the first enter, remember whether the button was focused, so OnMouseLeave can
                // return to that look.
                if (this.m_ButtonStyleIndex == (int)ButtonMode.Focused)
                {
                    this.m_CurrentStyle = (int)ButtonMode.Focused;
                }
                else
                {
                    this.m_CurrentStyle = (int)ButtonMode.Normal;
                }
            }
            this.m_Index++;
            this.m_ButtonStyleIndex = (int)ButtonMode.Hovered;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Returns to the recorded state rather than always Normal, so a focused button keeps
            // its focused look after the pointer leaves. Resetting m_Index lets the next enter
            // record the state again.
            this.m_ButtonStyleIndex = this.m_CurrentStyle;
            this.m_Index = 0;
            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);
            if (this.Enabled)
            {
                // While held, dragging out shows Focused and records it, and dragging back in
                // shows Pressed. A move inside while not held shows Hovered. Outside and not held,
                // the state is unchanged, but every move of an enabled button still repaints.
                if (!this.ClientRectangle.Contains(mevent.X, mevent.Y) && this.m_ButtonPressed)
                {
                    this.m_ButtonStyleIndex = (int)ButtonMode.Focused;
                    this.m_CurrentStyle = (int)ButtonMode.Focused;
                }
                if (this.ClientRectangle.Contains(mevent.X, mevent.Y) && this.m_ButtonPressed)
                {
                    this.m_ButtonStyleIndex = (int)ButtonMode.Pressed;
                }
                if (this.ClientRectangle.Contains(mevent.X, mevent.Y) && !this.m_ButtonPressed)
                {
                    this.m_ButtonStyleIndex = (int)ButtonMode.Hovered;
                }
                this.Invalidate();
            }
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            base.OnKeyDown(kevent);
            // Only Space shows the pressed look from the keyboard.
            if (kevent.KeyCode == Keys.Space)
            {
                this.m_ButtonStyleIndex = (int)ButtonMode.Pressed;
                this.m_ButtonPressed = true;
                this.Invalidate();
            }
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            base.OnKeyUp(kevent);
            // Any key release, not only Space, sets Focused and clears the held flag.
            this.m_ButtonStyleIndex = (int)ButtonMode.Focused;
            this.m_ButtonPressed = false;
            this.Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Each change of Enabled overwrites ForeColor with grey or black, so any ForeColor set
            // beforehand is replaced. Re-enabling returns the button to Normal.
            if (!this.Enabled)
            {
                this.m_ButtonStyleIndex = (int)ButtonMode.Disabled;
                this.ForeColor = Color.FromArgb(0x80, 0x80, 0x80);
            }
            else
            {
                this.m_ButtonStyleIndex = (int)ButtonMode.Normal;
                this.ForeColor = Color.FromArgb(0, 0, 0);
            }
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is released only when disposing is true; base.Dispose runs in both
                // cases.
                this.m_Timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FillGradients(Graphics gr, GraphicsPath pa)
        {
            Rectangle @re = new Rectangle();
            Color[] @clrs = null;
            float[] @pos = null;
            ColorBlend @cb = null;
            LinearGradientBrush @bg = null;
            // With ShowBase set to No, nothing is filled or outlined, and only the text drawn by
            // OnPaint appears.
            if (this.m_ShowBase == EShowBase.Yes)
            {
                Size @sz2 = new Size(this.Width - 1, this.Height - 1);
                Point @pt2 = new Point(0, 0);
                Rectangle @re2 = new Rectangle(pt2, sz2);
                re = re2;
                pa = new GraphicsPath();
                DrawArc(re, pa);
                // The two transparent end colours are replaced by InterpolationColors below.
                bg = new LinearGradientBrush(re, Color.Transparent, Color.Transparent, LinearGradientMode.Vertical);
                // Four stops give a sharp change between 0.3 and 0.35. Only the stop at 0.35 is
                // the plain current colour; the other three are that colour lightened by the
                // offsets given to GetColor.
                pos = new float[] { 0f, 0.3f, 0.35f, 1f };
                clrs = new Color[4];
                // Normal uses small offsets for a soft gradient. Other states add up to 50 to
                // green and 100 to blue. For example, with R0 200, G0 220 and B0 180, GetColor(0,
                // 0, 50, 100) gives red 200 with green and blue at 255, because 270 and 280 clamp
                // to 255. The alpha offset is 0, so every stop keeps A0.
                if (this.m_ButtonStyleIndex == (int)ButtonMode.Normal)
                {
                    clrs[0] = this.GetColor(0, 0x23, 0x18, 9);
                    clrs[1] = this.GetColor(0, 13, 8, 3);
                    clrs[2] = Color.FromArgb(this.A0, this.R0, this.G0, this.B0);
                    clrs[3] = this.GetColor(0, 0x1c, 0x1d, 14);
                }
                else
                {
                    clrs[0] = this.GetColor(0, 0, 50, 100);
                    clrs[1] = this.GetColor(0, 0, 0, 30);
                    clrs[2] = Color.FromArgb(this.A0, this.R0, this.G0, this.B0);
                    clrs[3] = this.GetColor(0, 0, 50, 100);
                }
                cb = new ColorBlend();
                cb.Colors = clrs;
                cb.Positions = pos;
                bg.InterpolationColors = cb;
                gr.FillPath(bg, pa);
                bg.Dispose();
                // The top third gets a translucent white gloss. The radius is lowered by 1 only
                // while DrawArc reads it, then restored so the later outlines use the full radius.
                Size @sz = new Size(this.Width, this.Height / 3);
                Point @pt = new Point(0, 0);
                Rectangle @re1 = new Rectangle(pt, sz);
                re = re1;
                pa.Dispose();
                pa = new GraphicsPath();
                int @r = this.m_Radius;
                this.m_Radius = @r - 1;
                this.DrawArc(re, pa);
                if (this.A0 > 80)
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(60, 0xff, 0xff, 0xff))) gr.FillPath(brush, pa);
                }
                this.m_Radius = @r;
                // Pressed draws a dark 2 px inner line on a rectangle one pixel taller than in
                // other states. Other states draw a 3 px light line, and only when A0 is above 80.
                if (this.m_ButtonStyleIndex == (int)ButtonMode.Pressed)
                {
                    re = new Rectangle(1, 1, this.Width - 2, this.Height);
                    pa.Dispose();
                    pa = new GraphicsPath();
                    DrawShadow(re, pa);
                    using (Pen pen = new Pen(Color.FromArgb(50, 20, 20, 20), 2f)) gr.DrawPath(pen, pa);
                }
                else
                {
                    re = new Rectangle(1, 1, this.Width - 2, this.Height - 1);
                    pa.Dispose();
                    pa = new GraphicsPath();
                    DrawShadow(re, pa);
                    if (this.A0 > 80)
                    {
                        using (Pen pen = new Pen(Color.FromArgb(100, 250, 250, 250), 3f)) gr.DrawPath(pen, pa);
                    }
                }
                // The outer border is drawn last, in the state's stroke colour, on the same
                // rectangle as the fill.
                Size @sz1 = new Size(this.Width - 1, this.Height - 1);
                Point @pt1 = new Point(0, 0);
                Rectangle @re11 = new Rectangle(pt1, sz1);
                re = re11;
                pa.Dispose();
                pa = new GraphicsPath();
                DrawArc(re, pa);
                using (Pen pen = new Pen(this.m_ColorStroke, 0.9f)) gr.DrawPath(pen, pa);
                pa.Dispose();
            }
        }
        private void DrawString(Graphics gr)
        {
            // Null or empty text draws nothing. Otherwise the text is centred by its measured
            // size; when it is larger than the control the offsets go negative and the edges are
            // clipped.
            if (!string.IsNullOrEmpty(base.Text))
            {
                float textWidth = gr.MeasureString(base.Text, this.Font).Width;
                float textHeight = gr.MeasureString(base.Text, this.Font).Height;
                using (SolidBrush brush = new SolidBrush(this.ForeColor)) gr.DrawString(base.Text, this.Font, brush, (this.ClientRectangle.Width - textWidth) / 2f, (this.ClientRectangle.Height - textHeight) / 2f);
            }
        }

        private void DrawShadow(Rectangle re, GraphicsPath pa)
        {
            // Uses the same corner rules and arc placement as DrawArc, for the inner line in
            // FillGradients.
            int topLeft = this.m_Radius;
            int topRight = this.m_Radius;
            int bottomLeft = this.m_Radius;
            int bottomRight = this.m_Radius;
            switch (this.m_Grouppos)
            {
                case GroupPos.Left:
                    topRight = bottomRight = 1;
                    break;

                case GroupPos.Center:
                    topLeft = bottomLeft = topRight = bottomRight = 1;
                    break;

                case GroupPos.Right:
                    topLeft = bottomLeft = 1;
                    break;

                case GroupPos.Top:
                    bottomLeft = bottomRight = 1;
                    break;

                case GroupPos.Bottom:
                    topLeft = topRight = 1;
                    break;
            }
            pa.AddArc(re.X, re.Y, topLeft, topLeft, 180f, 90f);
            pa.AddArc(re.Width - topRight, re.Y, topRight, topRight, 270f, 90f);
            pa.AddArc(re.Width - bottomRight, re.Height - bottomRight, bottomRight, bottomRight, 0f, 90f);
            pa.AddArc(re.X, re.Height - bottomLeft, bottomLeft, bottomLeft, 90f, 90f);
            pa.CloseFigure();
        }

        private void DrawArc(Rectangle re, GraphicsPath pa)
        {
            // Each corner's arc box is m_Radius wide and high, so the drawn corner radius is half
            // of that. A joined side gets 1, so neighbouring buttons meet on near-square edges.
            // None keeps every corner rounded, since no case matches it.
            int topLeft = this.m_Radius;
            int topRight = this.m_Radius;
            int bottomLeft = this.m_Radius;
            int bottomRight = this.m_Radius;
            switch (this.m_Grouppos)
            {
                case GroupPos.Left:
                    topRight = bottomRight = 1;
                    break;

                case GroupPos.Center:
                    topLeft = bottomLeft = topRight = bottomRight = 1;
                    break;

                case GroupPos.Right:
                    topLeft = bottomLeft = 1;
                    break;

                case GroupPos.Top:
                    bottomLeft = bottomRight = 1;
                    break;

                case GroupPos.Bottom:
                    topLeft = topRight = 1;
                    break;
            }
            // The arcs run clockwise from the top-left. AddArc joins each arc to the previous one
            // with a straight line, and CloseFigure adds the last edge back to the start.
            pa.AddArc(re.X, re.Y, topLeft, topLeft, 180f, 90f);
            pa.AddArc(re.Width - topRight, re.Y, topRight, topRight, 270f, 90f);
            pa.AddArc(re.Width - bottomRight, re.Height - bottomRight, bottomRight, bottomRight, 0f, 90f);
            pa.AddArc(re.X, re.Height - bottomLeft, bottomLeft, bottomLeft, 90f, 90f);
            pa.CloseFigure();
        }

        private Color GetColor(int A, int R, int G, int B)
        {
            // Each offset is added to the matching current channel and capped at 255; for example,
            // R0 240 plus 35 gives 255. Every caller here passes non-negative offsets, so only the
            // upper bound is checked.
            if ((A + this.A0) > 255)
            {
                A = 0xff;
            }
            else
            {
                A += this.A0;
            }
            if ((R + this.R0) > 255)
            {
                R = 0xff;
            }
            else
            {
                R += this.R0;
            }
            if ((G + this.G0) > 255)
            {
                G = 0xff;
            }
            else
            {
                G += this.G0;
            }
            if ((B + this.B0) > 255)
            {
                B = 0xff;
            }
            else
            {
                B += this.B0;
            }
            return Color.FromArgb(A, R, G, B);
        }

        private void UpdateLeave()
        {
            // UpdateLeave acts unless KeepPress and IsPressed are both true. In that case a Normal
            // paint keeps whatever colours and border the previous state left in the fields.
            if (((!this.m_KeepPress) || (this.m_KeepPress && (!this.m_IsPressed))))
            {
                this.m_ColorStroke = this.ColorBaseStroke;
                this.m_ShowBase = this.m_TempShowBase;
                this.m_ButtonStyleIndex = (int)ButtonMode.Normal;
                this.m_Mouse = false;
                // With FadingSpeed 0 the channels snap to the base colour. Otherwise the timer
                // restarts, and TimerTick fades from wherever the channels are now.
                if (this.m_FadingSpeed == 0)
                {
                    this.A0 = this.m_BaseColor.A;
                    this.R0 = this.m_BaseColor.R;
                    this.G0 = this.m_BaseColor.G;
                    this.B0 = this.m_BaseColor.B;
                    this.Invalidate();
                }
                else
                {
                    this.m_Timer.Stop();
                    this.m_Timer.Start();
                }
            }
        }

        private void TimerTick(object sender, EventArgs e)
        {
            // Hovered moves only red, green and blue toward ColorOn, leaving A0 at the 200 set by
            // OnPaint. Because the test uses greater-than, a distance equal to the speed takes
            // single steps. At speed 15, a distance of 90 takes five steps of 15, then fifteen
            // steps of 1: 20 ticks in all.
            if (this.m_ButtonStyleIndex == (int)ButtonMode.Hovered)
            {
                if (Math.Abs(this.ColorOn.R - this.R0) > this.m_FadingSpeed)
                {
                    this.m_fR = this.m_FadingSpeed;
                }
                else
                {
                    this.m_fR = 1;
                }
                if (Math.Abs(this.ColorOn.G - this.G0) > this.m_FadingSpeed)
                {
                    this.m_fG = this.m_FadingSpeed;
                }
                else
                {
                    this.m_fG = 1;
                }
                if (Math.Abs(this.ColorOn.B - this.B0) > this.m_FadingSpeed)
                {
                    this.m_fB = this.m_FadingSpeed;
                }
                else
                {
                    this.m_fB = 1;
                }
                if (this.ColorOn.R < this.R0)
                {
                    this.R0 -= this.m_fR;
                }
                else if (this.ColorOn.R > this.R0)
                {
                    this.R0 += this.m_fR;
                }
                if (this.ColorOn.G < this.G0)
                {
                    this.G0 -= this.m_fG;
                }
                else if (this.ColorOn.G > this.G0)
                {
                    this.G0 += this.m_fG;
                }
                if (this.ColorOn.B < this.B0)
                {
                    this.B0 -= this.m_fB;
                }
                else if (this.ColorOn.B > this.B0)
                {
                    this.B0 += this.m_fB;
                }
                // The opaque colour built from the three channels is compared with ColorOn. On a
                // match the timer stops; otherwise another repaint is queued.
                Color current = Color.FromArgb(this.R0, this.G0, this.B0);
                if (this.ColorOn == current)
                {
                    this.m_Timer.Stop();
                }
                else
                {
                    this.Invalidate();
                }
            }
            // Normal moves all four channels, alpha included, toward ColorBase. Because this test
            // uses less-than, a distance equal to the speed takes a full step, so a distance of 90
            // at speed 15 takes 6 ticks.
            if (this.m_ButtonStyleIndex == (int)ButtonMode.Normal)
            {
                if (Math.Abs(this.ColorBase.R - this.R0) < this.m_FadingSpeed)
                {
                    this.m_fR = 1;
                }
                else
                {
                    this.m_fR = this.m_FadingSpeed;
                }
                if (Math.Abs(this.ColorBase.G - this.G0) < this.m_FadingSpeed)
                {
                    this.m_fG = 1;
                }
                else
                {
                    this.m_fG = this.m_FadingSpeed;
                }
                if (Math.Abs(this.ColorBase.B - this.B0) < this.m_FadingSpeed)
                {
                    this.m_fB = 1;
                }
                else
                {
                    this.m_fB = this.m_FadingSpeed;
                }
                if (Math.Abs(this.ColorBase.A - this.A0) < this.m_FadingSpeed)
                {
                    this.m_fA = 1;
                }
                else
                {
                    this.m_fA = this.m_FadingSpeed;
                }
                if (this.ColorBase.R < this.R0)
                {
                    this.R0 -= this.m_fR;
                }
                else if (this.ColorBase.R > this.R0)
                {
                    this.R0 += this.m_fR;
                }
                if (this.ColorBase.G < this.G0)
                {
                    this.G0 -= this.m_fG;
                }
                else if (this.ColorBase.G > this.G0)
                {
                    this.G0 += this.m_fG;
                }
                if (this.ColorBase.B < this.B0)
                {
                    this.B0 -= this.m_fB;
                }
                else if (this.ColorBase.B > this.B0)
                {
                    this.B0 += this.m_fB;
                }
                if (this.ColorBase.A < this.A0)
                {
                    this.A0 -= this.m_fA;
                }
                else if (this.ColorBase.A > this.A0)
                {
                    this.A0 += this.m_fA;
                }
                Color current = Color.FromArgb(this.A0, this.R0, this.G0, this.B0);
                if (this.ColorBase == current)
                {
                    this.m_Timer.Stop();
                }
                else
                {
                    this.Invalidate();
                }
            }
            // Every tick ends with a repaint, whether or not either branch above ran.
            this.Invalidate();
        }
        /// <summary>
        /// These values are the style indexes in m_ButtonStyleIndex, which the class stores as plain
        /// integers.
        /// </summary>
        public enum ButtonMode
        {
            Focused = 3,
            Disabled = 4,
            Hovered = 2,
            Pressed = 1,
            Normal = 0
        }
        /// <summary>
        /// Yes is 0, so it is the default value of an unset field.
        /// </summary>
        public enum EShowBase
        {
            No = 1,
            Yes = 0
        }
        /// <summary>
        /// None is 0, the default. DrawArc has no case for it, so all four corners keep m_Radius.
        /// </summary>
        public enum GroupPos
        {
            Bottom = 5,
            Top = 4,
            Right = 3,
            Left = 1,
            None = 0,
            Center = 2
        }
    }
}
