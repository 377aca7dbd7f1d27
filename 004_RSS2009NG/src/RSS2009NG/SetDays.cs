/*
 * Dialog that lets the user tick days of the week and exchanges the choice with its caller as a
 * comma-terminated string of English day names. The caller sets the string with SetDaysString
 * before showing the form. OnLoad then parses that string into check states, and OnClickOk
 * rebuilds it from the check boxes. The list order of Monday to Sunday links the index-based code
 * in both methods. Cancel leaves the string unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELVOVEX.Controls;
using BELVOVEX.NET;

namespace RSS2009NG
{
  public class SetDays : Form
  {
    /// <summary>
    /// Selected days as English names, each followed by a comma, for example "Monday,Friday,"; an
    /// empty string means no day.
    /// </summary>
    public string m_DaysString;
    private System.Windows.Forms.CheckedListBox checkedListBoxSetDays;
    private BELVOVEX.Controls.FadeButton buttonCancel;
    private BELVOVEX.Controls.FadeButton buttonOk;
    private BELVOVEX.Controls.FadeButton buttonUncheckAll;
    private BELVOVEX.Controls.CustomSitemapPanel customSitemapPanel;

    /// <summary> 
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public SetDays()
    {
      InitializeComponent();

      LangDic.ApplyLanguage(this, null);

      this.customSitemapPanel.TitleText = LangDic.GetText("SetDays");
      this.customSitemapPanel.DescriptionText = LangDic.GetText("SetDaysDesc");

      // List index 0 is Monday through 6 Sunday, the mapping OnLoad and OnClickOk rely on; only
      // the displayed text is translated.
      string[] days = { "str_Monday", "str_Tuesday", "str_Wednesday", "str_Thursday", "str_Friday", "str_Saturday", "str_Sunday" };
      for (int i = 0; i < days.Length; i++)
      {
        this.checkedListBoxSetDays.Items.Add(LangDic.GetText(days[i]));
      }

      this.m_DaysString = string.Empty;
    }

    /// <summary>
    /// Must be called before the form loads, because OnLoad reads this value to set the check
    /// boxes.
    /// </summary>
    public void SetDaysString(string str)
    {
      m_DaysString = str;
    }

    /// <summary> 
    /// Nettoyage des ressources utilisées.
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

    #region Code généré par le Concepteur Windows Form
    /// <summary>
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent()
    {
      this.checkedListBoxSetDays = new System.Windows.Forms.CheckedListBox();
      this.buttonCancel = new BELVOVEX.Controls.FadeButton();
      this.buttonOk = new BELVOVEX.Controls.FadeButton();
      this.buttonUncheckAll = new BELVOVEX.Controls.FadeButton();
      this.customSitemapPanel = new BELVOVEX.Controls.CustomSitemapPanel();
      this.SuspendLayout();
      // 
      // checkedListBoxSetDays
      // 
      this.checkedListBoxSetDays.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.checkedListBoxSetDays.CheckOnClick = true;
      this.checkedListBoxSetDays.ColumnWidth = 100;
      this.checkedListBoxSetDays.FormattingEnabled = true;
      this.checkedListBoxSetDays.Location = new System.Drawing.Point(12, 55);
      this.checkedListBoxSetDays.MultiColumn = true;
      this.checkedListBoxSetDays.Name = "checkedListBoxSetDays";
      this.checkedListBoxSetDays.Size = new System.Drawing.Size(309, 49);
      this.checkedListBoxSetDays.TabIndex = 0;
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
      this.buttonCancel.Location = new System.Drawing.Point(246, 110);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Radius = 10;
      this.buttonCancel.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 2;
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
      this.buttonOk.FadingSpeed = 15;
      this.buttonOk.FlatAppearance.BorderSize = 0;
      this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonOk.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
      this.buttonOk.IsPressed = false;
      this.buttonOk.KeepPress = false;
      this.buttonOk.Location = new System.Drawing.Point(165, 110);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Radius = 10;
      this.buttonOk.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
      this.buttonOk.Size = new System.Drawing.Size(75, 23);
      this.buttonOk.TabIndex = 1;
      this.buttonOk.Text = "Ok";
      this.buttonOk.UseVisualStyleBackColor = true;
      this.buttonOk.Click += new System.EventHandler(this.OnClickOk);
      // 
      // buttonUncheckAll
      // 
      this.buttonUncheckAll.BackColor = System.Drawing.Color.Transparent;
      this.buttonUncheckAll.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
      this.buttonUncheckAll.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
      this.buttonUncheckAll.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
      this.buttonUncheckAll.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
      this.buttonUncheckAll.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
      this.buttonUncheckAll.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
      this.buttonUncheckAll.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
      this.buttonUncheckAll.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
      this.buttonUncheckAll.FadingSpeed = 15;
      this.buttonUncheckAll.FlatAppearance.BorderSize = 0;
      this.buttonUncheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonUncheckAll.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
      this.buttonUncheckAll.IsPressed = false;
      this.buttonUncheckAll.KeepPress = false;
      this.buttonUncheckAll.Location = new System.Drawing.Point(12, 110);
      this.buttonUncheckAll.Name = "buttonUncheckAll";
      this.buttonUncheckAll.Radius = 10;
      this.buttonUncheckAll.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
      this.buttonUncheckAll.Size = new System.Drawing.Size(118, 23);
      this.buttonUncheckAll.TabIndex = 3;
      this.buttonUncheckAll.Text = "Uncheck all";
      this.buttonUncheckAll.UseVisualStyleBackColor = true;
      this.buttonUncheckAll.Click += new System.EventHandler(this.OnClickUncheckAll);
      // 
      // customSitemapPanel
      // 
      this.customSitemapPanel.DescriptionText = "";
      this.customSitemapPanel.DescriptionTextColor = System.Drawing.Color.Black;
      this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
      this.customSitemapPanel.GragientColor1 = System.Drawing.Color.FromArgb(244, 248, 254);
      this.customSitemapPanel.GragientColor2 = System.Drawing.Color.FromArgb(217, 232, 253);
      this.customSitemapPanel.LinePenColor = System.Drawing.Color.Black;
      this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
      this.customSitemapPanel.Name = "customSitemapPanel";
      this.customSitemapPanel.Size = new System.Drawing.Size(333, 156);
      this.customSitemapPanel.TabIndex = 4;
      this.customSitemapPanel.TitleText = "";
      this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
      this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      // 
      // SetDays
      // 
      this.AcceptButton = this.buttonOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(333, 156);
      this.Controls.Add(this.buttonUncheckAll);
      this.Controls.Add(this.buttonOk);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.checkedListBoxSetDays);
      this.Controls.Add(this.customSitemapPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SetDays";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "RSS Channel Writer";
      this.Load += new System.EventHandler(this.OnLoad);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Rebuilds the string from scratch; the button's DialogResult then closes the dialog, so
    /// Cancel never reaches this and keeps the loaded string.
    /// </summary>
    private void OnClickOk(object sender, EventArgs e)
    {
      m_DaysString = "";
      for (int i = 0; i < this.checkedListBoxSetDays.Items.Count; i++)
      {
        // Example: items 0 and 4 checked give "Monday,Friday,"; nothing checked gives an empty
        // string.
        if (this.checkedListBoxSetDays.GetItemCheckState(i) == CheckState.Checked) 
        {
          if (i == 0)
          {
            m_DaysString += "Monday" + ",";
          }
          if (i == 1)
          {
            m_DaysString += "Tuesday" + ",";
          }
          if (i == 2)
          {
            m_DaysString += "Wednesday" + ",";
          }
          if (i == 3)
          {
            m_DaysString += "Thursday" + ",";
          }
          if (i == 4)
          {
            m_DaysString += "Friday" + ",";
          }
          if (i == 5)
          {
            m_DaysString += "Saturday" + ",";
          }
          if (i == 6)
          {
            m_DaysString += "Sunday" + ",";
          }
        }
      }
    }

    /// <summary>
    /// Changes only the check boxes; m_DaysString stays as it was until Ok is clicked.
    /// </summary>
    private void OnClickUncheckAll(object sender, EventArgs e)
    {
      for (int i = 0; i < this.checkedListBoxSetDays.Items.Count; i++)
      {
        if (this.checkedListBoxSetDays.GetItemCheckState(i) == CheckState.Checked)
        {
          checkedListBoxSetDays.SetItemCheckState(i, CheckState.Unchecked);
        }
      }
    }

    private void OnLoad(object sender, EventArgs e)
    {
      string str = null;

      for (int j = 0; j < this.checkedListBoxSetDays.Items.Count; j++)
      {
        // Clears every box first so the result reflects the stored string alone.
        this.checkedListBoxSetDays.SetItemCheckState(j, CheckState.Unchecked);
      }
     
      // Characters gather in str until a comma, then that token is matched; text after the last
      // comma is never matched, so "Monday,Friday" checks only Monday.
      for (int i = 0; (i !=  m_DaysString.Length); i++)
      {
        if (m_DaysString[i] != ',')
        {
          str = str + m_DaysString[i];
        }
        else
        {
          for (int j = 0; j < this.checkedListBoxSetDays.Items.Count; j++)
          {
            // Matching uses Contains against all seven names and gives the same result on each
            // pass of j; e.g. "Tuesday,Sunday," checks index 1 at the first comma and 6 at the
            // second.
            if (str.Contains("Monday"))
            {
              this.checkedListBoxSetDays.SetItemCheckState(0, CheckState.Checked);
            }
            if (str.Contains("Tuesday"))
            {
              this.checkedListBoxSetDays.SetItemCheckState(1, CheckState.Checked);
            }

            if (str.Contains("Wednesday"))
            {
              this.checkedListBoxSetDays.SetItemCheckState(2, CheckState.Checked);
            }

            if (str.Contains("Thursday"))
            {
              this.checkedListBoxSetDays.SetItemCheckState(3, CheckState.Checked);
            }

            if (str.Contains("Friday"))
            {
              this.checkedListBoxSetDays.SetItemCheckState(4, CheckState.Checked);
            }

            if (str.Contains("Saturday"))
            {
              this.checkedListBoxSetDays.SetItemCheckState(5, CheckState.Checked);
            }

            if (str.Contains("Sunday"))
            {
              this.checkedListBoxSetDays.SetItemCheckState(6, CheckState.Checked);
            }
          }
          // Reset so the next token starts empty.
          str = "";
        }
      }
    }
  }
}
