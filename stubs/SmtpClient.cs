// Stand-in for System.Net.Mail.SmtpClient: Mono's own throws NotImplementedException from
// ServicePoint, which main.cs sets. It keeps the members that main.cs calls and hands the
// sending on to Mono's SmtpClient (System.dll under the alias "mono", set in elist.csproj).
extern alias mono;

namespace System.Net.Mail
{
    internal class SmtpClient
    {
        private readonly mono::System.Net.Mail.SmtpClient client;

        public SmtpClient(string host, int port)
        {
            client = new mono::System.Net.Mail.SmtpClient(host, port);
            ServicePoint = ServicePointManager.FindServicePoint(new Uri("smtp://" + host + ":" + port));
        }

        // Mono's SmtpClient opens a connection for each message and closes it after, so the
        // settings made here have nothing to keep alive.
        public ServicePoint ServicePoint { get; private set; }

        public void Send(MailMessage message)
        {
            client.Send(message);
        }
    }
}
