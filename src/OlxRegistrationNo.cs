/*
 * Registration number of a car as text, with a type string.
 */
namespace Obsalin
{
    public class OlxRegistrationNo
    {
        public string regNo { get; set; }
        public string type { get; set; }
    }
}
