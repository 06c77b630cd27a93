/*
 * Stand-in for the host's library: the template window, titled with the account, that shows a
 * plug-in's working form docked inside itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin.Libs
{
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, Form frmPlugin)
        {
            Text = account.Name + " (" + account.Code + ")";
            ClientSize = new Size(900, 600);
            frmPlugin.TopLevel = false;
            frmPlugin.FormBorderStyle = FormBorderStyle.None;
            frmPlugin.Dock = DockStyle.Fill;
            Controls.Add(frmPlugin);
            frmPlugin.Show();
        }
    }
}
