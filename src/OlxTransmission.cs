/*
 * Transmission choice; transmissionType and value are untyped, while valueId is a string.
 */
namespace Obsalin
{
    public class OlxTransmission
    {
        public object transmissionType { get; set; }
        public object value { get; set; }
        public string valueId { get; set; }
    }
}
