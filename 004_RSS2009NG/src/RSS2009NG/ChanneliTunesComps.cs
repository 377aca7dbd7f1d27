// SKELETON: members that the callers need; the issue that owns this class fills it.
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    public class ChanneliTunesComps : UserControl, IPlugin
    {
        public static TreeView TreeViewiTunes = new TreeView();
        public DataKey RootKey { set { } }
        public bool ValidateAndSave() { return true; }
    }
}
