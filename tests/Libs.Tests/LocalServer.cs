/*
 * A one-handler HTTP server on 127.0.0.1 for the tests. Set as the default proxy, it also receives
 * the requests the scrapers send to outside hosts, in absolute form.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Libs.Tests
{
    public sealed class LocalServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public string Url { get; private set; }

        public LocalServer(Func<HttpListenerRequest, string, string> handler, string contentType = "text/html; charset=utf-8", Encoding encoding = null)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    string body = new System.IO.StreamReader(context.Request.InputStream).ReadToEnd();
                    byte[] reply = (encoding ?? Encoding.UTF8).GetBytes(handler(context.Request, body));
                    context.Response.ContentType = contentType;
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
