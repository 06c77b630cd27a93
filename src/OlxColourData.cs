/*
 * Colour choice of a listing as exterior and interior colour uids, plus interior trim text and a
 * tag uid.
 */
namespace Obsalin
{
    public class OlxColourData
    {
        public string exteriorColorUid { get; set; }
        public string interiorColorUid { get; set; }
        public string interiorTrim { get; set; }
        public string tagUid { get; set; }
    }
}
