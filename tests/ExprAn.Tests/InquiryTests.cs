/*
 * Drives the inquiry window the way a user does, through the main window and on the one UI thread
 * that Ui.Run provides, and then checks the stored inquiries, messages and files. Each test builds
 * its own pool, suppliers and inquiry through Data, so every test works against the shared
 * database of the App collection. Modal windows that a click opens are answered in order by
 * Dialogs steps, and a failing step is rethrown when the Dialogs is disposed. MailTests reuses
 * ShownStart, OpenInStart and StoredFile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExprAn.domain;
using ExprAn.Masken;
using Xunit;
using Message = ExprAn.domain.Message;

namespace ExprAn.Tests
{
    [Collection("App")]
    public class InquiryTests
    {
        /// <summary>The main window, shown, as the program starts it.</summary>
        public static Start ShownStart()
        {
            var start = new Start();
            start.Show();
            // Lets the shown window handle its pending messages before callers read its grids and
            // binding sources.
            Application.DoEvents();
            return start;
        }

        /// <summary>Double-clicks the inquiry in the main window's list; the steps answer what opens.</summary>
        public static Dialogs OpenInStart(Start start, Guid id, params Action<Form>[] steps)
        {
            var grid = Ui.Field<DataGridView>(start, "dataGridView1");
            // Finds the row by the inquiry's id column; First throws if the main list does not
            // contain the inquiry.
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => id.Equals(r.Cells["idDataGridViewTextBoxColumn"].Value)).Index;
            // The Dialogs must exist before the double click, because it treats every form already
            // open as seen and answers only windows that open later.
            var d = new Dialogs(steps);
            // The handler is called by reflection, and the modal window it opens runs its own loop
            // inside this call, so the call returns only after that window has closed.
            Ui.Call(start, "dataGridView1_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, row));
            // Dispose rethrows a failed step here, and the Dialogs is returned so callers can read
            // the collected message box texts.
            d.Dispose();
            return d;
        }

        public static Inquiry Stored(string description)
        {
            // Returns null when nothing was saved under the description; SingleOrDefault throws if
            // two inquiries share it, so callers pass descriptions from Data.Unique.
            return Inquiry.GetGenericList().SingleOrDefault(i => i.Description == description);
        }

        public static Drawing StoredFile(string name)
        {
            // The file is written into the program's file directory before the Drawing is saved,
            // so the record points at an existing file; the name is appended directly to FilePath.
            File.WriteAllText(RunExprAn.conf.FilePath + name, "Zeichnung");
            var drawing = new Drawing { Description = name, DB_Filename = name };
            drawing.Save();
            return drawing;
        }

        private static List<bool> Ticks(Form form)
        {
            // Reads the tick column of the contact grid; the cast throws if a cell holds no bool.
            return Ui.Field<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (bool)r.Cells[0].Value).ToList();
        }

        [Fact]
        public void NewInquiryIsSavedWithPoolContactsAndFiles()
        {
            Ui.Run(() =>
            {
                Pool pool = Data.Pool();
                // This second pool is made with 10, and the test expects it to be left out of the
                // pool list.
                Pool hidden = Data.Pool(10);
                Supplier supplier = Data.Supplier(pool, "Karl Kant", "Anna Berg");
                string name = Data.Unique("plan").Replace(" ", "") + ".pdf";
                // Two files with the same name in directories a and b, so the program has to store
                // the second copy under another name, for example plan.pdf and plan1.pdf, as
                // checked further down.
                var files = new[] { "a", "b" }.Select(dir => Path.Combine(AppFixture.Home, dir, name)).ToArray();
                foreach (string f in files)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(f));
                    File.WriteAllText(f, "Zeichnung " + f);
                }
                // Read before the save so the new inquiry can be expected to get the next number.
                int maxId = Inquiry.HoleMaxId();
                string description = Data.Unique("Neue Anfrage");
                string ident = Data.Unique("ID");
                List<bool> ticks = null;

                Start start = ShownStart();
                // The first step answers the new inquiry window; each btn_FileAdd click opens a
                // file dialog, which the next two steps answer in order.
                using (new Dialogs(f =>
                {
                    var pools = (DataView)Ui.Field<BindingSource>(f, "bS_Pool").List;
                    Assert.Contains(pools.Cast<DataRowView>(), r => (Guid)r["Id"] == pool.Id);
                    Assert.DoesNotContain(pools.Cast<DataRowView>(), r => (Guid)r["Id"] == hidden.Id);
                    Ui.Field<ComboBox>(f, "cB_Pool").SelectedValue = pool.Id;
                    // Read after the pool is chosen; the test expects both of the supplier's
                    // contacts to be ticked.
                    ticks = Ticks(f);
                    Ui.Field<TextBox>(f, "tB_Description").Text = description;
                    Ui.Field<TextBox>(f, "tB_ArticleName").Text = ident;
                    Ui.Field<TextBox>(f, "tB_priceset2").Text = "50";
                    Ui.Field<TextBox>(f, "tB_priceset3").Text = "500";
                    Ui.Field<TextBox>(f, "tB_Reference").Text = "Ref 4711";
                    Ui.Field<TextBox>(f, "tbComment").Text = "Bitte mit Zeugnis";
                    Ui.Field<DateTimePicker>(f, "dtp_inquiryend").Value = DateTime.Today.AddDays(14);
                    Dialogs.Button(f, "btn_FileAdd").PerformClick();
                    Dialogs.Button(f, "btn_FileAdd").PerformClick();
                    Dialogs.Button(f, "but_Save").PerformClick();
                }, Dialogs.Files(files[0]), Dialogs.Files(files[1])))
                    Ui.Field<ToolStripMenuItem>(start, "neueAnfrageToolStripMenuItem").PerformClick();

                Assert.Equal(new[] { true, true }, ticks);
                Inquiry inq = Stored(description);
                Assert.Equal(maxId + 1, inq.Id_Mail);
                Assert.Equal(ident, inq.ArticleName);
                Assert.Equal(pool.Id, inq.Pool.Id);
                // The first price set is never typed in, so "1" is the value the window is
                // expected to fill in by itself.
                Assert.Equal(new[] { "1", "50", "500" }, new[] { inq.PriceSet1, inq.PriceSet2, inq.PriceSet3 });
                Assert.Equal("Ref 4711", inq.Reference);
                Assert.Equal("Bitte mit Zeugnis", inq.Comment);
                Assert.Equal(DateTime.Today.AddDays(14), inq.Inquiryend.Date);
                // A newly saved inquiry has status 0; the mail tests expect 1 after sending.
                Assert.Equal(0, inq.Status);
                Assert.Equal(User.HoleUser(RunExprAn.conf.UserName), inq.UserAdd);
                Assert.Equal(supplier.Contacts.Cast<Contact>().Select(c => c.Id).OrderBy(g => g),
                    inq.Contacts.Cast<Contact>().Select(c => c.Id).OrderBy(g => g));
                var stored = inq.Drawings.Cast<Drawing>().Select(d => d.DB_Filename).OrderBy(n => n).ToList();
                Assert.Equal(new[] { name, name.Replace(".pdf", "1.pdf") }, stored);
                Assert.All(inq.Drawings.Cast<Drawing>(), d => Assert.Equal(name, d.Description));
                // The renamed copy must hold the contents of the second file, not a second copy of
                // the first.
                Assert.Equal("Zeichnung " + files[1], File.ReadAllText(RunExprAn.conf.FilePath + stored[1]));

                var row = ((DataView)Ui.Field<BindingSource>(start, "bS_Inquiry").List).Cast<DataRowView>().Single(r => (Guid)r["Id"] == inq.Id);
                // The main list must show the new inquiry with this count text without reopening
                // Start.
                Assert.Equal("2/0/0", row["InfoCount"]);
                start.Close();
            });
        }

        [Fact]
        public void NewInquiryNeedsPoolLicensedDateAndNewIdent()
        {
            Ui.Run(() =>
            {
                Pool pool = Data.Pool();
                // An earlier inquiry whose ident is reused below, to trigger the duplicate
                // warning.
                Inquiry earlier = Data.Inquiry(pool, 0, Data.Supplier(pool, "Otto Ohm").Contacts.Cast<Contact>());
                string description = Data.Unique("Geprüfte Anfrage");
                Start start = ShownStart();
                // Saves four times: with no pool, then with an end date past the licence, then
                // twice with the reused ident; the four answers are paired with the four message
                // boxes in that order.
                var d = new Dialogs(f =>
                {
                    Ui.Field<TextBox>(f, "tB_Description").Text = description;
                    Ui.Field<TextBox>(f, "tB_ArticleName").Text = earlier.ArticleName;
                    Dialogs.Button(f, "but_Save").PerformClick();
                    Ui.Field<ComboBox>(f, "cB_Pool").SelectedValue = pool.Id;
                    // AppFixture sets LizenzEnd one year ahead, so one day after it is outside the
                    // licensed period.
                    Ui.Field<DateTimePicker>(f, "dtp_inquiryend").Value = Properties.Settings.Default.LizenzEnd.AddDays(1);
                    Dialogs.Button(f, "but_Save").PerformClick();
                    Ui.Field<DateTimePicker>(f, "dtp_inquiryend").Value = DateTime.Today;
                    Dialogs.Button(f, "but_Save").PerformClick();
                    // Cancel on the ident warning must leave the inquiry unsaved and empty the
                    // ident box.
                    Assert.Null(Stored(description));
                    Assert.Equal("", Ui.Field<TextBox>(f, "tB_ArticleName").Text);
                    // OK on the same warning keeps the ident and saves the inquiry with it.
                    Ui.Field<TextBox>(f, "tB_ArticleName").Text = earlier.ArticleName;
                    Dialogs.Button(f, "but_Save").PerformClick();
                }, Dialogs.Press("OK"), Dialogs.Press("OK"), Dialogs.Press("Cancel"), Dialogs.Press("OK"));
                Ui.Field<ToolStripMenuItem>(start, "neueAnfrageToolStripMenuItem").PerformClick();
                d.Dispose();

                // Exactly four message boxes are expected; a fifth would mean a save was refused
                // or warned about once more.
                Assert.Equal(4, d.Texts.Count);
                Assert.Contains("Bitte wählen Sie einen Pool", d.Texts[0]);
                Assert.Contains("Datum ist über dem Lizenzzeitraum!", d.Texts[1]);
                Assert.Contains("Diese Identnummer wurde schon einmal angefragt", d.Texts[2]);
                Assert.Contains("Anfragenummer: " + earlier.Id_Mail, d.Texts[2]);
                Assert.Contains("Diese Identnummer wurde schon einmal angefragt", d.Texts[3]);
                Assert.Equal(earlier.ArticleName, Stored(description).ArticleName);
                start.Close();
            });
        }

        [Fact]
        public void SavedInquiryOpensEditsAndHandlesItsFiles()
        {
            Ui.Run(() =>
            {
                Pool pool = Data.Pool();
                Supplier a = Data.Supplier(pool, "Karl Kant", "Anna Berg");
                Inquiry inq = Data.Inquiry(pool, 0, a.Contacts.Cast<Contact>());
                // The changed comment is saved with the drawings, and the window later replaces it
                // with "neu".
                inq.Comment = "alt";
                Drawing keep = StoredFile(Data.Unique("keep").Replace(" ", "") + ".pdf");
                Drawing drop = StoredFile(Data.Unique("drop").Replace(" ", "") + ".pdf");
                inq.Drawings.Add(keep);
                inq.Drawings.Add(drop);
                inq.Save();

                // The stored file is a program here, so starting it shows the path it was started on.
                string opened = Path.Combine(AppFixture.Home, "opened.txt");
                // The stored file is a shell script that appends the path it was started with to
                // opened.txt; chmod makes it executable.
                File.WriteAllText(RunExprAn.conf.FilePath + keep.DB_Filename, "#!/bin/sh\necho \"$0\" >> " + opened + "\n");
                AdminTests.Sh("chmod +x " + RunExprAn.conf.FilePath + keep.DB_Filename);

                Start start = ShownStart();
                OpenInStart(start, inq.Id, f =>
                {
                    Assert.Equal(inq.Description, Ui.Field<TextBox>(f, "tB_Description").Text);
                    Assert.Equal(inq.ArticleName, Ui.Field<TextBox>(f, "tB_ArticleName").Text);
                    // The third price of the inquiry built by Data is expected to show as 1000.
                    Assert.Equal("1000", Ui.Field<TextBox>(f, "tB_priceset3").Text);
                    Assert.Equal(pool.Id, Ui.Field<ComboBox>(f, "cB_Pool").SelectedValue);
                    Assert.Equal(new[] { true, true }, Ticks(f));
                    var attach = Ui.Field<ListBox>(f, "lB_Attach");
                    Assert.Equal(2, attach.Items.Count);

                    // The keep drawing is opened twice, first through the menu and then by double
                    // click, so the script is expected to write two lines.
                    attach.SelectedIndex = attach.Items.Cast<Drawing>().ToList().FindIndex(x => x.Id == keep.Id);
                    Ui.Call(f, "openToolStripMenuItem_Click", null, EventArgs.Empty);
                    Ui.Call(f, "lB_Attach_DoubleClick", null, EventArgs.Empty);
                    // Clearing the selection first makes sure the delete acts only on the drop
                    // drawing.
                    attach.ClearSelected();
                    attach.SelectedIndex = attach.Items.Cast<Drawing>().ToList().FindIndex(x => x.Id == drop.Id);
                    Ui.Call(f, "deleteToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Single(attach.Items);

                    // Unticking the second contact should leave one contact linked after the save.
                    Ui.Field<DataGridView>(f, "dataGridView1").Rows[1].Cells[0].Value = false;
                    Ui.Field<TextBox>(f, "tbComment").Text = "neu";
                    Dialogs.Button(f, "but_Save").PerformClick();
                });
                start.Close();
                // Starting the file runs outside the test, so the test polls for up to 50 times
                // 100 ms (5 s) until both lines are written.
                for (int i = 0; i < 50 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 2); i++)
                    System.Threading.Thread.Sleep(100);

                Assert.Equal(new[] { RunExprAn.conf.FilePath + keep.DB_Filename, RunExprAn.conf.FilePath + keep.DB_Filename }, File.ReadAllLines(opened));
                // Deleting the attachment must also remove its file from the file directory.
                Assert.False(File.Exists(RunExprAn.conf.FilePath + drop.DB_Filename));
                Inquiry again = new Inquiry().HoleData(inq.Id, true);
                Assert.Equal("neu", again.Comment);
                Assert.Single(again.Contacts);
                Assert.Equal(new[] { keep.Id }, again.Drawings.Cast<Drawing>().Select(x => x.Id));
            });
        }

        [Fact]
        public void DeletedInquiryLeavesTheList()
        {
            Ui.Run(() =>
            {
                Pool pool = Data.Pool();
                Inquiry inq = Data.Inquiry(pool, 0, Data.Supplier(pool, "Dora Dreh").Contacts.Cast<Contact>());
                Start start = ShownStart();
                // Yes answers the delete confirmation that opens after the button is clicked.
                OpenInStart(start, inq.Id, f => Dialogs.Button(f, "b_inqDelete").PerformClick(), Dialogs.Press("Yes"));

                // A deleted inquiry stays in the database with status 10 and disappears from the
                // main list.
                Assert.Equal(10, new Inquiry().HoleData(inq.Id, true).Status);
                var list = (DataView)Ui.Field<BindingSource>(start, "bS_Inquiry").List;
                Assert.DoesNotContain(list.Cast<DataRowView>(), r => (Guid)r["Id"] == inq.Id);
                start.Close();
            });
        }

        /// <summary>A sent inquiry with replies: A 7/-/5, B 6/6/6, C cheapest but an Absage.</summary>
        private static Inquiry Replied(out Supplier a, out Supplier b, out Supplier c)
        {
            Pool pool = Data.Pool();
            a = Data.Supplier(pool, "Anna Alt");
            b = Data.Supplier(pool, "Bernd Bau");
            c = Data.Supplier(pool, "Carla Chrom");
            // Status 1 marks the inquiry as sent, and each of the three suppliers gets one linked
            // contact.
            Inquiry inq = Data.Inquiry(pool, 1, new[] { a, b, c }.Select(s => (Contact)s.Contacts[0]));
            // Price 0 for the second set counts as no price, which the grid shows as empty and
            // stores as rank 9999.
            Data.Reply(inq, a, 7, 0, 5);
            Data.Reply(inq, b, 6, 6, 6);
            // The supplier with this reply has the lowest prices, but its decline text ranks it
            // last.
            Data.Reply(inq, c, 5, 5, 4, "keine Kapazität");
            return inq;
        }

        public static string Cell(DataGridView grid, Supplier s, string column)
        {
            // Looks the row up by company name, because the rows are sorted by rank; Single throws
            // if two rows have the same name.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Lieferant"].Value == s.Companyname);
            return Convert.ToString(row.Cells[column].FormattedValue);
        }

        [Fact]
        public void SentInquiryOpensReadOnlyWithRankedReplies()
        {
            Ui.Run(() =>
            {
                Supplier a, b, c;
                Inquiry inq = Replied(out a, out b, out c);
                Start start = ShownStart();
                OpenInStart(start, inq.Id, f =>
                {
                    // A sent inquiry is expected to open on the reply tab, with the inquiry fields
                    // locked.
                    Assert.Equal(1, Ui.Field<TabControl>(f, "tabControl1").SelectedIndex);
                    Assert.True(Ui.Field<TextBox>(f, "tB_Description").ReadOnly);
                    Assert.False(Ui.Field<ComboBox>(f, "cB_Pool").Enabled);
                    var grid = Ui.Field<DataGridView>(f, "dataGridView2");
                    // The declining supplier is sorted to the last row even though its prices are
                    // the lowest.
                    Assert.Equal(c.Companyname, grid.Rows[2].Cells["Lieferant"].Value);
                    // Ranks per price: price 1 gives B 6 rank 1 and A 7 rank 2; price 2 gives B 6
                    // rank 1 and A has no price; price 3 gives A 5 rank 1 and B 6 rank 2; C is 3
                    // or 2 in every column.
                    Assert.Equal(new[] { "2", "", "1" }, new[] { "Rating01", "Rating02", "Rating03" }.Select(col => Cell(grid, a, col)));
                    Assert.Equal(new[] { "1", "1", "2" }, new[] { "Rating01", "Rating02", "Rating03" }.Select(col => Cell(grid, b, col)));
                    Assert.Equal(new[] { "3", "2", "3" }, new[] { "Rating01", "Rating02", "Rating03" }.Select(col => Cell(grid, c, col)));
                    // The reply text of each row spells out its ranks, one line per price.
                    Assert.Equal("Rang 2 bei Preis1" + Environment.NewLine + "Nicht unter den ersten 3 bei Preis2" + Environment.NewLine + "Rang 1 bei Preis3",
                        Cell(grid, a, "AntwortEmail"));
                    // Closing with cancel must not save anything; the stored ranks are checked
                    // after the window is gone.
                    Dialogs.Button(f, "cancelButton").PerformClick();
                });
                start.Close();
                Message stored = Message.GetGenericList().Single(m => m.Inquiry != null && m.Inquiry.Id == inq.Id && m.Supplier.Id == a.Id);
                // The ranks are written into the stored message when the window shows them, with
                // 9999 where a supplier has no price.
                Assert.Equal(new[] { 2, 9999, 1 }, new[] { stored.Rating01, stored.Rating02, stored.Rating03 });
            });
        }

        [Fact]
        public void EditedReplyIsSavedAndRankedAgain()
        {
            Ui.Run(() =>
            {
                Supplier a, b, c;
                Inquiry inq = Replied(out a, out b, out c);
                // Opens the inquiry window directly, with a new Start that is never shown as its
                // main window.
                var form = new Msk_Inquiry(inq.Id, new Start());
                form.Show();
                var grid = Ui.Field<DataGridView>(form, "dataGridView2");
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Lieferant"].Value == a.Companyname).Index;
                string shown = null;
                using (new Dialogs(f =>
                {
                    // Captures what the reply editor shows for supplier A: the label, the reply
                    // text and the first price, 7.
                    shown = Ui.Field<Label>(f, "lbl_Supplier").Text + "|" + Ui.Field<TextBox>(f, "tB_Text").Text + "|" + Ui.Field<TextBox>(f, "tB_Price01").Text;
                    // Uses the German decimal comma, which is expected to be stored as 4.5.
                    Ui.Field<TextBox>(f, "tB_Price02").Text = "4,5";
                    Ui.Field<TextBox>(f, "tB_Delivery").Text = "3 Wochen";
                    Dialogs.Button(f, "btn_Save").PerformClick();
                }))
                    Ui.Call(form, "dataGridView2_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, row));

                Assert.Equal("Lieferant: " + a.Companyname + "|Eingabezeilen|7", shown);
                // With 4.5 under B's 6 on price 2, A moves to rank 1 and B drops to rank 2.
                Assert.Equal("1", Cell(grid, a, "Rating02"));
                Assert.Equal("2", Cell(grid, b, "Rating02"));
                Message stored = Message.GetGenericList().Single(m => m.Inquiry != null && m.Inquiry.Id == inq.Id && m.Supplier.Id == a.Id);
                Assert.Equal(4.5, stored.Price02);
                Assert.Equal("3 Wochen", stored.Delivery);
                form.Close();
            });
        }

        [Fact]
        public void ReplyGridExportsAsExcelAndAscii()
        {
            Ui.Run(() =>
            {
                Pool pool = Data.Pool();
                Supplier a = Data.Supplier(pool, "Karl Kant");
                Inquiry inq = Data.Inquiry(pool, 1, new[] { (Contact)a.Contacts[0] });
                Data.Reply(inq, a, 7, 6, 5);
                var form = new Msk_Inquiry(inq.Id, new Start());
                form.Show();
                foreach (string format in new[] { "als Excel", "als Ascii" })
                {
                    // The export menu writes the format named in the ExportFormat setting; a file
                    // dialog answers with a path per format.
                    Properties.Settings.Default.ExportFormat = format;
                    string file = Path.Combine(AppFixture.Home, format.Replace(" ", "") + ".txt");
                    using (new Dialogs(Dialogs.Files(file)))
                        Ui.Call(form, "exportNachExcelToolStripMenuItem_Click", null, EventArgs.Empty);
                    string text = File.ReadAllText(file);
                    Assert.Contains("Lieferant", text);
                    Assert.Contains(a.Companyname, text);
                    // Only the Ascii export is expected to set the company name between semicolons
                    // or to begin with it; the Excel output must do neither.
                    Assert.Equal(format == "als Ascii", text.Contains(";" + a.Companyname + ";") || text.StartsWith(a.Companyname));
                }
                form.Close();
            });
        }
    }
}
