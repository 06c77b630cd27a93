/*
 * Media of a listing: a list of image wrappers and an untyped list of videos.
 */
using System.Collections.Generic;

namespace Obsalin
{
    public class OlxMedia
    {
        public List<OlxImages> images { get; set; }
        public List<object> videos { get; set; }
    }
}
