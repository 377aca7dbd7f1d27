using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// The Google item page: one tab for each page that the chosen sub-type has, each editing the
    /// item's "FeedItemFroogleComps" key.
    /// </summary>
    public class ItemFroogleComps : UserControl, IPlugin
    {
        protected static ItemFroogleComps m_This;

        public DataKey m_RootKey;

        protected int m_FroogleSelectedType;

        private TabControl tabControlFroogle;

        private JobsReqComps m_JobsReqComps;

        private JobsRecComps m_JobsRecComps;

        private FroogleHousingReqComps m_HousingReqComps;

        private FroogleVehiclesReqComps m_VehiclesReqComps;

        private FroogleRecipesReqComps m_RecipesReqComps;

        private FroogleRecipesRecComps m_RecipesRecComps;

        private FroogleCourseSchedulesReqComps m_CourseSchedulesReqComps;

        private FroogleEventsReqComps m_EventsReqComps;

        private FroogleProductsReqComps m_ProductsReqComps;

        private FroogleReviewsReqComps m_ReviewsReqComps;

        private FroogleReferenceArticlesReqComps m_ReferenceArticlesReqComps;

        private FroogleNewsReqComps m_NewsReqComps;

        /// <summary>
        /// Every sub-type's pages, each on its own tab page whether shown or not.
        /// </summary>
        private UserControl[] m_Pages;

        private IContainer components;

        public ItemFroogleComps()
        {
            try
            {
                InitializeComponent();
                m_This = this;
                // Every page starts on a tab, so the main window, which wires its change handlers
                // once at start, reaches all of them; FroogleSelectedType then keeps only the
                // sub-type's tabs.
                m_JobsReqComps = new JobsReqComps();
                m_JobsRecComps = new JobsRecComps();
                m_HousingReqComps = new FroogleHousingReqComps();
                m_VehiclesReqComps = new FroogleVehiclesReqComps();
                m_RecipesReqComps = new FroogleRecipesReqComps();
                m_RecipesRecComps = new FroogleRecipesRecComps();
                m_CourseSchedulesReqComps = new FroogleCourseSchedulesReqComps();
                m_EventsReqComps = new FroogleEventsReqComps();
                m_ProductsReqComps = new FroogleProductsReqComps();
                m_ReviewsReqComps = new FroogleReviewsReqComps();
                m_ReferenceArticlesReqComps = new FroogleReferenceArticlesReqComps();
                m_NewsReqComps = new FroogleNewsReqComps();
                m_Pages = new UserControl[] { m_JobsReqComps, m_JobsRecComps, m_HousingReqComps,
                    m_VehiclesReqComps, m_RecipesReqComps, m_RecipesRecComps, m_CourseSchedulesReqComps,
                    m_EventsReqComps, m_ProductsReqComps, m_ReviewsReqComps, m_ReferenceArticlesReqComps, m_NewsReqComps };
                foreach (UserControl page in m_Pages)
                {
                    TabPage tabPage = new TabPage();
                    tabPage.Name = page.Name;
                    tabPage.BackColor = SystemColors.Window;
                    page.Dock = DockStyle.Fill;
                    tabPage.Controls.Add(page);
                    tabControlFroogle.TabPages.Add(tabPage);
                }
                LangDic.ApplyLanguage(this, null);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Saves the pages shown; the others belong to no item of this sub-type.
        /// </summary>
        public virtual bool ValidateAndSave()
        {
            foreach (TabPage tabPage in tabControlFroogle.TabPages)
            {
                if (!(tabPage.Controls[0] as IPlugin).ValidateAndSave())
                {
                    return false;
                }
            }
            return true;
        }

        public virtual DataKey RootKey
        {
            set
            {
                // The key keeps the three subkeys that loading fills and validation reads, even
                // for a sub-type whose pages use only some of them.
                m_RootKey = value.GetSubKey("FeedItemFroogleComps");
                if (m_RootKey == null)
                {
                    m_RootKey = value.CreateSubKey("FeedItemFroogleComps");
                }
                foreach (string subKey in new string[] { "ReqComps", "RecComps", "OptComps" })
                {
                    if (m_RootKey.GetSubKey(subKey) == null)
                    {
                        m_RootKey.CreateSubKey(subKey);
                    }
                }
                foreach (TabPage tabPage in tabControlFroogle.TabPages)
                {
                    (tabPage.Controls[0] as IPlugin).RootKey = m_RootKey;
                }
            }
        }

        /// <summary>
        /// The FroogleType.FroogleSubTypes value; setting it shows that sub-type's pages.
        /// </summary>
        public int FroogleSelectedType
        {
            get { return m_FroogleSelectedType; }
            set
            {
                m_FroogleSelectedType = value;
                tabControlFroogle.TabPages.Clear();
                switch (m_FroogleSelectedType)
                {
                    case (int)FroogleType.FroogleSubTypes.Jobs:
                        ShowPages(m_JobsReqComps, m_JobsRecComps);
                        break;
                    case (int)FroogleType.FroogleSubTypes.Housing:
                        ShowPages(m_HousingReqComps);
                        break;
                    case (int)FroogleType.FroogleSubTypes.Vehicles:
                        ShowPages(m_VehiclesReqComps);
                        break;
                    case (int)FroogleType.FroogleSubTypes.Recipes:
                        ShowPages(m_RecipesReqComps, m_RecipesRecComps);
                        break;
                    case (int)FroogleType.FroogleSubTypes.CourseSchedules:
                        ShowPages(m_CourseSchedulesReqComps);
                        break;
                    case (int)FroogleType.FroogleSubTypes.EventsAndActivites:
                        ShowPages(m_EventsReqComps);
                        break;
                    case (int)FroogleType.FroogleSubTypes.Products:
                        ShowPages(m_ProductsReqComps);
                        break;
                    case (int)FroogleType.FroogleSubTypes.Reviews:
                        ShowPages(m_ReviewsReqComps);
                        break;
                    case (int)FroogleType.FroogleSubTypes.ReferanceArticles:
                        ShowPages(m_ReferenceArticlesReqComps);
                        break;
                    case (int)FroogleType.FroogleSubTypes.NewsAndArticles:
                        ShowPages(m_NewsReqComps);
                        break;
                }
            }
        }

        public static ItemFroogleComps This => m_This;

        /// <summary>
        /// Puts the pages' tabs back in this order; while an item is loaded they take its key.
        /// </summary>
        protected void ShowPages(params UserControl[] pages)
        {
            foreach (UserControl page in pages)
            {
                tabControlFroogle.TabPages.Add(page.Parent as TabPage);
                if (m_RootKey != null)
                {
                    (page as IPlugin).RootKey = m_RootKey;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The pages of other sub-types are off the tab control, so they are disposed here;
                // the shown ones go with the tab control (taking one off it while it holds the
                // focus throws under Mono).
                foreach (UserControl page in m_Pages ?? new UserControl[0])
                {
                    if ((page.Parent != null) && (page.Parent.Parent == null))
                    {
                        page.Parent.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tabControlFroogle = new TabControl();
            SuspendLayout();
            tabControlFroogle.Dock = DockStyle.Fill;
            tabControlFroogle.Location = new Point(0, 0);
            tabControlFroogle.Name = "tabControlFroogle";
            tabControlFroogle.SelectedIndex = 0;
            tabControlFroogle.Size = new Size(734, 463);
            tabControlFroogle.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            Controls.Add(tabControlFroogle);
            Name = "ItemFroogleComps";
            Size = new Size(734, 463);
            ResumeLayout(false);
        }
    }
}
