/*
 * Starts the stand-in for the outside web (stubs/StandIn) inside the test run, on a free port of
 * 127.0.0.1 with its state in a fresh data file (STANDIN_DATA), and makes it the default proxy, so
 * the requests the client's code sends reach it. Seed restarts it on the same port, once the
 * requests in hand are done, from the JSON given (the shape of stubs/StandIn/data.json: the lists
 * it holds replace the defaults), e.g. to give a user flags or points; Data reads the state the
 * stand-in has last written back (it writes it whole, by renaming). Tests that use
 * it share the collection "StandIn", since the proxy is process-wide.
 */
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace StandIn.Tests
{
    public sealed class StandInFixture : IDisposable
    {
        private readonly IWebProxy previous = WebRequest.DefaultWebProxy;
        private HttpServer server;

        public StandInFixture()
        {
            DataFile = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N") + ".json");
            server = Program.Start(0, DataFile);
            Url = "http://127.0.0.1:" + server.Port + "/";
            WebRequest.DefaultWebProxy = new WebProxy(Url);
        }

        public string Url { get; private set; }

        public string DataFile { get; private set; }

        public JObject Data
        {
            get { return File.Exists(DataFile) ? JObject.Parse(File.ReadAllText(DataFile)) : new JObject(); }
        }

        public void Seed(string json)
        {
            int port = server.Port;
            server.Stop();
            File.WriteAllText(DataFile, json);
            server = Program.Start(port, DataFile);
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = previous;
            server.Stop();
            File.Delete(DataFile);
        }
    }

    [CollectionDefinition("StandIn")]
    public class StandInCollection : ICollectionFixture<StandInFixture>
    {
    }
}
