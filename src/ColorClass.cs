/*
 * Pairs a foreground color with a background color from System.Drawing.
 */
using System.Drawing;

namespace TaxiSignValidator
{
    public class ColorClass
    {
        public Color foreGround { get; set; }
        public Color backGround { get; set; }
    }
}
