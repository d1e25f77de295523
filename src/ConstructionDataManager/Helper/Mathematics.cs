/*
 * Rounds a value half away from zero to a multiple of a step, or to a whole number.
 */
using System;

namespace ConstructionDataManager.Helper
{
	public class Mathematics
	{
		public static double RoundDouble( double dValue, double dRoundTo )
		{
			if (dRoundTo <= 0)
			{
				return dValue;
			}

			double dSign = ( dValue >= 0 ) ? 1 : -1;
			// Example: -2.5 with step 1 gives Floor(2.5 + 0.5) = 3, then the sign makes it -3.
			double dAbsoluteResult = Math.Floor( Math.Abs( dValue ) / dRoundTo + 0.5 ) * dRoundTo;

			return ( dAbsoluteResult * dSign );
		}	

		public static long RoundToInt( double dValue )
		{
			return (long)RoundDouble( dValue, 1 );
		}

    }
}
