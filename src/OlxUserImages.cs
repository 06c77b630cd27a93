/*
 * One listing photo with its numeric id, external id, pixel height and url.
 */
namespace Obsalin
{
    public class OlxUserImages
    {
        public string external_id { get; set; }
        public int height { get; set; }
        public long id { get; set; }
        public string url { get; set; }
    }
}
