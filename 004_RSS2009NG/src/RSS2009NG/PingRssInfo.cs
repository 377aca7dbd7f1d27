/*
 * A modal dialog that collects seven RSS ping fields through read/write properties, so a caller
 * can fill them in before showing it and read them back afterwards. Pressing Ok requires every
 * field to be non-empty. Typing in a field clears that field's error tooltip. Cancel closes the
 * dialog with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace RSS2009NG
{
  public class PingRssInfo : Form
  {
    private System.Windows.Forms.TextBox textBoxPingEmail;
    private System.Windows.Forms.Label labelEmail;
    private System.Windows.Forms.TextBox textBoxPingName;
    private System.Windows.Forms.Label labelName;
    private System.Windows.Forms.TextBox textBoxPingCategory;
    private System.Windows.Forms.Label labelCategory;
    private System.Windows.Forms.TextBox textBoxPingDesc;
    private System.Windows.Forms.Label labelDescription;
    private System.Windows.Forms.TextBox textBoxPingSiteURL;
    private System.Windows.Forms.Label labelSiteURL;
    private System.Windows.Forms.TextBox textBoxPingTitle;
    private System.Windows.Forms.Label labelTitle;
    private System.Windows.Forms.TextBox textBoxPingURL;
    private System.Windows.Forms.Label labelURL;
    private BELVOVEX.Controls.FadeButton buttonOk;
    private BELVOVEX.Controls.FadeButton buttonCancel;
    private BELVOVEX.Controls.CustomSitemapPanel customSitemapPanel;
    private BELVOVEX.Controls.GradientToolTip toolTip;
    private System.ComponentModel.IContainer components;

    public PingRssInfo()
    {
      // If building or localizing the controls throws, the partly built form is disposed and the
      // exception is rethrown unchanged.
      try
      {
        this.InitializeComponent();
        BELVOVEX.NET.LangDic.ApplyLanguage(this, this.toolTip);
        this.toolTip.ToolTipTitle = BELVOVEX.NET.LangDic.GetText("str_Info");
        this.customSitemapPanel.TitleText = BELVOVEX.NET.LangDic.GetText("PingRssInfo");
        this.customSitemapPanel.DescriptionText = BELVOVEX.NET.LangDic.GetText("PingRssInfoDesc");
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
    }

    /// <summary>
    /// The container that holds the tooltip is released only on explicit disposal; base.Dispose
    /// runs in a finally so the form is freed even if that fails.
    /// </summary>
    protected override void Dispose(Boolean disposing)
    {
      if (disposing)
      {
        try
        {
          if (this.components != null) this.components.Dispose();
        }
        finally
        {
          base.Dispose(disposing);
        }
      }
      else
      {
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each Info property maps straight onto its text box's Text.
    /// </summary>
    public string InfoURL
    {
      get { return this.textBoxPingURL.Text; }
      set { this.textBoxPingURL.Text = value; }
    }
    public string InfoTitle
    {
      get { return this.textBoxPingTitle.Text; }
      set { this.textBoxPingTitle.Text = value; }
    }
    public string InfoSite
    {
      get { return this.textBoxPingSiteURL.Text; }
      set { this.textBoxPingSiteURL.Text = value; }
    }
    public string InfoDescription
    {
      get { return this.textBoxPingDesc.Text; }
      set { this.textBoxPingDesc.Text = value; }
    }
    public string InfoCategory
    {
      get { return this.textBoxPingCategory.Text; }
      set { this.textBoxPingCategory.Text = value; }
    }
    public string InfoName
    {
      get { return this.textBoxPingName.Text; }
      set { this.textBoxPingName.Text = value; }
    }
    public string InfoEmail
    {
      get { return this.textBoxPingEmail.Text; }
      set { this.textBoxPingEmail.Text = value; }
    }

    private void InitializeComponent()
    {
      this.textBoxPingEmail = new System.Windows.Forms.TextBox();
      this.labelEmail = new System.Windows.Forms.Label();
      this.textBoxPingName = new System.Windows.Forms.TextBox();
      this.labelName = new System.Windows.Forms.Label();
      this.textBoxPingCategory = new System.Windows.Forms.TextBox();
      this.labelCategory = new System.Windows.Forms.Label();
      this.textBoxPingDesc = new System.Windows.Forms.TextBox();
      this.labelDescription = new System.Windows.Forms.Label();
      this.textBoxPingSiteURL = new System.Windows.Forms.TextBox();
      this.labelSiteURL = new System.Windows.Forms.Label();
      this.textBoxPingTitle = new System.Windows.Forms.TextBox();
      this.labelTitle = new System.Windows.Forms.Label();
      this.textBoxPingURL = new System.Windows.Forms.TextBox();
      this.labelURL = new System.Windows.Forms.Label();
      this.buttonOk = new BELVOVEX.Controls.FadeButton();
      this.buttonCancel = new BELVOVEX.Controls.FadeButton();
      this.customSitemapPanel = new BELVOVEX.Controls.CustomSitemapPanel();
      this.toolTip = new BELVOVEX.Controls.GradientToolTip();
      this.components = new System.ComponentModel.Container();
      this.components.Add(this.toolTip);
      this.SuspendLayout();
      //
      // textBoxPingEmail
      //
      this.textBoxPingEmail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.textBoxPingEmail.Location = new System.Drawing.Point(12, 357);
      this.textBoxPingEmail.Name = "textBoxPingEmail";
      this.textBoxPingEmail.Size = new System.Drawing.Size(415, 20);
      this.textBoxPingEmail.TabIndex = 6;
      this.textBoxPingEmail.TextChanged += new System.EventHandler(this.OnTextChanged);
      //
      // labelEmail
      //
      this.labelEmail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.labelEmail.AutoSize = true;
      this.labelEmail.Location = new System.Drawing.Point(12, 341);
      this.labelEmail.Name = "labelEmail";
      this.labelEmail.Size = new System.Drawing.Size(36, 13);
      this.labelEmail.TabIndex = 27;
      this.labelEmail.Text = "E-Mail";
      //
      // textBoxPingName
      //
      this.textBoxPingName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.textBoxPingName.Location = new System.Drawing.Point(12, 318);
      this.textBoxPingName.Name = "textBoxPingName";
      this.textBoxPingName.Size = new System.Drawing.Size(415, 20);
      this.textBoxPingName.TabIndex = 5;
      this.textBoxPingName.TextChanged += new System.EventHandler(this.OnTextChanged);
      //
      // labelName
      //
      this.labelName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.labelName.AutoSize = true;
      this.labelName.Location = new System.Drawing.Point(12, 302);
      this.labelName.Name = "labelName";
      this.labelName.Size = new System.Drawing.Size(35, 13);
      this.labelName.TabIndex = 25;
      this.labelName.Text = "Name";
      //
      // textBoxPingCategory
      //
      this.textBoxPingCategory.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.textBoxPingCategory.Location = new System.Drawing.Point(12, 279);
      this.textBoxPingCategory.Name = "textBoxPingCategory";
      this.textBoxPingCategory.Size = new System.Drawing.Size(415, 20);
      this.textBoxPingCategory.TabIndex = 4;
      this.textBoxPingCategory.TextChanged += new System.EventHandler(this.OnTextChanged);
      //
      // labelCategory
      //
      this.labelCategory.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.labelCategory.AutoSize = true;
      this.labelCategory.Location = new System.Drawing.Point(12, 263);
      this.labelCategory.Name = "labelCategory";
      this.labelCategory.Size = new System.Drawing.Size(49, 13);
      this.labelCategory.TabIndex = 23;
      this.labelCategory.Text = "Category";
      //
      // textBoxPingDesc
      //
      this.textBoxPingDesc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.textBoxPingDesc.Location = new System.Drawing.Point(12, 189);
      this.textBoxPingDesc.Multiline = true;
      this.textBoxPingDesc.Name = "textBoxPingDesc";
      this.textBoxPingDesc.ScrollBars = ScrollBars.Vertical;
      this.textBoxPingDesc.Size = new System.Drawing.Size(415, 71);
      this.textBoxPingDesc.TabIndex = 3;
      this.textBoxPingDesc.TextChanged += new System.EventHandler(this.OnTextChanged);
      //
      // labelDescription
      //
      this.labelDescription.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.labelDescription.AutoSize = true;
      this.labelDescription.Location = new System.Drawing.Point(12, 173);
      this.labelDescription.Name = "labelDescription";
      this.labelDescription.Size = new System.Drawing.Size(60, 13);
      this.labelDescription.TabIndex = 21;
      this.labelDescription.Text = "Description";
      //
      // textBoxPingSiteURL
      //
      this.textBoxPingSiteURL.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.textBoxPingSiteURL.Location = new System.Drawing.Point(12, 150);
      this.textBoxPingSiteURL.Name = "textBoxPingSiteURL";
      this.textBoxPingSiteURL.Size = new System.Drawing.Size(415, 20);
      this.textBoxPingSiteURL.TabIndex = 2;
      this.textBoxPingSiteURL.TextChanged += new System.EventHandler(this.OnTextChanged);
      //
      // labelSiteURL
      //
      this.labelSiteURL.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.labelSiteURL.AutoSize = true;
      this.labelSiteURL.Location = new System.Drawing.Point(12, 134);
      this.labelSiteURL.Name = "labelSiteURL";
      this.labelSiteURL.Size = new System.Drawing.Size(50, 13);
      this.labelSiteURL.TabIndex = 19;
      this.labelSiteURL.Text = "Site URL";
      //
      // textBoxPingTitle
      //
      this.textBoxPingTitle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.textBoxPingTitle.Location = new System.Drawing.Point(12, 111);
      this.textBoxPingTitle.Name = "textBoxPingTitle";
      this.textBoxPingTitle.Size = new System.Drawing.Size(415, 20);
      this.textBoxPingTitle.TabIndex = 1;
      this.textBoxPingTitle.TextChanged += new System.EventHandler(this.OnTextChanged);
      //
      // labelTitle
      //
      this.labelTitle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.labelTitle.AutoSize = true;
      this.labelTitle.Location = new System.Drawing.Point(12, 95);
      this.labelTitle.Name = "labelTitle";
      this.labelTitle.Size = new System.Drawing.Size(27, 13);
      this.labelTitle.TabIndex = 17;
      this.labelTitle.Text = "Title";
      //
      // textBoxPingURL
      //
      this.textBoxPingURL.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.textBoxPingURL.Location = new System.Drawing.Point(12, 72);
      this.textBoxPingURL.Name = "textBoxPingURL";
      this.textBoxPingURL.Size = new System.Drawing.Size(415, 20);
      this.textBoxPingURL.TabIndex = 0;
      this.textBoxPingURL.TextChanged += new System.EventHandler(this.OnTextChanged);
      //
      // labelURL
      //
      this.labelURL.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.labelURL.AutoSize = true;
      this.labelURL.Location = new System.Drawing.Point(12, 56);
      this.labelURL.Name = "labelURL";
      this.labelURL.Size = new System.Drawing.Size(29, 13);
      this.labelURL.TabIndex = 15;
      this.labelURL.Text = "URL";
      //
      // buttonOk
      //
      this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.buttonOk.BackColor = System.Drawing.Color.Transparent;
      this.buttonOk.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
      this.buttonOk.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
      this.buttonOk.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
      this.buttonOk.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
      this.buttonOk.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
      this.buttonOk.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
      this.buttonOk.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
      this.buttonOk.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
      this.buttonOk.FadingSpeed = 15;
      this.buttonOk.FlatAppearance.BorderSize = 0;
      this.buttonOk.FlatStyle = FlatStyle.Flat;
      this.buttonOk.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
      this.buttonOk.IsPressed = false;
      this.buttonOk.KeepPress = false;
      this.buttonOk.Location = new System.Drawing.Point(271, 383);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Radius = 10;
      this.buttonOk.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
      this.buttonOk.Size = new System.Drawing.Size(75, 23);
      this.buttonOk.TabIndex = 7;
      this.buttonOk.Text = "Ok";
      this.buttonOk.UseVisualStyleBackColor = true;
      this.buttonOk.Click += new System.EventHandler(this.OnClickOk);
      //
      // buttonCancel
      //
      this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
      this.buttonCancel.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
      this.buttonCancel.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
      this.buttonCancel.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
      this.buttonCancel.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
      this.buttonCancel.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
      this.buttonCancel.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
      this.buttonCancel.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
      this.buttonCancel.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
      this.buttonCancel.DialogResult = DialogResult.Cancel;
      this.buttonCancel.FadingSpeed = 15;
      this.buttonCancel.FlatAppearance.BorderSize = 0;
      this.buttonCancel.FlatStyle = FlatStyle.Flat;
      this.buttonCancel.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
      this.buttonCancel.IsPressed = false;
      this.buttonCancel.KeepPress = false;
      this.buttonCancel.Location = new System.Drawing.Point(352, 383);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Radius = 10;
      this.buttonCancel.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 8;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      //
      // customSitemapPanel
      //
      this.customSitemapPanel.DescriptionText = "";
      this.customSitemapPanel.DescriptionTextColor = System.Drawing.Color.Black;
      this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.customSitemapPanel.Dock = DockStyle.Fill;
      this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
      this.customSitemapPanel.GragientColor1 = System.Drawing.Color.FromArgb(244, 248, 254);
      this.customSitemapPanel.GragientColor2 = System.Drawing.Color.FromArgb(217, 232, 253);
      this.customSitemapPanel.LinePenColor = System.Drawing.Color.Black;
      this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
      this.customSitemapPanel.Name = "customSitemapPanel";
      this.customSitemapPanel.Size = new System.Drawing.Size(439, 430);
      this.customSitemapPanel.TabIndex = 28;
      this.customSitemapPanel.TitleText = "";
      this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
      this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      //
      // toolTip
      //
      this.toolTip.BackColor = System.Drawing.Color.Transparent;
      this.toolTip.BordersColor = System.Drawing.Color.FromArgb(0, 0, 0);
      this.toolTip.DownColor = System.Drawing.Color.FromArgb(210, 228, 253);
      this.toolTip.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      this.toolTip.OwnerDraw = true;
      this.toolTip.ToolTipIcon = ToolTipIcon.Info;
      this.toolTip.UperColor = System.Drawing.Color.FromArgb(244, 248, 254);
      //
      // PingRssInfo
      //
      this.AcceptButton = this.buttonOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(439, 430);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOk);
      this.Controls.Add(this.textBoxPingEmail);
      this.Controls.Add(this.labelEmail);
      this.Controls.Add(this.textBoxPingName);
      this.Controls.Add(this.labelName);
      this.Controls.Add(this.textBoxPingCategory);
      this.Controls.Add(this.labelCategory);
      this.Controls.Add(this.textBoxPingDesc);
      this.Controls.Add(this.labelDescription);
      this.Controls.Add(this.textBoxPingSiteURL);
      this.Controls.Add(this.labelSiteURL);
      this.Controls.Add(this.textBoxPingTitle);
      this.Controls.Add(this.labelTitle);
      this.Controls.Add(this.textBoxPingURL);
      this.Controls.Add(this.labelURL);
      this.Controls.Add(this.customSitemapPanel);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PingRssInfo";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "RSS Channel Writer";
      this.Load += new System.EventHandler(this.OnFormLoad);
      this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Text boxes and labels are paired by index. The first empty box (for example i = 2, the site
    /// URL) gets a 3000 ms tooltip made of the localized label name plus the pingTBError text, and
    /// the dialog stays open.
    /// </summary>
    private void OnClickOk(object sender, EventArgs e)
    {
      TextBox[] txtFields = new TextBox[] { this.textBoxPingURL, this.textBoxPingTitle, this.textBoxPingSiteURL, this.textBoxPingDesc, this.textBoxPingCategory, this.textBoxPingName, this.textBoxPingEmail };
      Label[] lblFields = new Label[] { this.labelURL, this.labelTitle, this.labelSiteURL, this.labelDescription, this.labelCategory, this.labelName, this.labelEmail };
      for (int i = 0; i < txtFields.Length; i++)
      {
        if (String.IsNullOrEmpty(txtFields[i].Text))
        {
          this.toolTip.Show(BELVOVEX.NET.LangDic.GetText(lblFields[i].Name) + BELVOVEX.NET.LangDic.GetText("pingTBError"), txtFields[i], 3000);
          return;
        }
      }
      // Once every field is filled, setting DialogResult closes the modal form.
      this.toolTip.Hide(this);
      this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Hides only the tooltip attached to the edited box.
    /// </summary>
    private void OnTextChanged(object sender, EventArgs e)
    {
      this.toolTip.Hide((Control)sender);
    }

    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
      // Replaces the tooltip built in InitializeComponent with one added to the same container, so
      // it is disposed with the form. Later Show and Hide calls use this new instance.
      this.toolTip = new BELVOVEX.Controls.GradientToolTip();
      this.components.Add(this.toolTip);
      this.toolTip.BackColor = System.Drawing.Color.FromArgb(240, 249, 255);
      this.toolTip.ToolTipIcon = ToolTipIcon.Info;
      this.toolTip.ToolTipTitle = BELVOVEX.NET.LangDic.GetText("str_Info");
    }
  }
}
