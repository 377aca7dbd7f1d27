/*
 * Offers the choice of channel type. The constructor adds one list item per key in feedTypeKeys
 * and exposes listView through the page's Tag. OnSelectedIndexChanged stores in listView.Tag
 * whether exactly one item is selected; until the selection first changes, that Tag is unset.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BELVOVEX.NET;

namespace RSS2009NG
{
	public class WizardStep2 : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelPage1Title;
		
		private System.Windows.Forms.Label labelPage2Description;
		public System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ImageList imageList;
		private System.ComponentModel.IContainer components;

        public WizardStep2()
        {
            this.InitializeComponent();

            // Each item takes its text from LangDic.GetText and its image index from its array
            // position, so key 0 uses image 0 of imageList.
            string[] feedTypeKeys = { "str_SimpleRSS" };

            for (int i = 0; i < feedTypeKeys.Length; i++)
                listView.Items.Add(LangDic.GetText(feedTypeKeys[i]), i);

            // This replaces the "WizardStep2" name set by InitializeComponent, so it has to run
            // after that call.
            this.Name = "str_WizardStep1TT";
            this.Tag = listView;

            BELVOVEX.NET.LangDic.ApplyLanguage(this, null);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardStep2));
        this.labelPage1Title = new System.Windows.Forms.Label();
        this.labelPage2Description = new System.Windows.Forms.Label();
        this.listView = new System.Windows.Forms.ListView();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.SuspendLayout();
        // 
        // labelPage1Title
        // 
        this.labelPage1Title.AutoSize = true;
        this.labelPage1Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
        this.labelPage1Title.Location = new System.Drawing.Point(7, 10);
        this.labelPage1Title.Name = "labelPage1Title";
        this.labelPage1Title.Size = new System.Drawing.Size(338, 13);
        this.labelPage1Title.TabIndex = 0;
        this.labelPage1Title.Text = "Добро пожаловать в Мастер создания нового канала !";
        // 
        // labelPage2Description
        // 
        this.labelPage2Description.AutoSize = true;
        this.labelPage2Description.Location = new System.Drawing.Point(7, 55);
        this.labelPage2Description.Name = "labelPage2Description";
        this.labelPage2Description.Size = new System.Drawing.Size(310, 65);
        this.labelPage2Description.TabIndex = 1;
        this.labelPage2Description.Text = "RSS Channel Writer может быть использован для создания \r\nразличных типов RSS к" +
            "аналов. \r\n\r\nВыберите тип канала:\r\n\r\n";
        // 
        // listView
        // 
        this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.listView.HideSelection = false;
        this.listView.LargeImageList = this.imageList;
        this.listView.Location = new System.Drawing.Point(7, 110);
        this.listView.MultiSelect = false;
        this.listView.Name = "listView";
        this.listView.Size = new System.Drawing.Size(339, 142);
        this.listView.SmallImageList = this.imageList;
        this.listView.TabIndex = 0;
        this.listView.UseCompatibleStateImageBehavior = false;
        this.listView.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
        // 
        // imageList
        // 
        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, "rss_48.png");
        // 
        // WizardStep2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.Controls.Add(this.listView);
        this.Controls.Add(this.labelPage2Description);
        this.Controls.Add(this.labelPage1Title);
        this.Name = "WizardStep2";
        this.Size = new System.Drawing.Size(352, 278);
        this.ResumeLayout(false);
        this.PerformLayout();

		}
		#endregion

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is false, so the count is 0 or 1: clearing the selection stores false
            // and picking an item stores true.
            this.listView.Tag = this.listView.SelectedItems.Count == 1 ? true : false;
        }
	}
}
