/*
 * Shows a modal wait dialog while registration runs on a background thread. OnLoad starts a thread
 * running StartRegistering. That method passes the key to Protection.Registration, clears
 * m_Working, then uses BeginInvoke to post Close to the UI thread, where Close must run. While
 * m_Working is true, OnClosing cancels every attempt to close, so the dialog stays up until the
 * call returns.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RSS2009NG
{
    public class RegProcessForm : Form
    {
        protected string m_RegKey;
        protected bool m_Working;

        private System.Windows.Forms.Label label1;
        private System.ComponentModel.Container components;

        public RegProcessForm(string regKey)
        {
            try
            {
                InitializeComponent();

                m_RegKey = regKey;

                m_Working = true;
                Text = BELVOVEX.NET.LangDic.GetText("RegisterForm");
                label1.Text = BELVOVEX.NET.LangDic.GetText("strRegistrationText");
            }
            catch (Exception ex)
            {
                Dispose();
                throw ex;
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

        protected void StartRegistering()
        {
            Protection.Registration(m_RegKey);
            // This flag must be cleared before Close is queued, or OnClosing would cancel that
            // close as well.
            m_Working = false;
            BeginInvoke(new MethodInvoker(Close));
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(389, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "RSS Channel Writer is registering. Please wait...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RegProcessForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(413, 121);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegProcessForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RegProcessForm";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.ResumeLayout(false);
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Working)
                e.Cancel = true;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            Thread t = new Thread(StartRegistering);
            t.Start();
        }
    }
}
