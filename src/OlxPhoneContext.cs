/*
 * Context of a phone number, an id string and an operation name.
 */
namespace Obsalin
{
    public class OlxPhoneContext
    {
        public string id { get; set; }
        public string operationName { get; set; }
    }
}
