// SKELETON: members that the callers need; the issue that owns this class fills it.
using System;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    public class AddAllImagesLinks : Form
    {
        public string ImageLink { get; set; }
    }
}
