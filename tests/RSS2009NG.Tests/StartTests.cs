/*
 * Runs the program's start-up and data paths directly: Module1.Main with a prepared settings file,
 * the Settings load and save pair, Protection's licence state, and Module1's SavePluginData and
 * LoadPluginData over a page of controls built in the test. The Main test closes the window itself
 * from a timer once a new, visible MainForm appears, then checks the settings file that was
 * written. The page test saves once, loads an empty key to clear the controls, and then loads the
 * saved key to bring every value back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BELVOVEX.NET;
using Xunit;

namespace RSS2009NG.Tests
{
    /// <summary>
    /// The program's start: Main, the settings file, the language, the licence read path and the
    /// page data mirror that every page rests on.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void MainShowsTheMainWindowAndClosingItWritesTheSettings()
        {
            Ui.Run(() =>
            {
                DataKey settings = new DataKey();
                settings.SetBool("showWizard", true);
                // "kept" is an extra key that must survive the program's own write of the
                // settings.
                settings.SetString("kept", "from the first start");
                settings.Save(TestApp.SettingsFile);
                // The MainForm present before Main is remembered, so the timer waits for the one
                // that Main creates.
                MainForm before = MainForm.This;
                string caption = null;
                bool projectOpen = true;
                // Main runs its own message loop and returns only after the window closes, so the
                // checks run from this timer, which ticks in that loop every 100 ms.
                Timer timer = new Timer();
                timer.Interval = 100;
                timer.Tick += (s, e) =>
                {
                    if (MainForm.This == before || !MainForm.This.Visible)
                        return;
                    // The timer is stopped before anything is read, so the window is closed only
                    // once.
                    timer.Stop();
                    caption = Ui.Field<ToolStripMenuItem>(MainForm.This, "fileToolStripMenuItem").Text;
                    projectOpen = Ui.Field<ToolStripMenuItem>(MainForm.This, "saveCurrentProjectToolStripMenuItem").Enabled;
                    MainForm.This.Close();
                };
                timer.Start();
                Assert.Equal(0, Module1.Main(new string[0]));

                Assert.Equal("&File", caption);
                // No project is open at start, so the menu item that saves the current project is
                // disabled.
                Assert.False(projectOpen);
                DataKey written = new DataKey();
                written.Load(TestApp.SettingsFile);
                Assert.Equal("from the first start", written.GetString("kept"));
                Assert.True(written.GetBool("showWizard", false));
            });
        }

        [Fact]
        public void SettingsSurviveASaveAndLoadAndAFirstStartHasNone()
        {
            // With no settings file, Load leaves Language as an empty string.
            File.Delete(TestApp.SettingsFile);
            Settings.Load();
            Assert.Equal("", Settings.GetString("Language"));

            Settings.RootKey.SetBool("ABD", true);
            Settings.CreateKey("FTP").SetString("server", "127.0.0.1");
            Settings.Save();
            // Reset clears the settings held in memory, so the values checked next can only come
            // from the file.
            Settings.RootKey.Reset();
            Settings.Load();
            Assert.True(Settings.GetBool("ABD"));
            Assert.Equal("127.0.0.1", Settings.RootKey.GetSubKey("FTP").GetString("server"));
        }

        [Fact]
        public void ThisCopyIsNotRegistered()
        {
            // No licence is stored, so after Initialize the copy is unregistered and its key is
            // empty.
            Protection.Initialize();
            Assert.False(Protection.Registered);
            Assert.Equal("", Protection.RegKey);
        }

        [Fact]
        public void LoadPluginDataGivesBackWhatSavePluginDataStored()
        {
            Ui.Run(() =>
            {
                // The text box, check box and both numbers sit inside a nested Panel, so saving
                // and loading must reach child controls as well; the check box is given a Name and
                // the others a Tag.
                UserControl page = new UserControl();
                TextBox text = new TextBox { Tag = "title" };
                CheckBox check = new CheckBox { Name = "checkBoxOn" };
                NumericUpDown price = new NumericUpDown { Tag = "price", DecimalPlaces = 2, Maximum = 1000 };
                NumericUpDown count = new NumericUpDown { Tag = "count", Maximum = 1000 };
                ComboBox list = new ComboBox { Tag = "list", DropDownStyle = ComboBoxStyle.DropDownList };
                // The first item is empty, and index 0 is what loading an empty key selects.
                list.Items.AddRange(new object[] { "", "yes", "no" });
                ComboBox edit = new ComboBox { Tag = "edit" };
                DateTimePicker date = new DateTimePicker { Tag = "date" };
                TreeView tree = new TreeView { CheckBoxes = true };
                TreeNode parent = tree.Nodes.Add("Arts");
                parent.Tag = "Arts";
                parent.Nodes.Add("Design").Tag = "Design";
                Panel panel = new Panel();
                panel.Controls.AddRange(new Control[] { text, check, price, count });
                page.Controls.AddRange(new Control[] { panel, list, edit, date, tree });

                text.Text = "Hello";
                check.Checked = true;
                price.Value = 12.34m;
                count.Value = 7;
                list.SelectedIndex = 2;
                edit.Text = "typed";
                date.Value = new DateTime(2009, 5, 22, 16, 52, 2);
                parent.Nodes[0].Checked = true;
                DataKey key = new DataKey();
                Module1.SavePluginData(page, key);

                // Loading an empty key resets the controls: the text is blank, nothing is checked
                // and the first list item is selected.
                Module1.LoadPluginData(page, new DataKey());
                Assert.Equal("", text.Text);
                Assert.False(check.Checked);
                Assert.Equal(0, list.SelectedIndex);
                Assert.False(parent.Nodes[0].Checked);

                Module1.LoadPluginData(page, key);
                Assert.Equal("Hello", text.Text);
                Assert.True(check.Checked);
                Assert.Equal(12.34m, price.Value);
                Assert.Equal(7m, count.Value);
                Assert.Equal(2, list.SelectedIndex);
                Assert.Equal("typed", edit.Text);
                Assert.Equal(new DateTime(2009, 5, 22, 16, 52, 2), date.Value);
                // The parent node was never checked, and restoring the child's check does not
                // check it.
                Assert.False(parent.Checked);
                Assert.True(parent.Nodes[0].Checked);
            });
        }
    }
}
