/*
 * Car location by id and type string; its address property holds a whole OlxShowroom.
 */
namespace Obsalin
{
    public class OlxCarLocation
    {
        public OlxShowroom address { get; set; }
        public long id { get; set; }
        public string type { get; set; }
    }
}
