// SKELETON: members that the callers need; the issue that owns this class fills it.
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    public class OpenFileFromInet : Form
    {
        /// The downloaded feed, a temporary file, after ShowDialog answered OK.
        public string FileName { get { return null; } }
        public void SaveSettings() { }
    }
}
