/*
 * Logo of a make; imageUrl is typed object, so it can hold any value shape.
 */
namespace Obsalin
{
    public class OlxLogo
    {
        public object imageUrl { get; set; }
    }
}
