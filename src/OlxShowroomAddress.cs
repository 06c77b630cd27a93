/*
 * Postal address of a showroom with pincode, two address lines, locality, city and state.
 */
namespace Obsalin
{
    public class OlxShowroomAddress
    {
        public string Pincode { get; set; }
        public string addressLine1 { get; set; }
        public string addressLine2 { get; set; }
        public string locality { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        /// <summary>
        /// Latitude and longitude are kept as strings, so callers must parse them before any
        /// numeric use.
        /// </summary>
        public string latitude { get; set; }
        public string longitude { get; set; }
    }
}
