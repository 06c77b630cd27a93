/*
 * A showroom's default phone with number, number id, verification type and an OlxPhoneContext.
 */
namespace Obsalin
{
    public class OlxDefaultPhone
    {
        public OlxPhoneContext context { get; set; }
        public string phoneNumber { get; set; }
        public string phoneNumberId { get; set; }
        public string verificationType { get; set; }
    }
}
