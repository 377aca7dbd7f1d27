/*
 * Final wizard page with a completion message, a topic count label and a button that asks the
 * wizard to add another item. The constructor builds the controls and applies localized text. If
 * either step throws, it disposes the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RSS2009NG {
  public class WizardStep10 : System.Windows.Forms.UserControl {
    private System.Windows.Forms.Label labelPage10Title;
    private System.Windows.Forms.Label labelPage10Description;
    private System.Windows.Forms.Label labelTopicCount;
    public System.Windows.Forms.Label labelCount;
    public BELVOVEX.Controls.FadeButton buttonNewTopic;
    private System.ComponentModel.Container components;

    // Methods
    public WizardStep10() {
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
    private void DisposeComponents()
       {if (components != null) components.Dispose();}
#endregion

    private void InitializeComponent() {
      this.labelPage10Title = new System.Windows.Forms.Label();
      this.labelPage10Description = new System.Windows.Forms.Label();
      this.labelTopicCount = new System.Windows.Forms.Label();
      this.buttonNewTopic = new BELVOVEX.Controls.FadeButton();
      this.labelCount = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // labelPage10Title
      // 
      this.labelPage10Title.AutoSize = true;
      this.labelPage10Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.labelPage10Title.Location = new System.Drawing.Point(7, 10);
      this.labelPage10Title.Name = "labelPage10Title";
      this.labelPage10Title.Size = new System.Drawing.Size(48, 13);
      this.labelPage10Title.TabIndex = 0;
      this.labelPage10Title.Text = "Готово";
      // 
      // labelPage10Description
      // 
      this.labelPage10Description.AutoSize = true;
      this.labelPage10Description.Location = new System.Drawing.Point(7, 55);
      this.labelPage10Description.Name = "labelPage10Description";
      this.labelPage10Description.Size = new System.Drawing.Size(340, 39);
      this.labelPage10Description.TabIndex = 1;
      this.labelPage10Description.Text = "Ваш RSS канал успешно создан. Если вы хотите добавить новый\r\nтопик в этот канал" +
        ", щелкните \'Новый топик\' или нажмите \r\n\'Закончить\' для возврата в главное ок" +
        "но RSS Channel Writer.\r\n";
      // 
      // labelTopicCount
      // 
      this.labelTopicCount.AutoSize = true;
      this.labelTopicCount.Location = new System.Drawing.Point(7, 111);
      this.labelTopicCount.Name = "labelTopicCount";
      this.labelTopicCount.Size = new System.Drawing.Size(146, 13);
      this.labelTopicCount.TabIndex = 2;
      this.labelTopicCount.Text = "Всего элементов создано: ";
      this.labelTopicCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // buttonNewTopic
      // 
      this.buttonNewTopic.BackColor = System.Drawing.Color.Transparent;
      this.buttonNewTopic.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
      this.buttonNewTopic.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
      this.buttonNewTopic.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
      this.buttonNewTopic.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
      this.buttonNewTopic.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
      this.buttonNewTopic.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
      this.buttonNewTopic.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
      this.buttonNewTopic.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
      this.buttonNewTopic.FadingSpeed = 15;
      this.buttonNewTopic.FlatAppearance.BorderSize = 0;
      this.buttonNewTopic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonNewTopic.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
      this.buttonNewTopic.IsPressed = false;
      this.buttonNewTopic.KeepPress = false;
      this.buttonNewTopic.Location = new System.Drawing.Point(10, 127);
      this.buttonNewTopic.Name = "buttonNewTopic";
      this.buttonNewTopic.Radius = 10;
      this.buttonNewTopic.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
      this.buttonNewTopic.Size = new System.Drawing.Size(105, 23);
      this.buttonNewTopic.TabIndex = 0;
      this.buttonNewTopic.Text = "Новый топик";
      this.buttonNewTopic.UseVisualStyleBackColor = true;
      this.buttonNewTopic.Click += new System.EventHandler(this.OnClickNewTopic);
      // 
      // labelCount
      // 
      this.labelCount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelCount.Location = new System.Drawing.Point(147, 111);
      this.labelCount.Name = "labelCount";
      this.labelCount.Size = new System.Drawing.Size(14, 13);
      this.labelCount.TabIndex = 4;
      this.labelCount.Text = "X";
      // 
      // WizardStep10
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.buttonNewTopic);
      this.Controls.Add(this.labelCount);
      this.Controls.Add(this.labelTopicCount);
      this.Controls.Add(this.labelPage10Description);
      this.Controls.Add(this.labelPage10Title);
      this.Name = "WizardStep10";
      this.Size = new System.Drawing.Size(352, 278);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private void OnClickNewTopic(object sender, EventArgs e) {
      // Calls the wizard's static instance; this page keeps no item state of its own.
      RSSFeedWizard.This.AddNewItem();
    }
    protected override void Dispose(bool disposing) {
     if (disposing) {
     try {DisposeComponents();}
     finally {base.Dispose(true);}}
else base.Dispose(false);}
  }
}
