/*
 * Body type name with its models, the root of a body, model, year, fuel tree.
 */
using System.Collections.Generic;

namespace Obsalin
{
    public class OlxBodyType
    {
        public string body { get; set; }
        public List<OlxModel> models { get; set; }
    }
}
