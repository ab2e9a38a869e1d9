/*
 * Builds a KML track from a stream of logged GPS and sensor records and packs it into a KMZ
 * archive. openKmzFile resets the per-file state and creates the document skeleton. Each record
 * then goes through xmlPlacemark, which adds a detail placemark, extends the shared line
 * coordinate buffer and feeds the min/max tables through saveMinMax and saveMaxima. writeLastMark
 * turns the stored extremes into range text for the form's text boxes and for an end placemark;
 * closeKmzFile writes the line coordinates, adds one placemark per stored extreme and saves the
 * KML, which ZipKmzFile then zips with an optional icon. initMinMax must run before the first
 * record and openKmzFile before any placemark, because both create state that the later calls
 * read.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;

namespace MilaZo
{
    /// <summary>
    /// One instance holds the state of one file being built: the XmlDocument and its folder nodes,
    /// the line coordinate buffer, the previous mark and the min/max tables. Its methods share all
    /// of that state, so they are not independent of one another.
    /// </summary>
    public class BuildKmzFile
    {

        /// <summary>
        /// Directory that ZipKmzFile reads plane.png from; it is joined to the file name with a
        /// backslash.
        /// </summary>
        public string exePath = "";
        /// <summary>
        /// Sentinel text that initMinMax stores in every min slot's Special, so the first real
        /// value parses as smaller and replaces it; pruefe shows a slot still holding it as
        /// "ungültig". MINSTRING plays the same part for the max slots.
        /// </summary>
        private static string MAXSTRING = "10000000.0";
        private static string MINSTRING = "-10000000.0";
        /// <summary>
        /// These style values are written verbatim as element text; the colours are 8-digit hex in
        /// KML's alpha-blue-green-red order.
        /// </summary>
        public static string HeightPolyStyleColor = "99ffaa00";
        public static string HeightPolyColorMode = "normal";
        public static string HeightLineStringExtrude = "1";
        /// <summary>
        /// Empty by default, and createStyleNode still writes them as empty elements, because it
        /// only skips null values.
        /// </summary>
        public string HeightLineStyleColor="";
        public string HeightLineWidth = "";
        public static string DetailIconStyleColor = "ffffffff";
        public static string DetailIcon = "http://maps.google.com/mapfiles/ms/icons/plane.png";
        public static string DetailLabelStyleColor = "ff00ff00";
        public static string DetailLabelStyleScale = "1.2";
        public static string DetailLabelStyleExtrudeFirst = "1";
        public static string DetailLabelStyleExtrude = "0";
        /// <summary>
        /// Icon scale for the target icon that marks points which do not get the plane icon.
        /// </summary>
        public string DetailIconStyleScale = "0.5";
        public static string MaxSpeedIconStyleColor = "FF0033FF";
        public static string MaxSpeedIconStyleScale = "0.6";
        public static string MaxSpeedIcon = "http://maps.google.com/mapfiles/kml/shapes/target.png";
        public static string MaxSpeedLabelStyleColor = "FF0033FF";
        public static string MaxSpeedLabelStyleScale = "1.2";
        public static string MaxSpeedPoinExtrude = "1";
        public static string MinHeightIconStyleColor = "FF00FF00";
        public static string MinHeightIconStyleScale = "1";
        public static string MinHeightIcon = "http://maps.google.com/mapfiles/kml/shapes/triangle.png";
        public static string MinHeightLabelStyleColor = "FF00FF00";
        public static string MinHeightLabelStyleScale = "1.2";
        public static string MinHeightPoinExtrude = "1";
        public static string MaxHeightIconStyleColor = "FFFF9900";
        public static string MaxHeightIconStyleScale = "1";
        public static string MaxHeightIcon = "http://maps.google.com/mapfiles/kml/shapes/triangle.png";
        public static string MaxHeightLabelStyleColor = "FFFF9900";
        public static string MaxHeightLabelStyleScale = "1.2";
        public static string MaxHeightPoinExtrude = "1";
        /// <summary>
        /// setAltitudeMode overwrites all five modes at once; DetailPoinAltitudeMode also decides
        /// whether computeColorfromHeight subtracts AltitudeStart.
        /// </summary>
        private string MaxHeightPoinAltitudeMode = "absolute";
        private string HeightLineStringAltitudeMode = "absolute";
        private string DetailPoinAltitudeMode = "absolute";
        private string MaxSpeedPoinAltitudeMode = "absolute";
        private string MinHeightPoinAltitudeMode = "absolute";

        public static string MaxSpecialIconStyleColor = "FF000000";
        /// <summary>
        /// Colour that computeColorfromSpezial returns when a highlighted Motorsensor field reads
        /// 999.
        /// </summary>
        public static string Motorsensor999Color = "FFDC9100";

        /// <summary>
        /// Names for words 1 onward of a $SMGPS record: word i uses entry i-1, and the same
        /// position i selects the slot in SmGpsMinMax.
        /// </summary>
        public string[] smgpsfelder = {"Höhe relativ", "Steigen", "Rx Spannung", "Strecke", "Entfernung", "Position", "Gleitzahl", "Dbug1", "Dbug2", "Dbug3", "Dbug4", "Dbug5"};
        /// <summary>
        /// Names for words 1 onward of a $SMGPS2 record, indexed the same way.
        /// </summary>
        public string[] smgps2felder = {"Beschl. [g]", "Beschl. [g]", "Beschl. [g]", "Noise", "Servoimpuls", "Dbug1", "Dbug2", "Dbug3", "Dbug4", "Dbug5"};
        /// <summary>
        /// Names used for the GPS arrays of the end placemark. changeMinMax places height and speed
        /// in slots 1 and 2 ahead of the GPS fields there, hence the two leading names.
        /// </summary>
        public string[] lastfelder = {"Höhe NN", "Speed", "Höhe relativ", "Steigen", "Rx Spannung", "Strecke", "Entfernung", "Position",  "Gleitzahl","Beschl. [g]", "Beschl. [g]", "Beschl. [g]", "Noise", "Servoimpuls", "Dbug1", "Dbug2", "Dbug3", "Dbug4", "Dbug5"};
        /// <summary>
        /// Names for the UniLog records that are not $UL2/$GPUL2; word i uses entry i-1.
        /// </summary>
        public string[] unilogfelder = {"Spannung", "Strom", "Leistung", "Drehzahl", "Rx Spannung", "Höhe", "A1", "A2", "A3"};
        /// <summary>
        /// Runs parallel to unilog2bezeichner; both hold 28 entries. Positions 13 to 15 (A1 to A3)
        /// take their unit from Axul2, and the three empty names at the end cover the words that
        /// select those units.
        /// </summary>
        public string[] unilog2felder = {"Datum", "Uhrzeit", "Logzeit", "Spannung", "Strom", "Höhe über Start", "Steigen", "Leistung", "Drehzahl", "Rx Spannung", "Kapazität", "Energie", "A1", "A2", "A3", "Zelle 1", "Zelle 2", "Zelle 3", "Zelle 4", "Zelle 5", "Zelle 6", "Luftdruck", "interne Temperatur", "Servoimpuls ein", "Servoimpuls aus", "", "", ""};
        /// <summary>
        /// Unit suffix per unilog2 field, indexed like unilog2felder; the empty entries at 13 to 15
        /// are replaced by Axul2 lookups.
        /// </summary>
        public string[] unilog2bezeichner = {"", "", "s", "V", "A", "m", "m/s", "W", "rpm", "VRx", "mAh", "Wmin", "", "", "", "V1", "V2", "V3", "V4", "V5", "V6", "hPa", "°C", "us", "us", "", "", ""};
        /// <summary>
        /// Units for A1 to A3, indexed by the number in word i+13 of the record. For example, field
        /// 13 reads word 26, and a value of 2 there gives "kph".
        /// </summary>
        public string[] Axul2 = { "°C", "mV", "kph", "kph", "°C" };
        /// <summary>
        /// First and latest date and time seen in GPUL2 records. saveMaxima fills them in record
        /// order rather than by comparing values.
        /// </summary>
        public string ul2MinDatum = "";
        public string ul2MaxDatum = "";
        public string ul2MinTime = "";
        public string ul2MaxTime = "";

        /// <summary>
        /// Running track total in Calc's units. planeDistance counts only the distance since the
        /// last plane icon and is reset when one is drawn.
        /// </summary>
        private double compDistance;
        private double planeDistance;

        /// <summary>
        /// When set, xmlPlacemark may use the relative icon "plane.png" and ZipKmzFile packs that
        /// file into the archive.
        /// </summary>
        public bool IconsFromLocal;
        XmlNode xmlnode;
        XmlDocument xmldoc;
        /// <summary>
        /// Details folder; every placemark that is not a line is appended here first.
        /// </summary>
        XmlNode xmlDetailnode;
        /// <summary>
        /// LineString element of the height line placemark, created in xmlFolder; closeKmzFile
        /// fills its coordinates.
        /// </summary>
        XmlNode xmlLinestring;
        /// <summary>
        /// Maxima folder; appending a placemark here moves it out of the Details folder.
        /// </summary>
        XmlNode xmlMaxima;
        XmlNode xmlRoot;
        XmlNode xmlDocument;
        /// <summary>
        /// Collects "lon,lat,height " triples from every detail placemark; it becomes the line's
        /// coordinates text at close.
        /// </summary>
        StringBuilder LineString;
        Placemark maxHeight;
        Placemark minHeight;
        Placemark maxSpeed;
        Placemark maxSpecial;
        Placemark minSpecial;
        /// <summary>
        /// Previous detail mark: the starting point for the next distance calculation and the
        /// source for the end placemark.
        /// </summary>
        Placemark lastMark;

        /// <summary>
        /// True until the first detail placemark is written; that placemark gets a name, a label
        /// style and extrude 1.
        /// </summary>
        public bool firstPlacemark;

        /// <summary>
        /// Text of the selected field, matched with Contains throughout. appendMinMax needs it to
        /// contain "(" followed later by ")".
        /// </summary>
        private string highlight;
        private int highlightFrom;
        private int highlightTo;
        /// <summary>
        /// Counted up for each detail placemark when IconsFromLocal is set.
        /// </summary>
        private int richtungsZaehler;
        private string directionIconStyleScale;
        private string directionIconFreq;
        /// <summary>
        /// Divisor that scales a value into the 0 to 255 colour channel.
        /// </summary>
        private double colorFactor;
        private CultureInfo cultureInfo;
        /// <summary>
        /// Subtracted from heights before colouring in absolute altitude mode.
        /// </summary>
        private int altitudeStart;
        /// <summary>
        /// Word position of the highlighted field, or the sensor number for M-Link.
        /// </summary>
        private int hightsindex;
        private double hightsFrom;
        private int minSatelliten;
        private double maxHDOP;
        private int minfix;
        private float beWert;
        private float negFac;

        /// <summary>
        /// Each table maps a word position to a pair: [0] is the minimum and [1] the maximum
        /// placemark, and Special holds the value as text.
        /// </summary>
        Placemark[][] SmGpsMinMax;
        Placemark[][] SmGps2MinMax;
        Placemark[][] MLinkMinMax;
        Placemark[][] UnilogMinMax;
        /// <summary>
        /// Min/max pairs for height and speed, fed from every detail placemark that passes the GPS
        /// quality gate.
        /// </summary>
        Placemark[] HightMinMax;
        Placemark[] SpeedMinMax;

        /// <summary>
        /// Creates fresh slot pairs and seeds min with MAXSTRING and max with MINSTRING. In the
        /// SMGPS tables slot 9 stays null, and the null check in appendMinMax skips it.
        /// </summary>
        public void initMinMax()
        {
            HightMinMax = new Placemark[2];
            HightMinMax[0] = new Placemark();
            HightMinMax[1] = new Placemark();
            HightMinMax[0].Special=MAXSTRING;
            HightMinMax[1].Special=MINSTRING;
            
            SpeedMinMax = new Placemark[2];
            SpeedMinMax[0] = new Placemark();
            SpeedMinMax[1] = new Placemark();
            SpeedMinMax[0].Special = MAXSTRING;
            SpeedMinMax[1].Special = MINSTRING;

            SmGpsMinMax = new Placemark[10][];
            for (int i=0;i<9;i++)
            {
                SmGpsMinMax[i] = new Placemark[2];
                SmGpsMinMax[i][0] = new Placemark();
                SmGpsMinMax[i][0].Special = MAXSTRING;
                SmGpsMinMax[i][1] = new Placemark();
                SmGpsMinMax[i][1].Special = MINSTRING;
            }

            SmGps2MinMax = new Placemark[10][];
            for (int i = 0; i < 9; i++)
            {
                SmGps2MinMax[i] = new Placemark[2];
                SmGps2MinMax[i][0] = new Placemark();
                SmGps2MinMax[i][0].Special = MAXSTRING;
                SmGps2MinMax[i][1] = new Placemark();
                SmGps2MinMax[i][1].Special = MINSTRING;
            }
            // Slots 0 to 15 are created; the slot indices come from the sensor number in each
            // M-Link word.
            MLinkMinMax = new Placemark[17][];
            for (int i = 0; i < 16; i++)
            {
                MLinkMinMax[i] = new Placemark[2];
                MLinkMinMax[i][0] = new Placemark();
                MLinkMinMax[i][0].Special = MAXSTRING;
                MLinkMinMax[i][1] = new Placemark();
                MLinkMinMax[i][1].Special = MINSTRING;
            }
            // All 29 slots are created, covering GPUL2 field positions up to 25.
            UnilogMinMax = new Placemark[29][];
            for (int i = 0; i < 29; i++)
            {
                UnilogMinMax[i] = new Placemark[2];
                UnilogMinMax[i][0] = new Placemark();
                UnilogMinMax[i][0].Special = MAXSTRING;
                UnilogMinMax[i][1] = new Placemark();
                UnilogMinMax[i][1].Special = MINSTRING;
            }
        }

        /// <summary>
        /// Keeps the extremes for height or speed in a two-slot pair. For example, from the
        /// sentinels 10000000.0 and -10000000.0, a first value of 512.3 sets both slots; a later
        /// 498 replaces only the minimum.
        /// </summary>
        public void saveMinMax(string wert, MinMaxArt art, string time, string speed, string height, double distance, string coordinates, string Name, double bearing, string[] gps1words, string[] gps2words, string[] mlinkwords, string[] unilogwords, int anzahlSatelliten, double HDOP, int fix, Placemark[] MinMax)
        {
            // Wenn die GPS-Qualität nicht stimmt, return ...
            if (HDOP > maxHDOP || anzahlSatelliten < minSatelliten || (fix!=1 && fix!=2)) return;

            double wertZahl, bisherMin, bisherMax;
            string bezeichnung;
            // Speed text may carry a decimal comma; it is turned into a point before parsing.
            if (art == MinMaxArt.speed) { bezeichnung = "Speed"; wert = wert.Replace(',', '.'); }
            else bezeichnung = "Höhe NN";
            // If parsing fails, TryParse yields 0, and that 0 takes part in the comparison.
            double.TryParse(wert, System.Globalization.NumberStyles.Float, cultureInfo, out wertZahl);
            // Special was written with ToString, which may produce a decimal comma, so the comma
            // is turned into a point before it is read back.
            double.TryParse(MinMax[0].Special.Replace(',', '.'), System.Globalization.NumberStyles.Float, cultureInfo, out bisherMin);
            double.TryParse(MinMax[1].Special.Replace(',', '.'), System.Globalization.NumberStyles.Float, cultureInfo, out bisherMax);
            // The comparisons are strict, so an equal value keeps the earlier record's placemark.
            if (bisherMin > wertZahl)
            {
                MinMax[0].Time = time;
                MinMax[0].Speed = speed;
                MinMax[0].Height = height;
                MinMax[0].Distance = distance;
                MinMax[0].Coordinates = coordinates;
                // The name gets a prefix, as in "Höhe NN min. " followed by the record name;
                // appendMinMax later matches on such prefixes.
                MinMax[0].Name = bezeichnung + " min. " + Name;
                MinMax[0].Bearing = bearing;
                MinMax[0].GPS1words = gps1words;
                MinMax[0].GPS2words = gps2words;
                MinMax[0].Mlinkwords = mlinkwords;
                MinMax[0].Unilogwords = unilogwords;
                MinMax[0].AnzahlSatelliten = anzahlSatelliten;
                MinMax[0].HDOP = HDOP;
                MinMax[0].Special = wertZahl.ToString();
            }
            if (bisherMax < wertZahl)
            {
                MinMax[1].Time = time;
                MinMax[1].Speed = speed;
                MinMax[1].Height = height;
                MinMax[1].Distance = distance;
                MinMax[1].Coordinates = coordinates;
                MinMax[1].Name = bezeichnung + " max. " + Name;
                MinMax[1].Bearing = bearing;
                MinMax[1].GPS1words = gps1words;
                MinMax[1].GPS2words = gps2words;
                MinMax[1].Mlinkwords = mlinkwords;
                MinMax[1].Unilogwords = unilogwords;
                MinMax[1].AnzahlSatelliten = anzahlSatelliten;
                MinMax[1].HDOP = HDOP;
                MinMax[1].Special = wertZahl.ToString();
            }
        }
       //mal3
        public void saveMinMax(string[] werte, string zeilenwert, int index, string time, string speed, string height, double distance, string coordinates, string Name, double bearing, string[] gps1words, string[] gps2words, string[] mlinkwords, string[] unilogwords, int anzahlSatelliten, double HDOP, int fix, Placemark[][] MinMax)
        {
            // Splits one field text into a number and a unit, picks the group label from the
            // record header and updates slot index of the given table. Cases are tested in order:
            // M-Link, one token, two tokens, glide ratio, then three or more tokens.
            string[] wert = zeilenwert.Split(new Char[] { ' ' });
            double wertZahl = 0;
            string einheit="";
            // !!! Kann auch als Ergebnis keine Zahl haben (Mlink Einstellung)
            if (werte[0].Substring(1,5).Equals("MLINK"))
            {
                // M-Link words look like "15: 12.3 V"; the number before the colon replaces index
                // and Name, so 15 selects slot 15 with value 12.3 and unit "V".
                string[] zeilenparts = zeilenwert.Split(new char[] { ':' });
                Int32.TryParse(zeilenparts[0], out index);
                Name = index.ToString();
                double.TryParse(wert[1], System.Globalization.NumberStyles.Float, cultureInfo, out wertZahl);
                einheit=wert[2];
            }
            else if (wert.Length < 2)
            {
                // A single token is the bare value with no unit.
                double.TryParse(wert[0], System.Globalization.NumberStyles.Float, cultureInfo, out wertZahl);
            }
            else if (wert.Length < 3)
            {
                // Two tokens are a value and a unit, as in "12.3 m".
                double.TryParse(wert[0], System.Globalization.NumberStyles.Float, cultureInfo, out wertZahl);
                einheit = wert[1];
            }
            else if (wert[0].Contains("1:"))
            {
                // A three-token word with "1:" in its first token is a glide ratio; the number
                // after the colon is used, and "--" counts as 0.
                string[] gleitzahlTeile = wert[0].Split(new Char[] { ':' });
                if (gleitzahlTeile.Length > 1)
                {
                    if (gleitzahlTeile[1] != "--") double.TryParse(gleitzahlTeile[1], System.Globalization.NumberStyles.Float, cultureInfo, out wertZahl);
                    else wertZahl = 0;
                }

            }
            else
            {
                // Three or more other tokens: the first is the value, and the next two together
                // form the unit.
                double.TryParse(wert[0], System.Globalization.NumberStyles.Float, cultureInfo, out wertZahl);
                einheit = wert[1] + " " + wert[2];
            }

            // Wenn die GPS-Qualität nicht stimmt, return ...
            string bezeichnung;
            // Only $SMGPS records pass through the GPS quality gate; GPS2, M-Link and UniLog
            // values are recorded regardless.
            if (werte[0].Equals("$SMGPS"))
            {
                if (HDOP > maxHDOP || anzahlSatelliten < minSatelliten || (fix!=1 && fix!=2)) return;
                bezeichnung = "GPS";
            }
            else if (werte[0].Equals("$SMGPS2"))
            {
                bezeichnung = "GPS2";
            }
            else if (werte[0].Substring(1, 5).Equals("MLINK"))
            {
                bezeichnung = "MLINK";
            }
            else bezeichnung = "UNILOG";
            double bisherMax, bisherMin;
            // The same sentinel comparison as the height/speed overload, on the slot chosen by
            // index; the unit is stored too.
            double.TryParse(MinMax[index][0].Special.Replace(',', '.'), System.Globalization.NumberStyles.Float, cultureInfo, out bisherMin);
            double.TryParse(MinMax[index][1].Special.Replace(',', '.'), System.Globalization.NumberStyles.Float, cultureInfo, out bisherMax);
            if (bisherMin > wertZahl)
            {
                MinMax[index][0].Time = time;
                MinMax[index][0].Speed = speed;
                MinMax[index][0].Height = height;
                MinMax[index][0].Distance = distance;
                MinMax[index][0].Coordinates = coordinates;
                MinMax[index][0].Name = bezeichnung + " min. " + Name;
                MinMax[index][0].Bearing = bearing;
                MinMax[index][0].GPS1words = gps1words;
                MinMax[index][0].GPS2words = gps2words;
                MinMax[index][0].Mlinkwords = mlinkwords;
                MinMax[index][0].Unilogwords = unilogwords;
                MinMax[index][0].AnzahlSatelliten = anzahlSatelliten;
                MinMax[index][0].HDOP = HDOP;
                MinMax[index][0].Special = wertZahl.ToString();
                MinMax[index][0].Special_Einheit = einheit;
            }
            if (bisherMax < wertZahl)
            {
                MinMax[index][1].Time = time;
                MinMax[index][1].Speed = speed;
                MinMax[index][1].Height = height;
                MinMax[index][1].Distance = distance;
                MinMax[index][1].Coordinates = coordinates;
                MinMax[index][1].Name = bezeichnung + " max. " + Name;
                MinMax[index][1].Bearing = bearing;
                MinMax[index][1].GPS1words = gps1words;
                MinMax[index][1].GPS2words = gps2words;
                MinMax[index][1].Mlinkwords = mlinkwords;
                MinMax[index][1].Unilogwords = unilogwords;
                MinMax[index][1].AnzahlSatelliten = anzahlSatelliten;
                MinMax[index][1].HDOP = HDOP;
                MinMax[index][1].Special = wertZahl.ToString();
                MinMax[index][1].Special_Einheit = einheit;
            }
        }

        /// <summary>
        /// Turns a record array into range text, "min ~ max unit" per field, fills the label and
        /// three text boxes, and returns a new array whose slot 0 holds the header. writeLastMark
        /// stores that array back into the last mark so the end placemark shows the ranges.
        /// </summary>
        public string[] changeMinMax(string[] satz, Label label, TextBox tboxbez, TextBox tboxmin, TextBox tboxmax)
         
        {
            // A null record hides the whole group of controls and returns null.
            if (satz == null)
            {
                tboxmax.Visible = false;
                tboxmin.Visible = false;
                tboxbez.Visible = false;
                label.Visible = false;
                return null;
            }
            else
            {
                label.Visible = true;
                tboxbez.Visible = true;
                tboxmax.Visible = true;
                tboxmin.Visible = true;
            }

            if (satz[0].Contains("MLINK"))
            {
                tboxbez.Text = "";
            }
            
                // Two spare slots, because the $SMGPS result puts height and speed ahead of the
                // sensor fields.
                string[] ret = new string[satz.Length+2];
            string[] res;
            int i = 1;
            int j = 1;
            // For $SMGPS, height and speed take ret[1] and ret[2], and sensor word i goes to
            // ret[i+2].
            if (satz[0].Equals("$SMGPS"))
            {
                tboxmax.Text = "";
                tboxmin.Text = "";
                tboxbez.Text = "";
                ret[1] = pruefe(HightMinMax[0].Special) + " ~ " + pruefe(HightMinMax[1].Special) + " m\r\n";
                ret[2] = pruefe(SpeedMinMax[0].Special) + " ~ " + pruefe(SpeedMinMax[1].Special) + " km/h\r\n";
                tboxbez.Text += "Höhe NN\r\n";
                tboxbez.Text += "Speed\r\n";
                tboxmin.Text += pruefe(HightMinMax[0].Special) + " m\r\n";
                tboxmax.Text += pruefe(HightMinMax[1].Special) + " m\r\n";
                tboxmin.Text += pruefe(SpeedMinMax[0].Special) + " km/h\r\n";
                tboxmax.Text += pruefe(SpeedMinMax[1].Special) + " km/h\r\n";
                j = 0;
                foreach (string s in satz)
                {
                    // Any word whose letters 1 to 2 are "SM" is the header; it only sets ret[0].
                    if (!s.Substring(1, 2).Equals("SM"))
                    {
                        res = s.Split(new Char[] { ' ' });
                        string einheit;
                        // A word with more than two tokens, such as the glide ratio, gets no unit.
                        if (res.Length > 2) einheit = "";
                        else einheit = res[1];
                        tboxbez.Text += smgpsfelder[j++] + "\r\n";
                        ret[i + 2] = pruefe(SmGpsMinMax[i][0].Special) + " ~ " + pruefe(SmGpsMinMax[i][1].Special) + " " + einheit + "\r\n";
                        tboxmin.Text += pruefe(SmGpsMinMax[i][0].Special) + " " + einheit + "\r\n";
                        tboxmax.Text += pruefe(SmGpsMinMax[i][1].Special) + " " + einheit + "\r\n";
                        i++;
                    }
                    else ret[0] = "$SMGPS";
                }
            }
            else if (satz[0].Equals("$SMGPS2"))
            {
                // The boxes are not cleared here, so when writeLastMark calls this after the
                // $SMGPS array on the same boxes, the GPS2 rows follow the GPS1 rows.
                j = 0;
                foreach (string s in satz)
                {
                    if (!s.Substring(1, 2).Equals("SM"))
                    {
                        res = s.Split(new Char[] { ' ' });
                        string einheit;
                        if (res.Length > 2) einheit = "";
                        else einheit = res[1];
                        tboxbez.Text +=  smgps2felder[j++] + "\r\n";
                        ret[i] = pruefe(SmGps2MinMax[i][0].Special) + " ~ " + pruefe(SmGps2MinMax[i][1].Special) + " " + einheit + "\r\n";
                        tboxmin.Text +=  pruefe(SmGps2MinMax[i][0].Special) + " " + einheit + "\r\n";
                        tboxmax.Text +=  pruefe(SmGps2MinMax[i][1].Special) + " " + einheit + "\r\n";
                        i++;
                    }
                    else ret[0] = "$SMGPS2";
                }
            }
            else if (satz[0].Substring(1, 5).Equals("MLINK"))
            {
                tboxmax.Text = "";
                tboxmin.Text = "";
                tboxbez.Text = "";
                i = 0;
                j = 0;
                foreach (string s in satz)
                {
                    // Before each word is formatted, the loop skips slots whose minimum still
                    // holds MAXSTRING, so each word pairs with the next slot that received a
                    // value.
                    if (!s.Substring(1, 2).Equals("ML"))
                    {
                        while (MLinkMinMax[i][0].Special == MAXSTRING) i++;
                        res = s.Split(new Char[] { ' ' });                       
                        // Token 2 of the word is the unit; "15: 12.3 V", for example, yields "V".
                        ret[j] = res[0] + " " + MLinkMinMax[i][0].Special + " ~ " + MLinkMinMax[i][1].Special + " " + res[2];
                        tboxbez.Text += res[0] + "\r\n";
                        tboxmin.Text += MLinkMinMax[i][0].Special + " " + res[2] + "\r\n";
                        tboxmax.Text += MLinkMinMax[i][1].Special + " " + res[2] + "\r\n";
                        i++;
                        j++;
                    }
                    else ret[0] = "$MLINK";
                }
            }
            else if (satz[0].Substring(1, 5).Equals("UNILO"))
            {
                tboxmax.Text = "";
                tboxmin.Text = "";
                tboxbez.Text = "";
                foreach (string s in satz)
                {
                    // Words whose letters 1 to 3 are "UNI" are the header. Values are shown as
                    // stored, without the "ungültig" substitution.
                    if (!s.Substring(1, 3).Equals("UNI"))
                    {
                        tboxbez.Text +=  unilogfelder[i-1] + "\r\n";
                        res = s.Split(new Char[] { ' ' });
                        ret[i] = UnilogMinMax[i][0].Special + " ~ " + UnilogMinMax[i][1].Special + " " + res[1] + "\r\n";
                        tboxmin.Text +=  UnilogMinMax[i][0].Special + " " + res[1] + "\r\n";
                        tboxmax.Text +=  UnilogMinMax[i][1].Special + " " + res[1] + "\r\n";
                        i++;
                    }
                    else ret[0] = "$UNILOG";
                }
            }
            else if (satz[0].Substring(1, 5).Equals("GPUL2"))
            {
                tboxmax.Text = "";
                tboxmin.Text = "";
                tboxbez.Text = "";
                foreach (string s in satz)
                {
                    // GPUL2 slots are indexed by word position, with i starting at 1 just after
                    // the header.
                    if (!s.Contains("GPU"))
                    {
                        string einheit;
                        // Fields 13 to 15 read their unit from Axul2 via word i+13; every other
                        // field uses unilog2bezeichner.
                        if (i < 13 || i > 15) 
                            einheit = unilog2bezeichner[i-1];
                        else
                            einheit = Axul2[Convert.ToInt16(satz[i + 13])];
                        tboxbez.Text +=  unilog2felder[i-1] + "\r\n";
                        // Date and time have no numeric slot, so the first and latest values kept
                        // by saveMaxima are shown instead.
                        if (i == 1)
                        {
                            ret[i] = ul2MinDatum + " ~ " + ul2MaxDatum + " " + einheit;
                            tboxmin.Text += ul2MinDatum + " " + einheit + "\r\n";
                            tboxmax.Text += ul2MaxDatum + " " + einheit + "\r\n";
                        }
                        else if (i == 2)
                        {
                            ret[i] = ul2MinTime + " ~ " + ul2MaxTime + " " + einheit;
                            tboxmin.Text += ul2MinTime + " " + einheit + "\r\n";
                            tboxmax.Text += ul2MaxTime + " " + einheit + "\r\n";
                        }
                        else
                        {
                            ret[i] = UnilogMinMax[i][0].Special + " ~ " + UnilogMinMax[i][1].Special + " " + einheit + "\r\n";
                            tboxmin.Text +=  UnilogMinMax[i][0].Special + " " + einheit + "\r\n";
                            tboxmax.Text +=  UnilogMinMax[i][1].Special + " " + einheit + "\r\n";
                        }
                        i++;
                        // Stops after field 25; the words beyond it are the unit selectors.
                        if (i > 25) break;
                    }
                    else ret[0] = "$GPUL2";
                }
            }

            return ret;
        }

        /// <summary>
        /// Shows "ungültig" for a slot that never received a value.
        /// </summary>
        private string pruefe(string p)
        {
            if ((p == MAXSTRING) || (p == MINSTRING)) return "ungültig";
            else return p;
        }
        //mal10
        public void saveMaxima(string[] words, bool last, string time, string speed, string height, double distance, string coordinates, string Name, double bearing, string[] gps1words, string[] gps2words, string[] mlinkwords, string[] unilogwords, int anzahlSatelliten, double HDOP, int fix, Placemark[][] MinMax)
        {

            // Feeds every field of one record into the min/max table, with word position i as the
            // slot. The header (i = 0), null words and the end mark (last) are skipped.
            int i = 0;
            string s;
            foreach (string wert in words)
            {
                if ((wert != null) && (!last) && (i > 0))
                {

                    if (words[0].Equals("$SMGPS")) s = smgpsfelder[i - 1];
                    else if (words[0].Equals("$SMGPS2")) s = smgps2felder[i - 1];
                    else if (words[0].Contains("MLINK"))
                    {
                        // For M-Link the field name is the word's first token, such as "15:".
                        string[] res = words[i].Split(new Char[] { ' ' });
                        s = res[0];
                    }
                    else if (words[0].Equals("$GPUL2"))
                    {
                        // GPUL2 fields beyond 25 are unit selectors and end the scan.
                        if (i > 25) return;
                        s = unilog2felder[i - 1];
                    }
                    else s = unilogfelder[i - 1];
                    // Date and time are not numbers; they go into the ul2 strings instead, the
                    // first one seen as minimum and the latest as maximum.
                    if ((s != "Datum") && (s != "Uhrzeit"))
                        saveMinMax(words, wert, i, time, speed, height, distance, coordinates, s, bearing, gps1words, gps2words, mlinkwords, unilogwords, anzahlSatelliten, HDOP, fix, MinMax);
                    else if (s == "Datum")
                    {
                        // Reads words 1 and 2 of the UniLog array, which must be set whenever a
                        // date or time field is named.
                        if (ul2MinDatum == "") ul2MinDatum = unilogwords[1];
                        ul2MaxDatum = unilogwords[1];
                    }
                    else
                    {
                        if (ul2MinTime == "") ul2MinTime = unilogwords[2];
                        ul2MaxTime = unilogwords[2];
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Adds one placemark per stored extreme to the Maxima folder. Only the pair that matches
        /// the highlight, or any relative-height mark, stays visible; the rest get visibility 0.
        /// </summary>
        public void appendMinMax(Placemark[][] MinMax, string[] werte)
        {
            bool max=false;
            // Example: "Rx Spannung (GPS)" splits into "Rx Spannung " and "GPS)", giving Min =
            // "GPS min. Rx Spannung ".
            string[] Highlight_parts1 = Highlight.Split(new Char[] { '(' });
            string h2 = Highlight_parts1[1].Substring(0, Highlight_parts1[1].IndexOf(')'));
            int j = 0;
            foreach (Placemark[] wert in MinMax)
            {
                // Slots that initMinMax left null are skipped.
                if (wert != null)
                {


                    foreach (Placemark sub in wert)
                    {
                        string Min = Highlight_parts1[1].Substring(0, Highlight_parts1[1].IndexOf(')')) + " min. " + Highlight_parts1[0].Substring(0, Highlight_parts1[0].Length);
                        string Max = Highlight_parts1[1].Substring(0, Highlight_parts1[1].IndexOf(')')) + " max. " + Highlight_parts1[0].Substring(0, Highlight_parts1[0].Length);
                        // A trailing space is added because Min and Max end with the space from
                        // before the "(".
                        string s2 = sub.Name+ " ";
                        
                        
                        // erster Part: hier wird geprüft ob der aktuelle Eintrag zu den fetten Min/Max-Placemarks gehört zu einer Gruppe gehört (z.b. MLINK Nr. 15)
                        if( s2.Contains(Min) || s2.Contains(Max) || s2.Contains("Höhe r"))
                        {
                            max=true; // wenn, dann wird max auf true gesetzt
                        }
                        // wenn nein dann bleibt der Wert auf false
                        else
                            max = false;
                        
                        // zweiter Part // wird zeit/benennung hinzugefügt/gelöscht
                        if (sub.GPS1words[0] != null)
                            xmlMaxima.AppendChild(xmlPlacemark(sub.Time, sub.Speed, sub.Height, sub.Distance, MaxSpecialIconStyleColor, "FF000000", sub.Coordinates, sub.Name + ": " + sub.Special + " " + sub.Special_Einheit, sub.Bearing, sub.GPS1words, sub.GPS2words, sub.Mlinkwords, sub.Unilogwords, sub.AnzahlSatelliten, sub.HDOP, PlacemarkMode.max, max, sub.Fix));
                    }
                }
                j++;
            }
        }

        /// <summary>
        /// Returns the last space-separated token of word i, so "12.3 V" gives "V".
        /// </summary>
        public string getBez(string[] werte, int i)
        {
            string[] satz = werte[i].Split(new Char[] { ' ' });
            return satz[satz.Length - 1];
        }

        /// <summary>
        /// Emits the height or speed extremes with bez appended as the unit, such as "Speed max.
        /// &lt;name&gt; 87.5 km/h". Only the speed maximum is created visible.
        /// </summary>
        public void appendMinMax(Placemark[] MinMax, string bez)
        {
            bool max=false;
            foreach(Placemark mark in MinMax)
                if (mark.GPS1words[0] != null)
                {
                    // es sind max-marks, daher muss max auf true sein.
                    if (mark.Name.Contains("Speed max."))
                    {
                        max = true;
                    }
                    else
                        max = false;
                    // xmlPlacemark first appends the node to the Details folder; this append moves
                    // it into Maxima.
                    xmlMaxima.AppendChild(xmlPlacemark(mark.Time, mark.Speed, mark.Height, mark.Distance, MaxSpecialIconStyleColor, "FF000000", mark.Coordinates, mark.Name + " " + mark.Special+bez, mark.Bearing, mark.GPS1words, mark.GPS2words, mark.Mlinkwords, mark.Unilogwords, mark.AnzahlSatelliten, mark.HDOP, PlacemarkMode.max, max, mark.Fix));
                }
        }
       // ENDE mal10
        public double CompDistance
        {
            // Setting it replaces the running total; xmlPlacemark does so whenever a caller passes
            // a non-zero distance.
            set { compDistance = value; }
            get { return compDistance; }
        }
        /// <summary>
        /// Must be set before the first detail placemark, because xmlPlacemark calls Contains on
        /// it.
        /// </summary>
        public string Highlight
        {
            set
            {
                highlight = value;
            }
            get
            {
                return highlight;
            }
        }

        public int HighlightFrom
        {
            set
            {
                highlightFrom = value;
            }
            get
            {
                return highlightFrom;
            }
        }

        public int HighlightTo
        {
            set
            {
                highlightTo = value;
            }
            get
            {
                return highlightTo;
            }
        }

        /// <summary>
        /// Reset to 0 by openKmzFile.
        /// </summary>
        public int RichtungsZaehler
        {
            set
            {
                richtungsZaehler = value;
            }
            get
            {
                return richtungsZaehler;
            }
        }

        /// <summary>
        /// Icon scale used for the plane icon.
        /// </summary>
        public string DirectionIconStyleScale
        {
            get
            {
                return directionIconStyleScale;
            }
            set
            {
                directionIconStyleScale = value;
            }
        }

        /// <summary>
        /// Parsed with CultureInfo and multiplied by 0.01 to give the distance between plane icons,
        /// in Calc's units.
        /// </summary>
        public string DirectionIconFreq
        {
            get
            {
                return directionIconFreq;
            }
            set
            {
                directionIconFreq = value;
            }
        }

        /// <summary>
        /// Divisor for all three colour functions; a larger value stretches the colour ramp.
        /// </summary>
        public double ColorFactor
        {
            get
            {
                return colorFactor;
            }
            set
            {
                colorFactor = value;
            }
        }

        /// <summary>
        /// Parses the numbers in records, coordinates and settings, so it must match their decimal
        /// separator.
        /// </summary>
        public CultureInfo CultureInfo
        {
            get
            {
                return cultureInfo;
            }
            set
            {
                cultureInfo = value;
            }
        }

        public int AltitudeStart
        {
            get
            {
                return altitudeStart;
            }
            set
            {
                altitudeStart = value;
            }
        }

        /// <summary>
        /// Used as the word position of the highlighted field, except when highlight is speed or
        /// GPS height.
        /// </summary>
        public int Hightsindex
        {
            get
            {
                return hightsindex;
            }
            set
            {
                hightsindex = value;
            }
        }

        public double HightsFrom
        {
            get
            {
                return hightsFrom;
            }
            set
            {
                hightsFrom = value;
            }
        }

        /// <summary>
        /// MinSatelliten and MaxHDOP form the quality gate in both saveMinMax overloads.
        /// </summary>
        public int MinSatelliten
        {
            get
            {
                return minSatelliten;
            }
            set
            {
                minSatelliten = value;
            }
        }

        public double MaxHDOP
        {
            get
            {
                return maxHDOP;
            }
            set
            {
                maxHDOP = value;
            }
        }

        public int minFix
        {
            get
            {
                return minfix;
            }
            set
            {
                minfix = value;
            }
        }

        /// <summary>
        /// Applies one altitude mode to the line and to all point placemarks.
        /// </summary>
        public void setAltitudeMode(string mode)
        {
            MaxHeightPoinAltitudeMode = mode;
            HeightLineStringAltitudeMode = mode;
            DetailPoinAltitudeMode = mode;
            MaxSpeedPoinAltitudeMode = mode;
            MinHeightPoinAltitudeMode = mode;
        }

        /// <summary>
        /// Offset subtracted from highlighted values before colouring, but only when it is 0 or
        /// above.
        /// </summary>
        public float BeWert
        {
            set { beWert = value; }
            get { return beWert; }
        }
        public float NegFac
        {
            set { negFac = value; }
            get { return negFac; }
        }


        /// <summary>
        /// Starts a new file: it resets the previous mark, the line buffer, the first-placemark
        /// flag and the direction counter, then builds the KML skeleton. The kml root and the
        /// Document are attached to xmldoc only in closeKmzFile.
        /// </summary>
        public XmlDocument openKmzFile(string filename,string zusatz,string Beschreibung)
        {
            maxHeight = new Placemark();
            minHeight = new Placemark();
            maxSpeed = new Placemark();
            lastMark = new Placemark();
            maxSpecial = new Placemark();
            // maxSpecial and minSpecial are seeded with the opposite sentinels, like the slots in
            // initMinMax.
            maxSpecial.Special = MINSTRING;
            minSpecial = new Placemark();
            minSpecial.Special = MAXSTRING;
            LineString = new StringBuilder();
            firstPlacemark = true;
            RichtungsZaehler = 0;


            xmldoc = new XmlDocument();
            XmlDeclaration dec = xmldoc.CreateXmlDeclaration("1.0", null, null);
            dec.Encoding = "UTF-8";
            dec.Standalone = "yes";
            xmldoc.AppendChild(dec);

            xmlRoot = xmldoc.CreateElement("kml");
            XmlAttribute xmlns = xmldoc.CreateAttribute("xmlns");
            xmlns.Value = "http://earth.google.com/kml/2.2";
            xmlRoot.Attributes.Append(xmlns);

            xmlDocument = xmldoc.CreateElement("Document");

            XmlNode name = xmldoc.CreateElement("name");
            // Only the file name part, without its directory, becomes the document name.
            FileInfo F = new FileInfo(filename);
            XmlText textnode = xmldoc.CreateTextNode(F.Name);
            name.AppendChild(textnode);
            xmlDocument.AppendChild(name);

            XmlNode description = xmldoc.CreateElement("description");
            textnode = xmldoc.CreateTextNode(Beschreibung);
            description.AppendChild(textnode);
            xmlDocument.AppendChild(description);
            
            XmlNode open = xmldoc.CreateElement("open");
            textnode = xmldoc.CreateTextNode("0");
            open.AppendChild(textnode);
            xmlDocument.AppendChild(open);

            // One top folder holds the height line placemark plus the Details and Maxima
            // subfolders; xmlFolder also sets xmlLinestring as a side effect.
            XmlNode xmlnewfolder = xmlFolder(xmldoc, "Höhe_Details_Maximalwerte");
            XmlNode xmlsubfolder = xmlSubFolder(xmldoc, "Details "+zusatz);
            xmlDetailnode = xmlsubfolder;
            xmlnewfolder.AppendChild(xmlsubfolder);

            xmlMaxima = xmlSubFolder(xmldoc, "Maxima");
            xmlnewfolder.AppendChild(xmlMaxima);

            xmlDocument.AppendChild(xmlnewfolder);

            return xmldoc;
        }

        /// <summary>
        /// Completes the file and saves it as plain KML under filename; ZipKmzFile packs it
        /// afterwards.
        /// </summary>
        public XmlDocument closeKmzFile(string filename)
        {
            // The line coordinates are fixed here, before the extreme marks are built, because
            // each xmlPlacemark call also appends to LineString.
            xmlLinestring.AppendChild(createSubNode("coordinates", LineString.ToString()));

            // Marks in der KMZ-File einfügen:
            appendMinMax(HightMinMax, " m");
            // The GPS table calls pass slot 1's word arrays, which appendMinMax does not read.
            appendMinMax(SpeedMinMax, " km/h");

            appendMinMax(SmGpsMinMax, SmGpsMinMax[1][0].GPS1words);
            appendMinMax(SmGps2MinMax, SmGps2MinMax[1][0].GPS2words);

            // Scans the M-Link slots for stored words; i is incremented after each test. If slot 0
            // already has words, the scan stops with i = 1, and the marks are added only when i is
            // still below 16.
            int i = 0;
            while ((MLinkMinMax[i++][0].Mlinkwords == null) && (i < 16));
            if (i < 16) appendMinMax(MLinkMinMax, MLinkMinMax[1][0].Mlinkwords);

            // UniLog marks are added only when slot 3 received a value.
            if (UnilogMinMax[3][0].Unilogwords != null) appendMinMax(UnilogMinMax, UnilogMinMax[1][0].Unilogwords);

            xmlRoot.AppendChild(xmlDocument);

            xmldoc.AppendChild(xmlRoot);

            // XmlDocument.Save writes the UTF-8 declaration created in openKmzFile.
            xmldoc.Save(filename);

            return xmldoc;
        }

        /// <summary>
        /// Create XmlNode in Folder with Placemarks
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        private XmlNode xmlFolder(XmlDocument xmldoc, string Name)
        {
            // Builds a folder with name, open 0 and visibility 1, and puts the height line
            // placemark first. Calling xmlPlacemark in line mode stores its LineString node in
            // xmlLinestring, so this must run once per file before closeKmzFile.
            XmlNode xmlFolder = xmldoc.CreateElement("Folder");

            XmlNode xmlFolderName = xmldoc.CreateElement("name");
            XmlText xmlFolderNameText = xmldoc.CreateTextNode(Name);
            xmlFolderName.AppendChild(xmlFolderNameText);
            xmlFolder.AppendChild(xmlFolderName);

            XmlNode xmlFolderOpen = xmldoc.CreateElement("open");
            XmlText xmlOpenText = xmldoc.CreateTextNode("0");
            xmlFolderOpen.AppendChild(xmlOpenText);
            xmlFolder.AppendChild(xmlFolderOpen);

            XmlNode xmlFolderVisibility = xmldoc.CreateElement("visibility");
            XmlText xmlFolderVis = xmldoc.CreateTextNode("1");
            xmlFolderVisibility.AppendChild(xmlFolderVis);
            xmlFolder.AppendChild(xmlFolderVisibility);

            xmlFolder.AppendChild(xmlPlacemark("", "", "", 0, "", "", "", "Höhe", 0, null, null, null, null, 0, 0, PlacemarkMode.line, true, 0));

            return xmlFolder;
        }

        /// <summary>
        /// Same folder header as xmlFolder, but with no placemark inside.
        /// </summary>
        XmlNode xmlSubFolder(XmlDocument xmldoc, string Name)
        {
            XmlNode xmlFolder = xmldoc.CreateElement("Folder");

            XmlNode xmlFolderName = xmldoc.CreateElement("name");
            XmlText xmlFolderNameText = xmldoc.CreateTextNode(Name);
            xmlFolderName.AppendChild(xmlFolderNameText);
            xmlFolder.AppendChild(xmlFolderName);

            XmlNode xmlFolderOpen = xmldoc.CreateElement("open");
            XmlText xmlOpenText = xmldoc.CreateTextNode("0");
            xmlFolderOpen.AppendChild(xmlOpenText);
            xmlFolder.AppendChild(xmlFolderOpen);

            XmlNode xmlFolderVisibility = xmldoc.CreateElement("visibility");
            XmlText xmlFolderVis = xmldoc.CreateTextNode("1");
            xmlFolderVisibility.AppendChild(xmlFolderVis);
            xmlFolder.AppendChild(xmlFolderVisibility);

            return xmlFolder;
        }
        /// <summary>
        /// Builds one Placemark. In line mode it holds the styled height line; otherwise it is a
        /// point with an HTML description and a colour chosen by the highlight. A point placemark
        /// is appended to the Details folder, extends the line buffer and becomes lastMark, and
        /// unless mode is max it also updates every min/max table.
        /// </summary>
        public XmlNode xmlPlacemark(string time, string speed, string height, double distance, string linecolor, string polycolor, string coordinates, string Name, double bearing, string[] gps1words, string[] gps2words, string[] mlinkwords, string[] unilogwords, int anzahlSatelliten, double HDOP, PlacemarkMode mode, bool visibility, int fix)
        {
            // A point's time text must be "date time" separated by a space; Parts[0] and Parts[1]
            // are used below.
            string[] Parts = time.Split(new Char[] { ' ' });
            //Beschreibung
            XmlNode xmlPlace = xmldoc.CreateElement("Placemark");
            string s = "";
            // Höhenlinie oder Detail-Zeitpunkt ?
            if (mode == PlacemarkMode.line)
            {
                // One two-entry list is reused for three nodes. createStyleNode copies its values
                // at once, so relabelling the entries afterwards does not change nodes already
                // built.
                List<XmlStyle> safeStyleText = new List<XmlStyle>();
                XmlNode xmlPlaceName = xmldoc.CreateElement("name");
                XmlText xmlPlaceNameText = xmldoc.CreateTextNode(Name);
                xmlPlaceName.AppendChild(xmlPlaceNameText);

                XmlNode xmlStyle = xmldoc.CreateElement("Style");
                XmlStyle lineStyleColor = new XmlStyle("color", HeightLineStyleColor);
                XmlStyle lineStyleWidth = new XmlStyle("width", HeightLineWidth);
                safeStyleText.Add(lineStyleColor);
                safeStyleText.Add(lineStyleWidth);
                XmlNode xmlLineStyle = createStyleNode("LineStyle", safeStyleText);
                xmlStyle.AppendChild(xmlLineStyle);

                safeStyleText[0].Style = "color";
                safeStyleText[1].Style = "colorMode";
                safeStyleText[0].Text = HeightPolyStyleColor;
                safeStyleText[1].Text = HeightPolyColorMode;
                XmlNode xmlPolyStyle = createStyleNode("PolyStyle", safeStyleText);
                xmlStyle.AppendChild(xmlPolyStyle);

                safeStyleText[0].Style = "extrude";
                safeStyleText[1].Style = "altitudeMode";
                safeStyleText[0].Text = HeightLineStringExtrude;
                safeStyleText[1].Text = HeightLineStringAltitudeMode;
                // The coordinates of this LineString stay empty until closeKmzFile adds them.
                xmlLinestring = createStyleNode("LineString", safeStyleText);
                xmlPlace.AppendChild(xmlPlaceName);
                xmlPlace.AppendChild(xmlStyle);
                xmlPlace.AppendChild(xmlLinestring);
            }
            else
            {
                // Fügte temporären Platzhalter ein, um ein Placemark in Google-Earth anzuzeigen
                if ((firstPlacemark) || (Name != ""))
                {
                    // Unnamed points get no name element, except the very first, which is labelled
                    // "Start: date - time".
                    XmlNode xmlPlaceName = xmldoc.CreateElement("name");
                    if (Name != "")
                    {
                        xmlPlaceName.AppendChild(xmldoc.CreateTextNode(Name));
                    }
                    else
                    {
                        xmlPlaceName.AppendChild(xmldoc.CreateTextNode("Start: " + Parts[0] + " - " + Parts[1]));
                    }
                    xmlPlace.AppendChild(xmlPlaceName);
                }

                List<XmlStyle> safeStyleText = new List<XmlStyle>();


                //Beschreibung

                if (distance == 0)
                {
                    double bn;
                    // A distance of 0 means "compute it": Calc measures from the previous mark and
                    // the result is added to both totals; any other value replaces the running
                    // total.
                    distance = Calc(lastMark.Coordinates, coordinates,lastMark.Height,height, out bn);
                    compDistance += distance;
                    planeDistance += distance;
                }
                else CompDistance = distance;

                #region Beschreibung
                // Nicht für Maxima-Marks aufrufen !

                if (mode != PlacemarkMode.max)
                {
                    // Extreme and end marks are built in max mode, so their own values never feed
                    // back into the tables.
                    saveMinMax(height, MinMaxArt.hight, time, speed, height, distance, coordinates, Name, bearing, gps1words, gps2words, mlinkwords, unilogwords, anzahlSatelliten, HDOP, fix, HightMinMax);
                    saveMinMax(speed, MinMaxArt.speed, time, speed, height, distance, coordinates, Name, bearing, gps1words, gps2words, mlinkwords, unilogwords, anzahlSatelliten, HDOP, fix, SpeedMinMax);
                }
                // Built as HTML inside CDATA; a decimal point in the height is shown as a comma,
                // and speed or height is bolded when the highlight names it.
                s = "<![CDATA[<TABLE><TR><TD width=160>Datum: " + Parts[0] +
                    " <BR>Zeit: " + Parts[1] +
                    "<br><br><b><a href='http://www.rc-shop.example/'>www.rc-shop.example</a></b><br>" +
                    " <BR>Satelliten: " + anzahlSatelliten +
                    " <BR>HDOP: " + HDOP +
                    " <BR><hr>" + (highlight.Contains("Speed") ? "<b>" : "") + 
                    "Speed: " + speed + " km/h " + (highlight.Contains("Speed") ? "</b>" : "") + 
                    " <BR>" + (highlight.Contains("Höhe NN") ? "<b>" : "") +
                    "H&ouml;he NN: " + height.Replace('.', ',') + " m" + (highlight.Contains("Höhe NN") ? "</b>" : "") +
                    " <BR>" +
                    "Richtung: " + bearing + "° <BR>";
                string highlightString;
                int highlightIndex;
                // Speed and GPS height are coloured by their own functions, so the sensor
                // highlight and index pass on only for other fields.
                if ((!highlight.Contains("Höhe NN (GPS)")) && (!highlight.Contains("Speed")))
                {
                    highlightIndex = hightsindex;
                    highlightString = highlight;
                }
                else
                {
                    highlightString = "";
                    highlightIndex = 0;
                }
                bool last;
                // writeLastMark names its mark "Ende: <time>"; that switches appendSpecial to the
                // range layout and makes saveMaxima do nothing.
                if (Name.Contains("Ende")) last = true;
                else last = false;
                string special;
                // appendSpecial runs before saveMaxima for each array because it can rewrite the
                // header in place.
                s = appendSpecial(s, gps1words, highlightString, highlightIndex, out special, smgpsfelder,last);
                if (mode != PlacemarkMode.max) saveMaxima(gps1words, last, time, speed, height, distance, coordinates, Name, bearing, gps1words, gps2words, mlinkwords, unilogwords, anzahlSatelliten, HDOP, fix, SmGpsMinMax);

                if (gps2words != null)
                {
                    s = appendSpecial(s, gps2words, highlightString, highlightIndex, out special, smgps2felder,last);
                    if (mode != PlacemarkMode.max) saveMaxima(gps2words, last, time, speed, height, distance, coordinates, Name, bearing, gps1words, gps2words, mlinkwords, unilogwords, anzahlSatelliten, HDOP, fix, SmGps2MinMax);
                }
                // appendSpecial turns "$UL2" into "$GPUL2" inside this same array, so saveMaxima
                // then takes its GPUL2 branch, and Substring(1, 5) in saveMinMax sees a six-letter
                // header. An array already marked "$GPUL2" skips this block.
                if ((unilogwords != null) && (!unilogwords[0].Equals("$GPUL2")))
                {
                    s += " <BR><BR><b>UniLog Werte: </b>";
                    s = appendSpecial(s, unilogwords, highlightString, highlightIndex, out special, unilogwords[0].Equals("$UL2") ? unilog2felder : unilogfelder,last);
                    if (mode != PlacemarkMode.max) saveMaxima(unilogwords, last, time, speed, height, distance, coordinates, Name, bearing, gps1words, gps2words, mlinkwords, unilogwords, anzahlSatelliten, HDOP, fix, UnilogMinMax);
                }
                if (mlinkwords != null)
                {
                    s += " <BR><BR><b>M-Link Werte: </b>";
                    s = appendSpecial(s, mlinkwords, highlightString, highlightIndex, out special, null,last);
                    if (mode != PlacemarkMode.max) saveMaxima(mlinkwords, last, time, speed, height, distance, coordinates, Name, bearing, gps1words, gps2words, mlinkwords, unilogwords, anzahlSatelliten, HDOP, fix, MLinkMinMax);
                }
                s += "<BR><BR><b>BRITEVEX GPS-Konverter</b></TD></TR></TABLE>]]>";
                // createSubNode sets InnerXml, so the CDATA wrapper is what keeps the HTML tags as
                // text instead of child elements.
                XmlNode nod = createSubNode("description", s);
                
                xmlPlace.AppendChild(nod);
                // Only hidden placemarks get an explicit visibility element.
                if (!visibility)
                {
                    xmlPlace.AppendChild(createSubNode("visibility", "0"));
                }
                #endregion
                XmlNode xmlStyl = xmldoc.CreateElement("Style");
                // Einfärbung der Placemark-Icons. Fall 1: Platzhalter am Anfang der KML-Datei...
                if (highlight.Contains("Speed"))
                {
                    // Each of the four branches assigns linecolor, so the argument passed in is
                    // always replaced.
                    linecolor = computeColorfromSpeed(speed);
                }
                else if (highlight.Contains("Höhe NN (GPS)"))
                {
                    linecolor = computeColorfromHeight(height);
                }
                else if (polycolor != "")
                {
                    // Extreme marks pass a non-empty polycolor and are drawn black unless speed or
                    // height is highlighted.
                    linecolor = "FF000000";
                }
                else
                    linecolor = computeColorfromSpezial(gps1words, gps2words, mlinkwords, unilogwords, highlightString, highlightIndex);

                // Icons einbinden
                XmlNode xmlIconHref = xmldoc.CreateElement("Icon");
                // Keeps the text before a comma, so under a culture with a decimal comma the
                // heading loses its fraction.
                string[] parts = bearing.ToString().Split(new Char[] { ',' });
                XmlStyle iconStyle;
                XmlStyle iconColor;
                // ausgewähltes Icon in URL
                if (IconsFromLocal)
                {
                    // Example: a DirectionIconFreq of "5" gives a threshold of 0.05 in Calc's
                    // kilometre units, about 50 m; extreme marks always get the plane icon.
                    // Drawing it resets planeDistance.
                    if ((planeDistance >= double.Parse(DirectionIconFreq, cultureInfo) * 0.01)|| (polycolor != ""))
                    {

                        xmlIconHref.AppendChild(createSubNode("href", "plane.png"));
                        iconStyle = new XmlStyle("scale", directionIconStyleScale);
                        XmlStyle iconHeading = new XmlStyle("heading", parts[0]);
                        safeStyleText.Add(iconHeading);
                        planeDistance = 0;
                    }
                    else
                    {
                        xmlIconHref.AppendChild(createSubNode("href", "http://maps.google.com/mapfiles/kml/shapes/target.png"));
                        iconStyle = new XmlStyle("scale", DetailIconStyleScale);
                    }
                    this.richtungsZaehler++;
                }
                else
                {
                    xmlIconHref.AppendChild(createSubNode("href", "http://maps.google.com/mapfiles/kml/shapes/target.png"));
                    iconStyle = new XmlStyle("scale", DetailIconStyleScale);
                }
                iconColor = new XmlStyle("color", linecolor);
                safeStyleText.Add(iconColor);
                safeStyleText.Add(iconStyle);


                // The entry order is heading (if any), colour, scale.
                XmlNode xmlIconStyle = createStyleNode("IconStyle", safeStyleText);
                xmlIconStyle.AppendChild(xmlIconHref);
                xmlStyl.AppendChild(xmlIconStyle);

                xmlPlace.AppendChild(xmlStyl);

                XmlNode labelStyle;
                // The first two list entries are relabelled for the label style, while any third
                // entry carries over. Only the first placemark gets a label style and extrude 1;
                // the others get extrude 0.
                if (firstPlacemark)
                {

                    safeStyleText[0].Style = "color";
                    safeStyleText[1].Style = "scale";
                    safeStyleText[0].Text = DetailLabelStyleColor;
                    safeStyleText[1].Text = DetailLabelStyleScale;
                    labelStyle = createStyleNode("LabelStyle", safeStyleText);
                    xmlStyl.AppendChild(labelStyle);

                    safeStyleText[0].Text = "1";
                    firstPlacemark = false;
                }
                else
                {
                    safeStyleText[0].Text = "0";
                }
                safeStyleText[0].Style = "extrude";
                safeStyleText[1].Style = "altitudeMode";
                safeStyleText[1].Text = DetailPoinAltitudeMode;
                // Coordinates are "lon,lat" text; the height is added as the third value.
                XmlStyle coordinateText = new XmlStyle("coordinates", coordinates + "," + height);
                safeStyleText.Add(coordinateText);
                XmlNode xmlPoint = createStyleNode("Point", safeStyleText);

                // Appending a node that is already a child only moves it, so the Style appears
                // once.
                xmlPlace.AppendChild(xmlStyl);
                xmlPlace.AppendChild(xmlPoint);

                xmlDetailnode.AppendChild(xmlPlace);

                LineString.Append(coordinates + "," + height + " ");
                // lastMark is updated for every point, including extreme and end marks, and is
                // read by the next distance calculation and by writeLastMark.
                lastMark.Coordinates = coordinates;
                lastMark.Time = time;
                lastMark.Speed = speed;
                lastMark.Height = height;
                lastMark.Description = s;
                lastMark.Name = Name;
                lastMark.GPS1words = gps1words;
                lastMark.GPS2words = gps2words;
                lastMark.Mlinkwords = mlinkwords;
                lastMark.Unilogwords = unilogwords;
                lastMark.Special = special;
                lastMark.Bearing = bearing;
                lastMark.AnzahlSatelliten = anzahlSatelliten;
                lastMark.HDOP = HDOP;
            }
            return xmlPlace;
        }

        /// <summary>
        /// Erstelle und erzeuge die Beschreibung jedes Placemarks
        /// </summary>
        /// <param name="description"></param>
        /// <param name="words"></param>
        /// <param name="highlightString"></param>
        /// <param name="highlightIndex"></param>
        /// <param name="special"></param>
        /// <param name="feldnamen"></param>
        /// <returns></returns>
        private string appendSpecial(string description, string[] words, string highlightString, int highlightIndex, out string special, string[] feldnamen,bool last)
        {
            // Adds one "<BR>name value" line per non-null word after the header and reports the
            // highlighted value through special. Decimal points in values become commas, and
            // unilog2 fields get their unit suffix.
            int i = 0;
            special = "";
            int index, mlinkIndex;
            // show last when flag=true
            int subindex = 3;
            bool isgps2 = false;
            string[] words2;
            // The end mark's GPS arrays carry height and speed in slots 1 and 2, so the field
            // names switch to lastfelder and the highlight index moves by 2.
            if((last) && (words[0].Contains("GPS"))) { 
                words2 = lastfelder;
                highlightIndex += 2;
            }
            else
                words2 = feldnamen;
            // This rewrites the caller's array, which later steps in xmlPlacemark and saveMaxima
            // depend on.
            if (words[0].Equals("$UL2")) words[0] = "$GPUL2";
            foreach (string wert in words)
            {
                if (wert != null)
                {
                    // An empty word still prints its field name, so rows stay aligned.
                    if (wert == "")
                    {
                        description += " <BR>";
                        if (feldnamen != null)
                        {
                            description += words2[i - 1] + " " + wert.Replace('.', ',');
                        }
                        else
                            description += wert.Replace('.', ',');

                        // Only unilog2felder has more than 20 entries, so unit suffixes apply to
                        // unilog2 records alone.
                        if ((words2.Length > 20) && ((i < 13) || (i > 15)))
                        {
                            description += " " + unilog2bezeichner[i - 1];
                        }
                    }
                    else if (wert[0] != '$')
                    {

                        // A highlight naming GPS2 also contains "GPS", so without this check the
                        // GPS1 field at the same position would be bolded too.
                        if ((highlightString.Contains("GPS2")) && (words[0] == "$SMGPS")) isgps2 = false;
                        else isgps2 = true;
                        // Three header letters are matched against the highlight: "GPS" for
                        // $SMGPS, "PS2" for $SMGPS2, "INK" for $MLINK, "UL2" for $GPUL2 and "ILO"
                        // for $UNILOG.
                        if (words[0] == "$SMGPS2") subindex = 4;
                        else subindex = 3;
                        if (highlightString.Contains(words[0].Substring(subindex, 3)))
                        {
                            if (isgps2)
                            {
                                if (highlightString.Contains("MLINK"))
                                {
                                    // For M-Link, the first token of the highlight is taken as the
                                    // sensor number. With the word "15: 12.3 V" and number 15, the
                                    // text is bolded and special becomes "12.3".
                                    string[] hArr = highlightString.Split(new Char[] { ' ' });
                                    int.TryParse(hArr[0], out mlinkIndex);
                                    string[] arr = wert.Split(new Char[] { ':' });
                                    int.TryParse(arr[0], out index);
                                    if (index == mlinkIndex)
                                    {
                                        string[] Parts = arr[1].Split(new Char[] { ' ' });
                                        description += "<b>";
                                        special = Parts[1];
                                    }
                                }
                                else if (i == highlightIndex)
                                {
                                    description += "<b>";
                                    string[] Parts = wert.Split(new Char[] { ' ' });
                                    special = Parts[0];
                                }
                            }
                        }


                        description += " <BR>";
                        if (feldnamen != null)
                        {
                            // Fields with an empty name, such as the unit selectors, produce no
                            // text.
                            if (words2[i - 1] != "")
                            {
                                description += words2[i - 1] + " " + wert.Replace('.', ',');
                                if (words2.Length > 20)
                                {
                                    if ((i < 13) || (i > 15))
                                    {
                                        description += " " + unilog2bezeichner[i - 1];
                                    }
                                    else
                                    {
                                        // Fields 13 to 15 read their unit from Axul2 via word
                                        // i+13.
                                        description += " " + Axul2[Convert.ToInt16(words[i + 13])];
                                    }

                                }
                            }
                        }
                        else
                        {
                            description += wert.Replace('.', ',');
                        }
                        // The closing test always uses letters 3 to 5 of the header; for "$SMGPS2"
                        // that is "GPS", which a highlight containing "GPS2" also contains.
                        if (highlightString.Contains(words[0].Substring(3, 3)))
                        {
                            if (isgps2)
                            {
                                if (highlightString.Contains("MLINK"))
                                {
                                    string[] hArr = highlightString.Split(new Char[] { ' ' });
                                    int.TryParse(hArr[0], out mlinkIndex);
                                    string[] arr = wert.Split(new Char[] { ':' });
                                    int.TryParse(arr[0], out index);
                                    if (index == mlinkIndex)
                                    {
                                        string[] Parts = arr[1].Split(new Char[] { ' ' });
                                        description += "</b>";
                                        special = Parts[1];
                                    }
                                }
                                else if (i == highlightIndex)
                                {
                                    description += "</b>";
                                }
                            }
                        }

                    }
                    // i counts only non-null words, so it matches the word position only while no
                    // null word comes before.
                    i++;
                }

            }
            return description;
        }

        /// <summary>
        /// Reads a highlight of the form "GROUP n: ...": it returns n for UniLog and SMGPS; for
        /// M-Link it returns the position of the word whose number before the colon equals n.
        /// highlightString receives the group token.
        /// </summary>
        private int getIndex(string highlight, string[] smwords, string[] mlinkwords, string[] unilogwords, out string highlightString)
        {
            string[] words;
            int k = 0;
            string[] Parts1;
            string[] Parts2;
            if (highlight.Substring(0, 5).Equals("UNILO"))
            {
                words = unilogwords;
                Parts1 = highlight.Split(new Char[] { ':' });
                Parts2 = Parts1[0].Split(new Char[] { ' ' });
                highlightString = Parts2[0];
                return int.Parse(Parts2[1]);
            }
            if (highlight.Substring(0, 5).Equals("MLINK"))
            {
                Parts1 = highlight.Split(new Char[] { ':' });
                Parts2 = Parts1[0].Split(new Char[] { ' ' });
                words = mlinkwords;
                foreach (string s in words)
                {
                    string[] Parts = s.Split(new Char[] { ':' });
                    if (Parts[0] == Parts2[1]) break;
                    k++;
                }
                highlightString = Parts2[0];
                return k;
            }
            words = smwords;
            Parts1 = highlight.Split(new Char[] { ':' });
            Parts2 = Parts1[0].Split(new Char[] { ' ' });
            highlightString = Parts2[0];
            return int.Parse(Parts2[1]);
        }

        /// <summary>
        /// Replaces each of lastMark's arrays with its range summary and fills the form controls,
        /// then builds the end placemark. It is built in max mode and is not moved to Maxima, so it
        /// stays in the Details folder.
        /// </summary>
        public void writeLastMark(Label smlabel, TextBox smbez, TextBox smboxmin, TextBox smboxmax, Label mllabel, TextBox mlbez, TextBox mlboxmin, TextBox mlboxmax, Label unlabel, TextBox unbez, TextBox unboxmin, TextBox unboxmax)
        {
            
            lastMark.GPS1words = changeMinMax(lastMark.GPS1words, smlabel, smbez, smboxmin, smboxmax);
            // The GPS2 summary goes into the GPS controls only when the global GPS version setting
            // is 2.
            if (GlobalVar.GPS_Version == 2)
                lastMark.GPS2words = changeMinMax(lastMark.GPS2words, smlabel, smbez, smboxmin, smboxmax);
            lastMark.Mlinkwords = changeMinMax(lastMark.Mlinkwords, mllabel, mlbez, mlboxmin, mlboxmax);
            lastMark.Unilogwords = changeMinMax(lastMark.Unilogwords, unlabel, unbez, unboxmin, unboxmax);
            // A distance of 0 with the mark's own coordinates makes Calc measure a zero step.
            xmlPlacemark(lastMark.Time, lastMark.Speed, lastMark.Height, 0 , "ff0000ff", "", lastMark.Coordinates, "Ende: " + lastMark.Time, lastMark.Bearing, lastMark.GPS1words, lastMark.GPS2words, lastMark.Mlinkwords, lastMark.Unilogwords, lastMark.AnzahlSatelliten, lastMark.HDOP, PlacemarkMode.max, true, lastMark.Fix);
        }

        /// <summary>
        /// Sets InnerXml, so text is parsed as XML markup rather than escaped.
        /// </summary>
        private XmlNode createSubNode(string name, string text)
        {
            XmlNode node = xmldoc.CreateElement(name);
            node.InnerXml = text;
            return node;
        }

        /// <summary>
        /// Adds one child element per entry, skipping entries whose name or text is null; list
        /// order becomes element order.
        /// </summary>
        private XmlNode createStyleNode(string nodeName, List<XmlStyle> styleList)
        {
            XmlNode node = xmldoc.CreateElement(nodeName);
            foreach (XmlStyle safeStyle in styleList)
            {
                if (safeStyle.Text != null && safeStyle.Style != null)
                {
                    node.AppendChild(createSubNode(safeStyle.Style, safeStyle.Text));
                }
            }
            return node;
        }

        /// <summary>
        /// Reads the ".kml" file next to filename and stores it, maximally compressed, in a new
        /// archive at filename. When IconsFromLocal is set it also adds plane.png, which the
        /// placemarks reference by that relative name.
        /// </summary>
        public void ZipKmzFile(string filename)
        {
            FileInfo F = new FileInfo(filename.Replace(".kmz", ".kml"));

            using (ZipOutputStream s = new ZipOutputStream(File.Create(filename)))
            {
                ZipEntry entry = new ZipEntry(F.Name);
                entry.DateTime = DateTime.Now;
                // The entry size is the length of the source file, which must already be complete
                // on disk.
                entry.Size = F.Length;
                s.PutNextEntry(entry);
                s.SetLevel(9);
                byte[] buffer = new byte[4096];
                using (FileStream fs = File.OpenRead(filename.Replace(".kmz", ".kml")))
                {
                    int sourceBytes;
                    do
                    {
                        // The last Read returns 0 and writes nothing, which ends the loop.
                        sourceBytes = fs.Read(buffer, 0, buffer.Length);
                        s.Write(buffer, 0, sourceBytes);
                    } while (sourceBytes > 0);

                    if (IconsFromLocal)
                        {
                            string icoFile="plane.png";
                            FileInfo I = new FileInfo(exePath + "\\" + icoFile);
                            entry = new ZipEntry(icoFile);
                            entry.Size = I.Length;
                            s.PutNextEntry(entry);

                            using (FileStream fi = File.OpenRead(exePath + "\\" + icoFile))
                            {
                                StreamUtils.Copy(fi, s, buffer);
                            }
                        }

                    // Finish/Close arent needed strictly as the using statement does this automatically
                    // Finish is important to ensure trailing information for a Zip file is appended.  Without this
                    // the created file would be invalid.
                    s.Finish();

                    // Close is important to wrap things up and unlock the file.
                    s.Close();
                }

            }
        }

        /// <summary>
        /// Flat-earth distance in metres between two "lon,lat" texts parsed as en-US, including the
        /// height difference. It returns 0 when the old coordinate text is empty.
        /// </summary>
        public static double GetDistanceBetweenTwoPoints(string newcoordinates,string oldcoordinates,string neuehoehe,string altehoehe)
        {
            if (oldcoordinates == "") return 0;
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("en-US");
            string[] ncoord = newcoordinates.Split(new Char[] { ',' });
            string[] ocoord = oldcoordinates.Split(new Char[] { ',' });
            double lon1 = double.Parse(ncoord[0], cultureInfo);
            double lon2 = double.Parse(ocoord[0], cultureInfo);
            double lat1 = double.Parse(ncoord[1], cultureInfo);
            double lat2 = double.Parse(ocoord[1], cultureInfo);
            double nhoehe = double.Parse(neuehoehe, cultureInfo);
            double ahoehe = double.Parse(altehoehe, cultureInfo);

            double latm = ConvertDecimalDegreesToRadians((lat1 + lat2) / 2);
            // 111300 m per degree, with longitude scaled by the cosine of the mean latitude. At
            // 60° latitude, 0.001° of longitude gives about 55.65 m, and 0.001° of latitude about
            // 111.3 m.
            double dlon = 111300 * Math.Cos(latm) * (lon1 - lon2);
            double dlat = 111300 * (lat1 - lat2);
            double dhoehe = nhoehe - ahoehe;

            double distance = Math.Sqrt(Math.Pow(dlon, 2) + Math.Pow(dlat, 2) + Math.Pow(dhoehe, 2));
            return distance;
        }

        private static double ConvertDecimalDegreesToRadians(double degree)
        {
            return degree * Math.PI / 180;
        }

        private static double ConvertRadiansToDecimalDegrees(double radian)
        {
            return radian * 180 / Math.PI;
        }

        /// <summary>
        /// Color-Code nach Hoehe
        /// </summary>
        /// <param name="height"></param>
        /// <returns>Farbcode</returns>
        private string computeColorfromHeight(string height)
        {
            // Heights are parsed with CultureInfo; a failed parse gives 0.
            double height2;
            double.TryParse(height, NumberStyles.Float, cultureInfo, out height2);
            if (DetailPoinAltitudeMode.Equals("absolute"))
            {
                height2-=AltitudeStart;
            }
            // Example: with ColorFactor 2 and 100 m above start, the value is 50, and 255-50 = 205
            // = "cd", which gives "ff00cdff". Green falls as the value rises, so the icon goes
            // from yellow toward red. Values outside 0..255, e.g. below the start altitude,
            // are held at the ends, so the channel keeps two hex digits.
            double value = (height2 / ColorFactor);
            long lvalue = Convert.ToInt16(Math.Min(255, Math.Max(0, value)));
            long lcolor = 255 - lvalue;
            // Alpha ff, blue 00, the computed green channel, red ff.
            return "ff00" + lcolor.ToString("x2") + "ff";
        }
        /// <summary>
        /// Speed text may carry a decimal comma, which is turned into a point before parsing.
        /// </summary>
        private string computeColorfromSpeed(string speed)
        {
            speed = speed.Replace(',', '.');
            double speed2;
            double.TryParse(speed, NumberStyles.Float, cultureInfo, out speed2);
            double value = (speed2 / ColorFactor);
            // The span starts at the lowest speed, not at 0, so faster points can pass 255; they
            // are held at the ends like the height.
            long lvalue = Convert.ToInt32(Math.Min(255, Math.Max(0, value)));
            long lcolor = 255 - lvalue;
            return "ff00" + lcolor.ToString("x2") + "ff";
        }

        /// <summary>
        /// Colours a point by the highlighted sensor field. It takes that field's text from the
        /// matching array, parses the number, subtracts BeWert and maps the result to a colour. Any
        /// exception gives an empty colour.
        /// </summary>
        private string computeColorfromSpezial(string[] gps1words, string[] gps2words, string[] mlinkwords, string[] unilogwords, string highlightString, int highlightIndex)
        {
            int lvalue;
            float value;

            string[] h;
            
            try
            { 
            // UniLog and GPS fields are read at word position highlightIndex; M-Link fields are
            // found by sensor number.
            if (highlightString.Contains("UNILOG") || highlightString.Contains("UL2"))
            {
                h = unilogwords[highlightIndex].Split(new Char[] { ' ' });
            }
            else if (highlightString.Contains("MLINK"))
            {
                // Stays as a single empty token if no M-Link word carries the sensor number.
                h = "".Split(new Char[] { ' ' });
                foreach (string s in mlinkwords)
                {
                    string[] hh = s.Split(new Char[] { ':' });
                    if (hh.Length > 1)
                    {
                        int index;
                         int.TryParse(hh[0], out index);
                        if (index == highlightIndex)
                        {
                            h = hh[1].Split(new Char[] { ' ' });
                            break;
                        }
                    }
                }
            }
            else if (highlightString.Contains("GPS2"))
            {
                h = gps2words[highlightIndex].Split(new Char[] { ' ' });
            }
            else
            {
                h = gps1words[highlightIndex].Split(new Char[] { ' ' });
            }
            // M-Link takes token 1 ("12.3" from " 12.3 V"); the glide ratio drops the "1:" prefix,
            // so "1:12.5" reads 12.5.
            if (highlightString.Contains("MLINK")) float.TryParse(h[1], System.Globalization.NumberStyles.Float, cultureInfo, out value);
            else if (highlightString.Contains("Gleitzahl")) float.TryParse(h[0].Substring(2), System.Globalization.NumberStyles.Float, cultureInfo, out value);
            else float.TryParse(h[0], System.Globalization.NumberStyles.Float, cultureInfo, out value);

            // Example: with BeWert 10, a reading of 14 becomes 4; BeWert 0 leaves values
            // unchanged.
            if (BeWert >= 0)
            {
                    value = value - BeWert;
            }
			
            if (highlightString.Contains("Motorsensor") && h[0] == "999") return Motorsensor999Color;          
            // Below zero the red channel falls instead. For example, -20 with ColorFactor 2 gives
            // 255-10 = 245, or "fffffff5": white shading toward cyan. Beyond 255 steps, as for the
            // end mark's "min ~ max" text, the value is held at the end like the height.
            if (value < 0) 
            {
                lvalue = Convert.ToInt32(Math.Max(-255, value / ColorFactor));
                long lcolor = 255+lvalue;
                return "ffffff" + lcolor.ToString("x2");
            }
            else
            {
                // Example: 300 with ColorFactor 4 gives 75, so the green channel is 180, "b4", and
                // the colour "ff00b4ff".
                lvalue = Convert.ToInt32(Math.Min(255, value / ColorFactor));
                long lcolor = 255 - lvalue;
                return "ff00" + lcolor.ToString("x2") + "ff";
            }
         }
            catch (Exception)
            {
                // The empty string still becomes the icon's colour element.
                return "";
            }
        }

        /// <summary>
        /// Great-circle distance by the haversine formula with radius 6376.5, returned in
        /// kilometres, plus a bearing in radians through brng. Empty or "," coordinates return 0
        /// with brng 0; other text that does not parse throws.
        /// </summary>
        public double Calc(string oldcoordinates,string newcoordinates,string altehoehe,string neuehoehe ,out double brng)
        {
            brng=0;
            if (oldcoordinates == "" || newcoordinates == "") return 0;
            if ((oldcoordinates == ",") || (newcoordinates == ",")) return 0;
            string[] ncoord = newcoordinates.Split(new Char[] { ',' });
            string[] ocoord = oldcoordinates.Split(new Char[] { ',' });
            double lon1 = double.Parse(ncoord[0], cultureInfo);
            double lon2 = double.Parse(ocoord[0], cultureInfo);
            double lat1 = double.Parse(ncoord[1], cultureInfo);
            double lat2 = double.Parse(ocoord[1], cultureInfo);
            double nhoehe = double.Parse(neuehoehe, cultureInfo);
            double ahoehe = double.Parse(altehoehe, cultureInfo);

            double d = double.MinValue;
	
	        // Multiplying by π/180 converts degrees to radians; the "old" point is the origin.
	        var φ1 = lat2 * 0.017453292519943295;
	        var λ1 = lon2 * 0.017453292519943295;
	        var φ2 = lat1 * 0.017453292519943295;
	        var λ2 = lon1 * 0.017453292519943295;
	        var Δλ = λ2 - λ1;
	        var Δφ = φ2 - φ1;
	        // Example: 0.001° of latitude gives Δφ of about 1.745e-5 rad, so c is about 1.745e-5
	        // and d about 0.111 km.
	        var a = Math.Pow(Math.Sin(Δφ/2),2) + Math.Cos(φ1) * Math.Cos(φ2) * Math.Pow(Math.Sin(Δλ/2),2);
            var c = 2d * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1-a));
        
            double dLon = Δλ;
            // Mercator-style latitude difference used for the bearing.
            double dLat = (System.Math.Log(
              System.Math.Tan(lat1 / 2 + System.Math.PI / 4 ) / System.Math.Tan( lat2 / 2 + System.Math.PI / 4))) ;
            // if dLon over 180° take shorter rhumb across 180° meridian:
            if (Math.Abs(dLon) > Math.PI)
                    dLon = dLon > 0 ? -(2 * Math.PI - dLon) : (2 * Math.PI + dLon);

            // Atan2 gives the bearing in radians, between -π and π.
            brng = Math.Atan2(dLon, dLat);
            d = 6376.5 *c; // Radius in kilometers
            return d;
    }

    }
}
