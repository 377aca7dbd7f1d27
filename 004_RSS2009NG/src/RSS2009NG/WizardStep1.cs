/*
 * Builds the wizard's first page, which holds only text: InitializeComponent places three labels
 * on a white 352 by 278 panel. The constructor then passes the finished control to
 * LangDic.ApplyLanguage.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BELVOVEX.NET;

namespace RSS2009NG
{
	public class WizardStep1 : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelPage1Title;
		private System.Windows.Forms.Label labelPage1Description;
		private System.Windows.Forms.Label labelPage1Down;
        private System.ComponentModel.Container components = null;

        public WizardStep1()
        {
            this.InitializeComponent();

            // This runs after InitializeComponent, so the labels already exist when the control is
            // passed in.
            BELVOVEX.NET.LangDic.ApplyLanguage(this, null);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Nothing on this page assigns components, so it stays null and nothing is
				// disposed here.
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
            this.labelPage1Title = new System.Windows.Forms.Label();
            this.labelPage1Description = new System.Windows.Forms.Label();
            this.labelPage1Down = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelPage1Title
            // 
            this.labelPage1Title.AutoSize = true;
            this.labelPage1Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.labelPage1Title.Location = new System.Drawing.Point(7, 10);
            this.labelPage1Title.Name = "labelPage1Title";
            this.labelPage1Title.Size = new System.Drawing.Size(338, 26);
            this.labelPage1Title.TabIndex = 0;
            this.labelPage1Title.Text = "Добро пожаловать в Мастер создания нового канала !\r\n\r\n";
            // 
            // labelPage1Description
            // 
            this.labelPage1Description.AutoSize = true;
            this.labelPage1Description.Location = new System.Drawing.Point(7, 55);
            this.labelPage1Description.Name = "labelPage1Description";
            this.labelPage1Description.Size = new System.Drawing.Size(333, 39);
            this.labelPage1Description.TabIndex = 1;
            this.labelPage1Description.Text = "Этот Мастер проведет вас через процесс создания нового RSS\r\nканала. Используйте" +
                " кнопки Назад и Вперед для перемещения\r\nмежду экранами Мастепа.\r\n";
            // 
            // labelPage1Down
            // 
            this.labelPage1Down.AutoSize = true;
            this.labelPage1Down.Location = new System.Drawing.Point(7, 265);
            this.labelPage1Down.Name = "labelPage1Down";
            this.labelPage1Down.Size = new System.Drawing.Size(204, 13);
            this.labelPage1Down.TabIndex = 2;
            this.labelPage1Down.Text = "Щелкните Вперед чтобы продолжить...";
            // 
            // WizardStep1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.labelPage1Down);
            this.Controls.Add(this.labelPage1Description);
            this.Controls.Add(this.labelPage1Title);
            this.Name = "WizardStep1";
            this.Size = new System.Drawing.Size(352, 278);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
