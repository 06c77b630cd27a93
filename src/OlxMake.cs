/*
 * Car make with its logo, display text, value and numeric value id.
 */
namespace Obsalin
{
    public class OlxMake
    {
        public OlxLogo logo { get; set; }
        public string transformedText { get; set; }
        public string value { get; set; }
        public long valueId { get; set; }
    }
}
