/*
 * Holds one sign's attribute strings; the label keeps the format and separator characters that
 * Subs parses.
 */
namespace TaxiSignValidator
{
    public class TaxiwaySign
    {
        public string lat { get; set; }
        public string lon { get; set; }
        public string heading { get; set; }
        public string label { get; set; }
        public string size { get; set; }
        public string justification { get; set; }
    }
}
