using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    #region ItemiTunesComps
    /// <summary>
    /// The item page of the iTunes type. The type reads nothing of an item's own, so the page has
    /// no fields; it keeps the item's "FeedItemiTunesComps" key.
    /// </summary>
    public class ItemiTunesComps : UserControl, IPlugin
    {
        protected DataKey m_RootKey;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Initialize the User intrface 
        /// </summary>
        public ItemiTunesComps()
        {
            try
            {
                InitializeComponent();
                LangDic.ApplyLanguage(this, null);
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
                m_RootKey = value.GetSubKey("FeedItemiTunesComps");
                if (m_RootKey == null)
                    m_RootKey = value.CreateSubKey("FeedItemiTunesComps");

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
            // ItemiTunesComps
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Name = "ItemiTunesComps";
            this.Size = new Size(688, 289);
            this.ResumeLayout(false);
        }
    }
    #endregion
}
