using System;
using System.Windows.Forms;
using BELVOVEX.NET;

#pragma warning disable 436
internal partial class Module1 {
    // Find Next in the Search tab: SearchIndex is the item index where the next search starts,
    // SearchFound whether the current pass has found anything.
    internal static int SearchIndex = 0;
    internal static bool SearchFound = false;

    [STAThread]
    internal static int Main(string[] args) {
        int ret;

        if (RSS2009NG.MainForm.CheckForUpdate())
            ret = 0;
        else {
            // Only a two-argument command line is taken as a shell open, and the second argument
            // is the file.
            if (args.Length == 2)
                RSS2009NG.MainForm.ShellOpenFileName = args[1];

            RSS2009NG.Protection.Initialize();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RSS2009NG.MainForm());

            // Runs only after the main window closes, since Run blocks until then.
            RSS2009NG.Protection.Final();

            ret = 0;
        }
        
        return ret;
    }

    internal static void SavePluginData(Control control, DataKey dataKey) {
        // The Tag string, when set, overrides the control name as the settings key.
        string strTag = control.Tag as string;

        if (strTag == null)
            strTag = control.Name;

        MaskedTextBox MTB = control as MaskedTextBox;

        if (MTB != null)
            dataKey.SetString(strTag, MTB.Text);

        TextBox TB = control as TextBox;

        if (TB != null)
            dataKey.SetString(strTag, TB.Text);

        TreeView TV = control as TreeView;

        if (TV != null) {
            for (int i = 0; i < TV.Nodes.Count; ++i) {
                string strElement = TV.Nodes[i].Tag as string;

                // Only two levels are saved: child nodes are written but grandchildren are never
                // visited.
                if (TV.Nodes[i].Nodes.Count == 0) {	//一番最初について
                    dataKey.SetBool(strElement, TV.Nodes[i].Checked);
                }
                else {	//階層構造に対応する
                    dataKey.SetBool(strElement, TV.Nodes[i].Checked);

                    for (int j = 0; j < TV.Nodes[i].Nodes.Count; ++j) {
                        dataKey.SetBool(TV.Nodes[i].Nodes[j].Tag as string, TV.Nodes[i].Nodes[j].Checked);
                    }
                }
            }
        }

        CheckBox CB = control as CheckBox;

        if (CB != null)
            dataKey.SetBool(strTag, CB.Checked);

        NumericUpDown NUD = control as NumericUpDown;

        if (NUD != null) {
            // A field with decimal places is stored as a double; a whole-number field as an int.
            if (NUD.DecimalPlaces != 0) {
                //小数点のパース方法によって数値が変わってしまう
                dataKey.SetDouble(strTag, Decimal.ToDouble(NUD.Value));
            }
            else dataKey.SetInt(strTag, Decimal.ToInt32(NUD.Value));
        }

        ComboBox CBX = control as ComboBox;

        if (CBX != null) {
            // A DropDownList stores the selected index, -1 when nothing is chosen; editable styles
            // store the typed text instead.
            if (CBX.DropDownStyle == ComboBoxStyle.DropDownList)
                dataKey.SetInt(strTag, CBX.SelectedIndex);
            else dataKey.SetString(strTag, CBX.Text);
        }

        DateTimePicker DTP = control as DateTimePicker;

        if (DTP != null)
            dataKey.SetDateTime(strTag, DTP.Value);
        else {
            // Recursion reaches every child except those of a DateTimePicker, so controls nested
            // in panels or group boxes are saved too; a matched control's own children are also
            // visited.
            for (int i = 0; i < control.Controls.Count; i++)            // 再帰的に下位のコントロールのプロパティを確認する
                SavePluginData(control.Controls[i], dataKey);
        }
    }

    /// <summary>
    /// The mirror of SavePluginData: each control takes back the value stored under its Tag, else
    /// its Name, and a value that is missing gives the control's empty state, so a page loaded with
    /// a new key shows nothing of the key before it. Controls with neither a Tag nor a Name (the
    /// inner parts of composite controls) are left alone.
    /// </summary>
    internal static void LoadPluginData(Control control, DataKey dataKey) {
        string strTag = control.Tag as string;

        if (strTag == null)
            strTag = control.Name;

        if (!String.IsNullOrEmpty(strTag)) {
            MaskedTextBox MTB = control as MaskedTextBox;

            if (MTB != null)
                MTB.Text = dataKey.GetString(strTag, "");

            TextBox TB = control as TextBox;

            if (TB != null)
                TB.Text = dataKey.GetString(strTag, "");

            CheckBox CB = control as CheckBox;

            if (CB != null)
                CB.Checked = dataKey.GetBool(strTag, false);

            NumericUpDown NUD = control as NumericUpDown;

            if (NUD != null) {
                decimal value = (NUD.DecimalPlaces != 0) ? (decimal)dataKey.GetDouble(strTag, 0) : dataKey.GetInt(strTag, 0);
                NUD.Value = Math.Max(NUD.Minimum, Math.Min(NUD.Maximum, value));
            }

            ComboBox CBX = control as ComboBox;

            if (CBX != null) {
                if (CBX.DropDownStyle == ComboBoxStyle.DropDownList)
                    CBX.SelectedIndex = Math.Min(dataKey.GetInt(strTag, CBX.Items.Count > 0 ? 0 : -1), CBX.Items.Count - 1);
                else CBX.Text = dataKey.GetString(strTag, "");
            }

            DateTimePicker DTP = control as DateTimePicker;

            if (DTP != null) {
                object value = dataKey.GetValue(strTag);
                DateTime date = (value is DateTime) ? (DateTime)value : DateTime.Now;
                DTP.Value = (date < DTP.MinDate) ? DTP.MinDate : (date > DTP.MaxDate) ? DTP.MaxDate : date;
                return;
            }
        }

        TreeView TV = control as TreeView;

        if (TV != null) {
            // The same two levels that SavePluginData writes.
            for (int i = 0; i < TV.Nodes.Count; ++i) {
                TV.Nodes[i].Checked = dataKey.GetBool(TV.Nodes[i].Tag as string, false);

                for (int j = 0; j < TV.Nodes[i].Nodes.Count; ++j)
                    TV.Nodes[i].Nodes[j].Checked = dataKey.GetBool(TV.Nodes[i].Nodes[j].Tag as string, false);
            }
        }

        for (int i = 0; i < control.Controls.Count; i++)
            LoadPluginData(control.Controls[i], dataKey);
    }
}
