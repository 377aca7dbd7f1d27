using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// Reads an RSS 2.0 file for MainForm.ImportFeed: picks the feed type and builds the channel
    /// and item keys in the shape that File > New and add-item make. It shows no window.
    /// </summary>
    public class ImportForm
    {
        #region Methods

        /// <summary>
        /// False when the file cannot be read or is no RSS document with a channel.
        /// </summary>
        public bool Open(string fileName)
        {
            XmlDocument rssDoc = new XmlDocument();
            m_ChannelElement = null;
            try
            {
                rssDoc.Load(fileName);
            }
            catch (XmlException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
            if (rssDoc.DocumentElement.Name != "rss")
            {
                return false;
            }
            m_ChannelElement = RSSType.FindChild(rssDoc.DocumentElement, "channel", null);
            return (m_ChannelElement != null);
        }

        /// <summary>
        /// The channel key: "CA", "NS" from the type's namespaces, the required values, then the
        /// type's own values through its hook.
        /// </summary>
        public DataKey Channel(RSSType rssType)
        {
            DataKey channelKey = new DataKey();
            DataKey nsKey;
            DataKey reqKey;
            channelKey.CreateSubKey("CA");
            nsKey = channelKey.CreateSubKey("NS");
            foreach (KeyValuePair<string, string> ns in rssType.m_NameDic)
            {
                nsKey.SetString(ns.Key, ns.Value);
            }
            reqKey = channelKey.CreateSubKey("FeedChannelReqComps");
            rssType.SetString(reqKey, "title", m_ChannelElement, null);
            rssType.SetString(reqKey, "link", m_ChannelElement, null);
            rssType.SetString(reqKey, "description", m_ChannelElement, null);
            rssType.PostLoadChannel(m_ChannelElement, channelKey);
            return channelKey;
        }

        /// <summary>
        /// One key per item, in the feed's order; an item's enclosure fills its enclosure page.
        /// </summary>
        public List<DataKey> Items(RSSType rssType)
        {
            List<DataKey> itemKeys = new List<DataKey>();
            foreach (XmlElement itemElement in RSSType.FindChildren(m_ChannelElement, "item", null))
            {
                DataKey itemKey = new DataKey();
                DataKey reqKey;
                XmlElement enclosure = RSSType.FindChild(itemElement, "enclosure", null);
                itemKey.CreateSubKey("CA");
                reqKey = itemKey.CreateSubKey("FeedItemReqComps");
                rssType.SetString(reqKey, "title", itemElement, null);
                rssType.SetString(reqKey, "link", itemElement, null);
                rssType.SetString(reqKey, "description", itemElement, null);
                if (enclosure != null)
                {
                    DataKey enclosureKey = itemKey.CreateSubKey("FeedItemEnclosureComps");
                    int length;
                    enclosureKey.SetBool("checkBoxEnclosure", true);
                    enclosureKey.SetString("url", enclosure.GetAttribute("url"));
                    if (int.TryParse(enclosure.GetAttribute("length"), NumberStyles.Integer, CultureInfo.InvariantCulture, out length))
                    {
                        enclosureKey.SetInt("length", length);
                    }
                    enclosureKey.SetString("type", enclosure.GetAttribute("type"));
                }
                rssType.PostLoadItem(itemElement, itemKey);
                itemKeys.Add(itemKey);
            }
            return itemKeys;
        }

        /// <summary>
        /// True when the rss element declares that namespace URL, under any prefix.
        /// </summary>
        protected bool DeclaresNamespace(string nsUrl)
        {
            foreach (XmlAttribute attribute in m_ChannelElement.ParentNode.Attributes)
            {
                if (attribute.Prefix == "xmlns" && attribute.Value == nsUrl)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The index into MainForm's types: 2 iTunes and 3 Google by the namespace the feed
        /// declares, else 1 podcast when every item has an enclosure, else 0 plain RSS.
        /// </summary>
        public int TypeIndex
        {
            get
            {
                List<XmlElement> items;
                if (DeclaresNamespace(ITunesType.m_NamespaceURL))
                {
                    return 2;
                }
                if (DeclaresNamespace(FroogleType.m_NamespaceURL))
                {
                    return 3;
                }
                items = RSSType.FindChildren(m_ChannelElement, "item", null);
                if (items.Count > 0 && items.TrueForAll(item => RSSType.FindChild(item, "enclosure", null) != null))
                {
                    return 1;
                }
                return 0;
            }
        }

        #endregion

        //##########    Fields
        protected XmlElement m_ChannelElement;
    }
}
