/*
 * Stand-in for the host program: its menu form loads the plug-in for one account, shows the
 * plug-in's window and drives it with Start, Reset and Stop.
 */
using System;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Libs;

namespace ObsalinHost
{
    public class FrmMenu : Form
    {
        private readonly AppPlugin plugin;

        public FrmMenu(Account account)
        {
            plugin = new AppPlugin(account, this);
            Text = plugin.Name();
            Width = 400;
            var bar = new FlowLayoutPanel { Dock = DockStyle.Fill };
            bar.Controls.Add(MakeButton("Start", () => plugin.Start()));
            bar.Controls.Add(MakeButton("Reset", plugin.ResetCount));
            bar.Controls.Add(MakeButton("Stop", plugin.Stop));
            Controls.Add(bar);
            Load += (sender, e) => plugin.PluginForm().Show(this);
        }

        private static Button MakeButton(string text, Action action)
        {
            var button = new Button { Text = text };
            button.Click += (sender, e) => action();
            return button;
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new FrmMenu(new Account { Code = args[0], Id = int.Parse(args[1]), Name = args[2] }));
        }
    }
}
