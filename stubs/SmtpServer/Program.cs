// Stand-in mail server for System.Net.Mail.SmtpClient (the program's config points it at 127.0.0.1:2525).
// Start: mono stubs/SmtpServer/bin/Debug/net48/SmtpServer.exe <mailFolder> [port, default 2525]
// Listens on 127.0.0.1, one thread per connection, and speaks enough SMTP (HELO/EHLO, MAIL, RCPT, DATA,
// RSET, NOOP, QUIT). Each message is written as received (raw DATA, dot-unstuffed) to <mailFolder>/<stamp>.eml,
// first under a temporary name and then renamed, so a reader never sees half a file.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public static class Program
{
    private static string folder;
    private static int counter;

    public static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: SmtpServer.exe <mailFolder> [port, default 2525]");
            return 2;
        }
        folder = Path.GetFullPath(args[0]);
        Directory.CreateDirectory(folder);
        int port = args.Length > 1 ? int.Parse(args[1]) : 2525;
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SmtpServer listening on 127.0.0.1:" + port + " writing to " + folder);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            var thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start(client);
        }
    }

    private static void Serve(object state)
    {
        using (var client = (TcpClient)state)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = 300000;
                Session(new BufferedStream(stream), stream);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("connection ended: " + ex.GetType().Name + ": " + ex.Message);
            }
        }
    }

    private static void Session(Stream input, NetworkStream stream)
    {
        Reply(stream, "220 127.0.0.1 SmtpServer stand-in ready");
        bool haveFrom = false;
        int recipients = 0;
        while (true)
        {
            byte[] raw = ReadLine(input);
            if (raw == null)
            {
                return;
            }
            string line = Encoding.ASCII.GetString(raw).TrimEnd('\r', '\n');
            // Only the first four characters are compared, so any line starting with MAIL counts
            // as MAIL, and arguments such as the address are never read. A real SMTP server parses
            // them and answers 501 to a malformed command.
            string verb = (line.Length >= 4 ? line.Substring(0, 4) : line).ToUpperInvariant();
            if (verb == "EHLO")
            {
                // SIZE 104857600 is announced, but ReadData accepts a message of any length,
                // whereas a server that announces SIZE refuses larger messages.
                Reply(stream, "250-127.0.0.1 Hello\r\n250-8BITMIME\r\n250 SIZE 104857600");
            }
            else if (verb == "HELO")
            {
                Reply(stream, "250 127.0.0.1 Hello");
            }
            else if (verb == "MAIL")
            {
                haveFrom = true;
                recipients = 0;
                Reply(stream, "250 OK");
            }
            else if (verb == "RCPT")
            {
                if (!haveFrom)
                {
                    Reply(stream, "503 MAIL first");
                    continue;
                }
                // Every recipient address is accepted, and the message is only written to the
                // folder; nothing is delivered or relayed as a real mail server would do.
                recipients++;
                Reply(stream, "250 OK");
            }
            else if (verb == "DATA")
            {
                if (recipients == 0)
                {
                    Reply(stream, "503 RCPT first");
                    continue;
                }
                Reply(stream, "354 End data with <CR><LF>.<CR><LF>");
                byte[] message = ReadData(input);
                if (message == null)
                {
                    return;
                }
                string name = Save(message);
                haveFrom = false;
                recipients = 0;
                Reply(stream, "250 OK queued as " + name);
            }
            else if (verb == "RSET")
            {
                haveFrom = false;
                recipients = 0;
                Reply(stream, "250 OK");
            }
            else if (verb == "NOOP")
            {
                Reply(stream, "250 OK");
            }
            else if (verb == "QUIT")
            {
                Reply(stream, "221 Bye");
                return;
            }
            else
            {
                Reply(stream, "502 Command not implemented");
            }
        }
    }

    private static byte[] ReadData(Stream input)
    {
        var message = new MemoryStream();
        while (true)
        {
            byte[] raw = ReadLine(input);
            if (raw == null)
            {
                return null;
            }
            int length = raw.Length;
            while (length > 0 && (raw[length - 1] == '\n' || raw[length - 1] == '\r'))
            {
                length--;
            }
            if (length == 1 && raw[0] == '.')
            {
                return message.ToArray();
            }
            int start = raw.Length > 0 && raw[0] == '.' ? 1 : 0;
            message.Write(raw, start, raw.Length - start);
        }
    }

    private static string Save(byte[] message)
    {
        int number = Interlocked.Increment(ref counter);
        string name = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + number.ToString("D4") + ".eml";
        string temp = Path.Combine(folder, "." + name + ".tmp");
        File.WriteAllBytes(temp, message);
        File.Move(temp, Path.Combine(folder, name));
        Console.WriteLine("received " + name + " (" + message.Length + " bytes)");
        return name;
    }

    // Reads one line including its CRLF; null when the peer has closed the connection.
    private static byte[] ReadLine(Stream input)
    {
        var line = new MemoryStream();
        while (true)
        {
            int b = input.ReadByte();
            if (b < 0)
            {
                return line.Length > 0 ? line.ToArray() : null;
            }
            line.WriteByte((byte)b);
            if (b == '\n')
            {
                return line.ToArray();
            }
        }
    }

    private static void Reply(NetworkStream stream, string text)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(text + "\r\n");
        stream.Write(bytes, 0, bytes.Length);
        stream.Flush();
    }
}
