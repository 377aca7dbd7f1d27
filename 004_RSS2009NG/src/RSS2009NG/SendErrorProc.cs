/*
 * Shows a small window while an error report is posted over HTTP on a background thread. OnLoad
 * starts SendErrorReport on a new thread, which form-encodes the error text, the mail value and
 * three Protection values into a POST body. The shared m_Working flag makes OnFormClosing cancel
 * closes until the worker clears it. As a result, the window can only close through the success or
 * failure path of SendErrorReport.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
  public class SendErrorProc : System.Windows.Forms.Form
  {
    protected string m_ErrorText;
    protected string m_Mail;
    private System.Windows.Forms.Label label;
    private System.Windows.Forms.PictureBox pictureBox1;
    /// <summary>
    /// True from construction until the worker finishes; while it is set, OnFormClosing refuses to
    /// close the form.
    /// </summary>
    protected bool m_Working;

    /// <summary> 
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public SendErrorProc(string errorText, string mail)
    {
      //
      // Requis pour la prise en charge du Concepteur Windows Forms
      //
      InitializeComponent();

      m_ErrorText = errorText;
      m_Mail = mail;
      m_Working = true;
    }
    
    /// <summary>
    /// Runs on the worker thread started by OnLoad, so every UI access goes through Invoke.
    /// </summary>
    protected void SendErrorReport()
    {
      HttpWebRequest req = null;
      string postData;
      byte[] postBytes;

      Stream stream;
      UTF8Encoding encoder;

      try
      {
        req = System.Net.WebRequest.Create("http://reports.example/error.php") as HttpWebRequest;

        req.UserAgent = "RssChannelWriter";
        req.Method = "POST";
        // Timeout is in milliseconds: 20000 gives 20 seconds for obtaining the request stream and
        // the response.
        req.Timeout = 20000;
        // Only the error text and mail are URL-encoded here; the Protection values are inserted
        // into the body as they are.
        postData = string.Format("banali={0}&sid={1}&error={2}&ver={3}&mail={4}",
          Protection.RegKey, 
          Protection.SystemID, 
          WebUtility.UrlEncode(m_ErrorText),
          Protection.Version,
          WebUtility.UrlEncode(m_Mail));

        encoder = new UTF8Encoding();

        postBytes = encoder.GetBytes(postData);

        req.ContentType = "application/x-www-form-urlencoded";
        req.ContentLength = postBytes.Length;

        using (stream = req.GetRequestStream())
          stream.Write(postBytes, 0, postBytes.Length);
        // GetResponse waits for the server's reply, and an HTTP error status throws WebException
        // into the catch; Close releases the connection.
        req.GetResponse().Close();

        // Must be cleared before Close is invoked, otherwise OnFormClosing cancels the close.
        m_Working = false;
        // This runs on the worker thread; the form is closed on its own thread.
        this.Invoke(new MethodInvoker(this.Close));
      }
      catch (System.Exception ex)
      {
        // The message box and Close both run on the UI thread, and m_Working is cleared there
        // before closing for the same reason as on success.
        this.Invoke(new MethodInvoker(delegate
        {
          MsgBox.Show(LangDic.GetText("URLException") + ex.Message,
            "str_Error", MsgBox.BUTTONS.MB_OK, MsgBox.ICONS.MB_ICONERROR);
          m_Working = false;
          this.Close();
        }));
      }
    }



    /// <summary> 
    /// Nettoyage des ressources utilisées.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Code généré par le Concepteur Windows Form
    /// <summary>
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendErrorProc));
      this.label = new System.Windows.Forms.Label();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // label
      // 
      this.label.Location = new System.Drawing.Point(12, 28);
      this.label.Name = "label";
      this.label.Size = new System.Drawing.Size(285, 23);
      this.label.TabIndex = 0;
      this.label.Text = "Sending error to Northwind Studio";
      this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(54, 30);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(19, 19);
      this.pictureBox1.TabIndex = 1;
      this.pictureBox1.TabStop = false;
      // 
      // SendErrorProc
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(309, 76);
      this.ControlBox = false;
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.label);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "SendErrorProc";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "RSS Channel Writer";
      this.Load += new System.EventHandler(this.OnLoad);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    private void OnLoad(object sender, EventArgs e)
    {
      Thread  thread;

      thread = new Thread(new ThreadStart(this.SendErrorReport));
      thread.Start();
    }

    /// <summary>
    /// Cancels every close request, including the user's, while a send is in progress.
    /// </summary>
    private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      if (m_Working)
        e.Cancel = true;
    }

  }
}
