/*
 * Each runway end's number and designator, joined by RunwayEntries into text such as 16L/34R.
 */
namespace TaxiSignValidator
{
    public class Runway
    {
        public string PriDes { get; set; }
        public string PrimaryRWNo { get; set; }
        public string SecondayRWNo { get; set; }
        public string SecDes { get; set; }
    }
}
