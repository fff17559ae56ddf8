/*
 * Tests the mail menu items of Main end to end: a one-shot SMTP listener on a free loopback port
 * records what the program sends, and Header decodes the headers it wrote. StartWithSettings has
 * to run on the Ui thread: it writes the server, port and three addresses into tblPass first,
 * because the program reads them from the database. It then opens the window with a title and two
 * notes. Ui.Answer drives the chain of modal windows each command opens, and the database is read
 * back after the window closes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using ImageSave;
using Xunit;

// メール送信 through an SMTP server on this machine, and メール設定.
public class MailTests
{
    // A small SMTP server on 127.0.0.1 that takes one connection and returns the message sent.
    static Task<string> Receive(TcpListener listener)
    {
        return Task.Run(() =>
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                // data is null while commands are read and collects the lines once DATA arrives;
                // message starts empty, so a session that never sends DATA returns an empty
                // string.
                StringBuilder data = null, message = new StringBuilder();
                writer.WriteLine("220 localhost");
                // Every command other than DATA and QUIT gets 250, which covers the greeting and
                // the envelope steps; the loop also ends if the client just closes the connection.
                for (string line; (line = reader.ReadLine()) != null; )
                {
                    if (data != null)
                    {
                        // Lines keep their CRLF up to the lone dot; if several messages come in
                        // one session, the last one is returned.
                        if (line != ".") { data.Append(line).Append("\r\n"); continue; }
                        message = data;
                        data = null;
                        writer.WriteLine("250 OK");
                    }
                    else if (line.StartsWith("DATA")) { data = new StringBuilder(); writer.WriteLine("354 go on"); }
                    else if (line.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                    else writer.WriteLine("250 OK");
                }
                return message.ToString();
            }
        });
    }

    /// <summary>
    /// Returns the named header of a received message, decoding one UTF-8 encoded word in Base64
    /// (B) or quoted-printable (Q) form if present, and plain text otherwise.
    /// </summary>
    static string Header(string message, string name)
    {
        // In multiline mode (.*) stops before \n but keeps the \r, hence the TrimEnd; only the
        // first matching line is read.
        string value = Regex.Match(message, "^" + name + ": (.*)$", RegexOptions.Multiline).Groups[1].Value.TrimEnd('\r');
        Match word = Regex.Match(value, @"=\?utf-8\?([QB])\?(.*)\?=", RegexOptions.IgnoreCase);
        if (!word.Success) return value;
        // Q form trace: "a_b=3D" becomes bytes 0x61 0x20 0x62 0x3D, since an underscore is a
        // space, =XX is a hex byte and any other character is taken as its own byte.
        byte[] bytes = word.Groups[1].Value.ToUpper() == "B" ? Convert.FromBase64String(word.Groups[2].Value)
            : Regex.Matches(word.Groups[2].Value.Replace('_', ' '), "=([0-9A-F]{2})|.").Cast<Match>()
                .Select(m => m.Groups[1].Success ? Convert.ToByte(m.Groups[1].Value, 16) : (byte)m.Value[0]).ToArray();
        return Encoding.UTF8.GetString(bytes);
    }

    static Main StartWithSettings(string smtp, int port, string mail1)
    {
        Ui.NewData("UPDATE tblPass SET smtp = @p0, portno = @p1, mail1 = @p2, mail2 = 'two@example.com', mail3 = 'three@example.com';",
            smtp, port, mail1);
        Main main = Ui.Start();
        Ui.Get<TextBox>(main, "textBoxTtl").Text = "買い物";
        Ui.Add(main, "牛乳", important: true);
        Ui.Add(main, "卵", done: true);
        return main;
    }

    [Fact]
    public async Task SendMailsTheListFromAndToTheChosenAddress()
    {
        // Port 0 lets the system pick a free port, which is read back from LocalEndpoint and
        // written into the settings.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Accepting starts on a pool thread before the window sends, so the program's connection
        // finds a waiting listener.
        Task<string> received = Receive(listener);
        Ui.Run(() =>
        {
            Main main = StartWithSettings("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, "one@example.com");
            string[] offered = null;
            // The first modal window offers the three addresses; choosing index 1 picks the
            // second. The next two windows are answered Yes and OK, and the third window's text,
            // index 2, must report the send.
            Assert.Equal("送信しました", Ui.Answer(() => Ui.Click(main, "メール送信ToolStripMenuItem"), f =>
            {
                ComboBox box = Ui.Find<ComboBox>(f, c => true);
                offered = box.Items.Cast<string>().ToArray();
                box.SelectedIndex = 1;
                Ui.Click(f, "buttonOK");
            }, Ui.Yes, Ui.Ok)[2]);
            Assert.Equal(new[] { "one@example.com", "two@example.com", "three@example.com" }, offered);
            main.Close();
        });
        string message = await received;
        listener.Stop();
        Assert.Equal("two@example.com", Header(message, "From"));
        Assert.Equal("two@example.com", Header(message, "To"));
        Assert.Equal("買い物", Header(message, "Subject").TrimEnd('\0'));
        // Headers end at the first blank line; the body is Base64 wrapped over several lines, so
        // the CRLFs are dropped before decoding.
        string body = message.Substring(message.IndexOf("\r\n\r\n") + 4);
        Assert.Equal("買い物\r\n\r\n牛乳,重要,\r\n卵,,済み\r\n", Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\r\n", ""))));
    }

    [Fact]
    public void SendIsRefusedWithoutServerOrAddressAndTellsTheSmtpError()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Binding and then stopping a listener yields a port with nothing listening, so connecting
        // to it fails.
        int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        string smtpError = null;
        // SmtpClient's own message for this failure is the text the program is expected to show.
        try { new SmtpClient("127.0.0.1", closedPort).Send("one@example.com", "one@example.com", "s", "b"); }
        catch (SmtpException e) { smtpError = e.Message; }
        Assert.NotNull(smtpError);

        Ui.Run(() =>
        {
            Main main = StartWithSettings("", 25, "one@example.com");
            Assert.Equal(new[] { "SMTPサーバーが設定されていません" }, Ui.Answer(() => Ui.Click(main, "メール送信ToolStripMenuItem"), Ui.Ok));
            main.Close();
            main = StartWithSettings("127.0.0.1", 25, "");
            Assert.Equal(new[] { "メールアドレス1が設定されていません" }, Ui.Answer(() => Ui.Click(main, "メール送信ToolStripMenuItem"), Ui.Ok));
            main.Close();
            main = StartWithSettings("127.0.0.1", closedPort, "one@example.com");
            // Two windows come before the error here as well, answered OK and Yes, so the error
            // message is the third, index 2.
            Assert.Equal(smtpError, Ui.Answer(() => Ui.Click(main, "メール送信ToolStripMenuItem"), Ui.Ok, Ui.Yes, Ui.Ok)[2]);
            main.Close();
        });
    }

    [Fact]
    public void MailSettingsEditTheSettingsRowAndCancelLeavesIt()
    {
        string dir = Ui.NewData("UPDATE tblPass SET smtp = 'old.example.com', mail1 = 'old@example.com';");
        Ui.Run(() =>
        {
            Main main = Ui.Start();
            // The first dialog is cancelled after editing; the second shows the stored values
            // again and confirms new ones.
            Ui.Answer(() => Ui.Click(main, "メール設定ToolStripMenuItem1"), f =>
            {
                Assert.Equal("old.example.com", Ui.Get<TextBox>(f, "textBoxSmtp").Text);
                Ui.Get<TextBox>(f, "textBoxSmtp").Text = "x";
                Ui.Click(f, "buttonCancel");
            });
            Ui.Answer(() => Ui.Click(main, "メール設定ToolStripMenuItem1"), f =>
            {
                Assert.Equal("old@example.com", Ui.Get<TextBox>(f, "textBoxMail1").Text);
                Ui.Get<TextBox>(f, "textBoxSmtp").Text = "smtp.example.com";
                Ui.Get<NumericUpDown>(f, "numericUpDownPort").Value = 587;
                Ui.Get<TextBox>(f, "textBoxMail1").Text = "a@example.com";
                Ui.Get<TextBox>(f, "textBoxMail2").Text = "b@example.com";
                Ui.Get<TextBox>(f, "textBoxMail3").Text = "c@example.com";
                Ui.Click(f, "buttonOK");
            });
            main.Close();
        });
        // The row is read after the window closes, and portno comes back as the integer 587.
        Assert.Equal(new object[] { "smtp.example.com", 587, "a@example.com", "b@example.com", "c@example.com" },
            Ui.Sql(dir, "SELECT smtp, portno, mail1, mail2, mail3 FROM tblPass")[0]);
    }
}
