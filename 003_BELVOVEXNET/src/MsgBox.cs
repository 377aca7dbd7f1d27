namespace BELVOVEX.NET
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Icons of the program's message box.
    /// </summary>
    public enum ibs
    {
        None,
        Information,
        Question,
        Warning,
        Error
    }

    /// <summary>
    /// Button sets of the program's message box.
    /// </summary>
    public enum ibutton
    {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel,
        RetryCancel
    }

    public enum MsgBoxIcon
    {
        None,
        Information,
        Question,
        Warning,
        Error
    }

    /// <summary>
    /// Modal message box. The caption is a LangDic item name; text that names no item is shown as
    /// it is.
    /// </summary>
    public class MsgBox : Form
    {
        /// <summary>
        /// Win32 MB_* button values, the same numbers as MessageBoxButtons.
        /// </summary>
        public enum BUTTONS
        {
            MB_OK = 0,
            MB_OKCANCEL = 1,
            MB_ABORTRETRYIGNORE = 2,
            MB_YESNOCANCEL = 3,
            MB_YESNO = 4,
            MB_RETRYCANCEL = 5
        }

        /// <summary>
        /// Win32 MB_ICON* values, the same numbers as MessageBoxIcon.
        /// </summary>
        public enum ICONS
        {
            MB_ICONNONE = 0,
            MB_ICONERROR = 0x10,
            MB_ICONQUESTION = 0x20,
            MB_ICONWARNING = 0x30,
            MB_ICONINFORMATION = 0x40
        }

        /// <summary>
        /// Indexed by the value of ibs or MsgBoxIcon, so this order must stay None, Information,
        /// Question, Warning, Error, which is the order both enums declare.
        /// </summary>
        protected static readonly MessageBoxIcon[] ms_Icons = { MessageBoxIcon.None, MessageBoxIcon.Information, MessageBoxIcon.Question, MessageBoxIcon.Warning, MessageBoxIcon.Error };
        /// <summary>
        /// Indexed by the value of ibutton, whose numbers differ from MessageBoxButtons
        /// (ibutton.YesNo is 2, MessageBoxButtons.YesNo is 4), so a plain cast would pick the wrong
        /// button set.
        /// </summary>
        protected static readonly MessageBoxButtons[] ms_Buttons = { MessageBoxButtons.OK, MessageBoxButtons.OKCancel, MessageBoxButtons.YesNo, MessageBoxButtons.YesNoCancel, MessageBoxButtons.RetryCancel };

        public static DialogResult Show(string text, string caption, ibs icon, ibutton buttons)
        {
            // A value outside the declared range of either enum throws IndexOutOfRangeException
            // here.
            return Show(text, caption, ms_Buttons[(int)buttons], ms_Icons[(int)icon]);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MsgBoxIcon icon)
        {
            return Show(text, caption, buttons, ms_Icons[(int)icon]);
        }

        public static DialogResult Show(string text, string caption, BUTTONS buttons, ICONS icon)
        {
            // A direct cast works only because BUTTONS and ICONS keep the MessageBoxButtons and
            // MessageBoxIcon numbers; ICONS.MB_ICONERROR is 0x10, which is MessageBoxIcon.Error.
            return Show(text, caption, (MessageBoxButtons)buttons, (MessageBoxIcon)icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // frees it.
            using (MsgBox box = new MsgBox(text, caption, buttons, icon))
                return box.ShowDialog();
        }

        protected MsgBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            string title = LangDic.GetText(caption);
            // A null or empty LangDic result falls back to the caption as given.
            Text = String.IsNullOrEmpty(title) ? caption : title;
            Name = "MsgBox";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            FlowLayoutPanel layout = new FlowLayoutPanel();
            layout.FlowDirection = FlowDirection.TopDown;
            layout.WrapContents = false;
            layout.AutoSize = true;
            Controls.Add(layout);

            // The icon is a picture beside the text.
            FlowLayoutPanel top = new FlowLayoutPanel();
            top.WrapContents = false;
            top.AutoSize = true;
            layout.Controls.Add(top);
            Icon shown = IconOf(icon);
            if (shown != null)
            {
                PictureBox picture = new PictureBox();
                picture.Name = "pictureIcon";
                picture.Image = shown.ToBitmap();
                picture.SizeMode = PictureBoxSizeMode.AutoSize;
                top.Controls.Add(picture);
            }

            Label message = new Label();
            message.Name = "labelMessage";
            message.Text = text;
            message.AutoSize = true;
            // Height 0 sets no height limit. Long text wraps at 420 pixels wide, and the form
            // grows downwards.
            message.MaximumSize = new Size(420, 0);
            top.Controls.Add(message);

            FlowLayoutPanel row = new FlowLayoutPanel();
            row.AutoSize = true;
            layout.Controls.Add(row);
            foreach (DialogResult result in ResultsOf(buttons))
            {
                Button button = new Button();
                button.Text = result.ToString();
                button.Name = "button" + result;
                button.DialogResult = result;
                row.Controls.Add(button);
                // The first button of the set answers Enter.
                if (AcceptButton == null)
                    AcceptButton = button;
                // Escape clicks the last Cancel or No button, so Cancel wins in YesNoCancel. An
                // OK-only box answers Escape with OK, and AbortRetryIgnore gets no Escape button.
                if (result == DialogResult.Cancel || result == DialogResult.No || buttons == MessageBoxButtons.OK)
                    CancelButton = button;
            }
        }

        protected static Icon IconOf(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                // None and any unknown value give no picture.
                default: return null;
            }
        }

        protected static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                // OK and any unknown value give a single OK button.
                default: return new[] { DialogResult.OK };
            }
        }
    }
}
