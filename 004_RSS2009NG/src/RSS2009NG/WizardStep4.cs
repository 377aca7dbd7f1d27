/*
 * Collects the channel description in the same way as the title page. textBoxDescription is static
 * so other pages can reach it, the page's Tag points to it, and OnTextChanged stores in its Tag
 * whether any text is present. ChannelDescription is a static string that this page never writes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BELVOVEX.NET;

namespace RSS2009NG
{
	public class WizardStep4 : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Shared by all instances; it is null until ChannelDescription is assigned.
		/// </summary>
		protected static string m_ChannelDescription;
		private System.Windows.Forms.Label labelPage4Title;
		private System.Windows.Forms.Label labelPage4Description;
		/// <summary>
		/// InitializeComponent reassigns this field, so each new WizardStep4 replaces the box that
		/// other pages reach through it.
		/// </summary>
		public static System.Windows.Forms.TextBox textBoxDescription;
	

		private System.ComponentModel.Container components = null;

		public WizardStep4()
		{
			this.InitializeComponent();

			this.Name = "str_WizardStep3TT";
			this.Tag = textBoxDescription;

			BELVOVEX.NET.LangDic.ApplyLanguage(this, null);	
		}


		public static string ChannelDescription
		{
			get { return m_ChannelDescription; }

			set { m_ChannelDescription = value; }
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.labelPage4Title = new System.Windows.Forms.Label();
            this.labelPage4Description = new System.Windows.Forms.Label();
            WizardStep4.textBoxDescription = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelPage4Title
            // 
            this.labelPage4Title.AutoSize = true;
            this.labelPage4Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.labelPage4Title.Location = new System.Drawing.Point(7, 10);
            this.labelPage4Title.Name = "labelPage4Title";
            this.labelPage4Title.Size = new System.Drawing.Size(65, 13);
            this.labelPage4Title.TabIndex = 0;
            this.labelPage4Title.Text = "Описание";
            // 
            // labelPage4Description
            // 
            this.labelPage4Description.AutoSize = true;
            this.labelPage4Description.Location = new System.Drawing.Point(7, 55);
            this.labelPage4Description.Name = "labelPage4Description";
            this.labelPage4Description.Size = new System.Drawing.Size(247, 39);
            this.labelPage4Description.TabIndex = 1;
            this.labelPage4Description.Text = "Введите фразу, описывающую ваш RSS канал.\r\n\r\nОписание канала\r\n";
            // 
            // textBoxDescription
            // 
            WizardStep4.textBoxDescription.Location = new System.Drawing.Point(10, 97);
            WizardStep4.textBoxDescription.Multiline = true;
            WizardStep4.textBoxDescription.Name = "textBoxDescription";
            WizardStep4.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            WizardStep4.textBoxDescription.Size = new System.Drawing.Size(333, 139);
            WizardStep4.textBoxDescription.TabIndex = 2;
            WizardStep4.textBoxDescription.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // WizardStep4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(WizardStep4.textBoxDescription);
            this.Controls.Add(this.labelPage4Description);
            this.Controls.Add(this.labelPage4Title);
            this.Name = "WizardStep4";
            this.Size = new System.Drawing.Size(352, 278);
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private void OnTextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text still counts as present; only null or empty text gives false.
            textBoxDescription.Tag = !string.IsNullOrEmpty(textBoxDescription.Text) ? true : false;
        }

		private void OnLoad(object sender, EventArgs e)
		{
		}
	}
}
