// SKELETON: members that the callers need; the issue that owns this class fills it.
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    public class ImportForm : Form
    {
        public int TypeIndex { get { return 0; } }
        public bool Open(string fileName) { return false; }
        public DataKey Channel(RSSType rssType) { return null; }
        public System.Collections.Generic.List<DataKey> Items(RSSType rssType) { return null; }
    }
}
