/*
 * A latitude and longitude pair kept as strings, unlike LatLong.
 */
namespace TaxiSignValidator
{
    public class LatLon
    {
        public string lat { get; set; }
        public string lon { get; set; }

    }
}
