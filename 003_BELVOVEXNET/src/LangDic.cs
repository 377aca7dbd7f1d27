/*
 * Loads localized UI strings from a binary language file and applies them to Windows Forms
 * controls, menus and tree nodes. Setting FileName reads the file header and a table of languages,
 * each with a byte offset. Selecting a language by index, name or extension seeks to that offset
 * and loads every item's key/value strings into one shared dictionary. The Apply methods walk
 * control trees recursively and look up each element by its Name: the "text" key supplies captions
 * and the "tooltip" key supplies tips. All state is static, so FileName must be set and a language
 * selected before lookups return anything but empty strings.
 */
namespace BELVOVEX.NET
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.IO;
    using System.Windows.Forms;

    public class LangDic
    {
        /// <summary>
        /// Number of items in every language block, read once from the file header. LanguageIndex
        /// reads exactly this many items at whichever offset it seeks to, so each block must hold
        /// the same count.
        /// </summary>
        protected static uint m_ItemCount;

        public static string FileName
        {
            get
            {
                return m_FileName;
            }
            set
            {
                // Headers are cleared before the file opens, so if opening or reading fails the
                // list stays empty or partial. m_FileName keeps the previous name because it is
                // assigned only at the end.
                m_LangHeaders.Clear();
                using FileStream fs = new FileStream(value, FileMode.Open, FileAccess.Read);
                BinaryReader rd = new BinaryReader(fs);
                // Header layout: two uint values that are read and ignored, the language count,
                // the item count, and one ignored string, followed by the language headers.
                rd.ReadUInt32();
                rd.ReadUInt32();
                uint nLngCount = rd.ReadUInt32();
                m_ItemCount = rd.ReadUInt32();
                rd.ReadString();
                // Without this guard the do-while would run once, and decrementing an unsigned 0
                // would wrap to uint.MaxValue. For nLngCount = 2 the loop reads two headers back
                // to back.
                if (nLngCount > 0)
                {
                    uint i = nLngCount;
                    do
                    {
                        m_LangHeaders.Add(new LangHeader(rd));
                        i--;
                    }
                    while (i > 0);
                }
                rd.Close();
                fs.Close();
                m_FileName = value;
            }
        }

        /// <summary>
        /// The getter throws while m_LanguageIndex is still -1. The setter selects the first header
        /// whose extension matches exactly; a value with no match leaves the current language and
        /// loaded strings unchanged.
        /// </summary>
        public static string LanguageExt
        {
            get
            {
                return m_LangHeaders[m_LanguageIndex].m_LanguageExt;
            }
            set
            {
                int n = 0;
                while (n < m_LangHeaders.Count)
                {
                    if (m_LangHeaders[n].m_LanguageExt.Equals(value))
                    {
                        LanguageIndex = n;
                        break;
                    }
                    n++;
                }
            }
        }

        /// <summary>
        /// Matches the display name the same way LanguageExt matches the extension.
        /// </summary>
        public static string Language
        {
            get
            {
                return m_LangHeaders[m_LanguageIndex].m_Language;
            }
            set
            {
                int n = 0;
                while (n < m_LangHeaders.Count)
                {
                    if (m_LangHeaders[n].m_Language.Equals(value))
                    {
                        LanguageIndex = n;
                        break;
                    }
                    n++;
                }
            }
        }

        public static int LanguageIndex
        {
            get
            {
                return m_LanguageIndex;
            }
            // Reopens the file on every switch, so FileName must be set first. An index out of
            // range throws before m_LanguageIndex changes.
            set
            {
                string strItemName;
                // m_Position is an absolute byte offset from the start of the file, used directly
                // by Seek below.
                uint position = m_LangHeaders[value].m_Position;
                m_LanguageIndex = value;
                using FileStream fs = new FileStream(m_FileName, FileMode.Open, FileAccess.Read);
                BinaryReader rd = new BinaryReader(fs);
                fs.Seek(position, SeekOrigin.Begin);
                // The dictionary is cleared only after the file has opened. If the file is
                // missing, the old strings stay loaded but m_LanguageIndex already points at the
                // new language.
                m_MainDic.Clear();
                uint i = 0;
                if (m_ItemCount > 0)
                {
                    do
                    {
                        uint j;
                        string strKey, strValue;
                        StringDictionary itemDic;
                        // Each item is a name, a uint pair count, then that many key and value
                        // strings; an item with count 2 reads four strings after the count.
                        strItemName = rd.ReadString();
                        itemDic = new StringDictionary();
                        j = rd.ReadUInt32();
                        if (j > 0)
                        {
                            do
                            {
                                strKey = rd.ReadString();
                                strValue = rd.ReadString();
                                // StringDictionary stores keys in lowercase, so "Tooltip" and
                                // "tooltip" in the file are the same key, and a repeated key keeps
                                // the last value.
                                itemDic[strKey] = strValue;
                                j--;
                            }
                            while (j > 0);
                        }
                        // Add throws on a repeated item name within a block, leaving m_MainDic
                        // holding only the items read before it.
                        m_MainDic.Add(strItemName, itemDic);
                        i++;
                    }
                    while (i < m_ItemCount);
                }
                rd.Close();
                fs.Close();
            }
        }

        /// <summary>
        /// Returns the stored list itself; setting FileName clears and refills this same instance.
        /// </summary>
        public static List<LangHeader> LanguageHeaders
        {
            get
            {
                return m_LangHeaders;
            }
        }

        /// <summary>
        /// The form caption comes from the item named after the form; the walk through its child
        /// controls is left to ApplyLanguage.
        /// </summary>
        public static void ApplyLanguageForm(Form form, ToolTip toolTip)
        {
            form.Text = GetText(form.Name);
            ApplyLanguage(form, toolTip);
        }

        /// <summary>
        /// Unnamed nodes keep their text, but their children are still visited. A named node with
        /// no item gets empty text and an empty tooltip.
        /// </summary>
        public static void ApplyLanguage(TreeNode tn)
        {
            if (tn != null)
            {
                if (tn.Name != null && tn.Name.Length > 0)
                {
                    tn.Text = GetText(tn.Name);
                    tn.ToolTipText = GetString(tn.Name, "tooltip");
                }
                int n = 0;
                if (tn.Nodes.Count > 0)
                {
                    do
                    {
                        ApplyLanguage(tn.Nodes[n]);
                        n++;
                    }
                    while (n < tn.Nodes.Count);
                }
            }
        }

        /// <summary>
        /// Items that are not ToolStripMenuItem, such as separators, become null through the as
        /// cast and are skipped by the null check in the overload below.
        /// </summary>
        public static void ApplyLanguage(MenuStrip menuStrip)
        {
            int n = 0;
            if (menuStrip.Items.Count > 0)
            {
                do
                {
                    ApplyLanguage(menuStrip.Items[n] as ToolStripMenuItem);
                    n++;
                }
                while (n < menuStrip.Items.Count);
            }
        }

        public static void ApplyLanguage(ToolStripMenuItem menuItem)
        {
            if (menuItem != null)
            {
                if (menuItem.Name != null && menuItem.Name.Length > 0)
                {
                    menuItem.Text = GetText(menuItem.Name);
                }
                int n = 0;
                if (menuItem.DropDownItems.Count > 0)
                {
                    do
                    {
                        ApplyLanguage(menuItem.DropDownItems[n] as ToolStripMenuItem);
                        n++;
                    }
                    while (n < menuItem.DropDownItems.Count);
                }
            }
        }

        /// <summary>
        /// Input controls (TextBox, MaskedTextBox, ComboBox, NumericUpDown, DateTimePicker) get
        /// only a tooltip, so their entered values are left alone. RadioButton gets text but no
        /// tooltip. A named control of a captioned type with no item in the dictionary gets its
        /// Text set to the empty string.
        /// </summary>
        public static void ApplyLanguage(Control control, ToolTip toolTip)
        {
            if (control.Name.Length > 0)
            {
                if (control is Label)
                {
                    ApplyTooltip(control, toolTip);
                    control.Text = GetText(control.Name);
                }
                else if (control is UserControl)
                {
                    ApplyTooltip(control, toolTip);
                    control.Text = GetText(control.Name);
                }
                else if (control is Button)
                {
                    ApplyTooltip(control, toolTip);
                    control.Text = GetText(control.Name);
                }
                else if (control is TextBox)
                {
                    ApplyTooltip(control, toolTip);
                }
                else if (control is MaskedTextBox)
                {
                    ApplyTooltip(control, toolTip);
                }
                else if (control is RadioButton)
                {
                    control.Text = GetText(control.Name);
                }
                else if (control is ComboBox)
                {
                    ApplyTooltip(control, toolTip);
                }
                else if (control is NumericUpDown)
                {
                    ApplyTooltip(control, toolTip);
                }
                else if (control is DateTimePicker)
                {
                    ApplyTooltip(control, toolTip);
                }
                else if (control is GroupBox)
                {
                    ApplyTooltip(control, toolTip);
                    control.Text = GetText(control.Name);
                }
                else if (control is TabPage)
                {
                    ApplyTooltip(control, toolTip);
                    control.Text = GetText(control.Name);
                }
                else if (control is CheckBox)
                {
                    ApplyTooltip(control, toolTip);
                    control.Text = GetText(control.Name);
                }
            }
            // Children are visited whether or not the parent is named or of a listed type, so
            // panels and other containers pass the walk down.
            int n = 0;
            if (control.Controls.Count > 0)
            {
                do
                {
                    ApplyLanguage(control.Controls[n], toolTip);
                    n++;
                }
                while (n < control.Controls.Count);
            }
        }

        /// <summary>
        /// Nothing is set when the tooltip text is empty, so a tip assigned earlier stays on the
        /// control.
        /// </summary>
        public static void ApplyTooltip(Control control, ToolTip toolTip)
        {
            if (toolTip != null && control != null)
            {
                string tooltipText = GetString(control.Name, "tooltip");
                if (!String.IsNullOrEmpty(tooltipText))
                {
                    toolTip.SetToolTip(control, tooltipText);
                }
            }
        }

        /// <summary>
        /// The items are the LangHeader objects, shown through ToString as the language name. A
        /// selected item can be cast back to read Language, LanguageExt or Position.
        /// </summary>
        public static void InitComboBox(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            int n = 0;
            if (m_LangHeaders.Count > 0)
            {
                do
                {
                    comboBox.Items.Add(m_LangHeaders[n]);
                    n++;
                }
                while (n < m_LangHeaders.Count);
            }
        }

        /// <summary>
        /// Returns the empty string, never null, when the item is absent or lacks a "text" key, so
        /// callers can assign the result straight to Text.
        /// </summary>
        public static string GetText(string itemName)
        {
            if (!m_MainDic.ContainsKey(itemName))
            {
                return m_StrNull;
            }
            String sRet = m_MainDic[itemName][m_StrText];
            if (sRet != null)
            {
                return sRet;
            }
            return m_StrNull;
        }

        /// <summary>
        /// Uses the same fallback as GetText but for any key; StringDictionary matches the key
        /// case-insensitively.
        /// </summary>
        public static String GetString(string itemName, string key)
        {
            if (!m_MainDic.ContainsKey(itemName))
            {
                return m_StrNull;
            }
            String s = m_MainDic[itemName][key];
            if (s != null)
            {
                return s;
            }
            return m_StrNull;
        }

        /// <summary>
        /// Unlike GetText, returns null when the item is missing. Otherwise it returns the stored
        /// dictionary itself, which the next language switch drops by clearing m_MainDic.
        /// </summary>
        public static StringDictionary GetStrings(string itemName)
        {
            if (!m_MainDic.ContainsKey(itemName))
            {
                return null;
            }
            return m_MainDic[itemName];
        }

        protected static string m_FileName = null;

        protected static Dictionary<string, StringDictionary> m_MainDic =
              new Dictionary<string, StringDictionary>();

        protected static List<LangHeader> m_LangHeaders =
              new List<LangHeader>();

        /// <summary>
        /// Stays at -1 until a language is selected; the Language and LanguageExt getters index the
        /// header list with it and throw until then.
        /// </summary>
        protected static int m_LanguageIndex = -1;

        /// <summary>
        /// Lowercase to match how StringDictionary stores its keys.
        /// </summary>
        protected static string m_StrText = "text";

        protected static string m_StrNull = "";

        /// <summary>
        /// One entry of the language table. The constructor reads the name, extension and byte
        /// offset in that fixed order, which must match the file layout.
        /// </summary>
        public class LangHeader
        {
            public LangHeader(BinaryReader br)
            {
                m_Language = br.ReadString();
                m_LanguageExt = br.ReadString();
                m_Position = br.ReadUInt32();
            }

            public uint m_Position;
            public string m_Language;
            public string m_LanguageExt;

            /// <summary>
            /// Makes ComboBox entries filled by InitComboBox show the language name.
            /// </summary>
            public override string ToString()
            {
                return m_Language;
            }

            public uint Position
            {
                get
                {
                    return m_Position;
                }
            }

            public string Language
            {
                get
                {
                    return m_Language;
                }
            }

            public string LanguageExt
            {
                get
                {
                    return m_LanguageExt;
                }
            }
        }
    }
}
