/*
 * A latitude and longitude pair stored as double degrees.
 */
namespace TaxiSignValidator
{
    public class LatLong
    {
        public double lat { get; set; }
        public double lon { get; set; }
    }

}
