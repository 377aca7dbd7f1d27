/*
 * Wizard page that only shows information: a title, a description loaded from the class's
 * resources and a prompt at the bottom, with no input controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace RSS2009NG {
  public class WizardStep6 : System.Windows.Forms.UserControl {
    // Fields
    private System.Windows.Forms.Label labelPage6Title;
    private System.Windows.Forms.Label labelPage6Description;
    private System.Windows.Forms.Label labelPage1Down;
    private System.ComponentModel.Container components;

    // Methods
    public WizardStep6() {
      // Stays false until both setup calls finish; if either throws, finally disposes the control
      // and the exception still propagates.
      bool initSucced = false;
      try {
        this.InitializeComponent();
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
    /// <summary>
    /// InitializeComponent never assigns components, so the null check turns this into a no-op.
    /// </summary>
    private void DisposeComponents() {
     if (this.components != null)
      this.components.Dispose();
}
   #endregion

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardStep6));
      this.labelPage6Title = new System.Windows.Forms.Label();
      this.labelPage6Description = new System.Windows.Forms.Label();
      this.labelPage1Down = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // labelPage6Title
      // 
      this.labelPage6Title.AutoSize = true;
      this.labelPage6Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.labelPage6Title.Location = new System.Drawing.Point(7, 10);
      this.labelPage6Title.Name = "labelPage6Title";
      this.labelPage6Title.Size = new System.Drawing.Size(43, 13);
      this.labelPage6Title.TabIndex = 0;
      this.labelPage6Title.Text = "Топик";
      // 
      // labelPage6Description
      // 
      this.labelPage6Description.AutoSize = true;
      this.labelPage6Description.Location = new System.Drawing.Point(7, 55);
      this.labelPage6Description.Name = "labelPage6Description";
      this.labelPage6Description.Size = new System.Drawing.Size(317, 52);
      this.labelPage6Description.TabIndex = 1;
      this.labelPage6Description.Text = resources.GetString("labelPage6Description.Text");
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
      // WizardStep6
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.labelPage1Down);
      this.Controls.Add(this.labelPage6Description);
      this.Controls.Add(this.labelPage6Title);
      this.Name = "WizardStep6";
      this.Size = new System.Drawing.Size(352, 278);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    protected override void Dispose(bool disposing) {
      if (disposing) {
        try {
          DisposeComponents();
        }
        finally {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }
}
