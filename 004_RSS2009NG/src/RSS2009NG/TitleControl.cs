/*
 * Paints a header strip, docked to the top, with a title and a smaller description over a
 * stretched background image. The constructor stores both strings as LangDic keys and creates the
 * fonts and brush once. OnPaint looks both keys up on every paint, so text changed in LangDic
 * appears at the next repaint. Dispose frees the fonts and brush this control created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RSS2009NG
{
    public class TitleControl : UserControl
    {
        protected Font m_TitleFont;
        protected Font m_DescriptionFont;
        protected SolidBrush m_Brush;
        protected string m_Title;
        protected string m_Description;

        private System.ComponentModel.Container components;

        public TitleControl(string sTitle, string sDescription)
        {
            try
            {
                InitializeComponent();

                m_TitleFont = new Font("Microsoft Sans Serif", 16);
                m_DescriptionFont = new Font("Microsoft Sans Serif", 8);
                m_Brush = new SolidBrush(Color.Black);

                m_Title = sTitle;
                m_Description = sDescription;

                this.Dock = DockStyle.Top;
            }
            catch (Exception ex)
            {
                this.Dispose();
                throw ex;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Null when the constructor failed before making them.
                m_TitleFont?.Dispose();
                m_DescriptionFont?.Dispose();
                m_Brush?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TitleControl));
            this.SuspendLayout();
            // 
            // TitleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Name = "TitleControl";
            this.Size = new System.Drawing.Size(100, 42);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.ResumeLayout(false);
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Positions are pixels from the control's top-left corner. The description starts at
            // y=26 so it falls below the 16-point title drawn at y=2.
            g.DrawString(BELVOVEX.NET.LangDic.GetText(m_Title), m_TitleFont, m_Brush, 5, 2);

            g.DrawString(BELVOVEX.NET.LangDic.GetText(m_Description), m_DescriptionFont, m_Brush, 7, 26);
        }
    }
}
