/*
 * A modal upload dialog. The constructor wires a BackgroundWorker and loads the saved server
 * fields. Upload can first ask about feed errors; it then builds an FtpWebRequest from the fields
 * on the UI thread and hands it to the worker, which streams the generated file and reports the
 * percent done. The completion handler re-enables the fields, shows the server's answer and sets
 * OK only on success. Closing is refused while the worker is busy, and MainForm calls SaveSettings
 * to keep the fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using BELVOVEX.Controls;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// Tools > File Transfer Protocol: sends MainForm.GeneratedFileName to an FTP server. The
    /// dialog returns OK only once the server has taken the file; a failure keeps it open.
    /// </summary>
    public class FileTransferProtocol : Form
    {
        #region local_members

        /// <summary>
        /// Created once and reused for every upload; its IsBusy flag decides whether the dialog may
        /// close.
        /// </summary>
        protected BackgroundWorker m_Worker;

        #endregion

        #region constructor

        public FileTransferProtocol()
        {
            // The controls must exist before the language texts and the saved settings are put
            // into them.
            InitializeComponent();
            LangDic.ApplyLanguageForm(this, toolTip);
            customSitemapPanel.TitleText = LangDic.GetText("FileTransferProtocol");

            m_Worker = new BackgroundWorker();
            m_Worker.WorkerReportsProgress = true;
            m_Worker.DoWork += new DoWorkEventHandler(OnDoWorkUpload);
            m_Worker.ProgressChanged += new ProgressChangedEventHandler(OnProgressChangedUpload);
            m_Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnCompletedUpload);

            // Called last, so saved values can replace the designer's defaults such as port 21,
            // rss.xml and passive mode.
            LoadSettings();
        }

        #endregion

        #region settings

        /// <summary>
        /// The server settings live in the "FTP" subkey of the settings, which MainForm loads
        /// before it builds this form; a first start keeps the designer's values.
        /// </summary>
        protected void LoadSettings()
        {
            // No FTP subkey means nothing was saved yet.
            DataKey key = Settings.RootKey.GetSubKey("FTP");
            if (key == null)
            {
                return;
            }
            // The fields keep their values under their Tags, as the pages do.
            Module1.LoadPluginData(panel, key);
        }

        /// <summary>
        /// Called from MainForm.SaveSettings, before Settings.Save writes the file. The fields
        /// are kept as they stand, whether or not the last upload went through.
        /// </summary>
        public void SaveSettings()
        {
            // The fields are found in panel by their Tags: server, port, user, password, folder,
            // file and passive.
            Module1.SavePluginData(panel, Settings.CreateKey("FTP"));
        }

        #endregion

        #region upload

        /// <summary>
        /// The folder is taken relative to the folder that the user logs in to.
        /// </summary>
        protected FtpWebRequest CreateRequest()
        {
            // Slashes are trimmed from both ends of the folder and one is put back before the file
            // name: "/pub/feeds/" with rss.xml gives pub/feeds/rss.xml, and an empty folder gives
            // just rss.xml.
            string path = textBoxFtpFolder.Text.Trim('/');
            if (path.Length > 0)
            {
                path += "/";
            }
            path += textBoxFtpFileName.Text;
            // The port control keeps the value between 1 and 65535, so the cast from decimal gives
            // a valid port number.
            UriBuilder uri = new UriBuilder("ftp", textBoxFtpServer.Text, (int)numericUpDownFtpPort.Value, path);
            // The proxy is left as WebRequest.DefaultWebProxy, which Options.Proxy sets.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri.Uri);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential(textBoxFtpUser.Text, textBoxFtpPassword.Text);
            request.UsePassive = checkBoxFtpPassive.Checked;
            // Binary mode sends the bytes unchanged, and KeepAlive false closes the control
            // connection when the request ends.
            request.UseBinary = true;
            request.KeepAlive = false;
            return request;
        }

        protected void EnableControls(bool value)
        {
            panel.Enabled = value;
            buttonFtpUpload.Enabled = value;
            buttonFtpClose.Enabled = value;
            // The bar is reset both at the start and at the end, so a finished upload shows an
            // empty bar.
            progressBar.Value = 0;
        }

        /// <summary>
        /// Runs on the worker thread; an exception here reaches OnCompletedUpload as e.Error.
        /// </summary>
        private void OnDoWorkUpload(object sender, DoWorkEventArgs e)
        {
            // The argument is the request that OnClickUpload built; ContentLength has to be set
            // before GetRequestStream opens the data connection.
            FtpWebRequest request = (FtpWebRequest)e.Argument;
            byte[] buffer = new byte[4096];
            long sent = 0;
            int read;
            using (FileStream input = File.OpenRead(MainForm.GeneratedFileName))
            {
                request.ContentLength = input.Length;
                using (Stream output = request.GetRequestStream())
                {
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        sent += read;
                        // The product is taken in long before the cast, so large files do not
                        // overflow: a 10000-byte file reports 40, then 81, then 100. An empty file
                        // never enters the loop, so there is no division by zero.
                        m_Worker.ReportProgress((int)(sent * 100 / input.Length));
                    }
                }
            }
            // The response is read only after the data stream is closed; its status text becomes
            // the result.
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            {
                e.Result = response.StatusDescription;
            }
        }

        private void OnProgressChangedUpload(object sender, ProgressChangedEventArgs e)
        {
            // Values stay within 0 to 100, the bar's default range.
            progressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// A refusal from the server comes as a WebException whose response holds the server's
        /// own words; those are shown beside the framework's message.
        /// </summary>
        private void OnCompletedUpload(object sender, RunWorkerCompletedEventArgs e)
        {
            // The controls come back on either outcome; on error the method returns before setting
            // DialogResult, so the dialog stays open for another try.
            EnableControls(true);
            if (e.Error != null)
            {
                string answer = e.Error.Message;
                string status;
                WebException webError = e.Error as WebException;
                if (webError != null && webError.Response is FtpWebResponse)
                {
                    // Mono already puts the server's words in the message; .NET gives only the
                    // code. A server that never answered leaves the description empty.
                    status = ((FtpWebResponse)webError.Response).StatusDescription;
                    if (!String.IsNullOrEmpty(status) && !answer.Contains(status.Trim()))
                    {
                        answer += "\n" + status.Trim();
                    }
                }
                MsgBox.Show(string.Format(LangDic.GetText("msg_FtpUploadFailed"), answer.Trim()), "msg_RCW", ibs.Error, ibutton.OK);
                return;
            }
            MsgBox.Show(string.Format(LangDic.GetText("msg_FtpUploaded"), ((string)e.Result).Trim()), "msg_RCW", ibs.Information, ibutton.OK);
            // The worker is no longer busy here, so OnFormClosing lets this close go through.
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region events

        private void OnClickUpload(object sender, EventArgs e)
        {
            int NumberOfWarnings = 0;
            int NumberOfErrors = 0;
            FtpWebRequest request = null;
            // As with "VS" on save: with "VU" on, errors or warnings in the feed (validated by
            // MainForm before this dialog opened) are put to the user, and only "Yes" uploads.
            if ((Settings.GetBool("VU") == true))
            {
                NumberOfErrors = RSSType.CountErrors();
                NumberOfWarnings = RSSType.CountWarnings();
                // With no errors and no warnings the upload goes on without asking; No and Cancel
                // both stop it.
                if ((((NumberOfErrors != 0) || (NumberOfWarnings != 0)) && (MsgBox.Show(RSSType.GenerateMessageStr(NumberOfErrors, NumberOfWarnings), "msg_RCW", ibs.Warning, ibutton.YesNoCancel) != DialogResult.Yes)))
                {
                    return;
                }
            }
            // A server name that makes no address fails here, before anything is sent.
            try
            {
                request = CreateRequest();
            }
            catch (Exception ex)
            {
                MsgBox.Show(string.Format(LangDic.GetText("msg_FtpUploadFailed"), ex.Message), "msg_RCW", ibs.Error, ibutton.OK);
                return;
            }
            // The fields and buttons are disabled before the worker starts, so no second Upload
            // click can call RunWorkerAsync while it is busy.
            EnableControls(false);
            m_Worker.RunWorkerAsync(request);
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The dialog stays until the running upload has ended.
            e.Cancel = m_Worker.IsBusy;
        }

        #endregion

        #region designer

        private CustomSitemapPanel customSitemapPanel;
        private GradientToolTip toolTip;
        private Panel panel;
        private Label labelFtpServer;
        private Label labelFtpPort;
        private Label labelFtpUser;
        private Label labelFtpPassword;
        private Label labelFtpFolder;
        private Label labelFtpFileName;
        private TextBox textBoxFtpServer;
        private NumericUpDown numericUpDownFtpPort;
        private TextBox textBoxFtpUser;
        private TextBox textBoxFtpPassword;
        private TextBox textBoxFtpFolder;
        private TextBox textBoxFtpFileName;
        private CheckBox checkBoxFtpPassive;
        private ProgressBar progressBar;
        private FadeButton buttonFtpUpload;
        private FadeButton buttonFtpClose;
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The port defaults to 21 within 1 to 65535, and the file name defaults to rss.xml. Close
        /// carries DialogResult.Cancel and is the CancelButton, so Esc and Close end the dialog
        /// with Cancel when no upload runs.
        /// </summary>
        protected void InitializeComponent()
        {
            components = new Container();
            customSitemapPanel = new CustomSitemapPanel();
            toolTip = new GradientToolTip();
            panel = new Panel();
            labelFtpServer = new Label();
            labelFtpPort = new Label();
            labelFtpUser = new Label();
            labelFtpPassword = new Label();
            labelFtpFolder = new Label();
            labelFtpFileName = new Label();
            textBoxFtpServer = new TextBox();
            numericUpDownFtpPort = new NumericUpDown();
            textBoxFtpUser = new TextBox();
            textBoxFtpPassword = new TextBox();
            textBoxFtpFolder = new TextBox();
            textBoxFtpFileName = new TextBox();
            checkBoxFtpPassive = new CheckBox();
            progressBar = new ProgressBar();
            buttonFtpUpload = new FadeButton();
            buttonFtpClose = new FadeButton();
            panel.SuspendLayout();
            ((ISupportInitialize)numericUpDownFtpPort).BeginInit();
            SuspendLayout();
            // 
            // panel
            // 
            panel.BackColor = Color.Transparent;
            panel.Controls.Add(labelFtpServer);
            panel.Controls.Add(textBoxFtpServer);
            panel.Controls.Add(labelFtpPort);
            panel.Controls.Add(numericUpDownFtpPort);
            panel.Controls.Add(labelFtpUser);
            panel.Controls.Add(textBoxFtpUser);
            panel.Controls.Add(labelFtpPassword);
            panel.Controls.Add(textBoxFtpPassword);
            panel.Controls.Add(labelFtpFolder);
            panel.Controls.Add(textBoxFtpFolder);
            panel.Controls.Add(labelFtpFileName);
            panel.Controls.Add(textBoxFtpFileName);
            panel.Controls.Add(checkBoxFtpPassive);
            panel.Location = new Point(12, 58);
            panel.Name = "panel";
            panel.Size = new Size(400, 186);
            panel.TabIndex = 0;
            // 
            // labelFtpServer
            // 
            labelFtpServer.AutoSize = true;
            labelFtpServer.Location = new Point(3, 6);
            labelFtpServer.Name = "labelFtpServer";
            labelFtpServer.Text = "Server";
            // 
            // textBoxFtpServer
            // 
            textBoxFtpServer.Location = new Point(110, 3);
            textBoxFtpServer.Name = "textBoxFtpServer";
            textBoxFtpServer.Tag = "server";
            textBoxFtpServer.Size = new Size(287, 20);
            textBoxFtpServer.TabIndex = 0;
            // 
            // labelFtpPort
            // 
            labelFtpPort.AutoSize = true;
            labelFtpPort.Location = new Point(3, 32);
            labelFtpPort.Name = "labelFtpPort";
            labelFtpPort.Text = "Port";
            // 
            // numericUpDownFtpPort
            // 
            numericUpDownFtpPort.Location = new Point(110, 29);
            numericUpDownFtpPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownFtpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numericUpDownFtpPort.Name = "numericUpDownFtpPort";
            numericUpDownFtpPort.Tag = "port";
            numericUpDownFtpPort.Size = new Size(80, 20);
            numericUpDownFtpPort.TabIndex = 1;
            numericUpDownFtpPort.Value = new decimal(new int[] { 21, 0, 0, 0 });
            // 
            // labelFtpUser
            // 
            labelFtpUser.AutoSize = true;
            labelFtpUser.Location = new Point(3, 58);
            labelFtpUser.Name = "labelFtpUser";
            labelFtpUser.Text = "User";
            // 
            // textBoxFtpUser
            // 
            textBoxFtpUser.Location = new Point(110, 55);
            textBoxFtpUser.Name = "textBoxFtpUser";
            textBoxFtpUser.Tag = "user";
            textBoxFtpUser.Size = new Size(287, 20);
            textBoxFtpUser.TabIndex = 2;
            // 
            // labelFtpPassword
            // 
            labelFtpPassword.AutoSize = true;
            labelFtpPassword.Location = new Point(3, 84);
            labelFtpPassword.Name = "labelFtpPassword";
            labelFtpPassword.Text = "Password";
            // 
            // textBoxFtpPassword
            // 
            textBoxFtpPassword.Location = new Point(110, 81);
            textBoxFtpPassword.Name = "textBoxFtpPassword";
            textBoxFtpPassword.Tag = "password";
            textBoxFtpPassword.PasswordChar = '*';
            textBoxFtpPassword.Size = new Size(287, 20);
            textBoxFtpPassword.TabIndex = 3;
            // 
            // labelFtpFolder
            // 
            labelFtpFolder.AutoSize = true;
            labelFtpFolder.Location = new Point(3, 110);
            labelFtpFolder.Name = "labelFtpFolder";
            labelFtpFolder.Text = "Remote folder";
            // 
            // textBoxFtpFolder
            // 
            textBoxFtpFolder.Location = new Point(110, 107);
            textBoxFtpFolder.Name = "textBoxFtpFolder";
            textBoxFtpFolder.Tag = "folder";
            textBoxFtpFolder.Size = new Size(287, 20);
            textBoxFtpFolder.TabIndex = 4;
            // 
            // labelFtpFileName
            // 
            labelFtpFileName.AutoSize = true;
            labelFtpFileName.Location = new Point(3, 136);
            labelFtpFileName.Name = "labelFtpFileName";
            labelFtpFileName.Text = "Remote file name";
            // 
            // textBoxFtpFileName
            // 
            textBoxFtpFileName.Location = new Point(110, 133);
            textBoxFtpFileName.Name = "textBoxFtpFileName";
            textBoxFtpFileName.Tag = "file";
            textBoxFtpFileName.Size = new Size(287, 20);
            textBoxFtpFileName.TabIndex = 5;
            textBoxFtpFileName.Text = "rss.xml";
            // 
            // checkBoxFtpPassive
            // 
            checkBoxFtpPassive.AutoSize = true;
            checkBoxFtpPassive.Checked = true;
            checkBoxFtpPassive.Location = new Point(110, 161);
            checkBoxFtpPassive.Name = "checkBoxFtpPassive";
            checkBoxFtpPassive.Tag = "passive";
            checkBoxFtpPassive.TabIndex = 6;
            checkBoxFtpPassive.Text = "Passive mode";
            checkBoxFtpPassive.UseVisualStyleBackColor = false;
            // 
            // progressBar
            // 
            progressBar.Location = new Point(15, 252);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(394, 16);
            progressBar.TabIndex = 3;
            // 
            // toolTip
            // 
            toolTip.BackColor = Color.Transparent;
            toolTip.BordersColor = Color.FromArgb(0, 0, 0);
            toolTip.DownColor = Color.FromArgb(210, 228, 253);
            toolTip.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            toolTip.OwnerDraw = true;
            toolTip.ToolTipIcon = ToolTipIcon.Info;
            toolTip.UperColor = Color.FromArgb(244, 248, 254);
            // 
            // buttonFtpUpload
            // 
            buttonFtpUpload.BackColor = Color.Transparent;
            buttonFtpUpload.ColorBase = Color.FromArgb(186, 209, 239);
            buttonFtpUpload.ColorBaseStroke = Color.FromArgb(100, 59, 66, 76);
            buttonFtpUpload.ColorDisabled = Color.FromArgb(157, 157, 157);
            buttonFtpUpload.ColorDisabledStroke = Color.FromArgb(100, 76, 76, 76);
            buttonFtpUpload.ColorOn = Color.FromArgb(255, 213, 89);
            buttonFtpUpload.ColorOnStroke = Color.FromArgb(100, 76, 63, 26);
            buttonFtpUpload.ColorPress = Color.FromArgb(255, 127, 0);
            buttonFtpUpload.ColorPressStroke = Color.FromArgb(100, 153, 76, 0);
            buttonFtpUpload.FadingSpeed = 15;
            buttonFtpUpload.FlatAppearance.BorderSize = 0;
            buttonFtpUpload.FlatStyle = FlatStyle.Flat;
            buttonFtpUpload.GroupPosition = FadeButton.GroupPos.None;
            buttonFtpUpload.IsPressed = false;
            buttonFtpUpload.KeepPress = false;
            buttonFtpUpload.Location = new Point(253, 280);
            buttonFtpUpload.Name = "buttonFtpUpload";
            buttonFtpUpload.Radius = 10;
            buttonFtpUpload.ShowBase = FadeButton.EShowBase.Yes;
            buttonFtpUpload.Size = new Size(75, 23);
            buttonFtpUpload.TabIndex = 1;
            buttonFtpUpload.Text = "Upload";
            buttonFtpUpload.UseVisualStyleBackColor = true;
            buttonFtpUpload.Click += new EventHandler(OnClickUpload);
            // 
            // buttonFtpClose
            // 
            buttonFtpClose.BackColor = Color.Transparent;
            buttonFtpClose.ColorBase = Color.FromArgb(186, 209, 239);
            buttonFtpClose.ColorBaseStroke = Color.FromArgb(100, 59, 66, 76);
            buttonFtpClose.ColorDisabled = Color.FromArgb(157, 157, 157);
            buttonFtpClose.ColorDisabledStroke = Color.FromArgb(100, 76, 76, 76);
            buttonFtpClose.ColorOn = Color.FromArgb(255, 213, 89);
            buttonFtpClose.ColorOnStroke = Color.FromArgb(100, 76, 63, 26);
            buttonFtpClose.ColorPress = Color.FromArgb(255, 127, 0);
            buttonFtpClose.ColorPressStroke = Color.FromArgb(100, 153, 76, 0);
            buttonFtpClose.DialogResult = DialogResult.Cancel;
            buttonFtpClose.FadingSpeed = 15;
            buttonFtpClose.FlatAppearance.BorderSize = 0;
            buttonFtpClose.FlatStyle = FlatStyle.Flat;
            buttonFtpClose.GroupPosition = FadeButton.GroupPos.None;
            buttonFtpClose.IsPressed = false;
            buttonFtpClose.KeepPress = false;
            buttonFtpClose.Location = new Point(334, 280);
            buttonFtpClose.Name = "buttonFtpClose";
            buttonFtpClose.Radius = 10;
            buttonFtpClose.ShowBase = FadeButton.EShowBase.Yes;
            buttonFtpClose.Size = new Size(75, 23);
            buttonFtpClose.TabIndex = 2;
            buttonFtpClose.Text = "Close";
            buttonFtpClose.UseVisualStyleBackColor = true;
            // 
            // customSitemapPanel
            // 
            customSitemapPanel.DescriptionText = "";
            customSitemapPanel.DescriptionTextColor = Color.Black;
            customSitemapPanel.DescriptionTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            customSitemapPanel.Dock = DockStyle.Fill;
            customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            customSitemapPanel.GragientColor1 = Color.FromArgb(244, 248, 254);
            customSitemapPanel.GragientColor2 = Color.FromArgb(217, 232, 253);
            customSitemapPanel.LinePenColor = Color.Black;
            customSitemapPanel.Location = new Point(0, 0);
            customSitemapPanel.Name = "customSitemapPanel";
            customSitemapPanel.Size = new Size(424, 315);
            customSitemapPanel.TabIndex = 4;
            customSitemapPanel.TitleText = "";
            customSitemapPanel.TitleTextColor = Color.Black;
            customSitemapPanel.TitleTextFont = new Font("Microsoft Sans Serif", 13.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(204)));
            // 
            // FileTransferProtocol
            // 
            AcceptButton = buttonFtpUpload;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            CancelButton = buttonFtpClose;
            ClientSize = new Size(424, 315);
            Controls.Add(panel);
            Controls.Add(progressBar);
            Controls.Add(buttonFtpUpload);
            Controls.Add(buttonFtpClose);
            Controls.Add(customSitemapPanel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FileTransferProtocol";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "File Transfer Protocol";
            FormClosing += new FormClosingEventHandler(OnFormClosing);
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ((ISupportInitialize)numericUpDownFtpPort).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
