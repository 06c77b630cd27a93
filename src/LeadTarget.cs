/*
 * One ad found by the search, with the id of the seller whose lead it leads to.
 */
namespace Obsalin
{
    public class LeadTarget
    {
        public string Id { get; set; }
        public string UserId { get; set; }
    }
}
