/*
 * Gives Coordinates extension methods that compute the great-circle distance between two points by
 * the spherical law of cosines. The result is worked out in miles and then converted to the
 * requested unit.
 */
using System;

namespace TaxiSignValidator
{
    public static class CoordinatesDistanceExtensions
    {
        public static double DistanceTo(this Coordinates baseCoordinates, Coordinates targetCoordinates)
        {
            // When no unit is given, the distance is returned in miles.
            return DistanceTo(baseCoordinates, targetCoordinates, UnitOfLength.Miles);
        }
        
        public static double DistanceTo(this Coordinates baseCoordinates, Coordinates targetCoordinates, UnitOfLength unitOfLength)
        {
            var baseRad = Math.PI * baseCoordinates.Latitude / 180;
            var targetRad = Math.PI * targetCoordinates.Latitude / 180;
            var theta = baseCoordinates.Longitude - targetCoordinates.Longitude;
            var thetaRad = Math.PI * theta / 180;

            double dist =
                Math.Sin(baseRad) * Math.Sin(targetRad) + Math.Cos(baseRad) *
                Math.Cos(targetRad) * Math.Cos(thetaRad);
            // Acos turns the cosine of the central angle back into the angle in radians, and the
            // next two steps turn it into degrees and then scale it to miles.
            dist = Math.Acos(dist);

            dist = dist * 180 / Math.PI;
            dist = dist * 60 * 1.1515;

            return unitOfLength.ConvertFromMiles(dist);
        }
}
}
