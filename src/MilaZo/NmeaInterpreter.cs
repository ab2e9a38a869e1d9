/*
 * Parses one NMEA-style line per Parse call: IsValid checks the XOR checksum, GetWords splits on
 * commas, and the first word picks a handler. GPRMC, GPGGA and GPGSA lines only update private
 * state (time, speed, bearing, position, height, satellite count, fix, DOP), while GPGSV raises
 * SatelliteReceived per satellite. The custom $SMGPS and $SMGPS2 lines raise PositionReceived with
 * whatever state earlier lines left, so output depends on order, and only satellite times inside
 * Von..Bis are reported.
 */
using System;
using System.Globalization;
using GPS_Konverter.Properties;

namespace MilaZo
{
	public class NmeaInterpreter
	{
		public static System.Globalization.CultureInfo NmeaCultureInfo = new System.Globalization.CultureInfo("en-US");
		public static double MPHPerKnot = Double.Parse("1.150779", NmeaCultureInfo);
		public static double KMHPerKnot = Double.Parse("1.852", NmeaCultureInfo);

		#region Events

		/// <summary>
		/// Raised from ParseSMGPS when GlobalVar.GPS_Version is 1 and from ParseSMGPS2, in both
		/// cases only for satellite times inside Von..Bis.
		/// </summary>
		public event PositionReceivedEventHandler PositionReceived;

		public event FixObtainedEventHandler FixObtained;

		public event FixLostEventHandler FixLost;

		public event SatelliteReceivedEventHandler SatelliteReceived;

		public event HDOPReceivedEventHandler HDOPReceived;

		public event VDOPReceivedEventHandler VDOPReceived;

		public event PDOPReceivedEventHandler PDOPReceived;
		#endregion

		#region Delegates

		/// <summary>
		/// gps1_words carries the last $SMGPS words and gps2_words the $SMGPS2 words, or null when
		/// raised from $SMGPS; speed is km/h text in the current culture, height en-US text.
		/// </summary>
		public delegate void PositionReceivedEventHandler(string time, string speed, string height, string latitude, string longitude, double bearing, string[] gps1_words, string[] gps2_words, string[] mlinkwords, string[] unilogwords, int satelliten, bool csv, int fix, double geoid, int mode2, double CurrentVDOP, double CurrentPDOP);

		public delegate void BearingReceivedEventHandler(double bearing);

		public delegate void DateTimeChangedEventHandler(DateTime dateTime);

		public delegate void SatelliteReceivedEventHandler(int pseudoRandomCode, int azimuth, int elevation, int signalToNoiseRatio);

		public delegate void FixObtainedEventHandler();

		public delegate void FixLostEventHandler();

		public delegate void SpeedReceivedEventHandler(double speed);

		public delegate void HDOPReceivedEventHandler(double value);
		public delegate void VDOPReceivedEventHandler(double value);
		public delegate void PDOPReceivedEventHandler(double value);

		public delegate void SpeedLimitReachedEventHandler();
		#endregion

		#region Fields

		/// <summary>
		/// km/h rounded to two places, set from the knots field of GPRMC.
		/// </summary>
		private double Speed = 0;

		private double Height;

		private double Bearing;

		/// <summary>
		/// Von and Bis bound an inclusive window compared with the satellite time converted to
		/// local time; both start at DateTime.MinValue, so no real fix time passes until Bis is set
		/// later than it.
		/// </summary>
		private DateTime von = new System.DateTime();
		public DateTime Von
		{
			get { return von; }
			set { von = value; }
		}

		private DateTime bis = new System.DateTime();
		public DateTime Bis
		{
			get { return bis; }
			set { bis = value; }
		}

		/// <summary>
		/// Built by GPRMC with an unspecified kind, which ToLocalTime treats as UTC.
		/// </summary>
		private DateTime SatelliteTime = new DateTime();

		/// <summary>
		/// Decimal degrees as en-US text, negative for south latitude and west longitude; empty
		/// until the first GPRMC with all four position fields.
		/// </summary>
		private string Latitude = "";

		private string Longitude = "";

		private string[] smgpsString;
		public string[] SMGPSString
		{
			get { return smgpsString; }
			set { smgpsString = value; }
		}

		private string[] mlinkString;
		public string[] MlinkString
		{
			get { return mlinkString; }
			set { mlinkString = value; }
		}

		private string[] unilogString;
		public string[] UnilogString
		{
			get { return unilogString; }
			set { unilogString = value; }
		}


		private float groundHeight;
		public float GroundHeight
		{
			get { return groundHeight; }
			set { groundHeight = value; }
		}

		/// <summary>
		/// Height mode used by GPGGA: "absolut" adds HoehenDifferenz to the altitude, any other
		/// value subtracts GroundHeight.
		/// </summary>
		private string anzeigeHoehe;
		public string AnzeigeHoehe
		{
			get { return anzeigeHoehe; }
			set { anzeigeHoehe = value; }
		}

		private int anzahlSatelliten;
		public int AnzahlSatelliten
		{
			get { return anzahlSatelliten; }
			set { anzahlSatelliten = value; }
		}

		private double hoehenDifferenz;
		public double HoehenDifferenz
		{
			get { return hoehenDifferenz; }
			set { hoehenDifferenz = value; }
		}

		private bool csv;
		public bool Csv
		{
			get { return csv; }
			set { csv = value; }
		}
		private int fix;
		public int Fix
		{
			get { return fix; }
			set { fix = value; }
		}
		private double geoid;
		public double Geoid
		{
			get { return geoid; }
			set { geoid = value; }
		}
		private int mode2;
		public int Mode2
		{
			get { return mode2; }
			set { mode2 = value; }
		}

		private double currentVDOP;
		public double CurrentVDOP
		{
			get
			{
				return currentVDOP;
			}
			set
			{
				currentVDOP = value;
			}
		}
		private double currentPDOP;
		public double CurrentPDOP
		{
			get
			{
				return currentPDOP;
			}
			set
			{
				currentPDOP = value;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns false for a failed checksum or an unknown first word, otherwise the handler's
		/// result, which is true for every handler here. Exceptions from malformed fields, such as
		/// too few words, reach the caller.
		/// </summary>
		public bool Parse(string sentence)
		{
			if (!this.IsValid(sentence))
			{
				return false;
			}

			switch (GetWords(sentence)[0])
			{
				case "$GPRMC": // recommended minimum data
					return ParseGPRMC(sentence);
				case "$GPGSV": // GPS Satellites in View
					return ParseGPGSV(sentence);
				case "$GPGSA": // Active Satellites
					return ParseGPGSA(sentence);
				case "$GPGGA": // Global Positioning System Fix Data
					return ParseGPGGA(sentence);
				case "$GPVTG": // Velocity, angle and speed
					return ParseGPVTG(sentence);
				case "$SMGPS": // SMGPS
					return ParseSMGPS(sentence);
				case "$SMGPS2": // SMGPS2
					return ParseSMGPS2(sentence);
				case "$MLINK": // Mlink
					return ParseMlink(sentence);
				case "$UNILOG":
				case "$UL2":
					return ParseUnilog(sentence);
				case "$GPSSETUP": // Setup
					return ParseSetup(sentence);
				case "$KOMMENTAR": // Kommentar-Sentence
					return true;

				default:
					return false;
			}
		}



		/// <summary>
		/// Splits on commas and trims the last word at '*', dropping the checksum:
		/// "$GPGSA,A,3,,1.2*3F" gives "$GPGSA", "A", "3", "", "1.2". Empty fields stay as "", which
		/// is why the parsers test for it.
		/// </summary>
		public string[] GetWords(string sentence)
		{
			string[] words = sentence.Split(',');

			// remove the checksum
			int index = words.Length - 1;
			string[] temp = words[index].Split('*');
			words[index] = temp[0];

			return words;
		}

		// Time, Date, Speed and NWSE 
		public bool ParseGPRMC(string sentence)
		{
			string[] words = GetWords(sentence);
			// 1    = UTC of position fix
			// 2    = Data status (V=navigation receiver warning)
			// 3, 4 = Latitude of fix
			// 5, 6 = Longitude of fix
			// 7    = Speed over ground in knots
			// 8    = Track made good in degrees True
			// 9    = UT date
			// 10, 11 = Magnetic variation degrees (Easterly var. subtracts from true course)
			// 12   = Checksum

			if (words[1] != "")
			{
				// Time is hhmmss[.sss]; the fraction digits start at index 7 and count as thousandths
				// whatever their number, e.g. "123519.250" and "123519.25" give 250 ms.
				int SatelliteHour = Convert.ToInt32(words[1].Substring(0, 2));
				int SatelliteMinute = Convert.ToInt32(words[1].Substring(2, 2));
				int SatelliteSecond = Convert.ToInt32(words[1].Substring(4, 2));
				int SatelliteMillisecond = 0;
				if (words[1].Length > 7)
					SatelliteMillisecond = Convert.ToInt32(words[1].Substring(7).PadRight(3, '0').Substring(0, 3));

				// The date is ddmmyy in word 9, read only when the time word is present; the
				// two-digit year is taken as 2000 plus its value.
				int SatelliteYear = Convert.ToInt32(words[9].Substring(4, 2));
				int SatelliteMonth = Convert.ToInt32(words[9].Substring(2, 2));
				int SatelliteDay = Convert.ToInt32(words[9].Substring(0, 2));
				SatelliteTime = new System.DateTime(SatelliteYear + 2000, SatelliteMonth, SatelliteDay, SatelliteHour, SatelliteMinute, SatelliteSecond, SatelliteMillisecond);
			}


			// speed
			if (words[7] != "")
			{
				// Knots times 1.852 gives km/h, so 10 knots becomes 18.52.
				Speed = Double.Parse(words[7], NmeaCultureInfo) * KMHPerKnot;
				Speed = Math.Round(Speed, 2);
			}

			// bearing
			if (words[8] != "")
			{
				Bearing = Double.Parse(words[8], NmeaCultureInfo);
			}

			if (words[3] != "" & words[4] != "" & words[5] != "" & words[6] != "")
			{
				// longitude  
				short VornZ = 1;
				if (words[6][0] == 'W')
				{
					VornZ = -1;
				}
				else
				{
					VornZ = 1;
				}
				// Longitude needs at least ten characters (dddmm.mmmm) and latitude nine
				// (ddmm.mmmm); shorter fields throw, and extra decimals are cut off.
				double Longitude2 = convertCoordinates(words[5].Substring(0, 10)) * VornZ;

				// latitude
				if (words[4][0] == 'S') // south
				{
					VornZ = -1;
				}
				else
				{
					VornZ = 1;
				}
				double Latitude2 = convertCoordinates(words[3].Substring(0, 9)) * VornZ;

				Latitude = Latitude2.ToString(NmeaCultureInfo);
				Longitude = Longitude2.ToString(NmeaCultureInfo);
			}

			// A is normal (data good), V = bad data
			if (words[2] != "")
			{
				// Raised on every GPRMC line, not only on a change; a status other than A or V
				// raises nothing.
				switch (words[2])
				{
					case "A":
						if (FixObtained != null)
						{
							FixObtained();
						}
						break;

					case "V":
						if (FixLost != null)
						{
							FixLost();
						}
						break;
				}
			}

			return true;
		}

		public bool ParseGPGSV(string sentence)
		{
			int azimuth = 0, pseudoRandomCode = 0, elevation = 0, snr = 0;
			string[] words = GetWords(sentence);
			// $GPGSV,3,3,10,21,77,318,30,26,19,018,22*7C
			// 1 = Total number of messages
			// 2 = Message number
			// 3 = Satellites in view
			// 4 = Satellite PRN number
			// 5 = Elevation
			// 6 = Azimuth
			// 7 = SNR

			for (int i = 1; i <= 4; i++)
			{
				// Up to four satellites per sentence, in blocks of four words starting at 4, 8, 12
				// and 16; the length test skips blocks the sentence lacks. For
				// "$GPGSV,3,3,10,21,77,318,30,26,19,018,22" there are 12 words, so blocks 1 and 2
				// give PRN 21 and 26, and block 3 fails 11 >= 15.
				if (words.Length - 1 >= i * 4 + 3)
				{
					if (words[i * 4] != "" & words[i * 4 + 1] != "" & words[i * 4 + 2] != "" & words[i * 4 + 3] != "")
					{
						pseudoRandomCode = Convert.ToInt32(words[i * 4]);
						elevation = Convert.ToInt32(words[i * 4 + 1]);
						azimuth = Convert.ToInt32(words[i * 4 + 2]);
						snr = Convert.ToInt32(words[i * 4 + 3]);


						if (SatelliteReceived != null)
						{
							// The event takes azimuth before elevation, the reverse of the
							// sentence order.
							SatelliteReceived(pseudoRandomCode, azimuth, elevation, snr);
						}
					}
				}
			}
			return true;
		}

		public bool ParseGPGSA(string sentence)
		{
			// Words 15 to 17 are read unconditionally, so a GPGSA line with fewer than 18 words
			// throws. PDOP and VDOP are stored for PositionReceived; HDOP is only passed to its
			// event.
			string[] words = GetWords(sentence);
			// 15 = Position Dilution of Precision 
			// 16 = Horizontal Dilution of Precision 
			// 17 = Vertical Dilution of Precision 

			// DOP Quality: less then 1 = excellent; 1 to 2 = good; 2 to 5 = moderate; bigger then 5 = poor
			if (words[15] != "")
			{

				currentPDOP = Double.Parse(words[15], NmeaCultureInfo);
				if (this.PDOPReceived != null)
				{
					this.PDOPReceived(Double.Parse(words[15], NmeaCultureInfo));
				}
			}
			if (words[16] != "")
			{

				if (this.HDOPReceived != null)
				{
					this.HDOPReceived(Double.Parse(words[16], NmeaCultureInfo));
				}
			}
			if (words[17] != "")
			{

				currentVDOP = Double.Parse(words[17], NmeaCultureInfo);
				if (this.VDOPReceived != null)
				{
					this.VDOPReceived(Double.Parse(words[17], NmeaCultureInfo));
				}
			}
			// words[2] == "3" -> 3d-fix
			if (words[2] != "")
			{
				// TryParse sets mode2 to 0 when the word is not a number.
				int.TryParse(words[2], out mode2);
			}

			return true;
		}

		public bool ParseGPGGA(string sentence)
		{
			string[] words = GetWords(sentence);
			// 2,3 = Latitude
			// 4,5 = Longitude
			// 6 = Fix Type 0=none, 1=gps, 2=dgps
			// 7 = number of satellites 
			// 8 = Horizontal Dilution of Precision 
			// 9 = Antenna Height 
			//11 = Height of Geoid above Ellipsoid 

			if (words[7] != "")
			{
				Int32.TryParse(words[7], out anzahlSatelliten);
			}

			if (words[9] != "")
			{
				// Word 9 is the antenna altitude; for example, 545.4 with GroundHeight 500 gives
				// 45.4 in relative mode, and the result is rounded to two places.
				if (AnzeigeHoehe == "absolut")
				{
					Height = Math.Round(Double.Parse(words[9], NmeaCultureInfo) + hoehenDifferenz, 2);
				}
				else
				{
					Height = Math.Round(Double.Parse(words[9], NmeaCultureInfo) - GroundHeight, 2);
				}
			}
			//fix 0,1.2
			if (words[6] != "")
			{
				int.TryParse(words[6], out fix);
			}
			//geoide-MSL difference to Elipsoid
			if (words[11] != "")
			{
				double.TryParse(words[11], NumberStyles.Float, NmeaCultureInfo, out geoid);
			}

			return true;
		}

		public bool ParseGPVTG(string sentence)
		{
			return true;
		}

		public bool ParseMlink(string sentence)
		{
			string[] pieces = sentence.Split('*');
			string[] words = GetWords(pieces[0]);

			// The stored words, index 0 included, go out with every later PositionReceived until
			// replaced.
			if (words[0] != "")
			{
				MlinkString = words;
			}

			return true;
		}

		public bool ParseUnilog(string sentence)
		{
			string[] pieces = sentence.Split('*');
			string[] words = GetWords(pieces[0]);

			if (words[0] != "")
			{
				UnilogString = words;
			}

			return true;
		}

		public bool ParseSMGPS(string sentence)
		{
			string[] pieces = sentence.Split('*');
			string[] words = GetWords(pieces[0]);

			if (words[0] != "")
			{
				SMGPSString = words;
				// GlobalVar.GPS_Version must be 1 for a $SMGPS line to raise PositionReceived; its
				// words are stored either way.
				if (GlobalVar.GPS_Version == 1)
					if (DateTime.Compare(SatelliteTime.ToLocalTime(), von) >= 0 && DateTime.Compare(SatelliteTime.ToLocalTime(), bis) <= 0)
						if (PositionReceived != null)
						{
							// The time text is the local time in the current culture's format plus
							// '.' and three-digit milliseconds, so 5 ms gives ".005".
							PositionReceived(SatelliteTime.ToLocalTime().ToString() + "." + SatelliteTime.Millisecond.ToString("d03"), Speed.ToString(), Height.ToString(NmeaCultureInfo),
												Latitude, Longitude, Bearing, SMGPSString, null, MlinkString, UnilogString, anzahlSatelliten, csv, fix, geoid, mode2, currentVDOP, currentPDOP);
						}
			}
			return true;
		}

		public bool ParseSMGPS2(string sentence)
		{
			string[] pieces = sentence.Split('*');
			string[] words = GetWords(pieces[0]);

			if (words[0] != "")
			{
				// $SMGPS2 does not replace SMGPSString: it pairs the last $SMGPS words with its
				// own and does not check GlobalVar.GPS_Version.
				if (DateTime.Compare(SatelliteTime.ToLocalTime(), von) >= 0 && DateTime.Compare(SatelliteTime.ToLocalTime(), bis) <= 0)
					if (PositionReceived != null)
					{
						PositionReceived(SatelliteTime.ToLocalTime().ToString() + "." + SatelliteTime.Millisecond.ToString("d03"), Speed.ToString(), Height.ToString(NmeaCultureInfo),
											Latitude, Longitude, Bearing, SMGPSString, words, MlinkString, UnilogString, anzahlSatelliten, csv, fix, geoid, mode2, currentVDOP, currentPDOP);
					}
			}
			return true;
		}

		public bool ParseSetup(string sentence)
		{
			return true;
		}

		public bool IsValid(string sentence)
		{
			if (sentence == "")
			{
				return false;
			}
			if (sentence.StartsWith("$SETUP", StringComparison.Ordinal))
			{
				return true;
			}
			if (sentence.StartsWith("$KOMME", StringComparison.Ordinal))
			{
				return true;
			}

			// The text after the first '*' must equal GetChecksum's two uppercase hex digits
			// exactly, so a lowercase checksum or a trailing CR or LF makes the line invalid.
			return sentence.Substring(sentence.IndexOf("*") + 1) == GetChecksum(sentence);
		}


		public string GetChecksum(string sentence)
		{
			// XOR of every character between '$' and '*'; each '$' is skipped, and the loop stops
			// at the first '*'. For "$AB*03", 'A' (0x41) XOR 'B' (0x42) is 0x03, giving "03". A
			// character below 32 before the '*' returns an empty string.
			int Checksum = 0;
			foreach (char ch in sentence)
			{
				if ((byte)ch >= 32)
				{

					byte Buffer = (byte)ch;
					if (Buffer == '$')
					{
						continue;
					}

					if (Buffer == '*')
					{
						break;
					}

					if (Checksum == 0)
					{
						Checksum = Buffer;
					}
					else
					{
						Checksum = Checksum ^ Buffer;
					}
				}
				else
				{
					return "";
				}
			}

			return Checksum.ToString("X2");
		}

		private double convertCoordinates(string coordinate)
		{
			// convert from WGS84 (NMEA-String) to DB
			string[] words = coordinate.Split('.');
			double dezimalGrad;
			double dd;
			double mm;
			double sseconds;
			int grad;

			// An integer part of four digits means two degree digits, otherwise three. Minutes are
			// read as two digits plus two decimals, and the next two decimals come from words[1]
			// as ten-thousandths, so "4807.0380" gives 48 + 7.03/60 + 80/60/10000 = 48.1173.
			if (words[0].Length == 4)
			{
				grad = Int16.Parse(words[0].Substring(0, 2));
				mm = Double.Parse(coordinate.Substring(2, 5), NmeaCultureInfo);
				sseconds = Double.Parse(words[1].Substring(2, 2), NmeaCultureInfo);
			}
			else
			{
				grad = Int16.Parse(words[0].Substring(0, 3));
				mm = Double.Parse(coordinate.Substring(3, 5), NmeaCultureInfo);
				sseconds = Double.Parse(words[1].Substring(2, 2), NmeaCultureInfo);
			}
			dd = mm / 60;
			sseconds = ((sseconds / 60) / 10000);
			dezimalGrad = grad + dd + sseconds;

			return dezimalGrad;
		}

		private double convertCoordinates_test(string coordinate)
		{
			// convert from WGS84 (NMEA-String) to double
			double dummy;
			Double.TryParse(coordinate, NumberStyles.Float, NmeaCultureInfo, out dummy);
			// Reads ddmm.mmmm as one number: 4807.038 gives 48 degrees and 48 + 7.038/60 = 48.1173
			// after rounding to five places; an unparsable value gives 0.
			double degrees = Math.Floor(dummy / 100);
			double value = Math.Round(degrees + (dummy - degrees * 100) / 60, 5);

			return value;
		}
		#endregion
	}
}
