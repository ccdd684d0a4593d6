/*
 * Loads one stored message by its id, shows its supplier, subject and mail text read-only, and
 * lets the user edit the prices, discounts and text values read from it. The message object that
 * the constructor loads is kept in a field, and the save handler writes the edited text back into
 * that same object before saving it. Saving closes the dialog with DialogResult OK, and cancelling
 * closes it without saving.
 */
using System;
using System.Windows.Forms;
using ExprAn.WorkingClass;

namespace ExprAn.Masken
{
    /// <summary>
    /// One supplier reply: shows the mail and edits the values that were read from it.
    /// </summary>
    public partial class Msk_Message : Form
    {
        private ExprAn.domain.Message message = new ExprAn.domain.Message();

        public Msk_Message(Guid Id)
        {
            InitializeComponent();

            // The field is replaced by the object HoleData returns, so every later read and the
            // save use the loaded record.
            message = message.HoleData(Id, true);

            lbl_Supplier.Text = "Lieferant: " + message.SupplierCompanyname;
            tB_Subject.Text = message.Subject;
            tB_Text.Text = message.Text;
            tB_Price01.Text = message.Price01.ToString();
            tB_Discount01.Text = message.Discount01.ToString();
            tB_Price02.Text = message.Price02.ToString();
            tB_Discount02.Text = message.Discount02.ToString();
            tB_Price03.Text = message.Price03.ToString();
            tB_Discount03.Text = message.Discount03.ToString();
            tB_Delivery.Text = message.Delivery;
            tB_Quotenum.Text = message.Quotenum;
            tB_Annulation.Text = message.Annulation;
            tB_Response.Text = message.Response;
            tB_Comment.Text = message.Comment;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Only the price and discount boxes are converted to numbers; the other fields are
            // copied exactly as typed.
            message.Price01 = EmailParser.Convert2Double(tB_Price01.Text);
            message.Discount01 = EmailParser.Convert2Double(tB_Discount01.Text);
            message.Price02 = EmailParser.Convert2Double(tB_Price02.Text);
            message.Discount02 = EmailParser.Convert2Double(tB_Discount02.Text);
            message.Price03 = EmailParser.Convert2Double(tB_Price03.Text);
            message.Discount03 = EmailParser.Convert2Double(tB_Discount03.Text);
            message.Delivery = tB_Delivery.Text;
            message.Quotenum = tB_Quotenum.Text;
            message.Annulation = tB_Annulation.Text;
            message.Response = tB_Response.Text;
            message.Comment = tB_Comment.Text;
            message.Save();

            // OK is set before Close so that a ShowDialog caller can tell the record was saved.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Edits reach the message object only in the save handler, so nothing typed here is
            // kept.
            Close();
        }
    }
}
