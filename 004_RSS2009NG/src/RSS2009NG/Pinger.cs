/*
 * A modal dialog that reads its list of ping service addresses from the settings and fills the
 * feed's name and address from the open project each time it is shown. On Ping it calls every
 * listed service in turn with the same method and arguments and adds one result row per service.
 * Closing records whether the copy is unregistered, and the service list is written back only when
 * the caller runs SaveSettings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;
using BELVOVEX.NET.RPC;

namespace RSS2009NG
{
    /// <summary>
    /// Tools > Pinger: tells the ping services in its list (weblogUpdates over XML-RPC) that the
    /// open project's feed has changed, and lists each service's answer.
    /// </summary>
    public class Pinger : Form
    {
        #region Variable declaration
        private Label labelPingServices;
        private TextBox textBoxPingServices;
        private Label labelPingFeedName;
        private TextBox textBoxPingFeedName;
        private Label labelPingFeedURL;
        private TextBox textBoxPingFeedURL;
        private CheckBox checkBoxExtendedPing;
        private ListView listViewPingResults;
        private ColumnHeader columnHeaderService;
        private ColumnHeader columnHeaderResult;
        private ColumnHeader columnHeaderMessage;
        private Button buttonPing;
        private Button buttonPingClose;

        /// <summary>
        /// Kept for the whole session, so the category, name and e-mail typed once are offered
        /// again.
        /// </summary>
        protected PingRssInfo m_PingRssInfo;
        /// <summary>
        /// Stays false until the first close; each later close overwrites it.
        /// </summary>
        protected bool m_PingClosed;
        #endregion

        #region Constructor
        public Pinger()
        {
            InitializeComponent();
            LangDic.ApplyLanguageForm(this, null);
            columnHeaderService.Text = LangDic.GetText("strPingService");
            columnHeaderResult.Text = LangDic.GetText("strPingResult");
            columnHeaderMessage.Text = LangDic.GetText("strPingMessage");
            m_PingRssInfo = new PingRssInfo();
            // Runs after InitializeComponent, because it writes into textBoxPingServices.
            LoadSettings();
        }

        private void InitializeComponent()
        {
            labelPingServices = new Label();
            textBoxPingServices = new TextBox();
            labelPingFeedName = new Label();
            textBoxPingFeedName = new TextBox();
            labelPingFeedURL = new Label();
            textBoxPingFeedURL = new TextBox();
            checkBoxExtendedPing = new CheckBox();
            listViewPingResults = new ListView();
            columnHeaderService = new ColumnHeader();
            columnHeaderResult = new ColumnHeader();
            columnHeaderMessage = new ColumnHeader();
            buttonPing = new Button();
            buttonPingClose = new Button();
            SuspendLayout();
            // 
            // labelPingServices
            // 
            labelPingServices.AutoSize = true;
            labelPingServices.Location = new Point(12, 12);
            labelPingServices.Name = "labelPingServices";
            // 
            // textBoxPingServices
            // 
            textBoxPingServices.AcceptsReturn = true;
            textBoxPingServices.Location = new Point(12, 30);
            textBoxPingServices.Multiline = true;
            textBoxPingServices.Name = "textBoxPingServices";
            textBoxPingServices.ScrollBars = ScrollBars.Vertical;
            textBoxPingServices.Size = new Size(516, 80);
            textBoxPingServices.TabIndex = 0;
            // 
            // labelPingFeedName
            // 
            labelPingFeedName.AutoSize = true;
            labelPingFeedName.Location = new Point(12, 123);
            labelPingFeedName.Name = "labelPingFeedName";
            // 
            // textBoxPingFeedName
            // 
            textBoxPingFeedName.Location = new Point(120, 120);
            textBoxPingFeedName.Name = "textBoxPingFeedName";
            textBoxPingFeedName.ReadOnly = true;
            textBoxPingFeedName.Size = new Size(408, 20);
            textBoxPingFeedName.TabIndex = 1;
            // 
            // labelPingFeedURL
            // 
            labelPingFeedURL.AutoSize = true;
            labelPingFeedURL.Location = new Point(12, 149);
            labelPingFeedURL.Name = "labelPingFeedURL";
            // 
            // textBoxPingFeedURL
            // 
            textBoxPingFeedURL.Location = new Point(120, 146);
            textBoxPingFeedURL.Name = "textBoxPingFeedURL";
            textBoxPingFeedURL.ReadOnly = true;
            textBoxPingFeedURL.Size = new Size(408, 20);
            textBoxPingFeedURL.TabIndex = 2;
            // 
            // checkBoxExtendedPing
            // 
            checkBoxExtendedPing.AutoSize = true;
            checkBoxExtendedPing.Location = new Point(12, 176);
            checkBoxExtendedPing.Name = "checkBoxExtendedPing";
            checkBoxExtendedPing.TabIndex = 3;
            // 
            // listViewPingResults
            // 
            listViewPingResults.Columns.AddRange(new ColumnHeader[] { columnHeaderService, columnHeaderResult, columnHeaderMessage });
            listViewPingResults.FullRowSelect = true;
            listViewPingResults.Location = new Point(12, 202);
            listViewPingResults.Name = "listViewPingResults";
            listViewPingResults.Size = new Size(516, 170);
            listViewPingResults.TabIndex = 4;
            listViewPingResults.View = View.Details;
            columnHeaderService.Width = 180;
            columnHeaderResult.Width = 70;
            columnHeaderMessage.Width = 245;
            // 
            // buttonPing
            // 
            buttonPing.Location = new Point(372, 384);
            buttonPing.Name = "buttonPing";
            buttonPing.Size = new Size(75, 23);
            buttonPing.TabIndex = 5;
            buttonPing.Text = "Ping";
            buttonPing.Click += new EventHandler(OnClickPing);
            // 
            // buttonPingClose
            // 
            buttonPingClose.DialogResult = DialogResult.Cancel;
            buttonPingClose.Location = new Point(453, 384);
            buttonPingClose.Name = "buttonPingClose";
            buttonPingClose.Size = new Size(75, 23);
            buttonPingClose.TabIndex = 6;
            buttonPingClose.Text = "Close";
            // 
            // Pinger
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonPingClose;
            ClientSize = new Size(540, 419);
            Controls.Add(labelPingServices);
            Controls.Add(textBoxPingServices);
            Controls.Add(labelPingFeedName);
            Controls.Add(textBoxPingFeedName);
            Controls.Add(labelPingFeedURL);
            Controls.Add(textBoxPingFeedURL);
            Controls.Add(checkBoxExtendedPing);
            Controls.Add(listViewPingResults);
            Controls.Add(buttonPing);
            Controls.Add(buttonPingClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Pinger";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Pinger";
            VisibleChanged += new EventHandler(OnVisibleChanged);
            FormClosed += new FormClosedEventHandler(OnFormClosed);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Settings
        /// <summary>
        /// The services are the values "0", "1", ... of the PingServices settings key.
        /// </summary>
        protected void LoadSettings()
        {
            DataKey key = Settings.RootKey.GetSubKey("PingServices");
            List<string> services = new List<string>();
            // The loop stops at the first missing index, so with values "0", "1" and "3" only the
            // first two are read; without a PingServices key the list is empty.
            for (int i = 0; key != null && key.GetValue(i.ToString()) != null; i++)
            {
                services.Add(key.GetString(i.ToString()));
            }
            textBoxPingServices.Lines = services.ToArray();
        }

        public void SaveSettings()
        {
            // Writes the services as "0" to n-1 in their current order; three services set "0",
            // "1" and "2".
            DataKey key = Settings.CreateKey("PingServices");
            string[] services = Services;
            for (int i = 0; i < services.Length; i++)
            {
                key.SetString(i.ToString(), services[i]);
            }
        }

        /// <summary>
        /// The addresses in the list, one a line; blank lines are skipped.
        /// </summary>
        protected string[] Services
        {
            get
            {
                List<string> services = new List<string>();
                foreach (string line in textBoxPingServices.Lines)
                {
                    // Surrounding spaces are trimmed before storing, and lines holding only
                    // whitespace are dropped.
                    if (line.Trim().Length > 0)
                        services.Add(line.Trim());
                }
                return services.ToArray();
            }
        }
        #endregion

        /// <summary>
        /// True once the dialog has closed on a copy that is not registered: the main window then
        /// offers registration.
        /// </summary>
        public bool PingClosed
        {
            get { return m_PingClosed; }
        }

        #region Eventmethods
        /// <summary>
        /// Each time the dialog opens, it takes the feed's name and address from the channel of
        /// the open project (the root node), after the channel page has put what is typed in it
        /// into the channel's key.
        /// </summary>
        private void OnVisibleChanged(object sender, EventArgs e)
        {
            DataKey channel = null;
            // The event also fires when the dialog is hidden; nothing is refreshed then.
            if (!Visible)
            {
                return;
            }
            // Results of an earlier opening are cleared, so each opening starts with an empty
            // list.
            listViewPingResults.Items.Clear();
            // Node 0 is the project's root; its Tag has to be the DataKey that holds the channel's
            // subkeys.
            if (RSSType.MainTreeView.Nodes.Count > 0 && RSSType.MainTreeView.Nodes[0].Tag is DataKey)
            {
                if (ChannelReqComps.This != null && ChannelReqComps.This.m_RootKey != null)
                    ChannelReqComps.This.ValidateAndSave();
                channel = ((DataKey)RSSType.MainTreeView.Nodes[0].Tag).GetSubKey("FeedChannelReqComps");
            }
            // With no project or no FeedChannelReqComps subkey, both fields are empty and a ping
            // sends empty strings.
            textBoxPingFeedName.Text = channel == null ? "" : channel.GetString("title", "");
            textBoxPingFeedURL.Text = channel == null ? "" : channel.GetString("link", "");
            // The description is not shown here; it only goes to PingRssInfo for an extended ping.
            m_PingRssInfo.InfoDescription = channel == null ? "" : channel.GetString("description", "");
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            m_PingClosed = !Protection.Registered;
        }

        /// <summary>
        /// A plain ping sends the feed's name and address. An extended ping first asks PingRssInfo
        /// for the details and sends them in the order of the protocol: site name, site address,
        /// the page to check for changes (the site), the feed's address and the category as tags.
        /// </summary>
        private void OnClickPing(object sender, EventArgs e)
        {
            string method = "weblogUpdates.ping";
            // The plain ping's method and arguments, replaced only when the extended box is
            // checked and the details dialog answers OK.
            string[] parameters = new string[] { textBoxPingFeedName.Text, textBoxPingFeedURL.Text };
            if (checkBoxExtendedPing.Checked)
            {
                m_PingRssInfo.InfoTitle = textBoxPingFeedName.Text;
                m_PingRssInfo.InfoURL = textBoxPingFeedURL.Text;
                // The site starts as the feed's address; the details dialog lets the user change
                // it before it is sent.
                m_PingRssInfo.InfoSite = textBoxPingFeedURL.Text;
                if (m_PingRssInfo.ShowDialog(this) != DialogResult.OK)
                {
                    // Cancelling the details dialog sends nothing and keeps the previous results.
                    return;
                }
                method = "weblogUpdates.extendedPing";
                parameters = new string[] { m_PingRssInfo.InfoTitle, m_PingRssInfo.InfoSite, m_PingRssInfo.InfoSite, m_PingRssInfo.InfoURL, m_PingRssInfo.InfoCategory };
            }
            listViewPingResults.Items.Clear();
            // The calls run one after another on the UI thread, so the window does not respond
            // until every service has answered.
            Cursor = Cursors.WaitCursor;
            // Services is read from the text box at click time, so unsaved edits to the list are
            // used.
            foreach (string service in Services)
            {
                PingService(service, method, parameters);
                // Shows each answer as it comes, before the next service is asked.
                listViewPingResults.Update();
            }
            // Always reached, since PingService catches its own exceptions.
            Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Lists the service's answer: flerror false is OK, flerror true is a refusal with the
        /// service's message; a failed call is an error with its reason.
        /// </summary>
        protected void PingService(string service, string method, string[] parameters)
        {
            string result;
            string message;
            try
            {
                // The as-cast gives null when the answer is not a struct, which is then listed as
                // no answer.
                Dictionary<string, object> answer = new XmlRpcClient(service).Invoke(method, parameters) as Dictionary<string, object>;
                // A missing flerror, or one that is not a bool, counts the same as no answer.
                if (answer == null || !(answer.ContainsKey("flerror") && answer["flerror"] is bool))
                {
                    result = LangDic.GetText("strPingError");
                    message = LangDic.GetText("strPingNoAnswer");
                }
                else
                {
                    result = LangDic.GetText((bool)answer["flerror"] ? "strPingRefused" : "strPingOK");
                    // The message is optional: a missing one becomes an empty string, and a
                    // non-string value is converted to text.
                    message = answer.ContainsKey("message") ? Convert.ToString(answer["message"]) : "";
                }
            }
            catch (Exception ex)
            {
                result = LangDic.GetText("strPingError");
                // A network or protocol failure for one service is listed with its reason and does
                // not stop the services after it.
                message = ex.Message;
            }
            // One row per service, in the order of the list.
            listViewPingResults.Items.Add(new ListViewItem(new string[] { service, result, message }));
        }
    }
}
