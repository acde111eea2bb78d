using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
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
            MasterForm.LoadAirport(AirportFile);
        }

        [Fact]
        public void LoadAirportFillsTheLists()
        {
            Assert.Equal("ZTST", MasterForm.airportID);
            Assert.Equal("0", MasterForm.ignoreBlankTaxiways);
            Assert.Equal(new[] { "", "A", "B", "C", "D" }, MasterForm.taxiNames.Select(x => x.name));
            Assert.Equal(5, MasterForm.taxiNameCount);
            Assert.Equal(new[] { "A", "B", "C", "D" }, MasterForm.TaxiwayEntries().Select(x => x.name));
            Assert.Equal(new[] { "16L/34R", "09-/27-", "18C/36C" }, MasterForm.RunwayEntries());
            Assert.Equal(9, MasterForm.taxiwayPoints.Count);
            Assert.Equal(new[] { "1-2", "2-3", "2-4", "5-2", "3-12", "8-3", "3-9" },
                MasterForm.taxiwayPaths.Select(x => x.start + "-" + x.end));
            Assert.Equal(new[] { "dB^lAdCv", "lAdB", "m16L-34RdA<dD>" }, MasterForm.taxiwaySigns.Select(x => x.label));
        }

        [Fact]
        public void CheckSignsOfATaxiwayAndOfRunways()
        {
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
            Assert.Equal(new[] { "09-/27-: no intersections" }, MasterForm.CheckSigns("09-/27-", true));
        }

        [Fact]
        public void LabelsSplitIntoDesignators()
        {
            Assert.Equal(new[] { "A", "B" }, Subs.DivideUpTaxiLabel(new TaxiwaySign { label = "lAdB>" }));
            Assert.Equal(new[] { "A12", "B" }, Subs.DivideUpTaxiLabel(new TaxiwaySign { label = "m16L-34RlA12dB" }));
            Assert.Equal(new[] { "B", "A" }, Subs.UniqueDesignators(Subs.DivideUpTaxiLabel(new TaxiwaySign { label = "dB<lAdB>" })));
        }

        [Fact]
        public void FormSetsUpTheSignColours()
        {
            using (new MasterForm())
            {
                Assert.Equal(new[] { Color.Yellow, Color.Black }, Colours('l'));
                Assert.Equal(new[] { Color.Black, Color.Yellow }, Colours('d'));
                Assert.Equal(new[] { Color.White, Color.Red }, Colours('m'));
                Assert.Equal(new[] { Color.White, Color.Red }, Colours('r'));
                Assert.Equal(new[] { Color.White, Color.Black }, Colours('i'));
                Assert.Null(TaxiSign.Scheme('x'));
            }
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
                Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ZTSTTaxiSignChecklist.txt"), file);
                List<string> expected = new List<string>();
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
                MasterForm.fileContentsChanged = false;
                FileWatcher.WatchFile(folder);
                File.WriteAllText(copy, File.ReadAllText(copy).Replace("name=\"D\"", "name=\"E\""));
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
