/*
 * Fuel name with its models, like OlxFuelType except that fuel is a string here.
 */
using System.Collections.Generic;

namespace Obsalin
{
    public class OlxManufacturingYear
    {
        public string fuel { get; set; }
        public List<OlxModel> models { get; set; }
    }
}
