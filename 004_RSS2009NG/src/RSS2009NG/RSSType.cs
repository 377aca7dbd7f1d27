using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// Base of every feed type: the RSS 2.0 channel and item checks and output, the load helpers,
    /// and the error list that the main window shows. Subclasses add their own pages and hook
    /// into the build, validation and load steps.
    /// </summary>
    public class RSSType
    {
        //##########    Методы
        public RSSType(string id, int imageIndex)
        {
            m_ID = id;
            m_ImageIndex = imageIndex;
            m_Text = LangDic.GetText("str_SimpleRSS");
            m_Info = "RSS 2.0 Feed";
            m_ChannelControl = null;
            m_ItemControl = null;
        }

        #region Hooks

        /// <summary>
        /// Runs when a project of this type is created or opened. The plain types undo the
        /// enclosure lock that the podcast type puts on the shared enclosure page.
        /// </summary>
        public virtual void Init(DataKey dataKey)
        {
            ItemEnclosureComps.This.m_IsChecked = false;
            ItemEnclosureComps.This.EnclousureCheckBox.Enabled = true;
        }

        public virtual void PreBuildChannel(XmlDocument rssDoc, XmlElement rssChannelElement, DataKey rssChannel)
        {
        }

        public virtual void PostBuildChannel(XmlDocument rssDoc, XmlElement rssChannelElement, DataKey rssChannel)
        {
        }

        public virtual void PreBuildItem(XmlDocument rssDoc, XmlElement rssItemElement, DataKey rssItem)
        {
        }

        public virtual void PostBuildItem(XmlDocument rssDoc, XmlElement rssItemElement, DataKey rssItem)
        {
        }

        public virtual void PostValidatingChannel(DataKey dataKey)
        {
        }

        public virtual void PostValidatingItem(DataKey dataKey)
        {
        }

        public virtual void PostLoadChannel(XmlElement rssChannelElement, DataKey root)
        {
        }

        public virtual void PostLoadItem(XmlNode node, DataKey root)
        {
        }

        #endregion

        #region Validation

        /// <summary>
        /// RSS 2.0 requires a title, a link and a description on the channel, and the link must be
        /// a URL.
        /// </summary>
        public void ValidateChannel(DataKey dataKey)
        {
            DataKey reqKey = GetOrEmpty(dataKey, "FeedChannelReqComps");

            ValidatingStringValues(reqKey, "title", "err_NoChannelTitle", 0, dataKey);
            ValidatingStringValues(reqKey, "link", "err_NoChannelLink", 0, dataKey);
            CheckUrl(reqKey, "link", "err_WrongChannelLink", 0, dataKey);
            ValidatingStringValues(reqKey, "description", "err_NoChannelDescription", 0, dataKey);

            PostValidatingChannel(dataKey);
        }

        /// <summary>
        /// An item needs a title or a description; its link must be a URL. A checked enclosure
        /// needs a URL and a type, and its length is a warning when it is missing.
        /// </summary>
        public void ValidateItem(DataKey dataKey)
        {
            DataKey reqKey = GetOrEmpty(dataKey, "FeedItemReqComps");
            DataKey enclosureKey = GetOrEmpty(dataKey, "FeedItemEnclosureComps");

            if (string.IsNullOrEmpty(reqKey.GetString("title", "")) && string.IsNullOrEmpty(reqKey.GetString("description", "")))
            {
                AddErrorsToList(0, dataKey, LangDic.GetText("err_NoItemTitleOrDescription"), "title");
            }
            CheckUrl(reqKey, "link", "err_WrongItemLink", 0, dataKey);

            if (enclosureKey.GetBool("checkBoxEnclosure", false))
            {
                ValidatingStringValues(enclosureKey, "url", "err_NoEnclosureURL", 0, dataKey);
                CheckUrl(enclosureKey, "url", "err_WrongEnclosureURL", 0, dataKey);
                ValidatingStringValues(enclosureKey, "type", "err_NoEnclosureType", 0, dataKey);
                ValidatingIntValues(enclosureKey, "length", "err_NoEnclosureLength", 1, dataKey);
            }

            PostValidatingItem(dataKey);
        }

        public void ValidatingStringValues(DataKey validDataKey, string valueName, string errText, int errType, DataKey sendData)
        {
            ValidatingStringValues(validDataKey, valueName, errText, errType, sendData, 1);
        }

        /// <summary>
        /// The value must hold at least minLength characters.
        /// </summary>
        public void ValidatingStringValues(DataKey validDataKey, string valueName, string errText, int errType, DataKey sendData, int minLength)
        {
            if (validDataKey.GetString(valueName, "").Trim().Length < minLength)
            {
                AddErrorsToList(errType, sendData, LangDic.GetText(errText), valueName);
            }
        }

        /// <summary>
        /// Zero and the -1 of an unchosen list both count as missing.
        /// </summary>
        public void ValidatingIntValues(DataKey validDataKey, string valueName, string errText, int errType, DataKey sendData)
        {
            if (validDataKey.GetInt(valueName, 0) <= 0)
            {
                AddErrorsToList(errType, sendData, LangDic.GetText(errText), valueName);
            }
        }

        public void ValidatingDoubleValues(DataKey validDataKey, string valueName, string errText, int errType, DataKey sendData)
        {
            if (validDataKey.GetDouble(valueName, 0) <= 0)
            {
                AddErrorsToList(errType, sendData, LangDic.GetText(errText), valueName);
            }
        }

        /// <summary>
        /// An empty value passes; whether it is required is checked elsewhere.
        /// </summary>
        public void CheckUrl(DataKey validDataKey, string valueName, string errText, int errType, DataKey sendData)
        {
            string url = validDataKey.GetString(valueName, "");
            if (!string.IsNullOrEmpty(url) && !HelpFunctions.CheckIfUrlCorrect(url))
            {
                AddErrorsToList(errType, sendData, LangDic.GetText(errText), valueName);
            }
        }

        public void CheckMail(DataKey validDataKey, string valueName, string errText, int errType, DataKey sendData)
        {
            string mail = validDataKey.GetString(valueName, "");
            if (!string.IsNullOrEmpty(mail) && !s_MailRegex.IsMatch(mail))
            {
                AddErrorsToList(errType, sendData, LangDic.GetText(errText), valueName);
            }
        }

        #endregion

        #region Output

        /// <summary>
        /// Writes the tree as an RSS 2.0 document: the channel from the root node's key, then one
        /// item per child node, each with the type's hooks around it.
        /// </summary>
        public void GenerateRSS(TreeView treeView, string fileName)
        {
            XmlDocument rssDoc = new XmlDocument();
            DataKey channelKey = treeView.Nodes[0].Tag as DataKey;
            DataKey nsKey = channelKey.GetSubKey("NS");

            rssDoc.AppendChild(rssDoc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement rssElement = rssDoc.CreateElement("rss");
            rssDoc.AppendChild(rssElement);
            rssElement.SetAttribute("version", "2.0");
            if (nsKey != null)
            {
                foreach (KeyValuePair<string, object> ns in nsKey.Values)
                    rssElement.SetAttribute("xmlns:" + ns.Key, ns.Value as string);
            }
            foreach (KeyValuePair<string, string> ns in m_NameDic)
            {
                if (!rssElement.HasAttribute("xmlns:" + ns.Key))
                    rssElement.SetAttribute("xmlns:" + ns.Key, ns.Value);
            }

            XmlElement channelElement = rssDoc.CreateElement("channel");
            rssElement.AppendChild(channelElement);
            PreBuildChannel(rssDoc, channelElement, channelKey);
            DataKey reqKey = GetOrEmpty(channelKey, "FeedChannelReqComps");
            CreateStringElement(reqKey, "title", channelElement, rssDoc, null, null);
            CreateStringElement(reqKey, "link", channelElement, rssDoc, null, null);
            CreateStringElement(reqKey, "description", channelElement, rssDoc, null, null);
            PostBuildChannel(rssDoc, channelElement, channelKey);

            foreach (TreeNode node in treeView.Nodes[0].Nodes)
            {
                DataKey itemKey = node.Tag as DataKey;
                XmlElement itemElement = rssDoc.CreateElement("item");
                channelElement.AppendChild(itemElement);
                PreBuildItem(rssDoc, itemElement, itemKey);
                DataKey itemReqKey = GetOrEmpty(itemKey, "FeedItemReqComps");
                CreateStringElement(itemReqKey, "title", itemElement, rssDoc, null, null);
                CreateStringElement(itemReqKey, "link", itemElement, rssDoc, null, null);
                CreateStringElement(itemReqKey, "description", itemElement, rssDoc, null, null);

                DataKey enclosureKey = GetOrEmpty(itemKey, "FeedItemEnclosureComps");
                if (enclosureKey.GetBool("checkBoxEnclosure", false))
                {
                    XmlElement enclosure = rssDoc.CreateElement("enclosure");
                    itemElement.AppendChild(enclosure);
                    enclosure.SetAttribute("url", enclosureKey.GetString("url", ""));
                    enclosure.SetAttribute("length", enclosureKey.GetInt("length", 0).ToString(CultureInfo.InvariantCulture));
                    enclosure.SetAttribute("type", enclosureKey.GetString("type", ""));
                }
                PostBuildItem(rssDoc, itemElement, itemKey);
            }

            using (XmlTextWriter writer = new XmlTextWriter(fileName, new UTF8Encoding(false)))
            {
                writer.Formatting = Formatting.Indented;
                rssDoc.Save(writer);
            }
        }

        /// <summary>
        /// The same content as GenerateRSS, as a page to read: the channel as the heading and each
        /// item as a linked title with its description and enclosure.
        /// </summary>
        public void GenerateHTML(TreeView treeView, string fileName)
        {
            DataKey channelKey = GetOrEmpty(treeView.Nodes[0].Tag as DataKey, "FeedChannelReqComps");
            StringBuilder html = new StringBuilder();

            html.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"><title>");
            html.Append(WebUtility.HtmlEncode(channelKey.GetString("title", ""))).Append("</title></head><body>\n");
            html.Append("<h1><a href=\"").Append(WebUtility.HtmlEncode(channelKey.GetString("link", ""))).Append("\">");
            html.Append(WebUtility.HtmlEncode(channelKey.GetString("title", ""))).Append("</a></h1>\n");
            html.Append("<p>").Append(WebUtility.HtmlEncode(channelKey.GetString("description", ""))).Append("</p>\n");
            foreach (TreeNode node in treeView.Nodes[0].Nodes)
            {
                DataKey itemKey = GetOrEmpty(node.Tag as DataKey, "FeedItemReqComps");
                DataKey enclosureKey = GetOrEmpty(node.Tag as DataKey, "FeedItemEnclosureComps");

                html.Append("<h2><a href=\"").Append(WebUtility.HtmlEncode(itemKey.GetString("link", ""))).Append("\">");
                html.Append(WebUtility.HtmlEncode(itemKey.GetString("title", ""))).Append("</a></h2>\n");
                html.Append("<p>").Append(WebUtility.HtmlEncode(itemKey.GetString("description", ""))).Append("</p>\n");
                if (enclosureKey.GetBool("checkBoxEnclosure", false))
                {
                    html.Append("<p><a href=\"").Append(WebUtility.HtmlEncode(enclosureKey.GetString("url", ""))).Append("\">");
                    html.Append(WebUtility.HtmlEncode(enclosureKey.GetString("url", ""))).Append("</a> (");
                    html.Append(WebUtility.HtmlEncode(enclosureKey.GetString("type", ""))).Append(", ");
                    html.Append(enclosureKey.GetInt("length", 0)).Append(")</p>\n");
                }
            }
            html.Append("</body></html>\n");
            File.WriteAllText(fileName, html.ToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// Each Create... helper writes nothing for an empty or zero value. With a prefix the
        /// element is made in that namespace.
        /// </summary>
        public void CreateStringElement(DataKey dataFrom, string elementName, XmlElement appendTo, XmlDocument xmlDocument, string prefix, string nsUrl)
        {
            string value = dataFrom.GetString(elementName, "");
            if (!string.IsNullOrEmpty(value))
            {
                AppendElement(elementName, value, appendTo, xmlDocument, prefix, nsUrl);
            }
        }

        public void CreateIntElement(DataKey dataFrom, string elementName, XmlElement appendTo, XmlDocument xmlDocument, string prefix, string nsUrl)
        {
            int value = dataFrom.GetInt(elementName, 0);
            if (value != 0)
            {
                AppendElement(elementName, value.ToString(CultureInfo.InvariantCulture), appendTo, xmlDocument, prefix, nsUrl);
            }
        }

        public void CreateDoubleElement(DataKey dataFrom, string elementName, XmlElement appendTo, XmlDocument xmlDocument, string prefix, string nsUrl)
        {
            double value = dataFrom.GetDouble(elementName, 0);
            if (value != 0)
            {
                AppendElement(elementName, value.ToString(CultureInfo.InvariantCulture), appendTo, xmlDocument, prefix, nsUrl);
            }
        }

        /// <summary>
        /// Writes the stored date as yyyy-MM-ddTHH:mm:ss, one of the forms that the load side
        /// reads.
        /// </summary>
        public void CreateDateTimeElement(DataKey dataFrom, string elementName, XmlElement appendTo, XmlDocument xmlDocument, string prefix, string nsUrl)
        {
            object value = dataFrom.GetValue(elementName);
            if (value is DateTime)
            {
                AppendElement(elementName, ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), appendTo, xmlDocument, prefix, nsUrl);
            }
        }

        /// <summary>
        /// A number with its unit, e.g. "1200 sqft"; the unit is the string stored under unitName.
        /// </summary>
        public void CreateIntUnitElement(DataKey dataFrom, string elementName, string unitName, XmlElement appendTo, XmlDocument xmlDocument, string prefix, string nsUrl)
        {
            int value = dataFrom.GetInt(elementName, 0);
            if (value != 0)
            {
                AppendElement(elementName, (value.ToString(CultureInfo.InvariantCulture) + " " + dataFrom.GetString(unitName, "")).Trim(), appendTo, xmlDocument, prefix, nsUrl);
            }
        }

        public void CreateDoubleUnitElement(DataKey dataFrom, string elementName, string unitName, XmlElement appendTo, XmlDocument xmlDocument, string prefix, string nsUrl)
        {
            double value = dataFrom.GetDouble(elementName, 0);
            if (value != 0)
            {
                AppendElement(elementName, (value.ToString(CultureInfo.InvariantCulture) + " " + dataFrom.GetString(unitName, "")).Trim(), appendTo, xmlDocument, prefix, nsUrl);
            }
        }

        protected XmlElement AppendElement(string elementName, string value, XmlElement appendTo, XmlDocument xmlDocument, string prefix, string nsUrl)
        {
            XmlElement element = (prefix == null) ? xmlDocument.CreateElement(elementName) : xmlDocument.CreateElement(prefix, elementName, nsUrl);
            appendTo.AppendChild(element);
            element.InnerText = value;
            return element;
        }

        #endregion

        #region Load helpers

        /// <summary>
        /// Finds the child element of that name, in the prefix's namespace when a prefix is given,
        /// and stores its text; returns the text, or null when the element is missing.
        /// </summary>
        public string SetString(DataKey dk, string name, XmlNode node, string prefix)
        {
            XmlElement element = FindChild(node, name, prefix);
            if (element == null)
                return null;
            string value = element.InnerText.Trim();
            dk.SetString(name, value);
            return value;
        }

        public void SetInt(DataKey dk, string name, XmlNode node, string prefix)
        {
            XmlElement element = FindChild(node, name, prefix);
            int value;
            if (element != null && int.TryParse(element.InnerText.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                dk.SetInt(name, value);
        }

        public void SetDouble(DataKey dk, string name, XmlNode node, string prefix)
        {
            XmlElement element = FindChild(node, name, prefix);
            double value;
            if (element != null && double.TryParse(element.InnerText.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                dk.SetDouble(name, value);
        }

        public static XmlElement FindChild(XmlNode node, string name, string prefix)
        {
            List<XmlElement> elements = FindChildren(node, name, prefix);
            return (elements.Count > 0) ? elements[0] : null;
        }

        /// <summary>
        /// Every child element of that name, in the prefix's namespace when a prefix is given, in
        /// the document's order.
        /// </summary>
        public static List<XmlElement> FindChildren(XmlNode node, string name, string prefix)
        {
            List<XmlElement> elements = new List<XmlElement>();
            foreach (XmlNode child in node.ChildNodes)
            {
                XmlElement element = child as XmlElement;
                if (element != null && element.LocalName == name && element.Prefix == (prefix ?? ""))
                    elements.Add(element);
            }
            return elements;
        }

        /// <summary>
        /// The subkey, or an empty key standing in for one that was never made.
        /// </summary>
        protected static DataKey GetOrEmpty(DataKey dataKey, string keyName)
        {
            DataKey subKey = (dataKey == null) ? null : dataKey.GetSubKey(keyName);
            return (subKey == null) ? new DataKey() : subKey;
        }

        #endregion

        #region Error list

        /// <summary>
        /// What a row of the error list points at: the node's key, the value (control) at fault,
        /// and the kind, 0 error, 1 warning, 2 info.
        /// </summary>
        public class ErrorListInfo
        {
            public ErrorListInfo(int errorType, DataKey errorDataKey, string message, string controlName)
            {
                m_ErrorType = errorType;
                m_ErrorDataKey = errorDataKey;
                m_Message = message;
                m_ControlName = controlName;
            }

            protected int m_ErrorType;
            protected DataKey m_ErrorDataKey;
            protected string m_Message;
            protected string m_ControlName;

            public int ErrorType
            {
                get { return m_ErrorType; }
            }

            public DataKey ErrorDataKey
            {
                get { return m_ErrorDataKey; }
            }

            public string Message
            {
                get { return m_Message; }
            }

            public string ControlName
            {
                get { return m_ControlName; }
            }
        }

        /// <summary>
        /// A row goes where the node's old rows were taken out (DeleteErrorsFromList), so a
        /// revalidated node keeps its place in the list; otherwise it goes at the end.
        /// </summary>
        public static void AddErrorsToList(int errType, DataKey nodeKey, string message, string controlName)
        {
            ListViewItem row = new ListViewItem("", errType);
            row.SubItems.Add(message);
            row.Tag = new ErrorListInfo(errType, nodeKey, message, controlName);
            if (m_ErrorIndex >= 0 && m_ErrorIndex <= m_ErrorList.Items.Count)
            {
                m_ErrorList.Items.Insert(m_ErrorIndex, row);
                m_ErrorIndex++;
            }
            else
            {
                m_ErrorList.Items.Add(row);
            }
        }

        public static void BeginErrors()
        {
            m_ErrorList.BeginUpdate();
        }

        public static void EndErrors()
        {
            m_ErrorList.EndUpdate();
        }

        public static void ResetErrors()
        {
            m_ErrorList.Items.Clear();
            ResetErrorIndex();
        }

        public static void ResetErrorIndex()
        {
            m_ErrorIndex = -1;
        }

        /// <summary>
        /// Takes out every row of that node and remembers where the first one was.
        /// </summary>
        public static void DeleteErrorsFromList(DataKey dataKey)
        {
            m_ErrorIndex = -1;
            for (int i = m_ErrorList.Items.Count - 1; i >= 0; i--)
            {
                if ((m_ErrorList.Items[i].Tag as ErrorListInfo).ErrorDataKey == dataKey)
                {
                    m_ErrorList.Items.RemoveAt(i);
                    m_ErrorIndex = i;
                }
            }
        }

        public static int CountErrors()
        {
            return CountRows(0);
        }

        public static int CountWarnings()
        {
            return CountRows(1);
        }

        protected static int CountRows(int errType)
        {
            int count = 0;
            foreach (ListViewItem row in m_ErrorList.Items)
            {
                if ((row.Tag as ErrorListInfo).ErrorType == errType)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// The question put before writing a feed that still has errors or warnings.
        /// </summary>
        public static string GenerateMessageStr(int numberOfErrors, int numberOfWarnings)
        {
            return string.Format(LangDic.GetText("msg_ErrorsAndWarnings"), numberOfErrors, numberOfWarnings);
        }

        /// <summary>
        /// The index of the item node that holds the key, or -1 for the channel.
        /// </summary>
        public static int GetTreeViewNodeIndex(DataKey dataKey)
        {
            TreeNode root = m_MainTreeView.Nodes[0];
            for (int i = 0; i < root.Nodes.Count; i++)
            {
                if (root.Nodes[i].Tag == dataKey)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Brings up the tab that holds the row's control (matched by Tag, else Name) and returns
        /// the control, or null when no tab has it.
        /// </summary>
        public static Control SelectErrorControl(TabControl tabControl, ErrorListInfo errorInfo)
        {
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                Control control = FindControl(tabControl.TabPages[i], errorInfo.ControlName);
                if (control != null)
                {
                    tabControl.SelectedIndex = i;
                    return control;
                }
            }
            return null;
        }

        protected static Control FindControl(Control parent, string name)
        {
            foreach (Control child in parent.Controls)
            {
                string id = (child.Tag as string) ?? child.Name;
                if (id == name)
                    return child;
                Control found = FindControl(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        #endregion

        //##########    Свойства
        public string ID
        {
            get { return m_ID; }
        }

        public string Text
        {
            get { return m_Text; }
        }

        public string Info
        {
            get { return m_Info; }
        }

        public int ImageIndex
        {
            get { return m_ImageIndex; }
        }

        public UserControl ChannelControl
        {
            get { return m_ChannelControl; }
        }

        public UserControl ItemControl
        {
            get { return m_ItemControl; }
        }

        public static TreeView MainTreeView
        {
            get { return m_MainTreeView; }
            set { m_MainTreeView = value; }
        }

        public static ListView ErrorList
        {
            get { return m_ErrorList; }
            set { m_ErrorList = value; }
        }

        //##########    Переменные, Константы
        protected string m_ID;
        protected string m_Text;
        protected string m_Info;
        protected int m_ImageIndex;
        protected UserControl m_ChannelControl;
        protected UserControl m_ItemControl;
        public Dictionary<string, string> m_NameDic = new Dictionary<string, string>();

        /// <summary>
        /// The open project's namespace key (prefix -> URL), the channel's "NS" subkey.
        /// </summary>
        public static DataKey ns;
        protected static TreeView m_MainTreeView;
        protected static ListView m_ErrorList;
        protected static int m_ErrorIndex = -1;
        protected static Regex s_MailRegex = new Regex(@"^[\w.+-]+@([\w-]+\.)+[\w-]+$", RegexOptions.IgnoreCase);
    }
}
