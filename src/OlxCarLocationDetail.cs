/*
 * Car location detail with id, type and showroom; addrr is typed object, so it accepts a value of
 * any shape.
 */
namespace Obsalin
{
    public class OlxCarLocationDetail
    {
        public object addrr { get; set; }
        public long id { get; set; }
        public OlxShowroom showroom { get; set; }
        public string type { get; set; }
    }
}
