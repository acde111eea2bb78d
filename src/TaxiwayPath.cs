/*
 * Plain containers for taxiway path records, holding the raw XML attribute text as strings.
 * Subs.LoadAllTaxiwayPaths fills TaxiwayPath. TaxiPath2020 carries additional lighting, edge and
 * vegetation attributes, and ShortTaxiPath keeps only the ends and width.
 */
using System.Windows.Forms;


namespace TaxiSignValidator
{
    public class TaxiwayPath
    {
        public string type { get; set; }
        /// <summary>
        /// start and end hold point-index text, which Subs parses with int.Parse and matches
        /// against TaxiwayPoint.index.
        /// </summary>
        public string start { get; set; }
        public string end { get; set; }
        public string width { get; set; }
        public string weightLimit { get; set; }
        public string drawSurface { get; set; }
        public string drawDetail { get; set; }
        public string surface { get; set; }
        public string name { get; set; }
        public string centerLine { get; set; }
        public string number {get; set; }
        /// <summary>
        /// GetSelectedPath compares this with the long forms LEFT, RIGHT and CENTER, or NONE.
        /// </summary>
        public string designator { get; set; }
  
    }

    public class TaxiPath2020
    {
        public string type { get; set; }
        public string surface { get; set; }
        public string start { get; set; }
        public string end { get; set; }
        public string width { get; set; }
        public string weightLimit { get; set; }
        public string drawSurface { get; set; }
        public string drawDetail { get; set; }
        public string enhanced { get; set; }
        public string groundMerging { get; set; }
        public string excludeVegetationAround { get; set; }
        public string excludeVegetationInside { get; set; }
        public string name { get; set; }
        public string centerLine { get; set; }
        public string centerLineLighted { get; set; }
        public string leftEdge { get; set; }
        public string leftEdgeLighted { get; set; }
        public string rightEdge { get; set; }
        public string rightEdgeLighted { get; set; }
        
    }

    public class ShortTaxiPath
    {
        public string start { get; set; }
        public string end { get; set; }
        public string width { get; set; }
    }
}
