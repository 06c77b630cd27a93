/*
 * Month and year of a date, each nullable so that either part can be absent.
 */
namespace Obsalin
{
    public class OlxDateData
    {
        public int? month { get; set; }
        public int? year { get; set; }
    }
}
