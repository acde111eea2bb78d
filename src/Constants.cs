/*
 * Earth radius and circumference constants, with fixed per-foot degree scales for latitude and
 * longitude.
 */
using System;

namespace TaxiSignValidator
{
    public class Constants
    {
        //in statue miles
        public const double radiusAtEquatorMls = 3963;
        public const double radiusAtPolesMls = 3950;

        public const double radiusAtEquatorYrd = 6974880;
        public const double radiusAtEquatorFt = 20924640;
        public const double radiusAtPolesYrd = 6952000;
        //Circumference = 2 * Math.PI* radiusAtPolesInFeet;
        public const double radiusAtPolesFt = 20856000;

        public const double circumferenceAtEquatorInFeet = 131473390.60602225;
        public const double circumferenceAtPolesInFeet = 131042112.76653746;

        /// <summary>
        /// VectorPosition uses this value and degreesLatPerFt as constant scales, so they do not
        /// vary with latitude.
        /// </summary>
        public const double degreesLonPerFt = 2.7381966673301105E-06;

        public const double degreesLatPerFt = 2.747208453830184E-06;
    }
}
