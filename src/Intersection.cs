/*
 * Holds two integer values, indexNo and intCount, for each intersection.
 */
namespace TaxiSignValidator
{
    public class Intersection
    {

        public int indexNo { get; set; }
        public int intCount { get; set; }
    }
}
