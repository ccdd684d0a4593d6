/*
 * Drives the administration and configuration masks through their controls and private handlers,
 * then checks what they leave behind: saved settings, database files, the serialized
 * configuration, dialog texts and mail delivered to the local mailbox. The class shares the "App"
 * collection with DomainTests, so xUnit runs these tests one after another against the same
 * session, settings and configuration. The tests that change shared settings or the configuration
 * put values back before they end. Sh runs shell commands for the checks that need the system,
 * such as folder rights and counting received mails. One test starts the test assembly itself as a
 * child process, whose entry is Child.Main.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ExprAn.Masken;
using ExprAn.WorkingClass;
using Xunit;

namespace ExprAn.Tests
{
    [Collection("App")]
    public class AdminTests
    {
        /// <summary>
        /// Runs the command through bash -c and returns its trimmed standard output. The command is
        /// wrapped in double quotes, so it may hold single quotes, as the mail count does, but not
        /// double quotes. The output is read to the end before WaitForExit, because waiting first
        /// could block once the child fills the pipe.
        /// </summary>
        public static string Sh(string command)
        {
            var p = Process.Start(new ProcessStartInfo("bash", "-c \"" + command + "\"") { RedirectStandardOutput = true, UseShellExecute = false });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output.Trim();
        }

        [Fact]
        public void StartCreatesTheDatabaseInTheDefaultFolder()
        {
            string file = Path.Combine(AppFixture.Home, ".config", "ExprAn", "ExprAn.fdb");
            Assert.True(File.Exists(file));
            // rdb$relations is Firebird's list of tables. The mixed-case 'Message' matches only a
            // table stored under exactly that name, while the other three are upper case.
            // Convert.ToInt64 turns whatever numeric type the driver returns into a long, so it
            // can be compared with 4L.
            object tables = RunExprAn.Instance.getSession().CreateSQLQuery(
                "select count(*) from rdb$relations where rdb$relation_name in ('INQUIRIES', 'Message', 'POOLS', 'USERS')").UniqueResult();
            Assert.Equal(4L, Convert.ToInt64(tables));
            Assert.False(RunExprAn.LicenceValid());
        }

        [Fact]
        public void AdministrationSavesEveryField()
        {
            Ui.Run(() =>
            {
                var admin = new Msk_Admin();
                admin.Show();
                // Each text box gets "Wert " plus its own field name, so a value that lands in the
                // wrong setting fails the read-back below.
                var texts = new[] { "tB_Firma", "tB_Signatur", "tB_identName", "tB_emailAnrede", "tB_emailEndText", "tB_emailName",
                    "tB_emailAdresse", "tB_popSrv", "tB_smtpSrv", "tB_popUsername", "tB_popPassword", "tB_smtpUsername",
                    "tB_smtpPassword", "tB_LizenzAnzahl", "tB_LizenzKey" };
                // emailAdresse and popSrv are later restored from these old values; the other
                // settings the test puts back get fixed values instead.
                var saved = new[] { Properties.Settings.Default.emailAdresse, Properties.Settings.Default.popSrv };
                foreach (string t in texts)
                    Ui.Field<TextBoxBase>(admin, t).Text = "Wert " + t;
                Ui.Field<CheckBox>(admin, "cB_SMTPAuth").Checked = true;
                Ui.Field<RadioButton>(admin, "rB_AuthDiff").Checked = true;
                // Index 0 must be the entry whose text reads back as "als Excel" below.
                Ui.Field<ComboBox>(admin, "cB_ExportFormat").SelectedIndex = 0;
                Ui.Field<DateTimePicker>(admin, "dtp_LizenzEnd").Value = new DateTime(2030, 5, 6);
                // The click raises a box, which is answered No.
                using (var d = new Dialogs(Dialogs.Press("No")))
                {
                    Dialogs.Button(admin, "btn_ok").PerformClick();
                    Application.DoEvents();
                }
                // ForceClose is used because a normal Close asks whether to end the program, as
                // MadeUpKeyIsWrongAndClosingAsksToEnd shows.
                Ui.ForceClose(admin);

                // Reload drops the in-memory values and reads the stored ones again. The second
                // mask therefore proves that the settings were written, not just held in memory.
                Properties.Settings.Default.Reload();
                var again = new Msk_Admin();
                foreach (string t in texts)
                    Assert.Equal("Wert " + t, Ui.Field<TextBoxBase>(again, t).Text);
                Assert.True(Ui.Field<CheckBox>(again, "cB_SMTPAuth").Checked);
                Assert.True(Ui.Field<RadioButton>(again, "rB_AuthDiff").Checked);
                Assert.Equal("als Excel", Ui.Field<ComboBox>(again, "cB_ExportFormat").Text);
                // The picker may carry a time part, so only the date is compared.
                Assert.Equal(new DateTime(2030, 5, 6), Ui.Field<DateTimePicker>(again, "dtp_LizenzEnd").Value.Date);
                Ui.ForceClose(again);

                // These assignments put back the values that the mail test and the other tests
                // read: the mailbox login, the SMTP server, SMTP without authentication, and a
                // licence end one year ahead. They stay in memory only, because no Save follows
                // here.
                Properties.Settings.Default.SMTPAuth = false;
                Properties.Settings.Default.emailAdresse = saved[0];
                Properties.Settings.Default.popSrv = saved[1];
                Properties.Settings.Default.popUsername = "exprantest";
                Properties.Settings.Default.popPassword = "secret";
                Properties.Settings.Default.smtpSrv = "127.0.0.1";
                Properties.Settings.Default.LizenzEnd = DateTime.Today.AddYears(1);
            });
        }

        [Fact]
        public void MadeUpKeyIsWrongAndClosingAsksToEnd()
        {
            Ui.Run(() =>
            {
                var admin = new Msk_Admin();
                admin.Show();
                // A made-up key in the four-group form; checking it has to raise the wrong-key
                // box.
                Ui.Field<TextBox>(admin, "tB_LizenzKey").Text = "ABCD-1234-EFGH-5678";
                using (var d = new Dialogs(Dialogs.Press("OK"), Dialogs.Press("No")))
                {
                    // The private click handler is called by name with a null sender and null
                    // args, so it must not use either of them.
                    Ui.Call(admin, "btn_CheckLicence_MouseClick", null, null);
                    Assert.Contains("Der Lizenzschlüssel ist falsch", d.All);
                    // Close asks whether to end ExprAn. The answer No leaves the mask open, which
                    // the Visible check below confirms.
                    admin.Close();
                    Assert.Contains("ExprAn wirklich beenden?", d.All);
                }
                Assert.True(admin.Visible);
                Ui.ForceClose(admin);
            });
        }

        /// <summary>
        /// The program's own start in a child process with a fresh home: the licence mask is left
        /// with Yes a few seconds after start, when the database client has pooled its attachments.
        /// </summary>
        [Fact]
        public void LeavingTheLicenceMaskEndsTheProcess()
        {
            string home = Path.Combine(AppFixture.Home, "child");
            // mono runs the test assembly itself, whose entry point is Child.Main. CodeBase gives
            // the assembly's location as a file URI, and Uri.LocalPath turns it into a path.
            var start = new ProcessStartInfo("mono", "\"" + new Uri(typeof(Child).Assembly.CodeBase).LocalPath + "\"") { UseShellExecute = false };
            // With HOME pointed at a new folder and the XDG variables removed, the child's config
            // folder becomes HOME/.config. The child therefore starts without a database, and its
            // new one appears where the last assertion looks.
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            start.EnvironmentVariables.Remove("XDG_DATA_HOME");
            using (Process child = Process.Start(start))
            {
                // The child gets 40 seconds. If it still runs after that, it is killed so that no
                // stray process outlives the test, and the assertion below then fails.
                bool ended = child.WaitForExit(40000);
                if (!ended)
                    child.Kill();
                Assert.True(ended, "the process still runs");
                Assert.Equal(0, child.ExitCode);
            }
            Assert.True(File.Exists(Path.Combine(home, ".config", "ExprAn", "ExprAn.fdb")));
        }

        [Fact]
        public void LicenceRuleCountsDaysAndRejectsForeignKeys()
        {
            // DateDiff counts calendar days, first argument minus second. From 23:00 on the 14th
            // to 01:00 on the 17th is 2 days and 2 hours of elapsed time but 3 days by date. The
            // 13th against the 14th gives -1.
            Assert.Equal(3, genKey.DateDiff(new DateTime(2026, 12, 17, 1, 0, 0), new DateTime(2026, 12, 14, 23, 0, 0)));
            Assert.Equal(-1, genKey.DateDiff(new DateTime(2026, 12, 13), new DateTime(2026, 12, 14)));
            // An empty Licence with otherwise valid fields gives -999, and so does a ValidUntil
            // that is not a date.
            var key = new genKey { CompanyName = "Firma", LicenceCount = "5", ValidUntil = DateTime.Today.ToString().Substring(0, 10), Licence = "" };
            Assert.Equal(-999, key.checkKey());
            key.ValidUntil = "kein Datum";
            Assert.Equal(-999, key.checkKey());
            Assert.False(RunExprAn.LicenceValid());
        }

        [Fact]
        public void ConfigurationChecksPathsAndTheNextStartUsesIt()
        {
            // The SYSDBA password comes from the Firebird server's password file. It is the text
            // between the first two double quotes on the line that starts with ISC_PASSWORD.
            string pass = File.ReadAllLines("/etc/firebird/3.0/SYSDBA.password").First(l => l.StartsWith("ISC_PASSWORD")).Split('"')[1];
            string serverDb = Path.Combine(AppFixture.Home, "server", "leer.fdb");
            Directory.CreateDirectory(Path.GetDirectoryName(serverDb));
            // The folders are opened to everyone, so the Firebird server process, which need not
            // run as the test's user, can create database files in them.
            Sh("chmod 777 " + Path.GetDirectoryName(serverDb) + " " + AppFixture.Home);
            // An empty server database with no tables; the INQUIRIES count at the end shows that
            // the program adds its tables on first connect.
            FirebirdSql.Data.FirebirdClient.FbConnection.CreateDatabase("DataSource=127.0.0.1;Database=" + serverDb + ";User=SYSDBA;Password=" + pass);
            // The current configuration is kept so the end of the test can restore it, both in
            // memory and on disk, for the other tests.
            ConfigClass saved = RunExprAn.conf;
            Ui.Run(() =>
            {
                var conf = new Msk_Admin(true);
                conf.Show();
                var type = Ui.Field<ComboBox>(conf, "cB_DatabaseType");
                // Three answers for three boxes: the UNC hint, the server hint, and a last box
                // answered No.
                using (var d = new Dialogs(Dialogs.Press("OK"), Dialogs.Press("OK"), Dialogs.Press("No")))
                {
                    // Index 1 is the type that takes a UNC path in tB_conf_FilePath, and it
                    // refuses a local path.
                    type.SelectedIndex = 1;
                    Ui.Field<TextBox>(conf, "tB_conf_FilePath").Text = Path.Combine(AppFixture.Home, "kein-unc");
                    Dialogs.Button(conf, "btn_ok").PerformClick();
                    Application.DoEvents();
                    Assert.Contains("Bitte geben Sie den UNC Pfad an", d.All);

                    // Index 2 is the Firebird server type, which refuses an empty server name.
                    type.SelectedIndex = 2;
                    Ui.Field<TextBox>(conf, "tB_conf_DatabaseServer").Text = "";
                    Dialogs.Button(conf, "btn_ok").PerformClick();
                    Application.DoEvents();
                    Assert.Contains("Bitte geben Sie den FireBird Server an.", d.All);

                    type.SelectedIndex = 1;
                    // A well-formed UNC path is accepted, and the configuration is saved.
                    Ui.Field<TextBox>(conf, "tB_conf_FilePath").Text = @"\\tmp\exprdaten";
                    Dialogs.Button(conf, "btn_ok").PerformClick();
                    Application.DoEvents();
                }
                Ui.ForceClose(conf);
            });
            // GetConfig reads the saved configuration back. Index 1 is stored as DatabaseType
            // "server", and FilePath gains a trailing backslash.
            Assert.True(ConfigClass.GetConfig());
            Assert.Equal("server", RunExprAn.conf.DatabaseType);
            Assert.Equal(@"\\tmp\exprdaten\", RunExprAn.conf.FilePath);
            // Opening a session on the new configuration creates the database file. The file
            // appears under /tmp/exprdaten, which is where the UNC path leads on this system.
            new RunExprAn().getSession();
            Assert.True(File.Exists("/tmp/exprdaten/ExprAn.fdb"));

            Ui.Run(() =>
            {
                var conf = new Msk_Admin(true);
                conf.Show();
                // Reopened, the mask shows the stored type again.
                Assert.Equal(1, Ui.Field<ComboBox>(conf, "cB_DatabaseType").SelectedIndex);
                Ui.Field<ComboBox>(conf, "cB_DatabaseType").SelectedIndex = 2;
                Ui.Field<TextBox>(conf, "tB_conf_DatabaseServer").Text = "127.0.0.1";
                Ui.Field<TextBox>(conf, "tB_conf_DatabaseName").Text = serverDb;
                Ui.Field<TextBox>(conf, "tB_conf_DatabaseUser").Text = "SYSDBA";
                Ui.Field<TextBox>(conf, "tB_conf_DatabasePassword").Text = pass;
                Ui.Field<TextBox>(conf, "tB_conf_FilePath").Text = @"\\tmp\exprdaten";
                using (var d = new Dialogs(Dialogs.Press("No")))
                {
                    Dialogs.Button(conf, "btn_ok").PerformClick();
                    Application.DoEvents();
                }
                Ui.ForceClose(conf);
            });
            // Reloading the configuration makes the next session connect to the server database
            // created above.
            ConfigClass.GetConfig();
            var server = new RunExprAn().getSession();
            Assert.Equal(0L, Convert.ToInt64(server.CreateSQLQuery("select count(*) from INQUIRIES").UniqueResult()));
            Assert.Contains(serverDb, server.Connection.ConnectionString);
            // Both RunExprAn.conf and the serialized file are restored. Restoring only one of them
            // would leave either the other tests or the next start on the server database.
            RunExprAn.conf = saved;
            ConfigClass.Serialize(saved);
        }

        [Fact]
        public void MailSettingsTestReachesMailboxAndSendsTestMail()
        {
            // Test mails that came in encrypted, as the ticked SSL option asks.
            string count = "grep -l 'ExprAn Testmail' /home/exprantest/Maildir/*/* 2>/dev/null | xargs -r grep -l 'with ESMTPS' | wc -l";
            // The count is taken before and after the check, so test mails already in the mailbox
            // do not matter.
            string before = Sh(count);
            Ui.Run(() =>
            {
                var admin = new Msk_Admin();
                admin.Show();
                // SSL is switched on, because the count only includes mails that arrived over
                // ESMTPS.
                Ui.Field<CheckBox>(admin, "cB_sslenable").Checked = true;
                Ui.Field<TextBox>(admin, "tB_smtpSrv").Text = "localhost";
                using (var d = new Dialogs(Dialogs.Press("OK"), Dialogs.Press("OK")))
                {
                    Ui.Call(admin, "Check_MailSetting_Click", null, EventArgs.Empty);
                    // The loop pumps messages for up to 100 rounds of 100 ms, that is 10 seconds,
                    // until both result boxes have shown.
                    for (int i = 0; i < 100 && d.Texts.Count < 2; i++) { Application.DoEvents(); Thread.Sleep(100); }
                    Assert.Contains("Der Zugriff auf das Postfach ist möglich.", d.All);
                    Assert.Contains("Die Testemail wurde erfolgreich versendet.", d.All);
                }
                // A wrong POP password makes the mailbox check fail with an error box, which is
                // answered OK.
                Ui.Field<TextBox>(admin, "tB_popPassword").Text = "falsch";
                using (var d = new Dialogs(Dialogs.Press("OK")))
                {
                    Ui.Call(admin, "Check_MailSetting_Click", null, EventArgs.Empty);
                    Assert.Contains("Der Postfachzugriff brachte folgenden Fehler", d.All);
                }
                Ui.ForceClose(admin);
            });
            // Delivery to the Maildir takes a moment. The count must grow by exactly one, so the
            // failed second check must not add an encrypted test mail.
            Thread.Sleep(2000);
            Assert.Equal(int.Parse(before) + 1, int.Parse(Sh(count)));
        }
    }

    /// <summary>The child process of LeavingTheLicenceMaskEndsTheProcess.</summary>
    public static class Child
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the thread that runs the program.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // The first handler waits 4 seconds before closing the form it is given, and Yes then
            // answers the next box. The object is not kept in a variable.
            new Dialogs(f => { Thread.Sleep(4000); f.Close(); }, Dialogs.Press("Yes"));
            // RunExprAn.Main is private and static, so it is found and called through reflection
            // with no arguments.
            typeof(RunExprAn).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }
    }
}
