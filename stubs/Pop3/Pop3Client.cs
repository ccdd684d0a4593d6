// Stand-in for the Pop3 library that Msk_Admin's mail test uses, which no registry here serves:
// the one call it makes, handed on to MailKit's POP3 client.
using MailKit.Security;

namespace Pop3
{
    public class Pop3Client
    {
        private readonly string user;
        private readonly string password;
        private readonly string server;

        public Pop3Client(string user, string password, string server)
        {
            this.user = user;
            this.password = password;
            this.server = server;
        }

        /// <summary>
        /// Logs in to the mailbox on port 110 and throws when that fails. Nothing closes this
        /// object, so it logs out again at once and does not keep the mailbox locked.
        /// </summary>
        public void OpenInbox()
        {
            using (var client = new MailKit.Net.Pop3.Pop3Client())
            {
                client.Connect(server, 110, SecureSocketOptions.None);
                client.Authenticate(user, password);
                client.Disconnect(true);
            }
        }
    }
}
