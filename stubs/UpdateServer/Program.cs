// Stand-in for the content-update web service (Propisi.asmx, SOAP UpdateCheck) and its package downloads.
// Start: mono stubs/UpdateServer/bin/Debug/net48/UpdateServer.exe <packagesFolder> [port, default 8731]
// Listens on http://127.0.0.1:<port>/. A POST (UpdateCheck) answers
// Encrypt64(number #|# folderName #|# versionName) for the newest version sub-folder (an integer name holding
// Propisi.zip; the name comes from Naziv.txt), or a SOAP Fault when there is none.
// GET /<folder>/<file> serves that file from the packages folder; anything else is 404.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;

public static class Program
{
    private static string root;

    public static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: UpdateServer.exe <packagesFolder> [port, default 8731]");
            return 2;
        }
        root = Path.GetFullPath(args[0]).TrimEnd(Path.DirectorySeparatorChar);
        int port = args.Length > 1 ? int.Parse(args[1]) : 8731;
        var listener = new HttpListener();
        string prefix = "http://127.0.0.1:" + port + "/";
        listener.Prefixes.Add(prefix);
        listener.Start();
        Console.WriteLine("UpdateServer listening on " + prefix + " serving " + root);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            ThreadPool.QueueUserWorkItem(Handle, context);
        }
    }

    private static void Handle(object state)
    {
        var context = (HttpListenerContext)state;
        try
        {
            string method = context.Request.HttpMethod;
            if (method == "POST")
            {
                HandleSoap(context);
            }
            else if (method == "GET")
            {
                HandleFile(context);
            }
            else
            {
                SendText(context, 405, "text/plain", "Method not allowed");
            }
        }
        catch (Exception ex)
        {
            // A client that drops the connection (the downloader's first GET) ends up here.
            Console.Error.WriteLine(context.Request.HttpMethod + " " + context.Request.RawUrl + ": " + ex.GetType().Name);
            try
            {
                context.Response.Abort();
            }
            catch (Exception)
            {
            }
        }
    }

    private static void HandleSoap(HttpListenerContext context)
    {
        // The request's only parameter, the activation code, is not checked here.
        context.Request.InputStream.CopyTo(Stream.Null);
        string folder;
        int number;
        if (!FindNewest(out number, out folder))
        {
            SendFault(context, "soap:Server", "No version found in the packages folder.");
            return;
        }
        string name = ReadName(Path.Combine(root, folder, "Naziv.txt"));
        string result = cEncrypt.Encrypt64(number + "#|#" + folder + "#|#" + name);
        string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
            + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\""
            + " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">"
            + "<soap:Body><UpdateCheckResponse xmlns=\"http://tempuri.org/\"><UpdateCheckResult>"
            + SecurityElement.Escape(result)
            + "</UpdateCheckResult></UpdateCheckResponse></soap:Body></soap:Envelope>";
        SendText(context, 200, "text/xml; charset=utf-8", xml);
        Console.Error.WriteLine("POST " + context.Request.RawUrl + " UpdateCheck -> " + number + " " + folder + " " + name);
    }

    private static bool FindNewest(out int number, out string folder)
    {
        number = -1;
        folder = null;
        if (!Directory.Exists(root))
        {
            return false;
        }
        foreach (string dir in Directory.GetDirectories(root))
        {
            string name = Path.GetFileName(dir);
            int n;
            if (!int.TryParse(name, out n))
            {
                continue;
            }
            if (n > number && File.Exists(Path.Combine(dir, "Propisi.zip")))
            {
                number = n;
                folder = name;
            }
        }
        return folder != null;
    }

    private static string ReadName(string path)
    {
        if (!File.Exists(path))
        {
            return "";
        }
        string text = File.ReadAllText(path, Encoding.UTF8);
        int end = text.IndexOfAny(new[] { '\r', '\n' });
        return (end >= 0 ? text.Substring(0, end) : text).Trim();
    }

    private static void HandleFile(HttpListenerContext context)
    {
        string[] parts = context.Request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
        string path = null;
        if (parts.Length == 2)
        {
            string full = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(parts[0]), Uri.UnescapeDataString(parts[1])));
            if (full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.Ordinal) && File.Exists(full))
            {
                path = full;
            }
        }
        if (path == null)
        {
            SendText(context, 404, "text/plain", "Not found");
            Console.Error.WriteLine(context.Request.HttpMethod + " " + context.Request.RawUrl + " 404");
            return;
        }
        using (var input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            HttpListenerResponse response = context.Response;
            response.StatusCode = 200;
            response.ContentType = "application/octet-stream";
            response.ContentLength64 = input.Length;
            input.CopyTo(response.OutputStream);
            response.Close();
        }
        Console.Error.WriteLine(context.Request.HttpMethod + " " + context.Request.RawUrl + " 200");
    }

    private static void SendFault(HttpListenerContext context, string code, string message)
    {
        string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
            + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
            + "<faultcode>" + code + "</faultcode><faultstring>" + SecurityElement.Escape(message) + "</faultstring>"
            + "<detail /></soap:Fault></soap:Body></soap:Envelope>";
        SendText(context, 500, "text/xml; charset=utf-8", xml);
        Console.Error.WriteLine("POST " + context.Request.RawUrl + " fault: " + message);
    }

    private static void SendText(HttpListenerContext context, int status, string contentType, string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        HttpListenerResponse response = context.Response;
        response.StatusCode = status;
        response.ContentType = contentType;
        response.ContentLength64 = bytes.Length;
        response.OutputStream.Write(bytes, 0, bytes.Length);
        response.Close();
    }
}
