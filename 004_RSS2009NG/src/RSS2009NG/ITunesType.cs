/*
 * Adds the itunes podcast tags to an RSS channel and reads them back. PostBuildChannel writes the
 * string tags, image, block, explicit, owner and category elements from the FeedChanneliTunesComps
 * subkey, but takes the categories from the checked nodes of the static
 * ChanneliTunesComps.TreeViewiTunes tree. PostLoadChannel reverses this, storing block and
 * explicit as list indexes and each found category as a true flag named by its tree node's Tag.
 * PostValidatingChannel checks the two URLs and the owner email and runs string checks on summary
 * and subtitle.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// Supplies both a channel page and an item page, but all of its XML work is at channel level;
    /// its item validation is empty.
    /// </summary>
    class ITunesType : RSSType
    {
        //##########    Методы
        public  ITunesType(string id, int imageIndex)
            : base(id,imageIndex)
        {
            m_Text = LangDic.GetText("str_SimpleiTunes");
            m_Info = "iTunes Feed";
            this.m_ChannelControl = new ChanneliTunesComps(); 
            this.m_ItemControl = new ItemiTunesComps();
            // Registers the itunes prefix against m_NamespaceURL, the prefix and URL every element
            // below is written with.
            m_NameDic.Add("itunes", m_NamespaceURL);
        }

        public override void PostBuildChannel(XmlDocument rssDoc, XmlElement rssChannelElement, DataKey rssChannel)
        {
            const bool IS_CHECKED = true;
            
            int i,j;
            XmlElement subCategory, owner, block, explicitElement, itunesCategory;

            #region ...Теги itunes
            // GetSubKey, not CreateSubKey: building relies on FeedChanneliTunesComps already
            // existing, as PostLoadChannel creates it when missing.
            DataKey iTunesDataKey = rssChannel.GetSubKey("FeedChanneliTunesComps");

            CreateiTunesStringElement(iTunesDataKey, "summary", rssChannelElement, rssDoc);
            CreateiTunesStringElement(iTunesDataKey, "subtitle", rssChannelElement, rssDoc);
            CreateiTunesStringElement(iTunesDataKey, "keywords", rssChannelElement, rssDoc);
            CreateiTunesStringElement(iTunesDataKey, "author", rssChannelElement, rssDoc);

            // The image URL goes into the href attribute, not the element text, matching what
            // PostLoadChannel reads back.
            if (!string.IsNullOrEmpty(iTunesDataKey.GetString("image", "")))
            {
                XmlElement image = rssDoc.CreateElement("itunes", "image", m_NamespaceURL);
                rssChannelElement.AppendChild(image);
                image.SetAttribute("href", iTunesDataKey.GetString("image",""));
            }

            CreateiTunesStringElement(iTunesDataKey, "new-feed-url", rssChannelElement, rssDoc);

            // block is stored as a 1-based index with 0 meaning unset: 1 writes "yes", 2 "no", and
            // any other nonzero index an empty element.
            if (iTunesDataKey.GetInt("block", 0) != 0)
            {
                block = rssDoc.CreateElement("itunes","block", m_NamespaceURL);
                rssChannelElement.AppendChild(block);
                block.InnerText = GetBlockByIndex((iTunesDataKey.GetInt("block", 0)));
            }

            // explicit uses the same scheme with a third choice: 3 writes "clean".
            if (iTunesDataKey.GetInt("explicit",0) != 0)
            {
                explicitElement = rssDoc.CreateElement("itunes", "explicit", m_NamespaceURL);
                rssChannelElement.AppendChild(explicitElement);
                explicitElement.InnerText = GetExplicitByIndex(iTunesDataKey.GetInt("explicit", 0));
            }

            // The owner element is written when either of its children, name and email, is set.
            if (!string.IsNullOrEmpty(iTunesDataKey.GetString("name","")) || !string.IsNullOrEmpty(iTunesDataKey.GetString("email","")))
            {
                owner = rssDoc.CreateElement("itunes", "owner", m_NamespaceURL);
                rssChannelElement.AppendChild(owner);
                CreateiTunesStringElement(iTunesDataKey, "name", owner, rssDoc);
                CreateiTunesStringElement(iTunesDataKey, "email", owner, rssDoc);
            }

            // Categories are read from the tree's Checked state at build time, not from the key. A
            // checked subcategory is written, nested, only under a checked top-level node; one
            // under an unchecked parent is left out.
            for (i=0;i<ChanneliTunesComps.TreeViewiTunes.Nodes.Count;++i)
            {
                if (ChanneliTunesComps.TreeViewiTunes.Nodes[i].Checked == IS_CHECKED)
                {
                    itunesCategory = rssDoc.CreateElement("itunes", "category", m_NamespaceURL);
                    rssChannelElement.AppendChild(itunesCategory);
                    itunesCategory.SetAttribute("text", ChanneliTunesComps.TreeViewiTunes.Nodes[i].Text);

                    for (j=0;j<ChanneliTunesComps.TreeViewiTunes.Nodes[i].Nodes.Count;++j)
                    {
                        if (ChanneliTunesComps.TreeViewiTunes.Nodes[i].Nodes[j].Checked == IS_CHECKED)
                        {
                            subCategory = rssDoc.CreateElement("itunes", "category", m_NamespaceURL);
                            itunesCategory.AppendChild(subCategory);
                            subCategory.SetAttribute("text", ChanneliTunesComps.TreeViewiTunes.Nodes[i].Nodes[j].Text);
                        }
                    }
                }
            }
            #endregion
        }

        public override void PostValidatingItem(DataKey dataKey)
        {
        }

        /// <summary>
        /// Errors go to dataKey, the channel's own key, while the values are read from its iTunes
        /// subkey.
        /// </summary>
        public override void PostValidatingChannel(DataKey dataKey)
        {
            DataKey iTunesDataKey = dataKey.GetSubKey("FeedChanneliTunesComps");

            CheckUrl(iTunesDataKey, "image", "err_WrongiTunesURL", 0, dataKey);
            CheckUrl(iTunesDataKey, "new-feed-url", "err_WrongiTunesNewURL", 0, dataKey);
            CheckMail(iTunesDataKey, "email", "err_WrongiTunesOwnerEmail", 0, dataKey);
            ValidatingStringValues(iTunesDataKey, "summary", "err_NoiTunesSummary",0, dataKey);
            ValidatingStringValues(iTunesDataKey, "subtitle", "err_noiTunesSubtitle",0, dataKey);
        }


        public void CreateiTunesStringElement(DataKey dataFrom,
                                            string elementName, XmlElement appendTo, XmlDocument xmlDocument)
        {
            this.CreateStringElement(dataFrom, elementName, appendTo, xmlDocument,
                "itunes", m_NamespaceURL);
        }

        public string SetString(DataKey dk, string name, XmlNode node)
        {
            return SetString(dk, name, node, "itunes");
        }

        /// <summary>
        /// The mirror of PostBuildChannel: the itunes tags of an opened feed go back into
        /// "FeedChanneliTunesComps", the categories as the checked state of the tree's nodes.
        /// </summary>
        public override void PostLoadChannel(XmlElement rssChannelElement, DataKey root)
        {
            DataKey iTunesDataKey = root.GetSubKey("FeedChanneliTunesComps");
            XmlElement element;
            TreeNode category, subCategory;

            if (iTunesDataKey == null)
            {
                iTunesDataKey = root.CreateSubKey("FeedChanneliTunesComps");
            }
            SetString(iTunesDataKey, "summary", rssChannelElement);
            SetString(iTunesDataKey, "subtitle", rssChannelElement);
            SetString(iTunesDataKey, "keywords", rssChannelElement);
            SetString(iTunesDataKey, "author", rssChannelElement);
            SetString(iTunesDataKey, "new-feed-url", rssChannelElement);

            element = FindChild(rssChannelElement, "image", "itunes");
            if (element != null)
            {
                iTunesDataKey.SetString("image", element.GetAttribute("href"));
            }
            element = FindChild(rssChannelElement, "block", "itunes");
            // Only "yes", "no" or "clean", in any letter case, are stored; other text leaves the
            // index unset.
            if (element != null && GetBEByString(element.InnerText.Trim()) > 0)
            {
                iTunesDataKey.SetInt("block", GetBEByString(element.InnerText.Trim()));
            }
            element = FindChild(rssChannelElement, "explicit", "itunes");
            if (element != null && GetBEByString(element.InnerText.Trim()) > 0)
            {
                iTunesDataKey.SetInt("explicit", GetBEByString(element.InnerText.Trim()));
            }
            element = FindChild(rssChannelElement, "owner", "itunes");
            if (element != null)
            {
                SetString(iTunesDataKey, "name", element);
                SetString(iTunesDataKey, "email", element);
            }

            foreach (XmlElement categoryElement in FindChildren(rssChannelElement, "category", "itunes"))
            {
                // A category whose text matches no node is skipped along with its subcategories,
                // which are looked up only among the found node's children.
                category = ChanneliTunesComps.FindCategory(ChanneliTunesComps.TreeViewiTunes.Nodes, categoryElement.GetAttribute("text"));
                if (category == null)
                {
                    continue;
                }
                // The flag is keyed by the node's Tag string; PostBuildChannel reads the tree's
                // Checked state instead, not these flags.
                iTunesDataKey.SetBool(category.Tag as string, true);
                foreach (XmlElement subElement in FindChildren(categoryElement, "category", "itunes"))
                {
                    subCategory = ChanneliTunesComps.FindCategory(category.Nodes, subElement.GetAttribute("text"));
                    if (subCategory != null)
                    {
                        iTunesDataKey.SetBool(subCategory.Tag as string, true);
                    }
                }
            }
        }

        protected string GetBlockByIndex(int index)
        {
            string blockName;
            switch (index)
            {
                case 1:
                    blockName = "yes";
                    break;
                case 2:
                    blockName = "no";
                    break;
                default:
                    blockName = "";
                    break;
            }
            return blockName;
        }

        protected string GetExplicitByIndex(int index)
        {
            string explicitName;
            switch (index)
            {
                case 1:
                    explicitName = "yes";
                    break;
                case 2:
                    explicitName = "no";
                    break;
                case 3:
                    explicitName = "clean";
                    break;
                default:
                    explicitName = "";
                    break;
            }
            return explicitName;
        }

        /// <summary>
        /// Compares case-insensitively through ToLower: "Yes" gives 1, "clean" 3, and anything else
        /// -1, which the callers treat as not set.
        /// </summary>
        protected int GetBEByString(string value)
        {
            int index;
            if (value.ToLower() == "yes")
            {
                index = 1;
            }
            else if (value.ToLower() == "no")
            {
                index = 2;
            }
            else if (value.ToLower() == "clean")
            {
                index = 3;
            }
            else
            {
                index = -1;
            }
            return index;
        }

        //##########    Переменные, Константы
        public static string m_NamespaceURL = @"http://www.itunes.com/dtds/podcast-1.0.dtd";
    }
}
