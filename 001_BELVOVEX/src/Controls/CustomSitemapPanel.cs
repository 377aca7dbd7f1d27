/*
 * Paints a sitemap description area on a Panel: a gradient header band with a dividing line, a
 * shadowed title, a description line, and a gradient footer band with its own line. Drawing
 * happens only while the panel is docked to Fill. The GDI+ pen, brushes and fonts live in fields
 * and are reused on every paint. Each colour or mode setter disposes the old pen or brush and
 * builds a new one, and then invalidates. OnSizeChanged rebuilds the gradient brush for the new
 * width, and OnDockChanged forces a repaint because the Dock value decides whether anything is
 * drawn.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing;
using System.ComponentModel;
using System;

namespace BELVOVEX.Controls
{
	/// <summary>
	/// A replacement for the Panel control. Use this panel for the Description Side of sitemaps in software window to match your standarts.
	/// </summary>	
	[System.Drawing.ToolboxBitmap(typeof(Panel))]
	public class CustomSitemapPanel : Panel
	{
        #region Variables

        private Color m_LinePenColor;
        private Pen m_LinePen;
        private Brush m_BoldLineBrush;
        private Color m_GragientColor1;
        private Color m_GragientColor2;
        /// <summary>
        /// Fixed band 14 pixels tall starting at y 14; the gradient brush is always built from this
        /// rectangle, the two colours and the mode, so all four must agree whenever the brush is
        /// rebuilt.
        /// </summary>
        private Rectangle m_DownPanelRectangle;
        private LinearGradientBrush m_DownPanelGradientBrush;
        private LinearGradientMode m_LinearGradientMode;
        private string m_TitleText;
        private string m_DescriptionText;
        private Font m_TitleTextFont;
        private Font m_DescriptionTextFont;
        private Brush m_TitleTextBrush;
        private Brush m_DescriptionTextBrush;
        private Brush m_ShadowBrush;
        private Color m_TitleTextColor;
        private Color m_DescriptionTextColor;

        #endregion

        #region Constructor

		public CustomSitemapPanel() : base()
        {
            try
            {
                this.m_LinePenColor = Color.Black;
                // Built from the colour field here and rebuilt by LinePenColor, so the pen and the
                // colour field stay in step.
                this.m_LinePen = new Pen(m_LinePenColor);
                this.m_BoldLineBrush = new SolidBrush(Color.FromArgb(51, 94, 168));
                this.m_GragientColor1 = Color.FromArgb(244, 248, 254);
                this.m_GragientColor2 = Color.FromArgb(217, 232, 253);
                this.m_LinearGradientMode = LinearGradientMode.ForwardDiagonal;
                // Sized from the client area at construction; OnSizeChanged replaces it once the
                // real width is known.
                this.m_DownPanelRectangle = new Rectangle(ClientRectangle.X, 14, ClientRectangle.Width, 14);
                this.m_DownPanelGradientBrush = new LinearGradientBrush(this.m_DownPanelRectangle, this.m_GragientColor1, this.m_GragientColor2, this.m_LinearGradientMode);
                this.m_TitleText = string.Empty;
                this.m_DescriptionText = string.Empty;
                this.m_TitleTextFont = new Font("Microsoft Sans Serif", 13.25F, FontStyle.Italic | FontStyle.Bold, GraphicsUnit.Point, ((Byte)(204)));
                this.m_DescriptionTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(204)));
                this.m_TitleTextColor = Color.Black;
                this.m_DescriptionTextColor = Color.Black;
                this.m_TitleTextBrush = new SolidBrush(this.m_TitleTextColor);
                this.m_DescriptionTextBrush = new SolidBrush(this.m_DescriptionTextColor);
                this.m_ShadowBrush = new SolidBrush(Color.FromArgb(192, 192, 192));
            }
            catch(Exception)
            {
                // Releases whatever pens, brushes and fonts were already made before the exception
                // continues to the caller.
                this.Dispose(true);
                throw;
            }
        }

		#endregion

        #region Events

        #region Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            // Nothing is drawn unless Dock is Fill; with any other Dock value only the base Panel
            // background shows.
            if ((this.Height > 0) || (this.Width > 0))
            {
                // Fill all area....
                if (this.Dock == DockStyle.Fill)
                {

                    // Header band 50 pixels tall with a line under it. The brush is defined over
                    // the 14-pixel band, and outside that rectangle a LinearGradientBrush repeats
                    // its pattern by default.
                    g.FillRectangle(this.m_DownPanelGradientBrush, 0, 0, ClientRectangle.Right, 50);
                    g.DrawLine(this.m_LinePen, 0, 50, ClientRectangle.Right, 50);
                    g.FillRectangle(this.m_DownPanelGradientBrush, 0, ClientRectangle.Bottom - 13, ClientRectangle.Right, ClientRectangle.Bottom - 14);
                    g.DrawLine(this.m_LinePen, 0, ClientRectangle.Bottom - 14, ClientRectangle.Right, ClientRectangle.Bottom - 14);
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;
                    // The grey copy is drawn first at 7,7 and the coloured title at 5,5 over it,
                    // which leaves a 2-pixel drop shadow down and to the right. The typographic
                    // format keeps both copies lined up the same way.
                    g.DrawString(this.m_TitleText, this.m_TitleTextFont, this.m_ShadowBrush, 7, 7, StringFormat.GenericTypographic);
                    g.DrawString(this.m_TitleText, this.m_TitleTextFont, this.m_TitleTextBrush, 5, 5, StringFormat.GenericTypographic);
                    // The description sits under the title at 9,28, above the header line at y 50,
                    // and uses the default string format.
                    g.DrawString(this.m_DescriptionText, this.m_DescriptionTextFont, this.m_DescriptionTextBrush, 9, 28);
                }
            }
        }

        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);

            // Painting depends on Dock, so a change must trigger a repaint.
            this.Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // The brush is rebuilt only for a non-empty client area, because a LinearGradientBrush
            // cannot be created from a rectangle with zero width or height. For a zero size the
            // old brush is kept.
            if ((this.ClientRectangle.Width > 0) && (this.ClientRectangle.Height > 0))
            {
                this.m_DownPanelRectangle = new Rectangle(this.ClientRectangle.X, 14, this.ClientRectangle.Width, 14);
                this.m_DownPanelGradientBrush.Dispose();
                this.m_DownPanelGradientBrush = new LinearGradientBrush(this.m_DownPanelRectangle, this.m_GragientColor1, this.m_GragientColor2, this.m_LinearGradientMode);
            }
            this.Invalidate();
        }

        #endregion

        #endregion

        #region Properties

		[
		Description("The Color of the Lines."),
		Category("Sitemap Panel Settings")
		]
		public Color LinePenColor
		{
			get
			{
                return this.m_LinePenColor;
			}
			set
			{
                this.m_LinePenColor = value;
                // The old pen is released before its replacement is assigned, so only one pen per
                // panel is held.
                this.m_LinePen.Dispose();
                this.m_LinePen = new Pen(m_LinePenColor);
                this.Invalidate();
			}
		}
       
		[
		Description("The First Gradient Color of Down Panel."),
		Category("Sitemap Panel Settings")
		]
        public Color GragientColor1
		{
			get
			{
                return this.m_GragientColor1;
			}
			set
			{
                this.m_GragientColor1 = value;
                // The brush cannot change its colours in place, so it is disposed and rebuilt from
                // the current rectangle, both colours and the mode.
                this.m_DownPanelGradientBrush.Dispose();
                this.m_DownPanelGradientBrush = new LinearGradientBrush(this.m_DownPanelRectangle, this.m_GragientColor1, this.m_GragientColor2, this.m_LinearGradientMode);
                this.Invalidate();
			}
		}

		[
		Description("The Second Gradient Color of Down Panel."),
		Category("Sitemap Panel Settings")
		]
		public Color GragientColor2
		{
			get
			{
                return this.m_GragientColor2;
			}
			set
			{
                this.m_GragientColor2 = value;
                this.m_DownPanelGradientBrush.Dispose();
                this.m_DownPanelGradientBrush = new LinearGradientBrush(this.m_DownPanelRectangle, this.m_GragientColor1, this.m_GragientColor2, this.m_LinearGradientMode);
                this.Invalidate();
			}
		}

		[
		Description("Set The Style of Gradient"),
		Category("Sitemap Panel Settings")
		]
		public LinearGradientMode GradientMode
		{
			get
			{
                return this.m_LinearGradientMode;
			}
			set
			{
                this.m_LinearGradientMode = value;
                this.m_DownPanelGradientBrush.Dispose();
                this.m_DownPanelGradientBrush = new LinearGradientBrush(this.m_DownPanelRectangle, this.m_GragientColor1, this.m_GragientColor2, this.m_LinearGradientMode);
                this.Invalidate();
			}
		}

		[
		Description("Set The Title Text Of Panel"),
		Category("Sitemap Panel Settings")
		]
		public string TitleText
		{
			get
			{
                return this.m_TitleText;
			}
			set
			{
                this.m_TitleText = value;
                this.Invalidate();
			}
		}

		[
		Description("Set The Description Text Of Panel"),
		Category("Sitemap Panel Settings")
		]
		public string DescriptionText
		{
			get
			{
                return this.m_DescriptionText;
			}
			set
			{
                this.m_DescriptionText = value;
                this.Invalidate();
			}
		}

		[
		Description("Set The Title Text Font Of Panel"),
		Category("Sitemap Panel Settings")
		]
		public Font TitleTextFont
		{
			get
			{
                return this.m_TitleTextFont;
			}
			set
			{
                // Stores the caller's Font object as it is and does not dispose the one it
                // replaces.
                this.m_TitleTextFont = value;
                this.Invalidate();
			}
		}

		[
		Description("Set The Description Text Font Of Panel"),
		Category("Sitemap Panel Settings")
		]
		public Font DescriptionTextFont
		{
			get
			{
                return this.m_DescriptionTextFont;
			}
			set
			{
                this.m_DescriptionTextFont = value;
                this.Invalidate();
			}
		}

		[
		Description("Set The Title Text Color Of Panel"),
		Category("Sitemap Panel Settings")
		]
		public Color TitleTextColor
		{
			get
			{
                return this.m_TitleTextColor;
			}
			set
			{
                this.m_TitleTextColor = value;
                // Same pattern as the pen: dispose the old brush, then create one from the new
                // colour.
                this.m_TitleTextBrush.Dispose();
                this.m_TitleTextBrush = new SolidBrush(this.m_TitleTextColor);
                this.Invalidate();
			}
		}

		[
		Description("Set The Description Text Color Of Panel"),
		Category("Sitemap Panel Settings")
		]
		public Color DescriptionTextColor
		{
			get
			{
                return this.m_DescriptionTextColor;
			}
			set
			{
                this.m_DescriptionTextColor = value;
                this.m_DescriptionTextBrush.Dispose();
                this.m_DescriptionTextBrush = new SolidBrush(this.m_DescriptionTextColor);
                this.Invalidate();
			}
		}

        #endregion
	}
}
