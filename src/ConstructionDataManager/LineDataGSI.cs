/*
 * Parses one line of fixed-width words into a record of point ID, block number, coordinates,
 * descriptor and code-block text. The first character sets the layout: a leading '*' means
 * 16-character data after a one-character offset, otherwise 8-character data with no offset. Each
 * word's two-character index chooses the field it fills. Coordinate words are scaled by a divisor
 * taken from their unit digit. Fields whose words are absent keep their defaults, and the IsNull
 * flags record which coordinates were read.
 */
namespace ConstructionDataManager
{
	public class LineDataGSI
	{
		public long blockNumber;

		public string pointID = string.Empty;
		public string descriptor = string.Empty;
		public string descMeasure = string.Empty;

		public bool eastIsMeter = true;
		public bool eastIsNull = true;
		public bool northIsMeter = true;
		public bool northIsNull = true;
		public bool heightIsMeter = true;
		public bool heightIsNull = true;

		public bool bIsCodeBlock = false;

		public double east;
		public double north;
		public double height;


		public static LineDataGSI ParseLineGSI( string line )
		{
			// Empty input returns null rather than an empty record; a null string would throw
			// here.
			if( line.Length == 0 )
				return null;

			int offset = 1;
			int offsetSth = 16;

			if( !line.StartsWith( "*" ) )
			{
				offset = 0;
				offsetSth = 8;
			}

			LineDataGSI result = new LineDataGSI();

			// Integer division drops a trailing partial word; e.g. a 50-character line with '*'
			// has words of 24 characters, so 2 words are read.
			int count = line.Length / ( offsetSth + 8 );
			for( int i=0; i<count; i++ )
			{
				int zusatzfaktor = 1000;
				bool meterwerte = true;

				string wordIndex = line.Substring( i * ( offsetSth + 8 ) + offset, 2 );
				if( wordIndex == "81" || wordIndex == "82" || wordIndex == "83" || wordIndex == "84" || wordIndex == "85" || wordIndex == "86" )
				{
					string unitDigit;
					unitDigit = line.Substring( i * ( offsetSth + 8 ) + 5 + offset, 1 );
					// Unit digits 6 and 7 divide by 10000, 8 by 100000, and any other digit keeps
					// 1000.
					switch( unitDigit )
					{
						case "6":
						case "7":
							zusatzfaktor = 10000;
							break;
						case "8":
							zusatzfaktor = 100000;
							break;
					}

					// Only digits 1 and 7 clear the meter flag; an unlisted digit leaves it true.
					switch( unitDigit )
					{
						case "0":
						case "6":
						case "8":
							meterwerte = true;
							break;
						case "1":
						case "7":
							meterwerte = false;
							break;
					}
				}

				switch( wordIndex )
				{
					case "11":
						try
						{
							// A failed parse is swallowed, so blockNumber stays 0 and the point ID
							// is still read.
							result.blockNumber = int.Parse( line.Substring( i * ( offsetSth + 8 ) + 2 + offset, 4 ) );
						}
						catch { };
						result.pointID = line.Substring(i*(offsetSth + 8) + 7 + offset, offsetSth);
						result.pointID = result.pointID.TrimStart('0');
						break;
					case "81":
					case "84":
						result.eastIsNull = false;
						// The value is a sign plus data, offsetSth+1 characters from position 6 of
						// the word; e.g. '+00012345' with unit digit 0 gives 12345 / 1000 =
						// 12.345.
						result.east = System.Convert.ToDouble( line.Substring(i*(offsetSth + 8) + 6 + offset, offsetSth + 1) );
						result.east /= zusatzfaktor;
						result.eastIsMeter = meterwerte;
						break;
					case "82":
					case "85":
						result.northIsNull = false;
						result.north = System.Convert.ToDouble( line.Substring(i*(offsetSth + 8) + 6 + offset, offsetSth + 1) );
						result.north /= zusatzfaktor;
						result.northIsMeter = meterwerte;
						break;
					case "83":
					case "86":
						result.heightIsNull = false;
						result.height = System.Convert.ToDouble( line.Substring(i*(offsetSth + 8) + 6 + offset, offsetSth + 1) );
						result.height /= zusatzfaktor;
						result.heightIsMeter = meterwerte;
						break;
					case "71":
						result.descriptor= line.Substring(i*(offsetSth + 8) + 7 + offset, offsetSth);
						result.descriptor = result.descriptor.TrimStart('0');
						break;
					case "41":
						result.descMeasure = line.Substring(i*(offsetSth + 8) + 7 + offset, offsetSth);
						result.descMeasure = result.descMeasure.TrimStart('0');
						// Zeros are trimmed before minus signs, so '-0005' ends up as '0005'.
						result.descMeasure = result.descMeasure.TrimStart('-');
						result.bIsCodeBlock = true;
						break;		
				}
			}

			return result;
		}
	}
}
