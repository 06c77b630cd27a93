/*
 * Test helpers: load the plug-in as the host does, serve small OLX data on a free loopback port,
 * and run Start to its end.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Obsalin.Libs;
using OlxSite;
using Xunit;

namespace Obsalin.Tests
{
    internal static class Host
    {
        // Sellers 1 and 2 have ads for "avanza", seller 1 two of them; seller 2 has no phone; 3 sells a jazz.
        public const string Data = @"{ 'ads': [
            { 'id': 'a1', 'user_id': '1', 'title': 'Toyota Avanza 2019' },
            { 'id': 'a2', 'user_id': '2', 'title': 'AVANZA Veloz' },
            { 'id': 'a3', 'user_id': '1', 'title': 'Avanza G bekas' },
            { 'id': 'j1', 'user_id': '3', 'title': 'Honda Jazz' } ],
          'users': [
            { 'id': 1, 'name': 'Budi', 'has_phone': true, 'phone': '0811' },
            { 'id': 2, 'name': 'Siti', 'has_phone': false, 'phone': null },
            { 'id': 3, 'name': 'Andi', 'has_phone': true, 'phone': '0833' } ] }";

        public static AppPlugin Load()
        {
            return new AppPlugin(new Account { Code = "ACC01", Id = 42, Name = "Toko Mobil" }, new Form());
        }

        // Loads the plug-in against the site at url, with every interval at 0 seconds.
        public static AppPlugin Load(string url)
        {
            var plugin = Load();
            plugin.FrmPlugin.OlxUrl = url;
            var cfg = plugin.FrmPlugin.Session.Cfg;
            cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = 0;
            cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
            return plugin;
        }

        public static OlxServer Serve(out string url, string json = Data)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port;
            return new OlxServer(url + "/", json);
        }

        public static AppSession Collect(AppPlugin plugin, string keyword, int limit = 10)
        {
            plugin.FrmPlugin.TxtKeyword.Text = keyword;
            plugin.FrmPlugin.NumLimit.Value = limit;
            plugin.Start().Wait();
            return WaitForEnd(plugin.FrmPlugin.Session);
        }

        public static AppSession WaitForEnd(AppSession session)
        {
            var deadline = DateTime.Now.AddSeconds(30);
            while (session.IsProcessing && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.False(session.IsProcessing, "the run did not end");
            return session;
        }
    }
}
