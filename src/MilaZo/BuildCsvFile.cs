using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace MilaZo
{
    /// <summary>
    /// Buffers formatted lines and appends them to Outfile in batches of WriteLinesToFile. Flush
    /// writes the remainder.
    /// </summary>
    class BuildCsvFile
    {
    /// <summary>
    /// 27 columns, one per leading value of each data row. Every header string ends with ';' so the
    /// next block can be appended directly.
    /// </summary>
    public const string CSVKOPF = "Datum;Zeit;Geschwindigkeit [km/h];Höhe NN [m];Breitengrad;Längengrad;Richtung [°];Höhe [m];Steigen [m/s];Rx Spannung [VRx];Strecke [km];Entfernung [m];Position [°];Gleitzahl [1:xx];GZ bei [km/h];X [g];Y [g];Z [g];ENL;Servoimpuls ein [us];Satelliten;Fix;FixMode;Geoid [m];HDOP;VDOP;PDOP;";
    public const string CSVKOPFUNILOG = "UNILOG Spannung [V];UNILOG Strom [A];UNILOG Leistung [W]; UNILOG Drehzahl [rpm];UNILOG Rx Spannung [VRx];UNILOG Höhe [m];";
    public const string CSVKOPFUL2 = "UL2 Datum;UL2 Uhrzeit;UL2 Logzeit;UL2 Spannung [V];UL2 Strom [A];UL2 Höhe über Start [m];UL2 Steigen [m/s];UL2 Leistung [W];UL2 Drehzahl [rpm]; UL2 Empfängersp. [VRx];UL2 Kapazität mAh];UL2 Energie [Wmin];";
    public const string CSVKOPFUL3 = "UL2 Zelle 1 [V];UL2 Zelle 2 [V];UL2 Zelle 3 [V];UL2 Zelle 4 [V];UL2 Zelle 5 [V];UL2 Zelle 6 [V];UL2 Luftdruck [hPa];UL2 interne Temperatur [°C];UL2 Servoimpuls ein; UL2 Servoimpuls aus;";

    /// <summary>
    /// Indexed by the numbers read from unilogwords[26..28] when building the UL2 header.
    /// </summary>
    private string[] Axul2 = { "°C", "mV", "kph", "kph", "°C" };
    /// <summary>
    /// Defaults to false; a header row is written only after a caller sets First.
    /// </summary>
    private bool first;
    public bool First { get { return first; } set { first = value; } }

    public string Outfile { get; set; }
    public string Delimiter { get; set; }
    public int WriteLinesToFile { get; set; }
    
    /// <summary>
    /// Formatted lines not yet written to disk.
    /// </summary>
    private List<string> Cache { get; set; }
    private int LineCounter { get; set; }

    /// <summary>
    /// Plain method, not a constructor. It reassigns the path, uses ';' and batches of 100, and
    /// replaces the cache.
    /// </summary>
    public void BuildCvsFile(string Outfile)
    {
        this.Outfile = Outfile;
        this.Delimiter = ";";
        this.WriteLinesToFile = 100;
        this.Cache = new List<string>();
    }


    /// <summary>
    /// A null Outfile leaves the property unchanged.
    /// </summary>
    public BuildCsvFile(string Outfile, string Delimiter)
    {
        if (Outfile != null)
        {
            this.Outfile = Outfile;
        }
        this.Delimiter = Delimiter;
        this.WriteLinesToFile = 100;
        this.Cache = new List<string>();
    }

    /// <summary>
    /// Adds a cache entry without counting it; only WriteLine advances toward a batch save.
    /// </summary>
    public void Write(params object[] value)
    {
        this.Cache.Add(this.ConvertToCSVString(value));
    }

    public void WriteLine(params object[] value)
    {
        this.Cache.Add(this.ConvertToCSVString(value));
        this.LineCounter += 1;
        // Saves when the counter reaches the batch size exactly.
        if (this.LineCounter == WriteLinesToFile)
        {
            this.SaveFile();
        }
    }

    private void SaveFile()
    {
        // Appends in UTF-16. The file is reopened for every batch.
        StreamWriter sw = new StreamWriter(this.Outfile, true, Encoding.Unicode);
        // Writes exactly WriteLinesToFile entries, starting from the front of the cache.
        for (int i = 0; i < WriteLinesToFile; i++)
        {
            sw.WriteLine(this.Cache[i]);
        }
        sw.Close();
        this.Cache.Clear();
        // Resetting the counter keeps it in step with the now-empty cache.
        this.LineCounter = 0;
    }

    /// <summary>
    /// Joins values with Delimiter; a null value becomes an empty field. (1, "a") gives "1;a".
    /// </summary>
    private string ConvertToCSVString(params object[] value)
    {
        StringBuilder resultat = new StringBuilder();
        for (int i = 0; i < value.Length; i++)
        {
            resultat.Append(Convert.ToString(value[i]) + this.Delimiter);
        }

        string buf = resultat.ToString();

        if (buf.EndsWith(this.Delimiter))
        {
            // TrimEnd strips every trailing delimiter character, so trailing empty fields vanish
            // too: ("a", "", "") gives "a;;;" and then "a".
            buf = buf.TrimEnd(this.Delimiter.ToCharArray());
        }

        return buf;
    }

    /// <summary>
    /// Temporarily sets the batch size to the cache count so SaveFile writes every pending entry.
    /// With an empty cache it only opens the file for append.
    /// </summary>
    public void Flush()
    {
        int saveWriteLinesToFile = WriteLinesToFile;
        WriteLinesToFile = this.Cache.Count;
        SaveFile();
        WriteLinesToFile = saveWriteLinesToFile;
    }


    public void WriteCsvLine(string time, string speed, string height, string latitude, string longitude, double bearing,
                        string[] gps1words, string[] gps2words, string[] mlinkwords, string[] unilogwords,
                        int anzahlSatelliten, int fix, double geoid, int mode2, double CurrentHDOP, double CurrentVDOP, double CurrentPDOP)
    {
        // time must hold date and time separated by a space; both parts are used.
        string[] timesplit;
        timesplit = time.Split(' ');

        // Input numbers use '.' as the decimal separator, so parsing uses en-US. The output uses
        // the current culture plus explicit '.'→',' replacements.
        CultureInfo NmeaCultureInfo = new CultureInfo("en-US");

        if (this.first)
        {
            string temp = CSVKOPF;
            // Header variant depends on unilogwords. Null gives UNILOG with empty units. More than
            // 10 entries gives UL2 with units from Axul2. Otherwise units are read from fields
            // 7–9.
            if (unilogwords == null)
            {
                temp += "UNILOG Spannung [V];UNILOG Strom [A];UNILOG Leistung [W]; UNILOG Drehzahl [rpm];UNILOG Rx Spannung [VRx];UNILOG Höhe [m];UNILOG A1 [];UNILOG A2 [];UNILOG A3 [];";
            }
            else if (unilogwords.Length > 10) //Ul2
            {
                int A1;
                int A2;
                int A3;
                // A failed parse leaves 0. Each index must be 0–4 to address Axul2.
                int.TryParse(unilogwords[26], out A1);
                int.TryParse(unilogwords[27], out A2);
                int.TryParse(unilogwords[28], out A3);
                temp += "UL2 Datum;UL2 Uhrzeit;UL2 Logzeit;UL2 Spannung [V];UL2 Strom [A];UL2 Höhe über Start [m];UL2 Steigen [m/s];UL2 Leistung [W];UL2 Drehzahl [rpm]; UL2 Empfängersp. [VRx];UL2 Kapazität mAh];UL2 Energie [Wmin];UL2 A1 [" + Axul2[A1] + "];UL2 A2 [" + Axul2[A2] + "];UL2 A3 [" + Axul2[A3] + "];";
                temp += CSVKOPFUL3;
            }
            else
            {
                // Fields 7–9 must hold a value and a unit separated by a space: "12.5 V" yields
                // the unit "V".
                temp += "UNILOG Spannung [V];UNILOG Strom [A];UNILOG Leistung [W]; UNILOG Drehzahl [rpm];UNILOG Rx Spannung [VRx];UNILOG Höhe [m];UNILOG A1 [" + unilogwords[7].Replace('.', ',').Split(' ')[1] + "];UNILOG A2 [" + unilogwords[8].Replace('.', ',').Split(' ')[1] + "];UNILOG A3 [" + unilogwords[9].Replace('.', ',').Split(' ')[1] + "];";
            }
            string[] MlinkKopf = this.getMlinkvalues(mlinkwords);

            // The header is passed as a single value, so its inner ';' stay and only the trailing
            // one is trimmed.
            this.WriteLine(
                temp +
                "MLINK0 [" + MlinkKopf[0] + "];" +
                "MLINK1 [" + MlinkKopf[1] + "];" +
                "MLINK2 [" + MlinkKopf[2] + "];" +
                "MLINK3 [" + MlinkKopf[3] + "];" +
                "MLINK4 [" + MlinkKopf[4] + "];" +
                "MLINK5 [" + MlinkKopf[5] + "];" +
                "MLINK6 [" + MlinkKopf[6] + "];" +
                "MLINK7 [" + MlinkKopf[7] + "];" +
                "MLINK8 [" + MlinkKopf[8] + "];" +
                "MLINK9 [" + MlinkKopf[9] + "];" +
                "MLINK10 [" + MlinkKopf[10] + "];" +
                "MLINK11 [" + MlinkKopf[11] + "];" +
                "MLINK12 [" + MlinkKopf[12] + "];" +
                "MLINK13 [" + MlinkKopf[13] + "];" +
                "MLINK14 [" + MlinkKopf[14] + "];" +
                "MLINK15 [" + MlinkKopf[15] + "];"
                );
            // The header is emitted once per instance until First is set again.
            this.first = false;
        }

        // Padding lets the short row read indices 1–9 when no logger data exists.
        if (unilogwords == null)
        {
            unilogwords = new string[] { "", "", "", "", "", "", "", "", "", "" };
        }

        if (mlinkwords == null)
        {
            // Empty slots keep the row's sixteen MLINK columns present.
            mlinkwords = new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        }
        else
        {
            //neue CultureInfo zum einlesen!
            mlinkwords = this.fixMlinkwords(mlinkwords, NmeaCultureInfo);
        }

        double dHoehe;
        double dSteigen;
        double dRxSpannung;
        double dENL;
        double dStrecke;

        double dBeschlX;
        double dBeschlY;

        double dPosition;
        double dServoimpuls;

        double dGleitzahl;
        double dGleitzahlSpeed;

        double dEntfernung;

        double latgps;
        double longgps;

        double dBeschlZ;

        // Each value is the first space-separated token of its field. A failed parse leaves 0.
        // gps1words needs at least 8 entries.
        dHoehe = 0; double.TryParse(gps1words[1].Split(' ')[0], NumberStyles.Float, NmeaCultureInfo, out dHoehe);
        dSteigen = 0; double.TryParse(gps1words[2].Split(' ')[0], NumberStyles.Float, NmeaCultureInfo, out dSteigen);
        dRxSpannung = 0; double.TryParse(gps1words[3].Split(' ')[0], NumberStyles.Float, NmeaCultureInfo, out dRxSpannung);
        dStrecke = 0; double.TryParse(gps1words[4].Split(' ')[0], NumberStyles.Float, NmeaCultureInfo, out dStrecke);

        dEntfernung = 0; double.TryParse(gps1words[5].Split(' ')[0], NumberStyles.Float, NmeaCultureInfo, out dEntfernung);
        dPosition = 0; double.TryParse(gps1words[6].Split(' ')[0], NumberStyles.Float, NmeaCultureInfo, out dPosition);

        dGleitzahlSpeed = 0;
        dGleitzahl = 0;
        // Expects field 7 like "1:25 (40km/h)": "25" goes to dGleitzahl and the text between
        // '(' and the first 'k', "40", goes to dGleitzahlSpeed. A '(' must be present once "1:"
        // matches.
        if (gps1words[7].Split(' ')[0].Contains("1:")) //1:xx
        {
            var temp = gps1words[7].Split(' ')[0];
            string[] gleitzahlTeile = temp.Split(':');
            temp = gps1words[7].Split('(')[1];
            var speedTeile = temp.Split('k');


            if (gleitzahlTeile.Length > 1)
            {
                // "--" marks no value; both fields are written as 0.
                if (gleitzahlTeile[1] != "--")
                {
                    double.TryParse(gleitzahlTeile[1], NumberStyles.Float, NmeaCultureInfo, out dGleitzahl);
                    double.TryParse(speedTeile[0], NumberStyles.Float, NmeaCultureInfo, out dGleitzahlSpeed);
                }
                else
                {
                    dGleitzahl = 0;
                    dGleitzahlSpeed = 0;
                }
            }
        }

        dServoimpuls = 0;
        dBeschlX = 0;
        dBeschlY = 0;
        dENL = 0;
        dBeschlZ = 0;

        // gps2words is optional. When it is null, these five values stay 0.
        if (gps2words != null)
        {
            double.TryParse(gps2words[1].Split(' ')[0], NumberStyles.Float, NmeaCultureInfo, out dBeschlX);
            double.TryParse(gps2words[2].Split(' ')[0], NumberStyles.Float, NmeaCultureInfo, out dBeschlY);
            double.TryParse(gps2words[4].Split(' ')[0], NumberStyles.Float, NmeaCultureInfo, out dENL);
            double.TryParse(gps2words[3].Split(' ')[0], NumberStyles.Float, NmeaCultureInfo, out dBeschlZ);
            double.TryParse(gps2words[5].Split(' ')[0], NumberStyles.Float, NmeaCultureInfo, out dServoimpuls);
        }

        longgps = 0; double.TryParse(longitude, NumberStyles.Float, NmeaCultureInfo, out longgps);
        latgps = 0; double.TryParse(latitude, NumberStyles.Float, NmeaCultureInfo, out latgps);

        // The UL2 row reads unilogwords[1..25], so it needs at least 26 entries.
        if (unilogwords.Length > 15) //Ul2 with additional infos
        {
            // Column order must match the header above: 27 base values, then logger fields, then
            // 16 MLINK slots.
            object[] VarArray = new object[] {
                timesplit[0], timesplit[1], speed, height.Replace('.', ','),
                string.Format("{0:0.000000}", latgps), string.Format("{0:0.000000}", longgps), bearing,
                string.Format("{0:0.0}", dHoehe), string.Format("{0:0.00}", dSteigen), string.Format("{0:0.00}", dRxSpannung),
                string.Format("{0:0.00}", dStrecke), string.Format("{0:0}", dEntfernung), string.Format("{0:0.00}", dPosition),
                string.Format("{0:0}", dGleitzahl), string.Format("{0:0.0}", dGleitzahlSpeed), string.Format("{0:0.00}", dBeschlX), string.Format("{0:0.00}", dBeschlY),
                string.Format("{0:0.00}", dBeschlZ), string.Format("{0:0}", dENL), string.Format("{0:0}", dServoimpuls),
                anzahlSatelliten.ToString(), fix.ToString(), mode2.ToString(), geoid.ToString(), CurrentHDOP.ToString(), CurrentVDOP.ToString(), CurrentPDOP.ToString(),
                
                unilogwords[1].Replace('.', ',').Split(' ')[0], //Datum
                unilogwords[2].Replace('.', ',').Split(' ')[0], //Uhrzeit
                unilogwords[3].Replace('.', ',').Split(' ')[0], //Logzeit
                unilogwords[4].Replace('.', ',').Split(' ')[0], //Spannung
                unilogwords[5].Replace('.', ',').Split(' ')[0], //Strom
                unilogwords[6].Replace('.', ',').Split(' ')[0], //Hoehe
                unilogwords[7].Replace('.', ',').Split(' ')[0], //Steigen
                unilogwords[8].Replace('.', ',').Split(' ')[0], //Watt
                unilogwords[9].Replace('.', ',').Split(' ')[0], //UPM
                unilogwords[10].Replace('.', ',').Split(' ')[0], //RX Batt
                unilogwords[11].Replace('.', ',').Split(' ')[0], //mAh
                unilogwords[12].Replace('.', ',').Split(' ')[0], //Energie
                unilogwords[13].Replace('.', ',').Split(' ')[0], //A1
                unilogwords[14].Replace('.', ',').Split(' ')[0], //A2
                unilogwords[15].Replace('.', ',').Split(' ')[0], //A3
                unilogwords[16].Replace('.', ',').Split(' ')[0], //Zelle 1
                unilogwords[17].Replace('.', ',').Split(' ')[0], //Zelle 2
                unilogwords[18].Replace('.', ',').Split(' ')[0], //Zelle 3
                unilogwords[19].Replace('.', ',').Split(' ')[0], //Zelle 4
                unilogwords[20].Replace('.', ',').Split(' ')[0], //Zelle 5
                unilogwords[21].Replace('.', ',').Split(' ')[0], //Zelle 6
                unilogwords[22].Replace('.', ',').Split(' ')[0], //Luftdruck
                unilogwords[23].Replace('.', ',').Split(' ')[0], //Temp
                unilogwords[24].Replace('.', ',').Split(' ')[0], //Servoimpuls ein
                unilogwords[25].Replace('.', ',').Split(' ')[0], //Servoimpuls aus
                mlinkwords[0],
                mlinkwords[1],
                mlinkwords[2],
                mlinkwords[3],
                mlinkwords[4],
                mlinkwords[5],
                mlinkwords[6],
                mlinkwords[7],
                mlinkwords[8],
                mlinkwords[9],
                mlinkwords[10],
                mlinkwords[11],
                mlinkwords[12],
                mlinkwords[13],
                mlinkwords[14],
                mlinkwords[15]
            };

            this.WriteLine(VarArray);
        }

        else
        {
            // Short row: logger fields 1–9 follow the 27 base values.
            object[] VarArray = new object[] {
            timesplit[0], timesplit[1], speed, height.Replace('.', ','),
            string.Format("{0:0.000000}", latgps), string.Format("{0:0.000000}", longgps), bearing,
            string.Format("{0:0.0}", dHoehe), string.Format("{0:0.00}", dSteigen), string.Format("{0:0.00}", dRxSpannung),
            string.Format("{0:0.00}", dStrecke), string.Format("{0:0}", dEntfernung), string.Format("{0:0.00}", dPosition),
            string.Format("{0:0}", dGleitzahl), string.Format("{0:0.0}", dGleitzahlSpeed), string.Format("{0:0.00}", dBeschlX), string.Format("{0:0.00}", dBeschlY),
            string.Format("{0:0.00}", dBeschlZ), string.Format("{0:0}", dENL), string.Format("{0:0}", dServoimpuls),
            anzahlSatelliten.ToString(), fix.ToString(), mode2.ToString(), geoid.ToString(), CurrentHDOP.ToString(), CurrentVDOP.ToString(), CurrentPDOP.ToString(),
            
            unilogwords[1].Replace('.', ',').Split(' ')[0], //Spannung
            unilogwords[2].Replace('.', ',').Split(' ')[0], //Strom
            unilogwords[3].Replace('.', ',').Split(' ')[0], //Watt
            unilogwords[4].Replace('.', ',').Split(' ')[0], //UPM
            unilogwords[5].Replace('.', ',').Split(' ')[0], //RX Batt
            unilogwords[6].Replace('.', ',').Split(' ')[0], //Hoehe
            unilogwords[7].Replace('.', ',').Split(' ')[0], //A1
            unilogwords[8].Replace('.', ',').Split(' ')[0], //A2
            unilogwords[9].Replace('.', ',').Split(' ')[0], //A3
            mlinkwords[0],
            mlinkwords[1],
            mlinkwords[2],
            mlinkwords[3],
            mlinkwords[4],
            mlinkwords[5],
            mlinkwords[6],
            mlinkwords[7],
            mlinkwords[8],
            mlinkwords[9],
            mlinkwords[10],
            mlinkwords[11],
            mlinkwords[12],
            mlinkwords[13],
            mlinkwords[14],
            mlinkwords[15]
            };

            this.WriteLine(VarArray);
        }
    }

    /// <summary>
    /// Returns 16 unit strings, one per channel slot. "$MLINK" markers and empty entries are
    /// skipped. A null input leaves all slots empty.
    /// </summary>
    private string[] getMlinkvalues(string[] mlinkwords)
    {
        string[] Buffer = new string[] {
                "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""
            };
        if (mlinkwords != null)
        {
            foreach (string item in mlinkwords)
            {
                if (item != "$MLINK")
                {
                    int chId;
                    if (item != "")
                    {
                        // The number before ':' is the slot index, so it must be 0–15.
                        chId = Convert.ToInt16(item.Split(':')[0]);
                        // Header units come from the third space-separated word: "3: 12.5 V" puts
                        // "V" in slot 3.
                        Buffer[chId] = item.Split(' ')[2];
                    }
                }
            }
        }
        return Buffer;
    }

    /// <summary>
    /// Always returns exactly 16 entries, so rows can index mlinkwords[0..15] whatever the input
    /// length. "3: 12.5 V" gives "12.50" in slot 3, formatted in the current culture.
    /// </summary>
    private string[] fixMlinkwords(string[] mlinkwords, CultureInfo NmeaCultureInfo)
    {
        string[] Buffer = new string[] {
            "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""
        };
        foreach (string item in mlinkwords)
        {
            if (item != "$MLINK")
            {
                int chId;
                double valChannel;
                chId = Convert.ToInt16(item.Split(':')[0]);
                // A failed parse leaves 0, which is written as "0.00".
                valChannel = 0; double.TryParse(item.Split(' ')[1], NumberStyles.Float, NmeaCultureInfo, out valChannel);
                Buffer[chId] = string.Format("{0:0.00}", valChannel);
            }
        }
        return Buffer;
    }
}
}
