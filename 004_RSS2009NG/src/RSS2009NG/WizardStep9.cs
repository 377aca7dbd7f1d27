/*
 * Wizard page for the topic link: a watermark text box that enables an autocomplete button only
 * while its text passes ValidateUrl. Autocomplete opens an AutocomplateBox dialog for the URL. On
 * OK, it stores the returned title and description in WizardStep7.ItemTitle and
 * WizardStep8.ItemDescription and shows a shortened preview. Otherwise, it clears those values and
 * the two pages' text boxes and shows the dialog's error text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;

namespace RSS2009NG {
  public class WizardStep9 : System.Windows.Forms.UserControl {
    // Fields
    private System.Windows.Forms.Label labelPage9Title;
    private System.Windows.Forms.Label labelPage9Description;
    private System.Windows.Forms.ToolTip toolTip;
    public System.Windows.Forms.Label labelAutocomplateFinished;
    private BELVOVEX.Controls.FadeButton buttonAutoComplate;
    public BELVOVEX.Controls.CustomTextBox textBoxLink;
    private System.ComponentModel.IContainer components;

    // Methods
    public WizardStep9() {
      bool initSucced = false;
      try {
        this.InitializeComponent();
        this.Name = "str_WizardStep7TT";
        this.Tag = this.textBoxLink;
        // Passes the tooltip along with the control, then sets the tooltip title separately from
        // the str_Info lookup.
        BELVOVEX.NET.LangDic.ApplyLanguage(this, this.toolTip);
        this.toolTip.ToolTipTitle = BELVOVEX.NET.LangDic.GetString("str_Info","text");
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
      this.components = new System.ComponentModel.Container();
      this.labelPage9Title = new System.Windows.Forms.Label();
      this.labelPage9Description = new System.Windows.Forms.Label();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.labelAutocomplateFinished = new System.Windows.Forms.Label();
      this.buttonAutoComplate = new BELVOVEX.Controls.FadeButton();
      this.textBoxLink = new BELVOVEX.Controls.CustomTextBox();
      this.SuspendLayout();
      // 
      // labelPage9Title
      // 
      this.labelPage9Title.AutoSize = true;
      this.labelPage9Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.labelPage9Title.Location = new System.Drawing.Point(7, 10);
      this.labelPage9Title.Name = "labelPage9Title";
      this.labelPage9Title.Size = new System.Drawing.Size(97, 13);
      this.labelPage9Title.TabIndex = 0;
      this.labelPage9Title.Text = "Ссылка топика";
      // 
      // labelPage9Description
      // 
      this.labelPage9Description.AutoSize = true;
      this.labelPage9Description.Location = new System.Drawing.Point(7, 55);
      this.labelPage9Description.Name = "labelPage9Description";
      this.labelPage9Description.Size = new System.Drawing.Size(331, 78);
      this.labelPage9Description.TabIndex = 1;
      this.labelPage9Description.Text = "URL на страницу, или на часть страницы, которая включает\r\nполное описание топик" +
        "а. RSS клиенты обычно показывают эту\r\nстраницу тогда, когда пользователь кликае" +
        "т по ссылке\r\n\r\nСсылка:\r\n\r\n";
      // 
      // toolTip

      this.toolTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
      this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
      // 
      // labelAutocomplateFinished
      // 
      this.labelAutocomplateFinished.Location = new System.Drawing.Point(7, 148);
      this.labelAutocomplateFinished.Name = "labelAutocomplateFinished";
      this.labelAutocomplateFinished.Size = new System.Drawing.Size(333, 130);
      this.labelAutocomplateFinished.TabIndex = 6;
      this.labelAutocomplateFinished.Text = "label1";
      this.labelAutocomplateFinished.UseMnemonic = false;
      // 
      // buttonAutoComplate
      // 
      this.buttonAutoComplate.BackColor = System.Drawing.Color.Transparent;
      this.buttonAutoComplate.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
      this.buttonAutoComplate.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
      this.buttonAutoComplate.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
      this.buttonAutoComplate.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
      this.buttonAutoComplate.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
      this.buttonAutoComplate.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
      this.buttonAutoComplate.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
      this.buttonAutoComplate.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
      this.buttonAutoComplate.Enabled = false;
      this.buttonAutoComplate.FadingSpeed = 15;
      this.buttonAutoComplate.FlatAppearance.BorderSize = 0;
      this.buttonAutoComplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonAutoComplate.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
      this.buttonAutoComplate.IsPressed = false;
      this.buttonAutoComplate.KeepPress = false;
      this.buttonAutoComplate.Location = new System.Drawing.Point(240, 123);
      this.buttonAutoComplate.Name = "buttonAutoComplate";
      this.buttonAutoComplate.Radius = 10;
      this.buttonAutoComplate.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
      this.buttonAutoComplate.Size = new System.Drawing.Size(100, 23);
      this.buttonAutoComplate.TabIndex = 1;
      this.buttonAutoComplate.Text = "Автозаполнение";
      this.buttonAutoComplate.UseVisualStyleBackColor = true;
      this.buttonAutoComplate.Click += new System.EventHandler(this.OnClickAutoComplate);
      // 
      // textBoxLink
      // 
      this.textBoxLink.ActivateCtrlA = true;
      this.textBoxLink.FocusSelect = false;
      this.textBoxLink.Location = new System.Drawing.Point(10, 125);
      this.textBoxLink.Name = "textBoxLink";
      this.textBoxLink.Size = new System.Drawing.Size(224, 20);
      this.textBoxLink.TabIndex = 9;
      this.textBoxLink.WaterText = "http://www.samplefeeds.example/item1.html";
      this.textBoxLink.WaterTextForeColor = System.Drawing.Color.Gray;
      this.textBoxLink.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.textBoxLink.TextChanged += new System.EventHandler(this.OnTextChanged);
      // 
      // WizardStep9
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.textBoxLink);
      this.Controls.Add(this.buttonAutoComplate);
      this.Controls.Add(this.labelAutocomplateFinished);
      this.Controls.Add(this.labelPage9Description);
      this.Controls.Add(this.labelPage9Title);
      this.Name = "WizardStep9";
      this.Size = new System.Drawing.Size(352, 278);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private void OnTextChanged(object sender, EventArgs e) {    
      bool correctURL = this.textBoxLink.ValidateUrl();
      this.buttonAutoComplate.Enabled = correctURL;
      // Tag gets the same validity flag as the button's Enabled state, so the two agree after
      // every edit.
      this.textBoxLink.Tag = correctURL;
    }

    private void OnClickAutoComplate(object sender, EventArgs e) {
      string sTitle;
      string sDescription;

      // The using block disposes the dialog after either branch runs, so its results must be read
      // inside it.
      using (AutocomplateBox autocomplateBox = new AutocomplateBox(this.textBoxLink.Text))
      if (autocomplateBox.ShowDialog() == DialogResult.OK) {
        WizardStep8.ItemDescription = autocomplateBox.Description;
        WizardStep7.ItemTitle = autocomplateBox.Title;

        //如果长度超过  线长度,开辟copy拼装sTitle
        if (autocomplateBox.Title.Length > 151) {
          // Preview truncation: a 200-character title becomes its first 151 characters plus "
          // ....", while 151 characters or fewer are shown unchanged; the description below
          // follows the same rule.
          sTitle = new StringBuilder(autocomplateBox.Title, 0, 151, 151).ToString() + " ....";
        } else {
          sTitle = autocomplateBox.Title;
        }

        if (autocomplateBox.Description.Length > 151) {
          sDescription = new StringBuilder(autocomplateBox.Description, 0, 151, 151).ToString() + " ....";
        } else {
          sDescription = autocomplateBox.Description;
        }

        this.labelAutocomplateFinished.Text = BELVOVEX.NET.LangDic.GetText("str_Autocompfinished") +
                   BELVOVEX.NET.LangDic.GetText("labelTitle") + ": \r\n" + sTitle + "\r\n\r\n" +
                          BELVOVEX.NET.LangDic.GetText("labelDescription") + ": \r\n" + sDescription;
      } else {
        WizardStep8.ItemDescription = "";
        WizardStep8.textBoxTopicDescription.Text = "";
        WizardStep7.ItemTitle = "";
        WizardStep7.textBoxTopicTitle.Text = "";
        this.labelAutocomplateFinished.Text = autocomplateBox.ExceptionStr;
      }
    }
    protected override void Dispose(bool disposing) {
     if (disposing) {
     try {DisposeComponents();}
     finally {base.Dispose(true);}}
else base.Dispose(false);}
  }
}
