/*
 * One entry of a showroom's phone list, with the same members as OlxDefaultPhone.
 */
namespace Obsalin
{
    public class OlxPhone
    {
        public OlxPhoneContext context { get; set; }
        public string phoneNumber { get; set; }
        public string phoneNumberId { get; set; }
        public string verificationType { get; set; }
    }
}
