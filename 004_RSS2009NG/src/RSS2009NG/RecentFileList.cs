using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RSS2009NG
{
    /// <summary>
    /// File > Recent documents: the files last opened or saved, newest first, each once, kept in
    /// the current user's registry under RegPath.
    /// </summary>
    public class RecentFileList
    {
        #region Methods

        /// <summary>
        /// Reads the values "File0", "File1", ... up to the first one missing.
        /// </summary>
        public void LoadList()
        {
            m_Files.Clear();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(m_RegPath))
            {
                if (key == null)
                {
                    return;
                }
                for (int i = 0; i < MaxFiles && key.GetValue("File" + i) != null; i++)
                {
                    m_Files.Add(key.GetValue("File" + i).ToString());
                }
            }
        }

        /// <summary>
        /// The key is written anew, so no entry of a longer old list is left behind.
        /// </summary>
        public void SaveList()
        {
            Registry.CurrentUser.DeleteSubKey(m_RegPath, false);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_RegPath))
            {
                for (int i = 0; i < m_Files.Count; i++)
                {
                    key.SetValue("File" + i, m_Files[i]);
                }
            }
        }

        /// <summary>
        /// The file goes to the top; an earlier entry of it is taken out, and the oldest entry
        /// beyond MaxFiles drops off.
        /// </summary>
        public void AddFile(string fileName)
        {
            m_Files.Remove(fileName);
            m_Files.Insert(0, fileName);
            if (m_Files.Count > MaxFiles)
            {
                m_Files.RemoveAt(MaxFiles);
            }
        }

        public void RemoveFile(string fileName)
        {
            m_Files.Remove(fileName);
        }

        /// <summary>
        /// The submenu gets one item per file, its Tag the file, its Click the handler.
        /// </summary>
        public void UpdateMenu(ToolStripMenuItem menu, EventHandler onClick)
        {
            menu.DropDownItems.Clear();
            foreach (string fileName in m_Files)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(fileName, null, onClick);
                item.Tag = fileName;
                menu.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// An empty list leaves nothing to open, so the submenu is disabled.
        /// </summary>
        public void InitMenu(ToolStripMenuItem menu)
        {
            menu.Enabled = (m_Files.Count > 0);
        }

        #endregion

        #region Properties

        public string RegPath
        {
            get { return m_RegPath; }
            set { m_RegPath = value; }
        }

        #endregion

        //##########    Fields, constants
        public const int MaxFiles = 10;
        protected string m_RegPath;
        protected List<string> m_Files = new List<string>();
    }
}
