/*
 * Reads an airport XML tree into flat lists of taxi names, runways, taxiway points, paths and
 * signs, then answers lookups and geometry queries over them. Several helpers read the static
 * lists MasterForm.taxiwayPoints, taxiwayPaths and taxiNames rather than taking parameters, so
 * those lists must be filled before GetCoords, GetSelectedPath, CountIntersections,
 * GetLinkedTaxipaths or the name converters run. The label helpers split sign text into taxiway
 * designators and skip sections opened by 'm' or 'r'. BoxCoords builds a four-corner area along a
 * bearing, and IsPointInPolygon tests a point against any such corner list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace TaxiSignValidator
{
    public static class Subs
    {
        /// <summary>
        /// Reads every TaxiName element under the Airport child into index/name pairs, sorted by
        /// the name attribute. A missing Airport child makes Element return null, and the Elements
        /// call then throws. As a side effect, the count is stored in MasterForm.taxiNameCount.
        /// </summary>
        public static List<TaxiName> GetTaxiNames(XElement xe)
        {
            List<TaxiName> taxiNames = new List<TaxiName>();
            var taxiNamesResults = from x in xe.Element("Airport").Elements("TaxiName")
                                   orderby (string)x.Attribute("name")
                                   select new { nameVal = (string)x.Attribute("name"), indexVal = (string)x.Attribute("index")};
            foreach (var result in taxiNamesResults)
            {
                TaxiName taxiName = new TaxiName();
                taxiName.name = result.nameVal;
                taxiName.index = result.indexVal;
                taxiNames.Add(taxiName);
            }
            MasterForm.taxiNameCount = taxiNames.Count();
            return taxiNames;
        }

        /// <summary>
        /// Builds one Runway for each Runway element that is not ICE and derives the opposite end's
        /// number and designator. int.Parse throws on a missing or non-numeric number attribute,
        /// and nothing here catches it.
        /// </summary>
        public static List<Runway> GetRunwayNames(XElement xe)
        {
            List<Runway> runW = new List<Runway>();
            var runwayResults = from x in xe.Element("Airport").Elements("Runway")
                                   orderby (string)x.Attribute("name")
                                   select new { 
                                       primaryNoVal = (string) x.Attribute("number"),
                                       designatorVal = (string)x.Attribute("designator"),
                                       surfaceVal = (string)x.Attribute("surface")
                                   };

            foreach(var result in runwayResults)
            {
                Runway r = new Runway();
                if (result.surfaceVal != "ICE")
                {
                    r.PriDes = result.designatorVal;
                    r.PrimaryRWNo = result.primaryNoVal;

                    int priRW = int.Parse(r.PrimaryRWNo);
                    // The reciprocal end is 18 away within 1–36: 09 gives 27, 18 gives 36, and 27
                    // gives 9 because 45 exceeds 36. ToString does not pad, so the result is "9",
                    // not "09".
                    int secRW = priRW + 18 <= 36 ? priRW + 18 : priRW - 18;
                    r.SecondayRWNo = secRW.ToString();

                    // calculate secondary designator by knowing what primary designator is.
                    // Primmary to Second designator assignments are:
                    // L == R;  C == C; R == L; LEFT == R; RIGHT == L; CENTER == C; NONE == NONE
                    switch (r.PriDes)
                    {
                        case "NONE":
                            r.SecDes = "NONE";
                            break;
                        case "L": 
                            r.SecDes = "R";
                            break;
                        // Long designators are also shortened in PriDes, so both ends end up in
                        // the one-letter form or NONE.
                        case "LEFT":
                            r.SecDes = "R";
                            r.PriDes = "L";
                            break;
                        case "RIGHT":
                            r.SecDes = "L";
                            r.PriDes = "R";
                            break;
                        case "R":
                            r.SecDes = "L";
                            break;
                        case "C":
                            r.SecDes = "C";
                            break;
                        case "CENTER":
                            r.SecDes = "C";
                            r.PriDes = "C";
                            break;
                        // For any other designator, SecDes is null and PriDes keeps the raw value.
                        default:
                            r.SecDes = null;
                            break;
                    }
                    runW.Add(r);
                }
            }
            return runW;
        }

        /// <summary>
        /// Uses Elements rather than Element, so a tree with no Airport child returns "" instead of
        /// throwing. With several Airport children, the last ident wins, and a missing ident
        /// attribute gives null.
        /// </summary>
        public static string LoadAirportID(XElement xe)
        {
            string airportID = "";
            var airID = from x in xe.Elements("Airport")
                        select new {ident = (string)x.Attribute("ident")};
            foreach (var ai in airID)
            {
                airportID = ai.ident;
            }
            return airportID;
        }

        public static List<TaxiwayPoint> LoadAllTaxiwayPoints(XElement xe)
        {
            List<TaxiwayPoint> ps = new List<TaxiwayPoint>();
            // Any exception while reading, such as from a missing Airport child, is swallowed.
            try
            {
                var taxipoints = from x in xe.Element("Airport").Elements("TaxiwayPoint")
                                 select new
                                 {
                                     indexVal = (string)x.Attribute("index"),
                                     typeVal = (string)x.Attribute("type"),
                                     orientationVal = (string)x.Attribute("orientation"),
                                     latVal = (string)x.Attribute("lat"),
                                     lonVal = (string)x.Attribute("lon")
                                 };
                foreach (var tp in taxipoints)
                {
                    TaxiwayPoint tfp = new TaxiwayPoint();
                    tfp.index = tp.indexVal;
                    tfp.type = tp.typeVal;
                    tfp.orientation = tp.orientationVal;
                    tfp.lat = tp.latVal;
                    tfp.lon = tp.lonVal;
                    ps.Add(tfp);
                }
            }
            catch (Exception)
            {
                // Clearing drops any points already added, so the caller gets all the points or
                // none.
                ps.Clear();
            }
            return ps;
        }

        /// <summary>
        /// Returns the coordinate strings of the first point in MasterForm.taxiwayPoints with a
        /// matching index. List.Find returns null when nothing matches, so an unknown index throws
        /// NullReferenceException at the lat copy.
        /// </summary>
        public static LatLon GetCoords(string index)
        {
            TaxiwayPoint tw = MasterForm.taxiwayPoints.Find(x => x.index == index);
            LatLon answer = new LatLon();
            answer.lat = tw.lat;
            answer.lon = tw.lon;

            return answer;
        }

        public static List<TaxiwayPath> LoadAllTaxiwayPaths(XElement xElement)
        {
            List<TaxiwayPath> txps = new List<TaxiwayPath>();

            // Because && binds tighter than ||, the ignoreBlankTaxiways name check applies only to
            // RUNWAY entries. TAXI and PATH entries are kept whatever their name, and every other
            // type is dropped.
            var txpthResults = from x in xElement.Element("Airport").Elements("TaxiwayPath")
                               where (string)x.Attribute("type") == "TAXI" ||
                               (string)x.Attribute("type") == "PATH" ||
                               (string)x.Attribute("type") == "RUNWAY" && (string)x.Attribute("name") != MasterForm.ignoreBlankTaxiways
                               select new
                               {
                                   typeVal = (string)x.Attribute("type"),
                                   startVal = (string)x.Attribute("start"),
                                   endVal = (string)x.Attribute("end"),
                                   widthVal = (string)x.Attribute("width"),
                                   weightLimitVal = (string)x.Attribute("weightLimit"),
                                   drawSurfaceVal = (string)x.Attribute("drawSurface"),
                                   drawDetailVal = (string)x.Attribute("drawDetail"),
                                    surfaceVal = (string)x.Attribute("surface"),
                                    nameVal = (string)x.Attribute("name"),
                                   centerLineVal = (string)x.Attribute("centerLine"),
                                   number = (string)x.Attribute("number"),
                                    designator = (string)x.Attribute("designator")
                               };
            foreach (var txpth in txpthResults)
            {
                TaxiwayPath txp = new TaxiwayPath();
                txp.type = txpth.typeVal;
                txp.start = txpth.startVal;
                txp.end = txpth.endVal;
                txp.width = txpth.widthVal;
                txp.weightLimit = txpth.weightLimitVal;
                txp.drawSurface = txpth.drawSurfaceVal;
                txp.drawDetail = txpth.drawDetailVal;
                txp.surface = txpth.surfaceVal;
                txp.name = txpth.nameVal;
                txp.centerLine = txpth.centerLineVal;
                txp.number = txpth.number;
                txp.designator = txpth.designator;

                txps.Add(txp);
            }

            return txps;
        }


        /// <summary>
        /// Copies each TaxiwaySign element's attributes as strings, and absent attributes become
        /// null. A null label later makes DivideUpTaxiLabel and TaxiSignContains throw.
        /// </summary>
        public static List<TaxiwaySign> LoadAllTaxiwaySigns(XElement xElement)
        {
            List<TaxiwaySign> signs = new List<TaxiwaySign>();
            var sns = from x in xElement.Element("Airport").Elements("TaxiwaySign")
                      select new
                      {
                          latVal = (string)x.Attribute("lat"),
                          lonVal = (string)x.Attribute("lon"),
                          hdgVal = (string)x.Attribute("heading"),
                          labelVal = (string)x.Attribute("label"),
                          sizeVal = (string)x.Attribute("size"),
                          justVal = (string)x.Attribute("justification")
                      };
            foreach (var sgn in sns)
            {
                TaxiwaySign sign = new TaxiwaySign();
                sign.lat = sgn.latVal;
                sign.lon = sgn.lonVal;
                sign.heading = sgn.hdgVal;
                sign.label = sgn.labelVal;
                sign.size = sgn.sizeVal;
                sign.justification = sgn.justVal;
                signs.Add(sign);
            }

            return signs;
        }


        /// <summary>
        /// For a runway, indexname is read as a two-character number plus one designator character.
        /// For example, "09L" matches number "09" with designator "LEFT", and "27-" matches
        /// designator "NONE". Input shorter than three characters makes Substring throw, and an
        /// unrecognised letter expands to "", which matches only paths whose designator is "".
        /// Otherwise, paths are matched on name exactly as given.
        /// </summary>
        public static List<TaxiwayPath> GetSelectedPath(string indexname, bool runway)
        {
            List<TaxiwayPath> rec;
            if (runway)
            {
                string runwayNumber = indexname.Substring(0, 2);
                string designator = indexname.Substring(2, 1);
                designator = (designator == "-") ? "NONE" : ExpandDesignator(designator);
                rec = MasterForm.taxiwayPaths.FindAll(x => x.number == runwayNumber && x.designator == designator);
            }
            else
            {
                rec = MasterForm.taxiwayPaths.FindAll(x => x.name == indexname);
            }
            return rec;
        }


        /// <summary>
        /// Reverses the shortening done in GetRunwayNames; anything other than L, R or C becomes
        /// "".
        /// </summary>
        public static string ExpandDesignator(string designator)
        {
            switch (designator)
            {
                case "L":
                    return "LEFT";
                case "R":
                    return "RIGHT";
                case "C":
                    return "CENTER";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Looks up the point by the decimal text of indexName, so index "7" matches but "07" does
        /// not. The invariant culture reads '.' as the decimal separator on any locale. A missing
        /// point or unparsable coordinate throws.
        /// </summary>
        public static LatLong GetTaxiwayPointLocation(int indexName)
        {
            LatLong rtn = new LatLong();
            TaxiwayPoint tp = MasterForm.taxiwayPoints.Find(x => x.index == indexName.ToString());
            rtn.lat = double.Parse(tp.lat, CultureInfo.InvariantCulture);
            rtn.lon = double.Parse(tp.lon, CultureInfo.InvariantCulture);
            return rtn;
        }


        /// <summary>
        /// Returns null when no point has that index.
        /// </summary>
        public static TaxiwayPoint GetTaxiwayPointRecord(string indexName)
        {
            return MasterForm.taxiwayPoints.Find(x => x.index == indexName);
        }

        /// <summary>
        /// Produces the corners as a walk: each of the last three is projected from the previous
        /// corner, not from the start. The list holds four points and does not repeat the start;
        /// IsPointInPolygon closes the shape itself.
        /// </summary>
        public static List<LatLong> BoxCoords(LatLong startCoordinates, double boxWidth, double boxLength, double vectorBearing)
            // first co-ordinates pair is the starting coordinates.
            // second element of the list is the complete coordinates of the projected end of the box
            // third element of the list is the complete coordinates of the side of the box along the line of bearing
            // this is the lefthand side of the bearing
            // 4th element of the list is the completeion of the box by adding the length of the right hand side of the bearing
            // to match the start of the box.
            // pre-condition
         // startCoordinates must be filled with coordinates of the start of the vector line
            // boxWidth needs containing valid number value which will be interpreted as NM
            // boxLength is the length of the box and must be valid number that can be interpeted as NM
            // vectorBearing must contain the degree bearing of the vector

        {
            List<LatLong> boxPoints = new List<LatLong>(); 
            LatLong q;

            boxPoints.Add(startCoordinates);
            // Bearings arrive in degrees but Geo takes radians, so 90 degrees is passed as about
            // 1.5708.
            q = Geo.FindPointAtDistanceFrom(startCoordinates, ConvertToRadians(vectorBearing), boxLength);
            boxPoints.Add(q);
            // The third and fourth corners use the bearings Bearing.NewBearing returns for 90 and
            // 180 with the vector bearing, and the fourth leg reuses boxLength.
            q = Geo.FindPointAtDistanceFrom(q, ConvertToRadians(Bearing.NewBearing(vectorBearing, 90)), boxWidth);
            boxPoints.Add(q);
            q = Geo.FindPointAtDistanceFrom(q, ConvertToRadians(Bearing.NewBearing(vectorBearing, 180)), boxLength);
            boxPoints.Add(q);

            return boxPoints;
        }

        /// <summary>
        /// For example, 180 gives π and 45 gives about 0.7854.
        /// </summary>
        public static double ConvertToRadians(double angle)
        {
            return (Math.PI / 180) * angle;
        }

        // From the taxiway path data file, this function tells us how many
        // junction points exist in the configuration. Function
        // returns a list of junction points and the number of times they occur.
        public static List<Intersection> CountIntersections(int minLinks)
        {
            // Each path adds its start and its end, so a point's count is the number of path ends
            // touching it, and a non-integer index makes int.Parse throw. Example: paths 1–2, 2–3
            // and 2–4 give the sorted list [1,2,2,2,3,4]; with minLinks 3, only {indexNo 2,
            // intCount 3} is kept.
            List<Intersection> selectedIntersects = new List<Intersection>();
            List<int> allLinks = new List<int>();
            // -1 makes the first element count as a new value unless it is itself -1.
            int currentIndex = -1;
            int count;
            
            foreach (TaxiwayPath ph in MasterForm.taxiwayPaths)
            {
                allLinks.Add(int.Parse(ph.start));
                allLinks.Add(int.Parse(ph.end));
            }
            allLinks.Sort();
            count = 1;
            // save all repeats in the selectedInsersects list
            for (int i = 0; i < allLinks.Count - 1; i ++)
            {
                // Only the first element of each run of equal values is processed. The loop stops
                // before the last element, which only passes over a value whose single occurrence
                // is last in sorted order, such as 4 in the example.
                if (allLinks.ElementAt(i) != currentIndex)
                {
                    currentIndex = allLinks.ElementAt(i);
                    // The count covers the whole list, so it is the value's total number of
                    // occurrences.
                    count = allLinks.FindAll(y => y.Equals(currentIndex)).Count();
                    if (count >= minLinks)
                    {
                        Intersection intersection = new Intersection();
                        intersection.indexNo = currentIndex;
                        intersection.intCount = count;
                        selectedIntersects.Add(intersection);
                    };
                }
            }
            return selectedIntersects;
        }

        /// <summary>
        /// Collects the paths that start at the point, then those that end there, each with its
        /// taxiway name and its start-to-end bearing. The bearing is not reversed for paths that
        /// end at the point, so for those it points into the intersection. A path that starts and
        /// ends at the same point is added twice.
        /// </summary>
        public static List<Paths> GetLinkedTaxipaths(string intersectionIndex)
        {
            List<Paths> newPaths = new List<Paths>();
            var starters = MasterForm.taxiwayPaths.FindAll(y => y.start == intersectionIndex);
            var enders = MasterForm.taxiwayPaths.FindAll(y => y.end == intersectionIndex);

            void FillInPaths(List<TaxiwayPath> instance)
            {
                foreach (TaxiwayPath path in instance)
                {
                    Paths addit = new Paths();
                    // GetCoords throws when either end has no matching point.
                    LatLon startCoordinates = Subs.GetCoords(path.start);
                    LatLon endCoordinates = Subs.GetCoords(path.end);
                    addit.LinkNameA = Subs.ConvertPathNumberToName(path.name);
                    addit.start = path.start;
                    addit.end = path.end;
                    addit.BearingAB = Bearing.DegreeBearing(double.Parse(startCoordinates.lat, CultureInfo.InvariantCulture), double.Parse(startCoordinates.lon, CultureInfo.InvariantCulture),
                        double.Parse(endCoordinates.lat, CultureInfo.InvariantCulture), double.Parse(endCoordinates.lon, CultureInfo.InvariantCulture));
                    newPaths.Add(addit);
                }
            }

            FillInPaths(starters);
            FillInPaths(enders);

            return newPaths;
        }



        /// <summary>
        /// Treats the path name as a taxi-name index and returns the matching name from
        /// MasterForm.taxiNames, or "" for null. An index with no entry makes Find return null, and
        /// the .name access then throws.
        /// </summary>
        public static string ConvertPathNumberToName(string taxiPathName)
        {
            string name;
            if (taxiPathName == null)
                {
                    return "";
                }
            name = MasterForm.taxiNames.Find(x => x.index == taxiPathName).name;

            return name;
        }


        /// <summary>
        /// Uses even-odd ray casting with lat as y and lon as x. Each edge that straddles the
        /// point's latitude and crosses it east of the point flips c, so an odd number of crossings
        /// means inside. The half-open test counts a shared vertex once and skips flat edges, which
        /// keeps the divisor nonzero. Pairing the last vertex with the first closes the polygon.
        /// Example: for the square (0,0),(0,1),(1,1),(1,0) and the point (0.5,0.5), only the edge
        /// from (0,1) to (1,1) is crossed, so the result is true.
        /// </summary>
        public static bool IsPointInPolygon(List<LatLong> poly, LatLong point)
        {
            int i, j;
            bool c = false;
            for (i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
            {
                if (((poly[i].lat <= point.lat && point.lat < poly[j].lat)
                        || (poly[j].lat <= point.lat && point.lat < poly[i].lat))
                        && (point.lon < (poly[j].lon - poly[i].lon) * (point.lat - poly[i].lat) / (poly[j].lat - poly[i].lat) + poly[i].lon))
                    c = !c;
            }
            return c;
        }

        /// <summary>
        /// Gathers each path's LinkNameA and removes duplicates with Distinct.
        /// </summary>
        public static List<string> UniqueTaxiPath(List<Paths> taxiwayPaths)
        {
            List<string> paths = new List<string>();
            for (int i = 0; i < taxiwayPaths.Count; i ++)
            {
                paths.Add(taxiwayPaths[i].LinkNameA);
            }

            return paths.Distinct().ToList();
        }

        /// <summary>
        /// For each selected path, adds every intersection whose indexNo equals its start or end.
        /// An intersection touched by several selected paths is added once per path, and a
        /// non-numeric start or end makes int.Parse throw.
        /// </summary>
        public static List<Intersection> PopIntersections(List<TaxiwayPath> selectedPaths, List<Intersection> moreThanTwoInt)
        {
            List<Intersection> allHits = new List<Intersection>();

            foreach (TaxiwayPath item in selectedPaths)
            {

                var hits = moreThanTwoInt.FindAll(x => x.indexNo == int.Parse(item.start) || x.indexNo == int.Parse(item.end)
                                        );
                foreach (Intersection int1 in hits)
                {
                    allHits.Add(int1);
                }
            }
            return allHits;
        }

        // Breaks an input string into individual
        // any sequence of upper case alphabetic and numbers are connected
        // in individual strings.
        public static List<string> DivideUpTaxiLabel(TaxiwaySign taxiwaySign)
        {
            // Builds tokens from runs of A–Z and 0–9 characters, and any other character ends the
            // current token. m and r open a section in which such characters are dropped, and the
            // other separators l, d, x and | close it. Separators are lower case or |, so they
            // never join a token. For example, "lA|B12" gives [A, B12] and "mA1lB" gives [B].
            List<string> names = new List<string>();
            string alphaNum = "";
            int charPs = taxiwaySign.label.Length;
            bool inMandatorySection = false;

            for (int i = 0; i < charPs; i++)
            {
                char c = taxiwaySign.label[i];
                if (IsSeparator(c))
                {
                    if (c == 'm' || c == 'r')
                    {
                        inMandatorySection = true;
                    }
                    else
                    {
                        inMandatorySection = false;
                    }
                }
                if (IsCapitalOrNumeric(taxiwaySign.label.Substring(i, 1)) && inMandatorySection == false)
                {
                    alphaNum = alphaNum + c.ToString();
                    // The last character has no successor to close the token, so a token that runs
                    // to the end of the label is added here.
                    if (i == charPs - 1 && alphaNum.Length > 0)
                    {
                        names.Add(alphaNum);
                    }
                }
                else if (i > 0 && alphaNum.Length > 0)
                {
                    // The first non-token character after a run closes the token.
                    names.Add(alphaNum);
                    alphaNum = "";
                }
                else
                {
                    alphaNum = "";
                }
            }
            return names;
        }


        /// <summary>
        /// Acts as an A–Z or 0–9 test for one character. Because it is a substring check, "AB" also
        /// passes and "" always does.
        /// </summary>
        public static bool IsCapitalOrNumeric(string c)
        {
            return "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789".Contains(c);
        }




        /// <summary>
        /// True when label occurs anywhere in the sign text. string.IndexOf(string) compares using
        /// the current culture, and a null on either side throws.
        /// </summary>
        public static bool TaxiSignContains(TaxiwaySign taxiSign, string label)
        {
            int position = taxiSign.label.IndexOf(label);
            if (position < 0)
                return false;
            return true;

        }
        
        public static List<string> UniqueDesignators(List<string> designators)
        {
            // This subroutine extracts designators that are unique in a list.
            List<string> result = designators.Distinct().ToList();

            return result;
        }
        /// <summary>
        /// m and r are the separators that DivideUpTaxiLabel treats as opening a skipped section.
        /// </summary>
        public static bool IsSeparator(char c)
        {
            return "ldmx|r".Contains(c);
        }

        /// <summary>
        /// Keeps every character not in the list, including letters, digits and |, so
        /// "&lt;A&gt;|[B]" becomes "A|B". Lower-case v is in the list and is removed wherever it
        /// appears.
        /// </summary>
        public static string StripFormatting(string label)
        {
            string result = "";
            string removeChars = "<>^v/'`\\[]";   // removes all formatting characters from a line.
            // But NOT |
            for(int i = 0; i < label.Length; i ++)
            {
                result = result + (!removeChars.Contains(label.Substring(i, 1)) ? label.Substring(i, 1) : "");
            }
            return result;

        }

        public static void testProcedure()
        {
            List<string> names = new List<string>();
            names.Add("Q1");
            names.Add("Z1");
            names.Add("AA");
            names.Add("Z1");

            UniqueDesignators(names);
        }

        public static void testLabelProcessing(string testLabel)
        {
            List<string> strings = DivideUpTaxiLabel(new TaxiwaySign { label = testLabel });
        }

        /// <summary>
        /// Hashes the whole file with the algorithm returned by the parameterless
        /// HashAlgorithm.Create. The using blocks dispose both the algorithm and the stream, and
        /// opening throws if the file is missing.
        /// </summary>
        public static byte[] GetFileHash(string fileName)
        {
            using (HashAlgorithm hashAlg = HashAlgorithm.Create())
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                return hashAlg.ComputeHash(stream);
        }


        /// <summary>
        /// Does the reverse of ConvertIndexToTaxiwayName. An unknown name throws at the .index
        /// access, and a non-numeric index throws in int.Parse.
        /// </summary>
        public static int TaxiDesignatorToNameIndex(string designator)
        {
            return int.Parse(MasterForm.taxiNames.Find(x => x.name == designator).index);
        }

        public static void SetUpPrintout(List<string> lineData)
        {
            // building a print document for the checklist
            // this bit writes a text file because
            //  I did not fin d another way to write to 
            // a draft printer. Writing tpo a preparred file without
            // an existing target got too complicated.
            string fileName = MasterForm.airportID + "TaxiSignChecklist.txt";
            // Writes to the user's Personal folder, replacing any file with the same name, and
            // disposing the writer flushes the lines.
            using (StreamWriter outPutFile = new StreamWriter(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), fileName)))
            {
                foreach (string line in lineData)
                    outPutFile.WriteLine(line);
            }
        }

        /// <summary>
        /// Does the same lookup as ConvertPathNumberToName but without the null check, so an index
        /// with no entry throws at .name.
        /// </summary>
        public static string ConvertIndexToTaxiwayName(string index)
        {
            TaxiName taxiName = MasterForm.taxiNames.Find(x => x.index == index);
            return taxiName.name;
        }

        /// <summary>
        /// Returns a new list of the paths whose name differs from MasterForm.ignoreBlankTaxiways
        /// and leaves the input unchanged.
        /// </summary>
        internal static List<TaxiwayPath> RemoveUnNamedTaxiways(List<TaxiwayPath> taxiwayPaths)
        {
            List<TaxiwayPath> result = new List<TaxiwayPath>();
            foreach (TaxiwayPath taxiway in taxiwayPaths)
            {
                if(taxiway.name != MasterForm.ignoreBlankTaxiways)
                {
                    result.Add(taxiway);
                }

            }
            return result;
        }
    }
}
