/*
 * Tests for the Msk_Mail form and EmailParser. They send real mails through a local SMTP server
 * and fetch them over POP, or they insert fetched messages directly, then check what is stored.
 * Answer and Subject build supplier replies in the shape that processing reads: bracketed values
 * under Eingabezeilen, and an "[inquiry/supplier]" pair in the subject. Stored reloads a message
 * so that assertions see persisted values. The tests change the shared Properties.Settings and set
 * them back in finally blocks, so later tests in the App collection see the usual POP settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using ExprAn.domain;
using ExprAn.Masken;
using ExprAn.WorkingClass;
using Xunit;
using Message = ExprAn.domain.Message;

namespace ExprAn.Tests
{
    /// <summary>Msk_Mail: fetching from the exprantest mailbox, processing, editing and deleting replies.</summary>
    [Collection("App")]
    public class ReceiveTests
    {
        /// <summary>
        /// The order matters: Answer fills these labels by position, so values[i] belongs to
        /// Labels[i].
        /// </summary>
        private static readonly string[] Labels = { "Preis Staffel 1", "Rabatt % Staffel 1", "Preis Staffel 2", "Rabatt % Staffel 2",
            "Preis Staffel 3", "Rabatt % Staffel 3", "Lieferzeit", "Angebotsnummer", "Absage", "Bemerkung" };

        /// <summary>A supplier's answer: the inquiry mail's Eingabezeilen with these ten values filled in.</summary>
        private static string Answer(params string[] values)
        {
            // Needs at least ten values, since values[i] is indexed for every label.
            // Answer("12,50", …) yields a line "Preis Staffel 1: [12,50]", and an empty value
            // gives "[]".
            return "Guten Tag,\r\nanbei unser Angebot.\r\n\r\nEingabezeilen\r\n"
                + string.Concat(Labels.Select((l, i) => l + ": [" + values[i] + "]\r\n")) + "\r\nMit freundlichen Grüßen\r\n";
        }

        private static string Subject(Inquiry inq, Supplier s)
        {
            // For an inquiry with Id_Mail 7 and a supplier with Id_Mail 3 this gives "AW: Anfrage
            // [7/3] …". Processing assigns a reply to its inquiry and supplier through this pair;
            // a subject without it, like the newsletter, stays unassigned.
            return "AW: Anfrage [" + inq.Id_Mail + "/" + s.Id_Mail + "] " + inq.Description;
        }

        /// <summary>A fetched mail (Status 1), as "Emails abrufen" stores it.</summary>
        private static Message Fetched(string subject, string text, int minutes)
        {
            // Status 1 marks a fetched, unprocessed mail. The minutes offset sets MailDate, which
            // controls the order in which processing visits the mails.
            var m = new Message { Subject = subject, Text = text, Status = 1, EmailFrom = "lieferant@localhost", EmailTo = "exprantest@localhost", MailDate = DateTime.Now.AddMinutes(minutes) };
            m.Save();
            return m;
        }

        private static Message Stored(Message m)
        {
            // Loads a fresh copy by Id, so assertions check what was saved and not the in-memory
            // object.
            return new Message().HoleData(m.Id, true);
        }

        private static DataGridViewRow Row(Msk_Mail form, Guid id)
        {
            // Finds the grid row whose first cell holds the message Id. It returns null when no
            // row matches, which is how removal is asserted, and it throws if two rows match.
            return Ui.Field<DataGridView>(form, "dataGrid_MessageList").Rows.Cast<DataGridViewRow>().SingleOrDefault(r => id.Equals(r.Cells[0].Value));
        }

        private static void Press(Form form, string button, Func<string, string> rule, List<string> texts)
        {
            // The rule gets each dialog text and returns the button to press ("OK" or "Yes"
            // below). Texts shown during the click are copied before the Dialogs scope ends.
            using (var d = new Dialogs(rule))
            {
                Dialogs.Button(form, button).PerformClick();
                texts.AddRange(d.Texts);
            }
        }

        [Fact]
        public void FetchingStoresEachMailWithItsAttachmentAndEmptiesTheMailbox()
        {
            Ui.Run(() =>
            {
                Pool pool = Data.Pool();
                Supplier a = Data.Supplier(pool, Data.Unique("Mia Mail"));
                Supplier b = Data.Supplier(pool, Data.Unique("Max Mail"));
                Inquiry inq = Data.Inquiry(pool, 1, new[] { (Contact)a.Contacts[0], (Contact)b.Contacts[0] });
                string pdf = Data.Unique("angebot").Replace(" ", "") + ".pdf";
                // A file of this name without extension is stored already.
                string slip = Data.Unique("lieferschein").Replace(" ", "");
                File.WriteAllText(RunExprAn.conf.FilePath + slip, "alt");
                string other = Data.Unique("Newsletter");
                string noTo = Data.Unique("Ohne Empfänger");
                using (var smtp = new SmtpClient("127.0.0.1"))
                {
                    // Four mails go out. Mia's reply has a display name, a UTF-8 body and two
                    // attachments; Bernd's reply is plain; a newsletter matches no inquiry; the
                    // last one reaches the mailbox only through Bcc and has no To header.
                    var mails = new[]
                    {
                        new MailMessage(new MailAddress(((Contact)a.Contacts[0]).Email, "Mia Müller"), new MailAddress("exprantest@localhost"))
                            { Subject = Subject(inq, a), Body = Answer("12,50", "2", "11", "", "", "", "3 Wochen", "AN-77", "", "Grüße aus Köln"), BodyEncoding = Encoding.UTF8 },
                        new MailMessage(((Contact)b.Contacts[0]).Email, "exprantest@localhost", Subject(inq, b), Answer("13", "", "", "", "", "", "", "", "", "")),
                        new MailMessage("news@example.org", "exprantest@localhost", other, "Unsere Angebote"),
                        new MailMessage { From = new MailAddress("news@example.org"), Subject = noTo, Body = "Nur Bcc" }
                    };
                    mails[3].Bcc.Add("exprantest@localhost");
                    mails[0].Attachments.Add(new Attachment(new MemoryStream(Encoding.ASCII.GetBytes("%PDF-1.4 Angebot")), pdf, "application/pdf"));
                    mails[0].Attachments.Add(new Attachment(new MemoryStream(Encoding.ASCII.GetBytes("Lieferschein")), slip, "application/octet-stream"));
                    foreach (MailMessage m in mails)
                        smtp.Send(m);
                }
                var subjects = new[] { Subject(inq, a), Subject(inq, b), other };
                // All four mails must be in the mailbox before fetching starts, so the later
                // checks are not racing delivery.
                Assert.Equal(4, Mailbox.Where("exprantest", m => subjects.Contains(m.Subject) || m.Subject == noTo, 4).Count);

                // The login goes encrypted when the SSL option is set.
                var s = Properties.Settings.Default;
                // The POP server is addressed as "localhost" while SSL is on. The finally block
                // restores the plain settings even if the fetch fails.
                s.SSLenable = true;
                s.popSrv = "localhost";
                Start start = InquiryTests.ShownStart();
                List<Message> fetched = null;
                Dialogs d = null;
                try
                {
                    // When the menu opens Msk_Mail, this handler fetches, then finds each expected
                    // subject exactly once among stored messages (Single throws otherwise), checks
                    // that each has a grid row, and closes the form. Message boxes are answered
                    // with OK and recorded in d.
                    using (d = new Dialogs(f =>
                    {
                        Dialogs.Button(f, "btn_GetMails").PerformClick();
                        fetched = subjects.Select(x => Message.GetGenericList().Single(m => m.Subject == x)).ToList();
                        Assert.All(fetched, m => Assert.NotNull(Row((Msk_Mail)f, m.Id)));
                        f.Close();
                    }, Dialogs.Press("OK")))
                        Ui.Field<ToolStripMenuItem>(start, "eMailsToolStripMenuItem").PerformClick();
                }
                finally
                {
                    s.SSLenable = false;
                    s.popSrv = "127.0.0.1";
                }
                start.Close();
                // The server log is read to show that the last login of this user used TLS.
                string login = File.ReadAllLines("/var/log/dovecot.log").Last(l => l.Contains("Login: user=<exprantest>"));
                Assert.Contains(", TLS,", login);

                Message first = fetched[0];
                // The sender is stored with its display name in "Name <address>" form.
                Assert.Equal("Mia Müller <" + ((Contact)a.Contacts[0]).Email + ">", first.EmailFrom);
                Assert.Equal("exprantest@localhost", first.EmailTo);
                Assert.Contains("Grüße aus Köln", first.Text);
                Assert.Contains("Preis Staffel 1: [12,50]", first.Text);
                Assert.Equal(1, first.Status);
                // The stored date is the mail's own date and lies within five minutes of now.
                Assert.True(Math.Abs((first.MailDate - DateTime.Now).TotalMinutes) < 5);
                // Description keeps the attachment's name, and the content is saved under
                // DB_Filename in the configured file folder.
                Drawing drawing = first.Drawings.Cast<Drawing>().Single(x => x.Description == pdf);
                Assert.Equal("%PDF-1.4 Angebot", File.ReadAllText(RunExprAn.conf.FilePath + drawing.DB_Filename));
                Assert.Equal("Lieferschein", File.ReadAllText(RunExprAn.conf.FilePath + slip + "1"));
                Assert.Equal(slip + "1", first.Drawings.Cast<Drawing>().Single(x => x.Description == slip).DB_Filename);
                Assert.Equal("news@example.org", fetched[2].EmailFrom);

                // A mail that cannot be read is named and stays on the server.
                Assert.Contains("Die Email - " + noTo + " - konnte nicht eingelesen werden:", d.All);
                Assert.DoesNotContain(Message.GetGenericList(), m => m.Subject == noTo);
                // Only the unreadable mail is left on the server, so every fetched mail was
                // deleted there.
                Assert.Equal(new[] { noTo }, Mailbox.Where("exprantest", m => subjects.Contains(m.Subject) || m.Subject == noTo, 1).Select(m => m.Subject));
                // Removes the leftover mail directly from the Maildir so that later runs start
                // with an empty mailbox.
                AdminTests.Sh("grep -l 'Nur Bcc' /home/exprantest/Maildir/*/* | xargs rm");
            });
        }

        [Fact]
        public void FetchingNeedsTheSettingsAndTheRightPassword()
        {
            Ui.Run(() =>
            {
                var s = Properties.Settings.Default;
                var form = new Msk_Mail();
                form.Show();
                var texts = new List<string>();
                // An empty POP server should produce the settings prompt instead of a connection
                // attempt.
                s.popSrv = "";
                Press(form, "btn_GetMails", t => "OK", texts);
                s.popSrv = "127.0.0.1";
                s.popPassword = "falsch";
                try
                {
                    Press(form, "btn_GetMails", t => "OK", texts);
                }
                finally
                {
                    // Restores the password that the other fetching tests log in with.
                    s.popPassword = "secret";
                }
                form.Close();

                // Exactly one dialog per click: the settings prompt, then the server's
                // authentication error.
                Assert.Equal(2, texts.Count);
                Assert.Contains("Bitte geben Sie die Email-Einstellungen an!", texts[0]);
                Assert.Contains("Authentication failed", texts[1]);
            });
        }

        [Fact]
        public void ProcessingAssignsRepliesAndReadsTheirValues()
        {
            Ui.Run(() =>
            {
                Pool pool = Data.Pool();
                Supplier a = Data.Supplier(pool, "Anna Alt"), b = Data.Supplier(pool, "Bernd Bau"), c = Data.Supplier(pool, "Carla Chrom");
                Inquiry inq = Data.Inquiry(pool, 1, new[] { a, b, c }.Select(s => (Contact)s.Contacts[0]));
                // Treated by processing as a closed inquiry; a reply to it still gets stored, but
                // with a warning.
                Inquiry closed = Data.Inquiry(pool, 2, new[] { (Contact)a.Contacts[0] });
                // Processed newest first: the unrelated mail comes before the replies.
                Message unrelated = Fetched(Data.Unique("Newsletter"), "Unsere Angebote", 5);
                Message first = Fetched(Subject(inq, a), Answer("12,50", "2", "11.5", "3", "", "", "3 Wochen", "AN-77", "", "gern"), 4);
                Message absage = Fetched(Subject(inq, b), Answer("", "", "", "", "", "", "", "", "keine Kapazität", ""), 3);
                Message noPrice = Fetched(Subject(inq, c), Answer("", "", "", "", "", "", "2 Wochen", "", "", ""), 2);
                // The MailDate offsets 5 to 1 order the mails newest first, with the unrelated
                // mail first.
                Message late = Fetched(Subject(closed, a), Answer("9", "", "", "", "", "", "", "", "", ""), 1);

                var form = new Msk_Mail();
                form.Show();
                var texts = new List<string>();
                // Yes confirms overwriting an earlier reply and reading a reply to a closed
                // inquiry anyway; every other dialog gets OK.
                Func<string, string> rule = t => t.Contains("überschrieben") || t.Contains("dennoch eingelesen") ? "Yes" : "OK";
                Press(form, "b_ParseMails", rule, texts);

                Assert.Contains(texts, t => t.Contains("Die Email - " + unrelated.Subject + " - konnte keinem Angebote/Lieferant zugeordnet werden!"));
                Assert.Contains(texts, t => t.Contains("Die Email - " + noPrice.Subject + " - hat keinen Preis!"));
                Assert.Contains(texts, t => t.Contains("Die Anfrage wurde schon geschlossen für -" + late.Subject));
                // The late reply is the first one for its supplier, so it must not trigger the
                // already-read warning.
                Assert.DoesNotContain(texts, t => t.Contains("Eine Email für -" + late.Subject));
                first = Stored(first);
                // Status 5 marks an assigned and read reply.
                Assert.Equal(5, first.Status);
                Assert.Equal(inq.Id, first.Inquiry.Id);
                Assert.Equal(a.Id, first.Supplier.Id);
                // "12,50" and "11.5" parse with comma or point, and the empty tiers become 0.
                Assert.Equal(new[] { 12.5, 2, 11.5, 3, 0, 0 }, new[] { first.Price01, first.Discount01, first.Price02, first.Discount02, first.Price03, first.Discount03 });
                Assert.Equal(new[] { "3 Wochen", "AN-77", "", "gern" }, new[] { first.Delivery, first.Quotenum, first.Annulation, first.Comment });
                Assert.Equal(5, Stored(absage).Status);
                Assert.Equal("keine Kapazität", Stored(absage).Annulation);
                Assert.Equal(b.Id, Stored(absage).Supplier.Id);
                // A reply without a price is not read and stays at status 0.
                Assert.Equal(0, Stored(noPrice).Status);
                Assert.Equal(5, Stored(late).Status);
                Assert.Equal(closed.Id, Stored(late).Inquiry.Id);

                // A second reply of the same supplier, read later, replaces the first.
                Message second = Fetched(Subject(inq, a), Answer("10", "", "", "", "", "", "", "", "", ""), 6);
                texts.Clear();
                Press(form, "b_ParseMails", rule, texts);
                Assert.Contains(texts, t => t.Contains("Eine Email für -" + second.Subject + "- wurde schon eingelesen"));
                // The replaced reply gets status 10, the same status that deleting gives in the
                // later test.
                Assert.Equal(10, Stored(first).Status);
                Assert.Equal(5, Stored(second).Status);
                form.Close();

                var mask = new Msk_Inquiry(inq.Id, new Start());
                mask.Show();
                var grid = Ui.Field<DataGridView>(mask, "dataGridView2");
                // Only Anna and Bernd have read replies; Carla's reply without a price adds no
                // row.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("1", InquiryTests.Cell(grid, a, "Rating01"));
                // Bernd declined and has no prices, so for each of the three price tiers he is
                // reported as not among the first three.
                Assert.Equal("Nicht unter den ersten 3 bei Preis1" + Environment.NewLine + "Nicht unter den ersten 3 bei Preis2" + Environment.NewLine + "Nicht unter den ersten 3 bei Preis3",
                    InquiryTests.Cell(grid, b, "AntwortEmail"));
                mask.Close();
            });
        }

        [Fact]
        public void EditedMailIsReadAgainByTheNextProcessing()
        {
            Ui.Run(() =>
            {
                Message m = Fetched(Data.Unique("Angebot ohne Nummer"), "Preis 12 Euro", 0);
                // Status 0 is what an unread reply keeps; the edit below must set it back to 1.
                m.Status = 0;
                m.Save();
                var form = new Msk_Mail();
                form.Show();
                // A double-click on the row loads the mail into the edit boxes.
                Ui.Call(form, "dataGrid_MessageList_CellDoubleClick", null, new DataGridViewCellEventArgs(0, Row(form, m.Id).Index));
                Assert.Equal(m.Subject, Ui.Field<TextBox>(form, "tB_emailtextsubject").Text);
                Assert.Equal("Preis 12 Euro", Ui.Field<TextBox>(form, "tB_emailtextbody").Text);
                Ui.Field<TextBox>(form, "tB_emailtextsubject").Text = "AW: Anfrage [1/1] korrigiert";
                Dialogs.Button(form, "b_MailUpdate").PerformClick();
                form.Close();

                Message saved = Stored(m);
                Assert.Equal("AW: Anfrage [1/1] korrigiert", saved.Subject);
                // Saving an edit resets the status to 1, so the next processing run reads the mail
                // again.
                Assert.Equal(1, saved.Status);
            });
        }

        [Fact]
        public void DeletedMailLeavesTheListAndTheCheckboxSavesTheStatus()
        {
            Ui.Run(() =>
            {
                Message gone = Fetched(Data.Unique("Spam"), "Werbung", 0);
                Message kept = Fetched(Data.Unique("Angebot"), "Preis 5", 0);
                var form = new Msk_Mail();
                form.Show();
                var grid = Ui.Field<DataGridView>(form, "dataGrid_MessageList");
                // A right-click on a cell selects that row as the target of the context menu's
                // delete entry.
                Ui.Call(form, "dataGrid_MessageList_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(2, Row(form, gone.Id).Index, 5, 5,
                    new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
                Ui.Call(form, "löschenToolStripMenuItem_Click", null, EventArgs.Empty);
                // Deleting keeps the record but sets status 10, and the row leaves the list.
                Assert.Equal(10, Stored(gone).Status);
                Assert.Null(Row(form, gone.Id));

                // The value that the grid commits for the row's checkbox.
                DataGridViewCell box = Row(form, kept.Id).Cells[1];
                // Setting the checkbox cell writes the status to the store right away, with no
                // separate save.
                box.Value = 0;
                Assert.Equal(0, Stored(kept).Status);
                box.Value = 1;
                Assert.Equal(1, Stored(kept).Status);
                form.Close();
            });
        }

        [Fact]
        public void ParserReadsValuesBetweenDelimitersAndNumbersWithCommaOrPoint()
        {
            string text = "Betreff |12/3| Eingabezeilen\r\nPreis: [ 12,50 ]\r\nRabatt: []\r\nLieferzeit: [3 Wochen]\r\nOffen: [ohne Ende";
            // With "|" as both delimiters the first value is the subject's pair; by default the
            // parser reads bracketed values.
            Assert.Equal("12/3", EmailParser.ParseMailTextPop(text, 1, "|", "|"));
            // Index n picks the n-th bracketed value, trimmed: index 1 gives "12,50".
            Assert.Equal("12,50", EmailParser.ParseMailTextPop(text, 1));
            Assert.Equal("", EmailParser.ParseMailTextPop(text, 2));
            Assert.Equal("3 Wochen", EmailParser.ParseMailTextPop(text, 3));
            // An opening bracket without a closing one yields "", as do an index past the last
            // value and text without any delimiter.
            Assert.Equal("", EmailParser.ParseMailTextPop(text, 4));
            Assert.Equal("", EmailParser.ParseMailTextPop(text, 9));
            Assert.Equal("", EmailParser.ParseMailTextPop("kein Betreff", 1, "|", "|"));

            // Both comma and point are read as the decimal separator; empty or non-numeric text
            // gives 0.
            Assert.Equal(12.5, EmailParser.Convert2Double("12,50"));
            Assert.Equal(1.25, EmailParser.Convert2Double(" 1.25 "));
            Assert.Equal(0, EmailParser.Convert2Double(""));
            Assert.Equal(0, EmailParser.Convert2Double("auf Anfrage"));

            // UTF-8 bytes misread as Latin-1 (code page 28591) are turned back into the original
            // text.
            Assert.Equal("Grüße", EmailParser.Utf8Decode(Encoding.GetEncoding(28591).GetString(Encoding.UTF8.GetBytes("Grüße"))));
            Ui.Run(() =>
            {
                using (var form = new Msk_Mail())
                    Assert.Equal("Grüße aus Köln", form.base64Decode("R3LDvMOfZSBh\r\ndXMgS8O2bG4="));
            });
            // An RFC 822 date with a +0100 offset is converted to the local time of that same
            // instant.
            Assert.Equal(new DateTimeOffset(2026, 12, 14, 10, 15, 30, TimeSpan.FromHours(1)).LocalDateTime,
                EmailParser.Rfc822DateTime("Mon, 14 Dec 2026 10:15:30 +0100"));
        }
    }
}
