/*
 * Drives the main window's FTP dialog against a local FTP server on port 2121. One test uploads a
 * generated two-item feed, compares the stored file byte for byte with what was generated, and
 * checks that the dialog's fields come back after a restart from the saved settings. Other tests
 * check that a wrong password or an unreachable port shows an error and leaves no file. With the
 * VU setting on, a feed with errors must not be sent when the question is answered No. Each test
 * queues answers for the dialog and its message boxes before clicking the control that opens it.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using BELVOVEX.NET;
using Xunit;

namespace RSS2009NG.Tests
{
    /// <summary>
    /// Tools > File Transfer Protocol against the vsftpd that ftp-server.sh starts on 127.0.0.1.
    /// </summary>
    public class FtpTests
    {
        const int Port = 2121;
        const string User = "rcwftp";
        const string Password = "rcwftp-pass";
        /// <summary>
        /// Local path where the server stores what is uploaded to the "feeds" folder. The tests
        /// read and delete uploads here directly, so the server has to run on this machine.
        /// </summary>
        const string Folder = "/srv/rcwftp/feeds";

        /// <summary>
        /// Opens a TCP connection and closes it straight away, sending nothing on it. If the
        /// connection is refused, the SocketException becomes a failed test that carries the start
        /// instructions.
        /// </summary>
        static void RequireServer()
        {
            try
            {
                using (new TcpClient("127.0.0.1", Port)) { }
            }
            catch (SocketException)
            {
                Assert.Fail("no FTP server on 127.0.0.1:" + Port + "; start it with tests/RSS2009NG.Tests/ftp-server.sh (as root)");
            }
        }

        static void AddItem(TestApp app, string title)
        {
            Ui.Click(app.Form, "addNewItemToolStripMenuItem");
            ItemReqComps page = Ui.Field<ItemReqComps>(app.Form, "m_ItemReqComps");
            Ui.Find<TextBox>(page, "title").Text = title;
            Ui.Find<TextBox>(page, "link").Text = "http://example.com/" + title;
            Ui.Find<TextBox>(page, "description").Text = title + " text";
        }

        /// <summary>
        /// Fills the dialog as a user would and presses Upload once the answering tick is over,
        /// so that the message boxes of the upload can be answered in turn.
        /// </summary>
        static void Upload(FileTransferProtocol dlg, int port, string password, string file)
        {
            Ui.Find<TextBox>(dlg, "textBoxFtpServer").Text = "127.0.0.1";
            Ui.Find<NumericUpDown>(dlg, "numericUpDownFtpPort").Value = port;
            Ui.Find<TextBox>(dlg, "textBoxFtpUser").Text = User;
            Ui.Find<TextBox>(dlg, "textBoxFtpPassword").Text = password;
            // A relative folder name; the first test later finds the uploaded file under Folder,
            // which ends in this name.
            Ui.Find<TextBox>(dlg, "textBoxFtpFolder").Text = "feeds";
            Ui.Find<TextBox>(dlg, "textBoxFtpFileName").Text = file;
            dlg.BeginInvoke((Action)(() => Ui.Click(dlg, "buttonFtpUpload")));
        }

        /// <summary>
        /// Captures the seven settings fields as one space-joined string, so the restart test can
        /// compare the whole dialog in one assert. The passive box gives "True" or "False" and the
        /// others give their Text, so the port reads "2121". The password is part of the string, so
        /// it must survive the restart too.
        /// </summary>
        static string Fields(FileTransferProtocol dlg)
        {
            return string.Join(" ", new[] { "textBoxFtpServer", "numericUpDownFtpPort", "textBoxFtpUser", "textBoxFtpPassword", "textBoxFtpFolder", "textBoxFtpFileName", "checkBoxFtpPassive" }
                .Select(name => Ui.Find<Control>(dlg, name) is CheckBox box ? box.Checked.ToString() : Ui.Find<Control>(dlg, name).Text));
        }

        [Fact]
        public void TheFeedReachesTheServerAndTheSettingsOutliveARestart()
        {
            RequireServer();
            // A fresh GUID name keeps one run from overwriting or finding another run's upload in
            // the shared server folder.
            string name = "rcw-" + Guid.NewGuid().ToString("N") + ".xml";
            string fields = null;
            byte[] sent = null;
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    app.NewProject(0);
                    AddItem(app, "One");
                    AddItem(app, "Two");
                    // When the dialog appears, the generated feed is read first, so sent holds
                    // exactly what is about to go up. The fields are captured after Upload has
                    // filled them but before its posted click runs.
                    Ui.Answer<FileTransferProtocol>(dlg =>
                    {
                        sent = File.ReadAllBytes(MainForm.GeneratedFileName);
                        Upload(dlg, Port, Password, name);
                        fields = Fields(dlg);
                    });
                    // The message that reports the upload must quote the server's 226 reply; OK
                    // dismisses it.
                    Ui.AnswerMessage(DialogResult.OK, text => Assert.Contains("226", text));
                    Ui.Click(app.Form, "ToolsFTP");
                    // By the time the click returns and the dialog has closed, the generated feed
                    // must be gone.
                    Assert.False(File.Exists(MainForm.GeneratedFileName));
                }
                // The next start reads what the first one saved on closing.
                DataKey saved = new DataKey();
                // Only the FTP subkey of the saved settings is copied into the second app's key,
                // so any field that comes back must come from that subkey.
                saved.Load(TestApp.SettingsFile);
                using (TestApp app = new TestApp(key => key.SetSubKey(saved.GetSubKey("FTP"), "FTP")))
                {
                    app.NewProject(0);
                    Ui.Answer<FileTransferProtocol>(dlg =>
                    {
                        Assert.Equal(fields, Fields(dlg));
                        // Cancel closes the dialog without uploading.
                        dlg.DialogResult = DialogResult.Cancel;
                    });
                    // Opened this time through buttonFTP, which must bring up the same dialog.
                    Ui.Click(app.Form, "buttonFTP");
                }
            });
            // These checks run after Ui.Run has returned, against the file as the server stored
            // it.
            string uploaded = Path.Combine(Folder, name);
            Assert.Equal(sent, File.ReadAllBytes(uploaded));
            File.Delete(uploaded);
            // Splitting on "<item>" gives one more piece than there are items, so two items give
            // three pieces.
            Assert.Equal(2, Encoding.UTF8.GetString(sent).Split(new[] { "<item>" }, StringSplitOptions.None).Length - 1);
        }

        /// <summary>
        /// The error is shown, the dialog stays open for another try, and the generated file goes
        /// when it is closed.
        /// </summary>
        static void UploadFails(int port, string password, string expected)
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    app.NewProject(0);
                    // The fixed name refused.xml is what the last line of this method checks is
                    // absent on the server.
                    Ui.Answer<FileTransferProtocol>(dlg => Upload(dlg, port, password, "refused.xml"));
                    Ui.AnswerMessage(DialogResult.OK, text =>
                    {
                        Assert.Contains(expected, text);
                        // The dialog stays open after the error, so a second answer is queued from
                        // inside the message handler to cancel it.
                        Ui.Answer<FileTransferProtocol>(dlg => dlg.DialogResult = DialogResult.Cancel);
                    });
                    Ui.Click(app.Form, "ToolsFTP");
                    Assert.False(File.Exists(MainForm.GeneratedFileName));
                }
            });
            Assert.False(File.Exists(Path.Combine(Folder, "refused.xml")));
        }

        [Fact]
        public void AWrongPasswordShowsTheServersRefusal()
        {
            RequireServer();
            UploadFails(Port, "wrong", "530 Login incorrect");
        }

        [Fact]
        public void AnUnreachableServerShowsTheError()
        {
            // Nothing listens on port 9 of the loopback.
            UploadFails(9, Password, "The upload failed.");
        }

        [Fact]
        public void WithVUOnAFeedWithErrorsIsSentOnlyOnYes()
        {
            Ui.Run(() =>
            {
                // A new empty project has validation errors, which the dialog handler asserts, so
                // with VU on the upload asks first.
                using (TestApp app = new TestApp(key => key.SetBool("VU", true)))
                {
                    app.NewProject(0);
                    Ui.Answer<FileTransferProtocol>(dlg =>
                    {
                        Assert.True(RSSType.CountErrors() > 0);
                        Upload(dlg, Port, Password, "unsure.xml");
                    });
                    // Answering No must stop the upload. The question must end with the text
                    // GenerateMessageStr builds from the current error and warning counts.
                    Ui.AnswerMessage(DialogResult.No, text =>
                    {
                        Assert.EndsWith(RSSType.GenerateMessageStr(RSSType.CountErrors(), RSSType.CountWarnings()), text);
                        Ui.Answer<FileTransferProtocol>(dlg => dlg.DialogResult = DialogResult.Cancel);
                    });
                    Ui.Click(app.Form, "ToolsFTP");
                    // The generated file is removed by the test itself here, not asserted absent.
                    File.Delete(MainForm.GeneratedFileName);
                }
            });
            Assert.False(File.Exists(Path.Combine(Folder, "unsure.xml")));
        }
    }
}
