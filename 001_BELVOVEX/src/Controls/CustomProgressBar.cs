/*
 * Draws a ProgressBar itself instead of leaving it to the native control, in one of three styles:
 * a flat fill, a two-colour vertical gradient, or themed chunks. The colour fields are shared by
 * the properties and by OnPaint. A preset choice in GradientColor overwrites the two colours, and
 * setting either colour by hand switches the choice back to Custom. Every setter calls Invalidate,
 * so OnPaint picks up the new state on the next repaint. OnPaint works out the fill width from
 * Value, Minimum, Maximum and the control width, then can print Value as text on top.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System;

namespace BELVOVEX.Controls
{
	/// <summary>
	/// A replacement for the ProgressBar control.
	/// </summary>
	
	[ToolboxBitmap(typeof(ProgressBar))]
	public class CustomProgressBar : ProgressBar
	{
		#region Enums

		/// <summary>
		/// Simple fills with GradientTop only, Gradient blends GradientTop into GradientBottom, and
		/// Blocks uses the visual-style chunks when themes are on, or else a solid GradientTop
		/// fill.
		/// </summary>
		public enum EProgressBarStyles
		{
			Simple,
			Gradient,
			Blocks
		}

		public enum ETextAligment
		{
			Left,
			Center,
			Right
		}

		/// <summary>
		/// Custom means the two colours are whatever the user set; every other value is a preset
		/// pair that SetGradientColors writes into the colour fields.
		/// </summary>
		public enum EGradientColors
		{
			Custom,
			Red,
			Blue,
			Green,
			Yellow,
			Silver
		}

		#endregion

		#region Variables

		private EGradientColors m_GradientColor;
		private Color m_GradientTop;
		private Color m_GradientBottom;
		private EProgressBarStyles m_Style;
		private bool m_ShowTheText;
		private ETextAligment m_TextAligment;

		#endregion

		#region Constructor

		public CustomProgressBar() : base()
		{
            try
            {
                // UserPaint makes the control raise OnPaint instead of letting the native progress
                // bar draw itself, ResizeRedraw repaints on every resize, and the two
                // double-buffer flags reduce flicker.
                base.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

                this.m_GradientColor = EGradientColors.Custom;
                this.m_Style = EProgressBarStyles.Simple;
                this.m_TextAligment = ETextAligment.Center;
                this.m_GradientTop = Color.White;
                this.m_GradientBottom = Color.Black;
                this.m_ShowTheText = false;
            }
            catch (Exception)
            {
                // Releases the partly built control before the exception continues to the caller.
                this.Dispose(true);
                throw;
            }
		}

		#endregion

		#region Properties

		[
		Description("Set the Top Gradient Color of the Progress Bar."),
		Category("Custom ProgressBar")
		]
		public Color GradientTop
		{
			get
			{
				return this.m_GradientTop;
			}
			set
			{
				this.m_GradientTop = value;
				// A hand-picked colour no longer matches any preset, so the preset choice is reset
				// to Custom.
				this.m_GradientColor = EGradientColors.Custom;
				this.Invalidate();
			}
			
		}
		[
		Description("Set the Buttom Gradient Color of the Progress Bar."),
		Category("Custom ProgressBar")
		]
		public Color GradientBottom
		{
			get
			{
				return this.m_GradientBottom;
			}
			set
			{
				this.m_GradientBottom = value;
				this.m_GradientColor = EGradientColors.Custom;
				this.Invalidate();
			}
		}

		[
		Description("Sets a predefinite gradient color. If set to custom then GradientTop and GradientBottom can be set by the user"),
		Category("Custom ProgressBar")

		]
		public EGradientColors GradientColor
		{
			get
			{
				return this.m_GradientColor;
			}
			set
			{
				// The choice is stored first and then applied; for Custom, SetGradientColors
				// changes nothing, so the current colours stay.
				this.m_GradientColor = value;
				this.SetGradientColors(value);
				this.Invalidate();
			}
		}

		[
		Category("Custom ProgressBar"),
		Description("The ProgressBar style. Continuous means single color, gradient two vertically combined colors and blocks means the usual green block default ProgressBar's rendering")
		]
		public EProgressBarStyles ProgressBarStyles
		{
			get
			{
				return this.m_Style;
			}
			set
			{
				this.m_Style = value;
				// Simple and Blocks use only GradientTop, so the preset is reset to Custom and
				// GradientBottom is cleared to Color.Empty; switching back to Gradient keeps that
				// Empty bottom colour until it is set again.
				if(value == EProgressBarStyles.Blocks || value == EProgressBarStyles.Simple)
				{
					this.m_GradientColor = EGradientColors.Custom;
					this.m_GradientBottom = Color.Empty;
				}
				this.Invalidate();
			}
		}

		[
		Category("Custom ProgressBar"),
		Description("If true the progressbar will draw its value over itself")
		]
		public bool ShowTheText
		{
			get
			{
				return this.m_ShowTheText;
			}
			set
			{
				this.m_ShowTheText = value;
				this.Invalidate();
			}
		}

		[
		Category("Custom ProgressBar"),
		Description("Sets where to draw the value if ShowText is true")
		]
		public ETextAligment TextAlignment
		{
			get
			{
				return this.m_TextAligment;
			}
			set
			{
				this.m_TextAligment = value;
				this.Invalidate();
			}
		}

		#endregion

		#region Methods

		#region Private Methods

		/// <summary>
		/// Has no case for Custom, so choosing Custom leaves both colour fields unchanged.
		/// </summary>
		private void SetGradientColors(EGradientColors gradient)
		{
			switch (gradient)
			{
				case EGradientColors.Red:
					this.m_GradientTop = Color.MistyRose;
					this.m_GradientBottom = Color.DarkRed;
					break;
				case EGradientColors.Blue:
					this.m_GradientTop = Color.AliceBlue;
					this.m_GradientBottom = Color.DarkBlue;
					break;
				case EGradientColors.Green:
					this.m_GradientTop = Color.LightGreen;
					this.m_GradientBottom = Color.DarkGreen;
					break;
				case EGradientColors.Yellow:
					this.m_GradientTop = Color.LightYellow;
					this.m_GradientBottom = Color.DarkOrange;
					break;
				case EGradientColors.Silver:
					this.m_GradientTop = Color.WhiteSmoke;
					this.m_GradientBottom = Color.Black;
					break;
			}
		}

		#endregion

		#endregion

		#region Events

		#region Overrides

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = null;
			System.Drawing.StringFormat stringFormaterForeground = null;
			int fillWidth;
			Rectangle innerRectangle;
			const int border = 2;
			LinearGradientBrush llbLinear = null;
			SolidBrush sbBack = null;
			Brush bsFore = null;

			base.OnPaint(e);
			g = e.Graphics;
			g.SmoothingMode = SmoothingMode.HighSpeed;
			// The fill is scaled from the range to the width minus both borders. For example,
			// Minimum 0, Maximum 100, Value 50 and Width 204 give 50 * (204 - 4) = 10000, then
			// 10000 / 100 = 100 pixels.
			fillWidth = this.Value - this.Minimum;
            fillWidth = fillWidth * (this.Size.Width - border * 2);
            // Prevents division by zero. ProgressBar keeps Value between Minimum and Maximum, so
            // when they are equal the product above is already 0.
            if (this.Maximum != this.Minimum)
            {
                fillWidth = fillWidth / (this.Maximum - this.Minimum);
            }

            // Insets the bar by the 2-pixel border on the left, top and bottom; only the width
            // follows the value.
            innerRectangle = new Rectangle(this.ClientRectangle.X + border, this.ClientRectangle.Y + border,
                                            fillWidth, this.ClientRectangle.Height - border * 2);

            // Draws the default ProgressBar style
            if (System.Windows.Forms.Application.RenderWithVisualStyles)
            {
                // With themes on, the empty trough is drawn first across the whole control, and
                // the fill is then drawn over it.
                System.Windows.Forms.ProgressBarRenderer.DrawHorizontalBar(g, this.ClientRectangle);
            }
            switch (this.m_Style)
			{
				//Simple renderer which draws a continuous colored bar without any shades
				case EProgressBarStyles.Simple:
					sbBack = new SolidBrush (this.m_GradientTop);
					g.FillRectangle(sbBack, innerRectangle);
					break;
				//Gradient renderer which draws a colored bar with two vertically combined (Top to bottom) colors
				case EProgressBarStyles.Gradient:
					// The brush spans the whole client area rather than the fill rectangle, so the
					// colours stay in place as the bar grows instead of stretching with it. The
					// 90-degree angle runs the blend from top to bottom.
					llbLinear = new LinearGradientBrush(this.ClientRectangle, this.m_GradientTop, this.m_GradientBottom, 90f);
					// Moves the blend so it reaches 60% of the bottom colour at 20% of the height
					// and then turns back toward the top colour.
					llbLinear.SetBlendTriangularShape(0.2f, 0.6f);
					g.FillRectangle(llbLinear, innerRectangle);
					break;
				//The default Blocks renderer which shows the green blocks
				case EProgressBarStyles.Blocks:
                    // Themed chunks need visual styles; without them, Blocks looks the same as
                    // Simple.
                    if (System.Windows.Forms.Application.RenderWithVisualStyles)
                    {
                        System.Windows.Forms.ProgressBarRenderer.DrawHorizontalChunks(g, innerRectangle);
                    }
                    else
                    {
                        sbBack = new SolidBrush(this.m_GradientTop);
                        g.FillRectangle(sbBack, innerRectangle);
                    }
					break;
			}
			// Only one of these brushes is created, depending on the style, so each dispose is
			// null-conditional.
			sbBack?.Dispose();
			llbLinear?.Dispose();

			//Draw the text
			if(this.m_ShowTheText)
			{
				bsFore = new SolidBrush (this.ForeColor);
				stringFormaterForeground = new StringFormat();
				switch(this.m_TextAligment)
				{
					case ETextAligment.Left:
						stringFormaterForeground.Alignment = StringAlignment.Near;
						break;
					case ETextAligment.Center:
						stringFormaterForeground.Alignment = StringAlignment.Center;
						break;
					case ETextAligment.Right:
						stringFormaterForeground.Alignment = StringAlignment.Far;
						break;
				}
				stringFormaterForeground.LineAlignment = StringAlignment.Center;
				RectangleF rectangleF = this.ClientRectangle;
				// Shows the raw Value followed by a percent sign, centred vertically in the whole
				// client area. With Maximum 200 and Value 150 the text reads "150%".
				g.DrawString(string.Format("{0}%", this.Value), this.Font, bsFore, rectangleF, stringFormaterForeground);
				bsFore.Dispose();
				stringFormaterForeground.Dispose();
			}
		}

		#endregion
		#endregion
	}
}
