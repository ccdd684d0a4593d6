using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ExprAn.Tests
{
    /// <summary>
    /// One temporary home, database and settings for the whole run; set before the program's
    /// classes are touched. The mail and Firebird servers run on this machine (.ci/run); mails
    /// that an earlier run or try left in the exprantest mailbox are removed first, as fetching
    /// takes them all.
    /// </summary>
    public class AppFixture
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "exprantest-" + Guid.NewGuid().ToString("N"));

        public AppFixture()
        {
            Directory.CreateDirectory(Home);
            foreach (string mail in Mailbox.Files("exprantest"))
                File.Delete(mail);
            Environment.SetEnvironmentVariable("HOME", Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, ".local", "share"));
            Ui.Run(() =>
            {
                var s = Properties.Settings.Default;
                s.LizenzEnd = DateTime.Today.AddYears(1);
                s.emailAdresse = "exprantest@localhost";
                s.emailName = "ExprAn Einkauf";
                s.smtpSrv = "127.0.0.1";
                s.popSrv = "127.0.0.1";
                s.popUsername = "exprantest";
                s.popPassword = "secret";
                s.emailAnrede = "Sehr geehrte(r)";
                s.identName = "Identnummer";
                s.Signatur = "Ihr Einkauf";
                RunExprAn.Instance.getSession();
            });
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture> { }

    /// <summary>Runs the forms on one thread, as the program does.</summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { action(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                if (!done.Wait(TimeSpan.FromMinutes(2)))
                    throw new TimeoutException("UI action hung");
            }
            if (error != null)
                throw new Exception("UI action failed", error);
        }

        public static T Field<T>(object owner, string name)
        {
            object value = owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
            if (!(value is T)) throw new InvalidCastException(name + " is " + value);
            return (T)value;
        }

        public static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>Closes a form whose closing rule would end the program.</summary>
        public static void ForceClose(Form f)
        {
            var closeApp = f.GetType().GetField("CloseApp", BindingFlags.NonPublic | BindingFlags.Instance);
            if (closeApp != null)
                closeApp.SetValue(f, true);
            f.Close();
            f.Dispose();
        }
    }

    /// <summary>
    /// Answers the modal windows that open while it lives, in order: each step gets the next new
    /// window. Message box texts are collected.
    /// </summary>
    public class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly Queue<Action<Form>> steps;
        private readonly HashSet<Form> seen;
        public readonly List<string> Texts = new List<string>();
        private Exception error;

        public Dialogs(params Action<Form>[] steps)
        {
            this.steps = new Queue<Action<Form>>(steps);
            seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer.Interval = 150;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (seen.Contains(f) || !f.Visible)
                    continue;
                seen.Add(f);
                if (f.GetType().Name == "MessageBoxForm")
                    Texts.Add(MessageText(f));
                if (steps.Count > 0)
                    f.BeginInvoke(new Action<Form, Action<Form>>(Answer), f, steps.Dequeue());
                else if (rule != null && f.GetType().Name == "MessageBoxForm")
                    f.BeginInvoke(new Action<Form, Action<Form>>(Answer), f, Press(rule(Texts.Last())));
            }
        }

        /// <summary>
        /// Runs outside the timer's tick, which Mono does not enter again while it runs: a step
        /// may open the next modal window. A failing step closes its window.
        /// </summary>
        private void Answer(Form f, Action<Form> step)
        {
            try { step(f); }
            catch (Exception ex)
            {
                error = error ?? ex;
                f.Close();
            }
        }

        private readonly Func<string, string> rule;

        /// <summary>Answers every message box with the button that the rule picks for its text.</summary>
        public Dialogs(Func<string, string> rule) : this(new Action<Form>[0])
        {
            this.rule = rule;
        }

        public string All { get { return string.Join("\n", Texts); } }

        public static string MessageText(Form f)
        {
            return string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(x => x.FieldType == typeof(string) && x.DeclaringType == f.GetType())
                .Select(x => (string)x.GetValue(f)));
        }

        /// <summary>Presses the button with this text ("Yes", "No", "OK", "Cancel") or this name.</summary>
        public static Action<Form> Press(string button)
        {
            return f => Button(f, button).PerformClick();
        }

        public static Button Button(Control parent, string textOrName)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && (c.Text == textOrName || c.Name == textOrName))
                    return (Button)c;
                Button inner = Button(c, textOrName);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        /// <summary>Answers Mono's file dialog with these files.</summary>
        public static Action<Form> Files(params string[] paths)
        {
            return f =>
            {
                ComboBox name = Controls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
                name.Text = paths.Length == 1 ? paths[0] : string.Join(" ", paths.Select(p => "\"" + p + "\""));
                Controls(f).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in Controls(c))
                    yield return inner;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            if (error != null)
                throw new Exception("A dialog step failed", error);
        }
    }
}

namespace ExprAn.Tests
{
    /// <summary>The mailboxes of the local mail server (.ci/mailserver.sh), read as files.</summary>
    public static class Mailbox
    {
        /// <summary>The mails of this user's mailbox sent to the address, once count of them arrived.</summary>
        public static List<MimeKit.MimeMessage> To(string user, string address, int count)
        {
            return Where(user, m => m.To.Mailboxes.Any(a => a.Address == address), count);
        }

        /// <summary>The mails of this user's mailbox that match, once count of them arrived.</summary>
        public static List<MimeKit.MimeMessage> Where(string user, Func<MimeKit.MimeMessage, bool> match, int count)
        {
            List<MimeKit.MimeMessage> mails = new List<MimeKit.MimeMessage>();
            for (int i = 0; i < 100 && mails.Count < count; i++)
            {
                if (i > 0)
                    Thread.Sleep(200);
                mails = Files(user).Select(f => MimeKit.MimeMessage.Load(f)).Where(match).ToList();
            }
            return mails;
        }

        /// <summary>The files of this user's mailbox, new and read.</summary>
        public static IEnumerable<string> Files(string user)
        {
            return new[] { "new", "cur" }.Select(d => Path.Combine("/home", user, "Maildir", d)).Where(Directory.Exists)
                .SelectMany(Directory.GetFiles);
        }
    }
}
