/*
 * Drives the Options dialog, the error report form, the register dialog and the Help menu through
 * Ui, each test inside Ui.Run and most on a TestApp whose settings can be prepared by a setup
 * action. Dialogs are answered by handlers queued with Ui.Answer before the click that opens them,
 * so the order is always answer first, then click. Proxy and report traffic are checked with a
 * TcpListener on a loopback port read back from LocalEndpoint, while a background task reads what
 * arrives. The register and Help tests start or find separate processes (the licence server under
 * mono, the updater through /proc) and kill them at the end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BELVOVEX.NET;
using Xunit;

namespace RSS2009NG.Tests
{
    /// <summary>
    /// Tools > Options, the settings' readers, Help > Register and the rest of the Help menu.
    /// </summary>
    public class OptionsTests
    {
        [Fact]
        public void OptionsAreKeptOverARestartAndTakeEffect()
        {
            Ui.Run(() =>
            {
                // Options set here are checked only through the second TestApp, which loads
                // TestApp.SettingsFile, so they have to reach that file by the end of this block.
                using (TestApp app = new TestApp())
                {
                    SetOptions(app, o =>
                    {
                        Ui.Find<CheckBox>(o, "ABD").Checked = true;
                        Ui.Find<CheckBox>(o, "useProxy").Checked = true;
                        Ui.Find<TextBox>(o, "pServer").Text = "proxy.example";
                        // The server text and this port make up the Address that the restarted
                        // app's DefaultWebProxy must carry, with the http scheme and a trailing
                        // slash.
                        Ui.Find<NumericUpDown>(o, "pPort").Value = 3128;
                    });
                }
                // The restart reads settings.esdn as the first run left it.
                using (TestApp app = new TestApp(k => k.Load(TestApp.SettingsFile)))
                {
                    // Nothing in the dialog sets Language, so this checks that the restarted app
                    // reads "en" for it and that LangDic.LanguageExt agrees.
                    Assert.Equal("en", Settings.GetString("Language"));
                    Assert.Equal("en", LangDic.LanguageExt);
                    // The cast only works if the restarted app installs a WebProxy as the default
                    // when useProxy is on, and the Uri comparison checks server and port together.
                    Assert.Equal(new Uri("http://proxy.example:3128/"), ((WebProxy)WebRequest.DefaultWebProxy).Address);
                    SetOptions(app, o =>
                    {
                        // The dialog reopened after the restart shows the stored values, so its
                        // controls are filled from the settings when it opens.
                        Assert.True(Ui.Find<CheckBox>(o, "ABD").Checked);
                        Assert.Equal("proxy.example", Ui.Find<TextBox>(o, "pServer").Text);
                        // Unchecking useProxy and pressing OK must take effect at once, without
                        // another restart.
                        Ui.Find<CheckBox>(o, "useProxy").Checked = false;
                    });
                    Uri page = new Uri("http://feeds.example/rss.xml");
                    // GetProxy returns the page's own Uri when no proxy applies, so equality here
                    // means requests go direct.
                    Assert.Equal(page, WebRequest.DefaultWebProxy.GetProxy(page));
                }
            });
        }

        [Fact]
        public void AProxyPortThatNoAddressHoldsLeavesTheRequestsDirectAndTheStartWorking()
        {
            Uri page = new Uri("http://feeds.example/rss.xml");
            // A port of 70000 is outside the TCP range of 0 to 65535, so no proxy Uri can hold it;
            // the test passes only if the app still starts and leaves requests direct.
            Ui.Run(() =>
            {
                // The dialog holds no port above 65535, but a settings file may.
                using (TestApp app = new TestApp(k => { k.SetBool("useProxy", true); k.SetString("pServer", "proxy.example"); k.SetInt("pPort", 70000); }))
                    Assert.Equal(page, WebRequest.DefaultWebProxy.GetProxy(page));
            });
        }

        [Fact]
        public void ProxyWithoutServerIsRefusedAndWithOneCarriesTheRequests()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint and
            // typed into the dialog.
            TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            int port = ((IPEndPoint)proxy.LocalEndpoint).Port;
            Uri page = new Uri("http://feeds.example/rss.xml");
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    // With useProxy checked and no server, the first OK must leave the dialog open
                    // and the stored setting off; the second OK, with server and port filled in,
                    // is accepted.
                    Ui.Answer<Options>(o =>
                    {
                        Ui.Find<CheckBox>(o, "useProxy").Checked = true;
                        Ui.Click(o, "buttonOk");
                        // A DialogResult of None after the click means the dialog refused to
                        // close.
                        Assert.Equal(DialogResult.None, o.DialogResult);
                        Assert.False(Settings.GetBool("useProxy"));
                        Ui.Find<TextBox>(o, "pServer").Text = "127.0.0.1";
                        Ui.Find<NumericUpDown>(o, "pPort").Value = port;
                        Ui.Click(o, "buttonOk");
                    });
                    Ui.Click(app.Form, "optionsToolStripMenuItem");

                    // The proxy gets the whole address in the request line.
                    Task<string> seen = Task.Run(() =>
                    {
                        // Only the first request line is read and the connection is then closed
                        // without a reply, so the download below fails.
                        using (TcpClient client = proxy.AcceptTcpClient())
                            return new StreamReader(client.GetStream()).ReadLine();
                    });
                    // The WebException is expected because the listener never replies; only what
                    // reached the proxy matters.
                    try { new WebClient().DownloadString(page); } catch (WebException) { }
                    // The ten-second limit makes a request that goes direct fail the test instead
                    // of hanging it.
                    Assert.True(seen.Wait(10000), "nothing reached the proxy");
                    // A proxied HTTP request puts the absolute URI, not just the path, in its
                    // request line.
                    Assert.Equal("GET " + page + " HTTP/1.1", seen.Result);
                    // useProxy is switched off before Options.Proxy is called, so that the
                    // process-wide DefaultWebProxy is not left pointing at this listener, which
                    // stops after the test.
                    Settings.RootKey.SetBool("useProxy", false);
                    Options.Proxy();
                }
            });
            proxy.Stop();
        }

        [Fact]
        public void TheErrorReportKeepsTheSignsOfItsTextAndMail()
        {
            // The report's fixed server is reached through a proxy on this machine.
            TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            // The previous default proxy is kept and put back after the form has run, because
            // DefaultWebProxy is shared by the whole process.
            IWebProxy before = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)proxy.LocalEndpoint).Port);
            Task<string> body = Task.Run(() =>
            {
                using (TcpClient client = proxy.AcceptTcpClient())
                {
                    StreamReader reader = new StreamReader(client.GetStream());
                    int length = 0;
                    // Headers end at the first empty line; from the Content-Length header the 15
                    // characters of its name and colon are cut off, and int.Parse accepts the
                    // space that remains.
                    for (string line; (line = reader.ReadLine()) != "";)
                        if (line.StartsWith("Content-Length:"))
                            length = int.Parse(line.Substring(15));
                    // If no Content-Length header arrives, length stays 0 and the body read is
                    // empty.
                    char[] text = new char[length];
                    reader.ReadBlock(text, 0, length);
                    // A 200 reply with an empty body and Connection: close lets the sender finish
                    // its request normally.
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                    client.GetStream().Write(answer, 0, answer.Length);
                    return new string(text);
                }
            });
            // The form closes itself once the report is sent, from its own thread.
            Control.CheckForIllegalCrossThreadCalls = true;
            Ui.Run(() =>
            {
                // The error text holds &, =, + and %, and the mail holds a +, all of which must be
                // URL-encoded to survive as form fields.
                using (SendErrorProc form = new SendErrorProc("a&b=c+d 100%", "me+rss@example.org"))
                    form.ShowDialog();
            });
            // The cross-thread check is process-wide, so it is switched back off once the dialog
            // has returned.
            Control.CheckForIllegalCrossThreadCalls = false;
            WebRequest.DefaultWebProxy = before;
            proxy.Stop();
            // body.Result waits for the listener task; the body is split on & and =, and each
            // value is URL-decoded, so an unencoded & or = in the text would break a field and
            // fail the checks below.
            var fields = body.Result.Split('&').Select(f => f.Split('=')).ToDictionary(f => f[0], f => WebUtility.UrlDecode(f[1]));
            Assert.Equal("a&b=c+d 100%", fields["error"]);
            Assert.Equal("me+rss@example.org", fields["mail"]);
        }

        [Fact]
        public void RegisterIsRefusedByTheServerAndFailsWithoutIt()
        {
            // The port is free when picked but nothing holds it until the licence server binds it.
            int port = FreePort();
            // The licence server runs under mono with the URL it serves, and its output is
            // redirected so the test can wait for it.
            Process server = Process.Start(new ProcessStartInfo("mono", "\"" + Globals.GetPath("LicenceServer.exe") + "\" http://127.0.0.1:" + port + "/register") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // One line of output is read before any request is made, so the server is running
                // when Register is first clicked.
                server.StandardOutput.ReadLine();
                Ui.Run(() =>
                {
                    // RegServer in the settings points the register dialog at this server.
                    using (TestApp app = new TestApp(k => k.SetString("RegServer", "http://127.0.0.1:" + port + "/register")))
                    {
                        // The form is kept in a static field across runs, so its last result is
                        // cleared before it is driven again.
                        ClearRegisterResult();
                        Drive<RegisterForm>(app.Form, "RegisterToolStripMenuItem", form =>
                        {
                            TextBox key = Ui.Field<TextBox>(form, "textBoxKey");
                            // An empty key gives msg_UnknownError, a key the server rejects gives
                            // msg_WrongRegistrationKey, and once the server is gone the same key
                            // gives msg_ConnectionFailed.
                            key.Text = "";
                            Register(form, "msg_UnknownError");
                            key.Text = "ABCD-1234-EFGH";
                            Register(form, "msg_WrongRegistrationKey");
                            server.Kill();
                            // Waiting for the exit makes sure nothing answers on the port at the
                            // third click.
                            server.WaitForExit();
                            Register(form, "msg_ConnectionFailed");
                        });
                        ClearRegisterResult();
                        // None of the three attempts leaves the copy registered.
                        Assert.False(Protection.Registered);
                    }
                });
            }
            finally
            {
                // The server is normally killed inside the dialog already; it is killed here only
                // if the test stopped before that.
                if (!server.HasExited)
                    server.Kill();
            }
        }

        [Fact]
        public void HelpMenuShowsAboutAndStartsTheUpdater()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Ui.Answer<AboutForm>(about =>
                    {
                        // The product label is checked, and so is the version text, built from the
                        // localized labelVersion and the version of the MainForm assembly.
                        Assert.Equal("RSS Channel Writer", Ui.Find<Label>(about, "labelProductName").Text);
                        Assert.Equal(LangDic.GetText("labelVersion") + " " + typeof(MainForm).Assembly.GetName().Version, about.VersionText);
                        // Setting DialogResult closes the about box, so the click that opened it
                        // can return.
                        about.DialogResult = DialogResult.OK;
                    });
                    Ui.Click(app.Form, "AboutToolStripMenuItem");

                    // Updater processes that are already running are noted first, so only one
                    // started by the click counts.
                    int[] before = Updaters();
                    Ui.Click(app.Form, "CheckUpdatesToolStripMenuItem");
                    int updater = 0;
                    // FirstOrDefault gives 0 while no new process is seen, which keeps Ui.WaitFor
                    // polling; the id it finds is kept in updater.
                    Ui.WaitFor(() => (updater = Updaters().Except(before).FirstOrDefault()) != 0);
                    // The new updater is killed so no process outlives the test.
                    Process.GetProcessById(updater).Kill();
                }
            });
        }

        /// <summary>
        /// Tools > Options, changed by the action, then OK.
        /// </summary>
        static void SetOptions(TestApp app, Action<Options> change)
        {
            // The answer is registered before the click that opens the dialog, so it is ready when
            // Options shows; after the change, the dialog is closed through its OK button.
            Ui.Answer<Options>(o =>
            {
                change(o);
                Ui.Click(o, "buttonOk");
            });
            Ui.Click(app.Form, "optionsToolStripMenuItem");
        }

        /// <summary>
        /// Clicks the menu item and drives the dialog of type T that it opens from the dialog's own
        /// message loop, then cancels it: under Mono a timer does not tick while its tick runs, so
        /// a dialog that an answer opens in turn would never be answered from inside Ui's tick.
        /// </summary>
        static void Drive<T>(object owner, string menu, Action<T> act) where T : Form
        {
            // error carries an exception out of the posted action, which runs on the dialog's
            // loop, where a throw would not reach the test.
            Exception error = null;
            Ui.Answer<T>(form => form.BeginInvoke(new Action(() =>
            {
                try
                {
                    act(form);
                }
                catch (Exception e)
                {
                    error = e;
                }
                // Cancel is set even after a failure, so the dialog closes and Ui.Click can
                // return.
                form.DialogResult = DialogResult.Cancel;
            })));
            Ui.Click(owner, menu);
            // ExceptionDispatchInfo rethrows the failure with its original stack trace.
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Mono keeps a reused dialog's last DialogResult, which Ui takes for one that closes: the
        /// cached RegisterForm is left as a new one would be.
        /// </summary>
        static void ClearRegisterResult()
        {
            // m_This is a private static field of RegisterForm, read by reflection; it is null
            // until a form has been created.
            Form reused = (Form)typeof(RegisterForm).GetField("m_This", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            if (reused != null)
                reused.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Clicks Register and checks the message that answers it.
        /// </summary>
        static void Register(RegisterForm form, string message)
        {
            // The OK answer is queued before the click that shows the message; EndsWith lets text
            // come before the localized message.
            Ui.AnswerMessage(DialogResult.OK, text => Assert.EndsWith(LangDic.GetText(message), text));
            Ui.Click(form, "buttonRegister");
        }

        /// <summary>
        /// Binding to port 0 and stopping at once gives back a port the system has just chosen.
        /// </summary>
        static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The processes running the Updater.exe beside the program (Linux: their command lines).
        /// </summary>
        static int[] Updaters()
        {
            string updater = Globals.GetPath("Updater.exe");
            // /proc has one numbered directory per process, and each cmdline lists its arguments
            // separated by NUL characters, so a process matches when one argument equals the
            // updater's full path.
            return Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(d => d.All(char.IsDigit)).Where(d =>
            {
                // Reading fails for processes that exit in the meantime, and these count as no
                // match.
                try { return File.ReadAllText("/proc/" + d + "/cmdline").Split('\0').Contains(updater); }
                catch { return false; }
            }).Select(int.Parse).ToArray();
        }
    }
}
