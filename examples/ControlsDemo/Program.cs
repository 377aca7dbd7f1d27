/*
 * Builds one form in code to show five library controls and a tooltip. Every caption is looked up
 * by key in the language file named by the first argument, with language 0 selected before any
 * lookup. The other controls are placed inside a panel that fills the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

// Shows the controls of the two control libraries on one form, captioned from a LangDic file
// (the first argument, e.g. the program's RSS2009NG.lng).
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Application.EnableVisualStyles();
        // With no argument, args[0] throws IndexOutOfRangeException before any window opens.
        LangDic.FileName = args[0];
        LangDic.LanguageIndex = 0;

        Form form = new Form();
        // Joins the first header's language name to a looked-up text, giving "<language>: <text>".
        form.Text = LangDic.LanguageHeaders[0].Language + ": " + LangDic.GetText("msg_RCW");
        form.ClientSize = new Size(420, 260);
        form.BackColor = Color.White;

        BELVOVEX.Controls.CustomSitemapPanel panel = new BELVOVEX.Controls.CustomSitemapPanel();
        // As in the program's forms: the panel fills the form and holds the other controls.
        panel.Dock = DockStyle.Fill;
        panel.TitleText = LangDic.GetText("Options");
        panel.DescriptionText = LangDic.GetText("msg_Language");

        BELVOVEX.Controls.FadeButton fadeButton = new BELVOVEX.Controls.FadeButton();
        fadeButton.Text = LangDic.GetText("buttonOk");
        fadeButton.Location = new Point(20, 80);
        fadeButton.Size = new Size(120, 26);

        BELVOVEX.Controls.CustomProgressBar progressBar = new BELVOVEX.Controls.CustomProgressBar();
        progressBar.Location = new Point(20, 120);
        progressBar.Size = new Size(380, 20);
        // Sets 60 within the bar's range, which is left at the control's default.
        progressBar.Value = 60;

        BELVOVEX.NET.CustomControls.CustomButton customButton = new BELVOVEX.NET.CustomControls.CustomButton();
        customButton.Text = LangDic.GetText("buttonCancel");
        customButton.Location = new Point(160, 80);
        customButton.Size = new Size(120, 26);

        BELVOVEX.NET.CustomControls.CustomTextBox textBox = new BELVOVEX.NET.CustomControls.CustomTextBox();
        textBox.Location = new Point(20, 160);
        textBox.Size = new Size(380, 20);

        BELVOVEX.Controls.GradientToolTip toolTip = new BELVOVEX.Controls.GradientToolTip();
        toolTip.SetToolTip(fadeButton, LangDic.GetText("msg_RCW"));

        // Inside the panel, the Locations above are measured from the panel's top-left corner, and
        // the panel fills the form.
        panel.Controls.AddRange(new Control[] { fadeButton, customButton, progressBar, textBox });
        form.Controls.Add(panel);
        // Run shows the form and blocks until it is closed, and then Main returns.
        Application.Run(form);
    }
}
