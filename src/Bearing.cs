/*
 * Geodesy helpers in degrees and feet that compute the bearing between points, turn bearings
 * around or offset them, and project a point along a bearing. DegreeBearing and the two position
 * methods depend on ToRad, ToDegrees and ToBearing. CalcBaseTaxiSignPosition works on a sphere of
 * fixed radius, while VectorPosition applies the flat per-foot scales from Constants.
 */
using System;
using System.Linq;

namespace TaxiSignValidator
{
    public static class Bearing
    {
        //Calculates the Degree Bearing between two Lat Lon pairs
        public static double DegreeBearing(double lat1, double lon1, double lat2, double lon2)
        {
            // This is the east component of the initial great-circle bearing from point 1 toward
            // point 2, and x below is the north component.
            var y = Math.Cos(ToRad(lat2)) * Math.Sin(ToRad(lon2 - lon1));
            var x = Math.Cos(Bearing.ToRad(lat1)) * Math.Sin(Bearing.ToRad(lat2)) -
                    Math.Sin(Bearing.ToRad(lat1)) * Math.Cos(Bearing.ToRad(lat2)) * Math.Cos(Bearing.ToRad(lon2 - lon1));

            // Atan2 returns a value from -π to π, so a westward result such as -π/2 comes out as
            // 270 rather than -90.
            return ToBearing(Math.Atan2(y, x));
        }

        //Convert from Degrees to Radians
        public static double ToRad(double degrees)
        {
            return degrees * (Math.PI / 180.0);
        }
        //Convert from Radians to Degrees
        public static double ToDegrees(double radians)
        {
            return radians * 180.0 / Math.PI;
        }
        public static double ToBearing(double radians)
        {
            // Adding 360 before the modulo moves negative angles into [0, 360); for example -90
            // becomes 270, and 90 becomes 450 and then 90.
            return (Bearing.ToDegrees(radians) + 360.0) % 360;
        }
        //Calulates the "Back End" position fo the Taxi Sign.  Sets all the taxi signs a set distance from the Start and End nodes of every taxiway at a specified height.  
        public static LatLong CalcBaseTaxiSignPosition(LatLong initialPosition, double Distance, double bearing)
        {

            LatLong latLong = new LatLong();
            double initialLatitude = initialPosition.lat;
            double initialLongitude = initialPosition.lon;
            // Distance is divided by this radius to turn feet into an angular distance in radians.
            double earthRadiusFt = 2.0902E7;

            //propogates the current taxisign forward by the distance from the heading

            double lat = Bearing.ToDegrees(Math.Asin(Math.Sin(Bearing.ToRad(initialLatitude)) * Math.Cos(Distance / earthRadiusFt) +
            Math.Cos(Bearing.ToRad(initialLatitude)) * Math.Sin(Distance / earthRadiusFt) * Math.Cos(Bearing.ToRad(bearing))));

            // The new latitude must be computed first because this longitude step reads it back
            // through ToRad(lat); the longitude is not wrapped into -180..180.
            double lon = initialLongitude + Bearing.ToDegrees(Math.Atan2(Math.Sin(Bearing.ToRad(bearing)) * Math.Sin(Distance / earthRadiusFt) * Math.Cos(Bearing.ToRad(initialLatitude)),
            Math.Cos(Distance / earthRadiusFt) - Math.Sin(Bearing.ToRad(initialLatitude)) * Math.Sin(Bearing.ToRad(lat))));

            latLong.lat = lat;
            latLong.lon = lon;

            return latLong;
        }

        public static LatLong VectorPosition(LatLong initPosition, double distance, double bearing)
        {
            LatLong latLong = new LatLong();
            // xDist is the northward offset in feet and yDist the eastward one, so a bearing of 90
            // and a distance of 100 give xDist ≈ 0 and yDist = 100, which adds about 0.000274
            // degrees of longitude.
            double xDist = distance * Math.Cos(Bearing.ToRad(bearing));
            double yDist = distance * Math.Sin(Bearing.ToRad(bearing));

            // The same degrees-per-foot scale applies at every latitude, so this is only a flat
            // approximation over short distances.
            double lat = initPosition.lat + (xDist * Constants.degreesLatPerFt);
            double lon = initPosition.lon + Constants.degreesLonPerFt * yDist;

            latLong.lat = lat;
            latLong.lon = lon;

            return latLong;
        }

        public static double ReverseBearing(double bearing)
        {
            // This expects a bearing in [0, 360]: 200 gives 20, 90 gives 270, and 180 gives 0.
            if (bearing - 180 >= 0)
            {
                return bearing - 180;
            }
            else
            {
                return bearing + 180;
            }
        }

        public static double NewBearing(double originalBearing, double changeAngle)
        {
            // A negative change becomes the equivalent clockwise turn, so -30 becomes 330;
            // originalBearing 10 then gives 340.
            changeAngle = changeAngle < 0 ? changeAngle + 360 : changeAngle;
            if (originalBearing + changeAngle <= 360)
            {
                return originalBearing + changeAngle;
            }
            else
            {
                // Here the sum is above 360 and wraps, so originalBearing 350 with changeAngle 20
                // gives -10 + 20 = 10.
                return (originalBearing - 360) + changeAngle;
            }
        }
    }
}
