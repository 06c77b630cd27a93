/*
 * One model name with the years it is offered in, each year nesting fuel types.
 */
using System.Collections.Generic;

namespace Obsalin
{
    public class OlxModel
    {
        public string model { get; set; }
        public List<OlxYear> years { get; set; }
    }
}
