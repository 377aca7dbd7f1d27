/*
 * A dialog for picking hours 0 to 23 from a checked list, exchanged as a comma-terminated string
 * in m_HoursString. The caller passes the current string through SetHoursString before showing the
 * form. OnLoad clears every box, then checks the hours named in the string. OK rebuilds the string
 * from the checked boxes; Cancel leaves it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RSS2009NG
{
	public class SetHours : Form
	{
		/// <summary>
		/// Read by the caller after the dialog closes; empty means no hour is chosen.
		/// </summary>
		public string m_HoursString;
        private CheckedListBox checkedListBoxSetHours;
        private BELVOVEX.Controls.FadeButton buttonCancel;
		private BELVOVEX.Controls.FadeButton buttonOk;
        private BELVOVEX.Controls.FadeButton buttonUncheckAll;
        private BELVOVEX.Controls.CustomSitemapPanel customSitemapPanel;
		private System.ComponentModel.Container components;
		
		public SetHours()
		{
            InitializeComponent();
            BELVOVEX.NET.LangDic.ApplyLanguage(this, null);

            this.customSitemapPanel.TitleText = BELVOVEX.NET.LangDic.GetText("SetHours");
            this.customSitemapPanel.DescriptionText = BELVOVEX.NET.LangDic.GetText("SetHoursDesc");


            this.m_HoursString = string.Empty;
		}
		
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		
		/// <summary>
		/// Takes effect only if called before the form loads, because OnLoad reads the field then.
		/// </summary>
		public void SetHoursString(string str)
		{
			this.m_HoursString = str;
		}
		
		private void InitializeComponent()
		{
			this.checkedListBoxSetHours = new CheckedListBox();
			this.buttonCancel = new BELVOVEX.Controls.FadeButton();
			this.buttonOk = new BELVOVEX.Controls.FadeButton();
			this.buttonUncheckAll = new BELVOVEX.Controls.FadeButton();
			this.customSitemapPanel = new BELVOVEX.Controls.CustomSitemapPanel();
			base.SuspendLayout();
			CheckedListBox checkedListBox = this.checkedListBoxSetHours;
			checkedListBox.Anchor = AnchorStyles.Bottom;
			checkedListBox.CheckOnClick = true;
			checkedListBox.ColumnWidth = 61;
			checkedListBox.FormattingEnabled = true;
			object[] hours = new object[24];
            hours[0] = "0";
            hours[1] = "1";
            hours[2] = "2";
            hours[3] = "3";
            hours[4] = "4";
            hours[5] = "5";
			hours[6] = "6";
			hours[7] = "7";
			hours[8] = "8";
			hours[9] = "9";
			hours[10] = "10";
			hours[11] = "11";
			hours[12] = "12";
			hours[13] = "13";
			hours[14] = "14";
			hours[15] = "15";
			hours[16] = "16";
			hours[17] = "17";
			hours[18] = "18";
			hours[19] = "19";
			hours[20] = "20";
			hours[21] = "21";
			hours[22] = "22";
			hours[23] = "23";
			
            checkedListBox.Items.AddRange(hours);
			checkedListBox.Location = new Point(12, 55);
			checkedListBox.MultiColumn = true;
			checkedListBox.Name = "checkedListBoxSetHours";
			checkedListBox.Size = new Size(309, 79);
			checkedListBox.TabIndex = 0;


			BELVOVEX.Controls.FadeButton button = this.buttonCancel;
			button.BackColor = Color.Transparent;
			button.ColorBase = Color.FromArgb(186, 209, 239);
			button.ColorBaseStroke = Color.FromArgb(100, 59, 66, 76);
			button.ColorDisabled = Color.FromArgb(157, 157, 157);
			button.ColorDisabledStroke = Color.FromArgb(100, 76, 76, 76);
			button.ColorOn = Color.FromArgb(255, 213, 89);
			button.ColorOnStroke = Color.FromArgb(100, 76, 63, 26);
			button.ColorPress = Color.FromArgb(255, 127, 0);
			button.ColorPressStroke = Color.FromArgb(100, 153, 76, 0);
			button.DialogResult = DialogResult.Cancel;
			button.FadingSpeed = 15;
			button.FlatAppearance.BorderSize = 0;
			button.FlatStyle = FlatStyle.Flat;
			button.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.Left;
			button.IsPressed = false;
			button.KeepPress = false;
			button.Location = new Point(246, 140);
			button.Name = "buttonCancel";
			button.Radius = 10;
			button.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
			button.Size = new Size(75, 23);
			button.TabIndex = 2;
			button.Text = "Cancel";
			button.UseVisualStyleBackColor = true;

			BELVOVEX.Controls.FadeButton button2 = this.buttonOk;
			button2.BackColor = Color.Transparent;
			button2.ColorBase = Color.FromArgb(186, 209, 239);
			button2.ColorBaseStroke = Color.FromArgb(100, 59, 66, 76);
			button2.ColorDisabled = Color.FromArgb(157, 157, 157);
			button2.ColorDisabledStroke = Color.FromArgb(100, 76, 76, 76);
			button2.ColorOn = Color.FromArgb(255, 213, 89);
			button2.ColorOnStroke = Color.FromArgb(100, 76, 63, 26);
			button2.ColorPress = Color.FromArgb(255, 127, 0);
			button2.ColorPressStroke = Color.FromArgb(100, 153, 76, 0);
			button2.DialogResult = DialogResult.OK;
			button2.FadingSpeed = 15;
			button2.FlatAppearance.BorderSize = 0;
			button2.FlatStyle = FlatStyle.Flat;
			button2.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.Left;
			button2.IsPressed = false;
			button2.KeepPress = false;
			button2.Location = new Point(165, 140);
			button2.Name = "buttonOk";
			button2.Radius = 10;
			button2.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
			button2.Size = new Size(75, 23);
			button2.TabIndex = 1;
			button2.Text = "Ok";
			button2.UseVisualStyleBackColor = true;
			button2.Click += new EventHandler(this.OnClickOk);
			
			BELVOVEX.Controls.FadeButton button3 = this.buttonUncheckAll;
			button3.BackColor = Color.Transparent;
			button3.ColorBase = Color.FromArgb(186, 209, 239);
			button3.ColorBaseStroke = Color.FromArgb(100, 59, 66, 76);
			button3.ColorDisabled = Color.FromArgb(157, 157, 157);
			button3.ColorDisabledStroke = Color.FromArgb(100, 76, 76, 76);
			button3.ColorOn = Color.FromArgb(255, 213, 89);
			button3.ColorOnStroke = Color.FromArgb(100, 76, 63, 26);
			button3.ColorPress = Color.FromArgb(255, 127, 0);
			button3.ColorPressStroke = Color.FromArgb(100, 153, 76, 0);
			button3.FadingSpeed = 15;
			button3.FlatAppearance.BorderSize = 0;
			button3.FlatStyle = FlatStyle.Flat;
			button3.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.Left;
			button3.IsPressed = false;
			button3.KeepPress = false;
			button3.Location = new Point(12, 140);
			button3.Name = "buttonUncheckAll";
			button3.Radius = 10;
			button3.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
			button3.Size = new Size(118, 23);
			button3.TabIndex = 3;
			button3.Text = "Uncheck all";
			button3.UseVisualStyleBackColor = true;
			button3.Click += new EventHandler(this.OnClickUncheckAll);

            this.customSitemapPanel.DescriptionText = "";
            this.customSitemapPanel.DescriptionTextColor = Color.Black;
            this.customSitemapPanel.DescriptionTextFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.customSitemapPanel.Dock = DockStyle.Fill;
            this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.customSitemapPanel.GragientColor1 = Color.FromArgb(244, 248, 254);
            this.customSitemapPanel.GragientColor2 = Color.FromArgb(217, 232, 253);
            this.customSitemapPanel.LinePenColor = Color.Black;
            this.customSitemapPanel.Location = new Point(0, 0);
            this.customSitemapPanel.Name = "customSitemapPanel";
            this.customSitemapPanel.Size = new Size(333, 186);
            this.customSitemapPanel.TabIndex = 0;
            this.customSitemapPanel.TitleText = "";
            this.customSitemapPanel.TitleTextColor = Color.Black;
            this.customSitemapPanel.TitleTextFont = new Font("Microsoft Sans Serif", 13.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 204);
            base.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(333, 186);
            base.Controls.Add(this.buttonUncheckAll);
            base.Controls.Add(this.buttonOk);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.checkedListBoxSetHours);
            base.Controls.Add(this.customSitemapPanel);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SetHours";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RSS Channel Writer";
            base.Load += new EventHandler(this.OnLoad);
            base.ResumeLayout(false);
		}
		
		private void OnClickOk(object sender, EventArgs e)
		{
			// Rebuilt in ascending order; for example, checking 14 and 3 gives "3,14,".
			this.m_HoursString = "";
			int index = 0;
			int hour;
			checked
			{
				while (index < this.checkedListBoxSetHours.Items.Count)
				{
					if (this.checkedListBoxSetHours.GetItemCheckState(index) == CheckState.Checked)
					{
						// The index is the hour, because the items are "0" to "23" in that order.
						hour = index;
						this.m_HoursString = this.m_HoursString + hour.ToString() + ",";
					}
					index++;
				}
			}
		}
		
		private void OnClickUncheckAll(object sender, EventArgs e)
		{
			int index = 0;
			checked
			{
                while (index < this.checkedListBoxSetHours.Items.Count)
				{
					if (this.checkedListBoxSetHours.GetItemCheckState(index) == CheckState.Checked)
					{
                        this.checkedListBoxSetHours.SetItemCheckState(index, CheckState.Unchecked);
					}
					index++;
				}
			}
		}
		
		private void OnLoad(object sender, EventArgs e)
		{
			int index;
			int position;
			string text = null;
			checked
			{
				for (int i = 0; i < this.checkedListBoxSetHours.Items.Count; i++)
				{
                    this.checkedListBoxSetHours.SetItemCheckState(i, CheckState.Unchecked);
				}
				position = 0;
				// A token ends only at a comma, so "3,14" checks hour 3 and ignores 14.
				while (position != this.m_HoursString.Length)
				{
					if (this.m_HoursString[position] != ',')
					{
						text += this.m_HoursString[position];
					}
					else
					{
						index = 0;
						while (index < this.checkedListBoxSetHours.Items.Count)
						{
							int hour = index;
                            if (text == hour.ToString())
							{
                                this.checkedListBoxSetHours.SetItemCheckState(index, CheckState.Checked);
							}
							index++;
						}
						// Reset so the next token starts empty.
						text = "";
					}
					position++;
				}
			}
		}
		
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Frees only the container's components; the base call then disposes the
					// controls.
					this.DisposeComponents();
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
	}
}
