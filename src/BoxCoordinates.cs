/*
 * Holds the latitude and longitude of a box's top-left and bottom-right corners.
 */
namespace TaxiSignValidator
{
    public class BoxCoordinates
    {
        public double topLeftLatitude { get; set; }
        public double topLeftLongtitude { get; set; }
        public double bottomRightLatitude { get; set; }
        public double bottomRightLongtitude { get; set; }
    }
}
