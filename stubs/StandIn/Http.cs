/*
 * Stand-in for the outside web, not a real host: a small HTTP/1.1 server on 127.0.0.1. The client
 * reaches it as its HTTP proxy, so a request names the host it was meant for, either in the
 * request line (GET http://www.baidu.com/s?wd=seo HTTP/1.1) or in the Host header. One request a
 * connection; query and form values are decoded as UTF-8, else as GBK.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandIn
{
    public class Request
    {
        public string Method { get; set; }
        public string Host { get; set; }
        public string Path { get; set; }
        public NameValueCollection Query { get; set; }
        public NameValueCollection Form { get; set; }
        public NameValueCollection Headers { get; set; }
        public string Body { get; set; }

        /// <summary>
        /// 查询串或表单中的值，缺少时为空串
        /// </summary>
        public string this[string name]
        {
            get { return Query[name] ?? Form[name] ?? ""; }
        }

        public string Cookie(string name)
        {
            foreach (string pair in (Headers["Cookie"] ?? "").Split(';'))
            {
                string[] parts = pair.Trim().Split(new[] { '=' }, 2);
                if (parts.Length == 2 && parts[0] == name)
                    return HttpServer.Decode(parts[1]);
            }
            return null;
        }
    }

    public class Response
    {
        public Response(string body, string contentType = "text/html; charset=utf-8", int status = 200)
        {
            Body = body;
            ContentType = contentType;
            Status = status;
            Headers = new NameValueCollection();
        }

        public int Status { get; set; }
        public string ContentType { get; set; }
        public string Body { get; set; }
        public NameValueCollection Headers { get; set; }
        /// <summary>
        /// 应答前等待的毫秒数（网站的响应时间）
        /// </summary>
        public int Delay { get; set; }

        public static Response NotFound()
        {
            return new Response("<html><body>404 Not Found</body></html>", status: 404);
        }

        public static Response Redirect(string location, string cookie = null)
        {
            Response response = new Response("", status: 302);
            response.Headers["Location"] = location;
            if (cookie != null) response.Headers["Set-Cookie"] = cookie + "; path=/";
            return response;
        }
    }

    public class HttpServer
    {
        private readonly TcpListener listener;
        private readonly Func<Request, Response> handler;
        private readonly object gate = new object();
        private int active;
        private bool stopped;

        public HttpServer(int port, Func<Request, Response> handler)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            // a restart on the same port binds while the last answers' sockets linger in TIME_WAIT
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            this.handler = handler;
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    // a thread of its own: in a test the client shares the pool, and may hold its threads waiting
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 停止应答，并等正在处理的请求做完（至多 10 秒）：之后不再改动数据
        /// </summary>
        public void Stop()
        {
            listener.Stop();
            lock (gate)
            {
                stopped = true;
                while (active > 0 && Monitor.Wait(gate, 10000)) { }
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    Request request = Read(stream);
                    if (request == null) return;
                    Response response;
                    lock (gate)
                    {
                        if (stopped) return;
                        active++;
                    }
                    try { response = handler(request); }
                    catch (Exception ex) { response = new Response(ex.ToString(), "text/plain; charset=utf-8", 500); }
                    finally { lock (gate) { active--; Monitor.PulseAll(gate); } }
                    if (response.Delay > 0) Thread.Sleep(response.Delay);
                    Write(stream, response);
                }
                catch (IOException) { }
            }
        }

        private static Request Read(NetworkStream stream)
        {
            MemoryStream head = new MemoryStream();
            int end = -1;
            byte[] buffer = new byte[8192];
            while (end < 0)
            {
                int n = stream.Read(buffer, 0, buffer.Length);
                if (n <= 0) return null;
                head.Write(buffer, 0, n);
                end = IndexOfBlankLine(head.GetBuffer(), (int)head.Length);
            }
            byte[] data = head.ToArray();
            string[] lines = Encoding.UTF8.GetString(data, 0, end).Split(new[] { "\r\n" }, StringSplitOptions.None);
            string[] first = lines[0].Split(' ');
            Request request = new Request { Method = first[0], Headers = new NameValueCollection(StringComparer.OrdinalIgnoreCase) };
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0) request.Headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
            }

            // The absolute form a proxy receives names the host; the origin form leaves it to Host.
            string target = first.Length > 1 ? first[1] : "/";
            int scheme = target.IndexOf("://");
            string host = request.Headers["Host"] ?? "";
            if (scheme >= 0)
            {
                target = target.Substring(scheme + 3);
                int slash = target.IndexOf('/');
                host = slash < 0 ? target : target.Substring(0, slash);
                target = slash < 0 ? "/" : target.Substring(slash);
            }
            request.Host = host.Split(':')[0].ToLower();
            int question = target.IndexOf('?');
            request.Path = question < 0 ? target : target.Substring(0, question);
            request.Query = ParseQuery(question < 0 ? "" : target.Substring(question + 1));

            int length = int.Parse(request.Headers["Content-Length"] ?? "0");
            MemoryStream body = new MemoryStream();
            body.Write(data, end + 4, data.Length - end - 4);
            if (body.Length < length && (request.Headers["Expect"] ?? "").ToLower().Contains("100-continue"))
            {
                byte[] proceed = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(proceed, 0, proceed.Length);
            }
            while (body.Length < length)
            {
                int n = stream.Read(buffer, 0, buffer.Length);
                if (n <= 0) break;
                body.Write(buffer, 0, n);
            }
            request.Body = Encoding.UTF8.GetString(body.ToArray());
            request.Form = (request.Headers["Content-Type"] ?? "").Contains("form-urlencoded") ? ParseQuery(request.Body) : new NameValueCollection();
            return request;
        }

        private static int IndexOfBlankLine(byte[] data, int length)
        {
            for (int i = 0; i + 3 < length; i++)
                if (data[i] == '\r' && data[i + 1] == '\n' && data[i + 2] == '\r' && data[i + 3] == '\n')
                    return i;
            return -1;
        }

        private static void Write(NetworkStream stream, Response response)
        {
            byte[] body = Encoding.UTF8.GetBytes(response.Body ?? "");
            StringBuilder head = new StringBuilder();
            head.AppendFormat("HTTP/1.1 {0} {1}\r\n", response.Status, response.Status == 200 ? "OK" : response.Status == 302 ? "Found" : "Error");
            // Mono's client reads Proxy-Connection when it went through a proxy, else Connection.
            head.AppendFormat("Content-Type: {0}\r\nContent-Length: {1}\r\nConnection: close\r\nProxy-Connection: close\r\n", response.ContentType, body.Length);
            foreach (string name in response.Headers.AllKeys)
                head.AppendFormat("{0}: {1}\r\n", name, response.Headers[name]);
            head.Append("\r\n");
            byte[] bytes = Encoding.UTF8.GetBytes(head.ToString());
            stream.Write(bytes, 0, bytes.Length);
            stream.Write(body, 0, body.Length);
        }

        public static NameValueCollection ParseQuery(string query)
        {
            NameValueCollection values = new NameValueCollection();
            foreach (string pair in query.Split('&'))
            {
                if (pair.Length == 0) continue;
                string[] parts = pair.Split(new[] { '=' }, 2);
                values[Decode(parts[0])] = parts.Length > 1 ? Decode(parts[1]) : "";
            }
            return values;
        }

        /// <summary>
        /// 百分号编码的文本：UTF-8 字节，否则按 GBK（客户端有的按 GB2312 编码关键词）
        /// </summary>
        public static string Decode(string text)
        {
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '+')
                    bytes.Add((byte)' ');
                else if (text[i] == '%' && i + 2 < text.Length && Uri.IsHexDigit(text[i + 1]) && Uri.IsHexDigit(text[i + 2]))
                {
                    bytes.Add(Convert.ToByte(text.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                    bytes.AddRange(Encoding.UTF8.GetBytes(text[i].ToString()));
            }
            try { return new UTF8Encoding(false, true).GetString(bytes.ToArray()); }
            catch (DecoderFallbackException) { return Encoding.GetEncoding("GBK").GetString(bytes.ToArray()); }
        }
    }
}
