/*
 * Runs the main window of a feed editor: a tree whose root node holds the channel and whose child
 * nodes hold the items, each node carrying a DataKey in its Tag, with tab pages that edit the key
 * of the selected node. Pages write their values back into the key when their tab is left, before
 * another node is selected, and in TotalValidateAndSave, which saves, previews, uploads and item
 * edits call first. The current RSSType, chosen by InitializeAndAddPlugins from the list that
 * InitializeRssFactories builds, adds its own tab page, validates keys into the shared error list
 * and turns the tree into RSS or HTML. A project is kept either as a binary .rcwp file, written
 * and read by SaveProject and OpenProject in the same field order, or as the generated feed
 * itself. Changes are tracked through IPlugin.Modified by shared handlers that m_CanModify
 * silences while a node's values are loaded, and the actions that replace the project ask first
 * whether to save it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Diagnostics;
using BELVOVEX.NET;
using BELVOVEX.Controls;
using BELVOVEX.NET.CustomControls;
namespace RSS2009NG
{
    public partial class MainForm : Form
    {
        #region Variable declaration
        private TableLayoutPanel tableLayoutPanel1;
        private TabControl tabControlInformation;
        private TabPage tabPageInfo;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel toolStripLabel4;
        private ToolStripLabel toolStripLabel7;
        /// <summary>
        /// Error list. Its items' Tags are RSSType.ErrorListInfo objects, which OnClickErrorList
        /// reads, and the constructor hands the list to RSSType as ErrorList.
        /// </summary>
        private CustomMultilineList listView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ToolStripButton buttonValidate;
        private GradientToolTip toolTipError;
        private GradientToolTip toolTip;
        private FadeButton buttonFindNext;
        private ToolStripMenuItem toolStripItemAddMultiItems;
        private ToolStripButton buttonAddMultiItems;
        /// <summary>
        /// Dialog listing the feed types. Its SelectedFactory is used directly as an index into
        /// m_RSSTypes, because InitializeRssFactories adds the factories in list order.
        /// </summary>
        protected CreateNewProject m_CreateNewProject;
        /// <summary>
        /// Pages that every type shares on the channel tabs. Their count is also the index of the
        /// one extra page a type may add, which InitializeAndAddPlugins removes and replaces.
        /// </summary>
        protected List<UserControl> m_ChannelPlugins;
        /// <summary>
        /// Shared item pages, three of them. As with the channel list, the count marks the index
        /// where the type's own item page sits.
        /// </summary>
        protected List<UserControl> m_ItemPlugins;
        protected ChannelReqComps m_ChannelReqComps;
        protected ItemReqComps m_ItemReqComps;

        /// <summary>
        /// Preview dialog used by both the XML and the HTML preview. It is shown while
        /// GeneratedFileName names the temp file.
        /// </summary>
        protected RssPreview m_RSSPreview;

        protected Options m_OptionsForm;

        /// <summary>
        /// Upload dialog. Its settings are written together with the others in SaveSettings.
        /// </summary>
        protected FileTransferProtocol m_FileTransferProtocol;

        protected OpenFileFromInet m_OpenFileFromInet;

        /// <summary>
        /// Reads a feed file and hands back the type index and the channel and item keys that
        /// ImportFeed loads.
        /// </summary>
        protected ImportForm m_ImportForm;

        protected RSSFeedWizard m_RSSFeedWizard;
        /// <summary>
        /// False while OnAfterSelectTreeView loads a node's key into the pages, so the change
        /// events raised by loading do not mark the project modified. The tab Deselecting handlers
        /// also skip saving while it is false.
        /// </summary>
        protected bool m_CanModify;
        protected bool m_Header;
        /// <summary>
        /// Set by any edit of the search box, so the next Find Next starts again from the first
        /// item.
        /// </summary>
        protected bool m_SearchTextChanged;
        /// <summary>
        /// Path the project saves to, or null for an untitled project, in which case Save goes
        /// through Save As. An .rcwp path is saved as a project and any other path as a generated
        /// feed.
        /// </summary>
        protected string m_FileName;
        protected RecentFileList m_RecentFileList;
        protected Pinger m_Pinger;
        protected RegisterForm m_RegisterForm;
        protected AboutForm m_AboutForm;
        /// <summary>
        /// Every feed type, indexed like the factory list of m_CreateNewProject. Index 0 is the
        /// simple RSS type and index 3 the Froogle type, and code below tests these indexes
        /// directly.
        /// </summary>
        private List<RSSType> m_RSSTypes;
        /// <summary>
        /// Type of the open project. Only InitializeAndAddPlugins sets it, and validation,
        /// generation and the type label all go through it.
        /// </summary>
        private RSSType m_RSSType;

        /// <summary>
        /// Splash window shown while the constructor runs and closed in OnLoad.
        /// </summary>
        protected LogoBunner m_Bunner;
        protected AddMultiItems m_AddMultiItems;
        private ToolStripMenuItem pingerToolStripMenuItem;
        private SplitContainer splitContainer1;
        private TabControl tabControl1;
        private TabPage tabPageErrorTab;
        private Label labelInfoDescription;
        private Label labelInfoTitle;
        private ToolStrip toolStripItems;
        private ToolStripButton buttonAddItem;
        private ToolStripButton buttonRemoveItem;
        private ToolStripButton buttonCloneItem;
        private ToolStripButton buttonMoveItemDown;
        private ToolStripButton buttonMoveItemUp;
        private ImageList imageErrorList;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem ToolsFTP;
        private TabControl tabControlItems;
        private Panel panelRSSItem;
        private TreeView treeView;
        private TabControl tabControlChannel;
        private Panel panelRSSChannel;
        private SplitContainer splitContainer;
        private TextBox textBoxSearchItem;
        private ToolStripMenuItem WizardToolStripMenuItem;
        private ToolStripMenuItem OpenFile;
        private ToolStripMenuItem OpenFileFromInternet;
        private TextBox textBoxSearch;
        private ToolStripMenuItem recentListToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem recentDocumentsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem cloneToolStripMenuItem;
        private ToolStripMenuItem openExistingProgectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem saveCurrentProjectToolStripMenuItem;
        private ToolStripMenuItem saveCurrentProjectAsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem addNewItemToolStripMenuItem;
        private ToolStripMenuItem deleteItemToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem moveUpToolStripMenuItem;
        private ToolStripMenuItem moveDownToolStripMenuItem;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem createNewProjectToolStripMenuItem;
        private ImageList imageList;
        private MenuStrip menuStrip;
        private ToolStripMenuItem PreviewFeedXmlPreview;
        private ToolStripMenuItem PreviewFeedHtmlPreview;
        private ToolStripMenuItem validateFeedToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem RegisterToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem OnLineHelpToolStripMenuItem;
        private ToolStripMenuItem CheckUpdatesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem AboutToolStripMenuItem;
        private TabPage tabPageSearch;
        private Label labelSearchInfo;
        private ImageList imageListTypes;
        private ToolStripButton buttonWizard;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton buttonNewProject;
        private ToolStripButton buttonOpenFile;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton buttonSave;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton buttonHTMLPreview;
        private ToolStripButton buttonXMLPreview;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton buttonPinger;
        private ToolStripButton buttonFTP;
        private ToolStripLabel toolStripLabelType;
        private ToolStrip toolStrip;
        /// <summary>
        /// Asks which Froogle sub-type to use. Its combo box index is stored in the type, and its
        /// text is shown in the type label.
        /// </summary>
        protected FroogleFeedTypesChooser m_FroogleFeedTypesChooser;
        /// <summary>
        /// One delegate per kind of change, made once in the constructor and reused by
        /// ApplyEventHandler for every control it wires.
        /// </summary>
        protected EventHandler m_TextChanged;
        protected EventHandler m_CheckedChanged;
        protected EventHandler m_ValueChanged;
        protected EventHandler m_FocusEnter;
        protected EventHandler m_SelectionChanged;
        protected KeyEventHandler m_KeyDownEvent;
        protected TreeViewEventHandler m_TreeViewChecked;
        /// <summary>
        /// Set through ShellOpenFileName before the window loads. When it is not null, OnLoad opens
        /// this file instead of the wizard.
        /// </summary>
        protected static string m_ShellOpenFileName = null;
        /// <summary>
        /// Temp path of the last generated preview or upload file. It is public and static so the
        /// dialogs shown right afterwards can read it.
        /// </summary>
        protected static string m_GeneratedFileName;
        /// <summary>
        /// Set first thing in the constructor, so This returns the window from then on.
        /// </summary>
        protected static MainForm m_This;
        public static string ShellOpenFileName
        {
            set
            {
                m_ShellOpenFileName = value;
            }
        }

        public static string GeneratedFileName
        {
            get
            {
                return m_GeneratedFileName;
            }
            set
            {
                m_GeneratedFileName = value;
            }
        }

        public static MainForm This
        {
            get
            {
                return m_This;
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Builds the main window with no project open. Settings and the language come before any
        /// child form, since each form translates itself as it is made.
        /// </summary>
        public MainForm()
        {
            m_This = this;
            // The shared handlers exist before any ApplyEventHandler call.
            m_TextChanged = new EventHandler(OnTextChanged);
            m_CheckedChanged = new EventHandler(OnCheckedChanged);
            m_ValueChanged = new EventHandler(OnValueChanged);
            m_FocusEnter = new EventHandler(OnFocusEnterEvent);
            m_SelectionChanged = new EventHandler(OnSelectedIndexChangedEvent);
            m_KeyDownEvent = new KeyEventHandler(OnKeyDown);
            m_TreeViewChecked = new TreeViewEventHandler(OnAfterCheck);

            // The recent list has to exist before LoadSettings, which gives it its registry path
            // and loads it.
            m_RecentFileList = new RecentFileList();
            LoadSettings();
            Options.Proxy();
            LangDic.FileName = Globals.GetPath("RSS2009NG.lng");
            LangDic.LanguageIndex = 0;
            // The saved "Language" setting picks the language that LangDic looks up in the
            // dictionary file found through Globals.GetPath.
            LangDic.LanguageExt = Settings.GetString("Language");

            m_Bunner = new LogoBunner();
            m_Bunner.Show();
            // The banner paints its text before the main window is built.
            Application.DoEvents();

            // Builds the designer controls. Everything below needs them, and the designer texts
            // are replaced through LangDic further down.
            InitializeComponent();

            // The item tree sits under the item tool strip, with the root node that every project
            // fills.
            treeView = new TreeView();
            treeView.Dock = DockStyle.Fill;
            toolStripItems.Dock = DockStyle.Top;
            treeView.Name = "treeView";
            treeView.HideSelection = false;
            treeView.ImageList = imageList;
            // Before- and AfterSelect carry every node change: the first saves and validates the
            // node being left, and the second loads the new node into the pages.
            treeView.BeforeSelect += new TreeViewCancelEventHandler(OnBeforSelectTreeView);
            treeView.AfterSelect += new TreeViewEventHandler(OnAfterSelectTreeView);
            // Collapsing is undone at once by OnAfterCollapse.
            treeView.AfterCollapse += new TreeViewEventHandler(OnAfterCollapse);
            // Enter and Leave keep the selected node marked while the focus is elsewhere.
            treeView.Enter += new EventHandler(OnFocusEnter);
            treeView.Leave += new EventHandler(OnFocusLeave);
            splitContainer.Panel1.Controls.Add(treeView);
            // BringToFront puts the tree first in z-order, so docking places the tool strip at the
            // top first and the tree then fills the space that is left.
            treeView.BringToFront();
            // Placeholder root until a project opens. It has no Tag, which OnBeforSelectTreeView
            // and the tab handlers check before saving anything.
            treeView.Nodes.Add(LangDic.GetString("Str_UntitledFeed", "text"));
            // Both tab controls take their tab icons from the error image list: index 3 for the
            // error tab, 4 for search and 5 for information.
            tabControl1.ImageList = imageErrorList;
            tabControlInformation.ImageList = imageErrorList;

            // Shared statics through which the pages and the feed types reach the tree, the error
            // tooltip and the error list.
            IPlugin.m_TreeView = treeView;
            IPlugin.m_ToolTipError = toolTipError;
            RSSType.MainTreeView = treeView;
            RSSType.ErrorList = listView;

            // The pages that every type shares come first on the channel and item tabs.
            m_ChannelReqComps = new ChannelReqComps();
            m_ItemReqComps = new ItemReqComps();
            m_ChannelPlugins = new List<UserControl>();
            m_ChannelPlugins.Add(m_ChannelReqComps);
            m_ItemPlugins = new List<UserControl>();
            m_ItemPlugins.Add(m_ItemReqComps);
            m_ItemPlugins.Add(new ItemEnclosureComps());
            m_ItemPlugins.Add(new ItemCustomComps());
            foreach (UserControl plugin in m_ChannelPlugins)
                AddPluginTab(tabControlChannel, plugin);
            foreach (UserControl plugin in m_ItemPlugins)
                AddPluginTab(tabControlItems, plugin);

            // The dialogs are made after LangDic is set up. m_CreateNewProject has to exist before
            // InitializeRssFactories adds the factories to it, and the Froogle chooser has to
            // exist before any type label is set.
            m_CreateNewProject = new CreateNewProject();
            m_RSSPreview = new RssPreview();
            m_OptionsForm = new Options();
            m_FileTransferProtocol = new FileTransferProtocol();
            m_OpenFileFromInet = new OpenFileFromInet();
            m_ImportForm = new ImportForm();
            m_RSSFeedWizard = new RSSFeedWizard();
            m_Pinger = new Pinger();
            m_RegisterForm = new RegisterForm();
            m_AboutForm = new AboutForm();
            m_AddMultiItems = new AddMultiItems();
            m_FroogleFeedTypesChooser = new FroogleFeedTypesChooser();

            // Also wires the change tracking into each type's own channel and item pages, which
            // are not yet on a tab.
            InitializeRssFactories();

            LangDic.ApplyLanguage(this, toolTip);
            LangDic.ApplyLanguage(menuStrip);
            // Only buttons are translated; separators and labels keep their designer text. A
            // button's Name is the LangDic key for both its text and its tooltip.
            foreach (ToolStrip strip in new ToolStrip[] { toolStrip, toolStripItems })
            {
                foreach (ToolStripItem item in strip.Items)
                {
                    if (item is ToolStripButton)
                    {
                        item.Text = LangDic.GetText(item.Name);
                        item.ToolTipText = LangDic.GetString(item.Name, "tooltip");
                    }
                }
            }
            // No project is open yet, so the pages and the project commands start hidden or
            // disabled.
            DisableEnableMenuStripItems(false);
        }

        /// <summary>
        /// Puts a page on its own tab, captioned from LangDic by the page's name, and wires the
        /// change tracking to its controls.
        /// </summary>
        protected void AddPluginTab(TabControl tabControl, UserControl plugin)
        {
            // The plugin's Name serves as both the page name and the LangDic key for the tab
            // caption.
            TabPage page = new TabPage();
            page.Name = plugin.Name;
            page.Text = LangDic.GetText(plugin.Name);
            plugin.Dock = DockStyle.Fill;
            page.Controls.Add(plugin);
            tabControl.TabPages.Add(page);
            ApplyEventHandler(plugin);
        }
        #endregion
        #region Disable controls
        /// <summary>
        /// Shows or hides both editing panels and the tree, and enables or disables the project
        /// commands to match. The multi-item menu entry is hidden whatever value is; only
        /// InitializeAndAddPlugins makes it visible, and only for type 0.
        /// </summary>
        public void DisableEnableMenuStripItems(bool value)
        {
            panelRSSChannel.Visible = value;
            panelRSSChannel.Enabled = value;
            panelRSSItem.Visible = value;
            panelRSSItem.Enabled = value;
            splitContainer.Visible = value;

            validateFeedToolStripMenuItem.Enabled = value;
            addNewItemToolStripMenuItem.Enabled = value;
            saveCurrentProjectToolStripMenuItem.Enabled = value;
            deleteItemToolStripMenuItem.Enabled = value;
            moveUpToolStripMenuItem.Enabled = value;
            moveDownToolStripMenuItem.Enabled = value;
            cloneToolStripMenuItem.Enabled = value;
            PreviewFeedXmlPreview.Enabled = value;
            PreviewFeedHtmlPreview.Enabled = value;
            ToolsFTP.Enabled = value;
            saveCurrentProjectAsToolStripMenuItem.Enabled = value;
            validateFeedToolStripMenuItem.Enabled = value;
            buttonHTMLPreview.Enabled = value;
            buttonXMLPreview.Enabled = value;
            buttonFTP.Enabled = value;
            buttonSave.Enabled = value;
            buttonValidate.Enabled = value;
            toolStripItemAddMultiItems.Visible = false;
        }
        #endregion

        #region Generating RSS tree

        /// <summary>
        /// Switches the tabs to the type at selectedFactory. The previous type's page, if there is
        /// one, is dropped, and the new type's channel and item pages, when it has them, are
        /// appended after the shared pages. Example: with one shared channel page, a type with a
        /// channel page leaves two tabs; the next call sees 2 &gt; 1 and removes index 1 before
        /// adding its own page.
        /// </summary>
        public void InitializeAndAddPlugins(int selectedFactory)
        {
            TabPage Item = null;
            TabPage Channel = null;
            // m_RSSType changes before the tabs do, so the label set at the end shows the new
            // type.
            m_RSSType = m_RSSTypes[selectedFactory];
            if ((tabControlChannel.TabPages.Count > m_ChannelPlugins.Count))
            {
                // The first page is shown before the last one goes, so the removed page is not the
                // one on display. Switching raises Deselecting on the page being left, which saves
                // it into the loaded key when a channel node is selected.
                tabControlChannel.SelectedTab = tabControlChannel.TabPages[0];
                tabControlChannel.TabPages.RemoveAt(m_ChannelPlugins.Count);
            }
            if ((tabControlItems.TabPages.Count > m_ItemPlugins.Count))
            {
                tabControlItems.SelectedTab = tabControlItems.TabPages[0];
                tabControlItems.TabPages.RemoveAt(m_ItemPlugins.Count);
            }

            if (m_RSSType.ChannelControl != null)
            {
                // The tab caption is looked up in LangDic by the control's Name, which replaces
                // the text passed to the TabPage constructor.
                Channel = new TabPage(m_RSSType.ChannelControl.Text);
                Channel.Name = m_RSSType.ChannelControl.Name;
                Channel.Text = LangDic.GetText(Channel.Name);
                Channel.Controls.Add(m_RSSType.ChannelControl);
                m_RSSType.ChannelControl.Dock = DockStyle.Fill;
                tabControlChannel.TabPages.Add(Channel);
            }
            if (m_RSSType.ItemControl != null)
            {
                Item = new TabPage(m_RSSType.ItemControl.Text);
                Item.Name = m_RSSType.ItemControl.Name;
                Item.Text = LangDic.GetText(Item.Name);
                Item.Controls.Add(m_RSSType.ItemControl);
                m_RSSType.ItemControl.Dock = DockStyle.Fill;
                tabControlItems.TabPages.Add(Item);
            }

            // Only type 0 offers adding several items at once, through both the menu entry and the
            // button.
            if (selectedFactory == 0)
            {
                toolStripItemAddMultiItems.Visible = true;
                buttonAddMultiItems.Visible = true;
            }
            else
            {
                toolStripItemAddMultiItems.Visible = false;
                buttonAddMultiItems.Visible = false;
            }
            SetCurrentTypeToLabel();
        }

        /// <summary>
        /// Builds a new project tree from the wizard's answers. The channel key gets title,
        /// description and link in FeedChannelReqComps, plus CA and NS sub-keys, and RSSType.ns
        /// becomes that new, empty NS key. Each wizard topic becomes an item node whose key holds
        /// the same three values and a CA sub-key. The root node's text stays empty.
        /// </summary>
        public void LoadInformationFromWizard()
        {
            int I = 0;
            DataKey dataKey = null;
            DataKey reqCompsKey;
            DataKey dsItem = null;
            DataKey ccaKey;
            // Clearing drops the old root together with its key, so nothing from the previous
            // project stays in the tree.
            this.treeView.Nodes.Clear();
            this.treeView.Nodes.Add("");
            dataKey = new DataKey();
            ccaKey = dataKey.CreateSubKey("CA");
            RSSType.ns = dataKey.CreateSubKey("NS");
            reqCompsKey = dataKey.CreateSubKey("FeedChannelReqComps");
            reqCompsKey.SetString("title", RSSFeedWizard.This.ChannelTitle);
            reqCompsKey.SetString("description", RSSFeedWizard.This.ChannelDesc);
            reqCompsKey.SetString("link", RSSFeedWizard.This.ChannelLink);
            this.treeView.Nodes[0].Tag = dataKey;
            // The wizard's List order becomes the item order. Item I's node is Nodes[0].Nodes[I]
            // because nodes are only appended. Each item is selected as it is added, so the
            // selection handlers run for every new node, and the final root selection leaves the
            // channel pages on show.
            for (I = 0; (I < RSSFeedWizard.This.List.Count); I++)
            {
                this.treeView.Nodes[0].Nodes.Add(RSSFeedWizard.This.List[I].TopicTitle);
                dsItem = new DataKey();
                reqCompsKey = dsItem.CreateSubKey("FeedItemReqComps");
                ccaKey = dsItem.CreateSubKey("CA");
                reqCompsKey.SetString("title", RSSFeedWizard.This.List[I].TopicTitle);
                reqCompsKey.SetString("description", RSSFeedWizard.This.List[I].TopicDesc);
                reqCompsKey.SetString("link", RSSFeedWizard.This.List[I].TopicLink);
                this.treeView.Nodes[0].Nodes[I].Tag = dsItem;
                this.treeView.SelectedNode = this.treeView.Nodes[0].Nodes[I];
            }
            this.treeView.SelectedNode = this.treeView.Nodes[0];
        }
        #endregion

        #region New methods
        /// <summary>
        /// Loads the stored settings, then the recent file list from its registry path. The
        /// constructor calls this before it sets the language, which reads the "Language" setting.
        /// </summary>
        public void LoadSettings()
        {
            Settings.Load();
            m_RecentFileList.RegPath = "Software\\Example Vendor\\RSS Channel Writer\\RecentFiles";
            m_RecentFileList.LoadList();
        }

        /// <summary>
        /// Runs before any window. With automatic updates on ("AU") the updater beside the program
        /// is asked, and its exit code 1 means that it is installing an update, so the program has
        /// to end; with AU off or no updater there is nothing to wait for.
        /// </summary>
        public static bool CheckForUpdate()
        {
            // Settings.Load runs here as well, because this runs before the main window's
            // constructor has loaded them.
            string updater = Globals.GetPath("Updater.exe");
            Settings.Load();
            if (!Settings.GetBool("AU") || !File.Exists(updater))
            {
                return false;
            }
            // The updater is started directly rather than through the shell, and this call blocks
            // until the updater exits.
            ProcessStartInfo startInfo = new ProcessStartInfo(updater, "/auto");
            startInfo.UseShellExecute = false;
            using (Process process = Process.Start(startInfo))
            {
                process.WaitForExit();
                return (process.ExitCode == 1);
            }
        }

        /// <summary>
        /// An .rcwp file opens as a project; any other file is read as an RSS feed. A file that does
        /// not exist is reported, and nothing opens.
        /// </summary>
        public void OpenDocument(string fileName)
        {
            if (!File.Exists(fileName))
            {
                MsgBox.Show(LangDic.GetText("msg_FileNotFound") + fileName, "msg_RCW", ibs.Warning, ibutton.OK);
                return;
            }
            // The extension is compared in lower case, so "Feed.RCWP" also opens as a project.
            if (Path.GetExtension(fileName).ToLower() == ".rcwp")
            {
                OpenProject(fileName);
            }
            else
            {
                ImportFeed(fileName, fileName);
            }
        }

        /// <summary>
        /// Makes an RSS feed a project of the type that the import picks, the tree rebuilt as
        /// OpenProject rebuilds it. A Google feed asks for its sub-type first, as File > New does;
        /// Cancel, or a file that is no feed, leaves the current project as it was. The project
        /// takes projectFileName as its file, so Save writes the feed back there.
        /// </summary>
        public bool ImportFeed(string fileName, string projectFileName)
        {
            int I = 0;
            int typeIndex;
            DataKey channelKey = null;
            List<DataKey> itemKeys = null;
            if (!m_ImportForm.Open(fileName))
            {
                MsgBox.Show(LangDic.GetText("msg_WrongFeedFile") + fileName, "msg_RCW", ibs.Error, ibutton.OK);
                return false;
            }
            // Indexes m_RSSTypes in the order InitializeRssFactories builds it, where 3 is the
            // Froogle type.
            typeIndex = m_ImportForm.TypeIndex;
            // The && makes the sub-type dialog appear only for type 3. Every return up to this
            // point leaves the tree, the tabs and the file name untouched.
            if (typeIndex == 3 && m_FroogleFeedTypesChooser.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // As in File > New, the old type's tabs go first: the sub-type rebuilds the Google
            // pages, which under Mono fails while the focus is in one of them.
            InitializeAndAddPlugins(typeIndex);
            if (typeIndex == 3)
            {
                (m_RSSTypes[typeIndex] as FroogleType).FroogleSelectedType = m_FroogleFeedTypesChooser.comboBoxFroogleTypes.SelectedIndex;
            }
            channelKey = m_ImportForm.Channel(m_RSSTypes[typeIndex]);
            itemKeys = m_ImportForm.Items(m_RSSTypes[typeIndex]);

            // From here on the project is replaced: the commands are enabled, the title and recent
            // list are updated, and the old items are removed.
            DisableEnableMenuStripItems(true);
            SetFileName(projectFileName);
            this.treeView.Nodes[0].Nodes.Clear();
            // The shared RSSType.ns switches to the imported channel's NS sub-key before Init, as
            // in OpenProject.
            RSSType.ns = channelKey.GetSubKey("NS");
            m_RSSTypes[typeIndex].Init(channelKey);
            this.treeView.Nodes[0].Tag = channelKey;
            // Every channel page, including the type's own page, is pointed at the new channel
            // key. Item pages get their key only when an item is selected.
            for (I = 0; (I < this.tabControlChannel.TabPages.Count); I++)
            {
                (this.tabControlChannel.TabPages[I].Controls[0] as IPlugin).RootKey = channelKey;
            }
            foreach (DataKey itemKey in itemKeys)
            {
                // Each item node is captioned with the item's title, or left empty when the key
                // has none.
                this.treeView.Nodes[0].Nodes.Add(itemKey.GetSubKey("FeedItemReqComps").GetString("title", "")).Tag = itemKey;
            }
            // Loading the keys does not count as a change. The error list is then rebuilt from
            // scratch by a full validation.
            IPlugin.m_Modified = false;
            RSSType.ResetErrors();
            OnClickValidateFeed(null, null);
            this.treeView.Nodes[0].ExpandAll();
            // Clearing the selection first makes the root a new selection, so AfterSelect reloads
            // the channel pages even if the root was already selected.
            this.treeView.SelectedNode = null;
            this.treeView.SelectedNode = this.treeView.Nodes[0];
            return true;
        }

        /// <summary>
        /// The save question of File > New: false when the user cancels, or when a save that was
        /// asked for left the project modified.
        /// </summary>
        protected bool AskSaveModified()
        {
            DialogResult answer;
            if (IPlugin.Modified)
            {
                answer = this.ShowSaveMsgBox();
                if (answer == DialogResult.Cancel)
                {
                    return false;
                }
                if (answer == DialogResult.Yes)
                {
                    this.OnFileSave(null, null);
                    // OnFileSave returns nothing, so the Modified flag shows whether the save went
                    // through. It stays true when a page refuses its values or when Save As is
                    // cancelled.
                    return !IPlugin.Modified;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the recent list, the upload, download and pinger dialogs' settings, and the
        /// settings store last. OnClosing calls this only once the window is sure to close.
        /// </summary>
        public void SaveSettings()
        {
            m_RecentFileList.SaveList();
            m_FileTransferProtocol.SaveSettings();
            m_OpenFileFromInet.SaveSettings();
            m_Pinger.SaveSettings();
            Settings.Save();
        }

        /// <summary>
        /// Asks Yes/No/Cancel about saving, naming only the file part of m_FileName. Example:
        /// "C:\feeds\news.rcwp" gives "news.rcwp". A name with no backslash gives LastIndexOf -1,
        /// so Substring(0) keeps the whole name. An untitled project leaves the name null, which
        /// the concatenation treats as empty.
        /// </summary>
        protected DialogResult ShowSaveMsgBox()
        {
            string FileName = null;
            string Message = null;
            if (!string.IsNullOrEmpty(m_FileName))
            {
                FileName = m_FileName.Substring((m_FileName.LastIndexOf('\\') + 1));
            }
            Message = (LangDic.GetText("message_TheFile") + (FileName + LangDic.GetText("message_HasChanged")));
            return MsgBox.Show(Message, "msg_RCW", ibs.Warning, ibutton.YesNoCancel);
        }

        /// <summary>
        /// Shows the current type's name and icon on the tool strip. For image index 3 the text is
        /// the Froogle sub-type chosen in the chooser's combo box. The icon is taken from
        /// imageListTypes at the type's ImageIndex, so that index must lie within the list's four
        /// images.
        /// </summary>
        protected void SetCurrentTypeToLabel()
        {
            if (m_RSSType.ImageIndex == 3)
            {
                this.toolStripLabelType.Text = "Google RSS: " + m_FroogleFeedTypesChooser.comboBoxFroogleTypes.Text;
            }
            else
            {
                this.toolStripLabelType.Text = m_RSSType.Text;
            }
            this.toolStripLabelType.Image = this.imageListTypes.Images[m_RSSType.ImageIndex];
        }

        /// <summary>
        /// Sets m_FileName and the window title. Only a real path goes into the recent file list;
        /// null gives the untitled caption.
        /// </summary>
        protected void SetFileName(string fileName)
        {
            m_FileName = fileName;
            if ((fileName == null))
            {
                this.Text = ("RSS Channel Writer - " + LangDic.GetString("Str_Untitled", "text"));
            }
            else
            {
                this.Text = ("RSS Channel Writer - " + fileName);
                m_RecentFileList.AddFile(fileName);
            }
        }

        /// <summary>
        /// Builds the four feed types in a fixed order that every index in this class relies on.
        /// Each type is registered with the new-project dialog under its text, info and icon, and
        /// the change tracking is wired into its own pages.
        /// </summary>
        public void InitializeRssFactories()
        {
            int I = 0;
            RSSType rssType = null;
            m_RSSTypes = new List<RSSType>();
            m_RSSTypes.Add(new RSSType("SimpleRSS", 0));
            m_RSSTypes.Add(new SimpleRSSPodcast("SimplePodc", 1));
            m_RSSTypes.Add(new ITunesType("iTunes", 2));
            m_RSSTypes.Add(new FroogleType("Froogle", 3));
            for (I = 0; (I < m_RSSTypes.Count); I++)
            {
                rssType = m_RSSTypes[I];
                m_CreateNewProject.AddFactory(rssType.Text, rssType.Info, rssType.ImageIndex);
                if ((rssType.ChannelControl != null))
                {
                    this.ApplyEventHandler(rssType.ChannelControl);
                }
                if ((rssType.ItemControl != null))
                {
                    this.ApplyEventHandler(rssType.ItemControl);
                }
            }
        }

        /// <summary>
        /// Writes the project in the order OpenProject reads it: a uint signature, a uint version
        /// 0, the type ID as a length-prefixed BinaryWriter string, the item count as a uint, then
        /// the channel key and each item key in tree order, each written by DataKey.Save.
        /// FileMode.Create replaces an existing file.
        /// </summary>
        public void SaveProject(string fileName)
        {
            int I = 0;
            // Written as it stands. OpenProject reads this value and the version back and discards
            // both.
            uint signature = 1886806898u;
            uint version = 0u;
            uint itemCount;
            string typeID = null;
            DataKey channelKey = null;
            DataKey itemKey = null;
            BinaryWriter writer = null;
            using FileStream fileStream = new FileStream(fileName, FileMode.Create);
            writer = new BinaryWriter(fileStream);
            typeID = m_RSSType.ID;
            // The count is taken once, and the loop below writes exactly that many item keys.
            itemCount = (uint)this.treeView.Nodes[0].Nodes.Count;
            writer.Write(signature);
            writer.Write(version);
            writer.Write(typeID);
            writer.Write(itemCount);
            channelKey = this.treeView.Nodes[0].Tag as DataKey;
            channelKey.Save(writer);
            for (I = 0; (I != (int)itemCount); I++)
            {
                itemKey = this.treeView.Nodes[0].Nodes[I].Tag as DataKey;
                itemKey.Save(writer);
            }
            writer.Close();
            fileStream.Close();
        }

        /// <summary>
        /// Reads a .rcwp file back in SaveProject's order and rebuilds the tree. The stored type ID
        /// picks the entry of m_RSSTypes, that type is initialised with the channel key and its
        /// pages are put on the tabs, and one node is added per item key, captioned with its title.
        /// An ID that matches none of the four types gives index -1, which the list indexer rejects
        /// with an exception.
        /// </summary>
        public void OpenProject(string fileName)
        {
            int I = 0;
            uint itemCount;
            string typeID = null;
            DataKey channelKey = null;
            DataKey itemKey = null;
            DataKey reqCompsKey = null;
            TreeNode itemNode = null;
            BinaryReader reader = null;
            using FileStream fileStream = new FileStream(fileName, FileMode.Open);
            reader = new BinaryReader(fileStream);
            // Signature and version, read only to move past them.
            reader.ReadUInt32();
            reader.ReadUInt32();
            typeID = reader.ReadString();
            itemCount = reader.ReadUInt32();
            DisableEnableMenuStripItems(true);
            SetFileName(fileName);
            this.treeView.Nodes[0].Nodes.Clear();
            channelKey = new DataKey();
            channelKey.Load(reader);
            RSSType.ns = channelKey.GetSubKey("NS");
            // Init receives the channel key before InitializeAndAddPlugins makes this type
            // current. ImportFeed does these two steps the other way round.
            m_RSSTypes[GetRSSTypeIndex(typeID)].Init(channelKey);
            InitializeAndAddPlugins(GetRSSTypeIndex(typeID));
            this.treeView.Nodes[0].Tag = channelKey;
            for (I = 0; (I < this.tabControlChannel.TabPages.Count); I++)
            {
                (this.tabControlChannel.TabPages[I].Controls[0] as IPlugin).RootKey = channelKey;
            }
            // Keys are read one after another from the same reader, so the stored count must match
            // the number of keys SaveProject wrote.
            for (I = 0; (I != (int)itemCount); I++)
            {
                itemKey = new DataKey();
                itemKey.Load(reader);
                reqCompsKey = itemKey.GetSubKey("FeedItemReqComps");
                itemNode = this.treeView.Nodes[0].Nodes.Add(reqCompsKey.GetString("title", ""));
                itemNode.Tag = itemKey;
                this.treeView.Focus();
            }
            reader.Close();
            fileStream.Close();
            IPlugin.m_Modified = false;
            RSSType.ResetErrors();
            OnClickValidateFeed(null, null);
            this.treeView.Nodes[0].ExpandAll();
            // Same reselection as in ImportFeed, so the channel pages load the new key.
            this.treeView.SelectedNode = null;
            this.treeView.SelectedNode = this.treeView.Nodes[0];
        }

        /// <summary>
        /// Asks each tab page of the selected node's kind, in tab order, to validate and write its
        /// values into the node's key. The first page that refuses is brought to the front and
        /// false is returned, so callers abandon their action with that page in view; with nothing
        /// selected the result is also false. Example: with three item pages where the second
        /// refuses, the first has already saved and the third is not asked.
        /// </summary>
        public bool TotalValidateAndSave()
        {
            int I = 0;
            if ((this.treeView.SelectedNode == null))
            {
                return false;
            }
            if ((this.treeView.SelectedNode.Parent == null))
            {
                for (I = 0; (I < this.tabControlChannel.TabPages.Count); I++)
                {
                    if (!(this.tabControlChannel.TabPages[I].Controls[0] as IPlugin).ValidateAndSave())
                    {
                        this.tabControlChannel.SelectedIndex = I;
                        return false;
                    }
                }
            }
            else
            {
                for (I = 0; (I < this.tabControlItems.TabPages.Count); I++)
                {
                    if (!(this.tabControlItems.TabPages[I].Controls[0] as IPlugin).ValidateAndSave())
                    {
                        this.tabControlItems.SelectedIndex = I;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Searches linearly by ID using string.Equals, which compares ordinally and
        /// case-sensitively, and returns -1 when no type matches.
        /// </summary>
        public int GetRSSTypeIndex(string ID)
        {
            int I = 0;
            for (I = 0; (I < m_RSSTypes.Count); I++)
            {
                if (m_RSSTypes[I].ID.Equals(ID))
                {
                    return I;
                }
            }
            return -1;
        }

        /// <summary>
        /// Adjusts the window to the kind of node selected: value is true for an item and false for
        /// the channel. The item commands follow value, the channel panel shows only for the
        /// channel, and the item panel shows only for an item. A node must be selected when this is
        /// called.
        /// </summary>
        protected void DisableItemButtons(bool value)
        {
            buttonRemoveItem.Enabled = value;
            buttonCloneItem.Enabled = value;
            buttonMoveItemDown.Enabled = value;
            buttonMoveItemUp.Enabled = value;
            deleteItemToolStripMenuItem.Enabled = value;
            cloneToolStripMenuItem.Enabled = value;
            moveUpToolStripMenuItem.Enabled = value;
            moveDownToolStripMenuItem.Enabled = value;
            panelRSSChannel.Visible = !value;
            panelRSSChannel.Enabled = !value;
            panelRSSItem.Visible = value;
            panelRSSItem.Enabled = value;
            // The Parent test keeps the root, whose Index is also 0, out of these checks. The
            // first item cannot move up.
            if ((this.treeView.SelectedNode.Index == 0) && (this.treeView.SelectedNode.Parent != null))
            {
                buttonMoveItemUp.Enabled = false;
                moveUpToolStripMenuItem.Enabled = false;
            }
            // Example: with 3 items, the item at index 2 equals 3 - 1 and cannot move down.
            if ((this.treeView.SelectedNode.Index == (this.treeView.Nodes[0].Nodes.Count - 1)) && (this.treeView.SelectedNode.Parent != null))
            {
                buttonMoveItemDown.Enabled = false;
                moveDownToolStripMenuItem.Enabled = false;
            }
            this.treeView.Focus();
        }

        #region Eventmethods

        /// <summary>
        /// Walks a control and all of its descendants recursively, hooking the shared handlers by
        /// control type. Text, check, value and tree-check changes feed the Modified tracking,
        /// Enter fills the information panel, and text boxes also get the Ctrl+A handler. A tab
        /// control also gets the handler that clears the information panel when its page changes.
        /// </summary>
        public void ApplyEventHandler(Control control)
        {
            int I = 0;
            TextBox textBox;
            MaskedTextBox mtBox;
            CheckBox checkBox;
            ComboBox combBox;
            DateTimePicker datTimePick;
            NumericUpDown numUpDow;
            TreeView treeView;
            TabControl tabContr;
            Button button = null;
            button = (control as Button);
            if ((button != null))
            {
                button.Enter += m_FocusEnter;
            }
            textBox = (control as TextBox);
            if ((textBox != null))
            {
                textBox.TextChanged += m_TextChanged;
                textBox.Enter += m_FocusEnter;
                textBox.KeyDown += m_KeyDownEvent;
            }
            mtBox = (control as MaskedTextBox);
            if ((mtBox != null))
            {
                mtBox.TextChanged += m_TextChanged;
            }
            checkBox = (control as CheckBox);
            if ((checkBox != null))
            {
                checkBox.CheckedChanged += m_CheckedChanged;
            }
            combBox = (control as ComboBox);
            if ((combBox != null))
            {
                combBox.TextChanged += m_TextChanged;
                combBox.Enter += m_FocusEnter;
            }
            datTimePick = (control as DateTimePicker);
            if ((datTimePick != null))
            {
                datTimePick.ValueChanged += m_ValueChanged;
                datTimePick.Enter += m_FocusEnter;
            }
            numUpDow = (control as NumericUpDown);
            if ((numUpDow != null))
            {
                numUpDow.ValueChanged += m_ValueChanged;
                numUpDow.Enter += m_FocusEnter;
            }
            treeView = (control as TreeView);
            if ((treeView != null))
            {
                treeView.AfterCheck += m_TreeViewChecked;
            }
            tabContr = (control as TabControl);
            if ((tabContr != null))
            {
                for (I = 0; (I < tabContr.TabCount); I++)
                {
                    this.ApplyEventHandler(tabContr.TabPages[I]);
                }
                tabContr.SelectedIndexChanged += m_SelectionChanged;
            }
            for (I = 0; (I < control.Controls.Count); I++)
            {
                this.ApplyEventHandler(control.Controls[I]);
            }
        }

        /// <summary>
        /// When the tree gets the focus, the root and every item go back to white, clearing the
        /// beige mark that OnFocusLeave put on the selected node.
        /// </summary>
        private void OnFocusEnter(object sender, System.EventArgs e)
        {
            int I;
            this.treeView.Nodes[0].BackColor = Color.White;
            for (I = 0; (I != this.treeView.Nodes[0].Nodes.Count); I++)
            {
                this.treeView.Nodes[0].Nodes[I].BackColor = Color.White;
            }
        }

        /// <summary>
        /// Runs before the selection moves. The page on show saves into the key of the node that is
        /// still selected, then that key's errors are dropped from the list and validated again.
        /// Only the visible tab saves here, because the other tabs saved when they were left.
        /// Nothing happens without a selected node or for the placeholder root, which has no Tag.
        /// </summary>
        private void OnBeforSelectTreeView(object sender, TreeViewCancelEventArgs e)
        {
            DataKey dataKey;
            TreeNode chNode = null;
            chNode = this.treeView.SelectedNode;
            if (((chNode == null) || (chNode.Tag == null)))
            {
                return;
            }
            // The error list updates are bracketed by BeginErrors and EndErrors, as in the move
            // handlers.
            RSSType.BeginErrors();
            dataKey = (chNode.Tag as DataKey);
            if ((chNode.Parent == null))
            {
                (this.tabControlChannel.SelectedTab.Controls[0] as IPlugin).ValidateAndSave();
                RSSType.DeleteErrorsFromList(dataKey);
                m_RSSType.ValidateChannel(dataKey);
            }
            else
            {
                (this.tabControlItems.SelectedTab.Controls[0] as IPlugin).ValidateAndSave();
                RSSType.DeleteErrorsFromList(dataKey);
                m_RSSType.ValidateItem(dataKey);
            }
            RSSType.EndErrors();
        }

        /// <summary>
        /// Loads the newly selected node's key into the pages of its kind through RootKey, with
        /// m_CanModify off so the change events this raises do not mark the project modified. For
        /// an item, IPlugin.NoTextChange is held true across the RootKey assignments.
        /// </summary>
        private void OnAfterSelectTreeView(object sender, TreeViewEventArgs e)
        {
            int I = 0;
            DataKey nodeKey = null;
            m_CanModify = false;
            nodeKey = (e.Node.Tag as DataKey);
            if ((e.Node.Parent == null))
            {
                this.DisableItemButtons(false);
                for (I = 0; (I < tabControlChannel.TabPages.Count); I++)
                {
                    (tabControlChannel.TabPages[I].Controls[0] as IPlugin).RootKey = nodeKey;
                }
            }
            else
            {
                this.DisableItemButtons(true);
                // Checked before the pages receive the key. A Froogle item without this sub-key
                // opens on the last tab, which InitializeAndAddPlugins fills with the type's own
                // item page.
                bool hasNoFroogleKey = ((nodeKey.SubKeys.ContainsKey("FeedItemFroogleComps") != true));
                IPlugin.NoTextChange = true;
                for (I = 0; (I < this.tabControlItems.TabPages.Count); I++)
                {
                    (this.tabControlItems.TabPages[I].Controls[0] as IPlugin).RootKey = nodeKey;
                }
                IPlugin.NoTextChange = false;
                if (m_RSSType.ID.Equals("Froogle") && hasNoFroogleKey)
                {
                    tabControlItems.SelectedIndex = (tabControlItems.TabCount - 1);
                }
            }
            m_CanModify = true;
        }
        /// <summary>
        /// Re-expands the whole tree as soon as any node collapses, so all items stay visible.
        /// BeginUpdate and EndUpdate prevent repainting in between.
        /// </summary>
        private void OnAfterCollapse(object sender, TreeViewEventArgs e)
        {
            treeView.BeginUpdate();
            treeView.ExpandAll();
            treeView.EndUpdate();
        }
        /// <summary>
        /// File &gt; New. After the same save question as AskSaveModified, the new-project dialog
        /// picks a type, and type 3 also asks for the Froogle sub-type; Cancel in either dialog
        /// leaves the current project as it was. The tree is then replaced by a fresh untitled root
        /// whose key holds CA and an NS sub-key, the channel pages point at that key, the type is
        /// initialised, and the error list, Modified flag and title are reset.
        /// </summary>
        private void OnClickMenuStripCreateNewProject(object sender, EventArgs e)
        {
            var answer = default(DialogResult);
            DataKey dataKey = null;
            int I = 0;
            DataKey caKey;
            if ((IPlugin.Modified == true))
            {
                answer = this.ShowSaveMsgBox();
                if ((answer == DialogResult.Cancel))
                {
                    return;
                }
                if ((answer == DialogResult.Yes))
                {
                    this.OnFileSave(null, null);
                    if ((IPlugin.Modified == true))
                    {
                        return;
                    }
                }
            }
            if ((this.m_CreateNewProject.ShowDialog() != DialogResult.OK))
            {
                return;
            }
            // For type 3 the tabs are switched only after the sub-type dialog returns OK.
            if ((this.m_CreateNewProject.SelectedFactory != 3))
            {
                DisableEnableMenuStripItems(true);
                InitializeAndAddPlugins(m_CreateNewProject.SelectedFactory);
            }
            else if ((m_FroogleFeedTypesChooser.ShowDialog() != DialogResult.OK))
            {
                return;
            }
            else
            {
                DisableEnableMenuStripItems(true);
                InitializeAndAddPlugins(m_CreateNewProject.SelectedFactory);
            }
            // Mono selects another node while the old tree is removed; nothing is selected here.
            this.treeView.SelectedNode = null;
            this.treeView.Nodes.Clear();
            this.treeView.Nodes.Add(LangDic.GetString("Str_UntitledFeed", "text"));
            dataKey = new DataKey();
            this.treeView.Nodes[0].Tag = dataKey;
            caKey = dataKey.CreateSubKey("CA");
            RSSType.ns = dataKey.CreateSubKey("NS");
            // The NS sub-key starts with every name-value pair of the chosen type's m_NameDic.
            foreach (KeyValuePair<string, string> pair in m_RSSTypes[m_CreateNewProject.SelectedFactory].m_NameDic)
            {
                RSSType.ns.SetString(pair.Key, pair.Value);
            }
            this.treeView.SelectedNode = this.treeView.Nodes[0];
            for (I = 0; (I < this.tabControlChannel.TabPages.Count); I++)
            {
                (this.tabControlChannel.TabPages[I].Controls[0] as IPlugin).RootKey = dataKey;
            }
            if ((this.m_CreateNewProject.SelectedFactory == 3))
            {
                (this.m_RSSType as FroogleType).FroogleSelectedType = m_FroogleFeedTypesChooser.comboBoxFroogleTypes.SelectedIndex;
                dataKey.SetInt("FroogleSelectedType", m_FroogleFeedTypesChooser.comboBoxFroogleTypes.SelectedIndex);
            }
            // Init runs after the sub-type has been set.
            m_RSSTypes[m_CreateNewProject.SelectedFactory].Init(dataKey);
            this.treeView.SelectedNode = this.treeView.Nodes[0];
            RSSType.ResetErrors();
            // A new project starts unmodified.
            IPlugin.Modified = false;
            SetFileName(null);
        }

        /// <summary>
        /// Saves without asking for a path when the project already has one: .rcwp files through
        /// SaveProject, any other extension by generating the current type's feed. The pages save
        /// into the keys first; if one refuses, nothing is written and Modified keeps its value.
        /// Untitled projects go to Save As.
        /// </summary>
        private void OnFileSave(object sender, EventArgs e)
        {
            string Extension = null;
            if (!this.TotalValidateAndSave())
            {
                return;
            }
            if ((m_FileName == null))
            {
                OnFileSaveAs(null, null);
            }
            else
            {
                // The comparison is exact, so only a lower-case ".rcwp" is saved as a project
                // here.
                Extension = System.IO.Path.GetExtension(m_FileName);
                if ((Extension == ".rcwp"))
                {
                    SaveProject(m_FileName);
                }
                else
                {
                    this.m_RSSType.GenerateRSS(this.treeView, m_FileName);
                }
                IPlugin.Modified = false;
            }
        }

        /// <summary>
        /// Asks for a path and saves there. The pages save first and the whole feed is validated,
        /// so the error counts below are current. Choosing .rcwp makes that path the project's
        /// file; choosing a feed generates it without changing m_FileName.
        /// </summary>
        private void OnFileSaveAs(object sender, EventArgs e)
        {
            int NumberOfWarnings = 0;
            int NumberOfErrors = 0;
            string Extension = null;
            if (!this.TotalValidateAndSave())
            {
                return;
            }
            OnClickValidateFeed(sender, e);
            if ((this.saveFileDialog.ShowDialog() != DialogResult.OK))
            {
                return;
            }
            Extension = System.IO.Path.GetExtension(saveFileDialog.FileName);
            if ((Extension == ".rcwp"))
            {
                SetFileName(saveFileDialog.FileName);
                SaveProject(saveFileDialog.FileName);
            }
            else
            {
                // An unregistered copy is asked whether to register. Yes opens the registration
                // form and saves nothing; No goes on to write the feed.
                if (((Protection.Registered != true) && (MsgBox.Show(LangDic.GetText("strNotRegVersion"), "msg_RCW", ibs.Question, ibutton.YesNo) == DialogResult.Yes)))
                {
                    RegisterForm.ShowForm();
                    return;
                }
                // With the "VS" setting on, any error or warning asks again, and only Yes writes
                // the feed. Example: 0 errors and 2 warnings still show the question, while 0 and
                // 0 write at once.
                if ((Settings.GetBool("VS") == true))
                {
                    NumberOfErrors = RSSType.CountErrors();
                    NumberOfWarnings = RSSType.CountWarnings();
                    if ((((NumberOfErrors != 0) || (NumberOfWarnings != 0)) && (MsgBox.Show(RSSType.GenerateMessageStr(NumberOfErrors, NumberOfWarnings), "msg_RCW", ibs.Warning, ibutton.YesNoCancel) != DialogResult.Yes)))
                    {
                        return;
                    }
                }
                m_RSSType.GenerateRSS(treeView, saveFileDialog.FileName);
            }
            // Reached by both branches, so a written feed also counts as unmodified.
            IPlugin.Modified = false;
        }

        /// <summary>
        /// Appends an item once the current pages have saved. Its key holds only a CA sub-key, and
        /// selecting it loads that empty key into the item pages under the localised default title.
        /// </summary>
        private void OnClickMenuStripAddNewItem(object sender, EventArgs e)
        {
            TreeNode chNode;
            DataKey DK;
            if (!this.TotalValidateAndSave())
            {
                return;
            }
            chNode = this.treeView.Nodes[0].Nodes.Add(LangDic.GetString("Str_ItemTitle", "text"));
            DK = new DataKey();
            chNode.Tag = DK;
            DK.CreateSubKey("CA");
            this.treeView.Focus();
            this.treeView.Nodes[0].ExpandAll();
            this.treeView.SelectedNode = chNode;
            IPlugin.m_Modified = true;
        }

        private void OnClickDeleteItem(object sender, EventArgs e)
        {
            // Acts only on an item, and only while the tree has the focus.
            if (treeView.SelectedNode.Parent != null && treeView.Focused)
            {
                // Mono selects nothing once the selected node is removed, so the node that Windows
                // selects then (the next item, else the one before, else the channel) is set here.
                TreeNode nextNode = this.treeView.SelectedNode.NextNode ?? this.treeView.SelectedNode.PrevNode ?? this.treeView.SelectedNode.Parent;
                // With the "ABD" setting on, the user confirms the deletion first.
                if (Settings.GetBool("ABD") == true)
                {
                    if (MsgBox.Show(LangDic.GetText("msg_DeleteItem"), "msg_RCW", ibs.Question, ibutton.YesNo) == DialogResult.Yes)
                    {
                        // The item's errors leave the list before its node goes, so no error entry
                        // refers to a removed key.
                        RSSType.DeleteErrorsFromList(this.treeView.SelectedNode.Tag as DataKey);
                        this.treeView.SelectedNode.Remove();
                        this.treeView.SelectedNode = nextNode;
                        IPlugin.Modified = true;
                    }
                }
                else
                {
                    RSSType.DeleteErrorsFromList(this.treeView.SelectedNode.Tag as DataKey);
                    this.treeView.SelectedNode.Remove();
                    this.treeView.SelectedNode = nextNode;
                    IPlugin.Modified = true;
                }
            }

        }

        /// <summary>
        /// Swaps the selected item with the one above it by moving that neighbour below it, so the
        /// selected node itself never leaves the tree. Example: with items A, B, C and C selected
        /// at 2, B is removed, giving A, C, then inserted at 2, giving A, C, B. Both keys' errors
        /// are rebuilt in their new order, and the buttons are then recomputed for the new index.
        /// The command is disabled at index 0, where SelNodeIndex - 1 would be out of range.
        /// </summary>
        private void OnClickMoveUp(object sender, EventArgs e)
        {
            TreeNode PrevNode = null;
            int SelNodeIndex;
            DataKey DKPrev, DKCur;
            TreeNode SelNode = null;
            if (!this.TotalValidateAndSave())
            {
                return;
            }
            SelNodeIndex = this.treeView.SelectedNode.Index;
            PrevNode = this.treeView.Nodes[0].Nodes[SelNodeIndex - 1];
            SelNode = this.treeView.Nodes[0].Nodes[SelNodeIndex];
            DKPrev = PrevNode.Tag as DataKey;
            DKCur = SelNode.Tag as DataKey;
            RSSType.BeginErrors();
            RSSType.DeleteErrorsFromList(DKCur);
            RSSType.DeleteErrorsFromList(DKPrev);
            PrevNode.Remove();
            this.treeView.Nodes[0].Nodes.Insert(SelNodeIndex, PrevNode);
            m_RSSType.ValidateItem(DKCur);
            m_RSSType.ValidateItem(DKPrev);
            DisableItemButtons(true);
            RSSType.EndErrors();
        }

        /// <summary>
        /// Mirror of OnClickMoveUp: the item below moves to the selected index. Example: with A, B,
        /// C and A selected at 0, B is removed, giving A, C, then inserted at 0, giving B, A, C.
        /// The command is disabled for the last item, where index + 1 would be out of range.
        /// </summary>
        private void OnClickMoveDown(object sender, EventArgs e)
        {
            TreeNode NextNode;
            int SelNodeIndex;
            DataKey DKNext, DKCur;
            TreeNode SelNode = null;
            if (!this.TotalValidateAndSave())
            {
                return;
            }
            SelNodeIndex = this.treeView.SelectedNode.Index;
            SelNode = this.treeView.Nodes[0].Nodes[SelNodeIndex];
            NextNode = this.treeView.Nodes[0].Nodes[SelNodeIndex + 1];
            DKCur = SelNode.Tag as DataKey;
            DKNext = NextNode.Tag as DataKey;
            RSSType.BeginErrors();
            RSSType.DeleteErrorsFromList(DKCur);
            RSSType.DeleteErrorsFromList(DKNext);
            NextNode.Remove();
            this.treeView.Nodes[0].Nodes.Insert(SelNodeIndex, NextNode);
            m_RSSType.ValidateItem(DKNext);
            m_RSSType.ValidateItem(DKCur);
            DisableItemButtons(true);
            RSSType.EndErrors();
        }

        /// <summary>
        /// Copies the selected item with a cloned key, selects the copy and validates it.
        /// ResetErrorIndex runs before that validation.
        /// </summary>
        private void OnClickCloneItem(object sender, EventArgs e)
        {
            TreeNode cloneNode = null;
            if (!this.TotalValidateAndSave())
            {
                return;
            }
            // The copy is appended at the end of the list, not next to the original.
            cloneNode = this.treeView.Nodes[0].Nodes.Add(this.treeView.SelectedNode.Text);
            cloneNode.Tag = (this.treeView.SelectedNode.Tag as DataKey).Clone();
            this.treeView.SelectedNode = cloneNode;
            RSSType.ResetErrorIndex();
            m_RSSType.ValidateItem(this.treeView.SelectedNode.Tag as DataKey);
        }

        /// <summary>
        /// Marks the selected node beige when the tree loses the focus, so it stays visible while
        /// the pages are edited. OnFocusEnter clears the mark.
        /// </summary>
        private void OnFocusLeave(object sender, EventArgs e)
        {
            // Mono also moves the focus while an opening rebuilds the tabs, when no node is selected.
            if ((this.treeView.SelectedNode != null))
            {
                this.treeView.SelectedNode.BackColor = Color.Beige;
            }
        }

        /// <summary>
        /// Shows the generated feed in the preview dialog. An unregistered copy is first asked to
        /// register, and Yes ends here. The selected node's pages save and its errors are refreshed
        /// before the whole tree is written to a temp .xml file.
        /// </summary>
        private void OnClickViewXmlCode(object sender, EventArgs e)
        {
            if (((Protection.Registered != true) && (MsgBox.Show(LangDic.GetText("strNotRegVersion"), "msg_RCW", ibs.Question, ibutton.YesNo) == DialogResult.Yes)))
            {
                RegisterForm.ShowForm();
                return;
            }
            if (!this.TotalValidateAndSave())
            {
                return;
            }
            if ((this.treeView.SelectedNode != null))
            {
                RSSType.DeleteErrorsFromList(this.treeView.SelectedNode.Tag as DataKey);
                if ((this.treeView.SelectedNode.Parent == null))
                {
                    m_RSSType.ValidateChannel(this.treeView.SelectedNode.Tag as DataKey);
                }
                else
                {
                    m_RSSType.ValidateItem(this.treeView.SelectedNode.Tag as DataKey);
                }
            }
            // GetTempFileName creates a ".tmp" file. Because the extension is then changed, the
            // feed is written to a different path. Both go once the preview is closed.
            GeneratedFileName = System.IO.Path.GetTempFileName();
            GeneratedFileName = Path.ChangeExtension(GeneratedFileName, ".xml");
            m_RSSType.GenerateRSS(this.treeView, GeneratedFileName);
            m_RSSPreview.ShowDialog();
            System.IO.File.Delete(GeneratedFileName);
            System.IO.File.Delete(Path.ChangeExtension(GeneratedFileName, ".tmp"));
        }

        private void OnClickOptions(object sender, EventArgs e)
        {
            m_OptionsForm.ShowDialog();
        }

        /// <summary>
        /// Same steps as the XML preview, but without the registration question, writing HTML
        /// through GenerateHTML to a temp .html file.
        /// </summary>
        private void OnViewHtmlCode(object sender, EventArgs e)
        {

            if (!this.TotalValidateAndSave()) 
				return;

			if ((this.treeView.SelectedNode != null)) {
				RSSType.DeleteErrorsFromList(this.treeView.SelectedNode.Tag as DataKey);
				if ((this.treeView.SelectedNode.Parent == null)) {
					m_RSSType.ValidateChannel(this.treeView.SelectedNode.Tag as DataKey);
				}
				else {
					m_RSSType.ValidateItem(this.treeView.SelectedNode.Tag as DataKey);
				}
			}
			GeneratedFileName = System.IO.Path.GetTempFileName();
			GeneratedFileName = Path.ChangeExtension(GeneratedFileName, ".html");
			m_RSSType.GenerateHTML(this.treeView, GeneratedFileName);
			m_RSSPreview.ShowDialog();
			System.IO.File.Delete(GeneratedFileName);
			System.IO.File.Delete(Path.ChangeExtension(GeneratedFileName, ".tmp"));
        }

        /// <summary>
        /// Goes through Close, so OnClosing still asks about saving.
        /// </summary>
        private void OnClickMenuStripExit(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The upload dialog sends GeneratedFileName. The temp files are deleted however that
        /// dialog returns.
        /// </summary>
        private void OnClickFileTransferProtocol(object sender, EventArgs e)
        {
            if (!this.TotalValidateAndSave())
            {
                return;
            }
            // The whole feed is validated before the temp file is generated, but errors found here
            // do not stop the upload.
            this.OnClickValidateFeed(sender, e);
            GeneratedFileName = System.IO.Path.GetTempFileName();
            GeneratedFileName = Path.ChangeExtension(GeneratedFileName, ".xml");
            this.m_RSSType.GenerateRSS(this.treeView, GeneratedFileName);
            this.m_FileTransferProtocol.ShowDialog();
            System.IO.File.Delete(GeneratedFileName);
            System.IO.File.Delete(Path.ChangeExtension(GeneratedFileName, ".tmp"));
        }

        /// <summary>
        /// File &gt; Wizard. After the save question, an OK from the wizard switches to its chosen
        /// type and builds the tree from its answers. The result is marked modified because it
        /// exists only in memory.
        /// </summary>
        private void OnClickWizard(object sender, EventArgs e)
        {
            DialogResult answer = default(DialogResult);
            if ((IPlugin.Modified == true))
            {
                answer = this.ShowSaveMsgBox();
                if ((answer == DialogResult.Cancel))
                {
                    return;
                }
                if ((answer == DialogResult.Yes))
                {
                    this.OnFileSave(null, null);
                    if ((IPlugin.Modified == true))
                    {
                        return;
                    }
                }
            }
            if ((this.m_RSSFeedWizard.ShowDialog() == DialogResult.OK))
            {
                DisableEnableMenuStripItems(true);
                InitializeAndAddPlugins(RSSFeedWizard.This.SelectedType);
                LoadInformationFromWizard();
                IPlugin.Modified = true;
            }
        }

        /// <summary>
        /// Any edit restarts the search at the first item. Find Next is enabled only while the box
        /// holds text.
        /// </summary>
        private void OnTextChangedSearch(object sender, EventArgs e)
        {
            m_SearchTextChanged = true;
            if ((string.IsNullOrEmpty(this.textBoxSearch.Text) == true))
            {
                this.buttonFindNext.Enabled = false;
            }
            else
            {
                this.buttonFindNext.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the recent documents submenu each time it opens and gives each entry the
        /// OnClickRecentList handler.
        /// </summary>
        private void OnDropDownOpening(object sender, EventArgs e)
        {
            this.m_RecentFileList.UpdateMenu(this.recentDocumentsToolStripMenuItem, new EventHandler(this.OnClickRecentList));
        }

        private void OnFileDropDownOpening(object sender, EventArgs e)
        {
            this.m_RecentFileList.InitMenu(this.recentDocumentsToolStripMenuItem);
        }

        private void OnClickPinger(object sender, EventArgs e)
        {
            this.m_Pinger.ShowDialog();
            // After the pinger closes, PingClosed decides whether the registration form follows.
            if ((this.m_Pinger.PingClosed == true))
            {
                RegisterForm.ShowForm();
            }
        }

        /// <summary>
        /// Full validation. The error list is cleared, the visible pages save, and then the channel
        /// and every item are validated in tree order. It also runs after opening and importing, in
        /// Save As, and before an upload.
        /// </summary>
        private void OnClickValidateFeed(object sender, EventArgs e)
        {
            int I = 0;
            RSSType.ResetErrors();
            // The result is ignored, so validation runs even when a page refuses its values.
            this.TotalValidateAndSave();
            m_RSSType.ValidateChannel(this.treeView.Nodes[0].Tag as DataKey);
            for (I = 0; (I < (this.treeView.Nodes[0].Nodes.Count)); I++)
            {
                RSSType.DeleteErrorsFromList(this.treeView.Nodes[0].Nodes[I].Tag as DataKey);
                m_RSSType.ValidateItem(this.treeView.Nodes[0].Nodes[I].Tag as DataKey);
            }
        }

        /// <summary>
        /// Jumps from the clicked error to its source. GetTreeViewNodeIndex gives -1 for the
        /// channel key and otherwise the item index. Selecting the node loads its pages before
        /// SelectErrorControl looks for the control in the matching tab control, and that control
        /// then gets the focus. An item must be selected in the list, because SelectedItems[0] is
        /// read.
        /// </summary>
        private void OnClickErrorList(object sender, EventArgs e)
        {
            TabControl tabControl = null;
            Control ctrl = null;
            var ErrorInfo = (listView.SelectedItems[0].Tag as RSSType.ErrorListInfo);
            var ErrorIndex = RSSType.GetTreeViewNodeIndex(ErrorInfo.ErrorDataKey);
            treeView.Focus();
            if (ErrorIndex == -1)
            {
                tabControl = tabControlChannel;
                this.treeView.SelectedNode = treeView.Nodes[0];
            }
            else
            {
                tabControl = tabControlItems;
                this.treeView.SelectedNode = treeView.Nodes[0].Nodes[ErrorIndex];
            }
            ctrl = RSSType.SelectErrorControl(tabControl, ErrorInfo);
            if ((ctrl != null))
            {
                ctrl.Focus();
            }
        }
        private void OnClickRegister(object sender, EventArgs e)
        {
            RegisterForm.ShowForm();
        }

        private void OnClickAbout(object sender, EventArgs e)
        {
            this.m_AboutForm.ShowDialog();
        }

        private void OnClickUpdater(object sender, EventArgs e)
        {
            // Starts the updater on demand. Unlike CheckForUpdate, it does not look at the AU
            // setting or read an exit code.
            Globals.DoShellCommand(Globals.GetPath("Updater.exe"));
        }

        /// <summary>
        /// Module1.SearchIndex is the index where the next search starts, and Module1.SearchFound
        /// records whether this pass has found anything. The match is a case-insensitive substring
        /// of the node text.
        /// </summary>
        private void OnClickFindNext(object sender, EventArgs e)
        {
            string str = null;
            string Search = null;
            if ((m_SearchTextChanged == true))
            {
                Module1.SearchIndex = 0;
            }
            m_SearchTextChanged = false;
            // A search that ended just after the last item leaves the index at Count, so it starts
            // over at 0.
            if ((this.treeView.Nodes[0].Nodes.Count == Module1.SearchIndex))
            {
                Module1.SearchIndex = 0;
            }
            Search = this.textBoxSearch.Text.ToLower();
            while ((Module1.SearchIndex < this.treeView.Nodes[0].Nodes.Count))
            {
                str = this.treeView.Nodes[0].Nodes[Module1.SearchIndex].Text.ToLower();
                if ((str.Contains(Search) == true))
                {
                    this.treeView.SelectedNode = this.treeView.Nodes[0].Nodes[Module1.SearchIndex];
                    this.treeView.Focus();
                    this.textBoxSearch.Focus();
                    // The next search starts right after the hit.
                    Module1.SearchIndex++;
                    Module1.SearchFound = true;
                    break;
                }
                else
                {
                    // The last item did not match. If this pass found something, the search wraps
                    // to 0 once and goes on, skipping the increment; otherwise it stops. Example:
                    // with items a, b, c, searching "b" from index 2, c fails and SearchFound is
                    // still true from the last hit, so index 0 follows and b at 1 is selected
                    // again.
                    if ((this.treeView.Nodes[0].Nodes.Count == (Module1.SearchIndex + 1)))
                    {
                        if ((Module1.SearchFound == true))
                        {
                            Module1.SearchIndex = 0;
                            Module1.SearchFound = false;
                            continue;
                        }
                        else
                        {
                            Module1.SearchIndex = 0;
                            Module1.SearchFound = false;
                            break;
                        }
                    }
                }
                Module1.SearchIndex++;
            }
        }

        private void OnClickOnLineHealp(object sender, EventArgs e)
        {
            Globals.GoToPageWithoutSlash("http://www.vendor.example/onlinedocumentation.php");
        }

        /// <summary>
        /// This and the next three change handlers mark the project modified only while m_CanModify
        /// is true, that is, outside node loading.
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e)
        {
            if ((m_CanModify == true))
            {
                IPlugin.Modified = true;
            }
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            if ((m_CanModify == true))
            {
                IPlugin.Modified = true;
            }
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            if ((m_CanModify == true))
            {
                IPlugin.Modified = true;
            }
        }

        private void OnAfterCheck(object sender, TreeViewEventArgs e)
        {
            if ((m_CanModify == true))
            {
                IPlugin.Modified = true;
            }
        }

        /// <summary>
        /// Fills the information panel from LangDic with the focused control's "title" and "d"
        /// entries, keyed by its Name. Unnamed controls leave the panel as it is.
        /// </summary>
        private void OnFocusEnterEvent(object sender, EventArgs e)
        {
            Control contr = null;
            contr = (sender as Control);
            if ((string.IsNullOrEmpty(contr.Name) == true))
            {
                return;
            }
            labelInfoTitle.Text = LangDic.GetString(contr.Name, "title");
            labelInfoDescription.Text = LangDic.GetString(contr.Name, "d");
        }

        /// <summary>
        /// Changing tab pages clears the panel until another control takes the focus.
        /// </summary>
        private void OnSelectedIndexChangedEvent(object sender, EventArgs e)
        {
            labelInfoTitle.Text = "";
            labelInfoDescription.Text = "";
        }

        /// <summary>
        /// ApplyEventHandler hooks this only to text boxes, so the cast holds. Ctrl+A selects the
        /// whole text.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (((e.Control == true) && (e.KeyCode == Keys.A)))
            {
                (sender as TextBox).SelectAll();
            }
        }

        private void OnClickAddMultiItems(object sender, EventArgs e)
        {
            this.m_AddMultiItems.ShowDialog();
            // Marks the project modified whatever the dialog returned.
            IPlugin.Modified = true;
        }

        /// <summary>
        /// Once the window loads, the splash window closes. A file passed through ShellOpenFileName
        /// opens first; otherwise the wizard opens when the "showWizard" setting is false.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            m_Bunner.Close();
            if (m_ShellOpenFileName != null)
            {
                OpenDocument(m_ShellOpenFileName);
            }
            else if (!Settings.GetBool("showWizard"))
            {
                OnClickWizard(null, null);
            }
        }

        /// <summary>
        /// A modified project is offered for saving first; Cancel, or a save that did not go
        /// through, keeps the window open.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            if (!AskSaveModified())
            {
                e.Cancel = true;
                return;
            }
            // Settings are written only when the window really closes.
            SaveSettings();
        }

        /// <summary>
        /// The save question comes first, then the file dialog. The chosen file goes to
        /// OpenDocument, which decides by its extension how to open it.
        /// </summary>
        private void OnClickMenuStripOpenProject(object sender, EventArgs e)
        {
            if (!AskSaveModified())
            {
                return;
            }
            if (this.openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            OpenDocument(this.openFileDialog.FileName);
        }

        /// <summary>
        /// The downloaded feed opens as a new, untitled project, and its temporary file goes; a
        /// failed download has already been reported by the dialog and changes nothing here.
        /// </summary>
        private void OnClickOpenFileFromInet(object sender, EventArgs e)
        {
            if (!AskSaveModified())
            {
                return;
            }
            if (this.m_OpenFileFromInet.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // ImportFeed's result is not used: the downloaded file is deleted whether or not it
            // became a project.
            ImportFeed(m_OpenFileFromInet.FileName, null);
            File.Delete(m_OpenFileFromInet.FileName);
        }

        /// <summary>
        /// The clicked entry's Tag is its file. A file that is gone is reported and dropped from
        /// the list.
        /// </summary>
        private void OnClickRecentList(object sender, EventArgs e)
        {
            string fileName = (sender as ToolStripItem).Tag as string;
            if (fileName == null)
            {
                return;
            }
            if (!File.Exists(fileName))
            {
                MsgBox.Show(LangDic.GetText("msg_FileNotFound") + fileName, "msg_RCW", ibs.Warning, ibutton.OK);
                m_RecentFileList.RemoveFile(fileName);
                return;
            }
            if (!AskSaveModified())
            {
                return;
            }
            OpenDocument(fileName);
        }

        #endregion

        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container, which holds the three image lists created with it, and
        /// then the form. The finally block makes base.Dispose run even if the container's disposal
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Windows Forms Designer
        /// <summary>
        /// Container the designer passes to the image lists; Dispose disposes it.
        /// </summary>
        System.ComponentModel.IContainer components;


        #region Component Designer generated code
        /// <summary>
        /// Designer-built layout: the menus, two tool strips, the tree panel, the channel and item
        /// tab controls stacked in one panel, and the error, search and information tabs below,
        /// with each command's Click wired to its handler here. The captions are designer text; the
        /// constructor later runs LangDic over the form and the menu and overwrites each tool strip
        /// button's text and tooltip. The save dialog offers .rcwp and .xml, and that extension
        /// decides how Save As writes. The tab controls' Deselecting events go to the handlers at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.WizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.createNewProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openExistingProgectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenFile = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenFileFromInternet = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.saveCurrentProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveCurrentProjectAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.recentDocumentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.recentListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addNewItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cloneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PreviewFeedXmlPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.PreviewFeedHtmlPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.validateFeedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolsFTP = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripItemAddMultiItems = new System.Windows.Forms.ToolStripMenuItem();
			this.pingerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.OnLineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CheckUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.tabControlItems = new System.Windows.Forms.TabControl();
			this.panelRSSItem = new System.Windows.Forms.Panel();
			this.tabControlChannel = new System.Windows.Forms.TabControl();
			this.panelRSSChannel = new System.Windows.Forms.Panel();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.toolStripItems = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.buttonAddItem = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.buttonRemoveItem = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.buttonCloneItem = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
			this.buttonMoveItemUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
			this.buttonMoveItemDown = new System.Windows.Forms.ToolStripButton();
			this.textBoxSearchItem = new System.Windows.Forms.TextBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageErrorTab = new System.Windows.Forms.TabPage();
			this.listView = new BELVOVEX.NET.CustomControls.CustomMultilineList();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.imageErrorList = new System.Windows.Forms.ImageList(this.components);
			this.tabPageSearch = new System.Windows.Forms.TabPage();
			this.buttonFindNext = new BELVOVEX.Controls.FadeButton();
			this.labelSearchInfo = new System.Windows.Forms.Label();
			this.textBoxSearch = new System.Windows.Forms.TextBox();
			this.tabControlInformation = new System.Windows.Forms.TabControl();
			this.tabPageInfo = new System.Windows.Forms.TabPage();
			this.labelInfoDescription = new System.Windows.Forms.Label();
			this.labelInfoTitle = new System.Windows.Forms.Label();
			this.imageListTypes = new System.Windows.Forms.ImageList(this.components);
			this.buttonWizard = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonNewProject = new System.Windows.Forms.ToolStripButton();
			this.buttonOpenFile = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonHTMLPreview = new System.Windows.Forms.ToolStripButton();
			this.buttonXMLPreview = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonPinger = new System.Windows.Forms.ToolStripButton();
			this.buttonFTP = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabelType = new System.Windows.Forms.ToolStripLabel();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.buttonValidate = new System.Windows.Forms.ToolStripButton();
			this.buttonAddMultiItems = new System.Windows.Forms.ToolStripButton();
			this.toolTipError = new BELVOVEX.Controls.GradientToolTip();
			this.toolTip = new BELVOVEX.Controls.GradientToolTip();
			this.menuStrip.SuspendLayout();
			this.panelRSSItem.SuspendLayout();
			this.panelRSSChannel.SuspendLayout();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.toolStripItems.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPageErrorTab.SuspendLayout();
			this.tabPageSearch.SuspendLayout();
			this.tabControlInformation.SuspendLayout();
			this.tabPageInfo.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.BackColor = System.Drawing.Color.White;
			this.menuStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("menuStrip.BackgroundImage")));
			this.menuStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.menuStrip.Size = new System.Drawing.Size(792, 24);
			this.menuStrip.TabIndex = 0;
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WizardToolStripMenuItem,
            this.toolStripSeparator6,
            this.createNewProjectToolStripMenuItem,
            this.openExistingProgectToolStripMenuItem,
            this.toolStripSeparator2,
            this.saveCurrentProjectToolStripMenuItem,
            this.saveCurrentProjectAsToolStripMenuItem,
            this.toolStripSeparator3,
            this.recentDocumentsToolStripMenuItem,
            this.toolStripSeparator4,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
			this.fileToolStripMenuItem.Text = "Канал";
			this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.OnFileDropDownOpening);
			// 
			// WizardToolStripMenuItem
			// 
			this.WizardToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("WizardToolStripMenuItem.Image")));
			this.WizardToolStripMenuItem.Name = "WizardToolStripMenuItem";
			this.WizardToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control;
			this.WizardToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.WizardToolStripMenuItem.Text = "Мастер...";
			this.WizardToolStripMenuItem.Click += new System.EventHandler(this.OnClickWizard);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(181, 6);
			// 
			// createNewProjectToolStripMenuItem
			// 
			this.createNewProjectToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createNewProjectToolStripMenuItem.Image")));
			this.createNewProjectToolStripMenuItem.Name = "createNewProjectToolStripMenuItem";
			this.createNewProjectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
			this.createNewProjectToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.createNewProjectToolStripMenuItem.Text = "Новый...";
			this.createNewProjectToolStripMenuItem.Click += new System.EventHandler(this.OnClickMenuStripCreateNewProject);
			// 
			// openExistingProgectToolStripMenuItem
			// 
			this.openExistingProgectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenFile,
            this.OpenFileFromInternet});
			this.openExistingProgectToolStripMenuItem.Name = "openExistingProgectToolStripMenuItem";
			this.openExistingProgectToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.openExistingProgectToolStripMenuItem.Text = "Открыть";
			// 
			// OpenFile
			// 
			this.OpenFile.Image = ((System.Drawing.Image)(resources.GetObject("OpenFile.Image")));
			this.OpenFile.Name = "OpenFile";
			this.OpenFile.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
			this.OpenFile.Size = new System.Drawing.Size(258, 22);
			this.OpenFile.Text = "Открыть файл";
			this.OpenFile.Click += new System.EventHandler(this.OnClickMenuStripOpenProject);
			// 
			// OpenFileFromInternet
			// 
			this.OpenFileFromInternet.Image = ((System.Drawing.Image)(resources.GetObject("OpenFileFromInternet.Image")));
			this.OpenFileFromInternet.Name = "OpenFileFromInternet";
			this.OpenFileFromInternet.ShortcutKeys = System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control;
			this.OpenFileFromInternet.Size = new System.Drawing.Size(258, 22);
			this.OpenFileFromInternet.Text = "Открыть файл из интернета";
			this.OpenFileFromInternet.Click += new System.EventHandler(this.OnClickOpenFileFromInet);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(181, 6);
			// 
			// saveCurrentProjectToolStripMenuItem
			// 
			this.saveCurrentProjectToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveCurrentProjectToolStripMenuItem.Image")));
			this.saveCurrentProjectToolStripMenuItem.Name = "saveCurrentProjectToolStripMenuItem";
			this.saveCurrentProjectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
			this.saveCurrentProjectToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.saveCurrentProjectToolStripMenuItem.Text = "Сохранить";
			this.saveCurrentProjectToolStripMenuItem.Click += new System.EventHandler(this.OnFileSave);
			// 
			// saveCurrentProjectAsToolStripMenuItem
			// 
			this.saveCurrentProjectAsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveCurrentProjectAsToolStripMenuItem.Image")));
			this.saveCurrentProjectAsToolStripMenuItem.Name = "saveCurrentProjectAsToolStripMenuItem";
			this.saveCurrentProjectAsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.saveCurrentProjectAsToolStripMenuItem.Text = "Сохранить как...";
			this.saveCurrentProjectAsToolStripMenuItem.Click += new System.EventHandler(this.OnFileSaveAs);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(181, 6);
			// 
			// recentDocumentsToolStripMenuItem
			// 
			this.recentDocumentsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recentListToolStripMenuItem});
			this.recentDocumentsToolStripMenuItem.Name = "recentDocumentsToolStripMenuItem";
			this.recentDocumentsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.recentDocumentsToolStripMenuItem.Text = "Недавние документы";
			this.recentDocumentsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.OnDropDownOpening);
			// 
			// recentListToolStripMenuItem
			// 
			this.recentListToolStripMenuItem.Name = "recentListToolStripMenuItem";
			this.recentListToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
			this.recentListToolStripMenuItem.Text = "Recent List";
			this.recentListToolStripMenuItem.Click += new System.EventHandler(this.OnClickRecentList);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(181, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt;
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.exitToolStripMenuItem.Text = "Выход";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.OnClickMenuStripExit);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewItemToolStripMenuItem,
            this.deleteItemToolStripMenuItem,
            this.cloneToolStripMenuItem,
            this.toolStripSeparator1,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
			this.editToolStripMenuItem.Text = "Топик";
			// 
			// addNewItemToolStripMenuItem
			// 
			this.addNewItemToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addNewItemToolStripMenuItem.Image")));
			this.addNewItemToolStripMenuItem.Name = "addNewItemToolStripMenuItem";
			this.addNewItemToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
			this.addNewItemToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
			this.addNewItemToolStripMenuItem.Text = "Добавить";
			this.addNewItemToolStripMenuItem.Click += new System.EventHandler(this.OnClickMenuStripAddNewItem);
			// 
			// deleteItemToolStripMenuItem
			// 
			this.deleteItemToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteItemToolStripMenuItem.Image")));
			this.deleteItemToolStripMenuItem.Name = "deleteItemToolStripMenuItem";
			this.deleteItemToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Delete | System.Windows.Forms.Keys.Control)));
			this.deleteItemToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
			this.deleteItemToolStripMenuItem.Text = "Удалить";
			this.deleteItemToolStripMenuItem.Click += new System.EventHandler(this.OnClickDeleteItem);
			// 
			// cloneToolStripMenuItem
			// 
			this.cloneToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cloneToolStripMenuItem.Image")));
			this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
			this.cloneToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
			this.cloneToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
			this.cloneToolStripMenuItem.Text = "Клонировать";
			this.cloneToolStripMenuItem.Click += new System.EventHandler(this.OnClickCloneItem);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(225, 6);
			// 
			// moveUpToolStripMenuItem
			// 
			this.moveUpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("moveUpToolStripMenuItem.Image")));
			this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
			this.moveUpToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Up | System.Windows.Forms.Keys.Control)));
			this.moveUpToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
			this.moveUpToolStripMenuItem.Text = "Переместить выше";
			this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.OnClickMoveUp);
			// 
			// moveDownToolStripMenuItem
			// 
			this.moveDownToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("moveDownToolStripMenuItem.Image")));
			this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
			this.moveDownToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Down | System.Windows.Forms.Keys.Control)));
			this.moveDownToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
			this.moveDownToolStripMenuItem.Text = "Переместить ниже";
			this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.OnClickMoveDown);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PreviewFeedXmlPreview,
            this.PreviewFeedHtmlPreview});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(137, 20);
			this.viewToolStripMenuItem.Text = "Предпросмотор канала";
			// 
			// PreviewFeedXmlPreview
			// 
			this.PreviewFeedXmlPreview.Image = ((System.Drawing.Image)(resources.GetObject("PreviewFeedXmlPreview.Image")));
			this.PreviewFeedXmlPreview.Name = "PreviewFeedXmlPreview";
			this.PreviewFeedXmlPreview.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.PreviewFeedXmlPreview.Size = new System.Drawing.Size(155, 22);
			this.PreviewFeedXmlPreview.Text = "Xml preview";
			this.PreviewFeedXmlPreview.Click += new System.EventHandler(this.OnClickViewXmlCode);
			// 
			// PreviewFeedHtmlPreview
			// 
			this.PreviewFeedHtmlPreview.Image = ((System.Drawing.Image)(resources.GetObject("PreviewFeedHtmlPreview.Image")));
			this.PreviewFeedHtmlPreview.Name = "PreviewFeedHtmlPreview";
			this.PreviewFeedHtmlPreview.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.PreviewFeedHtmlPreview.Size = new System.Drawing.Size(155, 22);
			this.PreviewFeedHtmlPreview.Text = "Html preview";
			this.PreviewFeedHtmlPreview.Click += new System.EventHandler(this.OnViewHtmlCode);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.validateFeedToolStripMenuItem,
            this.toolStripSeparator14,
            this.ToolsFTP,
            this.toolStripItemAddMultiItems,
            this.pingerToolStripMenuItem,
            this.toolStripSeparator13,
            this.optionsToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
			this.toolsToolStripMenuItem.Text = "Инструменты";
			// 
			// validateFeedToolStripMenuItem
			// 
			this.validateFeedToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("validateFeedToolStripMenuItem.Image")));
			this.validateFeedToolStripMenuItem.Name = "validateFeedToolStripMenuItem";
			this.validateFeedToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
			this.validateFeedToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.validateFeedToolStripMenuItem.Text = "Validate feed";
			this.validateFeedToolStripMenuItem.Click += new System.EventHandler(this.OnClickValidateFeed);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(221, 6);
			// 
			// ToolsFTP
			// 
			this.ToolsFTP.Image = ((System.Drawing.Image)(resources.GetObject("ToolsFTP.Image")));
			this.ToolsFTP.Name = "ToolsFTP";
			this.ToolsFTP.ShortcutKeys = System.Windows.Forms.Keys.F8;
			this.ToolsFTP.Size = new System.Drawing.Size(224, 22);
			this.ToolsFTP.Text = "File Transfer Protocol (FTP)";
			this.ToolsFTP.Click += new System.EventHandler(this.OnClickFileTransferProtocol);
			// 
			// toolStripItemAddMultiItems
			// 
			this.toolStripItemAddMultiItems.Image = ((System.Drawing.Image)(resources.GetObject("toolStripItemAddMultiItems.Image")));
			this.toolStripItemAddMultiItems.Name = "toolStripItemAddMultiItems";
			this.toolStripItemAddMultiItems.Size = new System.Drawing.Size(224, 22);
			this.toolStripItemAddMultiItems.Text = "Add Multi Items";
			this.toolStripItemAddMultiItems.Click += new System.EventHandler(this.OnClickAddMultiItems);
			// 
			// pingerToolStripMenuItem
			// 
			this.pingerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pingerToolStripMenuItem.Image")));
			this.pingerToolStripMenuItem.Name = "pingerToolStripMenuItem";
			this.pingerToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
			this.pingerToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.pingerToolStripMenuItem.Text = "Pinger";
			this.pingerToolStripMenuItem.Click += new System.EventHandler(this.OnClickPinger);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(221, 6);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("optionsToolStripMenuItem.Image")));
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.optionsToolStripMenuItem.Text = "Options";
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.OnClickOptions);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RegisterToolStripMenuItem,
            this.toolStripSeparator15,
            this.OnLineHelpToolStripMenuItem,
            this.CheckUpdatesToolStripMenuItem,
            this.toolStripSeparator16,
            this.AboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
			this.helpToolStripMenuItem.Text = "Помощь";
			// 
			// RegisterToolStripMenuItem
			// 
			this.RegisterToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("RegisterToolStripMenuItem.Image")));
			this.RegisterToolStripMenuItem.Name = "RegisterToolStripMenuItem";
			this.RegisterToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.RegisterToolStripMenuItem.Text = "Регистрация";
			this.RegisterToolStripMenuItem.Click += new System.EventHandler(this.OnClickRegister);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(189, 6);
			// 
			// OnLineHelpToolStripMenuItem
			// 
			this.OnLineHelpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("OnLineHelpToolStripMenuItem.Image")));
			this.OnLineHelpToolStripMenuItem.Name = "OnLineHelpToolStripMenuItem";
			this.OnLineHelpToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.OnLineHelpToolStripMenuItem.Text = "On-line Помощь";
			this.OnLineHelpToolStripMenuItem.Click += new System.EventHandler(this.OnClickOnLineHealp);
			// 
			// CheckUpdatesToolStripMenuItem
			// 
			this.CheckUpdatesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CheckUpdatesToolStripMenuItem.Image")));
			this.CheckUpdatesToolStripMenuItem.Name = "CheckUpdatesToolStripMenuItem";
			this.CheckUpdatesToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.CheckUpdatesToolStripMenuItem.Text = "Проверить обновления";
			this.CheckUpdatesToolStripMenuItem.Click += new System.EventHandler(this.OnClickUpdater);
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(189, 6);
			// 
			// AboutToolStripMenuItem
			// 
			this.AboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AboutToolStripMenuItem.Image")));
			this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
			this.AboutToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.AboutToolStripMenuItem.Text = "О программе...";
			this.AboutToolStripMenuItem.Click += new System.EventHandler(this.OnClickAbout);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "1240222585_rssgreen14x14.png");
			this.imageList.Images.SetKeyName(1, "Tree View Icon Channel.png");
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "RSS Channel Writer file (*.rcwp) |*.rcwp|RSS File (*.xml)|*.xml";
			this.saveFileDialog.Title = "Save project";
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "RSS Channel Writer file (*.rcwp)|*.rcwp|RSS File (*.xml)|*.xml|RSS and Project " +
				"Files (*.xml, *.rcwp)|*.xml;*.rcwp|All Files|*.*";
			this.openFileDialog.FilterIndex = 3;
			this.openFileDialog.Title = "Open current project";
			// 
			// tabControlItems
			// 
			this.tabControlItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlItems.Location = new System.Drawing.Point(0, 0);
			this.tabControlItems.Name = "tabControlItems";
			this.tabControlItems.SelectedIndex = 0;
			this.tabControlItems.Size = new System.Drawing.Size(588, 367);
			this.tabControlItems.TabIndex = 1;
			this.tabControlItems.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.OnItemTabDeselecting);
			// 
			// panelRSSItem
			// 
			this.panelRSSItem.Controls.Add(this.tabControlItems);
			this.panelRSSItem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRSSItem.Location = new System.Drawing.Point(0, 0);
			this.panelRSSItem.Name = "panelRSSItem";
			this.panelRSSItem.Size = new System.Drawing.Size(588, 367);
			this.panelRSSItem.TabIndex = 9;
			// 
			// tabControlChannel
			// 
			this.tabControlChannel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlChannel.Location = new System.Drawing.Point(0, 0);
			this.tabControlChannel.Name = "tabControlChannel";
			this.tabControlChannel.SelectedIndex = 0;
			this.tabControlChannel.Size = new System.Drawing.Size(588, 367);
			this.tabControlChannel.TabIndex = 1;
			this.tabControlChannel.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.OnChannelTabDeselecting);
			// 
			// panelRSSChannel
			// 
			this.panelRSSChannel.Controls.Add(this.tabControlChannel);
			this.panelRSSChannel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRSSChannel.Location = new System.Drawing.Point(0, 0);
			this.panelRSSChannel.Name = "panelRSSChannel";
			this.panelRSSChannel.Size = new System.Drawing.Size(588, 367);
			this.panelRSSChannel.TabIndex = 7;
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point(0, 77);
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.toolStripItems);
			this.splitContainer.Panel1.Controls.Add(this.textBoxSearchItem);
			this.splitContainer.Panel1MinSize = 200;
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.splitContainer1);
			this.splitContainer.Size = new System.Drawing.Size(792, 494);
			this.splitContainer.SplitterDistance = 200;
			this.splitContainer.TabIndex = 11;
			this.splitContainer.TabStop = false;
			// 
			// toolStripItems
			// 
			this.toolStripItems.AutoSize = false;
			this.toolStripItems.BackColor = System.Drawing.Color.White;
			this.toolStripItems.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripItems.BackgroundImage")));
			this.toolStripItems.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.toolStripItems.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripItems.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStripItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.buttonAddItem,
            this.toolStripLabel2,
            this.buttonRemoveItem,
            this.toolStripLabel3,
            this.buttonCloneItem,
            this.toolStripLabel4,
            this.buttonMoveItemUp,
            this.toolStripLabel7,
            this.buttonMoveItemDown});
			this.toolStripItems.Location = new System.Drawing.Point(0, 0);
			this.toolStripItems.Name = "toolStripItems";
			this.toolStripItems.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStripItems.Size = new System.Drawing.Size(200, 43);
			this.toolStripItems.TabIndex = 10;
			this.toolStripItems.Text = "toolStrip1";
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.AutoSize = false;
			this.toolStripLabel1.BackColor = System.Drawing.Color.Transparent;
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(16, 6);
			this.toolStripLabel1.Text = " ";
			// 
			// buttonAddItem
			// 
			this.buttonAddItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.buttonAddItem.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddItem.Image")));
			this.buttonAddItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonAddItem.Name = "buttonAddItem";
			this.buttonAddItem.Size = new System.Drawing.Size(28, 40);
			this.buttonAddItem.Click += new System.EventHandler(this.OnClickMenuStripAddNewItem);
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.AutoSize = false;
			this.toolStripLabel2.BackColor = System.Drawing.Color.Transparent;
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(7, 6);
			this.toolStripLabel2.Text = " ";
			// 
			// buttonRemoveItem
			// 
			this.buttonRemoveItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.buttonRemoveItem.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemoveItem.Image")));
			this.buttonRemoveItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonRemoveItem.Name = "buttonRemoveItem";
			this.buttonRemoveItem.Size = new System.Drawing.Size(28, 40);
			this.buttonRemoveItem.Text = "toolStripButton2";
			this.buttonRemoveItem.Click += new System.EventHandler(this.OnClickDeleteItem);
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.AutoSize = false;
			this.toolStripLabel3.BackColor = System.Drawing.Color.Transparent;
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(7, 6);
			this.toolStripLabel3.Text = " ";
			// 
			// buttonCloneItem
			// 
			this.buttonCloneItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.buttonCloneItem.Image = ((System.Drawing.Image)(resources.GetObject("buttonCloneItem.Image")));
			this.buttonCloneItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonCloneItem.Name = "buttonCloneItem";
			this.buttonCloneItem.Size = new System.Drawing.Size(28, 40);
			this.buttonCloneItem.Text = "toolStripButton3";
			this.buttonCloneItem.Click += new System.EventHandler(this.OnClickCloneItem);
			// 
			// toolStripLabel4
			// 
			this.toolStripLabel4.AutoSize = false;
			this.toolStripLabel4.BackColor = System.Drawing.Color.Transparent;
			this.toolStripLabel4.Name = "toolStripLabel4";
			this.toolStripLabel4.Size = new System.Drawing.Size(7, 6);
			this.toolStripLabel4.Text = " ";
			// 
			// buttonMoveItemUp
			// 
			this.buttonMoveItemUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.buttonMoveItemUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveItemUp.Image")));
			this.buttonMoveItemUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonMoveItemUp.Name = "buttonMoveItemUp";
			this.buttonMoveItemUp.Size = new System.Drawing.Size(28, 40);
			this.buttonMoveItemUp.Text = "toolStripButton5";
			this.buttonMoveItemUp.Click += new System.EventHandler(this.OnClickMoveUp);
			// 
			// toolStripLabel7
			// 
			this.toolStripLabel7.AutoSize = false;
			this.toolStripLabel7.BackColor = System.Drawing.Color.Transparent;
			this.toolStripLabel7.Name = "toolStripLabel7";
			this.toolStripLabel7.Size = new System.Drawing.Size(7, 6);
			this.toolStripLabel7.Text = " ";
			// 
			// buttonMoveItemDown
			// 
			this.buttonMoveItemDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.buttonMoveItemDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveItemDown.Image")));
			this.buttonMoveItemDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonMoveItemDown.Name = "buttonMoveItemDown";
			this.buttonMoveItemDown.Size = new System.Drawing.Size(28, 40);
			this.buttonMoveItemDown.Text = "toolStripButton4";
			this.buttonMoveItemDown.Click += new System.EventHandler(this.OnClickMoveDown);
			// 
			// textBoxSearchItem
			// 
			this.textBoxSearchItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSearchItem.Location = new System.Drawing.Point(106, 541);
			this.textBoxSearchItem.Name = "textBoxSearchItem";
			this.textBoxSearchItem.Size = new System.Drawing.Size(98, 20);
			this.textBoxSearchItem.TabIndex = 6;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.panelRSSItem);
			this.splitContainer1.Panel1.Controls.Add(this.panelRSSChannel);
			this.splitContainer1.Panel1MinSize = 250;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AutoScroll = true;
			this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
			this.splitContainer1.Size = new System.Drawing.Size(588, 494);
			this.splitContainer1.SplitterDistance = 367;
			this.splitContainer1.TabIndex = 10;
			this.splitContainer1.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tabControlInformation, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(588, 123);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// tabControl1
			// 
			this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPageErrorTab);
			this.tabControl1.Controls.Add(this.tabPageSearch);
			this.tabControl1.Location = new System.Drawing.Point(3, 3);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(405, 117);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.TabStop = false;
			// 
			// tabPageErrorTab
			// 
			this.tabPageErrorTab.BackColor = System.Drawing.Color.White;
			this.tabPageErrorTab.Controls.Add(this.listView);
			this.tabPageErrorTab.ImageIndex = 3;
			this.tabPageErrorTab.Location = new System.Drawing.Point(4, 4);
			this.tabPageErrorTab.Name = "tabPageErrorTab";
			this.tabPageErrorTab.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageErrorTab.Size = new System.Drawing.Size(397, 91);
			this.tabPageErrorTab.TabIndex = 1;
			this.tabPageErrorTab.Text = "Error list";
			// 
			// listView
			// 
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView.Location = new System.Drawing.Point(3, 3);
			this.listView.Name = "listView";
			this.listView.OwnerDraw = true;
			this.listView.Size = new System.Drawing.Size(391, 85);
			this.listView.SmallImageList = this.imageErrorList;
			this.listView.TabIndex = 0;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.Click += new System.EventHandler(this.OnClickErrorList);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "";
			this.columnHeader1.Width = 30;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "";
			this.columnHeader2.Width = 700;
			// 
			// imageErrorList
			// 
			this.imageErrorList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageErrorList.ImageStream")));
			this.imageErrorList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageErrorList.Images.SetKeyName(0, "Error.png");
			this.imageErrorList.Images.SetKeyName(1, "Warning.png");
			this.imageErrorList.Images.SetKeyName(2, "1245664178_info_16.png");
			this.imageErrorList.Images.SetKeyName(3, "Errors.png");
			this.imageErrorList.Images.SetKeyName(4, "Searchs.png");
			this.imageErrorList.Images.SetKeyName(5, "Info.png");
			// 
			// tabPageSearch
			// 
			this.tabPageSearch.BackColor = System.Drawing.Color.White;
			this.tabPageSearch.Controls.Add(this.buttonFindNext);
			this.tabPageSearch.Controls.Add(this.labelSearchInfo);
			this.tabPageSearch.Controls.Add(this.textBoxSearch);
			this.tabPageSearch.ImageIndex = 4;
			this.tabPageSearch.Location = new System.Drawing.Point(4, 4);
			this.tabPageSearch.Name = "tabPageSearch";
			this.tabPageSearch.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSearch.Size = new System.Drawing.Size(397, 91);
			this.tabPageSearch.TabIndex = 2;
			this.tabPageSearch.Text = "Search";
			// 
			// buttonFindNext
			// 
			this.buttonFindNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonFindNext.BackColor = System.Drawing.Color.Transparent;
			this.buttonFindNext.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(239)))));
			this.buttonFindNext.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(59)))), ((int)(((byte)(66)))), ((int)(((byte)(76)))));
			this.buttonFindNext.ColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
			this.buttonFindNext.ColorDisabledStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
			this.buttonFindNext.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(89)))));
			this.buttonFindNext.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(63)))), ((int)(((byte)(26)))));
			this.buttonFindNext.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
			this.buttonFindNext.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(153)))), ((int)(((byte)(76)))), ((int)(((byte)(0)))));
			this.buttonFindNext.Enabled = false;
			this.buttonFindNext.FadingSpeed = 15;
			this.buttonFindNext.FlatAppearance.BorderSize = 0;
			this.buttonFindNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFindNext.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
			this.buttonFindNext.IsPressed = false;
			this.buttonFindNext.KeepPress = false;
			this.buttonFindNext.Location = new System.Drawing.Point(262, 54);
			this.buttonFindNext.Name = "buttonFindNext";
			this.buttonFindNext.Radius = 10;
			this.buttonFindNext.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.No;
			this.buttonFindNext.Size = new System.Drawing.Size(126, 23);
			this.buttonFindNext.TabIndex = 11;
			this.buttonFindNext.Text = "Найти следующую";
			this.buttonFindNext.UseVisualStyleBackColor = true;
			this.buttonFindNext.Click += new System.EventHandler(this.OnClickFindNext);
			// 
			// labelSearchInfo
			// 
			this.labelSearchInfo.AutoSize = true;
			this.labelSearchInfo.Location = new System.Drawing.Point(6, 12);
			this.labelSearchInfo.Name = "labelSearchInfo";
			this.labelSearchInfo.Size = new System.Drawing.Size(113, 13);
			this.labelSearchInfo.TabIndex = 10;
			this.labelSearchInfo.Text = "Enter name of the item";
			// 
			// textBoxSearch
			// 
			this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSearch.Location = new System.Drawing.Point(6, 28);
			this.textBoxSearch.Name = "textBoxSearch";
			this.textBoxSearch.Size = new System.Drawing.Size(382, 20);
			this.textBoxSearch.TabIndex = 9;
			this.textBoxSearch.TabStop = false;
			this.textBoxSearch.TextChanged += new System.EventHandler(this.OnTextChangedSearch);
			// 
			// tabControlInformation
			// 
			this.tabControlInformation.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabControlInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlInformation.Controls.Add(this.tabPageInfo);
			this.tabControlInformation.Location = new System.Drawing.Point(414, 3);
			this.tabControlInformation.Name = "tabControlInformation";
			this.tabControlInformation.SelectedIndex = 0;
			this.tabControlInformation.Size = new System.Drawing.Size(171, 117);
			this.tabControlInformation.TabIndex = 1;
			// 
			// tabPageInfo
			// 
			this.tabPageInfo.BackColor = System.Drawing.SystemColors.Info;
			this.tabPageInfo.Controls.Add(this.labelInfoDescription);
			this.tabPageInfo.Controls.Add(this.labelInfoTitle);
			this.tabPageInfo.ImageIndex = 5;
			this.tabPageInfo.Location = new System.Drawing.Point(4, 4);
			this.tabPageInfo.Name = "tabPageInfo";
			this.tabPageInfo.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageInfo.Size = new System.Drawing.Size(163, 91);
			this.tabPageInfo.TabIndex = 1;
			this.tabPageInfo.Text = "Information";
			// 
			// labelInfoDescription
			// 
			this.labelInfoDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelInfoDescription.Location = new System.Drawing.Point(6, 22);
			this.labelInfoDescription.Name = "labelInfoDescription";
			this.labelInfoDescription.Size = new System.Drawing.Size(151, 57);
			this.labelInfoDescription.TabIndex = 0;
			this.labelInfoDescription.Text = "Information Description";
			// 
			// labelInfoTitle
			// 
			this.labelInfoTitle.AutoSize = true;
			this.labelInfoTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelInfoTitle.Location = new System.Drawing.Point(6, 6);
			this.labelInfoTitle.Name = "labelInfoTitle";
			this.labelInfoTitle.Size = new System.Drawing.Size(99, 13);
			this.labelInfoTitle.TabIndex = 0;
			this.labelInfoTitle.Text = "Information Title";
			// 
			// imageListTypes
			// 
			this.imageListTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTypes.ImageStream")));
			this.imageListTypes.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListTypes.Images.SetKeyName(0, "rss_32.png");
			this.imageListTypes.Images.SetKeyName(1, "rss_podcast_32_32.png");
			this.imageListTypes.Images.SetKeyName(2, "rss_ituns32x32.png");
			this.imageListTypes.Images.SetKeyName(3, "google_32.png");
			// 
			// buttonWizard
			// 
			this.buttonWizard.AutoSize = false;
			this.buttonWizard.Image = ((System.Drawing.Image)(resources.GetObject("buttonWizard.Image")));
			this.buttonWizard.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonWizard.Name = "buttonWizard";
			this.buttonWizard.Size = new System.Drawing.Size(50, 50);
			this.buttonWizard.Text = "Мастер";
			this.buttonWizard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonWizard.Click += new System.EventHandler(this.OnClickWizard);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 53);
			// 
			// buttonNewProject
			// 
			this.buttonNewProject.AutoSize = false;
			this.buttonNewProject.Image = ((System.Drawing.Image)(resources.GetObject("buttonNewProject.Image")));
			this.buttonNewProject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonNewProject.Name = "buttonNewProject";
			this.buttonNewProject.Size = new System.Drawing.Size(50, 50);
			this.buttonNewProject.Text = "Новый";
			this.buttonNewProject.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonNewProject.Click += new System.EventHandler(this.OnClickMenuStripCreateNewProject);
			// 
			// buttonOpenFile
			// 
			this.buttonOpenFile.AutoSize = false;
			this.buttonOpenFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.buttonOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpenFile.Image")));
			this.buttonOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonOpenFile.Name = "buttonOpenFile";
			this.buttonOpenFile.Size = new System.Drawing.Size(50, 50);
			this.buttonOpenFile.Text = "Откр.";
			this.buttonOpenFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonOpenFile.Click += new System.EventHandler(this.OnClickMenuStripOpenProject);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 53);
			// 
			// buttonSave
			// 
			this.buttonSave.AutoSize = false;
			this.buttonSave.Image = ((System.Drawing.Image)(resources.GetObject("buttonSave.Image")));
			this.buttonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(50, 50);
			this.buttonSave.Text = "Сохр.";
			this.buttonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonSave.Click += new System.EventHandler(this.OnFileSave);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(6, 53);
			// 
			// buttonHTMLPreview
			// 
			this.buttonHTMLPreview.AutoSize = false;
			this.buttonHTMLPreview.Image = ((System.Drawing.Image)(resources.GetObject("buttonHTMLPreview.Image")));
			this.buttonHTMLPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonHTMLPreview.Name = "buttonHTMLPreview";
			this.buttonHTMLPreview.Size = new System.Drawing.Size(50, 50);
			this.buttonHTMLPreview.Text = "HTML";
			this.buttonHTMLPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonHTMLPreview.Click += new System.EventHandler(this.OnViewHtmlCode);
			// 
			// buttonXMLPreview
			// 
			this.buttonXMLPreview.AutoSize = false;
			this.buttonXMLPreview.Image = ((System.Drawing.Image)(resources.GetObject("buttonXMLPreview.Image")));
			this.buttonXMLPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonXMLPreview.Name = "buttonXMLPreview";
			this.buttonXMLPreview.Size = new System.Drawing.Size(50, 50);
			this.buttonXMLPreview.Text = "XML";
			this.buttonXMLPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonXMLPreview.Click += new System.EventHandler(this.OnClickViewXmlCode);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(6, 53);
			// 
			// buttonPinger
			// 
			this.buttonPinger.AutoSize = false;
			this.buttonPinger.Image = ((System.Drawing.Image)(resources.GetObject("buttonPinger.Image")));
			this.buttonPinger.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonPinger.Name = "buttonPinger";
			this.buttonPinger.Size = new System.Drawing.Size(50, 50);
			this.buttonPinger.Text = "Пинг";
			this.buttonPinger.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonPinger.Click += new System.EventHandler(this.OnClickPinger);
			// 
			// buttonFTP
			// 
			this.buttonFTP.AutoSize = false;
			this.buttonFTP.Image = ((System.Drawing.Image)(resources.GetObject("buttonFTP.Image")));
			this.buttonFTP.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonFTP.Name = "buttonFTP";
			this.buttonFTP.Size = new System.Drawing.Size(50, 50);
			this.buttonFTP.Text = "ФТП";
			this.buttonFTP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonFTP.Click += new System.EventHandler(this.OnClickFileTransferProtocol);
			// 
			// toolStripLabelType
			// 
			this.toolStripLabelType.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripLabelType.AutoSize = false;
			this.toolStripLabelType.BackColor = System.Drawing.Color.Transparent;
			this.toolStripLabelType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.toolStripLabelType.Name = "toolStripLabelType";
			this.toolStripLabelType.Size = new System.Drawing.Size(220, 32);
			// 
			// toolStrip
			// 
			this.toolStrip.BackColor = System.Drawing.Color.White;
			this.toolStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip.BackgroundImage")));
			this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonWizard,
            this.toolStripSeparator5,
            this.buttonNewProject,
            this.buttonOpenFile,
            this.toolStripSeparator9,
            this.buttonSave,
            this.toolStripSeparator10,
            this.buttonHTMLPreview,
            this.buttonXMLPreview,
            this.toolStripSeparator11,
            this.buttonValidate,
            this.buttonPinger,
            this.buttonFTP,
            this.toolStripLabelType,
            this.buttonAddMultiItems});
			this.toolStrip.Location = new System.Drawing.Point(0, 24);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip.Size = new System.Drawing.Size(792, 53);
			this.toolStrip.TabIndex = 8;
			this.toolStrip.Text = "toolStrip";
			// 
			// buttonValidate
			// 
			this.buttonValidate.AutoSize = false;
			this.buttonValidate.Image = ((System.Drawing.Image)(resources.GetObject("buttonValidate.Image")));
			this.buttonValidate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonValidate.Name = "buttonValidate";
			this.buttonValidate.Size = new System.Drawing.Size(50, 50);
			this.buttonValidate.Text = "Пров.";
			this.buttonValidate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonValidate.Click += new System.EventHandler(this.OnClickValidateFeed);
			// 
			// buttonAddMultiItems
			// 
			this.buttonAddMultiItems.AutoSize = false;
			this.buttonAddMultiItems.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.buttonAddMultiItems.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddMultiItems.Image")));
			this.buttonAddMultiItems.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonAddMultiItems.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonAddMultiItems.Name = "buttonAddMultiItems";
			this.buttonAddMultiItems.Size = new System.Drawing.Size(50, 50);
			this.buttonAddMultiItems.Text = "toolStripButton1";
			this.buttonAddMultiItems.Visible = false;
			this.buttonAddMultiItems.Click += new System.EventHandler(this.OnClickAddMultiItems);
			// 
			// toolTipError
			// 
			this.toolTipError.BackColor = System.Drawing.Color.Transparent;
			this.toolTipError.BordersColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.toolTipError.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(253)))));
			this.toolTipError.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.toolTipError.OwnerDraw = true;
			this.toolTipError.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
			this.toolTipError.ToolTipTitle = "Error";
			this.toolTipError.UperColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(248)))), ((int)(((byte)(254)))));
			// 
			// toolTip
			// 
			this.toolTip.BackColor = System.Drawing.Color.Transparent;
			this.toolTip.BordersColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.toolTip.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(253)))));
			this.toolTip.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.toolTip.OwnerDraw = true;
			this.toolTip.UperColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(248)))), ((int)(((byte)(254)))));
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(792, 571);
			this.Controls.Add(this.splitContainer);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.menuStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip;
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RSS Channel Writer";
			this.Load += new System.EventHandler(this.OnLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.panelRSSItem.ResumeLayout(false);
			this.panelRSSChannel.ResumeLayout(false);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel1.PerformLayout();
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			this.toolStripItems.ResumeLayout(false);
			this.toolStripItems.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPageErrorTab.ResumeLayout(false);
			this.tabPageSearch.ResumeLayout(false);
			this.tabPageSearch.PerformLayout();
			this.tabControlInformation.ResumeLayout(false);
			this.tabPageInfo.ResumeLayout(false);
			this.tabPageInfo.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #endregion
        #region Private event methods

        /// <summary>
        /// The page on the tab being left saves itself, while a node of its kind is loaded; nothing
        /// is saved with no project open or while the pages load a node.
        /// </summary>
        private void OnChannelTabDeselecting(object sender, TabControlCancelEventArgs e)
        {
            // Each test guards a step. m_CanModify is false while a node is loading, a selected
            // node with a Tag means a project is open, and a null Parent means the channel is
            // loaded, so the page writes into the right key.
            if ((m_CanModify == true) && (this.treeView.SelectedNode != null) && (this.treeView.SelectedNode.Tag != null) && (this.treeView.SelectedNode.Parent == null))
            {
                (e.TabPage.Controls[0] as IPlugin).ValidateAndSave();
            }
        }
        /// <summary>
        /// Same rule for the item pages: the page being left saves only while an item with a key is
        /// selected and no loading is in progress.
        /// </summary>
        private void OnItemTabDeselecting(object sender, TabControlCancelEventArgs e)
        {
            if ((m_CanModify == true) && (this.treeView.SelectedNode != null) && (this.treeView.SelectedNode.Tag != null) && (this.treeView.SelectedNode.Parent != null))
            {
                (e.TabPage.Controls[0] as IPlugin).ValidateAndSave();
            }
        }
        #endregion
        #endregion

    }
}
