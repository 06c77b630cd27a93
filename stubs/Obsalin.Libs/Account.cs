/*
 * Stand-in for the host's library: the account a plug-in is loaded for.
 */
namespace Obsalin.Libs
{
    public class Account
    {
        public string Code { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
