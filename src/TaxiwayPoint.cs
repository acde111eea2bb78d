/*
 * Holds one taxiway point as raw attribute strings; path start and end refer to its index.
 */
namespace TaxiSignValidator
{
    public class TaxiwayPoint
    {
        public  string index { get; set; }
        public  string type { get; set; }
        public string orientation { get; set; }
        public string lat { get; set; }
        public string lon { get; set; }

    }
}
