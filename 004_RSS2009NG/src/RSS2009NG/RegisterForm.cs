/*
 * Dialog where the user enters a registration key and starts registration. ShowForm keeps the form
 * in a static field, reuses it on later calls, and reports success when it closes with OK. The
 * Register button opens RegProcessForm with the key, which the text box forces to upper case, then
 * reads Protection.Result. RESULT_OK sets DialogResult to OK, which closes this modal dialog.
 * Every other result shows a localized message and leaves the dialog open for another try. The
 * order button opens Globals.OrderURL, or a default page when that URL is empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    public class RegisterForm : Form
    {
        /// <summary>
        /// Created on the first ShowForm call and never reset here, so later calls show the same
        /// instance, still holding any key typed before.
        /// </summary>
        static RegisterForm m_This = null;

        private System.Windows.Forms.Label labelRegistrationText;
        private System.Windows.Forms.GroupBox groupBoxRegisterInfo;
        private System.Windows.Forms.TextBox textBoxKey;
        private BELVOVEX.Controls.FadeButton buttonCancel;
        private BELVOVEX.Controls.FadeButton buttonRegister;
        private BELVOVEX.Controls.FadeButton buttonOrderRegKey;
        private BELVOVEX.Controls.CustomSitemapPanel customSitemapPanel;
        private System.ComponentModel.Container components;

        public RegisterForm()
        {
            try
            {
                InitializeComponent();

                BELVOVEX.NET.LangDic.ApplyLanguage(this, null);
                customSitemapPanel.TitleText = BELVOVEX.NET.LangDic.GetText("RegisterForm");
                customSitemapPanel.DescriptionText = BELVOVEX.NET.LangDic.GetText("RegisterFormDesc");
            }
            catch (Exception ex)
            {
                this.Dispose();
                throw ex;
            }
        }

        static public void ShowForm()
        {
            if (m_This == null)
                m_This = new RegisterForm();

            // The Cancel button and Esc both return DialogResult.Cancel, so only a successful
            // registration reaches the message below.
            if (m_This.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                MsgBox.Show(BELVOVEX.NET.LangDic.GetText("strRegOK"), "msg_RCW", MessageBoxButtons.OK, MsgBoxIcon.Information);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterForm));
            this.labelRegistrationText = new System.Windows.Forms.Label();
            this.groupBoxRegisterInfo = new System.Windows.Forms.GroupBox();
            this.textBoxKey = new System.Windows.Forms.TextBox();
            this.buttonCancel = new BELVOVEX.Controls.FadeButton();
            this.buttonRegister = new BELVOVEX.Controls.FadeButton();
            this.buttonOrderRegKey = new BELVOVEX.Controls.FadeButton();
            this.customSitemapPanel = new BELVOVEX.Controls.CustomSitemapPanel();
            this.groupBoxRegisterInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRegistrationText
            // 
            this.labelRegistrationText.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelRegistrationText.Location = new System.Drawing.Point(12, 55);
            this.labelRegistrationText.Name = "labelRegistrationText";
            this.labelRegistrationText.Size = new System.Drawing.Size(510, 65);
            this.labelRegistrationText.TabIndex = 0;
            this.labelRegistrationText.Text = resources.GetString("labelRegistrationText.Text");
            // 
            // groupBoxRegisterInfo
            // 
            this.groupBoxRegisterInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBoxRegisterInfo.Controls.Add(this.textBoxKey);
            this.groupBoxRegisterInfo.Location = new System.Drawing.Point(12, 136);
            this.groupBoxRegisterInfo.Name = "groupBoxRegisterInfo";
            this.groupBoxRegisterInfo.Size = new System.Drawing.Size(510, 51);
            this.groupBoxRegisterInfo.TabIndex = 1;
            this.groupBoxRegisterInfo.TabStop = false;
            this.groupBoxRegisterInfo.Text = "groupBox1";
            // 
            // textBoxKey
            // 
            this.textBoxKey.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxKey.Location = new System.Drawing.Point(6, 19);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new System.Drawing.Size(498, 20);
            this.textBoxKey.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonCancel.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonCancel.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonCancel.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonCancel.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonCancel.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonCancel.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonCancel.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FadingSpeed = 15;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
            this.buttonCancel.IsPressed = false;
            this.buttonCancel.KeepPress = false;
            this.buttonCancel.Location = new System.Drawing.Point(447, 193);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Radius = 10;
            this.buttonCancel.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonRegister
            // 
            this.buttonRegister.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonRegister.BackColor = System.Drawing.Color.Transparent;
            this.buttonRegister.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonRegister.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonRegister.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonRegister.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonRegister.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonRegister.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonRegister.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonRegister.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonRegister.FadingSpeed = 15;
            this.buttonRegister.FlatAppearance.BorderSize = 0;
            this.buttonRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRegister.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
            this.buttonRegister.IsPressed = false;
            this.buttonRegister.KeepPress = false;
            this.buttonRegister.Location = new System.Drawing.Point(320, 193);
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Radius = 10;
            this.buttonRegister.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
            this.buttonRegister.Size = new System.Drawing.Size(121, 23);
            this.buttonRegister.TabIndex = 3;
            this.buttonRegister.Text = "Register";
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.Click += new System.EventHandler(this.OnRegistration);
            // 
            // buttonOrderRegKey
            // 
            this.buttonOrderRegKey.BackColor = System.Drawing.Color.Transparent;
            this.buttonOrderRegKey.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonOrderRegKey.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonOrderRegKey.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonOrderRegKey.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonOrderRegKey.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonOrderRegKey.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonOrderRegKey.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonOrderRegKey.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonOrderRegKey.FadingSpeed = 15;
            this.buttonOrderRegKey.FlatAppearance.BorderSize = 0;
            this.buttonOrderRegKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOrderRegKey.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
            this.buttonOrderRegKey.IsPressed = false;
            this.buttonOrderRegKey.KeepPress = false;
            this.buttonOrderRegKey.Location = new System.Drawing.Point(12, 193);
            this.buttonOrderRegKey.Name = "buttonOrderRegKey";
            this.buttonOrderRegKey.Radius = 10;
            this.buttonOrderRegKey.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
            this.buttonOrderRegKey.Size = new System.Drawing.Size(207, 23);
            this.buttonOrderRegKey.TabIndex = 2;
            this.buttonOrderRegKey.Text = "Заказать Регистрационный Ключ";
            this.buttonOrderRegKey.UseVisualStyleBackColor = true;
            this.buttonOrderRegKey.Click += new System.EventHandler(this.OnClickBuy);
            // 
            // customSitemapPanel
            // 
            this.customSitemapPanel.DescriptionText = "";
            this.customSitemapPanel.DescriptionTextColor = System.Drawing.Color.Black;
            this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.customSitemapPanel.GragientColor1 = System.Drawing.Color.FromArgb(244, 248, 254);
            this.customSitemapPanel.GragientColor2 = System.Drawing.Color.FromArgb(217, 232, 253);
            this.customSitemapPanel.LinePenColor = System.Drawing.Color.Black;
            this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
            this.customSitemapPanel.Name = "customSitemapPanel";
            this.customSitemapPanel.Size = new System.Drawing.Size(534, 239);
            this.customSitemapPanel.TabIndex = 4;
            this.customSitemapPanel.TitleText = "";
            this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
            this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            // 
            // RegisterForm
            // 
            this.AcceptButton = this.buttonRegister;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(534, 239);
            this.Controls.Add(this.buttonOrderRegKey);
            this.Controls.Add(this.buttonRegister);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxRegisterInfo);
            this.Controls.Add(this.labelRegistrationText);
            this.Controls.Add(this.customSitemapPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RSS Channel Writer";
            this.groupBoxRegisterInfo.ResumeLayout(false);
            this.groupBoxRegisterInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        #region Registration
        private void OnRegistration(object sender, EventArgs e)
        {
            string msg = null;

            RegProcessForm f = new RegProcessForm(textBoxKey.Text);
            f.ShowDialog();

            // Default message key. It is kept for the two limit results, for RESULT_CRITICALERROR
            // and for any result not listed below.
            msg = "msg_UnknownError";

            switch (Protection.Result)
            {
                // Setting DialogResult on a modal form closes it, so the message box below is
                // skipped and ShowForm shows the success message instead.
                case Protection.RESULT_OK: DialogResult = DialogResult.OK; return;
                case Protection.RESULT_WRONGREGKEY: msg = "msg_WrongRegistrationKey"; break;
                case Protection.RESULT_KEYUSEDLIMIT: msg = "msg_KeyIsUsedManyTimes"; break;
                case Protection.RESULT_UNKNOWNERROR: msg = "msg_UnknownError"; break;
                case Protection.RESULT_KEYALREADYUSED: msg = "msg_KeyIsAlreadyUsed"; break;
                case Protection.RESULT_KEYLIMITOR_1: break;
                case Protection.RESULT_KEYLIMIT3_1: break;
                case Protection.RESULT_CRITICALERROR: break;
                case Protection.RESULT_CONNECTIONFAILED: msg = "msg_ConnectionFailed"; break;
            }

            MsgBox.Show(BELVOVEX.NET.LangDic.GetText(msg), "msg_RCW", MessageBoxButtons.OK, MsgBoxIcon.Information);
        }
        #endregion

        private void OnClickBuy(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Globals.OrderURL))
            {
                // Use default URL
                Globals.GoToPageWithoutSlash("http://www.shop.example/purchase.php");
            }
            else
            {
                Globals.DoShellCommand(Globals.OrderURL);
            }
        }
    }
}
