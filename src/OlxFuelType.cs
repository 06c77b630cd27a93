/*
 * A fuel entry within a year, listing its models; fuel is typed object.
 */
using System.Collections.Generic;

namespace Obsalin
{
    public class OlxFuelType
    {
        public object fuel { get; set; }
        public List<OlxModel> models { get; set; }
    }
}
