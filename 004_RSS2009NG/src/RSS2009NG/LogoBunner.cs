/*
 * A borderless, top-most form with no taskbar button, centred on screen, showing one bold orange
 * label over its whole client area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RSS2009NG
{
    /// <summary>
    /// The start banner: shown while the main window is built, closed when it has loaded.
    /// </summary>
    public class LogoBunner : Form
    {
        private Label labelProductName;

        public LogoBunner()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            labelProductName = new Label();
            SuspendLayout();
            // 
            // labelProductName
            // 
            labelProductName.Dock = DockStyle.Fill;
            labelProductName.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold);
            labelProductName.ForeColor = Color.FromArgb(255, 127, 0);
            labelProductName.Name = "labelProductName";
            labelProductName.Text = "RSS Channel Writer";
            labelProductName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LogoBunner
            // 
            BackColor = Color.White;
            ClientSize = new Size(360, 120);
            Controls.Add(labelProductName);
            FormBorderStyle = FormBorderStyle.None;
            Name = "LogoBunner";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
