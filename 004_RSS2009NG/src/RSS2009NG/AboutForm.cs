using System;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// Help > About: the program's name and version.
    /// </summary>
    public class AboutForm : Form
    {
        private Label labelProductName;
        private Label labelVersion;
        private Button buttonOk;

        public AboutForm()
        {
            InitializeComponent();
            // The two texts below are set after the language is applied, so they are what these
            // labels show.
            LangDic.ApplyLanguageForm(this, null);
            labelProductName.Text = "RSS Channel Writer";
            // The assembly version prints as four numbers, e.g. 1.0.0.0.
            labelVersion.Text = LangDic.GetText("labelVersion") + " " + typeof(AboutForm).Assembly.GetName().Version;
        }

        private void InitializeComponent()
        {
            labelProductName = new Label();
            labelVersion = new Label();
            buttonOk = new Button();
            SuspendLayout();
            // 
            // labelProductName
            // 
            labelProductName.AutoSize = true;
            labelProductName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            labelProductName.Location = new Point(20, 20);
            labelProductName.Name = "labelProductName";
            // 
            // labelVersion
            // 
            labelVersion.AutoSize = true;
            labelVersion.Location = new Point(22, 55);
            labelVersion.Name = "labelVersion";
            // 
            // buttonOk
            // 
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Location = new Point(215, 90);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(75, 23);
            buttonOk.Text = "OK";
            // 
            // AboutForm
            // 
            AcceptButton = buttonOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(310, 130);
            Controls.Add(labelProductName);
            Controls.Add(labelVersion);
            Controls.Add(buttonOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            ResumeLayout(false);
            PerformLayout();
        }

        public string VersionText => labelVersion.Text;
    }
}
