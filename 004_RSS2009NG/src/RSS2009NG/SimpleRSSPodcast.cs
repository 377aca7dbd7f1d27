/*
 * Plain RSS podcast type with no channel or item pages of its own; Init turns on the shared
 * enclosure box of ItemEnclosureComps.This and disables it so it cannot be unchecked.
 */
using BELVOVEX.NET;

namespace RSS2009NG
{
    class SimpleRSSPodcast:RSSType
    {
        //##########    Методы
        public SimpleRSSPodcast(string id, int imageIndex)
            : base(id, imageIndex)
        {
            m_Text = LangDic.GetText("str_SimpleRSSPodcast");
            m_Info = "iTunes Feed";
            this.m_ChannelControl = null;
            this.m_ItemControl = null;
        }

        public override void Init(DataKey dataKey)
        {
            ItemEnclosureComps.This.m_IsChecked = true;
            ItemEnclosureComps.This.EnclousureCheckBox.Enabled = false;
        }
    }
}
