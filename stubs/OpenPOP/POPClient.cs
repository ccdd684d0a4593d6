// Stand-in for the OpenPOP library, which no registry here serves: the POP3 client calls that
// Msk_Mail makes, handed on to MailKit. Messages are numbered from 1.
using MailKit.Security;

namespace OpenPOP.POP3
{
    public class POPClient
    {
        private readonly MailKit.Net.Pop3.Pop3Client client = new MailKit.Net.Pop3.Pop3Client();

        /// <summary>useSsl encrypts the connection with STARTTLS, the form of SSL on port 110.</summary>
        public void Connect(string host, int port, bool useSsl)
        {
            client.Connect(host, port, useSsl ? SecureSocketOptions.StartTls : SecureSocketOptions.None);
        }

        /// <summary>Throws when the server refuses the login.</summary>
        public void Authenticate(string user, string password)
        {
            client.Authenticate(user, password);
        }

        public int GetMessageCount()
        {
            return client.Count;
        }

        public OpenPOP.MIME.Message GetMessage(int number)
        {
            return new OpenPOP.MIME.Message(client.GetMessage(number - 1));
        }

        public void DeleteMessage(int number)
        {
            client.DeleteMessage(number - 1);
        }

        /// <summary>Logs out, which makes the server carry out the deletions; harmless when not connected.</summary>
        public void Disconnect()
        {
            if (client.IsConnected)
                client.Disconnect(true);
        }
    }
}
