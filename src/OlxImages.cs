/*
 * Wrapper holding one user image, used as an entry of OlxMedia.images.
 */
namespace Obsalin
{
    public class OlxImages
    {
        public OlxUserImages userImages { get; set; }
    }
}
