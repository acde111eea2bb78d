/*
 * Plain holders for a latitude and longitude pair, and for a length unit whose factor scales a
 * distance given in miles.
 */
namespace TaxiSignValidator
{
    public class Coordinates
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class UnitOfLength
    {
        public static readonly UnitOfLength Miles = new UnitOfLength(1.0);

        private readonly double fromMilesFactor;

        private UnitOfLength(double fromMilesFactor)
        {
            this.fromMilesFactor = fromMilesFactor;
        }

        public double ConvertFromMiles(double input)
        {
            // Miles has a factor of 1.0, so it returns the input unchanged.
            return input * fromMilesFactor;
        }
    }
}
