/*
 * Wizard page that collects the topic description in a vertically scrolling multiline text box
 * kept in a static field, which WizardStep9 clears when autocomplete is cancelled. The page's Tag
 * points at that box, and the box's own Tag becomes true once text is entered and false when it is
 * emptied. The static ItemDescription holds a description assigned by other code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RSS2009NG {
  public class WizardStep8 : System.Windows.Forms.UserControl {
    private System.Windows.Forms.Label labelPage8Title;
    private System.Windows.Forms.Label labelPage8Description;
    /// <summary>
    /// Static, so constructing another WizardStep8 replaces the box that every caller sees.
    /// </summary>
    public static System.Windows.Forms.TextBox textBoxTopicDescription;
    private System.ComponentModel.Container components;

    protected static string m_ItemDescription;
    public WizardStep8() {
      bool initSucced = false;
      try {
        this.InitializeComponent();
        this.Name = "str_WizardStep6TT";
        this.Tag = WizardStep8.textBoxTopicDescription;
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
      this.labelPage8Title = new System.Windows.Forms.Label();
      this.labelPage8Description = new System.Windows.Forms.Label();
      WizardStep8.textBoxTopicDescription = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // labelPage8Title
      // 
      this.labelPage8Title.AutoSize = true;
      this.labelPage8Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.labelPage8Title.Location = new System.Drawing.Point(7, 10);
      this.labelPage8Title.Name = "labelPage8Title";
      this.labelPage8Title.Size = new System.Drawing.Size(110, 13);
      this.labelPage8Title.TabIndex = 0;
      this.labelPage8Title.Text = "Описание топика";
      // 
      // labelPage8Description
      // 
      this.labelPage8Description.AutoSize = true;
      this.labelPage8Description.Location = new System.Drawing.Point(7, 55);
      this.labelPage8Description.Name = "labelPage8Description";
      this.labelPage8Description.Size = new System.Drawing.Size(283, 39);
      this.labelPage8Description.TabIndex = 1;
      this.labelPage8Description.Text = "Описание - полный текст статьи или краткое резюме.\r\n\r\nОписание:\r\n";
      // 
      // WizardStep8.textBoxTopicDescription
      // 
      WizardStep8.textBoxTopicDescription.Location = new System.Drawing.Point(10, 97);
      WizardStep8.textBoxTopicDescription.Multiline = true;
      WizardStep8.textBoxTopicDescription.Name = "textBoxTopicDescription";
      WizardStep8.textBoxTopicDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      WizardStep8.textBoxTopicDescription.Size = new System.Drawing.Size(333, 139);
      WizardStep8.textBoxTopicDescription.TabIndex = 3;
      WizardStep8.textBoxTopicDescription.TextChanged += new System.EventHandler(this.OnTextChanged);
      // 
      // WizardStep8
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(WizardStep8.textBoxTopicDescription);
      this.Controls.Add(this.labelPage8Description);
      this.Controls.Add(this.labelPage8Title);
      this.Name = "WizardStep8";
      this.Size = new System.Drawing.Size(352, 278);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    private void OnTextChanged(object sender, EventArgs e) {
      // Example: typing "a" sets Tag to true, and deleting it sets Tag back to false.
      WizardStep8.textBoxTopicDescription.Tag = (WizardStep8.textBoxTopicDescription != null) && (!string.IsNullOrEmpty(WizardStep8.textBoxTopicDescription.Text)) ? true : false;
    }
    protected override void Dispose(bool disposing) {
     if (disposing) {
     try {DisposeComponents();}
     finally {base.Dispose(true);}}
     else base.Dispose(false);
    }

    // Properties
    public static string ItemDescription {
      get { return WizardStep8.m_ItemDescription; }
      set { WizardStep8.m_ItemDescription = value; }
    }
  }
}
