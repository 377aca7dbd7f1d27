using System;
using System.IO;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG.Tests
{
    /// <summary>
    /// The main window as Module1.Main builds it, on settings that a test chooses: by default the
    /// wizard is not opened at start.
    /// </summary>
    public sealed class TestApp : IDisposable
    {
        public MainForm Form { get; private set; }

        public static string SettingsFile => Globals.GetPath("settings.esdn");

        public TestApp(Action<DataKey> settings = null)
        {
            DataKey key = new DataKey();
            key.SetBool("showWizard", true);
            settings?.Invoke(key);
            key.Save(SettingsFile);
            IPlugin.Modified = false;
            Protection.Initialize();
            Form = new MainForm();
            Form.Show();
            Application.DoEvents();
        }

        public TreeView Tree => Ui.Field<TreeView>(Form, "treeView");

        public ListView ErrorList => Ui.Field<ListView>(Form, "listView");

        public static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "rcw-test-" + Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>
        /// File > New with the type of that factory index (0 SimpleRSS, 1 podcast, 2 iTunes,
        /// 3 Google; for 3 also the Google sub-type).
        /// </summary>
        public void NewProject(int factory, int froogleSubType = -1)
        {
            Ui.Answer<CreateNewProject>(dialog =>
            {
                Ui.Field<ListView>(dialog, "listView").Items[factory].Selected = true;
                Application.DoEvents();
                Ui.Click(dialog, "buttonOk");
            });
            if (factory == 3)
                Ui.Answer<FroogleFeedTypesChooser>(chooser =>
                {
                    chooser.comboBoxFroogleTypes.SelectedIndex = froogleSubType;
                    chooser.DialogResult = DialogResult.OK;
                });
            Ui.Click(Form, "createNewProjectToolStripMenuItem");
        }

        public void Dispose()
        {
            IPlugin.Modified = false;
            Form.Close();
            Form.Dispose();
            Application.DoEvents();
        }
    }
}
