using System;

namespace ExprAn.Masken
{
    /// <summary>
    /// What the main window takes from Msk_Inquiry: the inquiry that it holds and the mail to send
    /// after the dialog closes.
    /// </summary>
    public interface IHauptForm
    {
        Guid InquiryId { get; set; }
        string MailType { get; set; }
        Guid ContactId { get; set; }
    }
}
