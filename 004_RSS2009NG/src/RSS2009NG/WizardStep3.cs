/*
 * Collects the channel title. The text box is a static field, so other pages can read or clear it
 * without a reference to this page. The page's Tag points to the box, and OnTextChanged keeps a
 * bool in textBox.Tag. ChannelTitle is a separate static string that this page never writes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BELVOVEX.NET;

namespace RSS2009NG
{
    public class WizardStep3 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Backing store for ChannelTitle, shared by all instances; it is null until something
        /// assigns it.
        /// </summary>
        protected static string m_ChannelTitle;
        private System.Windows.Forms.Label labelPage3Title;
        private System.Windows.Forms.Label labelPage3Description;
        /// <summary>
        /// InitializeComponent reassigns this field, so each new WizardStep3 replaces the box that
        /// every other user of the field reaches.
        /// </summary>
        public static TextBox textBox;
        private System.ComponentModel.Container components = null;

        public WizardStep3()
        {
            this.InitializeComponent();

            this.Name = "str_WizardStep2TT";
            this.Tag = textBox;

            BELVOVEX.NET.LangDic.ApplyLanguage(this, null);
        }


        public static string ChannelTitle
        {
            get { return m_ChannelTitle; }
            set { m_ChannelTitle = value; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPage3Title = new System.Windows.Forms.Label();
            this.labelPage3Description = new System.Windows.Forms.Label();
            WizardStep3.textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelPage3Title
            // 
            this.labelPage3Title.AutoSize = true;
            this.labelPage3Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.labelPage3Title.Location = new System.Drawing.Point(7, 10);
            this.labelPage3Title.Name = "labelPage3Title";
            this.labelPage3Title.Size = new System.Drawing.Size(70, 13);
            this.labelPage3Title.TabIndex = 0;
            this.labelPage3Title.Text = "Заголовок";
            // 
            // labelPage3Description
            // 
            this.labelPage3Description.AutoSize = true;
            this.labelPage3Description.Location = new System.Drawing.Point(7, 55);
            this.labelPage3Description.Name = "labelPage3Description";
            this.labelPage3Description.Size = new System.Drawing.Size(319, 78);
            this.labelPage3Description.TabIndex = 1;
            this.labelPage3Description.Text = "Введите имя канала. Если вы имеете вебсайт, который \r\nвключает похожкю информаци" +
                "ю, что и ваш RSS канал,\r\nто заголовок канала должен быть таким же как и заголово" +
                "к\r\nвашего сайта.\r\n\r\nЗаголовок канала:";
            // 
            // textBox
            // 
            WizardStep3.textBox.Location = new System.Drawing.Point(10, 136);
            WizardStep3.textBox.Multiline = true;
            WizardStep3.textBox.Name = "textBox";
            WizardStep3.textBox.Size = new System.Drawing.Size(333, 60);
            WizardStep3.textBox.TabIndex = 0;
            WizardStep3.textBox.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // WizardStep3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(WizardStep3.textBox);
            this.Controls.Add(this.labelPage3Description);
            this.Controls.Add(this.labelPage3Title);
            this.Name = "WizardStep3";
            this.Size = new System.Drawing.Size(352, 278);
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void OnTextChanged(object sender, EventArgs e)
        {
            // Null or empty Text gives false; any character, even a single space, gives true.
            textBox.Tag = !string.IsNullOrEmpty(textBox.Text) ? true : false;
        }

        private void OnLoad(object sender, EventArgs e)
        {
        }

    }
}
