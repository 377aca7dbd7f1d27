/*
 * Yahoo feed type that adds an item page but writes nothing extra: its channel and item build
 * hooks are all empty.
 */
using System.Xml;
using BELVOVEX.NET;

namespace RSS2009NG
{
    class YahooType:RSSType
    {
        //##########    Методы
        public YahooType(string id, int imageIndex)
            : base(id, imageIndex)
        {
            m_Text = LangDic.GetText("str_SimpleYahooo");
            m_Info = "Yahoo Feed";
            // ItemYahooComps supplies the item page; unlike the Froogle and iTunes types, no
            // prefix is registered in m_NameDic for m_NamespaceURL.
            m_ItemControl = new ItemYahooComps();
        }

        public override void PreBuildChannel(XmlDocument rssDoc, XmlElement rssChannelElement, DataKey rssChannel)
        {
        }

        public override void PostBuildChannel(XmlDocument rssDoc, XmlElement rssChannelElement, DataKey rssChannel)
        {
        }

        public override void PostBuildItem(XmlDocument rssDoc, XmlElement rssItemElement, DataKey rssItem)
        {
        }



        //##########    Переменные, Константы
        public static string m_NamespaceURL = @"http://search.yahoo.com/mrss/";
    }
}
