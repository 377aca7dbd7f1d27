/*
 * Tests the Pinger dialog against PingServer.exe run under mono on a loopback port, which records
 * each call it receives in a temporary file that is read back through Calls. NewFeed opens a new
 * project and fills in the channel title and link that the pings carry. WithPinger queues answers
 * for the Pinger and for a RegisterForm, opens Tools > Pinger, runs the test's action from the
 * dialog's own loop and rethrows any failure once the dialog has closed. The results list is read
 * as rows of cell texts, one row per service. One test calls XmlRpcClient directly to check how a
 * fault answer comes out.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using BELVOVEX.NET;
using BELVOVEX.NET.RPC;
using Xunit;

namespace RSS2009NG.Tests
{
    public class PingerTests
    {
        /// <summary>
        /// The ping server's stand-in (stubs/PingServer) on a free loopback port.
        /// </summary>
        sealed class PingStub : IDisposable
        {
            /// <summary>
            /// This is the server's base URL with a trailing slash, in the form typed into the
            /// services box.
            /// </summary>
            public readonly string Url;
            /// <summary>
            /// The server writes one line per call it receives to this temporary file, which is
            /// deleted on Dispose.
            /// </summary>
            readonly string m_Record = TestApp.TempFile(".log");
            readonly Process m_Process;

            public PingStub()
            {
                int port = FreePort();
                Url = "http://127.0.0.1:" + port + "/";
                ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Globals.GetPath("PingServer.exe") + "\" " + port + " \"" + m_Record + "\"");
                info.UseShellExecute = false;
                info.RedirectStandardOutput = true;
                m_Process = Process.Start(info);
                // The server prints "listening" when it is ready, and reading that line holds the
                // constructor until requests can be served.
                Assert.Equal("listening", m_Process.StandardOutput.ReadLine());
            }

            /// <summary>
            /// Before the server has recorded anything the file may not exist, which reads as no
            /// calls.
            /// </summary>
            public string[] Calls => File.Exists(m_Record) ? File.ReadAllLines(m_Record) : new string[0];

            /// <summary>
            /// Also used to get a port with nothing listening on it, for the unreachable service.
            /// </summary>
            public static int FreePort()
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                return port;
            }

            public void Dispose()
            {
                m_Process.Kill();
                m_Process.Dispose();
                File.Delete(m_Record);
            }
        }

        static TestApp NewFeed(string title, string link)
        {
            TestApp app = new TestApp();
            app.NewProject(0);
            // The title and link typed into ChannelReqComps.This are what the pings later send as
            // the site's name and address.
            Ui.Find<TextBox>(ChannelReqComps.This, "title").Text = title;
            Ui.Find<TextBox>(ChannelReqComps.This, "link").Text = link;
            return app;
        }

        /// <summary>
        /// Tools > Pinger with these services, driven by act; then the dialog is closed, and the
        /// registration that an unregistered copy is offered is declined.
        /// </summary>
        static void WithPinger(TestApp app, string services, Action<Pinger> act)
        {
            Exception error = null;
            // The services are filled in before the action runs; null leaves the box as it was
            // loaded from the settings.
            Ui.Answer<Pinger>(pinger =>
            {
                if (services != null)
                    Ui.Find<TextBox>(pinger, "textBoxPingServices").Text = services;
                // Runs once the answer has returned: Ui's timer does not tick inside its own
                // answer, so the dialogs that act opens would get no answer there.
                pinger.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        act(pinger);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    // Closing from the same posted action, even after a failure, lets the menu
                    // click below return.
                    Ui.Click(pinger, "buttonPingClose");
                }));
            });
            // Mono keeps a reused dialog's last DialogResult, which Ui takes for one that closes.
            Form register = (Form)typeof(RegisterForm).GetField("m_This", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            if (register != null)
                register.DialogResult = DialogResult.None;
            // A register offer shown when the Pinger closes is cancelled, so an unregistered copy
            // does not stop and wait there.
            Ui.Answer<RegisterForm>(form => form.DialogResult = DialogResult.Cancel);
            Ui.Click(app.Form, "pingerToolStripMenuItem");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        static string[][] Rows(Pinger pinger)
        {
            // Each row holds the service, the status and the message, in the order of the services
            // box.
            return Ui.Field<ListView>(pinger, "listViewPingResults").Items.Cast<ListViewItem>()
                .Select(row => row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text).ToArray()).ToArray();
        }

        [Fact]
        public void Ping_ListsEachAnswer_AndTheErrorOfAnUnreachableService()
        {
            Ui.Run(() =>
            {
                using (PingStub stub = new PingStub())
                using (TestApp app = NewFeed("My feed", "http://example.com/"))
                {
                    // A port that has just been freed and has nothing bound to it gives an
                    // unreachable service.
                    string dead = "http://127.0.0.1:" + PingStub.FreePort() + "/";
                    WithPinger(app, stub.Url + "\r\n" + dead, pinger =>
                    {
                        Ui.Click(pinger, "buttonPing");
                        string[][] rows = Rows(pinger);
                        Assert.Equal(new[] { stub.Url, "OK", "Thanks for the ping." }, rows[0]);
                        Assert.Equal(dead, rows[1][0]);
                        Assert.Equal("Error", rows[1][1]);
                        // The error text is not fixed, so the test only checks that some text is
                        // shown.
                        Assert.NotEmpty(rows[1][2]);
                    });
                    // Only one call is recorded, because the dead service never received one; the
                    // line holds the method, the result, the title and the link, separated by
                    // tabs.
                    Assert.Equal(new[] { "weblogUpdates.ping\tok\tMy feed\thttp://example.com/" }, stub.Calls);
                }
            });
        }

        [Fact]
        public void ExtendedPing_SendsWhatPingRssInfoCollects()
        {
            Ui.Run(() =>
            {
                using (PingStub stub = new PingStub())
                using (TestApp app = NewFeed("My feed", "http://example.com/"))
                {
                    WithPinger(app, stub.Url, pinger =>
                    {
                        // With extended ping on, pressing Ping first shows PingRssInfo, whose
                        // answer is queued before the click.
                        Ui.Find<CheckBox>(pinger, "checkBoxExtendedPing").Checked = true;
                        Ui.Answer<PingRssInfo>(info =>
                        {
                            // The details dialog opens with the channel title already filled in.
                            Assert.Equal("My feed", info.InfoTitle);
                            info.InfoURL = "http://example.com/rss.xml";
                            info.InfoDescription = "News";
                            info.InfoCategory = "news|tech";
                            info.InfoName = "Me";
                            info.InfoEmail = "me@example.com";
                            Ui.Click(info, "buttonOk");
                        });
                        Ui.Click(pinger, "buttonPing");
                        Assert.Equal("OK", Rows(pinger)[0][1]);
                    });
                    // The extended call's line carries the link twice, then the feed URL and the
                    // category as typed; description, name and mail are not in the record.
                    Assert.Equal(new[] { "weblogUpdates.extendedPing\tok\tMy feed\thttp://example.com/\thttp://example.com/\thttp://example.com/rss.xml\tnews|tech" }, stub.Calls);
                }
            });
        }

        [Fact]
        public void Services_AreThereAfterRestart_WithoutBlankLines()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                    WithPinger(app, "http://127.0.0.1:1/a\r\n\r\n http://127.0.0.1:1/b ", pinger => { });
                // Only the PingServices subkey of the saved file is carried into the second app.
                DataKey saved = new DataKey();
                saved.Load(TestApp.SettingsFile);
                using (TestApp app = new TestApp(key => key.SetSubKey(saved.GetSubKey("PingServices"), "PingServices")))
                    WithPinger(app, null, pinger => Assert.Equal(new[] { "http://127.0.0.1:1/a", "http://127.0.0.1:1/b" }, Ui.Find<TextBox>(pinger, "textBoxPingServices").Lines));
            });
        }

        [Fact]
        public void Refusal_IsListed_AndCancelledDetailsSendNothing()
        {
            Ui.Run(() =>
            {
                using (PingStub stub = new PingStub())
                using (TestApp app = NewFeed("My feed", ""))
                {
                    WithPinger(app, stub.Url, pinger =>
                    {
                        Ui.Click(pinger, "buttonPing");
                        // With an empty link the server refuses the ping, and the message cell
                        // shows its reason, which names weblogurl.
                        Assert.Equal("Refused", Rows(pinger)[0][1]);
                        Assert.Contains("weblogurl", Rows(pinger)[0][2]);
                        Ui.Find<CheckBox>(pinger, "checkBoxExtendedPing").Checked = true;
                        // Cancelling the details stops the second ping from sending anything, so
                        // the record keeps only the refused call.
                        Ui.Answer<PingRssInfo>(info => Ui.Click(info, "buttonCancel"));
                        Ui.Click(pinger, "buttonPing");
                    });
                    Assert.Single(stub.Calls);
                }
            });
        }

        [Fact]
        public void Fault_ThrowsWithTheServersFaultString()
        {
            Ui.Run(() =>
            {
                using (PingStub stub = new PingStub())
                {
                    // The server does not know this method and answers with a fault, which Invoke
                    // raises as XmlRpcFaultException with the server's fault string, naming the
                    // method, in its message.
                    XmlRpcFaultException fault = Assert.Throws<XmlRpcFaultException>(() => new XmlRpcClient(stub.Url).Invoke("weblogUpdates.unknown", "a"));
                    Assert.Contains("weblogUpdates.unknown", fault.Message);
                }
            });
        }
    }
}
