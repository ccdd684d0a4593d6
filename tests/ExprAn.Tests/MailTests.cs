/*
 * Checks the mails that the inquiry window sends, read from the local mailbox "lieferant",
 * together with the archive entries and the stored status of the inquiry. Inquiry builds an
 * inquiry with a drawing, sent to the first contact of each of two new suppliers. Each test opens
 * that inquiry from the main window and answers the windows with Dialogs steps. Mails selects the
 * shared mailbox by the contact's address, so the counts hold only while each contact's address is
 * not used by other tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExprAn.domain;
using ExprAn.Masken;
using MimeKit;
using Xunit;

namespace ExprAn.Tests
{
    /// <summary>What Start sends after Msk_Inquiry and Msk_PoolMail close, read from the suppliers' mailbox.</summary>
    [Collection("App")]
    public class MailTests
    {
        private static Contact First(Supplier s)
        {
            // Data.Supplier gives each supplier a contact, and these tests use only the first one.
            return (Contact)s.Contacts[0];
        }

        /// <summary>An inquiry to one new contact of each of two new suppliers, with one drawing.</summary>
        private static Inquiry Inquiry(int status, out Supplier a, out Supplier b)
        {
            Pool pool = Data.Pool();
            a = Data.Supplier(pool, Data.Unique("Mia Mail"));
            b = Data.Supplier(pool, Data.Unique("Max Mail"));
            Inquiry inq = Data.Inquiry(pool, status, new[] { First(a), First(b) });
            // The drawing is added after the inquiry exists, so Save is called again to store the
            // link.
            inq.Drawings.Add(InquiryTests.StoredFile(Data.Unique("zeichnung").Replace(" ", "") + ".pdf"));
            inq.Save();
            return inq;
        }

        private static List<MimeMessage> Mails(Supplier s, int count)
        {
            // Waits until this many mails addressed to the contact have arrived, or until Mailbox
            // gives up.
            return Mailbox.To("lieferant", First(s).Email, count);
        }

        private static List<string> Archive(Guid id)
        {
            // Opens the archive window for the inquiry and returns its history texts, one per row.
            var archiv = new Msk_Archiv(id);
            archiv.Show();
            List<string> texts = Ui.Field<DataGridView>(archiv, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Select(r => (string)r.Cells["GetHistory"].Value).ToList();
            archiv.Close();
            return texts;
        }

        /// <summary>Makes the contact grid's row of this contact the current one, as the mouse does.</summary>
        private static void Hover(Form f, Contact c)
        {
            var grid = Ui.Field<DataGridView>(f, "dataGridView1");
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => c.Id.Equals(r.Cells["ContactId"].Value)).Index;
            // Setting CurrentCell stands in for the mouse, so sendInquiry and the guide handler
            // act on this contact.
            grid.CurrentCell = grid[0, row];
        }

        /// <summary>
        /// Four answers in order: the terminate button, Yes to its question, then a window whose
        /// save button must read Versenden, and Yes once more.
        /// </summary>
        private static readonly Action<Form>[] SendSteps =
        {
            f => Dialogs.Button(f, "b_inqTerminate").PerformClick(),
            Dialogs.Press("Yes"),
            f => { Assert.Equal("Versenden", Dialogs.Button(f, "but_Save").Text); Dialogs.Button(f, "but_Save").PerformClick(); },
            Dialogs.Press("Yes")
        };

        [Fact]
        public void SendingMailsTheInquiryToEachContact()
        {
            Ui.Run(() =>
            {
                Supplier a, b;
                Inquiry inq = Inquiry(0, out a, out b);
                Start start = ShownStartAndOpen(inq.Id, SendSteps);

                foreach (Supplier s in new[] { a, b })
                {
                    MimeMessage mail = Mails(s, 1).Single();
                    // Subject example: inquiry number 12 and supplier number 3 give "Anfrage
                    // [12/3] " followed by the description.
                    Assert.Equal("Anfrage [" + inq.Id_Mail + "/" + s.Id_Mail + "] " + inq.Description, mail.Subject);
                    Assert.Contains("Eingabezeilen", mail.TextBody);
                    Assert.Contains("Preis Staffel 1: [ ]", mail.TextBody);
                    Assert.Contains(First(s).Name, mail.TextBody);
                    // The attachment is named after the drawing's description, not after its
                    // stored file name.
                    Assert.Equal(((Drawing)inq.Drawings[0]).Description, mail.Attachments.OfType<MimePart>().Single().FileName);
                }
                Inquiry sent = new Inquiry().HoleData(inq.Id, true);
                Assert.Equal(1, sent.Status);
                // The send is expected to record a start time within the last five minutes.
                Assert.True(sent.Inquirystart > DateTime.Now.AddMinutes(-5));
                Assert.Equal(new[] { "Anfrage abgesendet" }, Archive(inq.Id));
                start.Close();
            });
        }

        private static Start ShownStartAndOpen(Guid id, params Action<Form>[] steps)
        {
            Start start = InquiryTests.ShownStart();
            InquiryTests.OpenInStart(start, id, steps);
            return start;
        }

        [Fact]
        public void SendingWithoutTickedContactSendsNothing()
        {
            Ui.Run(() =>
            {
                Pool pool = Data.Pool();
                Supplier a = Data.Supplier(pool, Data.Unique("Nora Nix"));
                // An inquiry without linked contacts, so the terminate button is expected to
                // refuse with a message instead of sending.
                Inquiry inq = Data.Inquiry(pool, 0, new Contact[0]);
                Dialogs d = null;
                Start start = InquiryTests.ShownStart();
                d = InquiryTests.OpenInStart(start, inq.Id, f =>
                {
                    Dialogs.Button(f, "b_inqTerminate").PerformClick();
                    // The cancel button closes the window after the message box has been answered
                    // OK.
                    Dialogs.Button(f, "cancelButton").PerformClick();
                }, Dialogs.Press("OK"));

                Assert.Contains("Keine verknüpften Kontakte!", d.All);
                // Status 0 and an empty archive show that the failed attempt changed nothing.
                Assert.Equal(0, new Inquiry().HoleData(inq.Id, true).Status);
                Assert.Empty(Archive(inq.Id));
                Assert.Empty(Mails(a, 0));
                start.Close();
            });
        }

        [Fact]
        public void ResendGoesToTheOneContact()
        {
            Ui.Run(() =>
            {
                Supplier a, b;
                Inquiry inq = Inquiry(1, out a, out b);
                // The inquiry is already sent, so sendInquiry resends only to the contact under
                // the hovered row.
                Start start = ShownStartAndOpen(inq.Id, f => { Hover(f, First(b)); Ui.Call(f, "sendInquiry", null, EventArgs.Empty); });

                MimeMessage mail = Mails(b, 1).Single();
                Assert.StartsWith("Anfrage [" + inq.Id_Mail + "/" + b.Id_Mail + "]", mail.Subject);
                Assert.Empty(Mails(a, 0));
                Assert.Equal(new[] { "Anfrage abgesendet" }, Archive(inq.Id));
                start.Close();
            });
        }

        [Fact]
        public void GuideGoesToTheOneContact()
        {
            Ui.Run(() =>
            {
                Supplier a, b;
                Inquiry inq = Inquiry(1, out a, out b);
                // The supplier guide goes only to the hovered contact, with its own subject
                // instead of the inquiry's.
                Start start = ShownStartAndOpen(inq.Id, f => { Hover(f, First(a)); Ui.Call(f, "exprAnLieferantenAnleitungToolStripMenuItem_Click", null, EventArgs.Empty); });

                MimeMessage mail = Mails(a, 1).Single();
                Assert.Equal("ExprAn Lieferanten Anleitung", mail.Subject);
                Assert.Contains("Eingabezeilen", mail.TextBody);
                Assert.Contains("Absage", mail.TextBody);
                Assert.Empty(Mails(b, 0));
                start.Close();
            });
        }

        [Fact]
        public void SupplierMailGoesToEachContactWithItsFile()
        {
            Ui.Run(() =>
            {
                Supplier a, b;
                Inquiry inq = Inquiry(1, out a, out b);
                string file = Path.Combine(AppFixture.Home, Data.Unique("termin").Replace(" ", "") + ".txt");
                File.WriteAllText(file, "Termine");
                string subject = null;
                // The first step opens the supplier mail window, the second fills it in and
                // attaches a file, and the third answers the file dialog that btn_FileAdd opens.
                Start start = ShownStartAndOpen(inq.Id,
                    f => Dialogs.Button(f, "btn_SupplierMail").PerformClick(),
                    f =>
                    {
                        string to = Ui.Field<TextBox>(f, "tB_MailTo").Text;
                        Assert.Contains("<" + First(a).Name + "> " + First(a).Email + ";", to);
                        Assert.Contains("<" + First(b).Name + "> " + First(b).Email + ";", to);
                        subject = Ui.Field<TextBox>(f, "tB_Subject").Text;
                        Assert.StartsWith("Lieferantenanfrage zum Thema '" + inq.Description + "' (" + inq.Id_Mail + ")", subject);
                        TextBox comment = Ui.Field<TextBox>(f, "tbComment");
                        Assert.EndsWith(Properties.Settings.Default.Signatur, comment.Text);
                        // The text goes in front of the filled-in comment, which must end with the
                        // signature from the settings.
                        comment.Text = "Bitte Termin bestätigen" + comment.Text;
                        Dialogs.Button(f, "btn_FileAdd").PerformClick();
                        // Sends the mail to every address listed in tB_MailTo.
                        Dialogs.Button(f, "button1").PerformClick();
                    },
                    Dialogs.Files(file));

                foreach (Supplier s in new[] { a, b })
                {
                    MimeMessage mail = Mails(s, 1).Single();
                    Assert.Equal(subject, mail.Subject);
                    Assert.StartsWith("Bitte Termin bestätigen", mail.TextBody);
                    Assert.Equal(Path.GetFileName(file), mail.Attachments.OfType<MimePart>().Single().FileName);
                }
                Assert.Equal(new[] { "Lieferanten Email gesendet" }, Archive(inq.Id));
                start.Close();
            });
        }

        [Fact]
        public void ClosedInquiryIsNotSentAgain()
        {
            Ui.Run(() =>
            {
                Supplier a, b;
                Inquiry inq = Inquiry(1, out a, out b);
                // On an already sent inquiry the terminate button closes it: status 2 and a finish
                // time.
                Start start = ShownStartAndOpen(inq.Id, f => Dialogs.Button(f, "b_inqTerminate").PerformClick(), Dialogs.Press("Yes"));

                Inquiry closed = new Inquiry().HoleData(inq.Id, true);
                Assert.Equal(2, closed.Status);
                Assert.True(closed.Inquiryfinish > DateTime.Now.AddMinutes(-5));
                Assert.Equal(new[] { "Anfrage abgeschlossen" }, Archive(inq.Id));

                // The closed inquiry is opened again, and the resend attempt must be refused with
                // a message and send no mail.
                Dialogs d = InquiryTests.OpenInStart(start, inq.Id, f =>
                {
                    Hover(f, First(a));
                    Ui.Call(f, "sendInquiry", null, EventArgs.Empty);
                    Dialogs.Button(f, "cancelButton").PerformClick();
                }, Dialogs.Press("OK"));
                // Texts are trimmed because the message box text may carry surrounding whitespace.
                Assert.Equal(new[] { "Die Anfrage wurde schon abgeschlossen!" }, d.Texts.Select(t => t.Trim()));
                Assert.Empty(Mails(a, 0));
                start.Close();
            });
        }

        [Fact]
        public void StoppedMailServerShowsTheErrorAndLeavesTheInquiryUnsent()
        {
            Ui.Run(() =>
            {
                Supplier a, b;
                Inquiry inq = Inquiry(0, out a, out b);
                // Stops the local mail server so the send fails; the finally block starts it again
                // even if a step throws, so later tests can still send.
                AdminTests.Sh("postfix stop");
                Dialogs d;
                Start start = InquiryTests.ShownStart();
                try
                {
                    // The extra OK answers the error message that the failed send shows.
                    d = InquiryTests.OpenInStart(start, inq.Id, SendSteps.Concat(new[] { Dialogs.Press("OK") }).ToArray());
                }
                finally
                {
                    AdminTests.Sh("postfix start");
                }

                Assert.Contains("Das Versenden der Email brachte folgenden Fehler", d.All);
                // After a failed send the inquiry must stay at status 0 with no archive entry.
                Assert.Equal(0, new Inquiry().HoleData(inq.Id, true).Status);
                Assert.Empty(Archive(inq.Id));
                start.Close();
            });
        }
    }
}
