/*
 * Converts angles between degrees and radians by scaling with Math.PI over 180.
 */
using System;


namespace A
{
   public class GSix
    {
        public static double ToDEGREES(double v)
        {
            return (180.0*v) /Math.PI;
        }

        public static double ToRADIANS(double v)
        {
            return (Math.PI*v) /180.0;
        }

    }
}
