/*
 * Stand-in for the host's library: the interface through which the host program drives a plug-in.
 */
using System.Threading.Tasks;

namespace Obsalin.Libs
{
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        void Stop();
        void ResetCount();
        Task Start();
    }
}
