/*
 * State choice with a label, untyped value, numeric id and the @new flag, escaped because new is a
 * C# keyword.
 */
namespace Obsalin
{
    public class OlxState
    {
        public string label { get; set; }
        public bool @new { get; set; }
        public object value { get; set; }
        public long valueId { get; set; }
    }
}
