/*
 * Runs the form's static checks against the test airport.xml in the working folder, and each test
 * reloads that file through the constructor. The tests cover the loaded lists, the sign check for
 * a taxiway and for runways, the splitting of labels into designators, the colour schemes and the
 * printed checklist. They also follow the reload path through ShowAirport, timer1_Tick and the
 * file watcher on temporary copies. The form's private steps are reached by reflection through
 * Call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using TaxiSignValidator;
using Xunit;

namespace TaxiSignValidator.Tests
{
    // MasterForm's state is static: these tests run one after another in this class.
    public class MasterFormTests
    {
        private const string AirportFile = "airport.xml";

        public MasterFormTests()
        {
            // xUnit builds a new instance for every test, so each test starts from a fresh load of
            // the same file.
            MasterForm.LoadAirport(AirportFile);
        }

        [Fact]
        public void LoadAirportFillsTheLists()
        {
            Assert.Equal("ZTST", MasterForm.airportID);
            Assert.Equal("0", MasterForm.ignoreBlankTaxiways);
            // The first name is blank: taxiNameCount counts it and TaxiwayEntries leaves it out.
            Assert.Equal(new[] { "", "A", "B", "C", "D" }, MasterForm.taxiNames.Select(x => x.name));
            Assert.Equal(5, MasterForm.taxiNameCount);
            Assert.Equal(new[] { "A", "B", "C", "D" }, MasterForm.TaxiwayEntries().Select(x => x.name));
            // Runway 09/27 has NONE on both ends, which is shown as a dash.
            Assert.Equal(new[] { "16L/34R", "09-/27-", "18C/36C" }, MasterForm.RunwayEntries());
            Assert.Equal(9, MasterForm.taxiwayPoints.Count);
            // The seven paths that remain after RemoveUnNamedTaxiways.
            Assert.Equal(new[] { "1-2", "2-3", "2-4", "5-2", "3-12", "8-3", "3-9" },
                MasterForm.taxiwayPaths.Select(x => x.start + "-" + x.end));
            Assert.Equal(new[] { "dB^lAdCv", "lAdB", "m16L-34RdA<dD>" }, MasterForm.taxiwaySigns.Select(x => x.label));
        }

        [Fact]
        public void CheckSignsOfATaxiwayAndOfRunways()
        {
            // Index 2 is taxiway A. From 270 the sign lAdB shows only A and B, so C is missing;
            // from 090 the sign shows both B and C.
            Assert.Equal(new[]
            {
                "A at point 2: B, C",
                "    heading 270: missing C\tlAdB",
                "    heading 090: OK\tdB^lAdCv",
                "A at point 3: D",
                "    heading 090: no sign",
            }, MasterForm.CheckSigns("2", false));
            Assert.Equal(new[]
            {
                "16L/34R at point 3: D, A",
                "    heading 000: no sign",
                "    heading 180: OK\tm16L-34RdA<dD>",
            }, MasterForm.CheckSigns("16L/34R", true));
            // A runway that crosses nothing gives the single no-intersections line.
            Assert.Equal(new[] { "09-/27-: no intersections" }, MasterForm.CheckSigns("09-/27-", true));

            // the file's coordinates use a dot whatever the user's culture
            List<string> taxiwayA = MasterForm.CheckSigns("2", false);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, yet the file's coordinates must still parse to
            // the same lines.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(taxiwayA, MasterForm.CheckSigns("2", false));
            }
            finally
            {
                // The culture is restored in finally, so later tests on this thread keep their
                // own.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LabelsSplitIntoDesignators()
        {
            // Designators are the names after each l or d; arrows and the runway text after m are
            // left out, as these cases show.
            Assert.Equal(new[] { "A", "B" }, Subs.DivideUpTaxiLabel(new TaxiwaySign { label = "lAdB>" }));
            Assert.Equal(new[] { "A12", "B" }, Subs.DivideUpTaxiLabel(new TaxiwaySign { label = "m16L-34RlA12dB" }));
            // UniqueDesignators keeps the first of each repeat in order: B, A, B gives B, A.
            Assert.Equal(new[] { "B", "A" }, Subs.UniqueDesignators(Subs.DivideUpTaxiLabel(new TaxiwaySign { label = "dB<lAdB>" })));
            Assert.Equal(new[] { "A" }, Subs.DivideUpTaxiLabel(new TaxiwaySign { label = "lAm16-34" }));
            Assert.True(Subs.TaxiSignContains(new TaxiwaySign { label = "lAdB" }, "lA"));
        }

        [Fact]
        public void FormSetsUpTheSignColours()
        {
            using (new MasterForm())
            {
                // Each pair is foreground then background, as Colours returns them.
                Assert.Equal(new[] { Color.Yellow, Color.Black }, Colours('l'));
                Assert.Equal(new[] { Color.Black, Color.Yellow }, Colours('d'));
                Assert.Equal(new[] { Color.White, Color.Red }, Colours('m'));
                Assert.Equal(new[] { Color.White, Color.Red }, Colours('r'));
                Assert.Equal(new[] { Color.White, Color.Black }, Colours('i'));
                // A character without a scheme gives null, which DrawItem takes as "keep the
                // current colours".
                Assert.Null(TaxiSign.Scheme('x'));
            }
        }

        [Fact]
        public void AFileThatCannotBeReadIsReportedAndLookedAtAgain()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            using (MasterForm form = new MasterForm())
            {
                try
                {
                    string file = Path.Combine(folder, AirportFile);
                    // Truncated XML makes the load throw inside ShowAirport, which reports it in
                    // the label found by its designer Name.
                    File.WriteAllText(file, "<FSData><Airport ident=\"BAD\">");
                    Call(form, "ShowAirport", file);
                    Assert.StartsWith("Cannot read " + file, form.Controls["statusLabel"].Text);

                    File.Delete(file);
                    MasterForm.fileContentsChanged = true;
                    // With the file deleted, hashing throws an IOException, so the tick sets the
                    // flag again for another try.
                    Call(form, "timer1_Tick", file);
                    Assert.True(MasterForm.fileContentsChanged);
                    File.Copy(AirportFile, file);
                    // The good copy hashes differently from the truncated file stored earlier, so
                    // this tick reloads and the status shows ZTST.
                    Call(form, "timer1_Tick", file);
                    Assert.False(MasterForm.fileContentsChanged);
                    Assert.StartsWith("ZTST:", form.Controls["statusLabel"].Text);
                }
                finally
                {
                    // The temporary folder is removed even when an assertion fails.
                    Directory.Delete(folder, true);
                }
            }
        }

        // Runs one of the window's own steps on the file, as opening it or its timer does.
        private static void Call(MasterForm form, string step, string file)
        {
            // fileName is private, so it is set by reflection before the step runs.
            typeof(MasterForm).GetField("fileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, file);
            MethodInfo method = typeof(MasterForm).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance);
            // Event handlers take a sender and EventArgs, while ShowAirport takes no arguments.
            method.Invoke(form, method.GetParameters().Length == 0 ? null : new object[] { form, EventArgs.Empty });
        }

        private static Color[] Colours(char c)
        {
            return new[] { TaxiSign.Scheme(c).foreGround, TaxiSign.Scheme(c).backGround };
        }

        [Fact]
        public void PrintChecklistWritesEveryTaxiwayThenEveryRunway()
        {
            string file = MasterForm.PrintChecklist();
            try
            {
                // The path is the Personal folder plus the airport ID and a fixed suffix.
                Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ZTSTTaxiSignChecklist.txt"), file);
                List<string> expected = new List<string>();
                // These are the TaxiName indexes of A, B, C and D, so the expected lines follow
                // TaxiwayEntries order and then the runways.
                foreach (string index in new[] { "2", "1", "3", "4" })
                {
                    expected.AddRange(MasterForm.CheckSigns(index, false));
                }
                foreach (string entry in new[] { "16L/34R", "09-/27-", "18C/36C" })
                {
                    expected.AddRange(MasterForm.CheckSigns(entry, true));
                }
                Assert.Equal(expected, File.ReadAllLines(file));
            }
            finally
            {
                // The checklist is deleted afterwards, since it is written to the user's Personal
                // folder.
                File.Delete(file);
            }
        }

        [Fact]
        public void ChangingTheFileSetsTheFlagAndTheHash()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                string copy = Path.Combine(folder, AirportFile);
                File.Copy(AirportFile, copy);
                byte[] before = Subs.GetFileHash(copy);
                // The flag is static and an earlier test may have left it set, so it is cleared
                // before watching starts.
                MasterForm.fileContentsChanged = false;
                FileWatcher.WatchFile(folder);
                // Renaming taxiway D to E changes the file's bytes, and so also its hash.
                File.WriteAllText(copy, File.ReadAllText(copy).Replace("name=\"D\"", "name=\"E\""));
                // Waits up to 50 × 100 ms, five seconds in all, for the watcher to set the flag.
                for (int i = 0; i < 50 && !MasterForm.fileContentsChanged; i++)
                {
                    Thread.Sleep(100);
                }
                Assert.True(MasterForm.fileContentsChanged);
                Assert.NotEqual(before, Subs.GetFileHash(copy));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
