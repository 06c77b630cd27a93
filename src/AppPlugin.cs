/*
 * Wraps one account for the host; the working form is built first because the template window
 * takes it, and Stop, ResetCount and Start all forward to that form.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

using Obsalin.Libs;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmGocarBe FrmPlugin;
        public readonly FrmTemplate FrmTemplate;
        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmGocarBe(account, frmMenu);
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            // Puts the string from Module1.SERT between the account's code and its id.
            return Account.Code + Module1.SERT("鵯", 162831678) + Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }

        public async Task Start()
        {
            // There is no await, so the returned task is already finished when FrmPlugin.Start
            // returns.
            FrmPlugin.Start();
        }
    }
}
