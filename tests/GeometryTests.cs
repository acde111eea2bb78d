/*
 * Checks the bearing, box and distance helpers against points with known answers: due east along
 * the equator, due north along a meridian, and turns that wrap past 360 or below 0.
 */
using System.Collections.Generic;
using TaxiSignValidator;
using Xunit;

namespace TaxiSignValidator.Tests
{
    public class GeometryTests
    {
        [Fact]
        public void BearingsBoxesAndDistances()
        {
            // Each point is given as latitude then longitude, so this step goes due east along the
            // equator.
            Assert.Equal(90.0, Bearing.DegreeBearing(0, 0, 0, 1), 6);
            Assert.Equal(0.0, Bearing.DegreeBearing(47, 8, 48, 8), 6);
            Assert.Equal(270.0, Bearing.ReverseBearing(90));
            Assert.Equal(0.0, Bearing.ReverseBearing(180));
            // NewBearing adds the turn and wraps the result: 300 + 90 gives 30, and 10 - 20 gives
            // 350.
            Assert.Equal(30.0, Bearing.NewBearing(300, 90));
            Assert.Equal(350.0, Bearing.NewBearing(10, -20));

            // 300 ft north of the start, 150 ft to the east of that line
            LatLong start = new LatLong { lat = 47.0, lon = 8.0 };
            List<LatLong> box = Subs.BoxCoords(start, 150, 300, 0);
            Assert.Equal(4, box.Count);
            // A point north-east of the start is inside, while points west of the line or south of
            // the start are outside.
            Assert.True(Subs.IsPointInPolygon(box, new LatLong { lat = 47.0003, lon = 8.0003 }));
            Assert.False(Subs.IsPointInPolygon(box, new LatLong { lat = 47.0003, lon = 7.9997 }));
            Assert.False(Subs.IsPointInPolygon(box, new LatLong { lat = 46.9997, lon = 8.0003 }));

            // one degree of arc on the 2.0902E7 ft radius, north from 47N and east along the equator
            LatLong north = Bearing.CalcBaseTaxiSignPosition(start, 2.0902E7 * Bearing.ToRad(1), 0);
            Assert.Equal(48.0, north.lat, 6);
            Assert.Equal(8.0, north.lon, 6);
            LatLong east = Bearing.CalcBaseTaxiSignPosition(new LatLong { lat = 0, lon = 8 }, 2.0902E7 * Bearing.ToRad(1), 90);
            Assert.Equal(0.0, east.lat, 6);
            Assert.Equal(9.0, east.lon, 6);

            Coordinates from = new Coordinates { Latitude = 47, Longitude = 8 };
            // DistanceTo is in miles here: one degree of latitude comes to 69.09 to two decimals.
            Assert.Equal(69.09, from.DistanceTo(new Coordinates { Latitude = 48, Longitude = 8 }), 2);
        }
    }
}
