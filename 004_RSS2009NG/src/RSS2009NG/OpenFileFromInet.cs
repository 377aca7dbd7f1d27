/*
 * A modal dialog that downloads the typed URL into a new temporary file and, on success, closes
 * with OK and hands that file's path out through FileName. The URL box starts with the last saved
 * URL, and only SaveSettings, which the dialog never calls itself, stores the current one. Cancel
 * closes without changing FileName.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// File > Open > Open file from internet: asks for a feed's URL and downloads it to a
    /// temporary file, through the proxy that the options set. The last URL is kept in the
    /// settings.
    /// </summary>
    public class OpenFileFromInet : Form
    {
        private Label labelFeedURL;
        private TextBox textBoxFeedURL;
        private Button buttonOk;
        private Button buttonCancel;

        public OpenFileFromInet()
        {
            InitializeComponent();
            LangDic.ApplyLanguageForm(this, null);
            textBoxFeedURL.Text = Settings.GetString("OpenFileFromInetURL");
        }

        #region Methods

        public void SaveSettings()
        {
            Settings.RootKey.SetString("OpenFileFromInetURL", textBoxFeedURL.Text);
        }

        /// <summary>
        /// A download that fails is reported, and the dialog stays open for another URL.
        /// </summary>
        private void OnClickOk(object sender, EventArgs e)
        {
            // GetTempFileName creates an empty file with a unique name, which the download then
            // overwrites.
            string fileName = Path.GetTempFileName();
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    webClient.DownloadFile(textBoxFeedURL.Text, fileName);
                }
            }
            catch (Exception ex)
            {
                // The temporary file is removed so no empty or partial file is left, and
                // m_FileName keeps its earlier value.
                File.Delete(fileName);
                MsgBox.Show(LangDic.GetText("msg_DownloadFailed") + textBoxFeedURL.Text + "\n" + ex.Message, "msg_RCW", ibs.Error, ibutton.OK);
                return;
            }
            m_FileName = fileName;
            // The OK button has no DialogResult of its own, so the dialog only closes here, after
            // a successful download.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            labelFeedURL = new Label();
            textBoxFeedURL = new TextBox();
            buttonOk = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            // 
            // labelFeedURL
            // 
            labelFeedURL.AutoSize = true;
            labelFeedURL.Location = new Point(12, 15);
            labelFeedURL.Name = "labelFeedURL";
            // 
            // textBoxFeedURL
            // 
            textBoxFeedURL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxFeedURL.Location = new Point(15, 35);
            textBoxFeedURL.Name = "textBoxFeedURL";
            textBoxFeedURL.Size = new Size(400, 20);
            // 
            // buttonOk
            // 
            buttonOk.Location = new Point(259, 70);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(75, 23);
            buttonOk.Text = "OK";
            buttonOk.Click += new EventHandler(OnClickOk);
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(340, 70);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.Text = "Cancel";
            // 
            // OpenFileFromInet
            // 
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(430, 105);
            Controls.Add(labelFeedURL);
            Controls.Add(textBoxFeedURL);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OpenFileFromInet";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Open file from internet";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The downloaded feed, a temporary file, after ShowDialog answered OK.
        /// </summary>
        public string FileName
        {
            get { return m_FileName; }
        }

        #endregion

        //##########    Fields
        protected string m_FileName;
    }
}
