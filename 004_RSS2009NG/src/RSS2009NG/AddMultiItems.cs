/*
 * A dialog that fills the current RSS channel with one item per URL. The user types the URLs or
 * imports them from a text file, a local sitemap XML file or a sitemap downloaded from a URL,
 * filtered by include and exclude substrings or regexes and, for sitemaps, by lastmod dates.
 * Adding runs on a worker thread that walks m_StrColl, can download each page to take its title
 * and meta description, and adds a tree node per URL on the form's thread. The sitemap download
 * also runs on a worker thread. Both runs share m_Working as their start/stop flag and m_Thread as
 * the last worker, which is ended before a new run starts or the form closes.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BELVOVEX.Controls;
using BELVOVEX.NET;

namespace RSS2009NG
{
  public partial class AddMultiItems : Form
  {
    /// <summary>
    /// Private message id that AddToProjectProcess passes straight to WndProc on the form's thread
    /// to scroll the list box to the selected URL; it is not posted to the window's queue.
    /// </summary>
    private const int WM_TEXTBOX_HSCROLL = 1987;

    /// <summary>
    /// True while a run is active. The form's thread and the worker thread both read it, and only
    /// EnableControls and EnableSitemapUrlControls set it, so the two kinds of run cannot overlap.
    /// </summary>
    protected bool m_Working;
    /// <summary>
    /// Built by OnClickImport, and only when the matching "use as RegEx" box is checked;
    /// CheckFilter reads them only in that case.
    /// </summary>
    protected Regex m_ExcludeRegex;
    protected Regex m_IncludeRegex;
    /// <summary>
    /// The accepted URLs that ValidateInputUrls collects; AddToProjectProcess reads this list while
    /// the controls are locked.
    /// </summary>
    protected StringCollection m_StrColl;
    /// <summary>
    /// The last worker thread started by either run, kept so that EndThread can end it.
    /// </summary>
    protected Thread m_Thread;

    private CustomSitemapPanel customSitemapPanel;
    private FadeButton buttonAddToProject;
    private FadeButton buttonClose;
    private Label labelFeedUrlsInfo;
    private ProgressBar progressBar;
    private OpenFileDialog openFileDialog;
    private Label labelStstistic;
    private TextBox textBox;
    private CheckBox checkBoxCollectChannelInfo;
    private CheckBox checkBoxClearItemsBeforeAdd;
    private Label labelMaxDate;
    private Label labelMinDate;
    private DateTimePicker dateTimePickerMinDate;
    private DateTimePicker dateTimePickerMaxDate;
    private CustomTextBox textBoxImportSitemapUrl;
    private ProgressBar progressBarImportUrl;
    private Label labelURL;
    private Label labelExclude;
    private Label labelInclude;
    private CustomTextBox textBoxExclude;
    private CustomTextBox textBoxInclude;
    private CheckBox checkBoxExcludeUseAsRegEx;
    private CheckBox checkBoxIncludeUseAsRegEx;
    private RadioButton radioButtonImportFromUrl;
    private RadioButton radioButtonImportFromXml;
    private RadioButton radioButtonImportFromTxt;
    private FadeButton buttonImport;
    private GroupBox groupBox;
    private System.ComponentModel.Container components;

    /// <summary>
    /// Signature for parameterless work marshalled to the form's thread with Invoke or BeginInvoke.
    /// </summary>
    public delegate void ChannelDelegate();
    /// <summary>
    /// Matches AddItemElement, so the worker can call it on the form's thread with three arguments.
    /// </summary>
    public delegate void ItemDelegate( string url, string title, string description );

    public AddMultiItems()
    {
      InitializeComponent();
      LangDic.ApplyLanguage( this, null );

      // Starts idle; the Add button reads m_Working to choose between starting and stopping.
      m_Working = false;
      customSitemapPanel.TitleText = LangDic.GetText("str_AutomAddToRSS");

      checkBoxExcludeUseAsRegEx.Text = LangDic.GetText("str_UseAsRegEx");
      checkBoxIncludeUseAsRegEx.Text = LangDic.GetText("str_UseAsRegEx");

      labelURL.Text = "Sitemap URL";

      // Created once and reused; ValidateInputUrls clears it before each fill.
      m_StrColl = new StringCollection();
    }

    protected override void Dispose( bool disposing )
    {
      if ( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Добавляет Item к текущему Channel
    /// </summary>
    /// <param name="url"></param>
    /// <param name="title"></param>
    /// <param name="description"></param>
    protected void AddItemElement( string url, string title, string description )
    {
        TreeNode tn = null;
        DataKey tkCurr = null, tkItem = null;

        // The new item becomes the last child of the first root node, which is the same node
        // ClearItems empties.
        tn = RSSType.MainTreeView.Nodes[0].Nodes.Add( "" );
        tkCurr = new DataKey();

        title = HelpFunctions.ChangeAccentsLettersToSymbols( title );

        // The item's title, link and description sit under the "FeedItemReqComps" subkey of a
        // DataKey stored as the node's Tag; ClearItems reads that Tag back as a DataKey.
        tkItem = tkCurr.CreateSubKey( "FeedItemReqComps" );
        tkItem.SetString( "title", title );
        tkItem.SetString( "link", url );
        tkItem.SetString( "description", description );

        tn.Text = title;
        tn.Tag = tkCurr;
        RSSType.MainTreeView.SelectedNode = tn;
        RSSType.MainTreeView.Invalidate();
    }
    /// <summary>
    /// Действие контролов.
    /// </summary>
    /// <param name="value"></param>
    protected void EnableControls( bool value )
    {
        // True means a run is starting: the list box turns read-only, the Add button turns into
        // Stop, and the other options are locked until the run ends.
        textBox.ReadOnly = value;
        progressBar.Visible = value;
        buttonImport.Enabled = !value;
        checkBoxClearItemsBeforeAdd.Enabled = !value;
        checkBoxCollectChannelInfo.Enabled = !value;
        groupBox.Enabled = !value;
        labelStstistic.Text = string.Empty;
        buttonAddToProject.Text = value ? LangDic.GetText( "FTPStop" ) : LangDic.GetText( "buttonAddToProject" );
        // At height 205 the box starting at y 69 ends at 274, which leaves room for the statistic
        // label at 277 and the progress bar at 294; at 236 it reaches 305 and spans that area.
        textBox.Size = value ? new Size( 770, 205 ) : new Size( 770, 236 );

        m_Working = value;
    }

    /// <summary>
    /// The sitemap-download counterpart of EnableControls. Here the Import button becomes Stop,
    /// while the Add button and all filter, date and source controls are locked.
    /// </summary>
    protected void EnableSitemapUrlControls( bool value )
    {
      textBox.ReadOnly = value;
      progressBarImportUrl.Visible = value;
      checkBoxClearItemsBeforeAdd.Enabled = !value;
      checkBoxCollectChannelInfo.Enabled = !value;

      textBoxInclude.Enabled = !value;
      checkBoxIncludeUseAsRegEx.Enabled = !value;
      textBoxExclude.Enabled = !value;
      checkBoxExcludeUseAsRegEx.Enabled = !value;
      dateTimePickerMinDate.Enabled = !value;
      dateTimePickerMaxDate.Enabled = !value;
      buttonAddToProject.Enabled = !value;
      textBoxImportSitemapUrl.Enabled = !value;
      radioButtonImportFromTxt.Enabled = !value;
      radioButtonImportFromXml.Enabled = !value;
      radioButtonImportFromUrl.Enabled = !value;

      buttonImport.Text = value ? LangDic.GetText( "FTPStop" ) : LangDic.GetText( "buttonImportSitemapUrl" );

      m_Working = value;
    }

    /// <summary>
    /// Rewrites the list box so that it holds only accepted URLs, each followed by "\r\n", and
    /// fills m_StrColl with the same URLs in the same order. AddToProjectProcess computes its
    /// selection offsets from that exact layout.
    /// </summary>
    protected void ValidateInputUrls()
    {
        string strText = null;
        int i;
        string sTemp;
        string[] urls = null;

        strText = textBox.Text;
        urls = strText.Split( '\n' );

        m_StrColl.Clear();

        for ( int j = 0 ; j < urls.Length ; j++ )
        {
            sTemp = urls[ j ].Trim();
            // Lines that are empty after trimming are always dropped; other lines are kept only if
            // HelpFunctions.CheckIfUrlCorrect accepts them.
            if ( HelpFunctions.CheckIfUrlCorrect( sTemp ) && sTemp.Length != 0 )
            {
                m_StrColl.Add( sTemp );
            }
        }

        strText = string.Empty;
        for ( i = 0 ; i < m_StrColl.Count ; i++ )
        {
            strText += m_StrColl[i] + "\r\n";
        }

        textBox.Text = strText;
    }

    /// <summary>
    /// Returns whether url matches the filter. Without the regex box, the filter is a
    /// comma-separated list of substrings and any piece contained in url is a match. With the regex
    /// box, the prebuilt include or exclude regex decides. Callers skip this call when the filter
    /// text is empty.
    /// </summary>
    protected bool CheckFilter( string url, string filter, bool @checked, bool isInclude )
    {
        bool retVal;
        if ( !@checked )
        {
            string[] filters = null;
            // For "news, blog", the pieces "news" and " blog" are trimmed, and a URL containing
            // either matches. A piece that is empty after trimming, as from a trailing comma, is
            // contained in every URL.
            filters = filter.Split( ',' );
            for ( int i = 0 ; i < filters.Length ; i++ )
            {
                if ( url.Contains( filters[ i ].Trim() ) )
                {
                    return true;
                }
            }

            retVal = false;
        }
        else
        {
            // isInclude only selects which regex to use; the caller decides whether a match keeps
            // or drops the URL.
            if ( isInclude )
                retVal = m_IncludeRegex.IsMatch( url );
            else
                retVal = m_ExcludeRegex.IsMatch( url );
        }
        return retVal;

    }

    /// <summary>
    /// On the private message, the list box scrolls to its caret, which sits at the selection just
    /// made, takes focus and redraws. Every message, this one included, then goes on to the base
    /// handler.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
        if (m.Msg == WM_TEXTBOX_HSCROLL)
        {            
            textBox.ScrollToCaret();
            textBox.Focus();
            textBox.Invalidate();
        }

        base.WndProc(ref m);
    }

    /// <summary>
    /// Builds the controls. The starting states matter: txt import is checked, so the date pickers
    /// and the sitemap URL box start disabled, and the Add button stays disabled until
    /// OnTextChanged sees text.
    /// </summary>
    private void InitializeComponent()
    {
        customSitemapPanel = new CustomSitemapPanel();
        groupBox = new GroupBox();
        labelURL = new Label();
        labelInclude = new Label();
        radioButtonImportFromUrl = new RadioButton();
        textBoxImportSitemapUrl = new CustomTextBox();
        radioButtonImportFromXml = new RadioButton();
        checkBoxIncludeUseAsRegEx = new CheckBox();
        radioButtonImportFromTxt = new RadioButton();
        checkBoxExcludeUseAsRegEx = new CheckBox();
        labelExclude = new Label();
        labelMaxDate = new Label();
        buttonImport = new FadeButton();
        dateTimePickerMaxDate = new DateTimePicker();
        textBoxInclude = new CustomTextBox();
        progressBarImportUrl = new ProgressBar();
        dateTimePickerMinDate = new DateTimePicker();
        textBoxExclude = new CustomTextBox();
        labelMinDate = new Label();
        checkBoxCollectChannelInfo = new CheckBox();
        checkBoxClearItemsBeforeAdd = new CheckBox();
        textBox = new TextBox();
        labelStstistic = new Label();
        progressBar = new ProgressBar();
        labelFeedUrlsInfo = new Label();
        buttonAddToProject = new FadeButton();
        buttonClose = new FadeButton();
        openFileDialog = new OpenFileDialog();
        customSitemapPanel.SuspendLayout();
        groupBox.SuspendLayout();
        SuspendLayout();
        // 
        // customSitemapPanel
        // 
        customSitemapPanel.Controls.Add( groupBox );
        customSitemapPanel.Controls.Add( checkBoxCollectChannelInfo );
        customSitemapPanel.Controls.Add( checkBoxClearItemsBeforeAdd );
        customSitemapPanel.Controls.Add( textBox );
        customSitemapPanel.Controls.Add( labelStstistic );
        customSitemapPanel.Controls.Add( progressBar );
        customSitemapPanel.Controls.Add( labelFeedUrlsInfo );
        customSitemapPanel.Controls.Add( buttonAddToProject );
        customSitemapPanel.Controls.Add( buttonClose );
        customSitemapPanel.DescriptionText = "";
        customSitemapPanel.DescriptionTextColor = Color.Black;
        customSitemapPanel.DescriptionTextFont = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 204 ) ) );
        customSitemapPanel.Dock = DockStyle.Fill;
        customSitemapPanel.GradientMode = LinearGradientMode.Horizontal;
        customSitemapPanel.GragientColor1 = Color.FromArgb( 244, 248, 254 );
        customSitemapPanel.GragientColor2 = Color.FromArgb( 217, 232, 253 );
        customSitemapPanel.LinePenColor = Color.Black;
        customSitemapPanel.Location = new Point( 0, 0 );
        customSitemapPanel.Name = "customSitemapPanel";
        customSitemapPanel.Size = new Size( 794, 568 );
        customSitemapPanel.TabIndex = 0;
        customSitemapPanel.TitleText = "Автоматическое заполнение RSS-а";
        customSitemapPanel.TitleTextColor = Color.Black;
        customSitemapPanel.TitleTextFont = new Font( "Microsoft Sans Serif", 13.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ( (byte)( 204 ) ) );
        // 
        // groupBox
        // 
        groupBox.Controls.Add( labelURL );
        groupBox.Controls.Add( labelInclude );
        groupBox.Controls.Add( radioButtonImportFromUrl );
        groupBox.Controls.Add( textBoxImportSitemapUrl );
        groupBox.Controls.Add( radioButtonImportFromXml );
        groupBox.Controls.Add( checkBoxIncludeUseAsRegEx );
        groupBox.Controls.Add( radioButtonImportFromTxt );
        groupBox.Controls.Add( checkBoxExcludeUseAsRegEx );
        groupBox.Controls.Add( labelExclude );
        groupBox.Controls.Add( labelMaxDate );
        groupBox.Controls.Add( buttonImport );
        groupBox.Controls.Add( dateTimePickerMaxDate );
        groupBox.Controls.Add( textBoxInclude );
        groupBox.Controls.Add( progressBarImportUrl );
        groupBox.Controls.Add( dateTimePickerMinDate );
        groupBox.Controls.Add( textBoxExclude );
        groupBox.Controls.Add( labelMinDate );
        groupBox.Location = new Point( 12, 311 );
        groupBox.Name = "groupBox";
        groupBox.Size = new Size( 570, 238 );
        groupBox.TabIndex = 11;
        groupBox.TabStop = false;
        // 
        // labelURL
        // 
        labelURL.AutoSize = true;
        labelURL.Location = new Point( 6, 50 );
        labelURL.Name = "labelURL";
        labelURL.Size = new Size( 29, 13 );
        labelURL.TabIndex = 2;
        labelURL.Text = "URL";
        // 
        // labelInclude
        // 
        labelInclude.AutoSize = true;
        labelInclude.Location = new Point( 6, 89 );
        labelInclude.Name = "labelInclude";
        labelInclude.Size = new Size( 63, 13 );
        labelInclude.TabIndex = 12;
        labelInclude.Text = "Включения";
        // 
        // radioButtonImportFromUrl
        // 
        radioButtonImportFromUrl.AutoSize = true;
        radioButtonImportFromUrl.Location = new Point( 337, 19 );
        radioButtonImportFromUrl.Name = "radioButtonImportFromUrl";
        radioButtonImportFromUrl.Size = new Size( 175, 17 );
        radioButtonImportFromUrl.TabIndex = 3;
        radioButtonImportFromUrl.Text = "Импортировать из url Sitemap";
        radioButtonImportFromUrl.UseVisualStyleBackColor = true;
        radioButtonImportFromUrl.CheckedChanged += new EventHandler( OnCheckedChangedImportFromSitemapUrl );
        // 
        // textBoxImportSitemapUrl
        // 
        textBoxImportSitemapUrl.ActivateCtrlA = true;
        textBoxImportSitemapUrl.Enabled = false;
        textBoxImportSitemapUrl.FocusSelect = false;
        textBoxImportSitemapUrl.Location = new Point( 6, 66 );
        textBoxImportSitemapUrl.Name = "textBoxImportSitemapUrl";
        textBoxImportSitemapUrl.Size = new Size( 558, 20 );
        textBoxImportSitemapUrl.TabIndex = 4;
        textBoxImportSitemapUrl.Text = "http://www.";
        textBoxImportSitemapUrl.WaterText = "http://www.";
        textBoxImportSitemapUrl.WaterTextForeColor = Color.Gray;
        textBoxImportSitemapUrl.WatreTextFont = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 204 ) ) );
        textBoxImportSitemapUrl.TextChanged += new EventHandler( OnTextChangedSitemapUrl );
        // 
        // radioButtonImportFromXml
        // 
        radioButtonImportFromXml.AutoSize = true;
        radioButtonImportFromXml.Location = new Point( 149, 19 );
        radioButtonImportFromXml.Name = "radioButtonImportFromXml";
        radioButtonImportFromXml.Size = new Size( 182, 17 );
        radioButtonImportFromXml.TabIndex = 2;
        radioButtonImportFromXml.Text = "Импортировать из .xml Sitemap";
        radioButtonImportFromXml.UseVisualStyleBackColor = true;
        radioButtonImportFromXml.CheckedChanged += new EventHandler( OnCheckedChangedImportFromXml );
        // 
        // checkBoxIncludeUseAsRegEx
        // 
        checkBoxIncludeUseAsRegEx.AutoSize = true;
        checkBoxIncludeUseAsRegEx.Location = new Point( 459, 107 );
        checkBoxIncludeUseAsRegEx.Name = "checkBoxIncludeUseAsRegEx";
        checkBoxIncludeUseAsRegEx.Size = new Size( 105, 17 );
        checkBoxIncludeUseAsRegEx.TabIndex = 6;
        checkBoxIncludeUseAsRegEx.Text = "Исп. как RegEx";
        checkBoxIncludeUseAsRegEx.UseVisualStyleBackColor = true;
        // 
        // radioButtonImportFromTxt
        // 
        radioButtonImportFromTxt.AutoSize = true;
        radioButtonImportFromTxt.Checked = true;
        radioButtonImportFromTxt.Location = new Point( 6, 19 );
        radioButtonImportFromTxt.Name = "radioButtonImportFromTxt";
        radioButtonImportFromTxt.Size = new Size( 137, 17 );
        radioButtonImportFromTxt.TabIndex = 1;
        radioButtonImportFromTxt.TabStop = true;
        radioButtonImportFromTxt.Text = "Импортировать из .txt";
        radioButtonImportFromTxt.UseVisualStyleBackColor = true;
        radioButtonImportFromTxt.CheckedChanged += new EventHandler( OnCheckedChangedImportFromTxt );
        // 
        // checkBoxExcludeUseAsRegEx
        // 
        checkBoxExcludeUseAsRegEx.AutoSize = true;
        checkBoxExcludeUseAsRegEx.Location = new Point( 459, 146 );
        checkBoxExcludeUseAsRegEx.Name = "checkBoxExcludeUseAsRegEx";
        checkBoxExcludeUseAsRegEx.Size = new Size( 105, 17 );
        checkBoxExcludeUseAsRegEx.TabIndex = 8;
        checkBoxExcludeUseAsRegEx.Text = "Исп. как RegEx";
        checkBoxExcludeUseAsRegEx.UseVisualStyleBackColor = true;
        // 
        // labelExclude
        // 
        labelExclude.AutoSize = true;
        labelExclude.Location = new Point( 6, 128 );
        labelExclude.Name = "labelExclude";
        labelExclude.Size = new Size( 70, 13 );
        labelExclude.TabIndex = 13;
        labelExclude.Text = "Исключения";
        // 
        // labelMaxDate
        // 
        labelMaxDate.AutoSize = true;
        labelMaxDate.Location = new Point( 270, 167 );
        labelMaxDate.Name = "labelMaxDate";
        labelMaxDate.Size = new Size( 66, 13 );
        labelMaxDate.TabIndex = 8;
        labelMaxDate.Text = "Макс. Дата";
        // 
        // buttonImport
        // 
        buttonImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        buttonImport.BackColor = Color.Transparent;
        buttonImport.ColorBase = Color.FromArgb( 186, 209, 239 );
        buttonImport.ColorBaseStroke = Color.FromArgb( 100, 59, 66, 76 );
        buttonImport.ColorDisabled = Color.FromArgb( 157, 157, 157 );
        buttonImport.ColorDisabledStroke = Color.FromArgb( 100, 76, 76, 76 );
        buttonImport.ColorOn = Color.FromArgb( 255, 213, 89 );
        buttonImport.ColorOnStroke = Color.FromArgb( 100, 76, 63, 26 );
        buttonImport.ColorPress = Color.FromArgb( 255, 127, 0 );
        buttonImport.ColorPressStroke = Color.FromArgb( 100, 153, 76, 0 );
        buttonImport.FadingSpeed = 15;
        buttonImport.FlatAppearance.BorderSize = 0;
        buttonImport.FlatStyle = FlatStyle.Flat;
        buttonImport.GroupPosition = default( FadeButton.GroupPos );
        buttonImport.IsPressed = false;
        buttonImport.KeepPress = false;
        buttonImport.Location = new Point( 435, 209 );
        buttonImport.Name = "buttonImport";
        buttonImport.Radius = 10;
        buttonImport.ShowBase = default( FadeButton.EShowBase );
        buttonImport.Size = new Size( 129, 23 );
        buttonImport.TabIndex = 11;
        buttonImport.Text = "Импортировать";
        buttonImport.UseVisualStyleBackColor = true;
        buttonImport.Click += new EventHandler( OnClickImport );
        // 
        // dateTimePickerMaxDate
        // 
        dateTimePickerMaxDate.CustomFormat = "ddd, dd MMM yyyy HH:mm:ss";
        dateTimePickerMaxDate.Enabled = false;
        dateTimePickerMaxDate.Format = DateTimePickerFormat.Custom;
        dateTimePickerMaxDate.Location = new Point( 273, 183 );
        dateTimePickerMaxDate.Name = "dateTimePickerMaxDate";
        dateTimePickerMaxDate.Size = new Size( 180, 20 );
        dateTimePickerMaxDate.TabIndex = 10;
        // The dates start at the widest range, so that only the user's dates narrow the import.
        dateTimePickerMaxDate.Value = DateTimePicker.MaximumDateTime;
        dateTimePickerMaxDate.ValueChanged += new EventHandler( OnValueChangedMaxDate );
        // 
        // textBoxInclude
        // 
        textBoxInclude.ActivateCtrlA = true;
        textBoxInclude.FocusSelect = false;
        textBoxInclude.Location = new Point( 6, 105 );
        textBoxInclude.Name = "textBoxInclude";
        textBoxInclude.Size = new Size( 447, 20 );
        textBoxInclude.TabIndex = 5;
        textBoxInclude.WaterText = "";
        textBoxInclude.WaterTextForeColor = Color.Gray;
        textBoxInclude.WatreTextFont = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 204 ) ) );
        // 
        // progressBarImportUrl
        // 
        progressBarImportUrl.Location = new Point( 6, 213 );
        progressBarImportUrl.Name = "progressBarImportUrl";
        progressBarImportUrl.Size = new Size( 423, 16 );
        progressBarImportUrl.Style = ProgressBarStyle.Marquee;
        progressBarImportUrl.TabIndex = 10;
        progressBarImportUrl.Visible = false;
        // 
        // dateTimePickerMinDate
        // 
        dateTimePickerMinDate.CustomFormat = "ddd, dd MMM yyyy HH:mm:ss";
        dateTimePickerMinDate.Enabled = false;
        dateTimePickerMinDate.Format = DateTimePickerFormat.Custom;
        dateTimePickerMinDate.Location = new Point( 6, 183 );
        dateTimePickerMinDate.Name = "dateTimePickerMinDate";
        dateTimePickerMinDate.Size = new Size( 180, 20 );
        dateTimePickerMinDate.TabIndex = 9;
        dateTimePickerMinDate.Value = DateTimePicker.MinimumDateTime;
        dateTimePickerMinDate.ValueChanged += new EventHandler( OnValueChangedMinDate );
        // 
        // textBoxExclude
        // 
        textBoxExclude.ActivateCtrlA = true;
        textBoxExclude.FocusSelect = false;
        textBoxExclude.Location = new Point( 6, 144 );
        textBoxExclude.Name = "textBoxExclude";
        textBoxExclude.Size = new Size( 447, 20 );
        textBoxExclude.TabIndex = 7;
        textBoxExclude.WaterText = "";
        textBoxExclude.WaterTextForeColor = Color.Gray;
        textBoxExclude.WatreTextFont = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 204 ) ) );
        // 
        // labelMinDate
        // 
        labelMinDate.AutoSize = true;
        labelMinDate.Location = new Point( 6, 167 );
        labelMinDate.Name = "labelMinDate";
        labelMinDate.Size = new Size( 60, 13 );
        labelMinDate.TabIndex = 7;
        labelMinDate.Text = "Мин. Дата";
        // 
        // checkBoxCollectChannelInfo
        // 
        checkBoxCollectChannelInfo.AutoSize = true;
        checkBoxCollectChannelInfo.Location = new Point( 588, 471 );
        checkBoxCollectChannelInfo.Name = "checkBoxCollectChannelInfo";
        checkBoxCollectChannelInfo.Size = new Size( 154, 17 );
        checkBoxCollectChannelInfo.TabIndex = 12;
        checkBoxCollectChannelInfo.Text = "Collect Channel information";
        checkBoxCollectChannelInfo.UseVisualStyleBackColor = true;
        // 
        // checkBoxClearItemsBeforeAdd
        // 
        checkBoxClearItemsBeforeAdd.AutoSize = true;
        checkBoxClearItemsBeforeAdd.Location = new Point( 588, 494 );
        checkBoxClearItemsBeforeAdd.Name = "checkBoxClearItemsBeforeAdd";
        checkBoxClearItemsBeforeAdd.Size = new Size( 169, 17 );
        checkBoxClearItemsBeforeAdd.TabIndex = 13;
        checkBoxClearItemsBeforeAdd.Text = "Clear Items before adding new";
        checkBoxClearItemsBeforeAdd.UseVisualStyleBackColor = true;
        // 
        // textBox
        // 
        textBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        textBox.BackColor = Color.White;
        textBox.Location = new Point( 12, 69 );
        textBox.Multiline = true;
        textBox.Name = "textBox";
        textBox.ScrollBars = ScrollBars.Both;
        textBox.Size = new Size( 770, 236 );
        textBox.TabIndex = 0;
        textBox.TextChanged += new EventHandler( OnTextChanged );
        // 
        // labelStstistic
        // 
        labelStstistic.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        labelStstistic.Location = new Point( 12, 277 );
        labelStstistic.Name = "labelStstistic";
        labelStstistic.Size = new Size( 770, 14 );
        labelStstistic.TabIndex = 4;
        // 
        // progressBar
        // 
        progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        progressBar.Location = new Point( 12, 294 );
        progressBar.Name = "progressBar";
        progressBar.Size = new Size( 770, 11 );
        progressBar.Style = ProgressBarStyle.Marquee;
        progressBar.TabIndex = 3;
        progressBar.Visible = false;
        // 
        // labelFeedUrlsInfo
        // 
        labelFeedUrlsInfo.AutoSize = true;
        labelFeedUrlsInfo.Location = new Point( 12, 53 );
        labelFeedUrlsInfo.Name = "labelFeedUrlsInfo";
        labelFeedUrlsInfo.Size = new Size( 133, 13 );
        labelFeedUrlsInfo.TabIndex = 2;
        labelFeedUrlsInfo.Text = "Enter feed urls one per line";
        // 
        // buttonAddToProject
        // 
        buttonAddToProject.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buttonAddToProject.BackColor = Color.Transparent;
        buttonAddToProject.ColorBase = Color.FromArgb( 186, 209, 239 );
        buttonAddToProject.ColorBaseStroke = Color.FromArgb( 100, 59, 66, 76 );
        buttonAddToProject.ColorDisabled = Color.FromArgb( 157, 157, 157 );
        buttonAddToProject.ColorDisabledStroke = Color.FromArgb( 100, 76, 76, 76 );
        buttonAddToProject.ColorOn = Color.FromArgb( 255, 213, 89 );
        buttonAddToProject.ColorOnStroke = Color.FromArgb( 100, 76, 63, 26 );
        buttonAddToProject.ColorPress = Color.FromArgb( 255, 127, 0 );
        buttonAddToProject.ColorPressStroke = Color.FromArgb( 100, 153, 76, 0 );
        buttonAddToProject.Enabled = false;
        buttonAddToProject.FadingSpeed = 15;
        buttonAddToProject.FlatAppearance.BorderSize = 0;
        buttonAddToProject.FlatStyle = FlatStyle.Flat;
        buttonAddToProject.GroupPosition = default( FadeButton.GroupPos );
        buttonAddToProject.IsPressed = false;
        buttonAddToProject.KeepPress = false;
        buttonAddToProject.Location = new Point( 588, 520 );
        buttonAddToProject.Name = "buttonAddToProject";
        buttonAddToProject.Radius = 10;
        buttonAddToProject.ShowBase = default( FadeButton.EShowBase );
        buttonAddToProject.Size = new Size( 113, 23 );
        buttonAddToProject.TabIndex = 14;
        buttonAddToProject.Text = "Добавить в проект";
        buttonAddToProject.UseVisualStyleBackColor = true;
        buttonAddToProject.Click += new EventHandler( OnClickAddToProject );
        // 
        // buttonClose
        // 
        buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buttonClose.BackColor = Color.Transparent;
        buttonClose.ColorBase = Color.FromArgb( 186, 209, 239 );
        buttonClose.ColorBaseStroke = Color.FromArgb( 100, 59, 66, 76 );
        buttonClose.ColorDisabled = Color.FromArgb( 157, 157, 157 );
        buttonClose.ColorDisabledStroke = Color.FromArgb( 100, 76, 76, 76 );
        buttonClose.ColorOn = Color.FromArgb( 255, 213, 89 );
        buttonClose.ColorOnStroke = Color.FromArgb( 100, 76, 63, 26 );
        buttonClose.ColorPress = Color.FromArgb( 255, 127, 0 );
        buttonClose.ColorPressStroke = Color.FromArgb( 100, 153, 76, 0 );
        buttonClose.DialogResult = DialogResult.Cancel;
        buttonClose.FadingSpeed = 15;
        buttonClose.FlatAppearance.BorderSize = 0;
        buttonClose.FlatStyle = FlatStyle.Flat;
        buttonClose.GroupPosition = default( FadeButton.GroupPos );
        buttonClose.IsPressed = false;
        buttonClose.KeepPress = false;
        buttonClose.Location = new Point( 707, 520 );
        buttonClose.Name = "buttonClose";
        buttonClose.Radius = 10;
        buttonClose.ShowBase = default( FadeButton.EShowBase );
        buttonClose.Size = new Size( 75, 23 );
        buttonClose.TabIndex = 15;
        buttonClose.Text = "Close";
        buttonClose.UseVisualStyleBackColor = true;
        // 
        // AddMultiItems
        // 
        AutoScaleDimensions = new SizeF( 6F, 13F );
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        CancelButton = buttonClose;
        ClientSize = new Size( 794, 568 );
        Controls.Add( customSitemapPanel );
        FormBorderStyle = FormBorderStyle.FixedSingle;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "AddMultiItems";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "RSS Channel Writer";
        FormClosing += new FormClosingEventHandler( OnFormClosing );
        customSitemapPanel.ResumeLayout( false );
        customSitemapPanel.PerformLayout();
        groupBox.ResumeLayout( false );
        groupBox.PerformLayout();
        ResumeLayout( false );
    }

    /// <summary>
    /// Closing is refused while a background run is active, and a run that a Stop left behind is
    /// ended, so the thread never outlives its controls.
    /// </summary>
    private void OnFormClosing( object sender, FormClosingEventArgs e )
    {
        if ( m_Working )
        {
            e.Cancel = true;
        }
        else EndThread();
    }

    /// <summary>
    /// Ends the last run's thread, which after a Stop may still be fetching a page, before the
    /// next run refills m_StrColl or the form closes.
    /// </summary>
    protected void EndThread()
    {
        if ( m_Thread != null )
        {
            // Abort raises an exception inside the worker, and Join then blocks until that thread
            // has really finished.
            m_Thread.Abort();
            m_Thread.Join();
        }
    }
    private void OnClickImportFromTxt( object sender, EventArgs e )
    {
        openFileDialog.Title = "Import From .txt";
        openFileDialog.Filter = "Text Document|*.txt";

        if ( openFileDialog.ShowDialog() != DialogResult.OK )
            return;

        string url = null;
        string strRet = null;

        // An empty include or exclude box means that filter is not applied at all.
        bool isIncludeEmpty = string.IsNullOrEmpty( textBoxInclude.Text );
        bool isExcludeEmpty = string.IsNullOrEmpty( textBoxExclude.Text );


        using ( StreamReader sr = new StreamReader( openFileDialog.FileName ) )
        {
            strRet = string.Empty;
            while ( !sr.EndOfStream )
            {
                // Lines are trimmed and keep their order from the file.
                url = sr.ReadLine().Trim();

                // A URL has to match the include filter to be kept.
                if ( !isIncludeEmpty && !CheckFilter( url, textBoxInclude.Text, checkBoxIncludeUseAsRegEx.Checked, true ) )
                    continue;

                // A URL that matches the exclude filter is dropped, even if it passed the include
                // filter.
                if ( !isExcludeEmpty && CheckFilter( url, textBoxExclude.Text, checkBoxExcludeUseAsRegEx.Checked, false ) )
                    continue;

                if ( !string.IsNullOrEmpty( url ) )
                {
                    strRet += url + "\r\n";
                }
            }
        }

        textBox.Clear();
        textBox.Text = strRet;
    }

    /// <summary>
    /// The same button starts adding or, while m_Working is set, only switches the controls back;
    /// the background thread is not stopped here and has to watch m_Working itself. A thread that
    /// a Stop left behind is ended before the next one starts.
    /// </summary>
    private void OnClickAddToProject( object sender, EventArgs e )
    {
        Thread thread = null;
        // Expands the channel so that the added items are visible as they appear.
        RSSType.MainTreeView.Nodes[0].ExpandAll();

        if ( !m_Working )
        {
            // Order matters here. The old worker is ended before m_Thread is replaced and
            // m_StrColl is refilled, and m_Working is set by EnableControls before Start, because
            // the worker's loop stops as soon as it reads false.
            EndThread();
            m_Thread = thread = new Thread( new ThreadStart( AddToProjectProcess ) );
            ValidateInputUrls();
            EnableControls( true );
            thread.Start();
        }
        else
        {
            EnableControls( false );
        }
    }

    /// <summary>
    /// Runs on its own thread over the fixed list in m_StrColl. Every change of a control goes to
    /// the form's thread; a Stop clears m_Working and has already switched the controls back, so
    /// the loop just ends. A page that cannot be fetched is skipped and counted.
    /// </summary>
    protected void AddToProjectProcess()
    {
        int added = 0, failed = 0, start = 0;
        string title = null, description = null, page = null;
        Match match = null;
        // The check boxes are locked while working, so they are read once.
        bool collectInfo = checkBoxCollectChannelInfo.Checked;

        if ( checkBoxClearItemsBeforeAdd.Checked )
        {
            // Invoke waits, so the old items are gone before any new item is added.
            Invoke( new ChannelDelegate( ClearItems ) );
        }

        // Checking m_Working on each pass is how a Stop ends the loop.
        for ( int i = 0 ; i < m_StrColl.Count && m_Working ; i++ )
        {
            string url = m_StrColl[ i ];
            // ValidateInputUrls left the list box as the URLs of m_StrColl, each ending with
            // "\r\n", so the current one starts after the previous ones.
            int selStart = start;
            start += url.Length + 2;
            // BeginInvoke does not wait, so the worker goes on while the form scrolls; selStart is
            // a fresh local on each pass, so each callback keeps its own offset.
            BeginInvoke( new ChannelDelegate( delegate
            {
                textBox.Select( selStart, url.Length );
                Message msg = Message.Create( Handle, WM_TEXTBOX_HSCROLL, IntPtr.Zero, IntPtr.Zero );
                WndProc( ref msg );
            } ) );

            // Without collected info, or when the page has no usable title, the URL itself is the
            // title and the description is empty.
            title = url;
            description = string.Empty;
            if ( collectInfo )
            {
                try
                {
                    page = DownloadPage( url );
                }
                catch ( Exception )
                {
                    failed++;
                    continue;
                }

                // Group 1 is the text between the title tags and may span lines; a title made only
                // of spaces keeps the URL as the title.
                match = s_TitleRegex.Match( page );
                if ( match.Success && match.Groups[ 1 ].Value.Trim().Length != 0 )
                    title = match.Groups[ 1 ].Value.Trim();

                // Only a meta tag written with name="description" before content="..." in double
                // quotes is found.
                match = s_DescriptionRegex.Match( page );
                if ( match.Success )
                    description = match.Groups[ 1 ].Value.Trim();
            }

            // A Stop pressed while the page was loading drops that page.
            if ( !m_Working )
                break;

            // Invoke waits, so added counts only items whose node already exists.
            Invoke( new ItemDelegate( AddItemElement ), url, title, description );
            added++;

            // The text is built on the worker and only assigned on the form's thread.
            string statistic = string.Format( LangDic.GetText( "str_MultiItemsStatistic" ), added, m_StrColl.Count, failed );
            BeginInvoke( new ChannelDelegate( delegate { labelStstistic.Text = statistic; } ) );
        }

        string result = string.Format( LangDic.GetText( "str_MultiItemsStatistic" ), added, m_StrColl.Count, failed );
        BeginInvoke( new ChannelDelegate( delegate
        {
            // EnableControls clears the statistics, so they are written after it.
            if ( m_Working )
                EnableControls( false );
            labelStstistic.Text = result;
        } ) );
    }

    /// <summary>
    /// Drops the existing items of the channel together with their errors.
    /// </summary>
    protected void ClearItems()
    {
        TreeNode root = RSSType.MainTreeView.Nodes[0];
        foreach ( TreeNode tn in root.Nodes )
        {
            // Errors recorded for each item are removed before the nodes themselves go.
            RSSType.DeleteErrorsFromList( tn.Tag as DataKey );
        }
        // Selection moves to the root first, so that no removed node stays selected.
        RSSType.MainTreeView.SelectedNode = root;
        root.Nodes.Clear();
    }

    /// <summary>
    /// Reads a page through the framework's default proxy. The charset of the answer's header
    /// wins over the one the page declares; a page that names none is read as UTF-8.
    /// </summary>
    protected static string DownloadPage( string url )
    {
        byte[] data = null;
        string contentType = null;
        Encoding encoding = Encoding.UTF8;

        using ( WebClient client = new WebClient() )
        {
            // DownloadData throws on a failed request; AddToProjectProcess counts that page as
            // failed.
            data = client.DownloadData( url );
            contentType = client.ResponseHeaders[ HttpResponseHeader.ContentType ];
        }

        // A header such as "text/html; charset=ISO-8859-1" gives "ISO-8859-1" in group 1. With no
        // header, an empty string is matched and the body is searched instead.
        Match match = s_CharsetRegex.Match( contentType ?? string.Empty );
        if ( !match.Success )
            match = s_CharsetRegex.Match( Encoding.ASCII.GetString( data ) );
        if ( match.Success )
        {
            try
            {
                // An unknown charset name throws ArgumentException, and the page is then read as
                // UTF-8.
                encoding = Encoding.GetEncoding( match.Groups[ 1 ].Value );
            }
            catch ( ArgumentException )
            {
            }
        }
        return encoding.GetString( data );
    }

    /// <summary>
    /// Runs on its own thread: downloads the sitemap and fills the list box on the form's thread.
    /// A Stop cannot break off the download, so what it brings after a Stop is dropped.
    /// </summary>
    protected void AddSitemapUrlProcess()
    {
        string strRet = null;
        Exception error = null;

        try
        {
            // Both the client and the stream are disposed even when ReadSitemap throws; the error
            // is kept and reported on the form's thread.
            using ( WebClient client = new WebClient() )
            using ( Stream stream = client.OpenRead( textBoxImportSitemapUrl.Text.Trim() ) )
            {
                strRet = ReadSitemap( stream );
            }
        }
        catch ( Exception ex )
        {
            error = ex;
        }

        // All control changes go to the form's thread through BeginInvoke, so the worker ends
        // without waiting.
        BeginInvoke( new ChannelDelegate( delegate
        {
            // Being idle here means Stop was pressed; the controls are already back, so the result
            // or error is dropped.
            if ( !m_Working )
                return;

            EnableSitemapUrlControls( false );
            if ( error != null )
            {
                MsgBox.Show( LangDic.GetText( "str_WrongSitemap" ) + error.Message,
                        "RSSChannelWriter", MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }
            textBox.Clear();
            textBox.Text = strRet;
        } ) );
    }

    private void OnClickImportFromXml( object sender, EventArgs e )
    {
        openFileDialog.Title = "Import From .xml";
        openFileDialog.Filter = "Sitemap|*.xml";

        if ( openFileDialog.ShowDialog() != DialogResult.OK )
            return;

        string strRet = null;
        try
        {
            // Unreadable files and malformed XML both end in the message box below, and the list
            // box is left unchanged.
            using ( Stream stream = File.OpenRead( openFileDialog.FileName ) )
            {
                strRet = ReadSitemap( stream );
            }
        }
        catch ( Exception ex )
        {
            MsgBox.Show( LangDic.GetText( "str_WrongSitemap" ) + ex.Message,
                    "RSSChannelWriter", MessageBoxButtons.OK, MessageBoxIcon.Information );
            return;
        }

        textBox.Clear();
        textBox.Text = strRet;
    }

    /// <summary>
    /// The loc of every url entry whose lastmod lies in the min/max dates and that passes the
    /// include and exclude filters as in OnClickImportFromTxt, one per line. An entry without a
    /// readable lastmod is not held to the dates.
    /// </summary>
    protected string ReadSitemap( Stream stream )
    {
        XmlDocument document = new XmlDocument();
        XmlElement loc = null, lastmod = null;
        DateTime date;
        string url = null;
        string strRet = string.Empty;

        // Load throws on malformed XML; both callers catch this and show str_WrongSitemap.
        document.Load( stream );

        bool isIncludeEmpty = string.IsNullOrEmpty( textBoxInclude.Text );
        bool isExcludeEmpty = string.IsNullOrEmpty( textBoxExclude.Text );
        DateTime minDate = dateTimePickerMinDate.Value;
        DateTime maxDate = dateTimePickerMaxDate.Value;

        // Only direct children of the root element named "url", whatever their prefix, are read.
        foreach ( XmlNode node in document.DocumentElement.ChildNodes )
        {
            if ( node.LocalName != "url" )
                continue;

            // The loc and lastmod children are looked up with the url element's own prefix; an
            // entry without loc is skipped.
            loc = RSSType.FindChild( node, "loc", node.Prefix );
            if ( loc == null )
                continue;
            url = loc.InnerText.Trim();

            lastmod = RSSType.FindChild( node, "lastmod", node.Prefix );
            // A lastmod such as "2009-05-01" parses with the invariant culture; text that does not
            // parse leaves the entry unfiltered by date.
            if ( lastmod != null && DateTime.TryParse( lastmod.InnerText.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out date ) )
            {
                // Both bounds are inclusive. The pickers start at their widest values, so the
                // dates only filter once the user changes them.
                if ( date < minDate || date > maxDate )
                    continue;
            }

            // Applies the same include, then exclude, order as the txt import.
            if ( !isIncludeEmpty && !CheckFilter( url, textBoxInclude.Text, checkBoxIncludeUseAsRegEx.Checked, true ) )
                continue;

            if ( !isExcludeEmpty && CheckFilter( url, textBoxExclude.Text, checkBoxExcludeUseAsRegEx.Checked, false ) )
                continue;

            if ( !string.IsNullOrEmpty( url ) )
            {
                strRet += url + "\r\n";
            }
        }
        return strRet;
    }

    private void OnTextChanged( object sender, EventArgs e )
    {
        // Fires for any change, including the rewrite in ValidateInputUrls and the text set by the
        // imports.
        buttonAddToProject.Enabled = !string.IsNullOrEmpty( textBox.Text );
    }
    /// <summary>
    /// Group 1 takes everything between the first title tags, across lines.
    /// </summary>
    protected static Regex s_TitleRegex = new Regex( @"<title>((.*?)(\n?.*?)+)</title>", RegexOptions.IgnoreCase | RegexOptions.Multiline );
    protected static Regex s_DescriptionRegex = new Regex( @"<meta\sname=""description""\scontent=""(.*?)""", RegexOptions.IgnoreCase | RegexOptions.Multiline );
    /// <summary>
    /// Group 1 takes the name after "charset=", with an optional quote before it, and stops at the
    /// first character that is not a word character or '-'.
    /// </summary>
    protected static Regex s_CharsetRegex = new Regex( @"charset=[""']?([\w-]+)", RegexOptions.IgnoreCase );

    private void OnValueChangedMinDate( object sender, EventArgs e )
    {
        // Each picker is bounded by the other's value, so the minimum can never be set past the
        // maximum, nor the maximum before the minimum.
        dateTimePickerMinDate.MaxDate = dateTimePickerMaxDate.Value;
        dateTimePickerMaxDate.MinDate = dateTimePickerMinDate.Value;
    }

    private void OnValueChangedMaxDate( object sender, EventArgs e )
    {
        dateTimePickerMaxDate.MinDate = dateTimePickerMinDate.Value;
        dateTimePickerMinDate.MaxDate = dateTimePickerMaxDate.Value;
    }

    private void OnClickImportSitemapUrl( object sender, EventArgs e )
    {
        Thread thread = null;
        
        if ( !m_Working )
        {
            // As with adding, the old worker is ended, and m_Working is set before Start, because
            // AddSitemapUrlProcess drops its result when the flag is false.
            EndThread();
            m_Thread = thread = new Thread( new ThreadStart( AddSitemapUrlProcess ) );
            EnableSitemapUrlControls( true );
            thread.Start();
        }
        else
        {
            EnableSitemapUrlControls( false );
        }
            
    }

    private void OnTextChangedSitemapUrl( object sender, EventArgs e )
    {
        
    }
    /// <summary>
    /// Plain text has no dates and no sitemap address, so those controls are disabled.
    /// </summary>
    private void OnCheckedChangedImportFromTxt( object sender, EventArgs e )
    {
      dateTimePickerMaxDate.Enabled = false;
      dateTimePickerMinDate.Enabled = false;
      textBoxImportSitemapUrl.Enabled = false;
    }

    /// <summary>
    /// A local sitemap uses the dates but no address.
    /// </summary>
    private void OnCheckedChangedImportFromXml( object sender, EventArgs e )
    {
      dateTimePickerMaxDate.Enabled = true;
      dateTimePickerMinDate.Enabled = true;
      textBoxImportSitemapUrl.Enabled = false;
    }

    /// <summary>
    /// Only this source uses the sitemap URL box.
    /// </summary>
    private void OnCheckedChangedImportFromSitemapUrl( object sender, EventArgs e )
    {
      dateTimePickerMaxDate.Enabled = true;
      dateTimePickerMinDate.Enabled = true;
      textBoxImportSitemapUrl.Enabled = true;

    }

    private void OnClickImport( object sender, EventArgs e )
    {
        // Regexes are built first, because CheckFilter uses them during every import; an invalid
        // pattern shows a message and cancels the whole import.
        if ( checkBoxIncludeUseAsRegEx.Checked )
        {
            try
            {
                    // Matching ignores case, while the substring filters in CheckFilter do not.
                    m_IncludeRegex = new Regex( textBoxInclude.Text, RegexOptions.IgnoreCase );
            }
            catch ( Exception currEx)
            {
                MsgBox.Show( LangDic.GetText( "str_WrongIncludeRegex" ) + currEx.Message,
                        "RSSChannelWriter", MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }
        }

        if ( checkBoxExcludeUseAsRegEx.Checked )
        {
            try
            {
                    m_ExcludeRegex = new Regex( textBoxExclude.Text, RegexOptions.IgnoreCase );
            }
            catch ( Exception currEx)
            {
                MsgBox.Show( LangDic.GetText( "str_WrongExcludeRegex" ) + currEx.Message,
                        "RSSChannelWriter", MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }
        }


        // The radio buttons share one group, so exactly one of these three branches runs.
        if ( radioButtonImportFromTxt.Checked )
            OnClickImportFromTxt( null, null );

        if ( radioButtonImportFromXml.Checked )
            OnClickImportFromXml( null, null );

        if ( radioButtonImportFromUrl.Checked )
            OnClickImportSitemapUrl( null, null );
    }
  }
}
