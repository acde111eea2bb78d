/*
 * Holds the start, end, name and bearing of a link, all as strings.
 */
namespace TaxiSignValidator
{
    public class Links
    {
        public string start { get; set; }
        public string end { get; set; }
        public string linkName { get; set; }
        public string bearing { get; set; }
    }
}
