/*
 * The host's jobs on a loaded plug-in: its name, its window, ResetCount and Stop.
 */
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    public class PluginTests
    {
        [Fact]
        public void NamePutsOneCharacterBetweenAccountCodeAndId()
        {
            var name = Host.Load().Name();
            Assert.StartsWith("ACC01", name);
            Assert.EndsWith("42", name);
            Assert.Equal("ACC01".Length + 1 + "42".Length, name.Length);
        }

        [Fact]
        public void PluginFormIsTheTemplateWindowHoldingTheWorkingForm()
        {
            var plugin = Host.Load();
            Form window = plugin.PluginForm();
            Assert.Same(plugin.FrmTemplate, window);
            Assert.Same(window, plugin.FrmPlugin.Parent);
            Assert.False(plugin.FrmPlugin.TopLevel);
        }

        [Fact]
        public void ResetCountZeroesAndShowsTheCounts()
        {
            using (Host.Serve(out var url))
            {
                var plugin = Host.Load(url);
                var session = Host.Collect(plugin, "avanza");
                Assert.Equal("Insert: 2", plugin.FrmPlugin.LblInsert.Text);
                plugin.ResetCount();
                Assert.Equal((0, 0, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
                Assert.Equal(new[] { "Insert: 0", "Update: 0", "Ignored: 0" },
                    new[] { plugin.FrmPlugin.LblInsert.Text, plugin.FrmPlugin.LblUpdate.Text, plugin.FrmPlugin.LblIgnored.Text });
            }
        }

        [Fact]
        public void StopClosesTheWorkingFormAndEndsTheRun()
        {
            using (Host.Serve(out var url))
            {
                var plugin = Host.Load(url);
                var cfg = plugin.FrmPlugin.Session.Cfg;
                cfg.IntervalListMin = cfg.IntervalListMax = 1;
                plugin.FrmPlugin.TxtKeyword.Text = "avanza";
                // Not waited on, unlike in Host.Collect, so Stop lands while the worker runs.
                plugin.Start();
                plugin.Stop();
                Assert.True(plugin.FrmPlugin.IsDisposed);
                Assert.Empty(Host.WaitForEnd(plugin.FrmPlugin.Session).Results);
            }
        }
    }
}
