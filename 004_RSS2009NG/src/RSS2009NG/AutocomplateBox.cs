// SKELETON: members that the callers need; the issue that owns this class fills it.
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    public class AutocomplateBox : Form
    {
        public AutocomplateBox(string url) { }
        public string Title { get { return ""; } }
        public string Description { get { return ""; } }
        public string ExceptionStr { get { return ""; } }
    }
}
