// ServiceStandIn: a plain stand-in for the program's web services, for running the program on this
// machine. It is not those services: it listens on 127.0.0.1 as the HTTP proxy that Mono's
// HttpWebRequest uses when http_proxy is set, so the program keeps its own URLs:
//   - an http URL arrives as "GET http://host:port/path" and is answered directly;
//   - an https URL arrives as "CONNECT host:port": the stand-in answers "200 Connection established"
//     and speaks TLS with its own certificate (data/standin.pfx, made for the *.example names; Mono
//     trusts it after "cert-sync --user data/standin.crt"), then reads the requests inside.
// What it answers (Services.cs): the update check, the material list/single/image fetches, the AI
// layout correction and structure analysis (Debian's tesseract on the uploaded image), and it
// records the usage uploads of the print windows in its output folder.
// Usage: ServiceStandIn.exe [--port 3128] [--data <folder>] [--out service-out] [--pc-version X] [--seconds N]
//   --port 0 takes a free port; the first line printed names the port.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace ServiceStandIn
{
    internal static class Program
    {
        static X509Certificate2 _certificate;

        static int Main(string[] args)
        {
            int port = 3128, seconds = 0;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            string outDir = "service-out";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": data = args[i + 1]; break;
                    case "--out": outDir = args[i + 1]; break;
                    case "--pc-version": Services.PcVersion = args[i + 1]; break;
                    case "--seconds": seconds = int.Parse(args[i + 1]); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            Services.DataDir = Path.GetFullPath(data);
            Services.OutDir = Path.GetFullPath(outDir);
            Directory.CreateDirectory(Services.OutDir);
            _certificate = new X509Certificate2(Path.Combine(Services.DataDir, "standin.pfx"), "standin");

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("ServiceStandIn listening on 127.0.0.1:{0}, data {1}, writing to {2}",
                ((IPEndPoint)listener.LocalEndpoint).Port, Services.DataDir, Services.OutDir);
            Console.Out.Flush();
            new Thread(() => AcceptLoop(listener)) { IsBackground = true }.Start();
            if (seconds > 0) Thread.Sleep(seconds * 1000);
            else Thread.Sleep(Timeout.Infinite);
            listener.Stop();
            return 0;
        }

        static void AcceptLoop(TcpListener listener)
        {
            try
            {
                while (true)
                {
                    TcpClient c = listener.AcceptTcpClient();
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    Stream stream = client.GetStream();
                    Request first = Request.Read(stream);
                    if (first == null) return;
                    if (first.Method == "CONNECT")
                    {
                        // The target is "host:port"; the requests inside the tunnel carry the path only.
                        string origin = "https://" + first.Target;
                        Send(stream, new Response(200, "Connection established", null, null), false);
                        using (SslStream tls = new SslStream(stream, false))
                        {
                            tls.AuthenticateAsServer(_certificate, false, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
                            Request r;
                            while ((r = Request.Read(tls)) != null)
                                if (!Answer(tls, r, origin + r.Target)) break;
                        }
                        return;
                    }
                    Request req = first;
                    while (req != null)
                    {
                        // A proxy request names the whole URL; a direct one only the path.
                        string url = req.Target.StartsWith("/") ? "http://" + req.Header("Host") + req.Target : req.Target;
                        if (!Answer(stream, req, url)) break;
                        req = Request.Read(stream);
                    }
                }
            }
            catch (IOException) { }
            catch (AuthenticationException e) { Console.WriteLine("TLS refused: " + e.Message); }
            catch (ObjectDisposedException) { }
        }

        /// <summary>Answers one request; false when the connection is to close.</summary>
        static bool Answer(Stream stream, Request req, string url)
        {
            Response res;
            try { res = Services.Handle(req, new Uri(url)); }
            catch (Exception e) { res = new Response(500, "Internal Server Error", "text/plain", Encoding.UTF8.GetBytes(e.Message)); }
            Console.WriteLine("{0} {1} -> {2}", req.Method, url, res.Status);
            bool keep = !string.Equals(req.Header("Connection") ?? req.Header("Proxy-Connection"), "close", StringComparison.OrdinalIgnoreCase);
            Send(stream, res, keep);
            return keep;
        }

        static void Send(Stream s, Response res, bool keepAlive)
        {
            StringBuilder head = new StringBuilder();
            head.AppendFormat(CultureInfo.InvariantCulture, "HTTP/1.1 {0} {1}\r\n", res.Status, res.Reason);
            if (res.Body != null)
            {
                head.Append("Content-Type: " + res.ContentType + "\r\n");
                head.Append("Content-Length: " + res.Body.Length + "\r\n");
                head.Append(keepAlive ? "Connection: keep-alive\r\n" : "Connection: close\r\n");
            }
            head.Append("\r\n");
            byte[] h = Encoding.ASCII.GetBytes(head.ToString());
            s.Write(h, 0, h.Length);
            if (res.Body != null) s.Write(res.Body, 0, res.Body.Length);
            s.Flush();
        }
    }

    internal class Response
    {
        public int Status;
        public string Reason;
        public string ContentType;
        public byte[] Body;

        public Response(int status, string reason, string contentType, byte[] body)
        {
            Status = status; Reason = reason; ContentType = contentType; Body = body;
        }
    }

    /// <summary>One HTTP/1.1 request: request line, headers and a body of Content-Length or chunks.</summary>
    internal class Request
    {
        public string Method;
        public string Target;
        public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = new byte[0];

        public string Header(string name)
        {
            string v;
            return Headers.TryGetValue(name, out v) ? v : null;
        }

        /// <summary>Null at the end of the connection.</summary>
        public static Request Read(Stream s)
        {
            string line = ReadLine(s);
            while (line == "") line = ReadLine(s);
            if (line == null) return null;
            string[] parts = line.Split(' ');
            if (parts.Length < 3) return null;
            Request r = new Request { Method = parts[0], Target = parts[1] };
            while (!string.IsNullOrEmpty(line = ReadLine(s)))
            {
                int colon = line.IndexOf(':');
                if (colon > 0) r.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            // Mono waits for "100 Continue" before it sends a POST body.
            if (string.Equals(r.Header("Expect"), "100-continue", StringComparison.OrdinalIgnoreCase))
            {
                byte[] cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                s.Write(cont, 0, cont.Length);
                s.Flush();
            }
            if (string.Equals(r.Header("Transfer-Encoding"), "chunked", StringComparison.OrdinalIgnoreCase))
            {
                MemoryStream body = new MemoryStream();
                int size;
                while ((size = int.Parse(ReadLine(s).Split(';')[0], NumberStyles.HexNumber)) > 0)
                {
                    byte[] chunk = ReadExactly(s, size);
                    body.Write(chunk, 0, chunk.Length);
                    ReadLine(s);
                }
                while (!string.IsNullOrEmpty(ReadLine(s))) { }
                r.Body = body.ToArray();
            }
            else if (r.Header("Content-Length") != null)
            {
                r.Body = ReadExactly(s, int.Parse(r.Header("Content-Length")));
            }
            return r;
        }

        static string ReadLine(Stream s)
        {
            List<byte> bytes = new List<byte>();
            int b;
            while ((b = s.ReadByte()) >= 0)
            {
                if (b == '\n') break;
                if (b != '\r') bytes.Add((byte)b);
            }
            if (b < 0 && bytes.Count == 0) return null;
            return Encoding.UTF8.GetString(bytes.ToArray());
        }

        static byte[] ReadExactly(Stream s, int count)
        {
            byte[] buf = new byte[count];
            int got = 0, n;
            while (got < count && (n = s.Read(buf, got, count - got)) > 0) got += n;
            if (got < count) throw new IOException("connection closed in the body");
            return buf;
        }
    }
}
