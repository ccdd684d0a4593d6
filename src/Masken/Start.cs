/*
 * Main window that lists the inquiries in a grid, highest Id_Mail first, opens the other masks
 * from its menu and reloads the list after each of them closes. An inquiry mask is given this
 * form, and once it closes ShowInquiry reads InquiryId, MailType, ContactId, eMsg and inquiry to
 * decide which mail, if any, goes out. The first four are reset afterwards so that the next dialog
 * starts from empty values. Mails are plain text built from Settings.Default and sent by SMTP, one
 * message per contact, and inquiry and supplier mails are stored as EmailMessage records for the
 * archive. Any exception while sending or saving ends in a warning box instead of leaving
 * ShowInquiry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using ExprAn.domain;
using ExprAn.Properties;
using ExprAn.WorkingClass;

namespace ExprAn.Masken
{
    /// <summary>
    /// The main window: the list of inquiries, the menu to the other masks, and the mails that
    /// Msk_Inquiry and Msk_PoolMail ask for when they close.
    /// </summary>
    public partial class Start : Form, IHauptForm
    {
        /// <summary>
        /// For a new inquiry, opened with Guid.Empty, ShowInquiry sends nothing unless this is set
        /// before the dialog closes; when set, it replaces the id ShowInquiry was called with.
        /// </summary>
        private Guid inquiryId = Guid.Empty;
        /// <summary>
        /// "SendInq" and "SendDoku" are checked before the dialog result, so they win over it; any
        /// other value, the empty default included, leaves the choice to the result.
        /// </summary>
        private string mailType = "";
        private Guid contactId = Guid.Empty;
        /// <summary>
        /// Mail that the Retry path sends to every contact of the inquiry field and then saves with
        /// history 2; ShowInquiry replaces it with a fresh one after each dialog.
        /// </summary>
        private EmailMessage eMsg = new EmailMessage();
        /// <summary>
        /// The Retry path sends to this inquiry's contacts, not to those of the inquiry reloaded by
        /// id; ShowInquiry does not reset it.
        /// </summary>
        private Inquiry inquiry = new Inquiry();

        public Start()
        {
            InitializeComponent();
            // Loaded here so the grid has data before the first menu action.
            RefreshInquiryView();
        }

        public Guid InquiryId { get { return inquiryId; } set { inquiryId = value; } }
        public string MailType { get { return mailType; } set { mailType = value; } }
        public Guid ContactId { get { return contactId; } set { contactId = value; } }

        public void Set_eMsg(EmailMessage msg)
        {
            eMsg = msg;
        }

        public void Set_inquiry(Inquiry inq)
        {
            inquiry = inq;
        }

        private void RefreshInquiryView()
        {
            IList<Inquiry> inquiries = Inquiry.GetGenericList();
            // ConvertTo turns the list into a DataTable, whose view supports the Sort string
            // below; a null list gives an empty table.
            bS_Inquiry.DataSource = inquiries.ConvertTo<Inquiry>();
            bS_Inquiry.Sort = "Id_Mail DESC";
        }

        private Guid SelectedInquiryId()
        {
            // With an empty grid there is no current row, and Guid.Empty tells the callers that
            // nothing is selected.
            if (dataGridView1.CurrentRow == null)
                return Guid.Empty;
            return (Guid)dataGridView1.CurrentRow.Cells["idDataGridViewTextBoxColumn"].Value;
        }

        private void neueAnfrageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowInquiry(new Msk_Inquiry(this), Guid.Empty);
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the column header arrives with RowIndex -1.
            if (e.RowIndex == -1)
                return;
            Guid id = (Guid)dataGridView1["idDataGridViewTextBoxColumn", e.RowIndex].Value;
            // The id also goes to ShowInquiry, so an existing inquiry is reloaded after the dialog
            // even when InquiryId stays empty.
            ShowInquiry(new Msk_Inquiry(id, this), id);
        }

        private void eMailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Msk_Mail().ShowDialog();
            RefreshInquiryView();
        }

        private void archivToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectedInquiryId() == Guid.Empty)
                return;
            new Msk_Archiv(SelectedInquiryId()).ShowDialog();
            RefreshInquiryView();
        }

        private void administrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Msk_Admin().ShowDialog();
            RefreshInquiryView();
        }

        private void konfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Msk_Admin(true).ShowDialog();
            RefreshInquiryView();
        }

        /// <summary>
        /// Shows the inquiry mask and sends what it asked for: Yes sends (Status 0) or closes
        /// (Status 1) the inquiry, Retry writes a supplier mail, MailType a mail to one contact.
        /// </summary>
        private void ShowInquiry(Msk_Inquiry form, Guid id)
        {
            // Modal: the lines below only run after the mask has closed and left its result and
            // any values in the properties.
            DialogResult res = form.ShowDialog();
            if (InquiryId != Guid.Empty)
                id = InquiryId;
            if (id != Guid.Empty)
            {
                // Reloaded from the database after the dialog so that Status and Contacts reflect
                // what the mask saved.
                Inquiry inq = new Inquiry().HoleData(id);
                try
                {
                    if (MailType == "SendInq")
                    {
                        // SendInquiry also turns an unsent inquiry (Status 0) into a sent one,
                        // even when it goes to only this one contact.
                        SendInquiry(inq, new Contact[] { new Contact().HoleData(ContactId) });
                    }
                    else if (MailType == "SendDoku")
                    {
                        Contact contact = new Contact().HoleData(ContactId);
                        // The guide mail has no attachments and is not recorded with Record, so it
                        // does not appear in the archive.
                        SendMail(contact, "ExprAn Lieferanten Anleitung", GuideText(contact), new ArrayList());
                    }
                    else if (res == DialogResult.Yes && inq.Status == 0)
                    {
                        // A second mask in "check" mode has to confirm with Yes before the inquiry
                        // goes to all its contacts.
                        if (new Msk_Inquiry(id, "check", this).ShowDialog() == DialogResult.Yes)
                            SendInquiry(inq, inq.Contacts);
                    }
                    else if (res == DialogResult.Yes && inq.Status == 1)
                    {
                        // Closing sends no mail: Status goes from 1 to 2 and only an archive
                        // record with history 3 is written.
                        inq.Status = 2;
                        inq.Save();
                        Record(inq, 3, "", "Anfrage [" + inq.Id_Mail + "] " + inq.Description, inq.Comment, new ArrayList());
                    }
                    else if (res == DialogResult.Retry)
                    {
                        if (new Msk_PoolMail(this, inq).ShowDialog() == DialogResult.Yes)
                        {
                            // The mail goes out contact by contact; if one send throws, the
                            // earlier ones are already sent and eMsg is not saved.
                            foreach (Contact c in inquiry.Contacts)
                                SendMail(c, eMsg.Subject, eMsg.Comment, eMsg.Drawings);
                            eMsg.History = 2;
                            eMsg.MailDate = DateTime.Now;
                            eMsg.Mandant = RunExprAn.ExprAn_Mandant;
                            eMsg.UserAdd = User.HoleUser(RunExprAn.conf.UserName);
                            eMsg.Save();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure in the branches above lands here, and the remaining steps of
                    // that branch are skipped.
                    MessageBox.Show("Das Versenden der Email brachte folgenden Fehler:\n\n" + ex.Message, "ExprAn Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Runs whether or not anything was sent, so values from one dialog never reach the
            // next.
            MailType = "";
            ContactId = Guid.Empty;
            InquiryId = Guid.Empty;
            eMsg = new EmailMessage();
            RefreshInquiryView();
        }

        /// <summary>The inquiry mail to each contact; an unsent inquiry is sent with it.</summary>
        private void SendInquiry(Inquiry inq, IList contacts)
        {
            // subject and text are overwritten per contact, so Record stores those of the last
            // contact: with contacts A and B the archived subject carries B's supplier number,
            // while address lists both as "A <mail>; B <mail>; ".
            string address = "";
            string subject = "";
            string text = "";
            foreach (Contact c in contacts)
            {
                // With Id_Mail 17 and supplier Id_Mail 4 the subject is "Anfrage [17/4] " plus the
                // description; GuideText asks suppliers to keep this unchanged.
                subject = "Anfrage [" + inq.Id_Mail + "/" + c.Supplier.Id_Mail + "] " + inq.Description;
                text = InquiryText(inq, c);
                SendMail(c, subject, text, inq.Drawings);
                address += c.Name + " <" + c.Email + ">; ";
            }
            // Reached only after every send succeeded, so a failing send leaves the inquiry at
            // Status 0; with no contacts at all it still moves to Status 1.
            if (inq.Status == 0)
            {
                inq.Status = 1;
                inq.Inquirystart = DateTime.Now;
                inq.Save();
            }
            Record(inq, 1, address, subject, text, inq.Drawings);
        }

        /// <summary>Keeps a sent mail for the archive.</summary>
        private void Record(Inquiry inq, int history, string address, string subject, string text, IList drawings)
        {
            EmailMessage msg = new EmailMessage();
            msg.History = history;
            // Every record is saved with Status 1; history says what kind of entry it is (1 sent
            // inquiry, 3 closed inquiry).
            msg.Status = 1;
            msg.Address = address;
            msg.Subject = subject;
            msg.Comment = text;
            msg.MailDate = DateTime.Now;
            msg.Inquiry = inq;
            msg.Mandant = RunExprAn.ExprAn_Mandant;
            msg.UserAdd = User.HoleUser(RunExprAn.conf.UserName);
            // The drawings are added one by one to the message's own collection rather than
            // sharing the inquiry's list.
            foreach (Drawing d in drawings)
                msg.Drawings.Add(d);
            msg.Save();
        }

        /// <summary>
        /// The inquiry as the supplier reads it; the lines under "Eingabezeilen" are the ones that
        /// Msk_Mail reads back, in this order.
        /// </summary>
        private static string InquiryText(Inquiry inq, Contact c)
        {
            string nl = "\r\n";
            // Inquiryend is formatted with the short date pattern of the current culture.
            string text = Settings.Default.emailAnrede + " " + c.Name + "," + nl + nl
                + inq.Description + nl
                + Settings.Default.identName + ": " + inq.ArticleName + nl
                + "Referenz: " + inq.Reference + nl
                + "Mengenstaffeln: " + inq.PriceSet1 + " / " + inq.PriceSet2 + " / " + inq.PriceSet3 + nl
                + "Anfrageende: " + inq.Inquiryend.ToShortDateString() + nl
                + "Bemerkung: " + inq.Comment + nl + nl
                + "Eingabezeilen" + nl;
            // Each line ends in an empty bracket pair for the supplier to fill, so the ten values
            // are the ten bracket pairs after "Eingabezeilen", read with
            // EmailParser.ParseMailTextPop.
            foreach (string line in new string[] { "Preis Staffel 1", "Rabatt % Staffel 1", "Preis Staffel 2", "Rabatt % Staffel 2",
                "Preis Staffel 3", "Rabatt % Staffel 3", "Lieferzeit", "Angebotsnummer", "Absage", "Bemerkung" })
                text += line + ": [ ]" + nl;
            return text + nl + Settings.Default.emailEndText + nl + nl + Settings.Default.Signatur;
        }

        private static string GuideText(Contact c)
        {
            string nl = "\r\n";
            return Settings.Default.emailAnrede + " " + c.Name + "," + nl + nl
                + "so beantworten Sie eine Anfrage von uns:" + nl + nl
                + "1. Antworten Sie auf die Anfrage-Email und lassen Sie den Betreff mit der Nummer in eckigen Klammern unverändert." + nl
                + "2. Schreiben Sie unter \"Eingabezeilen\" jeden Wert zwischen die eckigen Klammern, z.B. Preis Staffel 1: [12,50]." + nl
                + "3. Preise und Rabatte dürfen ein Dezimalkomma oder einen Dezimalpunkt haben; leere Staffeln bleiben leer." + nl
                + "4. Wenn Sie nicht anbieten möchten, schreiben Sie bei Absage den Grund in die Klammern." + nl + nl
                + Settings.Default.Signatur;
        }

        private static void SendMail(Contact contact, string subject, string text, IList drawings)
        {
            // Disposing the message also disposes its attachments and releases their files.
            using (MailMessage message = new MailMessage())
            {
                message.From = new MailAddress(Settings.Default.emailAdresse, Settings.Default.emailName);
                message.To.Add(new MailAddress(contact.Email, contact.Name));
                message.Subject = subject;
                // UTF-8 for subject and body so that non-ASCII letters such as umlauts arrive
                // intact.
                message.SubjectEncoding = System.Text.Encoding.UTF8;
                message.Body = text;
                message.BodyEncoding = System.Text.Encoding.UTF8;
                message.IsBodyHtml = false;
                foreach (Drawing d in drawings)
                {
                    // FilePath is joined without a separator; the default in ConfigClass ends with
                    // one.
                    Attachment attachment = new Attachment(RunExprAn.conf.FilePath + d.DB_Filename);
                    attachment.Name = d.Description;
                    message.Attachments.Add(attachment);
                }

                SmtpClient client = new SmtpClient(Settings.Default.smtpSrv);
                client.EnableSsl = Settings.Default.SSLenable;
                // Without SMTPAuth no credentials are set; with it, AuthDiff picks the SMTP
                // account, otherwise the POP account is used.
                if (Settings.Default.SMTPAuth)
                {
                    client.UseDefaultCredentials = false;
                    if (Settings.Default.AuthDiff)
                        client.Credentials = new NetworkCredential(Settings.Default.smtpUsername, Settings.Default.smtpPassword);
                    else
                        client.Credentials = new NetworkCredential(Settings.Default.popUsername, Settings.Default.popPassword);
                }
                // A failed send throws, which ShowInquiry catches and shows as a warning.
                client.Send(message);
            }
        }
    }
}
