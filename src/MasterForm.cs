/*
 * Loads an airport XML file into static lists, then checks that the signs near each junction of a
 * taxiway or runway name every crossing taxiway. Opening a file hashes and loads it and fills the
 * taxiway and runway lists. Picking an entry runs CheckSigns and shows its lines, and the print
 * button runs the same check for every entry into a text file. FileWatcher sets
 * fileContentsChanged, and the one-second timer reloads only when the file's hash has changed. A
 * result line may carry a sign label after a tab, which the owner-drawn list paints in the sign's
 * colours.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace TaxiSignValidator
{
    public partial class MasterForm : Form
    {
        /// <summary>
        /// LoadAirport replaces each list with a new one rather than clearing it; they are public
        /// and static, so the tests read them directly.
        /// </summary>
        public static List<TaxiwayPoint> taxiwayPoints = new List<TaxiwayPoint>();
        public static List<TaxiwayPath> taxiwayPaths = new List<TaxiwayPath>();
        public static List<TaxiName> taxiNames = new List<TaxiName>();
        public static List<Runway> runways = new List<Runway>();
        public static List<TaxiwaySign> taxiwaySigns = new List<TaxiwaySign>();
        public static List<ColorClass> colorClasses = new List<ColorClass>();
        /// <summary>
        /// Not assigned in this file, only reported by ShowAirport; with the test airport it is 5,
        /// counting the blank name too.
        /// </summary>
        public static int taxiNameCount;
        public static string airportID;
        public static string ignoreBlankTaxiways = "0";
        /// <summary>
        /// Set when the watched folder changes; timer1_Tick clears it before reading the file, so a
        /// change that arrives during a reload sets it again for the next tick.
        /// </summary>
        public static bool fileContentsChanged;

        private string fileName;
        /// <summary>
        /// Replaced by ShowAirport before every load; timer1_Tick compares the file's current hash
        /// against it.
        /// </summary>
        private byte[] fileHash = new byte[0];

        public MasterForm()
        {
            InitializeComponent();
            // Sets up the colour schemes that resultsListBox_DrawItem later looks up through
            // TaxiSign.Scheme.
            TaxiSign.AddColorClasses();
        }

        public static void LoadAirport(string fileName)
        {
            // If the file is missing or not well-formed, Load throws before any field changes; a
            // failure in a later step leaves the earlier fields already replaced.
            XElement xe = XElement.Load(fileName);
            airportID = Subs.LoadAirportID(xe);
            taxiNames = Subs.GetTaxiNames(xe);
            runways = Subs.GetRunwayNames(xe);
            taxiwayPoints = Subs.LoadAllTaxiwayPoints(xe);
            taxiwayPaths = Subs.RemoveUnNamedTaxiways(Subs.LoadAllTaxiwayPaths(xe));
            taxiwaySigns = Subs.LoadAllTaxiwaySigns(xe);
        }

        public static List<TaxiName> TaxiwayEntries()
        {
            // Keeps the order and drops null or empty names: "", A, B, C, D gives A, B, C, D.
            return taxiNames.FindAll(x => !string.IsNullOrEmpty(x.name));
        }

        public static List<string> RunwayEntries()
        {
            // Example: 16, L, 34, R gives 16L/34R, and NONE on both ends gives 09-/27-.
            return runways.ConvertAll(r => r.PrimaryRWNo + DesignatorText(r.PriDes) + "/" + r.SecondayRWNo + DesignatorText(r.SecDes));
        }

        private static string DesignatorText(string designator)
        {
            return designator == "NONE" ? "-" : designator;
        }

        // Checks the signs at every intersection of a taxiway (by its TaxiName index) or a runway entry:
        // one line per junction, then one per approach along the chosen path and sign in its box.
        public static List<string> CheckSigns(string indexName, bool runway)
        {
            List<string> lines = new List<string>();
            // A taxiway is chosen by its TaxiName index, so its name is looked up for the text; a
            // runway entry is already its own text.
            string entry = runway ? indexName : Subs.ConvertIndexToTaxiwayName(indexName);
            List<TaxiwayPath> selected = Subs.GetSelectedPath(indexName, runway);

            // Distinct drops repeated junctions using Intersection's own equality.
            foreach (Intersection junction in Subs.PopIntersections(selected, Subs.CountIntersections(3)).Distinct())
            {
                string point = junction.indexNo.ToString();
                List<Paths> linked = Subs.GetLinkedTaxipaths(point);
                // Removes the checked entry itself and blank names, leaving what a sign here
                // should show; for A at point 2 this is B, C.
                List<string> crossing = Subs.UniqueTaxiPath(linked).FindAll(x => x != entry && x != "");
                lines.Add(entry + " at point " + point + ": " + string.Join(", ", crossing));

                // Only linked paths that are also on the selected route, matched by start and end,
                // are checked as approaches.
                foreach (Paths approach in linked.FindAll(p => selected.Exists(s => s.start == p.start && s.end == p.end)))
                {
                    // When the junction is the path's end, BearingAB is reversed, so either way
                    // the bearing points from the junction out along the route.
                    double bearing = approach.end == point ? Bearing.ReverseBearing(approach.BearingAB) : approach.BearingAB;
                    // As the geometry test shows, the box reaches 300 ft from the junction along
                    // the bearing and 150 ft to its right.
                    List<LatLong> box = Subs.BoxCoords(Subs.GetTaxiwayPointLocation(junction.indexNo), 150, 300, bearing);
                    // The heading is the direction of travel toward the junction: bearing 90 gives
                    // 270, and a reversed 359.6 rounds to 360, which % 360 turns into 000.
                    string heading = "    heading " + (Math.Round(Bearing.ReverseBearing(bearing)) % 360).ToString("000") + ": ";
                    // Coordinates are parsed with the invariant culture, so a dot decimal reads
                    // the same under any user culture; an unparsable value throws out of
                    // CheckSigns.
                    List<TaxiwaySign> signs = taxiwaySigns.FindAll(s => Subs.IsPointInPolygon(box,
                        new LatLong { lat = double.Parse(s.lat, CultureInfo.InvariantCulture), lon = double.Parse(s.lon, CultureInfo.InvariantCulture) }));
                    if (signs.Count == 0)
                    {
                        lines.Add(heading + "no sign");
                    }
                    foreach (TaxiwaySign sign in signs)
                    {
                        // Designators are compared as exact text: crossing B, C against sign lAdB,
                        // which has A and B, leaves C missing.
                        List<string> missing = crossing.Except(Subs.UniqueDesignators(Subs.DivideUpTaxiLabel(sign))).ToList();
                        // The tab separates the verdict from the raw label, which
                        // resultsListBox_DrawItem paints in the sign's colours.
                        lines.Add(heading + (missing.Count == 0 ? "OK" : "missing " + string.Join(", ", missing)) + "\t" + sign.label);
                    }
                }
            }
            // Reached only when the route has no junctions; a junction without matching approaches
            // still adds its own line.
            if (lines.Count == 0)
            {
                lines.Add(entry + ": no intersections");
            }
            return lines;
        }

        // Writes the check of every taxiway, then every runway, and returns the file's path.
        public static string PrintChecklist()
        {
            List<string> lines = new List<string>();
            // Taxiways come first in TaxiwayEntries order, then runways in RunwayEntries order, as
            // one list.
            foreach (TaxiName taxiName in TaxiwayEntries())
            {
                lines.AddRange(CheckSigns(taxiName.index, false));
            }
            foreach (string entry in RunwayEntries())
            {
                lines.AddRange(CheckSigns(entry, true));
            }
            Subs.SetUpPrintout(lines);
            // The returned path is built here from airportID: ZTST gives ZTSTTaxiSignChecklist.txt
            // in the Personal folder.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), airportID + "TaxiSignChecklist.txt");
        }

        private void ShowAirport()
        {
            try
            {
                // The hash is stored before the load, so it is kept even when the XML then fails,
                // and later ticks compare against that content.
                fileHash = Subs.GetFileHash(fileName);
                LoadAirport(fileName);
            }
            catch (Exception ex)
            {
                // On any failure the lists, list boxes and print button stay as they were.
                statusLabel.Text = "Cannot read " + fileName + ": " + ex.Message;
                return;
            }
            statusLabel.Text = airportID + ": " + taxiNameCount + " taxiway names, " + runways.Count + " runways, " + taxiwaySigns.Count + " signs";
            // Clearing a list box can change its selection; the SelectedIndexChanged handlers
            // ignore a null selection.
            taxiwayListBox.Items.Clear();
            // This list holds TaxiName objects shown through DisplayMember "name", so its handler
            // can cast the selection back; the runway list holds plain strings.
            taxiwayListBox.Items.AddRange(TaxiwayEntries().ToArray());
            runwayListBox.Items.Clear();
            runwayListBox.Items.AddRange(RunwayEntries().ToArray());
            resultsListBox.Items.Clear();
            // Printing becomes possible only after a load has succeeded, because PrintChecklist
            // reads the loaded lists.
            printButton.Enabled = true;
        }

        private void ShowResults(List<string> lines)
        {
            resultsListBox.Items.Clear();
            resultsListBox.Items.AddRange(lines.ToArray());
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            fileName = openFileDialog1.FileName;
            ShowAirport();
            // The watch covers the file's whole folder and starts even when the first load failed.
            FileWatcher.WatchFile(Path.GetDirectoryName(fileName));
        }

        private void taxiwayListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (taxiwayListBox.SelectedItem != null)
            {
                // CheckSigns takes the taxiway's index, not its name.
                ShowResults(CheckSigns(((TaxiName)taxiwayListBox.SelectedItem).index, false));
            }
        }

        private void runwayListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (runwayListBox.SelectedItem != null)
            {
                ShowResults(CheckSigns((string)runwayListBox.SelectedItem, true));
            }
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            statusLabel.Text = "Checklist written to " + PrintChecklist();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 ticks every 1000 ms, so a change is noticed within about a second.
            if (!fileContentsChanged)
            {
                return;
            }
            fileContentsChanged = false;
            try
            {
                // A save that leaves the bytes unchanged causes no reload; ShowAirport stores the
                // new hash when it runs.
                if (!Subs.GetFileHash(fileName).SequenceEqual(fileHash))
                {
                    ShowAirport();
                }
            }
            catch (IOException)
            {
                // the file is away or locked while it is being saved: look again on the next tick
                fileContentsChanged = true;
            }
        }

        // The text before the tab is drawn plainly, the sign's label after it in the sign's own colours.
        private void resultsListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The background is drawn first; Index is negative when there is no item to draw.
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }
            string[] parts = resultsListBox.Items[e.Index].ToString().Split('\t');
            TextRenderer.DrawText(e.Graphics, parts[0], e.Font, e.Bounds.Location, e.ForeColor);
            if (parts.Length < 2)
            {
                return;
            }
            // The label starts after the plain text plus the width of two spaces in the same font.
            Point at = new Point(e.Bounds.X + TextRenderer.MeasureText(parts[0] + "  ", e.Font).Width, e.Bounds.Y);
            // Until a scheme character appears, the label uses the list's own colours.
            ColorClass scheme = new ColorClass { foreGround = e.ForeColor, backGround = e.BackColor };
            foreach (char c in parts[1])
            {
                if (TaxiSign.IsASchemeFormatChar(c))
                {
                    // Scheme returns null for a character that has no scheme, and the current
                    // colours then stay.
                    scheme = TaxiSign.Scheme(c) ?? scheme;
                }
                else if (TaxiSign.IsPureText(c) || TaxiSign.IsASymbol(c))
                {
                    // Each drawn character gets its own background cell, as wide as the character
                    // measured without padding, and the next character starts right after it.
                    Size size = TextRenderer.MeasureText(c.ToString(), e.Font, Size.Empty, TextFormatFlags.NoPadding);
                    using (SolidBrush back = new SolidBrush(scheme.backGround))
                    {
                        e.Graphics.FillRectangle(back, at.X, at.Y, size.Width, e.Bounds.Height);
                    }
                    TextRenderer.DrawText(e.Graphics, c.ToString(), e.Font, at, scheme.foreGround, TextFormatFlags.NoPadding);
                    at.X += size.Width;
                }
            }
        }
    }
}
