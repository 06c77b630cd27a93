/*
 * Vehicle fields of one listing: make, body, variant, colour, cylinders, date, transmission,
 * mileage, owners, registration, state and location. The nullable kmsDriven and noOfOwners stay
 * null when no value is supplied, which keeps a missing value apart from zero.
 */
namespace Obsalin
{
    public class OlxFieldData
    {
        public OlxBodyType body { get; set; }
        public OlxCarLocationDetail carLocationDetail { get; set; }
        public OlxColourData colourData { get; set; }
        public OlxCylinderDetails cylinderDetails { get; set; }
        public OlxDateData dateData { get; set; }
        public long? kmsDriven { get; set; }
        public OlxLocationDetails locationDetails { get; set; }
        public OlxMake make { get; set; }
        public int? noOfOwners { get; set; }
        public OlxRegistrationNo registrationNo { get; set; }
        public OlxState state { get; set; }
        /// <summary>
        /// stateId is untyped and held apart from state, which carries its own label and valueId.
        /// </summary>
        public object stateId { get; set; }
        public OlxTransmission transmission { get; set; }
        public OlxVariant variant { get; set; }
        public OlxVariant variantUid { get; set; }
        public string warrantyCertified { get; set; }
    }
}
