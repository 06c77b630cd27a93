/*
 * A field included in a listing, with its field uid, tag uid and included text.
 */
namespace Obsalin
{
    public class OlxIncludedField
    {
        public string fieldUid { get; set; }
        public string includedText { get; set; }
        public string tagUid { get; set; }
    }
}
