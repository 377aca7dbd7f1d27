using System;
using System.Windows.Forms;

#pragma warning disable 436
internal partial class Module1 {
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

    internal static void SavePluginData(Control control, RSS2009NG.DataKey dataKey) {
        string strTag = null;

        // The Tag string, when set, overrides the control name as the settings key.
        strTag = control.Tag as string;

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
            // Only exactly two decimal places is stored as a double; any other precision is
            // truncated to an int, e.g. 3.7 with one place saves 3.
            if (NUD.DecimalPlaces == 2) {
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
}
