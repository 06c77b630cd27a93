/*
 * One listing record: its id, field data, media, included fields with an items uid, the chosen pay
 * mode and the list of enabled pay modes.
 */
using System.Collections.Generic;

namespace Obsalin
{
    public class OlxData
    {
        public OlxFieldData fieldData { get; set; }
        public long id { get; set; }
        public List<OlxIncludedField> includedFields { get; set; }
        public string includedItemsUid { get; set; }
        public OlxMedia media { get; set; }
        public string payMode { get; set; }
        public List<string> payModesEnabled { get; set; }
    }
}
