/*
 * A settings page plugin edits an RSS item enclosure: a file URL, a MIME type and a length in
 * bytes. The checkbox turns the editing panel on or off. Setting RootKey picks the
 * "FeedItemEnclosureComps" subkey and loads the control values from it through Module1.
 * ValidateAndSave writes them back to that same key, so RootKey must be set first. The button
 * reads a local file's size and looks up its MIME type in the registry.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    public class ItemEnclosureComps : UserControl, IPlugin
    {
        /// <summary>
        /// Each constructor overwrites this field, so This returns the most recently constructed
        /// instance.
        /// </summary>
        protected static ItemEnclosureComps m_This;

        public DataKey m_RootKey;

        private BELVOVEX.Controls.FadeButton buttonGetSizeAndMime;

        /// <summary>
        /// Read only when RootKey has to create the subkey, so it seeds the checkbox default for a
        /// new feed.
        /// </summary>
        public bool m_IsChecked;

        private TableLayoutPanel tableLayoutPanel1;

        private TableLayoutPanel tableLayoutPanel3;

        private TableLayoutPanel tableLayoutPanel2;

        private Panel panel;

        private CheckBox checkBoxEnclosure;

        private TextBox textBoxFileURL;

        private ComboBox comboBoxFileType;

        private Label labelFileType;

        private Label labelFileSize;

        private Label labelFileURL;

        private NumericUpDown numericUpDownFileSize;

        private OpenFileDialog openFileDialog;

        private IContainer components;

        public ItemEnclosureComps()
        {
            try
            {
                InitializeComponent();
                m_This = this;
                // Index 0 is the empty entry, so the type starts blank.
                comboBoxFileType.SelectedIndex = 0;
                panel.Enabled = false;
            }
            catch
            {
                // Releases what InitializeComponent built before the exception continues.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// For "Song.MP3" the key looked up is HKEY_CLASSES_ROOT\.mp3 and its "Content Type" value
        /// is returned. With no such key or value, the result is "application/unknown".
        /// </summary>
        protected string GetMimeType(string fileName)
        {
            string mimeType = "application/unknown";
            string extension = Path.GetExtension(fileName).ToLower();
            RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(extension);
            if (registryKey != null && registryKey.GetValue("Content Type") != null)
            {
                mimeType = registryKey.GetValue("Content Type").ToString();
            }
            registryKey?.Close();
            return mimeType;
        }

        public virtual bool ValidateAndSave()
        {
            Module1.SavePluginData(this, m_RootKey);
            return true;
        }

        public virtual DataKey RootKey
        {
            set
            {
                // An existing subkey is reused with its stored values.
                m_RootKey = value.GetSubKey("FeedItemEnclosureComps");
                if (m_RootKey == null)
                {
                    m_RootKey = value.CreateSubKey("FeedItemEnclosureComps");
                    if (m_IsChecked)
                    {
                        m_RootKey.SetBool("checkBoxEnclosure", true);
                    }
                }
                // Runs for both existing and new keys, so a new key's seeded checkbox value is
                // loaded too.
                Module1.LoadPluginData(this, m_RootKey);
            }
        }

        public static ItemEnclosureComps This => m_This;

        public CheckBox EnclousureCheckBox => checkBoxEnclosure;

        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        private void InitializeComponent()
        {
            panel = new Panel();
            tableLayoutPanel3 = new TableLayoutPanel();
            labelFileURL = new Label();
            textBoxFileURL = new TextBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            labelFileType = new Label();
            comboBoxFileType = new ComboBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            this.buttonGetSizeAndMime = new BELVOVEX.Controls.FadeButton();
            labelFileSize = new Label();
            numericUpDownFileSize = new NumericUpDown();
            checkBoxEnclosure = new CheckBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            panel.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            this.numericUpDownFileSize.BeginInit();
            SuspendLayout();
            panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel.Controls.Add(tableLayoutPanel3);
            panel.Controls.Add(tableLayoutPanel2);
            panel.Controls.Add(tableLayoutPanel1);

            this.panel.Location = new System.Drawing.Point(4, 38);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(727, 422);
            this.panel.TabIndex = 0;

            tableLayoutPanel3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel3.Controls.Add(labelFileURL, 0, 0);
            tableLayoutPanel3.Controls.Add(textBoxFileURL, 0, 1);
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 13f));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));

            tableLayoutPanel3.Location = new System.Drawing.Point(7, 9);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.Size = new System.Drawing.Size(713, 40);
            tableLayoutPanel3.TabIndex = 0;

            labelFileURL.AutoSize = true;
            labelFileURL.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            labelFileURL.Location = new System.Drawing.Point(3, 0);
            labelFileURL.Name = "labelFileURL";
            labelFileURL.Size = new System.Drawing.Size(48, 13);
            labelFileURL.TabIndex = 3;
            labelFileURL.Text = "File URL";

            textBoxFileURL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxFileURL.Location = new System.Drawing.Point(3, 16);
            textBoxFileURL.Name = "textBoxFileURL";
            textBoxFileURL.Size = new System.Drawing.Size(707, 20);
            textBoxFileURL.TabIndex = 0;
            textBoxFileURL.Tag = "url";
            textBoxFileURL.Text = "http://www.";
            tableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel2.Controls.Add(labelFileType, 0, 0);
            tableLayoutPanel2.Controls.Add(comboBoxFileType, 0, 1);
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 13f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));

            tableLayoutPanel2.Location = new System.Drawing.Point(7, 93);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.Size = new System.Drawing.Size(713, 40);
            tableLayoutPanel2.TabIndex = 2;

            labelFileType.AutoSize = true;
            labelFileType.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            labelFileType.Location = new System.Drawing.Point(3, 0);
            labelFileType.Name = "labelFileType";
            labelFileType.Size = new System.Drawing.Size(46, 13);
            labelFileType.TabIndex = 3;
            labelFileType.Text = "File type";
            comboBoxFileType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBoxFileType.FormattingEnabled = true;
            comboBoxFileType.Items.AddRange(new object[14] { "", "audio/mpeg", "audio/mp4", "audio/x-wav", "audio/mp4a-latm", "audio/x-m4a", "video/mpeg", "video/wmv", "video/quicktime", "video/x-m4v", "application/zip", "application/pdf", "image/gif", "image/jpeg" });
            comboBoxFileType.Location = new System.Drawing.Point(3, 16);
            comboBoxFileType.Name = "comboBoxFileType";
            comboBoxFileType.Size = new System.Drawing.Size(707, 21);
            comboBoxFileType.TabIndex = 0;
            comboBoxFileType.Tag = "type";
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280f));
            tableLayoutPanel1.Controls.Add(this.buttonGetSizeAndMime, 1, 1);
            tableLayoutPanel1.Controls.Add(labelFileSize, 0, 0);
            tableLayoutPanel1.Controls.Add(numericUpDownFileSize, 0, 1);
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 13f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));

            tableLayoutPanel1.Location = new System.Drawing.Point(7, 50);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.Size = new System.Drawing.Size(713, 42);
            tableLayoutPanel1.TabIndex = 1;

            this.buttonGetSizeAndMime.BackColor = System.Drawing.Color.Transparent;
            this.buttonGetSizeAndMime.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
            this.buttonGetSizeAndMime.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
            this.buttonGetSizeAndMime.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
            this.buttonGetSizeAndMime.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.buttonGetSizeAndMime.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
            this.buttonGetSizeAndMime.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
            this.buttonGetSizeAndMime.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.buttonGetSizeAndMime.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
            this.buttonGetSizeAndMime.FadingSpeed = 15;
            this.buttonGetSizeAndMime.FlatAppearance.BorderSize = 0;
            this.buttonGetSizeAndMime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGetSizeAndMime.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
            this.buttonGetSizeAndMime.IsPressed = false;
            this.buttonGetSizeAndMime.KeepPress = false;
            this.buttonGetSizeAndMime.Location = new System.Drawing.Point(430, 16);
            this.buttonGetSizeAndMime.Name = "buttonGetSizeAndMime";
            this.buttonGetSizeAndMime.Radius = 10;
            this.buttonGetSizeAndMime.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
            this.buttonGetSizeAndMime.Size = new System.Drawing.Size(280, 23);
            this.buttonGetSizeAndMime.TabIndex = 1;
            this.buttonGetSizeAndMime.Text = "Get file size and MIME type";
            this.buttonGetSizeAndMime.UseVisualStyleBackColor = true;
            this.buttonGetSizeAndMime.Click += new System.EventHandler(this.OnClickGetFileSizeAndMIMEType);
            labelFileSize.AutoSize = true;
            labelFileSize.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            labelFileSize.Location = new System.Drawing.Point(3, 0);
            labelFileSize.Name = "labelFileSize";
            labelFileSize.Size = new System.Drawing.Size(44, 13);
            labelFileSize.TabIndex = 3;
            labelFileSize.Text = "File size";
            numericUpDownFileSize.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            numericUpDownFileSize.Location = new System.Drawing.Point(3, 16);
            numericUpDownFileSize.Maximum = new decimal(new int[4] { 2147483647, 0, 0, 0 });
            numericUpDownFileSize.Name = "numericUpDownFileSize";
            numericUpDownFileSize.Size = new System.Drawing.Size(421, 20);
            numericUpDownFileSize.TabIndex = 0;
            numericUpDownFileSize.Tag = "length";
            checkBoxEnclosure.AutoSize = true;
            checkBoxEnclosure.Location = new System.Drawing.Point(11, 15);
            checkBoxEnclosure.Name = "checkBoxEnclosure";
            checkBoxEnclosure.Size = new System.Drawing.Size(214, 17);
            checkBoxEnclosure.TabIndex = 0;
            checkBoxEnclosure.Text = "Enable enclosure extension for this feed";
            checkBoxEnclosure.UseVisualStyleBackColor = true;
            checkBoxEnclosure.CheckedChanged += new EventHandler(OnCheckedChanged);
            this.openFileDialog.Title = "Get file length ...";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            Controls.Add(checkBoxEnclosure);
            Controls.Add(panel);
            Name = "ItemEnclosureComps";
            Size = new Size(734, 463);
            panel.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            this.numericUpDownFileSize.EndInit();
            ResumeLayout(false);

            PerformLayout();
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            panel.Enabled = checkBoxEnclosure.Checked;
        }

        private void OnClickGetFileSizeAndMIMEType(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
                // Selecting the blank entry first clears any earlier selection before the
                // looked-up type is written as free text.
                comboBoxFileType.SelectedIndex = 0;
                comboBoxFileType.Text = GetMimeType(openFileDialog.FileName);
                // Taken only when the registry value is literally "(none)", because GetMimeType
                // falls back to "application/unknown".
                if (comboBoxFileType.Text == "(none)")
                {
                    numericUpDownFileSize.Value = 0;
                }
                else
                {
                    // Length is in bytes. The project stores it as an int, the field's Maximum, so
                    // a larger file gets that Maximum, as LoadPluginData does.
                    numericUpDownFileSize.Value = Math.Min(fileInfo.Length, numericUpDownFileSize.Maximum);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    // In finally so the base control is disposed even if disposing components
                    // throws.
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
