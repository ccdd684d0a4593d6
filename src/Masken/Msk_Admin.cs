/*
 * Lets an administrator view and edit the application's stored settings in a tabbed dialog:
 * licence data, company and signature, e-mail texts, mailbox and SMTP settings, and optionally the
 * database configuration. Msk_Admin_Start fills every control from Properties.Settings.Default
 * (and from ConfigClass when the configuration tab is shown), and btn_ok_Click writes them back,
 * saves, and serializes a new ConfigClass. Before any close goes through, the licence is
 * re-checked through genKey, and an invalid licence either ends the whole process or keeps the
 * dialog open. The mail test first opens the POP3 inbox and, only if that works, sends a test
 * message asynchronously whose result arrives in SendCompletedCallback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

using ExprAn.WorkingClass;

namespace ExprAn.Masken
{
    public partial class Msk_Admin : Form
    {
        /// <summary>
        /// Set once the user has agreed to quit without a valid licence, so the licence check in
        /// FormClosing is skipped afterwards.
        /// </summary>
        private Boolean CloseApp;
        /// <summary>
        /// Decides whether tabPage4 (database configuration) stays in the tab control and whether
        /// btn_ok_Click writes a ConfigClass.
        /// </summary>
        private Boolean showConfTab = false;

        public Msk_Admin()
        {
            Msk_Admin_Start();
        }

        /// <summary>
        /// Turns on the configuration tab; the flag must be set before Msk_Admin_Start, which
        /// removes or fills that tab.
        /// </summary>
        public Msk_Admin(Boolean ShowConf)
        {
            showConfTab =true;
            Msk_Admin_Start();
        }

        private void Msk_Admin_Start()
        {
            // Must run first: every control used below, and the SelectedValueChanged handler on
            // cB_DatabaseType, exist only after this call.
            this.InitializeComponent();

            if (!showConfTab)
            {
                // Removing the page hides the database settings entirely; btn_ok_Click then also
                // skips writing the configuration.
                tabControl1.TabPages.Remove(tabPage4);
            }
            else
            {
                // Setting the index raises cB_DatabaseType_SelectedValueChanged, which hides all
                // "_conf_" fields; later index changes show the matching ones.
                cB_DatabaseType.SelectedIndex = 0;
                // Only when GetConfig returns true are values read from RunExprAn.conf; any
                // DatabaseType other than "server" or "FireBird" leaves "Lokal" selected.
                if (ConfigClass.GetConfig())
                {
                    ConfigClass conf = RunExprAn.conf;
                    if (conf.DatabaseType == "server")
                    {
                        cB_DatabaseType.SelectedIndex = 1;
                        tB_conf_FilePath.Text = conf.FilePath;

                    }
                    if (conf.DatabaseType == "FireBird")
                    {
                        cB_DatabaseType.SelectedIndex = 2;
                        tB_conf_DatabaseServer.Text = conf.DatabaseServer;
                        tB_conf_DatabaseName.Text = conf.DatabaseName;
                        tB_conf_DatabaseUser.Text = conf.DatabaseUser;
                        tB_conf_DatabasePassword.Text = conf.DatabasePassword;
                        tB_conf_FilePath.Text = conf.FilePath;


                    }

                }

            }

            tB_LizenzKey.Text = ExprAn.Properties.Settings.Default.LizenzKey;
            tB_LizenzAnzahl.Text = ExprAn.Properties.Settings.Default.LizenzAnzahl;

            try
            {
                // A DateTimePicker throws when given a value outside its MinDate/MaxDate range, so
                // an unusable stored date falls back to the current time.
                dtp_LizenzEnd.Value = ExprAn.Properties.Settings.Default.LizenzEnd;
            }
            catch
            {
                dtp_LizenzEnd.Value = DateTime.Now;
            }
            tB_Firma.Text = ExprAn.Properties.Settings.Default.Firma;
            tB_Signatur.Text = ExprAn.Properties.Settings.Default.Signatur;

            tB_identName.Text = ExprAn.Properties.Settings.Default.identName;
            tB_emailAnrede.Text = ExprAn.Properties.Settings.Default.emailAnrede;
            tB_emailEndText.Text = ExprAn.Properties.Settings.Default.emailEndText;

            tB_emailName.Text = ExprAn.Properties.Settings.Default.emailName;
            tB_emailAdresse.Text = ExprAn.Properties.Settings.Default.emailAdresse;
            tB_popSrv.Text = ExprAn.Properties.Settings.Default.popSrv;
            tB_smtpSrv.Text = ExprAn.Properties.Settings.Default.smtpSrv;
            tB_popUsername.Text = ExprAn.Properties.Settings.Default.popUsername;
            tB_popPassword.Text = ExprAn.Properties.Settings.Default.popPassword;
            cB_sslenable.Checked = ExprAn.Properties.Settings.Default.SSLenable;
            cB_SMTPAuth.Checked = ExprAn.Properties.Settings.Default.SMTPAuth;
            rB_AuthSame.Checked = ExprAn.Properties.Settings.Default.AuthSame;
            rB_AuthDiff.Checked = ExprAn.Properties.Settings.Default.AuthDiff;
            tB_smtpUsername.Text = ExprAn.Properties.Settings.Default.smtpUsername;
            tB_smtpPassword.Text = ExprAn.Properties.Settings.Default.smtpPassword;


            // Selects the last combo item whose text contains the stored format; since
            // btn_ok_Click stores cB_ExportFormat.Text, a saved "als Ascii" selects index 1. A
            // null setting makes IndexOf throw, and the empty catch then leaves nothing selected.
            int i = 0;
            try
            {

                String exportFormat = ExprAn.Properties.Settings.Default.ExportFormat;
                foreach (string f in cB_ExportFormat.Items)
                {
                    if (f.IndexOf(exportFormat) > -1)
                        cB_ExportFormat.SelectedIndex = i;
                    i++;
                }
            }
            catch
            {
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller nothing was saved; FormClosing still runs its licence check
            // on this path.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Settings are saved before the database fields are validated, so a validation message
            // below returns with the settings already stored but the dialog still open.
            ExprAn.Properties.Settings.Default.LizenzKey = tB_LizenzKey.Text;
            ExprAn.Properties.Settings.Default.LizenzAnzahl = tB_LizenzAnzahl.Text;
            ExprAn.Properties.Settings.Default.LizenzEnd = dtp_LizenzEnd.Value;

            ExprAn.Properties.Settings.Default.Firma = tB_Firma.Text;
            ExprAn.Properties.Settings.Default.Signatur = tB_Signatur.Text;

            ExprAn.Properties.Settings.Default.identName = tB_identName.Text;
            ExprAn.Properties.Settings.Default.emailAnrede = tB_emailAnrede.Text;
            ExprAn.Properties.Settings.Default.emailEndText = tB_emailEndText.Text;

            ExprAn.Properties.Settings.Default.emailName = tB_emailName.Text;
            ExprAn.Properties.Settings.Default.emailAdresse = tB_emailAdresse.Text;
            ExprAn.Properties.Settings.Default.popSrv = tB_popSrv.Text;
            ExprAn.Properties.Settings.Default.smtpSrv = tB_smtpSrv.Text;
            ExprAn.Properties.Settings.Default.popUsername = tB_popUsername.Text;
            ExprAn.Properties.Settings.Default.popPassword = tB_popPassword.Text;
            ExprAn.Properties.Settings.Default.SSLenable = cB_sslenable.Checked;
            ExprAn.Properties.Settings.Default.SMTPAuth = cB_SMTPAuth.Checked;
            ExprAn.Properties.Settings.Default.AuthSame = rB_AuthSame.Checked;
            ExprAn.Properties.Settings.Default.AuthDiff = rB_AuthDiff.Checked;
            ExprAn.Properties.Settings.Default.smtpUsername = tB_smtpUsername.Text;
            ExprAn.Properties.Settings.Default.smtpPassword = tB_smtpPassword.Text;
            ExprAn.Properties.Settings.Default.ExportFormat = cB_ExportFormat.Text;

            ExprAn.Properties.Settings.Default.Save();

            if (showConfTab)
            {
                // Starts from a fresh ConfigClass, so values not set below keep whatever a new
                // instance holds; for "Lokal" that includes FilePath.
                ConfigClass conf = new ConfigClass();
                // The combo index maps to the stored type: 0 "local", 1 "server", 2 "FireBird",
                // matching the strings Msk_Admin_Start compares against.
                if (cB_DatabaseType.SelectedIndex == 0)
                {
                    conf.DatabaseType = "local";
                    if (!Directory.Exists(conf.FilePath))
                        try
                        {
                            Directory.CreateDirectory(conf.FilePath);
                        }
                        catch
                        {
                            // A failed directory creation is only reported; saving continues.
                            MessageBox.Show("Das Verzeichnis: " + conf.FilePath + " konnte nicht angelegt werden");
                        }
                }

                if (cB_DatabaseType.SelectedIndex == 1)
                {
                    conf.DatabaseType = "server";
                    conf.FilePath = tB_conf_FilePath.Text;
                    if (!Directory.Exists(conf.FilePath))
                        try
                        {
                            Directory.CreateDirectory(conf.FilePath);
                        }
                        catch
                        {
                            MessageBox.Show("Das Verzeichnis: " + conf.FilePath + " konnte nicht angelegt werden");
                        }

                }

                if (cB_DatabaseType.SelectedIndex == 2)
                {

                    conf.DatabaseType = "FireBird";
                    conf.DatabaseServer = tB_conf_DatabaseServer.Text;
                    conf.DatabaseName = tB_conf_DatabaseName.Text;
                    conf.DatabaseUser = tB_conf_DatabaseUser.Text;
                    conf.DatabasePassword = tB_conf_DatabasePassword.Text;
                    conf.FilePath = tB_conf_FilePath.Text;

                    // Server and database name are required for FireBird; leaving either empty
                    // aborts before the configuration is written.
                    if (conf.DatabaseServer == "")
                    {
                        MessageBox.Show("Bitte geben Sie den FireBird Server an.");
                        return;
                    }

                    if (conf.DatabaseName == "")
                    {
                        MessageBox.Show("Bitte geben Sie dên Pfad zur Datenbank auf dem Server an!");
                        return;
                    }

                }

                // Server and FireBird need a network path starting with two backslashes; a local
                // drive path such as "C:\data" is rejected here.
                if ((cB_DatabaseType.SelectedIndex > 0) && (!conf.FilePath.StartsWith(@"\\")))
                {
                    MessageBox.Show("Bitte geben Sie den UNC Pfad an. Dieser starte immer mit \\\\");
                    return;
                }

                conf.UserName = Environment.UserDomainName + @"\" + Environment.UserName;

                // Guarantees a trailing separator, e.g. "\\srv\share" becomes "\\srv\share\"; the
                // check trims, but the appended value keeps any surrounding spaces.
                if (!conf.FilePath.Trim().EndsWith(@"\"))
                    conf.FilePath = conf.FilePath + @"\";

                WorkingClass.ConfigClass.Serialize(conf);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Feeds the current, possibly unsaved, field values into genKey and returns its verdict;
        /// btn_CheckLicence_MouseClick reads a result of 0 or more as valid, -999 as a wrong key,
        /// and any other negative as expired.
        /// </summary>
        Int32 CheckLicence()
        {
            // ExprAn Key check
            genKey actkey = new genKey();

            actkey.CompanyName = tB_Firma.Text;
            actkey.LicenceCount = tB_LizenzAnzahl.Text;
            // Takes the first ten characters of the culture-dependent date text, e.g. "dd.MM.yyyy"
            // under a German culture, with the time part cut off.
            actkey.ValidUntil = dtp_LizenzEnd.Value.ToString().Substring(0, 10);
            actkey.Licence = tB_LizenzKey.Text;

            return actkey.checkKey();
        }

        private void Msk_Admin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every way of closing, including Ok and Cancel; a negative licence result
            // asks whether to quit the program.
            if (!CloseApp)
            {
                Int32 precheck = CheckLicence();
                if (precheck < 0)
                {
                    DialogResult res = MessageBox.Show("Ohne gültigen Lizenzschlüssel können Sie ExprAn nicht verwenden!\rExprAn wirklich beenden?",
                        "",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        CloseApp = true;
                        // Ends the whole process, not just this dialog; the flag is set first so
                        // the check is not repeated.
                        Environment.Exit(0);
                    }
                    else
                    {
                        // Keeps the dialog open so the licence data can be corrected.
                        e.Cancel = true;
                    }
                }
            }

            // Closing from the title bar, for example, leaves no result; callers then see Cancel.
            if (DialogResult == DialogResult.None)
                DialogResult = DialogResult.Cancel;
        }

        private void Msk_Admin_Load(object sender, EventArgs e)
        {

        }

        private void btn_CheckLicence_MouseClick(object sender, MouseEventArgs e)
        {
            Int32 precheck = CheckLicence();
            if (precheck >= 0)
                MessageBox.Show("Ihre Lizenz ist gültig");
            else
                if (precheck ==-999)
                    MessageBox.Show("Der Lizenzschlüssel ist falsch");
                else
                    MessageBox.Show("Ihre Lizenz ist abgelaufen!");

        }

        private void cB_ShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles masking of the POP3 password only; the checkbox is hidden in the designer
            // layout.
            if (tB_popPassword.UseSystemPasswordChar)
                tB_popPassword.UseSystemPasswordChar = false;
            else
                tB_popPassword.UseSystemPasswordChar = true;

        }

        private void Check_MailSetting_Click(object sender, EventArgs e)
        {
            // The test message goes from the configured mailbox address to itself, with an extra
            // CC recipient.
            MailMessage message = new MailMessage();
            message.From = new MailAddress(tB_emailAdresse.Text, tB_emailName.Text);
            message.To.Add(new MailAddress(tB_emailAdresse.Text, tB_emailName.Text));
            message.CC.Add(new MailAddress("mailtest@vendor.example", "Testmail nach Hause"));

            message.Subject = "ExprAn Testmail";
            message.SubjectEncoding = System.Text.Encoding.UTF8;
            message.Body = "Dies ist eine Testmail von ExprAn";
            message.IsBodyHtml = false;
            message.BodyEncoding = System.Text.Encoding.UTF8;

            // Disabled while testing to prevent overlapping tests; every exit path below enables
            // it again.
            Check_MailSetting.Enabled = false;


            // Test Inbox 
            Pop3.Pop3Client p3 = new Pop3.Pop3Client(tB_popUsername.Text, tB_popPassword.Text, tB_popSrv.Text);
            try
            {
                // The inbox test must pass before SMTP is tried; on failure the full exception
                // text is shown and the method returns.
                p3.OpenInbox();
                MessageBox.Show("Der Zugriff auf das Postfach ist möglich.", "ExprAn Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Der Postfachzugriff brachte folgenden Fehler:\n\n" + ex.ToString(), "ExprAn Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Check_MailSetting.Enabled = true;
                return;
            }

            // Test Mailserver

            SmtpClient client = new SmtpClient();
            client.Host = tB_smtpSrv.Text;
            client.EnableSsl = cB_sslenable.Checked;
            client.SendCompleted += new SendCompletedEventHandler(SendCompletedCallback);
            // A second handler disposes message and client once sending finishes, because
            // SendAsync needs both to stay alive until then.
            client.SendCompleted += delegate { message.Dispose(); client.Dispose(); };

            if (cB_SMTPAuth.Checked)
            {
                // With authentication on, credentials come either from the separate SMTP fields
                // or, for "same settings", from the POP3 user and password.
                NetworkCredential SMTPUserInfo = null;
                client.UseDefaultCredentials = false;
                if (rB_AuthDiff.Checked)
                {
                    SMTPUserInfo = new NetworkCredential(tB_smtpUsername.Text, tB_smtpPassword.Text);
                }
                else
                {
                    SMTPUserInfo = new NetworkCredential(tB_popUsername.Text, tB_popPassword.Text);
                }

                client.Credentials = SMTPUserInfo;
            }
            client.Timeout = 2000;

            try
            {
                string userState = "ExprAn Test Account";
                // Returns before sending is done; the result arrives in SendCompletedCallback,
                // with the user-state string echoed back as the token. Only errors raised while
                // starting the send are caught here.
                client.SendAsync(message, userState);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Das Versenden der Testemail brachte folgenden Fehler:\n\n" + ex.ToString(), "ExprAn Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Re-enabled as soon as SendAsync returns, before the send has completed.
            Check_MailSetting.Enabled = true;

        }

        private void SendCompletedCallback(object sender, AsyncCompletedEventArgs e)
        {
            //email and smptclient
            string token = (string)e.UserState;

            if (e.Cancelled)
            {
                // A cancelled send also reaches the error check below.
                MessageBox.Show(token + " abgebrochen");
            }
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.ToString());
            }
            else
            {
                MessageBox.Show("Die Testemail wurde erfolgreich versendet.", "ExprAn Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Check_MailSetting.Enabled = true;
            Check_MailSetting.Text = "Einstellungen testen";
        }

        /// <summary>
        /// First hides every control whose name contains "_conf_", then shows the file path label
        /// and box for "Server" (index 1), or every "_conf_" control for "FireBird" (index 2);
        /// "Lokal" leaves all hidden.
        /// </summary>
        private void cB_DatabaseType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Reset Visibility
            List<Control> conf_controllist = GetAllControls(this, "_conf_");
            foreach (Control c in conf_controllist)
            {
                c.Visible = false;
            }

            if (cB_DatabaseType.SelectedIndex == 1)
            {
                conf_controllist = GetAllControls(this, "_conf_FilePath");
                foreach (Control c in conf_controllist)
                {
                    c.Visible = true;
                }
            }

            // Show Firebird specific entries
            if (cB_DatabaseType.SelectedIndex == 2)
            {
                // conf_controllist still holds the full "_conf_" list here, because the index-1
                // branch is the only one that replaces it.
                foreach (Control c in conf_controllist)
                {
                    c.Visible = true;
                }
            }

        }

        /// <summary>
        /// Recursively collects controls under form whose Name contains containString, children
        /// before their parent. The test IndexOf &gt; 0 matches only when the text starts after the
        /// first character, e.g. "tB_conf_FilePath" matches "_conf_" at position 2.
        /// </summary>
        public static List<Control> GetAllControls(Control form, string containString)
        {
            List<Control> controlsList = new List<Control>();

            foreach (Control c in form.Controls)
            {
                controlsList.AddRange(GetAllControls(c, containString));

                if (c.Name.IndexOf(containString) > 0)
                    controlsList.Add(c);
            }

            return controlsList;
        }


    }
}
