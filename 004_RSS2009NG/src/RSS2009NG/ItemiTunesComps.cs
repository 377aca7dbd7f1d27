using BELVOVEX.NET;

namespace RSS2009NG
{
    #region ItemiTunesComps
    /// <summary>
    /// The item page of the iTunes type. The type reads nothing of an item's own, so the page is
    /// the empty custom page under its own name, keeping the item's "FeedItemiTunesComps" key.
    /// </summary>
    public class ItemiTunesComps : ItemCustomComps
    {
        public ItemiTunesComps()
        {
            Name = "ItemiTunesComps";
            LangDic.ApplyLanguage(this, null);
        }

        /// <summary>
        /// Set the data key for storage of extended properties
        /// </summary>
        public override DataKey RootKey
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
    }
    #endregion
}
