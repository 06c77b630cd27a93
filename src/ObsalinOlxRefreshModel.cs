/*
 * Pairs a listing's external vehicle uid with one image and one showroom address for a refresh.
 */
using AngleSharp.Media;

namespace Obsalin
{
    public class ObsalinOlxRefreshModel
    {
        public OlxUserImages OlxImages { get; set; }
        public OlxShowroomAddress OlxAddress { get; set; }
        public string externalVehicleUid { get; set; }
    }
}
