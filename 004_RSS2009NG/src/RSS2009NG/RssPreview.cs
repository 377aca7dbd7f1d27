/*
 * Shows a file as read-only, unwrapped monospace text. The file is read on Load rather than in the
 * constructor, so it has to exist when the form is shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// Shows the file that the main window has just written (MainForm.GeneratedFileName), the feed
    /// or its HTML page, as text.
    /// </summary>
    public class RssPreview : Form
    {
        private TextBox textBoxPreview;

        public RssPreview()
        {
            InitializeComponent();
            LangDic.ApplyLanguageForm(this, null);
        }

        public TextBox PreviewTextBox => textBoxPreview;

        private void OnLoad(object sender, EventArgs e)
        {
            // Going through LF first stops existing CRLF pairs from doubling, so every line ends
            // in one CRLF: "a\nb\r\n" becomes "a\r\nb\r\n".
            textBoxPreview.Text = File.ReadAllText(MainForm.GeneratedFileName).Replace("\r\n", "\n").Replace("\n", "\r\n");
            textBoxPreview.Select(0, 0);
        }

        private void InitializeComponent()
        {
            textBoxPreview = new TextBox();
            SuspendLayout();
            // 
            // textBoxPreview
            // 
            textBoxPreview.Dock = DockStyle.Fill;
            textBoxPreview.Font = new Font(FontFamily.GenericMonospace, 9F);
            textBoxPreview.Multiline = true;
            textBoxPreview.Name = "textBoxPreview";
            textBoxPreview.ReadOnly = true;
            textBoxPreview.BackColor = Color.White;
            textBoxPreview.ScrollBars = ScrollBars.Both;
            textBoxPreview.WordWrap = false;
            // 
            // RssPreview
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(700, 500);
            Controls.Add(textBoxPreview);
            Name = "RssPreview";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Preview";
            Load += new EventHandler(OnLoad);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
