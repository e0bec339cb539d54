/*
 * Holds shared constants for the calculator: syntax markers, mathematical and physical constants,
 * and one shared random number generator.
 */
using System;

namespace CalculationE
{
    static class CalcGlobals
    {
        public const String QCALCVERSION = "1.0.1.0";
        public const char ESCAPE_CHAR = '\\';
        public const string COMMENT = "//";
        public const string SCRIPT_STARTER = "#";

        public const double PI = 3.14159265358979323846;
        public const double Phi = 1.61803398874989484820;
        public const double Euler = 2.71828182845904523536;
        public const double GravEarth = 9.80665;//meter/sec²
        public const double Grav = 6.67E-11;   //meter³/(kg*sec²)
        public const double LightSpeed = 2.99792458E+8;//m/sec
        public const double ElField = 8.854187817620389E-12;//C/(Vm)
        public const double EulerMascharoni = 0.5772156649015329;//(Euler_Mascharoni)
        public const double MagField = 1.2566370614359173E-06;//N/A²
        public const double ElecCharge = -1.602177E-19;//C
        /// <summary>
        /// A single System.Random instance shared by every caller. System.Random is not meant for
        /// concurrent use from several threads.
        /// </summary>
        public static Random Randoms = new Random();
    }
}
