/*
 * Wizard page that collects the topic title in a multiline text box kept in a static field, so
 * WizardStep9 can read and clear it. The page exposes that box through its own Tag, and the box's
 * Tag holds true only while it contains text. The static ItemTitle string holds a title assigned
 * from outside the box, such as the autocomplete result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RSS2009NG {
  public class WizardStep7 : System.Windows.Forms.UserControl {
    // Fields
    protected static string m_ItemTitle;
    private System.Windows.Forms.Label labelPage7Title;
    private System.Windows.Forms.Label labelPage7Description;
    public static System.Windows.Forms.TextBox textBoxTopicTitle;
    private System.ComponentModel.Container components;

    // Methods
    public WizardStep7() {
      bool initSucced = false;
      try {
        this.InitializeComponent();
        // Set after InitializeComponent, because InitializeComponent assigns Name = "WizardStep7"
        // and would overwrite this value.
        this.Name = "str_WizardStep5TT";
        this.Tag = WizardStep7.textBoxTopicTitle;
        BELVOVEX.NET.LangDic.ApplyLanguage(this, null);
        initSucced = true;
      }
      finally {
        if (!initSucced) {
          base.Dispose(true);
        }
      }
    }

#region Dispose Components
    private void DisposeComponents()
       {if (components != null) components.Dispose();}
    #endregion

    private void InitializeComponent() {
      this.labelPage7Title = new System.Windows.Forms.Label();
      this.labelPage7Description = new System.Windows.Forms.Label();
      WizardStep7.textBoxTopicTitle = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // labelPage7Title
      // 
      this.labelPage7Title.AutoSize = true;
      this.labelPage7Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.labelPage7Title.Location = new System.Drawing.Point(7, 10);
      this.labelPage7Title.Name = "labelPage7Title";
      this.labelPage7Title.Size = new System.Drawing.Size(115, 13);
      this.labelPage7Title.TabIndex = 0;
      this.labelPage7Title.Text = "Заголовок топика";
      // 
      // labelPage7Description
      // 
      this.labelPage7Description.AutoSize = true;
      this.labelPage7Description.Location = new System.Drawing.Point(7, 55);
      this.labelPage7Description.Name = "labelPage7Description";
      this.labelPage7Description.Size = new System.Drawing.Size(261, 39);
      this.labelPage7Description.TabIndex = 1;
      this.labelPage7Description.Text = "Введите заголовок для топика (элемента канала)\r\n\r\nЗаголовок:\r\n";
      // 
      // WizardStep7.textBoxTopicTitle
      // 
      WizardStep7.textBoxTopicTitle.Location = new System.Drawing.Point(10, 97);
      WizardStep7.textBoxTopicTitle.Multiline = true;
      WizardStep7.textBoxTopicTitle.Name = "textBoxTopicTitle";
      WizardStep7.textBoxTopicTitle.Size = new System.Drawing.Size(333, 60);
      WizardStep7.textBoxTopicTitle.TabIndex = 2;
      WizardStep7.textBoxTopicTitle.TextChanged += new System.EventHandler(this.OnTextChanged);
      // 
      // WizardStep7
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(WizardStep7.textBoxTopicTitle);
      this.Controls.Add(this.labelPage7Description);
      this.Controls.Add(this.labelPage7Title);
      this.Name = "WizardStep7";
      this.Size = new System.Drawing.Size(352, 278);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private void OnTextChanged(object sender, EventArgs e) {
      WizardStep7.textBoxTopicTitle.Tag = (WizardStep7.textBoxTopicTitle != null) && (!string.IsNullOrEmpty(WizardStep7.textBoxTopicTitle.Text)) ? true : false ;
    }
    protected override void Dispose(bool disposing) {
     if (disposing) {
     try {DisposeComponents();}
     finally {base.Dispose(true);}}
else base.Dispose(false);
}
    // Properties
    public static string ItemTitle {
      get {
        return WizardStep7.m_ItemTitle;
      }
      set {
        WizardStep7.m_ItemTitle = value;
      }
    }
  }
}
