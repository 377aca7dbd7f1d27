using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    #region ItemCustomComps
    /// <summary>
    /// A User control for the custom components of a feed item.
    /// </summary>
    public class ItemCustomComps : UserControl, IPlugin
    {
        protected DataKey m_RootKey;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Initialize the User intrface 
        /// </summary>
        public ItemCustomComps()
        {
            // A control whose setup throws is disposed before the exception is passed on.
            try
            {
                InitializeComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }//--------------------------------------------------------------------------

        /// <summary>
        /// Check data validity and save
        /// </summary>
        /// <returns></returns>
        public virtual bool ValidateAndSave()
        {
            // The panel holds no fields of its own to check, so it saves and reports success
            // unconditionally.
            Module1.SavePluginData(this, m_RootKey);
            return true;
        }//--------------------------------------------------------------------------

        /// <summary>
        /// Set the data key for storage of extended properties
        /// </summary>
        public virtual DataKey RootKey
        {
            set
            {
                // Its subkey name differs from the vehicle panel's, so both can sit under one
                // parent key without overwriting each other.
                m_RootKey = value.GetSubKey("FeedItemCustomComps");
                if (m_RootKey == null)
                    m_RootKey = value.CreateSubKey("FeedItemCustomComps");

                // load control values
                Module1.LoadPluginData(this, m_RootKey);
            }
        } // RootKey

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block makes the base cleanup run even if the components throw.
                try
                {
                    if (components != null)
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ItemCustomComps
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Name = "ItemCustomComps";
            this.Size = new Size(688, 289);
            this.ResumeLayout(false);
        }
    }
    #endregion
}
