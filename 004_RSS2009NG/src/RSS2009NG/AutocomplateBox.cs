using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// Wait window of the wizard's autocomplete. While it is shown, a worker thread downloads the
    /// page at the given URL and takes its title and meta description; the window then closes
    /// itself with OK, or with Cancel and ExceptionStr set when the download or the reading failed.
    /// </summary>
    public class AutocomplateBox : Form
    {
        #region Properties&Fields

        protected string m_Url;
        protected string m_Title = "";
        protected string m_Description = "";
        protected string m_ExceptionStr = "";
        protected bool m_Working;

        private static Regex s_CharsetRegex = new Regex(@"charset\s*=\s*[""']?([\w-]+)", RegexOptions.IgnoreCase);
        private static Regex s_TitleRegex = new Regex(@"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static Regex s_MetaRegex = new Regex(@"<meta\s[^>]*>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static Regex s_DescriptionNameRegex = new Regex(@"\bname\s*=\s*[""']?description[""'\s/>]", RegexOptions.IgnoreCase);
        private static Regex s_ContentRegex = new Regex(@"\bcontent\s*=\s*(""([^""]*)""|'([^']*)')", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private System.Windows.Forms.Label labelAutocomplateWait;
        private System.ComponentModel.Container components = null;

        public string Title
        {
            get { return m_Title; }
        }

        public string Description
        {
            get { return m_Description; }
        }

        /// <summary>
        /// Empty unless the download or the reading of the page failed; then the message that the
        /// wizard's steps show.
        /// </summary>
        public string ExceptionStr
        {
            get { return m_ExceptionStr; }
        }

        #endregion

        #region Constructor

        public AutocomplateBox(string url)
        {
            try
            {
                InitializeComponent();

                m_Url = url;

                // Set before the form loads so the closing guard is active from the first moment.
                m_Working = true;
                LangDic.ApplyLanguageForm(this, null);
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelAutocomplateWait = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelAutocomplateWait
            // 
            this.labelAutocomplateWait.Location = new System.Drawing.Point(12, 23);
            this.labelAutocomplateWait.Name = "labelAutocomplateWait";
            this.labelAutocomplateWait.Size = new System.Drawing.Size(389, 23);
            this.labelAutocomplateWait.TabIndex = 0;
            this.labelAutocomplateWait.Text = "Reading the page. Please wait...";
            this.labelAutocomplateWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AutocomplateBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(413, 70);
            this.ControlBox = false;
            this.Controls.Add(this.labelAutocomplateWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutocomplateBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AutocomplateBox";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.ResumeLayout(false);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs on the worker thread. The WebClient takes WebRequest.DefaultWebProxy, which the
        /// proxy options set. The result is handed to the UI thread, which closes the window.
        /// </summary>
        protected void StartDownloading()
        {
            DialogResult result = DialogResult.OK;
            try
            {
                using (WebClient client = new WebClient())
                {
                    byte[] data = client.DownloadData(m_Url);
                    ReadPage(data, client.ResponseHeaders[HttpResponseHeader.ContentType]);
                }
            }
            catch (Exception exc)
            {
                m_ExceptionStr = LangDic.GetText("str_Autocompfailed") + "\r\n" + exc.Message;
                result = DialogResult.Cancel;
            }
            m_Working = false;
            BeginInvoke(new MethodInvoker(delegate { DialogResult = result; }));
        }

        /// <summary>
        /// The charset of the Content-Type header wins over the one the page declares; without
        /// either the page is read as UTF-8. Title and description lose their entities and runs of
        /// white space; a page without them gives empty strings.
        /// </summary>
        protected void ReadPage(byte[] data, string contentType)
        {
            Match charset = s_CharsetRegex.Match(contentType ?? "");
            if (!charset.Success)
                charset = s_CharsetRegex.Match(Encoding.ASCII.GetString(data));
            Encoding encoding = charset.Success ? Encoding.GetEncoding(charset.Groups[1].Value) : Encoding.UTF8;
            string html = encoding.GetString(data);

            Match title = s_TitleRegex.Match(html);
            if (title.Success)
                m_Title = CleanText(title.Groups[1].Value);

            foreach (Match meta in s_MetaRegex.Matches(html))
            {
                Match content = s_ContentRegex.Match(meta.Value);
                if (s_DescriptionNameRegex.IsMatch(meta.Value) && content.Success)
                {
                    m_Description = CleanText(content.Groups[2].Success ? content.Groups[2].Value : content.Groups[3].Value);
                    break;
                }
            }
        }

        protected static string CleanText(string text)
        {
            return Regex.Replace(WebUtility.HtmlDecode(text), @"\s+", " ").Trim();
        }

        #endregion

        #region Events

        /// <summary>
        /// Blocks every close, including Alt+F4, until StartDownloading clears m_Working.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Working)
                e.Cancel = true;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            Thread t = new Thread(StartDownloading);
            t.IsBackground = true;
            t.Start();
        }

        #endregion
    }
}
