using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text.RegularExpressions;

using System.Drawing;
using System.Windows.Forms;

namespace BELVOVEX.NET.CustomControls
{
	public class CustomTextBox : TextBox
	{
		protected string m_StartText;
		protected Font m_Font;
		/// <summary>
		/// Placeholder text brush, rebuilt whenever StartTextColor is set.
		/// </summary>
		protected SolidBrush m_Brush;
		protected Color m_BrushColor;
		protected bool m_UrlTextBox;
		protected System.Windows.Forms.ToolTip toolTip;

		public CustomTextBox()
			: base()
		{
			m_StartText = "Please set this property to text whitch you want";
			m_BrushColor = Color.DarkGray;
			m_Font = new Font("Microsoft Sans Serif", 8.25f);
			m_Brush = new SolidBrush(m_BrushColor);
			m_UrlTextBox = false;
			toolTip = new System.Windows.Forms.ToolTip();
		}

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			if(e.Control == true && e.KeyCode == Keys.A)
			{
				this.SelectAll();
			}
			base.OnKeyDown(e);
		}

		protected override void OnMultilineChanged(EventArgs e)
		{
			base.OnMultilineChanged (e);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			m_Font = base.Font;
			base.OnFontChanged (e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);
		}

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
		}

		protected override void OnEnter(EventArgs e)
		{
			if(m_UrlTextBox && string.IsNullOrEmpty(this.Text))
			{
				this.Text = "http://";
				// The caret goes after the seven-character prefix so typing continues the address.
				this.SelectionStart = this.Text.Length;
			}
			base.OnEnter (e);
		}

		protected override void OnLeave(EventArgs e)
		{
			if(m_UrlTextBox && this.Text.StartsWith("http://") && this.Text.Length == 7)
				this.Text = "";
			// Repaint so the placeholder shows once the box is empty and focus has gone.
			this.Invalidate();
			base.OnLeave (e);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);
		}

		protected override void WndProc(ref Message m)
		{
			const int WM_PAINT = 0x000F;
			if (m.Msg != WM_PAINT)
				base.WndProc(ref m);
			else
			{
				base.WndProc(ref m);

				if(string.IsNullOrEmpty(this.Text) && !base.Focused && !string.IsNullOrEmpty(m_StartText))
				{
					// Base painting has already run, so the placeholder lands on top; it is drawn
					// at (0, 1) in white, then again in m_Brush at the same point, each with its
					// own Graphics disposed by using.
					using(Graphics g = base.CreateGraphics()) g.DrawString(m_StartText, Font, Brushes.White, new PointF(0, 1));
					using(Graphics g = base.CreateGraphics()) g.DrawString(m_StartText, Font, m_Brush, new PointF(0, 1));
				}
			}
			return;
		}

		public bool ValidUrl(string Url)
		{
			return new Regex(@"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?").IsMatch(Url);
		}

		[Category("Custom TextBox Properties"),
		Description("Enter the text that must appeare if text box text is empty.")]
		public string StartText
		{
			get { return m_StartText; }
			// A null or empty value turns the placeholder off.
			set { m_StartText = value; }
		}

		[Category("Custom TextBox Properties"),
		Description("Color of Start Text.")]
		public Color StartTextColor
		{
			get { return m_BrushColor; }
			set
			{
				m_BrushColor = value;
				m_Brush.Dispose();
				m_Brush = new SolidBrush(m_BrushColor);
			}
		}

		[Category("Custom TextBox Properties"),
		DefaultValue(false),
		Description("Use if your TextBox contains URL.")]
		public bool UrlTextBox
		{
			get { return m_UrlTextBox; }
			set { m_UrlTextBox = value; }
		}
	}
}
