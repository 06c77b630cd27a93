/*
 * Location settings of a listing: address and location ids, state id, and a radius whose value and
 * unit are both strings; type is untyped.
 */
namespace Obsalin
{
    public class OlxLocationDetails
    {
        public long addressId { get; set; }
        public long locationId { get; set; }
        public string radius { get; set; }
        public string radiusUnit { get; set; }
        public string stateId { get; set; }
        public object type { get; set; }
    }
}
