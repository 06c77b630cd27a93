/*
 * Collecting leads through Start against a small OLX stand-in: the job, then the rules it rests on.
 */
using System.Linq;
using Xunit;

namespace Obsalin.Tests
{
    public class CollectTests
    {
        [Fact]
        public void StartCollectsOneLeadPerSellerOfTheKeyword()
        {
            using (Host.Serve(out var url))
            {
                var session = Host.Collect(Host.Load(url), "avanza");
                Assert.Equal(new[] { "a1", "a2", "a3" }, session.Targets.Select(t => t.Id));
                Assert.Equal(new[] { "1 Budi 0811", "2 Siti " }, session.Results.Select(l => l.Id + " " + l.Name + " " + l.Phone));
                Assert.Equal((2, 1, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
            }
        }

        [Fact]
        public void LimitStopsTheSearch()
        {
            using (Host.Serve(out var url))
            {
                var session = Host.Collect(Host.Load(url), "avanza", 1);
                Assert.Equal("a1", session.Targets.Single().Id);
                Assert.Equal(1, session.Page);
                Assert.Equal("1", session.Results.Single().Id);
            }
        }

        [Fact]
        public void SellerOfAnEarlierRunCountsAsUpdate()
        {
            using (Host.Serve(out var url))
            {
                var plugin = Host.Load(url);
                Host.Collect(plugin, "avanza");
                var session = Host.Collect(plugin, "avanza");
                Assert.Equal(2, session.Results.Count);
                Assert.Equal((2, 4), (session.JmlInsert, session.JmlUpdate));
            }
        }

        [Fact]
        public void SaveOnlyHasPhoneIgnoresSellerWithoutPhone()
        {
            using (Host.Serve(out var url))
            {
                var plugin = Host.Load(url);
                plugin.FrmPlugin.Session.Cfg.IsSaveOnlyHasPhone = true;
                var session = Host.Collect(plugin, "avanza");
                Assert.Equal("1", session.Results.Single().Id);
                Assert.Equal((1, 1, 1), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
            }
        }

        [Fact]
        public void EmptyKeywordIsLoggedAndSearchesNothing()
        {
            var session = Host.Collect(Host.Load(), " ");
            Assert.Empty(session.Targets);
            Assert.Single(session.Logs);
        }

        [Fact]
        public void FailedRequestIsLoggedAndEndsTheRun()
        {
            // Ad a2's seller becomes 9, who is not among the users, so the stub answers 404 and
            // the run fails after saving seller 1, before a3 could update it.
            var data = Host.Data.Replace("'user_id': '2'", "'user_id': '9'");
            using (Host.Serve(out var url, data))
            {
                var session = Host.Collect(Host.Load(url), "avanza");
                Assert.Equal("1", session.Results.Single().Id);
                Assert.Equal(0, session.JmlUpdate);
                Assert.StartsWith("Failed", session.Logs.Last().Message);
            }
        }
    }
}
