/*
 * Collects the channel link. Each edit runs ValidateUrl, which enables the autocomplete button and
 * sets textBoxLink.Tag, the control the page exposes through its Tag. The button opens
 * AutocomplateBox with the link. On OK, the results go into the static title and description of
 * WizardStep3 and WizardStep4 and a shortened summary is shown. Otherwise, those values and boxes
 * are cleared and the dialog's error text is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using BELVOVEX.NET;
using BELVOVEX.Controls;

namespace RSS2009NG
{
    public class WizardStep5 : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label labelPage5Title;
        private System.Windows.Forms.Label labelPage5Description;
        private System.Windows.Forms.ToolTip toolTip;
        public System.Windows.Forms.Label labelAutocomplateFinished;
        private FadeButton buttonAutoComplate;
        public BELVOVEX.Controls.CustomTextBox textBoxLink;
        private System.ComponentModel.IContainer components;

        public WizardStep5()
        {
            this.InitializeComponent();

            this.Name = "str_WizardStep4TT";
            this.Tag = this.textBoxLink;

            // The tooltip is passed in along with the control, and its title is then set from its
            // own key.
            BELVOVEX.NET.LangDic.ApplyLanguage(this, this.toolTip);

            this.toolTip.ToolTipTitle = BELVOVEX.NET.LangDic.GetString("str_Info", "text");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelPage5Title = new System.Windows.Forms.Label();
            this.labelPage5Description = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.labelAutocomplateFinished = new System.Windows.Forms.Label();
            this.buttonAutoComplate = new BELVOVEX.Controls.FadeButton();
            this.textBoxLink = new BELVOVEX.Controls.CustomTextBox();
            this.SuspendLayout();
            // 
            // labelPage5Title
            // 
            this.labelPage5Title.AutoSize = true;
            this.labelPage5Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.labelPage5Title.Location = new System.Drawing.Point(7, 10);
            this.labelPage5Title.Name = "labelPage5Title";
            this.labelPage5Title.Size = new System.Drawing.Size(52, 13);
            this.labelPage5Title.TabIndex = 0;
            this.labelPage5Title.Text = "Ссылка";
            // 
            // labelPage5Description
            // 
            this.labelPage5Description.AutoSize = true;
            this.labelPage5Description.Location = new System.Drawing.Point(7, 55);
            this.labelPage5Description.Name = "labelPage5Description";
            this.labelPage5Description.Size = new System.Drawing.Size(319, 52);
            this.labelPage5Description.TabIndex = 1;
            this.labelPage5Description.Text = "URL страницы, содержащей информацию, непосредственно \r\nсвязанную с каналом.\r\n\r" +
                "\nСсылка:\r\n";
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(249)), ((System.Byte)(255)));
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // labelAutocomplateFinished
            // 
            this.labelAutocomplateFinished.Location = new System.Drawing.Point(7, 133);
            this.labelAutocomplateFinished.Name = "labelAutocomplateFinished";
            this.labelAutocomplateFinished.Size = new System.Drawing.Size(333, 145);
            this.labelAutocomplateFinished.TabIndex = 5;
            this.labelAutocomplateFinished.Text = "label1";
            this.labelAutocomplateFinished.UseMnemonic = false;
            // 
            // buttonAutoComplate
            // 
            this.buttonAutoComplate.BackColor = System.Drawing.Color.Transparent;
            this.buttonAutoComplate.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
            this.buttonAutoComplate.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
            this.buttonAutoComplate.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
            this.buttonAutoComplate.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
            this.buttonAutoComplate.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
            this.buttonAutoComplate.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
            this.buttonAutoComplate.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
            this.buttonAutoComplate.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
            this.buttonAutoComplate.Enabled = false;
            this.buttonAutoComplate.FadingSpeed = 15;
            this.buttonAutoComplate.FlatAppearance.BorderSize = 0;
            this.buttonAutoComplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAutoComplate.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
            this.buttonAutoComplate.IsPressed = false;
            this.buttonAutoComplate.KeepPress = false;
            this.buttonAutoComplate.Location = new System.Drawing.Point(240, 108);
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
            this.textBoxLink.Location = new System.Drawing.Point(10, 110);
            this.textBoxLink.Name = "textBoxLink";
            this.textBoxLink.Size = new System.Drawing.Size(224, 20);
            this.textBoxLink.TabIndex = 0;
            this.textBoxLink.WaterText = "http://www.sample-site.example";
            this.textBoxLink.WaterTextForeColor = System.Drawing.Color.Gray;
            this.textBoxLink.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.textBoxLink.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // WizardStep5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.textBoxLink);
            this.Controls.Add(this.buttonAutoComplate);
            this.Controls.Add(this.labelAutocomplateFinished);
            this.Controls.Add(this.labelPage5Description);
            this.Controls.Add(this.labelPage5Title);
            this.Name = "WizardStep5";
            this.Size = new System.Drawing.Size(352, 278);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void OnTextChanged(object sender, EventArgs e)
        {
            bool correctURL = this.textBoxLink.ValidateUrl();

            // The button starts disabled in InitializeComponent and tracks this result, so
            // autocomplete can only start from text that ValidateUrl accepts.
            this.buttonAutoComplate.Enabled = correctURL;

            this.textBoxLink.Tag = correctURL;
        }


        private void OnClickAutoComplate(object sender, EventArgs e)
        {
            // Any exception is caught below, including one from the dialog or from a null Title or
            // Description. The using declaration disposes dlg on both paths.
            try
            {
                using AutocomplateBox dlg = new AutocomplateBox(this.textBoxLink.Text);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Only the static properties are written on this path; the text boxes on the
                    // title and description pages keep their text.
                    WizardStep4.ChannelDescription = dlg.Description;
                    WizardStep3.ChannelTitle = dlg.Title;

                    string sTitle;
                    
                    // A title longer than 151 characters keeps its first 151 and gains " ....", so
                    // a 200-character title becomes 156 characters. A title of exactly 151
                    // characters is kept whole.
                    if (dlg.Title.Length > 151)
                    {
                        sTitle = new System.Text.StringBuilder(dlg.Title, 0, 151, 151).ToString() + " ....";
                    }
                    else
                        sTitle = dlg.Title;


                    string sDescription;

                    if (dlg.Description.Length > 151)
                    {
                        sDescription = new System.Text.StringBuilder(dlg.Description, 0, 151, 151).ToString() + " ....";
                    }
                    else
                        sDescription = dlg.Description;

                    // Ура-ура !
                    this.labelAutocomplateFinished.Text = LangDic.GetText("str_Autocompfinished") + LangDic.GetText("labelTitle") + ": \r\n" + sTitle + "\r\n\r\n" + LangDic.GetText("labelDescription") + ": \r\n" + sDescription;
                }
                else
                {
                    // Плохо(
                    WizardStep4.ChannelDescription = "";
                    // If the boxes held text, clearing them raises their TextChanged handlers,
                    // which set their Tag flags back to false.
                    WizardStep4.textBoxDescription.Text = "";
                    WizardStep3.ChannelTitle = "";
                    WizardStep3.textBox.Text = "";

                    this.labelAutocomplateFinished.Text = dlg.ExceptionStr;
                }

            }
            catch (Exception exc)
            {
                // exc.ToString() gives the exception type, message and stack trace.
                this.labelAutocomplateFinished.Text = LangDic.GetText("str_Autocompfailed") + "\r\n" + exc.ToString();
            }
        }
    }
}
