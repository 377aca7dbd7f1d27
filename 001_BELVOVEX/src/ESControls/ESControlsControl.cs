/*
 * An otherwise empty user control whose constructor sets font-based auto scaling.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ESControls
{
    public class ESControlsControl : UserControl
    {
        private System.ComponentModel.Container components;

        public ESControlsControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal, and only when it exists.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
