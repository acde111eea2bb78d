/*
 * A taxi path's name, its two end points, and the bearing that CheckSigns reads as start to end.
 */
namespace TaxiSignValidator
{
    public class Paths
    {
        public string LinkNameA { get; set; }
        public string start { get; set; }
        public string end { get; set; }
        public double BearingAB { get; set; }
    }
}
