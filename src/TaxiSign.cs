/*
 * TaxiName pairs a taxi-name index with its text for the lookups in Subs. TaxiSign holds sign-text
 * helpers. AddColorClasses appends four colour pairs to MasterForm.colorClasses in a fixed order,
 * and Scheme picks among them by position, so AddColorClasses must run before Scheme. The
 * remaining methods classify characters and map symbol characters to letters.
 */
using System;
using System.Linq;


namespace TaxiSignValidator
{
    public class TaxiName
    {
        public string index { get; set; }
        public string name { get; set; }
    }
    public class TaxiSign
    {
        /// <summary>
        /// The order sets the positions Scheme reads: 0 is yellow on black text, 1 is black with
        /// yellow, 2 is red with white, and 3 is black with white.
        /// </summary>
        public static void AddColorClasses()
        {
            ColorClass cc = new ColorClass();
            cc.backGround = System.Drawing.Color.Yellow;
            cc.foreGround = System.Drawing.Color.Black;
            MasterForm.colorClasses.Add(cc);

            cc = new ColorClass();
            cc.backGround = System.Drawing.Color.Black;
            cc.foreGround = System.Drawing.Color.Yellow;
            MasterForm.colorClasses.Add(cc);

            cc = new ColorClass();
            cc.backGround = System.Drawing.Color.Red;
            cc.foreGround = System.Drawing.Color.White;
            MasterForm.colorClasses.Add( cc);

            cc = new ColorClass();
            cc.backGround = System.Drawing.Color.Black;
            cc.foreGround = System.Drawing.Color.White;
            MasterForm.colorClasses.Add(cc);

        }

        /// <summary>
        /// 'm' and 'r' share position 2. Any other character returns null, and fewer than four
        /// entries makes ElementAt throw.
        /// </summary>
        public static ColorClass Scheme(char c)
        {
            switch (c)
            {
                case 'd':
                    return MasterForm.colorClasses.ElementAt(0);
                case 'l':
                    return MasterForm.colorClasses.ElementAt(1);
                case 'm':
                    return MasterForm.colorClasses.ElementAt(2);
                case 'r':
                    return MasterForm.colorClasses.ElementAt(2);
                case 'i':
                    return MasterForm.colorClasses.ElementAt(3);
            }
            // bad col
            return null;
        }

        /// <summary>
        /// Maps the eight symbol characters to 'f' through 'm' and returns '%' for anything else,
        /// including '#', which IsASymbol accepts.
        /// </summary>
        public static char ConvertSymbolChar(char fromADE)
        {
            // converts between FSAirportDesigner charcaters < > ^ v / ' ` \ in ADE to <>^v>/' used in taxi sign text list
            switch (fromADE)
            {
                case '<': return 'f'; // f
                case '>': return 'g'; // g
                case '^': return 'h'; // h
                case 'v': return 'i'; // i
                case '`': return 'j'; // j
                case '\'': return 'k';  // k
                case '/': return 'l';  // l
                case '\\': return 'm';  // m
                default: return '%';
            }

        }

        /// <summary>
        /// ASCII 65–90 is 'A'–'Z' and 48–57 is '0'–'9'. Lower-case letters, which serve as format
        /// and separator codes, are never pure text.
        /// </summary>
        public static bool IsPureText(char value)
        {
            bool isPure = false;
            int offset = value;

            if (offset > 64 & offset < 91) isPure = true;
            if (offset > 47 & offset < 58) isPure = true;
            switch (value)
            {
                case '[':
                case ']':
                case '|':
                case '-':
                case ' ':
                    isPure = true;
                    break;
            };
            return isPure;
        }
        public static bool IsASchemeFormatChar(char value)
        {
            return "ldmri".Contains(value);
        }

        public static bool IsASymbol(char s)
        {
            return "\'`^v<>#/\\".Contains(s);
        }

        /// <summary>
        /// For example, "lA&gt;|mB" becomes "A|B".
        /// </summary>
        public static string PlainTextTSign(string taxiText)
        {
            string result = "";
            for (int i = 0; i < taxiText.Length; i++)
            {
                if (IsPureText(taxiText[i]))
                {
                    result = result + taxiText[i].ToString();
                }
            }
            return result;
        }

    }
}
