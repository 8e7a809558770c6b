/*
 * Listens on loopback, serves one SMTP client at a time on a background thread and parses each
 * received mail with MimeKit into Messages. Disposing stops the listener, which ends the accept
 * loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MimeKit;

namespace BelviFen.Tests.UI
{
    /// <summary>
    /// A local SMTP server on 127.0.0.1 that keeps the messages it receives (netDumbster drops the
    /// connection on multipart messages under Mono, so Feedback's mail with its attachment needs this).
    /// </summary>
    sealed class LocalSmtpServer : IDisposable
    {
        private readonly TcpListener listener;
        public readonly List<MimeMessage> Messages = new List<MimeMessage>();

        public LocalSmtpServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            // Background, so an undisposed server cannot keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                        Session(client.GetStream());
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Session(Stream stream)
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
            writer.WriteLine("220 localhost");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // Only the first four letters are compared, uppercased: "mail FROM:<a>" becomes
                // MAIL, and a bare "data" stays DATA.
                string command = line.Length > 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                if (command == "DATA")
                {
                    writer.WriteLine("354 End with <CRLF>.<CRLF>");
                    var data = new StringBuilder();
                    while ((line = reader.ReadLine()) != null && line != ".")
                        data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                    // Locked because this thread adds to the list while the test thread may be
                    // reading it.
                    lock (Messages)
                        Messages.Add(MimeMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(data.ToString()))));
                    writer.WriteLine("250 OK");
                }
                else if (command == "QUIT")
                {
                    writer.WriteLine("221 Bye");
                    return;
                }
                else
                {
                    // Every other command, such as MAIL or RCPT, is simply accepted.
                    writer.WriteLine(command == "EHLO" ? "250 localhost" : "250 OK");
                }
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
