/*
 * A dealer showroom with its id, name, structured address, default phone, full phone list and
 * sales representative.
 */
using System.Collections.Generic;

namespace Obsalin
{
    public class OlxShowroom
    {
        public OlxShowroomAddress address { get; set; }
        /// <summary>
        /// OlxDefaultPhone has the same members as OlxPhone but is a separate type, so an entry of
        /// phones must be copied field by field to be used here.
        /// </summary>
        public OlxDefaultPhone defaultPhone { get; set; }
        public long id { get; set; }
        public string name { get; set; }
        public List<OlxPhone> phones { get; set; }
        public string salesRepresentative { get; set; }
    }
}
