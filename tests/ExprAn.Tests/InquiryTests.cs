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
                    Properties.Settings.Default.ExportFormat = format;
                    string file = Path.Combine(AppFixture.Home, format.Replace(" ", "") + ".txt");
                    using (new Dialogs(Dialogs.Files(file)))
                        Ui.Call(form, "exportNachExcelToolStripMenuItem_Click", null, EventArgs.Empty);
                    string text = File.ReadAllText(file);
                    Assert.Contains("Lieferant", text);
                    Assert.Contains(a.Companyname, text);
                    Assert.Equal(format == "als Ascii", text.Contains(";" + a.Companyname + ";") || text.StartsWith(a.Companyname));
                }
                form.Close();
            });
        }
    }
}
