/*
 * Checks the domain classes against the database and against the masks that show them: an
 * inquiry's row in the start list, the archive of sent mails, and the Hole lookups, lists and
 * tenant filter. Each test builds its own records with Data and finds them by Id, since the shared
 * database also holds records from other tests. Several assertions check that queries and a failed
 * save leave no transaction open on the shared session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExprAn.domain;
using ExprAn.Masken;
using NHibernate;
using Xunit;
using Message = ExprAn.domain.Message;

namespace ExprAn.Tests
{
    [Collection("App")]
    public class DomainTests
    {
        /// <summary>
        /// True while the shared session has an active transaction.
        /// </summary>
        private static bool TransactionOpen()
        {
            ITransaction tx = RunExprAn.Instance.getSession().GetCurrentTransaction();
            return tx != null && tx.IsActive;
        }

        [Fact]
        public void StartListsTheStoredInquiriesWithInfoCount()
        {
            Ui.Run(() =>
            {
                Pool pool = Data.Pool();
                Supplier a = Data.Supplier(pool, "Anna Alt", "Bernd Bau");
                Supplier b = Data.Supplier(pool, "Carla Chrom");
                // The inquiry gets three contacts: two from the first supplier and one from the
                // second.
                Inquiry inq = Data.Inquiry(pool, 1, a.Contacts.Cast<Contact>().Concat(b.Contacts.Cast<Contact>()));
                Data.Reply(inq, a, 10, 9, 8);
                Data.Reply(inq, b, 0, 0, 0, "keine Kapazität");

                var start = new Start();
                DataTable table = (DataTable)Ui.Field<BindingSource>(start, "bS_Inquiry").DataSource;
                // The row is found by Id because the table also lists other tests' inquiries;
                // Single fails if the row is missing or appears twice.
                DataRow row = table.Rows.Cast<DataRow>().Single(r => (Guid)r["Id"] == inq.Id);
                Assert.Equal(inq.Description, row["Description"]);
                Assert.Equal(inq.ArticleName, row["ArticleName"]);
                Assert.Equal(pool.Name, row["PoolName"]);
                // Expected for this setup: three contacts and two replies, one of them with prices
                // and no annulation.
                Assert.Equal("3/2/1", row["InfoCount"]);
                start.Dispose();
            });
        }

        [Fact]
        public void ArchiveShowsTheSentMailsOfAnInquiry()
        {
            Ui.Run(() =>
            {
                Pool pool = Data.Pool();
                Inquiry inq = Data.Inquiry(pool, 2, Data.Supplier(pool, "Dora Dreh").Contacts.Cast<Contact>());
                var drawing = new Drawing { Description = "plan.pdf", DB_Filename = "plan.pdf" };
                drawing.Save();
                // Three sent mails with History 1 to 3 and later times; only the first carries the
                // drawing.
                for (int h = 1; h <= 3; h++)
                {
                    var mail = new EmailMessage { History = h, Status = 1, Subject = "Betreff " + h, Address = "dora@x.example", Comment = "Text " + h, Inquiry = inq, MailDate = DateTime.Now.AddMinutes(h) };
                    if (h == 1)
                        mail.Drawings.Add(drawing);
                    mail.Save();
                }

                var archiv = new Msk_Archiv(inq.Id);
                archiv.Show();
                var grid = Ui.Field<DataGridView>(archiv, "dataGridView1");
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("Anfrage abgeschlossen", grid[7, 0].Value);
                // The grid's order is not assumed: the row with the first subject is located, then
                // clicked through the private handler.
                int first = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "Betreff 1").Index;
                Ui.Call(archiv, "dataGridView1_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(1, first, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal("Betreff 1", Ui.Field<TextBox>(archiv, "tB_Subject").Text);
                Assert.Equal("dora@x.example", Ui.Field<TextBox>(archiv, "tB_MailTo").Text);
                Assert.Equal("Text 1", Ui.Field<TextBox>(archiv, "tbComment").Text);
                Assert.Equal("Status Historie: Anfrage abgesendet", Ui.Field<Label>(archiv, "lb_GetHistorie").Text);
                Assert.Equal("plan.pdf", ((Drawing)Ui.Field<ListBox>(archiv, "lB_Attach").Items[0]).Description);
                archiv.Close();
            });
        }

        [Fact]
        public void DomainClassesStoreAndLoadWithTenantFilter()
        {
            Ui.Run(() =>
            {
                Pool pool = Data.Pool();
                Supplier s = Data.Supplier(pool, "Emil Erz", "Frida Fels");
                Contact c = (Contact)s.Contacts[0];
                Inquiry inq = Data.Inquiry(pool, 1, new[] { c });
                Message reply = Data.Reply(inq, s, 5, 4, 3);
                var client = new Client { Name = "Firma", EnableSsl = true, VersionDate = 20261214 };
                client.Save();

                // Each lookup gets the record back by one of its keys: Id, the numeric Id_Mail, or
                // the email address.
                Assert.Equal(s.Companyname, new Supplier().HoleData(s.Id).Companyname);
                Assert.Equal(s.Id, new Supplier().HoleDataMail(s.Id_Mail).Id);
                // Id_Mail is filled in on save; the Mail lookups above depend on it being above
                // zero.
                Assert.True(s.Id_Mail > 0 && inq.Id_Mail > 0);
                Assert.Equal(inq.Id, new Inquiry().HoleDataMail(inq.Id_Mail).Id);
                Assert.Equal(c.Email, new Contact().HoleDataEmail(c.Email).Email);
                Assert.Equal(s.Id, new Contact().HoleData(c.Id).Supplier.Id);
                Assert.Equal(pool.Id, new Contact().HoleData(c.Id).PoolId);
                Assert.Contains(inq.Id, new Article().HoleData(inq.Article.Id) == null ? new Guid[0] : new[] { inq.Id });
                Assert.Equal(5, new Message().HoleData(reply.Id).Price01);
                Assert.Single(Message.GetList(inq));
                // Each list query must close its own transaction on the shared session.
                Assert.False(TransactionOpen());
                Assert.Single(Message.GetList(inq, s));
                Assert.False(TransactionOpen());
                // For an inquiry with no messages, GetGenericList gives null rather than an empty
                // list.
                Assert.Null(Message.GetGenericList(Data.Inquiry(pool, 0, new[] { c }).Id));
                Assert.False(TransactionOpen());
                Assert.Single(Message.GetList(inq.Id, s.Id, false));
                Assert.Equal(new[] { c.Id }, Contact.GetGenericList(inq.Id_Mail).Select(x => x.Id));
                Assert.Contains(inq.Article.Id, Article.GetList().Cast<Article>().Select(x => x.Id));
                // This holds only as long as no stored client has a higher VersionDate.
                Assert.Equal(20261214, Client.HoleMaxVersion());
                Assert.True(new Client().HoleData(client.Id).EnableSsl);
                Assert.Contains(Inquiry.GetGenericList(), i => i.Id == inq.Id);
                Assert.Equal(Inquiry.HoleMaxId(), Inquiry.GetGenericList().Max(i => i.Id_Mail));
                // Two lookups of the same login give equal users.
                Assert.Equal(User.HoleUser("domain\\anna"), User.HoleUser("domain\\anna"));

                // Status 10 removes an inquiry from GetGenericList.
                inq.Status = 10;
                inq.Save();
                Assert.DoesNotContain(Inquiry.GetGenericList(), i => i.Id == inq.Id);

                var other = Data.Inquiry(pool, 0, new Contact[0]);
                // Under tenant 7, tenant 0's records are hidden from HoleData, the inquiry list
                // and the message list. The finally puts tenant 0 back, so a failed assertion
                // cannot leave later tests on tenant 7.
                RunExprAn.conf.Mandant = 7;
                try
                {
                    Assert.Null(new Inquiry().HoleData(other.Id));
                    Assert.DoesNotContain(Inquiry.GetGenericList(), i => i.Id == other.Id);
                    Assert.Empty(Message.GetList(inq));
                }
                finally
                {
                    RunExprAn.conf.Mandant = 0;
                }
                Assert.Equal(other.Id, new Inquiry().HoleData(other.Id).Id);

                // Records of another tenant keep it when they are loaded again.
                RunExprAn.conf.Mandant = 3;
                Supplier foreign;
                Message foreignReply;
                try
                {
                    // Both records are saved with Mandant 3 while conf.Mandant is also 3.
                    foreign = new Supplier { Companyname = Data.Unique("Fremd"), Mandant = 3 };
                    foreign.Save();
                    foreignReply = new Message { Supplier = foreign, Mandant = 3, Status = 1, MailDate = DateTime.Now };
                    foreignReply.Save();
                }
                finally
                {
                    RunExprAn.conf.Mandant = 0;
                }
                ISession session = RunExprAn.Instance.getSession();
                // Evicting makes the lists below load these rows from the database instead of
                // returning the cached objects, so the check sees the stored Mandant while
                // conf.Mandant is 0.
                session.Evict(foreignReply);
                session.Evict(foreign);
                Assert.Equal(3, Supplier.GetGenericList().Single(x => x.Id == foreign.Id).Mandant);
                Assert.Equal(3, Message.GetGenericList().Single(x => x.Id == foreignReply.Id).Mandant);

                // A failed save is rolled back; the session then forgets the failed insert.
                using (var d = new Dialogs(Dialogs.Press("OK")))
                    new EmailMessage { Subject = new string('x', 300), Status = 1, MailDate = DateTime.Now }.Save();
                // The save with a 300-character subject fails, its error box is answered OK, and
                // afterwards no transaction may be left open.
                Assert.False(TransactionOpen());
                // Clear empties the whole session cache, not just the failed object, so every
                // object loaded earlier in this test is detached.
                session.Clear();
            });
        }
    }
}
