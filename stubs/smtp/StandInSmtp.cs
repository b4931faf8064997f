// Stand-in for an SMTP mail server: accepts one session at a time on 127.0.0.1 and keeps the messages it receives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace smtp
{
    /// <summary>
    /// A minimal SMTP server (RFC 5321 without extensions): HELO/EHLO, AUTH (accepted),
    /// MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT. Each message is kept with its envelope.
    /// </summary>
    public sealed class StandInSmtp : IDisposable
    {
        public sealed class Message
        {
            public string From;
            public readonly List<string> To = new List<string>();
            public string Data;
        }

        private readonly TcpListener listener;
        private Thread thread;

        /// <summary>Listens on 127.0.0.1 at the port (0: a free one).</summary>
        public StandInSmtp(int port = 0)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public readonly List<Message> Messages = new List<Message>();

        public int Port { get; private set; }

        public void Start()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            thread = new Thread(Serve) { IsBackground = true, Name = "stand-in SMTP" };
            thread.Start();
        }

        public void Dispose()
        {
            try { listener.Stop(); } catch (Exception) { }
        }

        /// <summary>Waits until at least count messages have arrived or the timeout passes.</summary>
        public bool WaitFor(int count, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                lock (Messages)
                    if (Messages.Count >= count)
                        return true;
                Thread.Sleep(20);
            }
            return false;
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                try { Session(client); }
                catch (Exception) { }
                finally { client.Close(); }
            }
        }

        private void Session(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.UTF8);
            var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
            writer.WriteLine("220 127.0.0.1 stand-in SMTP ready");
            Message current = new Message();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string upper = line.ToUpperInvariant();
                if (upper.StartsWith("EHLO"))
                {
                    writer.WriteLine("250-127.0.0.1");
                    writer.WriteLine("250 AUTH LOGIN PLAIN");
                }
                else if (upper.StartsWith("HELO"))
                    writer.WriteLine("250 127.0.0.1");
                else if (upper.StartsWith("AUTH LOGIN"))
                {
                    string[] parts = line.Split(' ');
                    if (parts.Length < 3)
                    {
                        writer.WriteLine("334 VXNlcm5hbWU6");
                        reader.ReadLine();
                    }
                    writer.WriteLine("334 UGFzc3dvcmQ6");
                    reader.ReadLine();
                    writer.WriteLine("235 2.7.0 Authentication successful");
                }
                else if (upper.StartsWith("AUTH"))
                    writer.WriteLine("235 2.7.0 Authentication successful");
                else if (upper.StartsWith("MAIL FROM:"))
                {
                    current = new Message { From = Address(line.Substring(10)) };
                    writer.WriteLine("250 OK");
                }
                else if (upper.StartsWith("RCPT TO:"))
                {
                    current.To.Add(Address(line.Substring(8)));
                    writer.WriteLine("250 OK");
                }
                else if (upper == "DATA")
                {
                    writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                    var data = new StringBuilder();
                    while ((line = reader.ReadLine()) != null && line != ".")
                        data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                    current.Data = data.ToString();
                    lock (Messages)
                        Messages.Add(current);
                    current = new Message();
                    writer.WriteLine("250 OK queued");
                }
                else if (upper == "RSET")
                {
                    current = new Message();
                    writer.WriteLine("250 OK");
                }
                else if (upper == "NOOP")
                    writer.WriteLine("250 OK");
                else if (upper == "QUIT")
                {
                    writer.WriteLine("221 Bye");
                    return;
                }
                else
                    writer.WriteLine("502 Command not implemented");
            }
        }

        private static string Address(string s)
        {
            s = s.Trim();
            int lt = s.IndexOf('<'), gt = s.IndexOf('>');
            return lt >= 0 && gt > lt ? s.Substring(lt + 1, gt - lt - 1) : s;
        }
    }
}
