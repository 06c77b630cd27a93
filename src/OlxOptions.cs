/*
 * Flat option values for a variant: body, colour uids, names and values, cylinder count, mileage,
 * owners, manufacturing year, location, state, transmission, pay mode, warranty start and image
 * list.
 */
using System.Collections.Generic;

namespace Obsalin
{
    public class OlxOptions
    {
        public string body { get; set; }
        public int? cylinderCount { get; set; }
        /// <summary>
        /// data nests OlxData records, whose field data holds an OlxVariant again, so the shape can
        /// recurse to any depth.
        /// </summary>
        public List<OlxData> data { get; set; }
        public string externalColorUid { get; set; }
        public string externalColourName { get; set; }
        public string externalColourValue { get; set; }
        public List<string> images { get; set; }
        public string interiorColourName { get; set; }
        public string interiorColourValue { get; set; }
        public string interiorColourdUid { get; set; }
        public int? kmsDriven { get; set; }
        public string locationId { get; set; }
        public string locationTyoe { get; set; }
        public string manufacturingYear { get; set; }
        public int? noOfOwners { get; set; }
        public string payModeUid { get; set; }
        public string stateId { get; set; }
        public string transmission { get; set; }
        public string warrantyStartDate { get; set; }
    }
}
