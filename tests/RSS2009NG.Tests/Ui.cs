using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RSS2009NG.Tests
{
    /// <summary>
    /// Runs test bodies on one long-lived UI thread, and answers the modal dialogs that the
    /// program opens, as a user would, from a timer inside their message loop.
    /// </summary>
    public static class Ui
    {
        static readonly BlockingCollection<Action> s_Queue = new BlockingCollection<Action>();
        static readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> s_Answers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        static readonly Dictionary<Form, DateTime> s_Seen = new Dictionary<Form, DateTime>();
        static readonly Dictionary<Form, DateTime> s_Answered = new Dictionary<Form, DateTime>();
        static System.Windows.Forms.Timer s_Timer;
        static string s_Unexpected;

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in s_Queue.GetConsumingEnumerable())
                    action();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            s_Queue.Add(() =>
            {
                try
                {
                    s_Answers.Clear();
                    s_Unexpected = null;
                    if (s_Timer == null)
                    {
                        s_Timer = new System.Windows.Forms.Timer();
                        s_Timer.Interval = 50;
                        s_Timer.Tick += OnTick;
                        s_Timer.Start();
                    }
                    body();
                    if (s_Unexpected != null)
                        throw new Exception(s_Unexpected);
                    Assert.True(s_Answers.Count == 0, "dialogs that never opened: " + s_Answers.Count);
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    done.Set();
                }
            });
            if (!done.Wait(TimeSpan.FromMinutes(3)))
                throw new TimeoutException("the UI thread did not finish the test");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// The next modal form of type T that opens gets this answer.
        /// </summary>
        public static void Answer<T>(Action<T> act) where T : Form
        {
            s_Answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => act((T)f)));
        }

        public static void Answer(Func<Form, bool> match, Action<Form> act)
        {
            s_Answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, act));
        }

        /// <summary>
        /// Answers the next message box with the given button, and hands its text to check.
        /// </summary>
        public static void AnswerMessage(DialogResult result, Action<string> check = null)
        {
            Answer<BELVOVEX.NET.MsgBox>(box =>
            {
                check?.Invoke(Find<Label>(box, "labelMessage").Text);
                box.DialogResult = result;
            });
        }

        /// <summary>
        /// Answers the next open or save file dialog with this full path.
        /// </summary>
        public static void AnswerFile(string path)
        {
            Answer(f => f.GetType().FullName.Contains("CommonDialog"), f =>
            {
                ComboBox name = All<ComboBox>(f).First(c => c.DropDownStyle != ComboBoxStyle.DropDownList && !(c.GetType().Name.Contains("Dir")));
                name.Text = path;
                // Mono's dialog draws the folder's images on a thread that waits for this one, and
                // closing waits for that thread: the drawing is let through first.
                DateTime drawn = DateTime.Now.AddMilliseconds(500);
                WaitFor(() => DateTime.Now > drawn);
                All<Button>(f).First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }

        public static void CancelFileDialog()
        {
            Answer(f => f.GetType().FullName.Contains("CommonDialog"), f => All<Button>(f).First(b => b.Text == "Cancel").PerformClick());
        }

        static void OnTick(object sender, EventArgs e)
        {
            if (Environment.GetEnvironmentVariable("UIDEBUG") != null)
                Console.WriteLine("open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + "/" + f.Visible + "/" + f.Modal + "/" + f.DialogResult)) + "; answers left " + s_Answers.Count);
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                bool fileDialog = form.GetType().FullName.Contains("CommonDialog");
                if (!form.Visible || !form.Modal)
                {
                    s_Seen.Remove(form);
                    s_Answered.Remove(form);
                    continue;
                }
                // An answer is given time to close its form before the form counts as open again.
                if (s_Answered.ContainsKey(form) && (DateTime.Now - s_Answered[form]).TotalMilliseconds < 500)
                    continue;
                int index = s_Answers.FindIndex(a => a.Key(form));
                if (index >= 0)
                {
                    Action<Form> act = s_Answers[index].Value;
                    s_Answers.RemoveAt(index);
                    s_Seen.Remove(form);
                    s_Answered[form] = DateTime.Now;
                    // Mono shows a form again with the DialogResult of its last showing still set.
                    form.DialogResult = DialogResult.None;
                    // Posted, not run in the tick: Mono runs no tick inside another, so a dialog
                    // that the answer opens could not be answered in turn.
                    form.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            act(form);
                        }
                        catch (Exception ex)
                        {
                            s_Unexpected = "answering " + form.GetType().Name + " failed: " + ex;
                            form.DialogResult = DialogResult.Cancel;
                        }
                    }));
                    return;
                }
                // A dialog that no test answers is closed after a while and fails the test.
                if (!s_Seen.ContainsKey(form))
                    s_Seen[form] = DateTime.Now;
                else if ((DateTime.Now - s_Seen[form]).TotalSeconds > 10)
                {
                    s_Unexpected = "unexpected dialog " + form.GetType().FullName + ": " + form.Text + " " + string.Join(" | ", All<Label>(form).Select(l => l.Text));
                    s_Seen.Remove(form);
                    s_Answered[form] = DateTime.Now;
                    form.DialogResult = DialogResult.None;
                    if (fileDialog)
                        All<Button>(form).First(b => b.Text == "Cancel").PerformClick();
                    else
                        form.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Lets the program's own message loop run for a while, e.g. for a worker thread's
        /// updates, until the condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met in " + seconds + " s");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    yield return (T)child;
                foreach (T inner in All<T>(child))
                    yield return inner;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return All<T>(parent).First(c => c.Name == name || (c.Tag as string) == name);
        }

        /// <summary>
        /// A private field of the program's object, such as a menu item or a child form.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type != null)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
                type = type.BaseType;
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Clicks a menu item, tool strip button or button that the object holds in a field.
        /// </summary>
        public static void Click(object owner, string name)
        {
            object item = Field<object>(owner, name);
            if (item is ToolStripItem)
            {
                Assert.True(((ToolStripItem)item).Enabled, name + " is disabled");
                ((ToolStripItem)item).PerformClick();
            }
            else
                ((Button)item).PerformClick();
            Application.DoEvents();
        }

        public static object Call(object owner, string method, params object[] args)
        {
            MethodInfo info = owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return info.Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
