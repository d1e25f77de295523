namespace ConstructionDataManager.FileUpload
{
	#region System-Using-Directives
    using System;
    using System.Text;
    using System.Web;
    using System.Media;    
	using System.Windows.Forms;
	using System.Data;
	using System.IO;
	#endregion

	internal class FileHeaderCheck
	{

		#region constants

		/// <summary>
		/// With both name lengths 0, the fixed fields from offset 0 through Reserved2 add up to
		/// exactly 40 bytes.
		/// </summary>
		internal const uint MIN_HEADER_LENGTH = 40;
		/*!< File header minimum length. */

		#endregion constants
		#region "Internal parameters"


		#region Header length

		private uint m_HeaderLength;

		#endregion Header length

		#region Content type

		private uint m_ContentType;

		#endregion Content type

		#region Release number

		private uint m_ReleaseNumber;

		#endregion Release number

		#region Version number

		private uint m_VersionNumber;

		#endregion Version number

		#region Log name length

		private uint m_LogNameLength;

		#endregion Log name length

		#region Log name

		private string m_LogName;

		#endregion Log name

		#region Body length

		private uint m_BodyLength;

		#endregion Body length

		#region Checksum body

		private uint m_ChecksumBody;

		#endregion Checksum body

		#region Offset body

		private uint m_OffsetBody;

		#endregion Offset body

		#region Header release number

		private uint m_HeaderRelease;

		#endregion Header release number

		#region Header version number

		private uint m_HeaderVersion;

		#endregion Header version number

		#region Checksum header

		private uint m_ChecksumHeader;

		#endregion Checksum header

		#region Build number

		private uint m_BuildNumber;

		#endregion Build number

		#region Day

		private uint m_Day;

		#endregion Day

		#region Month

		private uint m_Month;

		#endregion Month

		#region Year

		private uint m_Year;

		#endregion Year

		#region Length native log name

		private uint m_LengthNativeLogName;

		#endregion Length native log name

		#region Native log name

		private string m_NativeLogName;

		#endregion Native log name

		#region Reserved 1

		private uint m_Reserved1;

		#endregion Reserved 1

		#region Reserved 2

		private uint m_Reserved2;

		#endregion Reserved 2

		#region Language

		private string m_Language;

		#endregion Language

		#endregion
		/// <summary>
		/// Every field is reset first, so a failed or partial parse never keeps values from a file
		/// read earlier.
		/// </summary>
		private void clearClassData()
		{
			m_HeaderLength = 0;
			m_ContentType = 0;
			m_ReleaseNumber = 0;
			m_VersionNumber = 0;
			m_LogNameLength = 0;
			m_LogName = "";
			m_BodyLength = 0;
			m_ChecksumBody = 0;
			m_OffsetBody = 0;
			m_HeaderRelease = 0;
			m_HeaderVersion = 0;
			m_ChecksumHeader = 0;
			m_BuildNumber = 0;
			m_Day = 0;
			m_Month = 0;
			m_Year = 0;
			m_LengthNativeLogName = 0;
			m_NativeLogName = "";
			m_Reserved1 = 0;
			m_Reserved2 = 0;
			m_Language = "";
		}

		/// <summary>
		/// Update header from File
		/// </summary>
		/// <param name="filename">Filename for header update</param>
		/// <returns>true, if update are ok </returns>
		public bool UpdatefileInformations(string filename)
		{
			uint offs = 0;
			clearClassData();

			// Loads the whole file. I/O exceptions, such as for a missing file, reach the caller.
			var dat = File.ReadAllBytes(filename);

			// read Header length (first 2 byte) is header length
			if (dat.Length >= 2)
			{
				// Read from offset 0. With fewer than 2 bytes the length stays 0 and the check
				// below fails.
				m_HeaderLength = getUint2(dat, offs);
				offs += 2;
			}
			// file header must contain 40 bytes 
			if ((dat.Length >= FileHeaderCheck.MIN_HEADER_LENGTH) && (m_HeaderLength >= FileHeaderCheck.MIN_HEADER_LENGTH))
			{

				// ctype
				// Read BYTE uint 16, content type at file header
				m_ContentType = getUint2(dat, offs);
				offs += 2;

				//Release Number: Reads the release number from the file header structure.
				//The release info is packed into 16 bit. The release is packed as follows:
				//Bit  0 -  6(7 bits)   Release (7bits)
				//Bit  7            Special releases (1bit)
				//Bit  8 - 12(5 Bit)   Beta release (5bit)
				//Bit 13 - 15(3 Bit)   Alpha release (3Bit)

				m_ReleaseNumber = getUint2(dat, offs);
				offs += 2;

				//Version number of the file header (not the version of the content of the file!).
				//Version is one letter, beginning from a (of course, this field is not defined for 
				//files shorter than 7 bytes)
				m_VersionNumber = getUint2(dat, offs);
				offs += 2;

				//Length of the name of the file content contained in the next field. If zero, the
				//next field is not present.

				m_LogNameLength = getUint1(dat, offs);
				offs++;
				// The fixed fields and the log name must lie inside the file.
				if (dat.Length < MIN_HEADER_LENGTH + m_LogNameLength)
				{
					return false;
				}

				//char LogName[0]
				//Optional name of the file content. If present, it is automatically written to the specified
				//Offset.

				m_LogName = getString(dat, offs, m_LogNameLength);
				// This field has a variable length, so every later offset moves by it. An 8-byte
				// "Language" name puts the end of Reserved2 at byte 48, not 40.
				offs += m_LogNameLength;

				// UINT32, LE Length of body in bytes
				m_BodyLength = getUint4(dat, offs);
				offs += 4;

				//UINT16, LE Checksum (sum of all byte) of first (not EOM) body block
				m_ChecksumBody = getUint2(dat, offs);
				offs += 2;

				//UINT32, LE Absolute address of start of body, default 0x800000
				m_OffsetBody = getUint4(dat, offs);
				offs += 4;

				//BYTE Header release number
				m_HeaderRelease = getUint1(dat, offs);
				offs++;

				//BYTE Header version number
				m_HeaderVersion = getUint1(dat, offs);
				offs++;

				//UINT16, LE Checksum (sum of all bytes) of this header
				m_ChecksumHeader = getUint2(dat, offs);
				offs += 2;

				//UINT32, LE Build number
				m_BuildNumber = getUint4(dat, offs);
				offs += 4;

				//  BYTE Day of build
				m_Day = getUint1(dat, offs);
				offs++;

				//BYTE Month of build (January=1)
				m_Month = getUint1(dat, offs);
				offs++;

				//UINT16, LE Year of build
				m_Year = getUint2(dat, offs);
				offs += 2;

				//BYTE Length of log name in native encoding
				m_LengthNativeLogName = getUint1(dat, offs);
				offs++;
				// The native name and the two reserved fields must lie inside the file too.
				if (dat.Length < offs + m_LengthNativeLogName + 8)
				{
					return false;
				}

				//Log name in native encoding
				m_NativeLogName = getString(dat, offs, m_LengthNativeLogName);
				// The native name length shifts the reserved fields, just as the log name length
				// does above.
				offs += m_LengthNativeLogName;


				//UINT32 Reserved for future use, must be set to 0
				m_Reserved1 = getUint4(dat, offs);
				offs += 4;

				//UINT32 Reserved for future use, must be set to 0
				m_Reserved2 = getUint4(dat, offs);
				offs += 4;


				// Only for Language File type will be read
				if (m_LogName == Constants.langName)
				{
					// Start at m_HeaderLength + Log Message Type + Log Offset + Log length 
					offs = m_HeaderLength;
					// The language block starts at the header length declared in the file, not at
					// the byte where parsing stopped. Four 16-bit fields are skipped here, 8 bytes
					// in all.
					offs += 2; // Log Message type
					offs += 2; // Log Offset
					offs += 2; // Log length
					offs += 2; // Log Message type
					// A language block beyond the end of the file is not read.
					if (dat.Length <= offs)
					{
						return false;
					}


					// Read number of Language Identifiers
					uint numLang;
					// This is a one-byte count from 0 to 255. It is used as the number of bytes of
					// the string that follows.
					numLang = getUint1(dat, offs);
					offs++;
					if (dat.Length < offs + numLang)
					{
						return false;
					}

					// Only language files set this. For other files it keeps the empty value from
					// clearClassData.
					m_Language = getString(dat, offs, numLang);
				}

				return true;
			}
			else
			{
				// Returned when the file is under 40 bytes or declares a header shorter than
				// MIN_HEADER_LENGTH. Fields other than the header length keep their cleared
				// values.
				return false;
			}

		}

		/// <summary>
		/// Read data from byte[] and convert it to BYTE 
		/// </summary>
		/// <param name="data">byte[] data</param>
		/// <param name="startpos">position</param>
		/// <returns>uint as data </returns>
		private uint getUint1(byte[] data, uint startpos)
		{
			// The high byte stays 0, so the result is data[startpos], in the range 0 to 255.
			byte[] ui2Temp = new byte[2];

			ui2Temp[0] = data[startpos];

			return System.BitConverter.ToUInt16(ui2Temp, 0);
		}

		/// <summary>
		/// Read data from byte[] and convert it to uint 16
		/// </summary>
		/// <param name="data">byte[] data</param>
		/// <param name="startpos">position</param>
		/// <returns>uint 16 as byte[2]</returns>
		private uint getUint2(byte[] data, uint startpos)
		{
			byte[] ui2Temp = new byte[2];

			ui2Temp[0] = data[startpos];
			ui2Temp[1] = data[startpos + 1];

			// BitConverter uses host byte order, which is little-endian on x86 and x64 Windows and
			// matches the LE header fields.
			return System.BitConverter.ToUInt16(ui2Temp, 0);
		}

		/// <summary>
		/// Read four bytes from file and convert to uint32
		/// </summary>
		/// <param name="data">byte[] data</param>
		/// <param name="startpos">file position</param>
		/// <returns>uint 32 as byte[4]</returns>
		private uint getUint4(byte[] data, uint startpos)
		{
			byte[] ui4Temp = new byte[4];

			ui4Temp[0] = data[startpos];
			ui4Temp[1] = data[startpos + 1];
			ui4Temp[2] = data[startpos + 2];
			ui4Temp[3] = data[startpos + 3];

			// Same host-order decoding as getUint2. Bytes 01 00 00 00 give 1 on a little-endian
			// host.
			return System.BitConverter.ToUInt32(ui4Temp, 0);
		}

		/// <summary>
		/// Read len Byte from file at position and convert to string
		/// </summary>
		/// <param name="data">byte[] data</param>
		/// <param name="startpos">file position</param>
		/// <param name="length">count of characters</param>
		/// <returns>string</returns>
		private string getString(byte[] data, uint startpos, uint length)
		{
			byte[] str = new byte[length];
			// A length of 0 gives an empty string. A range beyond the array makes BlockCopy throw
			// ArgumentException.
			System.Buffer.BlockCopy(data, (int) startpos, str, 0, (int) length);
			// Invalid UTF-8 sequences decode to U+FFFD instead of throwing.
			return System.Text.Encoding.GetEncoding ("utf-8").GetString(str);
		}

		#region header infos


		/// <summary>
		/// Read property ContentType
		/// </summary>
		/// <returns>ContentType</returns>
		public uint ContentType
		{
			get { return m_ContentType; }
		}

		/// <summary>
		/// Read property LogicalName
		/// </summary>
		/// <returns>log name</returns>
		public string LogicalName
		{
			get { return m_LogName; }
		}


		// Converts the packed number to version, release, special info and build number
		void getVers(ref ushort VersionNr, ref ushort ReleaseNr, ref byte SpecialInfo, ref ushort BuildNr, uint packedNumber)
		{
			// Convert ReleaseInfo
			uint ConvertedNumber = packedNumber;

			// Bit layout from bit 0: 12 bits build, 4 bits ignored, 3 bits special, 7 bits
			// release, top 6 bits version. Example: 0x0829000A gives build 10, special 1, release
			// 5, version 2.
			BuildNr = (ushort) (ConvertedNumber & 0x0FFF); // 12 Bit
			ConvertedNumber = ConvertedNumber >> 12;

			// Bits 12 to 15 are dropped and appear in no output.
			ConvertedNumber = ConvertedNumber >> 4;

			SpecialInfo = (byte) (ConvertedNumber & 0x07); //  3 Bit
			ConvertedNumber = ConvertedNumber >> 3;

			ReleaseNr = (ushort)(ConvertedNumber & 0x07F); //  7 Bit
			ConvertedNumber = ConvertedNumber >> 7;

			// After 26 bits of shifting only the top 6 remain, so the version is at most 63.
			VersionNr = (ushort) ConvertedNumber; //  6 Bit =16
		}

		private string VersionToString(uint packedNumber)
		{
			ushort VersionNr = 0;
			ushort ReleaseNr = 0;
			byte SpecialInfo = 0;
			ushort BuildNr = 0;

			getVers(ref VersionNr, ref ReleaseNr, ref SpecialInfo, ref BuildNr, packedNumber);

			string retString = VersionToString(VersionNr, ReleaseNr, SpecialInfo, BuildNr);

			return retString;
		}

		/// <summary>
		/// Read property Version
		/// </summary>
		/// <returns>version as string</returns>
		public string Version
		{
			get { return VersionToString(m_BuildNumber); }
		}


		public string VersionToString(ushort VersionNr, ushort ReleaseNr, byte SpecialInfo, ushort BuildNr)
		{
			return VersionNr.ToString() + "." +
				ReleaseNr.ToString() + "." +
				SpecialInfo.ToString() + "." +
				BuildNr.ToString();
		}

		/// <summary>
		/// Read property Language
		/// </summary>
		public string Language
		{
			get { return m_Language; }
		}

		#endregion
	}
}
