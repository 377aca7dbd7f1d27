/*
 * A modal dialog for picking a project type from a large-icon list. The caller adds entries with
 * AddFactory, shows the dialog, and after an OK result reads SelectedFactory. Selecting exactly
 * one item shows that type's localized description and enables OK, which starts disabled.
 * Double-click and the OK button both end the dialog only while OK is enabled.
 */
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
	public class CreateNewProject : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.GroupBox groupBoxInfo;
		private System.Windows.Forms.Label labelRSSInfo;
		private BELVOVEX.Controls.CustomSitemapPanel customSitemapPanel;
		private BELVOVEX.Controls.FadeButton buttonOk;
		private BELVOVEX.Controls.FadeButton buttonCancel;
		private System.ComponentModel.IContainer components;

		public CreateNewProject()
		{ 
			bool initSucceeded = false;
			try 
			{
				InitializeComponent();
				
				LangDic.ApplyLanguage(this, null);

				customSitemapPanel.TitleText = LangDic.GetText("CreateNewProject"); 
				customSitemapPanel.DescriptionText = LangDic.GetText("labelNewItemType"); 


				initSucceeded = true;
			}
			finally
			{
				// If InitializeComponent or the localization calls throw, the partly built form is
				// disposed before the exception propagates.
				if (!initSucceeded)
				{
					base.Dispose(true);
				}
			}
		}


		#region Functions


		public void AddFactory(string text, string desc, int imageIndex)
		{
			// Items are indexed in insertion order, and that order must match feedTypeKeys in
			// OnSelectedIndexChanged. imageIndex selects from imageList's four images.
			this.listView.Items.Add(text, imageIndex);
		}
		#endregion Functions

		#region Properties

		public int SelectedFactory
		{
			get 
			{ 
				// This throws when nothing is selected. Read it only after an OK result, because
				// OK is enabled only while one item is selected.
				return this.listView.SelectedItems[0].Index;
			}
		}
		#endregion Properties

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				try 
				{
					DisposeComponents();
				}
				finally 
				{
					base.Dispose(true);
				}
			}
			else 
			{
				base.Dispose(false);
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null) 
			{
				this.components.Dispose();
			}
		}
		#endregion Dispose

		#region Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RSS2009NG.CreateNewProject));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.listView = new System.Windows.Forms.ListView();
			this.groupBoxInfo = new System.Windows.Forms.GroupBox();
			this.labelRSSInfo = new System.Windows.Forms.Label();
			this.customSitemapPanel = new BELVOVEX.Controls.CustomSitemapPanel();
			this.buttonCancel = new BELVOVEX.Controls.FadeButton();
			this.buttonOk = new BELVOVEX.Controls.FadeButton();
			this.groupBoxInfo.SuspendLayout();
			this.customSitemapPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "rss_48.png");
			this.imageList.Images.SetKeyName(1, "rss_podcast_48_48.png");
			this.imageList.Images.SetKeyName(2, "rss_ituns48x48.png");
			this.imageList.Images.SetKeyName(3, "google_48.png");
			// 
			// listView
			// 
			this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listView.LargeImageList = this.imageList;
			this.listView.Location = new System.Drawing.Point(12, 60);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(434, 172);
			this.listView.TabIndex = 0;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			this.listView.DoubleClick += new System.EventHandler(this.OnDoubleClick);
			// 
			// groupBoxInfo
			// 
			this.groupBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxInfo.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxInfo.Controls.Add(this.labelRSSInfo);
			this.groupBoxInfo.Location = new System.Drawing.Point(12, 238);
			this.groupBoxInfo.Name = "groupBoxInfo";
			this.groupBoxInfo.Size = new System.Drawing.Size(434, 56);
			this.groupBoxInfo.TabIndex = 2;
			this.groupBoxInfo.TabStop = false;
			this.groupBoxInfo.Text = "Info";
			// 
			// labelRSSInfo
			// 
			this.labelRSSInfo.Location = new System.Drawing.Point(6, 16);
			this.labelRSSInfo.Name = "labelRSSInfo";
			this.labelRSSInfo.Size = new System.Drawing.Size(422, 37);
			this.labelRSSInfo.TabIndex = 0;
			this.labelRSSInfo.Text = "Info text here ....";
			// 
			// customSitemapPanel
			// 
			this.customSitemapPanel.Controls.Add(this.buttonOk);
			this.customSitemapPanel.Controls.Add(this.buttonCancel);
			this.customSitemapPanel.DescriptionText = "";
			this.customSitemapPanel.DescriptionTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.customSitemapPanel.GragientColor1 = System.Drawing.Color.FromArgb(244, 248, 254);
			this.customSitemapPanel.GragientColor2 = System.Drawing.Color.FromArgb(217, 232, 253);
			this.customSitemapPanel.LinePenColor = System.Drawing.Color.Black;
			this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
			this.customSitemapPanel.Name = "customSitemapPanel";
			this.customSitemapPanel.Size = new System.Drawing.Size(458, 344);
			this.customSitemapPanel.TabIndex = 3;
			this.customSitemapPanel.TitleText = "";
			this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
			this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			// 
			// buttonCancel
			// 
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
			this.buttonCancel.Location = new System.Drawing.Point(371, 300);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Radius = 10;
			this.buttonCancel.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 0;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOk
			// 
			this.buttonOk.BackColor = System.Drawing.Color.Transparent;
			this.buttonOk.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
			this.buttonOk.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
			this.buttonOk.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
			this.buttonOk.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
			this.buttonOk.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
			this.buttonOk.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
			this.buttonOk.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
			this.buttonOk.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Enabled = false;
			this.buttonOk.FadingSpeed = 15;
			this.buttonOk.FlatAppearance.BorderSize = 0;
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOk.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
			this.buttonOk.IsPressed = false;
			this.buttonOk.KeepPress = false;
			this.buttonOk.Location = new System.Drawing.Point(290, 300);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Radius = 10;
			this.buttonOk.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 0;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// CreateNewProject
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(458, 344);
			this.Controls.Add(this.groupBoxInfo);
			this.Controls.Add(this.listView);
			this.Controls.Add(this.customSitemapPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateNewProject";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RSS Channel Writer";
			this.groupBoxInfo.ResumeLayout(false);
			this.customSitemapPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Code

		#region events

		void OnSelectedIndexChanged(object sender, EventArgs e)
		{
			// The keys are indexed by item position, so the first item added shows the
			// str_SimpleRSS text. A fifth item would index past this array.
			string[] feedTypeKeys = {"str_SimpleRSS","str_SimpleRSSPodcast","str_SimpleiTunes","str_SimpleGoogle"};			
			
			if (listView.SelectedItems.Count == 1)
			{
				labelRSSInfo.Text = LangDic.GetText (feedTypeKeys[listView.SelectedIndices[0]]);
				buttonOk.Enabled = true;
			}
			else
			{
				// When the selection is cleared, SelectedItems.Count is 0, so OK is disabled
				// again.
				buttonOk.Enabled = false;
			}
		}

		/// <summary>
		/// A double-click closes the dialog with OK when an item is selected, as the OK button does.
		/// </summary>
		void OnDoubleClick(object sender, EventArgs e)
		{
			if (buttonOk.Enabled)
				DialogResult = DialogResult.OK;
		}
		#endregion events

	}
}
