/*
 * Runs a ten-page wizard in one dialog that collects a channel's details and a list of news items.
 * m_Steps holds the 1-based position, and m_Pages maps each position to a page. OnNext and OnBack
 * swap the page shown in the panel, and every swap fires OnControlAdded, which moves cached texts
 * into the page text boxes. Passing step 9 stores an item and shows the summary page, AddNewItem
 * loops back to the item pages, and pressing Next on the summary sets DialogResult.OK. OnLoad
 * resets all state, and the checkbox value round-trips through Settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BELVOVEX.Controls;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// Callers read the results through ChannelTitle, ChannelDesc, ChannelLink, SelectedType and
    /// List, which read the page controls and m_TopicList directly, not copies.
    /// </summary>
    public class RSSFeedWizard : Form
    {

        //==============================================================
        // Properties&Fields
        //==============================================================

        public WizardStep1 m_WizardStep1;
        public WizardStep2 m_WizardStep2;
        public WizardStep3 m_WizardStep3;
        public WizardStep4 m_WizardStep4;
        public WizardStep5 m_WizardStep5;
        public WizardStep6 m_WizardStep6;
        public WizardStep7 m_WizardStep7;
        public WizardStep8 m_WizardStep8;
        public WizardStep9 m_WizardStep9;
        public WizardStep10 m_WizardStep10;

        private FadeButton buttonClose;
        private FadeButton buttonNext;
        private FadeButton buttonBack;
        private GradientToolTip toolTip;
        private Panel panel;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private CheckBox checkBoxDontShowWizard;
        private IContainer components = null;

        /// <summary>
        /// Position k, held in m_Steps, shows m_Pages[k - 1].
        /// </summary>
        protected List<UserControl> m_Pages;   //страницы мастера

        /// <summary>
        /// 1-based index of the page in the panel, from 1 to m_Pages.Count. The handlers remove
        /// m_Pages[m_Steps - 1] on the assumption that it is the page shown, so this value must
        /// stay in step with the panel.
        /// </summary>
        protected int m_Steps;                 //шаги мастера

        /// <summary>
        /// Each constructor call overwrites this, so it refers to the most recently created wizard.
        /// </summary>
        protected static RSSFeedWizard m_This;

        /// <summary>
        /// OnNext appends an item each time step 9 is passed and OnLoad empties the list. While the
        /// list is not empty, OnBack disables Back at step 7.
        /// </summary>
        protected List<Topic> m_TopicList;     // список новостей

        /// <summary>
        /// Most recently built item, which is also the last entry of m_TopicList.
        /// </summary>
        protected Topic m_Topic;               

        /// <summary>
        /// Holds one news item. Each property reads and writes the public field of the same name.
        /// </summary>
        public class Topic
        {
            public Topic()
            {

            }

            public string m_TopicTitle;

            public string m_TopicDesc;

            public string m_TopicLink;

            public string TopicTitle
            {
                get { return m_TopicTitle; }
                set { m_TopicTitle = value; }
            }

            public string TopicDesc
            {
                get { return m_TopicDesc; }
                set { m_TopicDesc = value; }
            }

            public string TopicLink
            {
                get { return m_TopicLink; }
                set { m_TopicLink = value; }
            }
        }

        //==============================================================
        // Constructor
        //==============================================================

        public RSSFeedWizard()
        {
            // This call must come first, because it creates panel and toolTip, which are used
            // below, and hooks OnControlAdded to the panel.
            InitializeComponent();
            m_This = this;
            //инициализация листа страниц
            m_Pages = new List<UserControl>();
            m_TopicList = new List<Topic>();
            //установка первого шага
            m_Steps = 1;
            //создание страниц
            m_WizardStep1 = new WizardStep1();
            m_WizardStep2 = new WizardStep2();
            m_WizardStep3 = new WizardStep3();
            m_WizardStep4 = new WizardStep4();
            m_WizardStep5 = new WizardStep5();
            m_WizardStep6 = new WizardStep6();
            m_WizardStep7 = new WizardStep7();
            m_WizardStep8 = new WizardStep8();
            m_WizardStep9 = new WizardStep9();
            m_WizardStep10 = new WizardStep10();
            //заполнение листа страниц
            m_Pages.Add(m_WizardStep1);
            // Steps map to pages as 1 Step1, 2 Step2, 3 Step5, 4 Step4, 5 Step3, 6 Step6, 7 Step9,
            // 8 Step8, 9 Step7, 10 Step10. AddNewItem depends on index 6 being the first item
            // page, and OnNext on the last index being the summary.
            m_Pages.Add(m_WizardStep2);
            m_Pages.Add(m_WizardStep5);
            m_Pages.Add(m_WizardStep4);
            m_Pages.Add(m_WizardStep3);
            m_Pages.Add(m_WizardStep6);
            m_Pages.Add(m_WizardStep9);
            m_Pages.Add(m_WizardStep8);
            m_Pages.Add(m_WizardStep7);
            m_Pages.Add(m_WizardStep10);
            //добавление первой страницы мастера 
            panel.Controls.Add(m_Pages[0]);
            //добавление языка
            this.toolTip.ToolTipTitle = LangDic.GetString("str_Info", "text");
            LangDic.ApplyLanguageForm(this, this.toolTip);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this disables Back, gives Close a Cancel dialog result, and wires the
        /// Click, Load and FormClosed handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RSSFeedWizard));
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.checkBoxDontShowWizard = new CheckBox();
            this.pictureBox3 = new PictureBox();
            this.panel = new Panel();
            this.buttonBack = new FadeButton();
            this.buttonNext = new FadeButton();
            this.buttonClose = new FadeButton();
            this.toolTip = new GradientToolTip();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(181, 285);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(181, 284);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(286, 1);
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // checkBoxDontShowWizard
            // 
            this.checkBoxDontShowWizard.AutoSize = true;
            this.checkBoxDontShowWizard.Location = new Point(12, 307);
            this.checkBoxDontShowWizard.Name = "checkBoxDontShowWizard";
            this.checkBoxDontShowWizard.Size = new Size(169, 17);
            this.checkBoxDontShowWizard.TabIndex = 5;
            this.checkBoxDontShowWizard.Tag = "showWizard";
            this.checkBoxDontShowWizard.Text = "Не показывать при запуске\r\n";
            this.checkBoxDontShowWizard.UseVisualStyleBackColor = true;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new Point(247, 284);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(286, 1);
            this.pictureBox3.TabIndex = 8;
            this.pictureBox3.TabStop = false;
            // 
            // panel
            // 
            this.panel.Location = new Point(181, 0);
            this.panel.Name = "panel";
            this.panel.Size = new Size(352, 278);
            this.panel.TabIndex = 9;
            this.panel.ControlAdded += new ControlEventHandler(this.OnControlAdded);
            // 
            // buttonBack
            // 
            this.buttonBack.BackColor = Color.Transparent;
            this.buttonBack.ColorBase = Color.FromArgb(186, 209, 239);
            this.buttonBack.ColorBaseStroke = Color.FromArgb(100, 59, 66, 76);
            this.buttonBack.ColorDisabled = Color.FromArgb(157, 157, 157);
            this.buttonBack.ColorDisabledStroke = Color.FromArgb(100, 76, 76, 76);
            this.buttonBack.ColorOn = Color.FromArgb(255, 213, 89);
            this.buttonBack.ColorOnStroke = Color.FromArgb(100, 76, 63, 26);
            this.buttonBack.ColorPress = Color.FromArgb(255, 127, 0);
            this.buttonBack.ColorPressStroke = Color.FromArgb(100, 153, 76, 0);
            this.buttonBack.Enabled = false;
            this.buttonBack.FadingSpeed = 15;
            this.buttonBack.FlatAppearance.BorderSize = 0;
            this.buttonBack.FlatStyle = FlatStyle.Flat;
            this.buttonBack.GroupPosition = default(FadeButton.GroupPos);
            this.buttonBack.IsPressed = false;
            this.buttonBack.KeepPress = false;
            this.buttonBack.Location = new Point(268, 303);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Radius = 10;
            this.buttonBack.ShowBase = default(FadeButton.EShowBase);
            this.buttonBack.Size = new Size(75, 23);
            this.buttonBack.TabIndex = 11;
            this.buttonBack.Text = "<< Назад";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new EventHandler(this.OnBack);
            // 
            // buttonNext
            // 
            this.buttonNext.BackColor = Color.Transparent;
            this.buttonNext.ColorBase = Color.FromArgb(186, 209, 239);
            this.buttonNext.ColorBaseStroke = Color.FromArgb(100, 59, 66, 76);
            this.buttonNext.ColorDisabled = Color.FromArgb(157, 157, 157);
            this.buttonNext.ColorDisabledStroke = Color.FromArgb(100, 76, 76, 76);
            this.buttonNext.ColorOn = Color.FromArgb(255, 213, 89);
            this.buttonNext.ColorOnStroke = Color.FromArgb(100, 76, 63, 26);
            this.buttonNext.ColorPress = Color.FromArgb(255, 127, 0);
            this.buttonNext.ColorPressStroke = Color.FromArgb(100, 153, 76, 0);
            this.buttonNext.FadingSpeed = 15;
            this.buttonNext.FlatAppearance.BorderSize = 0;
            this.buttonNext.FlatStyle = FlatStyle.Flat;
            this.buttonNext.GroupPosition = default(FadeButton.GroupPos);
            this.buttonNext.IsPressed = false;
            this.buttonNext.KeepPress = false;
            this.buttonNext.Location = new Point(349, 303);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Radius = 10;
            this.buttonNext.ShowBase = default(FadeButton.EShowBase);
            this.buttonNext.Size = new Size(75, 23);
            this.buttonNext.TabIndex = 11;
            this.buttonNext.Text = "Вперед >>";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new EventHandler(this.OnNext);
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = Color.Transparent;
            this.buttonClose.ColorBase = Color.FromArgb(186, 209, 239);
            this.buttonClose.ColorBaseStroke = Color.FromArgb(100, 59, 66, 76);
            this.buttonClose.ColorDisabled = Color.FromArgb(157, 157, 157);
            this.buttonClose.ColorDisabledStroke = Color.FromArgb(100, 76, 76, 76);
            this.buttonClose.ColorOn = Color.FromArgb(255, 213, 89);
            this.buttonClose.ColorOnStroke = Color.FromArgb(100, 76, 63, 26);
            this.buttonClose.ColorPress = Color.FromArgb(255, 127, 0);
            this.buttonClose.ColorPressStroke = Color.FromArgb(100, 153, 76, 0);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.FadingSpeed = 15;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatStyle = FlatStyle.Flat;
            this.buttonClose.GroupPosition = default(FadeButton.GroupPos);
            this.buttonClose.IsPressed = false;
            this.buttonClose.KeepPress = false;
            this.buttonClose.Location = new Point(445, 303);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Radius = 10;
            this.buttonClose.ShowBase = default(FadeButton.EShowBase);
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Cancel";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // toolTip
            // 
            this.toolTip.BackColor = Color.Transparent;
            this.toolTip.BordersColor = Color.FromArgb(0, 0, 0);
            this.toolTip.DownColor = Color.FromArgb(210, 228, 253);
            this.toolTip.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.toolTip.OwnerDraw = true;
            this.toolTip.ToolTipIcon = ToolTipIcon.Info;
            this.toolTip.UperColor = Color.FromArgb(244, 248, 254);
            // 
            // RSSFeedWizard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(532, 338);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.checkBoxDontShowWizard);
            this.Controls.Add(this.pictureBox2);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RSSFeedWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Мастер создания нового канала";
            this.Load += new EventHandler(this.OnLoad);
            this.FormClosed += new FormClosedEventHandler(this.OnClosed);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //==============================================================
        // Methods
        //==============================================================

        //проверка URL
        public static bool ValidateURL(string strURL)
        {
            //создание регулярного выражения для проверки URL
            // The pattern is not anchored, so a match anywhere in the string is enough.
            Regex urlRegex = new Regex(@"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
            //проверка URL
            return urlRegex.IsMatch(strURL);
        }

        //==============================================================
        // Properties&Fields
        //==============================================================
        public static RSSFeedWizard This
        {
            get { return m_This; }
            set { m_This = value; }
        }

        /// <summary>
        /// Moves focus through every control on the shown page, so each control it leaves raises
        /// the usual WinForms Leave and Validating events. Because of this, any handlers on those
        /// controls run before OnNext inspects the page. The last control that accepts focus keeps
        /// it.
        /// </summary>
        public void FocusControls()
        {
            //обход фокуса по контролам страницы

            for (int j = 0; j < panel.Controls.Count; j++)
            {
                for (int k = 0; k < panel.Controls[j].Controls.Count; k++)
                {
                    // Only direct children of a page are visited. The check is case-sensitive, so
                    // a control named "Label1" still gets focus.
                    if (panel.Controls[j].Controls[k].Name.Contains("label") == false)
                    {
                        panel.Controls[j].Controls[k].Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Index of the first selected item in step 2's list view, or -1 when nothing is selected.
        /// </summary>
        public int SelectedType
        {
            get
            {

                if (m_WizardStep2.listView.SelectedItems.Count != 0)
                {
                    return m_WizardStep2.listView.SelectedItems[0].Index;
                }
                else
                {
                    return -1;
                }
            }
        }

        public string ChannelTitle
        {
            get
            {
                // WizardStep3 is reached through its type here, so textBox is a static member
                // shared by all instances. The Step5 and Step9 boxes, by contrast, are read
                // through fields.
                return WizardStep3.textBox.Text;
            }
        }

        public string ChannelDesc
        {
            get
            {
                return WizardStep4.textBoxDescription.Text;
            }
        }

        public string ChannelLink
        {
            get
            {
                return m_WizardStep5.textBoxLink.Text;
            }
        }

        public List<Topic> List
        {
            get { return m_TopicList; }
        }

        /// <summary>
        /// Returns from the summary to step 7, the first item page, so another item can be entered.
        /// Back stays disabled from the summary, and OnBack keeps it off at step 7 while items
        /// exist.
        /// </summary>
        public void AddNewItem()
        {
            m_WizardStep9.labelAutocomplateFinished.Text = "";
            buttonNext.Text = LangDic.GetString("buttonNext", "text");
            // Expects the summary page to be the one shown.
            panel.Controls.Remove(m_Pages[m_Pages.Count - 1]);
            panel.Controls.Add(m_Pages[6]);

            m_Steps = 7;
        }

        /// <summary>
        /// Advances one page, or at the last page accepts the dialog. A page can block the move:
        /// its Tag names a field, and that field's own Tag must convert to true.
        /// </summary>
        private void OnNext(object sender, EventArgs e)
        {
            //обход фокуса по контролам страницы
            FocusControls();
            //условие, выполняющееся при первом нажатии на кнопку Finish
            if (m_Steps == m_Pages.Count)
            {
                // Setting DialogResult on a form shown with ShowDialog closes it, so the second
                // press on the summary ends the wizard.
                DialogResult = DialogResult.OK;
            }
            else
            {
                //страница на которой находимся сейчас 
                UserControl currentPageControl = m_Pages[m_Steps - 1];
                // контрол, связанный со страницей
                Control pageField = (Control)currentPageControl.Tag;

                //проверка на пустые textbox
                if (pageField != null && Convert.ToBoolean(pageField.Tag) == false)
                {
                    // The page's Text serves as the hint and is shown at the field for 4000 ms. A
                    // null Tag converts to false, so the page does not advance until something
                    // sets that flag.
                    this.toolTip.Show(currentPageControl.Text, pageField, 4000);
                }
                else
                {

                    // убираем страницу
                    panel.Controls.Remove(m_Pages[m_Steps - 1]);
                    // ставим новую
                    panel.Controls.Add(m_Pages[m_Steps]);
                    //проверка на количество страниц
                    if (m_Steps + 1 == m_Pages.Count)
                    {
                        //добавление  в лист новости  и очистка textbox
                        m_Topic = new Topic();
                        // Reached only when m_Steps is 9, because 9 + 1 equals the 10 pages. The
                        // item combines the three item pages shown at steps 7 to 9.
                        m_Topic.TopicTitle = WizardStep7.textBoxTopicTitle.Text;
                        m_Topic.TopicDesc = WizardStep8.textBoxTopicDescription.Text;
                        m_Topic.TopicLink = m_WizardStep9.textBoxLink.Text;
                        m_TopicList.Add(m_Topic);
                        // The count includes the item just added, so after the first pass the
                        // summary shows 1.
                        //записываем количество 
                        m_WizardStep10.labelCount.Text = m_TopicList.Count.ToString();
                        //делаем кнопку Готово
                        buttonNext.Text = LangDic.GetText("str_ready");
                        //делаем кнопку Back не активной
                        buttonBack.Enabled = false;
                        //переходим на следующий шаг
                        m_Steps += 1;
                        //очищаем тексбоксы
                        WizardStep7.textBoxTopicTitle.Clear();
                        // The boxes are emptied after the item is stored, so the next AddNewItem
                        // loop starts blank.
                        WizardStep8.textBoxTopicDescription.Clear();
                        m_WizardStep9.textBoxLink.Clear();
                    }
                    else
                    {
                        //делаем кнопку Back активной
                        buttonBack.Enabled = true;
                        //переходим на следующий шаг
                        m_Steps += 1;
                    }

                    //обход фокуса по контролам страницы
                    FocusControls();

                    this.toolTip.Hide(this);

                    
                }
            }

        }

        /// <summary>
        /// Steps back one page. After the decrement, m_Pages[m_Steps] is the page that was shown.
        /// For example, going back from step 8 with one stored item leaves m_Steps at 7 and
        /// disables Back, so the channel pages can't be revisited.
        /// </summary>
        private void OnBack(object sender, EventArgs e)
        {


            //обход фокуса по контролам страницы
            FocusControls();
            //возвращаемся на предыдущий шаг
            m_Steps -= 1;
            //делаем кнопку Finish на кнопку Next
            buttonNext.Text = LangDic.GetString("buttonNext", "text");
            //делаем кнопку Next активной
            buttonNext.Enabled = true;
            //проверка на кол страниц 
            if (m_Steps == 1 || (m_Steps == 7 && m_TopicList.Count != 0))
            {
                //делаем кнопку Back не активной 
                buttonBack.Enabled = false;
            }
            // убираем страницу
            panel.Controls.Remove(m_Pages[m_Steps]);
            // ставим новую
            panel.Controls.Add(m_Pages[m_Steps - 1]);


            //обход фокуса по контролам страницы

            FocusControls();

        }

        /// <summary>
        /// Puts the wizard back at step 1 with every box, cache, label and the item list emptied.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            // The static caches are cleared before the page is added at the end of this method, so
            // OnControlAdded has nothing stale to copy.
            WizardStep4.ChannelDescription = "";
            WizardStep3.ChannelTitle = "";
            WizardStep7.ItemTitle = "";
            WizardStep8.ItemDescription = "";

            m_WizardStep5.labelAutocomplateFinished.Text = "";
            m_WizardStep9.labelAutocomplateFinished.Text = "";

            WizardStep3.textBox.Clear();
            WizardStep4.textBoxDescription.Clear();
            m_WizardStep5.textBoxLink.Clear();

            WizardStep7.textBoxTopicTitle.Clear();
            WizardStep8.textBoxTopicDescription.Clear();
            m_WizardStep9.textBoxLink.Clear();

            m_TopicList.Clear();

            //устанавливаем текст кнопки
            buttonNext.Text = LangDic.GetString("buttonNext", "text");
            //кнопка назад не активна
            buttonBack.Enabled = false;
            // убираем страницу
            panel.Controls.Remove(m_Pages[m_Steps - 1]);
            // Removing whichever page was left by m_Steps and then adding page 0 keeps the panel
            // holding a single page.
            panel.Controls.Add(m_Pages[0]);
            m_Steps = 1;

            // OnClosed writes the checkbox back under the same "showWizard" name.
            checkBoxDontShowWizard.Checked = Settings.GetBool("showWizard");

        }

        private void OnClosed(object sender, FormClosedEventArgs e)
        {
            Settings.RootKey.SetBool("showWizard", checkBoxDontShowWizard.Checked);
        }

        /// <summary>
        /// Runs each time a page enters the panel; non-empty cached autocomplete texts are copied
        /// into their boxes once and then cleared, so what the user types afterwards survives
        /// moving back and forth.
        /// </summary>
        private void OnControlAdded(object sender, ControlEventArgs e)
        {

            // The copies don't depend on which page e.Control is, so cached texts reach their
            // boxes on any page swap, even when that page isn't shown.
            if (string.IsNullOrEmpty(WizardStep4.ChannelDescription) == false)
            {
                WizardStep4.textBoxDescription.Text = WizardStep4.ChannelDescription;
                WizardStep4.ChannelDescription = "";
            }
            if (string.IsNullOrEmpty(WizardStep3.ChannelTitle) == false)
            {
                
                WizardStep3.textBox.Text = WizardStep3.ChannelTitle;
                WizardStep3.ChannelTitle = "";
            }


            if (string.IsNullOrEmpty(WizardStep7.ItemTitle) == false)
            {
                WizardStep7.textBoxTopicTitle.Text = WizardStep7.ItemTitle;
                WizardStep7.ItemTitle = "";
            }
            if (string.IsNullOrEmpty(WizardStep8.ItemDescription) == false)
            {
                WizardStep8.textBoxTopicDescription.Text = WizardStep8.ItemDescription;
                WizardStep8.ItemDescription = "";
            }

        }
    }
}
