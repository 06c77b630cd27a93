/*
 * Variant selection holding a body type and options; value, valueId and removeOption are typed
 * object, so they take any shape.
 */
namespace Obsalin
{
    public class OlxVariant
    {
        public OlxBodyType bodyType { get; set; }
        public OlxOptions options { get; set; }
        public object removeOption { get; set; }
        public object value { get; set; }
        public object valueId { get; set; }
    }
}
