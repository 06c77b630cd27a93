/*
 * The plug-in's working form: a keyword and a limit, the session's leads in a grid, its log and its
 * Insert, Update and Ignored counts. Start collects the leads for the keyword from the OLX site on a
 * worker thread; closing the form ends a run at its next step.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Obsalin.Libs;

namespace Obsalin
{
    /// <summary>
    /// Holds the controls and the AppSession that both the UI thread and the worker thread running
    /// Collect use; the controls are public so callers such as the tests can set the keyword and
    /// limit and read the counts.
    /// </summary>
    public class FrmGocarBe : Form
    {
        public readonly AppSession Session;
        /// <summary>
        /// Download appends each path straight to this value, so it must not end in a slash; it is
        /// writable so a run can be pointed at another site, as the tests do with a loopback
        /// server.
        /// </summary>
        public string OlxUrl = ConfigurationManager.AppSettings["OlxUrl"];
        public readonly TextBox TxtKeyword = new TextBox { Width = 200 };
        /// <summary>
        /// Start casts this to int for TargetLimit; at 0 the first search page is still fetched but
        /// no ad is kept.
        /// </summary>
        public readonly NumericUpDown NumLimit = new NumericUpDown { Maximum = 100000 };
        public readonly DataGridView GridResults = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true };
        public readonly ListBox ListLogs = new ListBox { Dock = DockStyle.Bottom, Height = 150 };
        public readonly Label LblInsert = new Label { AutoSize = true };
        public readonly Label LblUpdate = new Label { AutoSize = true };
        public readonly Label LblIgnored = new Label { AutoSize = true };
        /// <summary>
        /// One generator for every pause of a run, drawn from only by Wait on the worker thread.
        /// </summary>
        private readonly Random random = new Random();

        public FrmGocarBe(Account account, dynamic frmMenu)
        {
            Session = new AppSession(account.Code, account.Name, new AppSettings());
            NumLimit.Value = Session.TargetLimit;
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            bar.Controls.AddRange(new Control[] {
                new Label { Text = "Keyword", AutoSize = true }, TxtKeyword,
                new Label { Text = "Limit", AutoSize = true }, NumLimit, LblInsert, LblUpdate, LblIgnored });
            // The Fill grid is added first because WinForms docks controls in reverse order of
            // addition: the bar takes the top and the log the bottom before the grid fills what is
            // left.
            Controls.Add(GridResults);
            Controls.Add(ListLogs);
            Controls.Add(bar);
            ShowSession();
        }

        public void Start()
        {
            // IsProcessing is set before the worker starts and cleared only at the end of Collect,
            // so a second Start during a run does nothing.
            if (Session.IsProcessing) return;
            // A blank keyword is logged into the current logs, before SetData could clear them,
            // and no run starts.
            if (string.IsNullOrWhiteSpace(TxtKeyword.Text))
            {
                AddLog("No keyword given: nothing searched");
                return;
            }
            // Results and logs start empty each run, but ListIds and the three counts are kept, so
            // a seller met in an earlier run counts as an update and the counts add up across runs
            // until ResetCount.
            Session.SetData(new List<Lead>(), new List<Log>());
            Session.Targets.Clear();
            Session.Page = 1;
            Session.SearchKeyword = TxtKeyword.Text.Trim();
            Session.TargetLimit = (int)NumLimit.Value;
            Session.IsProcessing = true;
            // The task is not awaited; Collect catches its own errors and reports only through the
            // session and its log.
            Task.Run(Collect);
        }

        /// <summary>
        /// Zeroes only the counts; ListIds stays, so sellers already seen still count as updates
        /// afterwards.
        /// </summary>
        public void ResetCount()
        {
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
            ShowSession();
        }

        /// <summary>
        /// Works in two phases: search pages are read into Targets until the limit, an empty page
        /// or a closed form stops it, then each target's seller is fetched and saved as a lead.
        /// </summary>
        private void Collect()
        {
            var cfg = Session.Cfg;
            try
            {
                while (true)
                {
                    AddLog("Searching '" + Session.SearchKeyword + "', page " + Session.Page);
                    var ads = JObject.Parse(Download("/api/relevance/v4/search?query="
                        + Uri.EscapeDataString(Session.SearchKeyword) + "&page=" + Session.Page))["data"];
                    foreach (var ad in ads)
                    {
                        // Checked before each ad, so the limit can stop a page partway; IsDisposed
                        // is how closing the form ends the run.
                        if (IsDisposed || Session.Targets.Count >= Session.TargetLimit) break;
                        // Pauses between ads but not before the first of the run; the first ad of
                        // a later page waits here as well as after the page.
                        if (Session.Targets.Count > 0) Wait(cfg.IntervalListMin, cfg.IntervalListMax);
                        // One target per ad, so a seller with several ads is fetched once for
                        // each: ads a1 and a3 of seller 1 and a2 of seller 2 give 2 inserts and 1
                        // update.
                        Session.Targets.Add(new LeadTarget { Id = (string)ad["id"], UserId = (string)ad["user_id"] });
                        AddLog("Ad " + ad["id"] + " of seller " + ad["user_id"]);
                    }
                    // The page pause and Page++ come only when another page is needed, so a limit
                    // met on page 1 leaves Page at 1; with two ads a page, three matches end on
                    // the empty page 3.
                    if (IsDisposed || !ads.HasValues || Session.Targets.Count >= Session.TargetLimit) break;
                    Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
                    Session.Page++;
                }
                for (var i = 0; i < Session.Targets.Count && !IsDisposed; i++)
                {
                    if (i > 0) Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
                    // A failed request here or in the search jumps to the catch: leads saved so
                    // far remain and the rest of Targets is skipped.
                    var user = JsonConvert.DeserializeObject<OlxUser>(Download("/api/users/" + Session.Targets[i].UserId)).data;
                    // An ignored seller is counted once for each of its targets and never added to
                    // ListIds.
                    if (cfg.IsSaveOnlyHasPhone && !user.has_phone)
                    {
                        Session.JmlIgnored++;
                        AddLog("Ignored seller " + user.id + ": no phone");
                        continue;
                    }
                    var lead = new Lead { Id = user.id.ToString(), Name = user.name, Phone = user.phone };
                    // ListIds spans runs while Results is per run, so on a repeated run a seller
                    // is known yet still added to Results as a new row.
                    var known = Session.ListIds.Contains(lead.Id);
                    var index = Session.Results.FindIndex(l => l.Id == lead.Id);
                    // A seller met twice in one run keeps its first row but gets the latest data.
                    if (index < 0) Session.Results.Add(lead); else Session.Results[index] = lead;
                    if (known) Session.JmlUpdate++;
                    else
                    {
                        Session.JmlInsert++;
                        Session.ListIds.Add(lead.Id);
                    }
                    AddLog((known ? "Updated" : "Inserted") + " seller " + lead.Id + " " + lead.Name);
                }
                // Results.Count counts distinct sellers, not targets.
                Session.LastProcess = "Collected " + Session.Results.Count + " leads for '" + Session.SearchKeyword + "'";
            }
            catch (Exception ex)
            {
                Session.LastProcess = "Failed: " + ex.Message;
            }
            // Set on success and failure alike, in UTC, while log times are local.
            Session.LastUpdate = DateTime.UtcNow;
            // The finally clears IsProcessing even if logging the outcome throws, so Start can run
            // again and waiters see the end.
            try
            {
                AddLog(Session.LastProcess);
            }
            finally
            {
                Session.IsProcessing = false;
            }
        }

        private string Download(string path)
        {
            // A new client for each request, decoding as UTF-8; errors such as a 404 reach the
            // catch in Collect.
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
            {
                return web.DownloadString(OlxUrl + path);
            }
        }

        private void Wait(int minSeconds, int maxSeconds)
        {
            // Random.Next excludes its upper bound, hence the +1: min 2 and max 5 sleep 2 to 5
            // whole seconds, 0 and 0 not at all; the thread blocks, so a closed form is noticed
            // only after the pause.
            Thread.Sleep(random.Next(minSeconds, maxSeconds + 1) * 1000);
        }

        private void AddLog(string message)
        {
            Session.Logs.Add(new Log { Time = DateTime.Now, Message = message });
            ShowSession();
        }

        private void ShowSession()
        {
            // Lets the worker keep logging after the form closes without touching disposed
            // controls.
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                // Invoke is synchronous, so the worker waits until the UI thread, which must be
                // pumping messages, has refreshed.
                Invoke((Action)ShowSession);
                return;
            }
            // A fresh copy each call gives the grid a new source to bind, not the list the worker
            // keeps changing.
            GridResults.DataSource = Session.Results.ToList();
            ListLogs.DataSource = Session.Logs.Select(l => l.Time.ToString("HH:mm:ss") + "  " + l.Message).ToList();
            LblInsert.Text = "Insert: " + Session.JmlInsert;
            LblUpdate.Text = "Update: " + Session.JmlUpdate;
            LblIgnored.Text = "Ignored: " + Session.JmlIgnored;
        }
    }
}
