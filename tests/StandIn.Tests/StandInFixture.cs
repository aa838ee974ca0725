/*
 * Starts the stand-in for the outside web (stubs/StandIn) inside the test run, on a free port of
 * 127.0.0.1 with its state in a fresh data file (STANDIN_DATA), and makes it the default proxy, so
 * the requests the client's code sends reach it. Seed restarts it on the same port, once the
 * requests in hand are done, from the JSON given (the shape of stubs/StandIn/data.json: the lists
 * it holds replace the defaults), e.g. to give a user a role or IsSEO; Data reads the state the
 * stand-in has last written back (it writes it whole, by renaming). The stand-in takes no points,
 * balance or level from its file, as they are bought: SetUser sets them by code on its running
 * Store, after any Seed (a Seed starts every user anew). Tests that use it share the collection
 * "StandIn", since the proxy is process-wide.
 */
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json;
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
            server = Program.Start(0, Store = Store.Load(DataFile));
            Url = "http://127.0.0.1:" + server.Port + "/";
            WebRequest.DefaultWebProxy = new WebProxy(Url);
        }

        public string Url { get; private set; }

        public string DataFile { get; private set; }

        public Store Store { get; private set; }

        public JObject Data
        {
            get { return File.Exists(DataFile) ? JObject.Parse(File.ReadAllText(DataFile)) : new JObject(); }
        }

        public void Seed(string json)
        {
            int port = server.Port;
            server.Stop();
            File.WriteAllText(DataFile, json);
            server = Program.Start(port, Store = Store.Load(DataFile));
        }

        /// <summary>
        /// Sets members of the user's UserInfo on the running stand-in and saves its state, e.g.
        /// SetUser(name, new { Score = 120, Money = 35.5m, UserLevel = UserLevel.企业用户 }).
        /// </summary>
        public void SetUser(string user, object values)
        {
            lock (Store)
            {
                JsonConvert.PopulateObject(JsonConvert.SerializeObject(values), Store.User(user).UserInfo);
                Store.Save();
            }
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
