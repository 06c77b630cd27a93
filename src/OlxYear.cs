/*
 * One year of a model with the fuel types offered in that year.
 */
using System.Collections.Generic;

namespace Obsalin
{
    public class OlxYear
    {
        public List<OlxFuelType> fuelTypes { get; set; }
        public long year { get; set; }
    }
}
