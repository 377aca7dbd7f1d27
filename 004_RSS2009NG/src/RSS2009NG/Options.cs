/*
 * Edits the program's options (language, feed checks, delete prompt, automatic update and HTTP
 * proxy) and applies the proxy to web requests. Controls are loaded from Settings on load and
 * saved back on Ok, after a check that a proxy server is given. Proxy is static and reads only
 * Settings, and OnClickOk calls it after saving. A flag keeps the language message from showing
 * while code sets the combo box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using BELVOVEX.NET;
using BELVOVEX.Controls;

namespace RSS2009NG
{
    public partial class Options : Form
    {
        #region local_members

        /// <summary>
        /// Index in LangDic's language list of the language in effect. It is re-selected on each
        /// load, and on Ok it picks the extension to store.
        /// </summary>
        protected int m_LastLanguage;
        /// <summary>
        /// While false, a combo box change shows no message. It is set true only at the end of
        /// OnLoad.
        /// </summary>
        protected bool m_EnableLanguage = false;

        #endregion

        #region constructor

        public Options()
        {
            InitializeComponent();
            LangDic.ApplyLanguage(this, toolTip);

            // Cleared before SelectedIndex is assigned below, so that assignment shows no message.
            m_EnableLanguage = false;
            customSitemapPanel.TitleText = LangDic.GetText("Options");
            LangDic.InitComboBox(comboBoxLanguage);
            m_LastLanguage = LangDic.LanguageIndex;
            comboBoxLanguage.SelectedIndex = m_LastLanguage;
            // The tooltip only shows validation errors, hence the error title.
            toolTip.ToolTipTitle = LangDic.GetText("str_Error");
        }

        #endregion

        #region validation

        /// <summary>
        /// Fails only when the proxy is on and the server box is empty. The tooltip then points at
        /// the server box for 4000 ms. An empty server with the proxy off passes.
        /// </summary>
        protected bool ValidatingProxySettings()
        {
            if (String.IsNullOrEmpty(textBoxServer.Text) && checkBoxUseProxy.Checked)
            {
                toolTip.Show(LangDic.GetText("err_ServerNotSet"), textBoxServer, 4000);
                return false;
            }
            else
                toolTip.Hide(this);

            return true;
        }

        #endregion

        #region proxy

        /// <summary>
        /// Applies the saved proxy settings to every web request of the program (downloads,
        /// uploads, pings and the registration use the framework's default proxy). With the proxy
        /// off, or a server and port that make no address (such as port 70000), the requests go
        /// back to the system's own proxy settings.
        /// </summary>
        public static void Proxy()
        {
            WebProxy proxy = null;
            Uri address = null;

            if (!Settings.GetBool("useProxy") || !Uri.TryCreate("http://" + Settings.GetString("pServer") + ":" + Settings.GetInt("pPort"), UriKind.Absolute, out address))
            {
                WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
                return;
            }

            proxy = new WebProxy(address);
            // Without a login the proxy is asked without credentials.
            if (!String.IsNullOrEmpty(Settings.GetString("pLogin")))
                proxy.Credentials = new NetworkCredential(Settings.GetString("pLogin"), Settings.GetString("pPass"));
            WebRequest.DefaultWebProxy = proxy;
        }

        #endregion

        #region events

        /// <summary>
        /// Only changes made after OnLoad has set the flag reach the message box. The choice is
        /// stored only on Ok.
        /// </summary>
        private void OnSelectedIndexChangedLanguage(object sender, EventArgs e)
        {
            if (!m_EnableLanguage)
                return;

            MsgBox.Show(LangDic.GetText("msg_Language"), "msg_RCW", MessageBoxButtons.OK, MsgBoxIcon.Information);
        }

        /// <summary>
        /// Re-selects m_LastLanguage with the flag off after loading, so loading shows no message.
        /// It then arms the flag for user changes.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            Settings.LoadControl(this);
            m_EnableLanguage = false;
            comboBoxLanguage.SelectedIndex = m_LastLanguage;
            m_EnableLanguage = true;
        }

        /// <summary>
        /// A failed check returns without a DialogResult, so the dialog stays open. SaveControl
        /// must precede Proxy, which reads the values back from Settings.
        /// </summary>
        private void OnClickOk(object sender, EventArgs e)
        {
            if (!ValidatingProxySettings())
            {
                return;
            }

            Settings.SaveControl(this);
            m_LastLanguage = comboBoxLanguage.SelectedIndex;
            // The language is stored as its header's extension, not as an index.
            Settings.RootKey.SetString("Language", LangDic.LanguageHeaders[m_LastLanguage].LanguageExt);
            Proxy();
            DialogResult = DialogResult.OK;
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            panel.Enabled = checkBoxUseProxy.Checked;
        }

        #endregion

        #region designer

        private FadeButton buttonCancel;
        private CustomSitemapPanel customSitemapPanel;
        private FadeButton buttonOk;
        private GradientToolTip toolTip;
        private TabControl tabContro;
        private TabPage tabControlGeneralOptions;
        private TabPage tabPageProxyOptions;
        private Label labelPort;
        private Label labelServer;
        private TextBox textBoxLogin;
        private TextBox textBoxServer;
        private TextBox textBoxPassword;
        private CheckBox checkBoxUseProxy;
        private NumericUpDown numericUpDownPort;
        private Label labelPassword;
        private CheckBox checkBoxUplSave;
        private CheckBox checkBoxValSave;
        private CheckBox checkBoxAutoUpdate;
        private Label labelLogin;
        public GroupBox groupBoxLanguage;
        public ComboBox comboBoxLanguage;
        private Panel panel;
        private CheckBox checkBoxAskDelete;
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
        /// The proxy controls' Tag values equal the Settings keys Proxy reads. Cancel closes
        /// through its DialogResult, while Ok's result is set in OnClickOk.
        /// </summary>
        protected void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Options));
            groupBoxLanguage = new GroupBox();
            comboBoxLanguage = new ComboBox();
            tabContro = new TabControl();
            tabControlGeneralOptions = new TabPage();
            checkBoxAskDelete = new CheckBox();
            checkBoxUplSave = new CheckBox();
            checkBoxValSave = new CheckBox();
            checkBoxAutoUpdate = new CheckBox();
            tabPageProxyOptions = new TabPage();
            panel = new Panel();
            labelServer = new Label();
            numericUpDownPort = new NumericUpDown();
            labelPassword = new Label();
            textBoxServer = new TextBox();
            textBoxPassword = new TextBox();
            labelLogin = new Label();
            labelPort = new Label();
            textBoxLogin = new TextBox();
            checkBoxUseProxy = new CheckBox();
            toolTip = new GradientToolTip();
            buttonCancel = new FadeButton();
            buttonOk = new FadeButton();
            customSitemapPanel = new CustomSitemapPanel();
            groupBoxLanguage.SuspendLayout();
            tabContro.SuspendLayout();
            tabControlGeneralOptions.SuspendLayout();
            tabPageProxyOptions.SuspendLayout();
            panel.SuspendLayout();
            ((ISupportInitialize)numericUpDownPort).BeginInit();
            SuspendLayout();
            // 
            // groupBoxLanguage
            // 
            groupBoxLanguage.Controls.Add(comboBoxLanguage);
            groupBoxLanguage.Location = new Point(6, 18);
            groupBoxLanguage.Name = "groupBoxLanguage";
            groupBoxLanguage.Size = new Size(441, 50);
            groupBoxLanguage.TabIndex = 4;
            groupBoxLanguage.TabStop = false;
            groupBoxLanguage.Text = "Language";
            // 
            // comboBoxLanguage
            // 
            comboBoxLanguage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            comboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxLanguage.FormattingEnabled = true;
            comboBoxLanguage.Location = new Point(8, 19);
            comboBoxLanguage.Name = "comboBoxLanguage";
            comboBoxLanguage.Size = new Size(427, 21);
            comboBoxLanguage.TabIndex = 0;
            comboBoxLanguage.Tag = "langCombo";
            comboBoxLanguage.SelectedIndexChanged += new EventHandler(OnSelectedIndexChangedLanguage);
            // 
            // tabContro
            // 
            tabContro.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabContro.Controls.Add(tabControlGeneralOptions);
            tabContro.Controls.Add(tabPageProxyOptions);
            tabContro.Location = new Point(12, 58);
            tabContro.Name = "tabContro";
            tabContro.SelectedIndex = 0;
            tabContro.Size = new Size(461, 244);
            tabContro.TabIndex = 0;
            // 
            // tabControlGeneralOptions
            // 
            tabControlGeneralOptions.Controls.Add(checkBoxAskDelete);
            tabControlGeneralOptions.Controls.Add(checkBoxUplSave);
            tabControlGeneralOptions.Controls.Add(checkBoxValSave);
            tabControlGeneralOptions.Controls.Add(checkBoxAutoUpdate);
            tabControlGeneralOptions.Controls.Add(groupBoxLanguage);
            tabControlGeneralOptions.Location = new Point(4, 22);
            tabControlGeneralOptions.Name = "tabControlGeneralOptions";
            tabControlGeneralOptions.Padding = new Padding(3);
            tabControlGeneralOptions.Size = new Size(453, 218);
            tabControlGeneralOptions.TabIndex = 0;
            tabControlGeneralOptions.Text = "General";
            tabControlGeneralOptions.UseVisualStyleBackColor = true;
            // 
            // checkBoxAskDelete
            // 
            checkBoxAskDelete.AutoSize = true;
            checkBoxAskDelete.Location = new Point(14, 137);
            checkBoxAskDelete.Name = "checkBoxAskDelete";
            checkBoxAskDelete.Size = new Size(131, 17);
            checkBoxAskDelete.TabIndex = 7;
            checkBoxAskDelete.Tag = "ABD";
            checkBoxAskDelete.Text = "Ask before delete item";
            checkBoxAskDelete.UseVisualStyleBackColor = true;
            // 
            // checkBoxUplSave
            // 
            checkBoxUplSave.AutoSize = true;
            checkBoxUplSave.Location = new Point(14, 114);
            checkBoxUplSave.Name = "checkBoxUplSave";
            checkBoxUplSave.Size = new Size(175, 17);
            checkBoxUplSave.TabIndex = 6;
            checkBoxUplSave.Tag = "VU";
            checkBoxUplSave.Text = "Validate feeds before uploading";
            checkBoxUplSave.UseVisualStyleBackColor = true;
            // 
            // checkBoxValSave
            // 
            checkBoxValSave.AutoSize = true;
            checkBoxValSave.Location = new Point(14, 91);
            checkBoxValSave.Name = "checkBoxValSave";
            checkBoxValSave.Size = new Size(154, 17);
            checkBoxValSave.TabIndex = 6;
            checkBoxValSave.Tag = "VS";
            checkBoxValSave.Text = "Validate feeds befor saving";
            checkBoxValSave.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoUpdate
            // 
            checkBoxAutoUpdate.AutoSize = true;
            checkBoxAutoUpdate.Location = new Point(14, 160);
            checkBoxAutoUpdate.Name = "checkBoxAutoUpdate";
            checkBoxAutoUpdate.Size = new Size(109, 17);
            checkBoxAutoUpdate.TabIndex = 5;
            checkBoxAutoUpdate.Tag = "AU";
            checkBoxAutoUpdate.Text = "Automatic update";
            checkBoxAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // tabPageProxyOptions
            // 
            tabPageProxyOptions.Controls.Add(panel);
            tabPageProxyOptions.Controls.Add(checkBoxUseProxy);
            tabPageProxyOptions.Location = new Point(4, 22);
            tabPageProxyOptions.Name = "tabPageProxyOptions";
            tabPageProxyOptions.Padding = new Padding(3);
            tabPageProxyOptions.Size = new Size(453, 218);
            tabPageProxyOptions.TabIndex = 1;
            tabPageProxyOptions.Text = "Proxy";
            tabPageProxyOptions.UseVisualStyleBackColor = true;
            // 
            // panel
            // 
            panel.Controls.Add(labelServer);
            panel.Controls.Add(numericUpDownPort);
            panel.Controls.Add(labelPassword);
            panel.Controls.Add(textBoxServer);
            panel.Controls.Add(textBoxPassword);
            panel.Controls.Add(labelLogin);
            panel.Controls.Add(labelPort);
            panel.Controls.Add(textBoxLogin);
            panel.Enabled = false;
            panel.Location = new Point(9, 42);
            panel.Name = "panel";
            panel.Size = new Size(438, 170);
            panel.TabIndex = 7;
            // 
            // labelServer
            // 
            labelServer.AutoSize = true;
            labelServer.Location = new Point(3, 6);
            labelServer.Name = "labelServer";
            labelServer.Size = new Size(38, 13);
            labelServer.TabIndex = 1;
            labelServer.Text = "Server";
            // 
            // numericUpDownPort
            // 
            numericUpDownPort.Location = new Point(69, 29);
            numericUpDownPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numericUpDownPort.Name = "numericUpDownPort";
            numericUpDownPort.Size = new Size(366, 20);
            numericUpDownPort.TabIndex = 6;
            numericUpDownPort.Tag = "pPort";
            numericUpDownPort.Value = new decimal(new int[] { 8080, 0, 0, 0 });
            // 
            // labelPassword
            // 
            labelPassword.AutoSize = true;
            labelPassword.Location = new Point(3, 84);
            labelPassword.Name = "labelPassword";
            labelPassword.Size = new Size(53, 13);
            labelPassword.TabIndex = 4;
            labelPassword.Text = "Password";
            // 
            // textBoxServer
            // 
            textBoxServer.Location = new Point(69, 3);
            textBoxServer.Name = "textBoxServer";
            textBoxServer.Size = new Size(366, 20);
            textBoxServer.TabIndex = 0;
            textBoxServer.Tag = "pServer";
            // 
            // textBoxPassword
            // 
            textBoxPassword.Location = new Point(69, 81);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.Size = new Size(366, 20);
            textBoxPassword.TabIndex = 0;
            textBoxPassword.Tag = "pPass";
            // 
            // labelLogin
            // 
            labelLogin.AutoSize = true;
            labelLogin.Location = new Point(3, 58);
            labelLogin.Name = "labelLogin";
            labelLogin.Size = new Size(33, 13);
            labelLogin.TabIndex = 3;
            labelLogin.Text = "Login";
            // 
            // labelPort
            // 
            labelPort.AutoSize = true;
            labelPort.Location = new Point(3, 31);
            labelPort.Name = "labelPort";
            labelPort.Size = new Size(26, 13);
            labelPort.TabIndex = 2;
            labelPort.Text = "Port";
            // 
            // textBoxLogin
            // 
            textBoxLogin.Location = new Point(69, 55);
            textBoxLogin.Name = "textBoxLogin";
            textBoxLogin.Size = new Size(366, 20);
            textBoxLogin.TabIndex = 0;
            textBoxLogin.Tag = "pLogin";
            // 
            // checkBoxUseProxy
            // 
            checkBoxUseProxy.AutoSize = true;
            checkBoxUseProxy.Location = new Point(9, 18);
            checkBoxUseProxy.Name = "checkBoxUseProxy";
            checkBoxUseProxy.Size = new Size(105, 17);
            checkBoxUseProxy.TabIndex = 5;
            checkBoxUseProxy.Tag = "useProxy";
            checkBoxUseProxy.Text = "Use proxy server";
            checkBoxUseProxy.UseVisualStyleBackColor = true;
            checkBoxUseProxy.CheckedChanged += new EventHandler(OnCheckedChanged);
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
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.BackColor = Color.Transparent;
            buttonCancel.ColorBase = Color.FromArgb(186, 209, 239);
            buttonCancel.ColorBaseStroke = Color.FromArgb(100, 59, 66, 76);
            buttonCancel.ColorDisabled = Color.FromArgb(157, 157, 157);
            buttonCancel.ColorDisabledStroke = Color.FromArgb(100, 76, 76, 76);
            buttonCancel.ColorOn = Color.FromArgb(255, 213, 89);
            buttonCancel.ColorOnStroke = Color.FromArgb(100, 76, 63, 26);
            buttonCancel.ColorPress = Color.FromArgb(255, 127, 0);
            buttonCancel.ColorPressStroke = Color.FromArgb(100, 153, 76, 0);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.FadingSpeed = 15;
            buttonCancel.FlatAppearance.BorderSize = 0;
            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.GroupPosition = FadeButton.GroupPos.None;
            buttonCancel.IsPressed = false;
            buttonCancel.KeepPress = false;
            buttonCancel.Location = new Point(398, 308);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Radius = 10;
            buttonCancel.ShowBase = FadeButton.EShowBase.Yes;
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOk.BackColor = Color.Transparent;
            buttonOk.ColorBase = Color.FromArgb(186, 209, 239);
            buttonOk.ColorBaseStroke = Color.FromArgb(100, 59, 66, 76);
            buttonOk.ColorDisabled = Color.FromArgb(157, 157, 157);
            buttonOk.ColorDisabledStroke = Color.FromArgb(100, 76, 76, 76);
            buttonOk.ColorOn = Color.FromArgb(255, 213, 89);
            buttonOk.ColorOnStroke = Color.FromArgb(100, 76, 63, 26);
            buttonOk.ColorPress = Color.FromArgb(255, 127, 0);
            buttonOk.ColorPressStroke = Color.FromArgb(100, 153, 76, 0);
            buttonOk.FadingSpeed = 15;
            buttonOk.FlatAppearance.BorderSize = 0;
            buttonOk.FlatStyle = FlatStyle.Flat;
            buttonOk.GroupPosition = FadeButton.GroupPos.None;
            buttonOk.IsPressed = false;
            buttonOk.KeepPress = false;
            buttonOk.Location = new Point(317, 308);
            buttonOk.Name = "buttonOk";
            buttonOk.Radius = 10;
            buttonOk.ShowBase = FadeButton.EShowBase.Yes;
            buttonOk.Size = new Size(75, 23);
            buttonOk.TabIndex = 1;
            buttonOk.Text = "Ok";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += new EventHandler(OnClickOk);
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
            customSitemapPanel.Size = new Size(485, 355);
            customSitemapPanel.TabIndex = 3;
            customSitemapPanel.TitleText = "";
            customSitemapPanel.TitleTextColor = Color.Black;
            customSitemapPanel.TitleTextFont = new Font("Microsoft Sans Serif", 13.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(204)));
            // 
            // Options
            // 
            AcceptButton = buttonOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            CancelButton = buttonCancel;
            ClientSize = new Size(485, 355);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            Controls.Add(tabContro);
            Controls.Add(customSitemapPanel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Options";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "RSS Channel Writer";
            Load += new EventHandler(OnLoad);
            groupBoxLanguage.ResumeLayout(false);
            tabContro.ResumeLayout(false);
            tabControlGeneralOptions.ResumeLayout(false);
            tabControlGeneralOptions.PerformLayout();
            tabPageProxyOptions.ResumeLayout(false);
            tabPageProxyOptions.PerformLayout();
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ((ISupportInitialize)numericUpDownPort).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
