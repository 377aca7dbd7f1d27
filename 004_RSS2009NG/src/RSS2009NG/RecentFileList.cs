// SKELETON: members that the callers need; the issue that owns this class fills it.
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    public class RecentFileList
    {
        public string RegPath { get; set; }
        public void LoadList() { }
        public void SaveList() { }
        public void AddFile(string fileName) { }
        public void RemoveFile(string fileName) { }
        public void UpdateMenu(ToolStripMenuItem menu, EventHandler onClick) { }
        public void InitMenu(ToolStripMenuItem menu) { }
    }
}
