// Stand-in for the OpenPOP library (see POPClient.cs): the parts of a fetched mail that Msk_Mail
// reads, taken from MimeKit's parsed message.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MimeKit;

namespace OpenPOP.MIME
{
    public class Message
    {
        public MessageHeader Headers { get; private set; }

        /// <summary>
        /// The text part with its transfer encoding undone, one char per byte, so that its charset
        /// can still be applied (EmailParser.Utf8Decode).
        /// </summary>
        public List<string> MessageBody { get; private set; }

        public List<Attachment> Attachments { get; private set; }

        public Message(MimeMessage mime)
        {
            TextPart text = mime.BodyParts.OfType<TextPart>().Where(p => !p.IsAttachment)
                .OrderBy(p => p.IsPlain ? 0 : 1).FirstOrDefault();
            MessageBody = new List<string>();
            var type = new System.Net.Mime.ContentType("text/plain");
            if (text != null)
            {
                var bytes = new MemoryStream();
                text.Content.DecodeTo(bytes);
                MessageBody.Add(System.Text.Encoding.GetEncoding(28591).GetString(bytes.ToArray()));
                type = new System.Net.Mime.ContentType(text.ContentType.MimeType);
                type.CharSet = text.ContentType.Charset;
            }
            else
            {
                MessageBody.Add("");
            }
            Headers = new MessageHeader
            {
                From = Address(mime.From.Mailboxes.FirstOrDefault()),
                To = mime.To.Mailboxes.Select(Address).ToList(),
                Subject = mime.Subject ?? "",
                Date = mime.Headers[HeaderId.Date] ?? "",
                ContentType = type
            };
            Attachments = mime.Attachments.OfType<MimePart>().Select(p => new Attachment(p)).ToList();
        }

        private static RfcMailAddress Address(MailboxAddress box)
        {
            if (box == null)
                return new RfcMailAddress { DisplayName = "", Address = "" };
            return new RfcMailAddress { DisplayName = box.Name ?? "", Address = box.Address };
        }
    }

    public class MessageHeader
    {
        public RfcMailAddress From { get; set; }
        public List<RfcMailAddress> To { get; set; }
        public string Subject { get; set; }
        /// <summary>The Date header's text.</summary>
        public string Date { get; set; }
        /// <summary>The content type of the part that MessageBody[0] comes from.</summary>
        public System.Net.Mime.ContentType ContentType { get; set; }
    }

    public class RfcMailAddress
    {
        /// <summary>"" when the address has no name.</summary>
        public string DisplayName { get; set; }
        public string Address { get; set; }
    }

    public class Attachment
    {
        private readonly MimePart part;

        public Attachment(MimePart part)
        {
            this.part = part;
        }

        public string ContentFileName { get { return part.FileName; } }

        public void SaveToFile(string path)
        {
            using (FileStream file = File.Create(path))
                part.Content.DecodeTo(file);
        }
    }
}
