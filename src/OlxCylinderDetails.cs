/*
 * Engine cylinder data as a cylinder uid and a nullable cylinder count.
 */
namespace Obsalin
{
    public class OlxCylinderDetails
    {
        public string cylinderUid { get; set; }
        public int? noOfCylinders { get; set; }
    }
}
