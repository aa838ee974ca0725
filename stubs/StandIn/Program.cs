/*
 * Stand-in for the outside web and the vendor's servers, not the real hosts. Start:
 * mono StandIn.exe [port] (else STANDIN_PORT, else 8077); it listens on 127.0.0.1 only and is the
 * client's HTTP proxy (http_proxy=http://127.0.0.1:8077). Requests are answered by their host:
 * the search engines, the SEO sites, the vendor's servers, the users' sites the Store holds; any
 * other host is 404. STANDIN_DATA names the JSON file that keeps its state.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Common;

namespace StandIn
{
    public class Program
    {
        public const int DefaultPort = 8077;

        public static void Main(string[] args)
        {
            int port = IntPlus.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("STANDIN_PORT"));
            HttpServer server = Start(port > 0 ? port : DefaultPort, Environment.GetEnvironmentVariable("STANDIN_DATA"));
            Console.WriteLine("Stand-in listening on http://127.0.0.1:" + server.Port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 在本机端口上开始应答（端口 0 为任一空闲端口）
        /// </summary>
        public static HttpServer Start(int port, string dataFile)
        {
            return Start(port, Store.Load(dataFile));
        }

        /// <summary>
        /// 以给定的数据应答（测试在本进程中启动时用）
        /// </summary>
        public static HttpServer Start(int port, Store store)
        {
            Dictionary<string, Func<Request, Response>> hosts = new Dictionary<string, Func<Request, Response>>();
            new SearchEngines(store).Register(hosts);
            new SeoSites(store).Register(hosts);
            new VendorApi(store).Register(hosts);
            new KeywordSites(store).Register(hosts);
            Sites sites = new Sites(store);
            HttpServer server = new HttpServer(port, request =>
            {
                Func<Request, Response> handler;
                return (hosts.TryGetValue(request.Host, out handler) ? handler(request) : sites.Answer(request)) ?? Response.NotFound();
            });
            server.Start();
            return server;
        }
    }
}
