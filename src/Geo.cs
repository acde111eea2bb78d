/*
 * Projects a start point along a great circle by an initial bearing in radians and a distance in
 * feet, returning the end point in degrees. The degree and radian conversion helpers support that
 * projection.
 */
using System;

namespace TaxiSignValidator
{
    public class Geo
    {
        public static LatLong FindPointAtDistanceFrom(LatLong startPoint, double initialBearingRadians, double distanceFeet)
        {
            LatLong latLong = new LatLong();
            // The distance in feet is divided by this value to get the angular distance in
            // radians; its sine and cosine are reused in both formulas below.
            double distRatio = distanceFeet / 20902231;
            double distRatioSine = Math.Sin( distRatio);
            double distRatioCosine = Math.Cos(distRatio);

            double startLatRad = DegreesToRadians(startPoint.lat);
            double startLonRad = DegreesToRadians(startPoint.lon);

            double startLatCos = Math.Cos(startLatRad);
            double startLatSin = Math.Sin(startLatRad);

            // The end latitude is computed before the longitude because the longitude's Atan2 term
            // reads Math.Sin(endLatRads).
            double endLatRads = Math.Asin((startLatSin * distRatioCosine) + (startLatCos * distRatioSine * Math.Cos(initialBearingRadians)));
            double endLonRads = startLonRad
                + Math.Atan2(
                    Math.Sin(initialBearingRadians) * distRatioSine * startLatCos,
                    distRatioCosine - startLatSin * Math.Sin(endLatRads));

            latLong.lat = RadiansToDegrees(endLatRads);
            // The longitude is returned unwrapped, so near the antimeridian it can fall outside
            // -180..180.
            latLong.lon = RadiansToDegrees(endLonRads);

            return latLong;
        }

        public static double DegreesToRadians(double degrees)
        {
            const double degToRadFactor = Math.PI / 180;
            return degrees * degToRadFactor;
        }

        public static double RadiansToDegrees(double radians)
        {
            const double radToDegFactor = 180 / Math.PI;
            return radians * radToDegFactor;
        }

    }
}
