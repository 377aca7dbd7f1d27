using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace BELVOVEX.Controls
{
    [ToolboxBitmap(typeof(TextBox))]
    public class CustomTextBox : TextBox
    {

        //
        // Constants
        //
        private const int WM_SETFOCUS = 0x0007;
        private const int WM_KILLFOCUS = 0x0008;
        private const int WM_ERASEBKGND = 0x000E;
        private const int WM_PAINT = 0x000F;

        //
        // Local Variables
        //
        private bool m_ActivateCtrlA;
        private bool m_FocusSelect;
        private string m_WaterText;
        private Color m_WaterTextColor;
        private Font m_WatreTextFont;
        private Regex m_UrlRegex;
        /// <summary>
        /// True while the control lacks focus; WndProc sets it from the focus messages, and it
        /// starts true.
        /// </summary>
        private bool m_DrawWaterText;

        public CustomTextBox()
            : base()
        {
            ActivateCtrlA = true;
            m_FocusSelect = false;
            m_DrawWaterText = true;

            m_WaterText = string.Empty;
            m_WaterTextColor = Color.Gray;
            m_WatreTextFont = null;
            m_UrlRegex = new Regex(@"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");

            // The prompt font is copied from the control's font once, at construction; later
            // changes to Font do not update it.
            WatreTextFont = this.Font;
        }

        /// <summary>
        /// Validate URL
        /// </summary>
        /// <returns></returns>
        public bool ValidateUrl()
        {
            return m_UrlRegex.IsMatch(this.Text);
        }

        /// <summary>
        /// Validate URL
        /// </summary>
        /// <returns></returns>
        public bool ValidateUrl(string url)
        {
            return m_UrlRegex.IsMatch(url);
        }

        /// <summary>
        /// determine the font used to display the water text
        /// </summary>
        [DescriptionAttribute("The Font to use when displaying the Water Text."), Category("Water Text Setting")]
        public Font WatreTextFont
        {
            get
            {
                return m_WatreTextFont;
            }
            set
            {
                m_WatreTextFont = value;

                Invalidate();   //    redraws this control
            }
        }

        /// <summary>
        /// The water text to display when there is nothing in the Text property
        /// - string.Empty = no text to display
        /// - default : string.Empty
        /// </summary>
        [Category("Water Text Setting"), Description("The water text to display when there is nothing in the Text property.")]
        public string WaterText
        {
            get
            {
                return m_WaterText;
            }
            set
            {
                m_WaterText = value.Trim();
                Invalidate();
            }
        }

        /// <summary>
        ///  determine the color used to display the water text  
        ///   - default : Color.Gray
        /// </summary>
        [DescriptionAttribute("The ForeColor to use when displaying the Water Text."), Category("Water Text Setting")]
        public Color WaterTextForeColor
        {
            get
            {
                return m_WaterTextColor;
            }
            set
            {
                m_WaterTextColor = value;
                Invalidate();
            }
        }

        /// <summary>
        ///  Select the text in the edit control when it receives the focus
        /// </summary>
        [DescriptionAttribute("Automatically select the text when control receives the focus."), Category("Water Text Setting")]
        public bool FocusSelect
        {
            get
            {
                return m_FocusSelect;
            }
            set
            {
                m_FocusSelect = value;
            }
        }

        /// <summary>
        /// default : true
        /// </summary>
        [DescriptionAttribute("Select all text on pressing 'Ctrl+A'."), Category("Additional Setting")]
        public bool ActivateCtrlA
        {
            get
            {
                return m_ActivateCtrlA;
            }
            set
            {
                m_ActivateCtrlA = value;
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // Selection happens only when the box has text and FocusSelect is on.
            if (Text.Length > 0 && m_FocusSelect == true )
                this.SelectAll();

            // HTTP URL water text setting
            if (WaterText.StartsWith("http://www.") && String.IsNullOrEmpty(Text))
            {
                // The caret goes after the 11-character prefix, so typing continues the URL.
                Text = "http://www.";
                this.SelectionStart = Text.Length;
            }
        }

        /// <summary>
        /// If the box still holds only the 11-character prefix that OnEnter inserted, it is emptied
        /// so the prompt shows again; this runs before base.OnLeave raises Leave.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            // HTTP URL water text setting
            if (WaterText.StartsWith("http://www.") && Text.StartsWith("http://www.") && Text.Length == 11)
                Text = string.Empty;

            base.OnLeave(e);
        }

        /// <summary>
        /// Event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextAlignChanged(EventArgs e)
        {
            base.OnTextAlignChanged(e);

            // The prompt is drawn by hand, so a new alignment needs a repaint to move it.
            this.Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // The flag is set before base.WndProc handles the message, so any paint the focus
                // change causes already uses the new state.
                case WM_SETFOCUS: m_DrawWaterText = false; break;
                case WM_KILLFOCUS: m_DrawWaterText = true; break;
            }

            base.WndProc(ref m);
            // Drawing after base.WndProc puts the prompt on top of the native painting; it is
            // drawn only when the box is unfocused and its text is empty.
            if (m.Msg == WM_PAINT && m_DrawWaterText == true && Text.Length == 0)
                DrawTextPrompt();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {

            // SelectAll runs before base.OnKeyDown, so KeyDown handlers still receive the key.
            if (m_ActivateCtrlA == true && e.Control && e.KeyCode == Keys.A)
                this.SelectAll();

            base.OnKeyDown(e);
        }
        
        protected void DrawTextPrompt()
        {
            // EndEllipsis cuts a prompt that is too wide and ends it with "…".
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding;
            Graphics G = null;
            Rectangle rect = ClientRectangle;

            if (TextAlign == HorizontalAlignment.Left)
            {
                flags |= TextFormatFlags.Left;
                // Left alignment shifts the prompt one pixel right and down; center and right
                // alignment shift it down only.
                rect.Offset(1, 1);
            }
            else if (TextAlign == HorizontalAlignment.Center)
            {
                flags |= TextFormatFlags.HorizontalCenter;
                rect.Offset(0, 1);
            }
            else if (TextAlign == HorizontalAlignment.Right)
            {
                flags |= TextFormatFlags.Right;
                rect.Offset(0, 1);
            }

            // A fresh Graphics is made for each paint and disposed right away; DrawText fills the
            // text's background with BackColor.
            G = this.CreateGraphics();
            TextRenderer.DrawText(G, m_WaterText, m_WatreTextFont, rect, m_WaterTextColor, this.BackColor, flags);
            G.Dispose();
        }
    }
}
