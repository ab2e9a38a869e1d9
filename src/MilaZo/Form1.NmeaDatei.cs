/*
 * Reads an NMEA log file with GPS and logger sentences, fills the channel combo box with the
 * channels found in it, collects the file's time range, comment and graph series, and can rewrite
 * the file's $KOMMENTAR line or convert the log to CSV. openFile drives loading:
 * getZeitundKommentar scans the whole file first, setting Setupzeile_gefunden, KommentarString,
 * the file times and the graph lists, and then searchInNmeaFile results decide which show methods
 * add combo entries. parseForHighlightRange reads the file again for the channel named by one
 * combo entry and returns its minimum, maximum and a scale per 255 steps. A line counts only if
 * IsValid accepts its XOR checksum from GetChecksum, and $SETUP and $KOMMENTAR lines are accepted
 * without one.
 */
using System;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Security.Cryptography;
using ZedGraph;
using System.Drawing.Drawing2D;
using CommonLib;
using ICSharpCode.SharpZipLib.Zip;
using System.Runtime.CompilerServices;


namespace MilaZo
{
    public partial class Form1 : Form
    {
     
        /// <summary>
        /// Finds the sentence group and field for combo entry p, scans every valid line and keeps
        /// the smallest value in from and the largest in to. It also returns the first and last RMC
        /// local time, the count of valid lines in zeilen, and sets MyInterpreter.GroundHeight to
        /// the lowest GGA altitude. The return value is the range divided by 255: from 100 and to
        /// 355 give 255/255 = 1, while a negative minimum uses the larger absolute bound, so from
        /// -10 and to 5 give 10/255. negFac is always returned as 1.
        /// </summary>
        private double parseForHighlightRange(string p, out float from, out float to, out int hightsindex,out string fromTime, out string toTime, out float negFac, out int zeilen)
        {
            // search min and max from values from nmea

            string[] segs1,segs2;
            int hightsindex_l;
            float umrechnung_speed=1.0f;
            negFac = 1.0f;
            fromTime = "00:00:00";
            toTime = "00:00:00";
            // Starts high so that the first GGA altitude below 4000 replaces it; later GGA lines
            // can only lower it.
            MyInterpreter.GroundHeight = 4000;
            zeilen = 0;

            // Absolute height is read from field 9 of the GGA sentence.
            if (p.Contains("Höhe NN (GPS)"))
            {
                segs2 = new string[2];
                segs2[0] = "Höhe NN (GPS)";
                segs2[1] = "GGA";
                hightsindex_l = 9;
            }
            else if (p.Substring(0,5).Equals("Speed"))
            {
                segs2 = new string[2];
                segs2[0] = "Speed";
                segs2[1] = "RMC";
                hightsindex_l = 7;
                umrechnung_speed = (float)KMHPerKnot; // Speed in nmea ist in knoten umrechnen in km/h
            }
            else
            { // 2 	Höhe relativ (GPS) m:  SMGPS:102.3 m
                // Other entries such as "Höhe relativ (GPS) m" are cut at ':' and then at '(',
                // leaving the name in segs2[0] and the group tag, e.g. "GPS) m", at the start of
                // segs2[1].
                segs1 = p.Split(':');
                segs2 = segs1[0].Split('(');
                hightsindex_l = 0;
                // The field index comes from the entry's position in comboBoxFarbe, so it depends
                // on the order openFile adds entries. "Höhe relativ (GPS) m" follows the two base
                // entries at index 2, so gefunden 2 gives field 1, the same field
                // getZeitundKommentar reads as SMGPS height. If the entry is not found the index
                // stays 0.
                int gefunden = comboBoxFarbe.FindString(segs1[0]);
                if (gefunden != -1)
                {
                    if (segs2[1].Substring(0, 4).Equals("GPS)"))
                    {
                        hightsindex_l = gefunden - 1;
                    }
                    else
                        if (segs2[1].Substring(0, 4).Equals("UNIL"))
                        {
                            hightsindex_l = gefunden - 8;
                        }
                    else
                        if (segs2[1].Substring(0, 4).Equals("UL2)"))
                        {
                            hightsindex_l = gefunden - 8;
                        } else
                        if (segs2[1].Substring(0, 6).Equals("MLINK)"))
                        {
                            // MLINK entries are named by their channel number, e.g. "5 (MLINK)V"
                            // gives segs2[0] "5 ", which Int32.Parse accepts with its trailing
                            // space.
                            hightsindex_l = Int32.Parse(segs2[0]);
                        }
                    else
                        if (segs2[1].Substring(0, 4).Equals("GPS2"))
                        {
                            hightsindex_l = gefunden - 8;
                        }
                }
            }
            // from starts at the largest and to at the smallest value, so the first accepted value
            // sets both.
            from = int.MaxValue;
            to = -int.MaxValue;
            hightsindex = hightsindex_l;
            string line;
            bool first = true;
            bool mlinkflag = false;
            bool zusatzmlink = false;
            using (StreamReader file = new StreamReader(filePath, Encoding.Default))
            {
                // Positions the stream after the setup block read by getZeitundKommentar, so that
                // block is not parsed as sentences.
                if (Setupzeile_gefunden)
                    file.BaseStream.Seek(Setupzeile.Length, SeekOrigin.Begin);

                while ((line = file.ReadLine()) != null)
                {
                    // Any exception from a malformed line is swallowed, so the scan continues with
                    // the next line.
                    try
                    {
                        if (IsValid(line))
                        {
                            // Only checksum-valid lines are counted in zeilen.
                            zeilen = zeilen + 1;
                            // The sentence is matched by the first three letters of the group
                            // anywhere in the line, e.g. "GGA", "RMC", "UNI", "UL2" or "MLI".
                            // "GPS" would match $SMGPS and $SMGPS2 lines alike, so the two GPS
                            // groups match "SMGPS," and "SMGPS2,".
                            if (line.Contains(segs2[1].StartsWith("GPS)") ? "SMGPS," : segs2[1].StartsWith("GPS2") ? "SMGPS2," : segs2[1].Substring(0, 3)))
                            {
                                string[] values = line.Split(',');
                                // Lines whose third field is empty do not contribute to the range.
                                if (values[2] != "")
                                {
                                    string[] values2;

                                    // A sentence shorter than the wanted field yields "0.0", so it
                                    // adds 0 to the range.
                                    if (values.Length > hightsindex)
                                        values2 = values[hightsindex].Split(' ');
                                    else
                                    {
                                        values2 = new string[2];
                                        values2[0] = "0.0";
                                        values2[1] = " ";
                                    }
                                    double d;

                                    // MLINK lines hold fields like "5: 12.3 V"; the field whose
                                    // number before ':' equals the wanted index is split at
                                    // spaces, and its second piece, here 12.3, is the value.
                                    if (segs2[1].Substring(0, 3).Equals("MLI"))
                                    {
                                        mlinkflag = true;
                                        string mlink = "";
                                         // Reset to one empty piece with d 0, so a line without
                                         // the wanted channel leaves the range unchanged.
                                         values2 = mlink.Split(' ');
                                         d = 0;
                                       
                                        foreach (string i in values) 
                                        {
                                            string[] valuesX = i.Split(':');
                                            if (valuesX.Length > 1)
                                            {
                                                int nr;
                                                Int32.TryParse(valuesX[0], out nr);
                                                if ( nr == hightsindex)
                                                {
                                                    values2 = valuesX[1].Split(' ');
                                                    zusatzmlink = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if ( zusatzmlink)
                                            double.TryParse(values2[1], NumberStyles.Float, cultureInfo, out d);
                                    }
                                    else
                                        if (segs2[0].Equals("Gleitzahl "))
                                        {
                                            mlinkflag = false;
                                            double.TryParse(values2[0].Substring(2), NumberStyles.Float, cultureInfo, out d); // remove "1:"
                                        }
                                        else
                                        {
                                            mlinkflag = false;
                                            if (segs2[0].Contains("Höhe NN (GPS)"))
                                            {

                                                double.TryParse(values2[0], NumberStyles.Float, cultureInfo, out d);
                                                // Adds the start height correction that
                                                // textBoxStartHoehe_TextChanged keeps in
                                                // HoehenDifferenz.
                                                d = d + MyInterpreter.HoehenDifferenz;
                                            }
                                            else
                                                double.TryParse(values2[0], NumberStyles.Float, cultureInfo, out d);
                                        }
                                    // umrechnung_speed stays 1 for every channel except Speed.
                                    d = d * umrechnung_speed;

                                    // For MLINK only a value actually found updates from and to;
                                    // the flag is then cleared for the next line.
                                    if ( !mlinkflag ||zusatzmlink) {
                                        if (d < from)
                                            from = (float)d;

                                        if (d > to)
                                            to = (float)d;
                                        zusatzmlink = false;
                                     }
                                }
                            }
                            // Independent of the chosen channel, every valid GPGGA line with an
                            // altitude longer than one character may lower GroundHeight; a
                            // float.Parse failure lands in the catch and skips the rest of that
                            // line.
                            if (line.Substring(1, 5).Equals("GPGGA"))
                            {
                                string[] values = line.Split(',');
                                string[] values2 = values[9].Split(' ');
                                if (values2[0].Length > 1) // da oft leer ist
                                {
                                    float hoehe = float.Parse(values2[0], cultureInfo);
                                    if (MyInterpreter.GroundHeight > hoehe)
                                        MyInterpreter.GroundHeight = hoehe;
                                }
                            }
                            // RMC gives time as hhmmss in field 1 and the date as ddmmyy in field
                            // 9, so "083015" becomes 8:30:15 and the two-digit year is placed in
                            // the 2000s.
                            if (line.Substring(1, 5).Equals("GPRMC"))
                            {
                                string[] values = line.Split(',');
                                int hour = System.Convert.ToInt32(values[1].Substring(0, 2));
                                int min = System.Convert.ToInt32(values[1].Substring(2, 2));
                                int sec = System.Convert.ToInt32(values[1].Substring(4, 2));

                                int year = System.Convert.ToInt32(values[9].Substring(4, 2));
                                int mon = System.Convert.ToInt32(values[9].Substring(2, 2));
                                int day = System.Convert.ToInt32(values[9].Substring(0, 2));

                                // The DateTime has Kind Unspecified, which ToLocalTime treats as
                                // UTC when converting to local time.
                                DateTime dtUtc = new DateTime(year + 2000, mon, day, hour, min, sec);
                                DateTime dtLocal = dtUtc.ToLocalTime();
                                string dtLocalTime = dtLocal.TimeOfDay.ToString();

                                // fromTime keeps the first RMC time and toTime is overwritten on
                                // each one, ending with the last.
                                if (first)
                                {
                                    fromTime = dtLocalTime;
                                    first = false;
                                }
                                toTime = dtLocalTime;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            float bereich;
            if ( from < 0)
            {
                bereich = Math.Abs(from) > Math.Abs(to) ? Math.Abs(from) : Math.Abs(to);
            } else 
                bereich = to - from;
            return bereich/255d;
        } // end parseForHighlightRange


        /// <summary>
        /// Builds a file name suffix from a combo entry by dropping the last word and joining the
        /// rest without spaces behind a "-". A one-word entry keeps its only word, and an empty
        /// string gives just "-".
        /// </summary>
        private string createHighlight(string p)
        {
            // aus "Höhe NN (GPS) m"
            // wird "-HöheNN(GPS)"
            string[] worte;
            string result;
            int len;
            worte = p.Split(' ');
            len = worte.Length;
            result = "-";
            if (len > 1)
            {
                for (int index = 0; index < len - 1; index++)
                {
                    result += worte[index];                }
                return result;
            }

            return result + worte[0];
        }

        /// <summary>
        /// Passing an empty string makes openFile show the file dialog.
        /// </summary>
        private void KmlExportOpenNmeaFile()
        {
            openFile("");
        }

        /// <summary>
        /// An empty file argument opens a dialog; cancelling returns with only the message label
        /// hidden. With a file argument filePath is left as it is, so it must already name that
        /// file for getZeitundKommentar.
        /// </summary>
        private void openFile(string file)
        {
            lblMessages.Visible = false;
            FileInfo nmeafile;
            if (file == "")
            {
                OpenFileDialog choofdlog = new OpenFileDialog();
                choofdlog.RestoreDirectory = false;
                if (myEinstellungen.ImportDir != "")
                    choofdlog.InitialDirectory = myEinstellungen.ImportDir;
                choofdlog.Filter = "nmea files (*.nmea)|*.nmea|All files (*.*)|*.*";
                if (choofdlog.ShowDialog() == DialogResult.OK)
                {
                    filePath = choofdlog.FileName;
                    myEinstellungen.ImportDir = Path.GetDirectoryName(filePath);
                    nmeafile = new FileInfo(filePath);
                    txtBoxNmeaFile.Text = nmeafile.Name;
                    clearMinMax();
                }
                else
                {
                    return;
                }
            }
            else
                nmeafile = new FileInfo(file); // option file in den Komandozeilenparmeter angegeben!

            progressBar1.Minimum = 0;
            progressBar1.Step = 1;
            if (progressBar1.Step == 0)
            {
                // gültigen Werte überprüfen
                progressBar1.Step = 1;
            }
            progressBar1.Value = 0;

            pctElektoni.Visible = false;
            lblMessages.Visible = true;
            lblMessages.ForeColor = System.Drawing.Color.Black;

            // The order of additions here and in the show methods fixes the positions that
            // parseForHighlightRange turns into field indices.
            comboBoxFarbe.Items.Clear();
            comboBoxFarbe.Items.Add("Höhe NN (GPS) m");
            comboBoxFarbe.Items.Add("Speed (GPS) km/h");

            // Channel entries beyond the two base ones are added only if the full scan of the file
            // succeeded.
            if (getZeitundKommentar())
            {
                string myGPGGA;
                // damit es am Anfang richtig ist, ab jetzt: OnTextChanged
                myGPGGA = searchInNmeaFile("GPGGA");
                if (myGPGGA != "")
                {
                    string[] ggaFelder = myGPGGA.Split(',');
                    string[] val = ggaFelder[9].Split(' ');
                    textBoxStartHoehe.Text = val[0];
                    double.TryParse(val[0], NumberStyles.Float, cultureInfo, out saveHoehe);
                    // Setting the text box fires textBoxStartHoehe_TextChanged before saveHoehe
                    // holds the new value, so the difference is reset to 0 here.
                    MyInterpreter.HoehenDifferenz = 0;
                }

                string mySatz;
                // The comma keeps SMGPS2 lines from matching the SMGPS search.
                mySatz = searchInNmeaFile("SMGPS,");
                if (mySatz != "")
                {
                    showSmgps(mySatz);
                }
                mySatz = searchInNmeaFile("SMGPS2,");
                if (mySatz != "")
                {
                    showSmgps2(mySatz);
                }
                mySatz = searchInNmeaFile("UNILOG");
                if (mySatz != "")
                {
                    showUnilog(mySatz);
                }
                mySatz = searchInNmeaFile("UL2");
                if (mySatz != "")
                {
                    showUnilog2(mySatz);
                }
                mySatz = searchInNmeaFile("MLINK");
                if (mySatz != "")
                {
                    showMlink(mySatz);
                }
                comboBoxFarbe.Text = "Steigen (GPS) m/s"; // hier nach dem Einlesen, damit vorher alles verfügbar
            }
        }
        
        /// <summary>
        /// Removes every ".nmea" in the string, so "flug.nmea" becomes "flug".
        /// </summary>
        private string nameKmzFile(string filename)
        {
            return filename.Replace(".nmea", "");                   
        }

        /// <summary>
        /// Adds the seven SMGPS channels; "Höhe relativ" lands right after the two base entries, as
        /// parseForHighlightRange expects.
        /// </summary>
        private void showSmgps(string mySmgps)
        {
            comboBoxFarbe.Items.Add("Höhe relativ (GPS) m");
            comboBoxFarbe.Items.Add("Steigen (GPS) m/s");
            comboBoxFarbe.Items.Add("Rx Spannung (GPS) VRx");
            comboBoxFarbe.Items.Add("Strecke (GPS) km");
            comboBoxFarbe.Items.Add("Entfernung (GPS) m");
            comboBoxFarbe.Items.Add("Position (GPS) °");
            comboBoxFarbe.Items.Add("Gleitzahl (GPS) 1:--");
        }

        private void showSmgps2(string mySmgps2)
        {
            comboBoxFarbe.Items.Add("Beschl.X (GPS2) g");
            comboBoxFarbe.Items.Add("Beschl.Y (GPS2) g");
            comboBoxFarbe.Items.Add("Beschl.Z (GPS2) g");
            comboBoxFarbe.Items.Add("Motorsensor (GPS2) ENL");
            comboBoxFarbe.Items.Add("Servoimpuls (GPS2) us");
        }
        /// <summary>
        /// Adds the UNILOG channels; the labels of A1 to A3 take their unit from fields 7 to 9 of
        /// the given sentence, each split at spaces with the second piece used, so each of these
        /// fields must contain a space.
        /// </summary>
        private void showUnilog(string myUnilog)
        {

            string[] seg = myUnilog.Split(',');
            // $UNILOG,152459.00,M,Y,15.33 V ,17.18 A ,263.44 W,12053.6 rpm, 1.93 VRx,    ,    ,    *1B
            string[] sub1 = seg[7].Split(' ');
            string[] sub2 = seg[8].Split(' ');
            string[] sub3 = seg[9].Split(' ');
           
            comboBoxFarbe.Items.Add("Spannung (UNILOG) V");
            comboBoxFarbe.Items.Add("Strom (UNILOG) A");
            comboBoxFarbe.Items.Add("Leistung (UNILOG) W");
            comboBoxFarbe.Items.Add("Drehzahl (UNILOG) rpm");
            comboBoxFarbe.Items.Add("Rx Spannung (UNILOG) VRx");
            comboBoxFarbe.Items.Add("Höhe (UNILOG) m");
            comboBoxFarbe.Items.Add("A1 (UNILOG) " + sub1[1]);
            comboBoxFarbe.Items.Add("A2 (UNILOG) " + sub2[1]);
            comboBoxFarbe.Items.Add("A3 (UNILOG) " + sub3[1]);
        }

        /// <summary>
        /// Adds the UL2 channels; fields 26 to 28 before the '*' are numbers that index BKF.Axul2
        /// for the labels of A1 to A3.
        /// </summary>
        private void showUnilog2(string myUnilog2)
        {
            
       //sub4    $UL2,10:11:00*45
        //sub3      $UL2,0,33.11,564.09,414.44,0.02,41.13,4181.26,3.321,3.321,3.321,2024,28756,31010,1500,1712,3722,6585*0D
        //sub2          $UL2,25.200,0.000,-0.00,0.00,0.000,2963.72,1004.96,24.92,1027*09  1029
            //17 4,115,81,0,100,5181,8226,,1962,2245,3235,8755,1982,0.000,
            //18 0.000,-0.00,0.00,340.30,796.90,23339.96,1007.49,35.80,0*1A        
            //index i :                        17                              26 27 28
            string[] seg = myUnilog2.Split('*');    // letzen teil wegschneiden
            string[] sub3 = seg[0].Split(',');
            int nr1 = Convert.ToInt16(sub3[26]);  // hier stehen Index auf die Spalten in der Tabelle!
            int nr2 = Convert.ToInt16(sub3[27]); // Ax.., z.B 87..95 
            int nr3 = Convert.ToInt16(sub3[28]); // nr1..3 zeigt auf das Array  z.B BKF.Axul2[nr1] nr ist wiederum indez in array

            comboBoxFarbe.Items.Add("Datum (UL2)");
            comboBoxFarbe.Items.Add("Uhrzeit (UL2)");
            comboBoxFarbe.Items.Add("Logzeit (UL2) s");
            comboBoxFarbe.Items.Add("Antriebsspannung (UL2) V");
            comboBoxFarbe.Items.Add("Strom (UL2) A");
            comboBoxFarbe.Items.Add("Höhe über Start (UL2) m");
            comboBoxFarbe.Items.Add("Steigen (UL2) m/s");
            comboBoxFarbe.Items.Add("Leistung (UL2) W");
            comboBoxFarbe.Items.Add("Drehzahl (UL2) rpm");
            comboBoxFarbe.Items.Add("Rx Spannung (UL2) VRx");
            comboBoxFarbe.Items.Add("Kapazität (UL2) mAh");
            comboBoxFarbe.Items.Add("Energie (UL2) Wmin");
                                        
            comboBoxFarbe.Items.Add("A1 (UL2) " +BKF.Axul2[nr1]);
            comboBoxFarbe.Items.Add("A2 (UL2) " +BKF.Axul2[nr2]);
            comboBoxFarbe.Items.Add("A3 (UL2) " +BKF.Axul2[nr3]);

            comboBoxFarbe.Items.Add("Zelle 1 (UL2) V1");
            comboBoxFarbe.Items.Add("Zelle 2 (UL2) V2");
            comboBoxFarbe.Items.Add("Zelle 3 (UL2) V3");
            comboBoxFarbe.Items.Add("Zelle 4 (UL2) V4");
            comboBoxFarbe.Items.Add("Zelle 5 (UL2) V5");
            comboBoxFarbe.Items.Add("Zelle 6 (UL2) V6");
            comboBoxFarbe.Items.Add("Luftdruck (UL2) hPa");
            comboBoxFarbe.Items.Add("interne Temperatur (UL2) °C");        

            comboBoxFarbe.Items.Add("Servoimpuls ein (UL2) us");
            comboBoxFarbe.Items.Add("Servoimpuls aus (UL2) us"); 
        }

        /// <summary>
        /// Turns an MLINK header like "$MLINK,5:V,6:A*xx" into the entries "5 (MLINK)V" and "6
        /// (MLINK)A"; the type is the first field without its leading '$', and that first field
        /// gets no entry of its own.
        /// </summary>
        private void showMlink(string myMlink)
        {
            // erzeugt je Kennung einen Listeneintrag "name (typ)einheit"
            int nr = 0;
            string[] seg = myMlink.Split('*');    // letzen teil wegschneiden
            string[] headsSplited = seg[0].Split(',');
            string type = headsSplited[0].Substring(1);
            foreach (string head in headsSplited) {
                if (nr>0)
                {
                    string[] value = head.Split(':');
                    comboBoxFarbe.Items.Add(value[0] + " ("+type+")" + value[1]);
                }
                nr++;
            }

        }

        /// <summary>
        /// Asks for the export path and returns "" if the dialog is cancelled; only on OK is the
        /// chosen folder stored as ExportDir. Refresh first repaints the form before the modal
        /// dialog opens.
        /// </summary>
        private string getKmzSaveFileName()
        {
            this.Refresh();
            SaveFileDialog saveFileDialog1;
            saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.DefaultExt = "kml";
            saveFileDialog1.Filter = "kmz file (*.kmz)|*.kmz|kml file (*.kml)|*.kml|All files (*.*)|*.*";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.RestoreDirectory = false;
            saveFileDialog1.Title = "Wohin soll die Datei gespeichert werden?";
            saveFileDialog1.InitialDirectory = myEinstellungen.ExportDir;
            saveFileDialog1.FileName = Path.GetFileName(KmzFileName);
            string Dateiname = "";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                myEinstellungen.ExportDir = Path.GetDirectoryName(saveFileDialog1.FileName);
                Dateiname = saveFileDialog1.FileName;
            }
            saveFileDialog1.Dispose();
            saveFileDialog1 = null;
            return Dateiname;
        }

        /// <summary>
        /// Shows the selected span as hours, minutes and seconds, with whole days in a separate
        /// box; 1 day 2 h 3 min 4 s gives "02:03:04" and "01".
        /// </summary>
        public void showDauer()
        {
            TimeSpan span = SaveTo - SaveFrom;
            string duration = span.Hours.ToString("00") + ":" + span.Minutes.ToString("00") + ":" + span.Seconds.ToString("00");
            textBoxDauer.Text = duration;
            textBoxDauerTag.Text = span.Days.ToString("00");
        }

        /// <summary>
        /// Sets the range bar to the file length in whole seconds, so a 1 h 30 min log gives 0 to
        /// 5400 with one division per second, selects all of it, fills the date and time boxes, and
        /// makes the whole file the saved export window.
        /// </summary>
        public void setZeitBereich()
        {
            TimeSpan span = dateiEndezeit - DateiStartzeit;
            int seconds = (int)span.TotalSeconds;
            zzzzRangeBar1.RangeMinimum = 0;
            zzzzRangeBar1.RangeMaximum = seconds;
            zzzzRangeBar1.DivisionNum = seconds;
            zzzzRangeBar1.TotalMaximum = seconds;
            zzzzRangeBar1.TotalMinimum = 0;

            
            zzzzRangeBar1.SetRangeLimit(0, seconds);
            zzzzRangeBar1.SelectRange(0, seconds);
            setRangebarX();
            textBoxStartZeitTag.Text = DateiStartzeit.Date.ToString("dd.MM.yy");
            textBoxEndeZeitTag.Text = DateiEndezeit.Date.ToString("dd.MM.yy");
            textBoxStartzeit.Text = DateiStartzeit.TimeOfDay.ToString();
            textBoxEndezeit.Text = DateiEndezeit.TimeOfDay.ToString();
            textBoxStartManuellTag.Text = textBoxStartZeitTag.Text;
            textBoxEndeManuellTag.Text = textBoxEndeZeitTag.Text;
            textBoxStartzeitmanuell.Text = textBoxStartzeit.Text;
            textBoxEndezeitmanuell.Text = textBoxEndezeit.Text;
            saveFrom = dateiStartzeit;
            saveTo = dateiEndezeit;
        }
         
        /// <summary>
        /// Moves the range bar right as the graph's Y maximum gains digits and keeps its right edge
        /// at 547; a maximum of 250 gives Left 30 and Width 517. With a maximum of 0 or less
        /// nothing changes.
        /// </summary>
        public void setRangebarX()
        {
            if (Graph_Y_max > 0)
            {
                if (Graph_Y_max >= 1000)
                {
                    zzzzRangeBar1.Left = 36;
                } else
                if (Graph_Y_max >= 100)
                {
                    zzzzRangeBar1.Left = 30;
                } else
                if (Graph_Y_max >= 10)
                {
                    zzzzRangeBar1.Left = 27;
                }
                else
                    zzzzRangeBar1.Left = 21;

                zzzzRangeBar1.Width = 547 - zzzzRangeBar1.Left;
            }
        }

        #region Buttons
        private void btnAboutBox_Click(object sender, EventArgs e)
        {
            AboutBox1 aboutBox = new AboutBox1();
            aboutBox.ShowDialog();
        }

        /// <summary>
        /// Restores the full file time range in the manual boxes, the range bar and the duration.
        /// </summary>
        private void buttonZeitZurück_Click(object sender, EventArgs e)
        {
            
            if (dateiStartzeit.ToString() != "" && dateiEndezeit.ToString() != "")
            {
                textBoxStartzeitmanuell.Text = dateiStartzeit.TimeOfDay.ToString();
                textBoxEndezeitmanuell.Text = dateiEndezeit.TimeOfDay.ToString();
                setZeitBereich();
                showDauer();
            }
        }

        /// <summary>
        /// HoehenDifferenz is the entered height minus the height from the file; text that does not
        /// parse counts as 0, giving -saveHoehe.
        /// </summary>
        private void textBoxStartHoehe_TextChanged(object sender, EventArgs e)
        {
            double val;
            double.TryParse(textBoxStartHoehe.Text, NumberStyles.Float, cultureInfo, out val);
            MyInterpreter.HoehenDifferenz = val - saveHoehe;
        }
        /// <summary>
        /// Writes the stored start height back with commas turned into dots and clears the
        /// correction.
        /// </summary>
        private void buttonStartHZurück_Click(object sender, EventArgs e)
        {
            textBoxStartHoehe.Text = saveHoehe.ToString().Replace(',', '.');
            MyInterpreter.HoehenDifferenz = 0;
        }
        #endregion

        /// <summary>
        /// When the comment text has changed, writes it into the log as a "$KOMMENTAR,text*" line.
        /// The line has no checksum, which IsValid does not require for lines starting with
        /// "$KOMME". If the file had no comment yet, the line is appended; otherwise the file is
        /// copied to a .temp file without any line containing "$KOMMENTAR", the new line is added
        /// at the end, and the copy replaces the original. An unchanged text only resets the font.
        /// </summary>
        private void textBoxDateiKommentar_leave(object sender, EventArgs e)
        {
            if (filePath != "" && filePath != null)
            {
                string KmzFileName = nameKmzFile(filePath);
                string neuText = "$KOMMENTAR," + textBoxDateiKommentar.Text + "*";
                if (textBoxDateiKommentar.Text != textBoxDateiKommentar_alt)
                {
                    try
                    {
                        lblMessages.Text = "Schreibe Kommentar, bitte warten...";
                        lblMessages.ForeColor = System.Drawing.Color.Black;
                        lblMessages.Visible = true;
                        this.Refresh();
                    
                        if (KommentarString == null)
                        { // noch kein Kommentar vorhanden, also anhängen..
                            using (StreamWriter sw = new StreamWriter(File.Open(KmzFileName + ".nmea", FileMode.Append), Encoding.Default))
                            {
                                sw.WriteLine(neuText);
                                sw.Close();
                            }
                        }
                        else
                        {
                            using (StreamReader sr = new StreamReader(KmzFileName + ".nmea", System.Text.Encoding.Default))
                            {
                                string line;
                                StreamWriter sw = new StreamWriter(File.Open(KmzFileName + ".temp", FileMode.Create), Encoding.Default);
                                sw.NewLine = "\r\n"; // CR LF wie der Logger, sonst ist die Setupzeile keine 201 Zeichen mehr lang
                                while ((line = sr.ReadLine()) != null)
                                {
                                    if (!line.Contains("$KOMMENTAR"))
                                        sw.WriteLine(line);
                                }
                                sw.WriteLine(neuText);
                                sr.Close();
                                sw.Close();
                                // The original must be deleted first because File.Move does not
                                // overwrite an existing target.
                                File.Delete(KmzFileName + ".nmea");
                                File.Move(KmzFileName + ".temp", KmzFileName + ".nmea");
                            }
                        }
                        textBoxDateiKommentar.Font = new Font(textBoxDateiKommentar.Font, FontStyle.Regular);
                        KommentarString = textBoxDateiKommentar.Text;
                        lblMessages.Text = "";
                        lblMessages.Visible = false;
                        this.Refresh();
                    } catch (Exception)
                    {
                        lblMessages.Text = "Fehler beim Schreiben des Kommentars!";
                        lblMessages.ForeColor = System.Drawing.Color.Red;
                        lblMessages.Visible = true;
                    }

                }
                else
                { // kommentar nicht geändert, setze cursiv falls ursprünglich noch keiner vorhanden war.
                    // Italic marks the placeholder text shown when the file has no comment.
                    if (KommentarString == null)
                        textBoxDateiKommentar.Font = new Font(textBoxDateiKommentar.Font, FontStyle.Italic);
                    else
                        textBoxDateiKommentar.Font = new Font(textBoxDateiKommentar.Font, FontStyle.Regular);
                }
            }

        }

        /// <summary>
        /// Scans the whole log once after a file is chosen and returns false if it cannot be read.
        /// It resets and then fills the file times, the comment, the setup block and the height,
        /// speed and ENL graph lists, then draws the graph and sets the time range. Graph X values
        /// are running counts of the matching sentences, not times.
        /// </summary>
        bool getZeitundKommentar()
        {
            string KmzFileName = nameKmzFile(filePath);
            bool first = true;
            GlobalVar.GPS_Version = 1;
            int nr = 0;
            int zus=0;
            dateiStartzeit = new DateTime();
            dateiEndezeit = new DateTime();
            KommentarString = null;
            grafIndex_Hoehe=0;
            grafIndex_Speed = 0;
            grafIndex_ENL = 0;
            GrafList_Hoehe.Clear();
            GrafList_Speed.Clear();
            GrafList_ENL.Clear();
            radioButton_Hoehe_Graph.Checked = true;
            radioButton_ENL_Graph.Visible = false;

            try
            {
                using (StreamReader sr = new StreamReader(KmzFileName + ".nmea", System.Text.Encoding.Default))
                {
                    bool kommentarfound = false;
                    Setupzeile_gefunden = false;
                    string line = sr.ReadLine();
                    // An empty file leaves line null; the exception ends in the outer catch and
                    // the method returns false.
                    if (line.Contains("$SETUP")) 
                    {
                        // The stream is rewound and its buffer discarded because ReadLine has
                        // already buffered ahead; the setup block is then read as exactly
                        // Setupzeile.Length characters, and the loop continues after it.
                        sr.BaseStream.Seek(0, SeekOrigin.Begin);
                        sr.DiscardBufferedData();
                        sr.Read(Setupzeile, 0, Setupzeile.Length);
                        Setupzeile_gefunden = true;
                        nr++;
                    }
                    else
                    {
                        // Without a setup block the first line is read again by the loop.
                        sr.BaseStream.Seek(0, SeekOrigin.Begin);
                        sr.DiscardBufferedData();
                    }

                    while ((line = sr.ReadLine()) != null)
                    {
                        nr++;

                        try
                        {
                            if (IsValid(line))
                            {
                                if (line.Contains("$GPRMC"))
                                {
                                    string[] values = line.Split(',');
                                    int hour = System.Convert.ToInt32(values[1].Substring(0, 2));
                                    int min = System.Convert.ToInt32(values[1].Substring(2, 2));
                                    int sec = System.Convert.ToInt32(values[1].Substring(4, 2));

                                    int year = System.Convert.ToInt32(values[9].Substring(4, 2));
                                    int mon = System.Convert.ToInt32(values[9].Substring(2, 2));
                                    int day = System.Convert.ToInt32(values[9].Substring(0, 2));

                                    DateTime dtUtc = new DateTime(year + 2000, mon, day, hour, min, sec);
                                    DateTime dtLocal = dtUtc.ToLocalTime();
                                    string dtLocalTime = dtLocal.TimeOfDay.ToString();

                                    if (first)
                                    {
                                        dateiStartzeit = dtLocal;
                                        first = false;
                                    }
                                    dateiEndezeit = dtLocal;
                                    if (values[7] != "")
                                    {
                                        grafIndex_Speed ++;

                                        // Speed is stored in km/h, rounded to two decimals.
                                        double speed = double.Parse(values[7], NmeaCultureInfo); // als Knoten speichern
                                        speed = speed * KMHPerKnot;
                                        speed = Math.Round(speed, 2);
                                        GrafList_Speed.Add(grafIndex_Speed, speed);
                                    }
                                }

                                if (line.Contains("$SMGPS,"))
                                {
                                    grafIndex_Hoehe ++;
                                    string[] records = line.Split(',');
                                    // SMGPS height is the first space-separated piece of field 1.
                                    double H = double.Parse(records[1].Split(' ')[0], NmeaCultureInfo);
                                    GrafList_Hoehe.Add(grafIndex_Hoehe, H);
                                }
                                
                                // Any SMGPS2 line sets GPS version 2, which makes the ENL graph
                                // option visible; the ENL value is field 4.
                                if (line.Contains("$SMGPS2,"))
                                {
                                    GlobalVar.GPS_Version = 2;

                                    //$SMGPS2,0.22,-0.88,0.27,79  ,13  ,0x40,0x20,0228,4.28,*___CRC
                                    string[] records = line.Split(',');
                                    if (records[4] != "")
                                    {
                                        grafIndex_ENL ++;
                                        double ENL = double.Parse(records[4].Split(' ')[0], NmeaCultureInfo);
                                        GrafList_ENL.Add(grafIndex_ENL, ENL);
                                    }
                                }

                                if (this.labelMMUnilog.Text != "UniLog 2" && line.Contains("$UL2"))
                                {
                                    labelMMUnilog.Text = "UniLog 2";
                                }


                                // "$KOMMENTAR," is 11 characters, and the last character is
                                // dropped as well, so "$KOMMENTAR,Testflug*" gives "Testflug". If
                                // the file holds several, the last one wins.
                                if (line.Contains("$KOMMENTAR"))
                                {
                                    // $KOMMENTAR,das ist ein Kommentar*__CRC
                                    string kommentar = line.Substring(11, line.Length - 11 - 1);
                                    kommentarfound = true;
                                    KommentarString = kommentar;
                                    textBoxDateiKommentar.Font = new Font(textBoxDateiKommentar.Font, FontStyle.Regular);
                                    textBoxDateiKommentar.Text = KommentarString;
                                }
                                

                            } else
                            {
                                // zus counts lines that fail the checksum; that count is shown
                                // only when a later line throws.
                                zus++;
                            }
                        }
                        catch (Exception ex)
                        {
                            if ( zus> 0)
                                lblMessages.Text = zus.ToString()+" ungültige Zeile(n) gefunden";
                            else 
                                lblMessages.Text = "Fehler: "+ex.Message;
                            lblMessages.ForeColor = System.Drawing.Color.Red;
                            lblMessages.Visible = true;

                        }

                    }
                    if (!kommentarfound)
                    {
                        textBoxDateiKommentar.Font = new Font(textBoxDateiKommentar.Font, FontStyle.Italic);
                        textBoxDateiKommentar.Text = "hier können Sie einen Kommentar zur Datei einfügen";
                    }
                }
            
                if ( GlobalVar.GPS_Version == 2)
                {
                    radioButton_ENL_Graph.Visible = true;
                }
                // ist die Datei am Ende, wird sehr lange gebraucht!!, falls sie doch so groß ist, zu lange!
                if (grafIndex_Hoehe > 2000)
                {
                    int senk = grafIndex_Hoehe / 2000;
                    for (int i = grafIndex_Hoehe - senk - 1; i > 0;  i -= senk)
                    {
                        GrafList_Hoehe.RemoveRange(i, senk - 1);
                    }
                }

                if (grafIndex_Speed > 2000)
                {
                        int senk = grafIndex_Speed / 2000;
                    for (int i = grafIndex_Speed - senk - 1; i > 0;  i -= senk)
                    {
                        GrafList_Speed.RemoveRange(i, senk - 1);
                    }
                }

                if (grafIndex_ENL > 2000)
                {
                    int senk = grafIndex_ENL / 2000;
                    for (int i = grafIndex_ENL - senk - 1; i > 0;  i -= senk)
                    {
                        GrafList_ENL.RemoveRange(i, senk - 1);
                    }
                }
                // Drawing and the time range run only after a successful scan.
                CreateGraph(zg1, grafIndex_Hoehe);
                setZeitBereich();
                showDauer();

                return true;
            }
            catch (Exception ex)
            {
                lblMessages.Text = "Das ist keine gültige SM .nmea Datei!\r\n"+ex.Message;
                lblMessages.ForeColor = System.Drawing.Color.Red;
                lblMessages.Visible = true;
                return false;

            }

        } // ende getZeitundKommentar

        /// <summary>
        /// Empty lines are invalid, and $SETUP and $KOMMENTAR lines are accepted without a
        /// checksum. Otherwise the text after the '*' must equal GetChecksum's two uppercase hex
        /// digits, as in "...*4F". Lines shorter than six characters throw in Substring, which the
        /// callers' catch blocks absorb. Without a '*' the whole sentence is compared and does not
        /// match.
        /// </summary>
        public bool IsValid(string sentence)
        {
            if (sentence == "")
                return false;
            if (sentence.Substring(0,6) == "$SETUP" ) // die Setuptabelle wird immer als gültig übernommen
                return true;
            if (sentence.Substring(0, 6) == "$KOMME")
                return true;

            string s1 = sentence.Substring(sentence.IndexOf("*") + 1);
            string s2 = GetChecksum(sentence);
            return s1 == s2;
        }

        /// <summary>
        /// XORs all characters before the first '*', skipping every '$'; storing the first one
        /// equals XOR with 0, so "$AB*" gives 0x41 ^ 0x42 = "03". A control character below 32
        /// returns "", which no normal checksum text equals.
        /// </summary>
        public string GetChecksum(string sentence)
        {
            int checksum = 0;
       
            byte d;
            foreach (char c in sentence)
            {
                d = (byte)c;
                if (d < 32)
                    return "";
                if (d == 42) // *
                    break; // quit when we hit "*"
                switch (d)
                {
                    case 36: // $
                        break;
                    default:
                        if (checksum == 0)
                        {
                            checksum = d;   // save first
                        }
                        else
                        {
                            checksum ^= d;  // then xor the rest
                        }
                        break;
                }
            }

            return checksum.ToString("X2");
        }



        /// <summary>
        /// Stores the text on entry so that leaving the box can tell whether it changed, and shows
        /// it in italics while it is being edited.
        /// </summary>
        private void textBoxDateiKommentar_Enter(object sender, EventArgs e)
        {
            textBoxDateiKommentar_alt = textBoxDateiKommentar.Text;
            textBoxDateiKommentar.Font = new Font(textBoxDateiKommentar.Font, FontStyle.Italic);
        }


        // nach .csv wandeln.


        void nmeaToCsv()
        {
            // The name built from the file and the selected channel is stored in KmzFileName
            // before getCsvSaveFileName runs; its return value then replaces it, with "" meaning
            // cancel.
            KmzFileName = nameKmzFile(filePath);
            KmzFileName += createHighlight(comboBoxFarbe.Text);
            KmzFileName = getCsvSaveFileName();
            if (KmzFileName.Equals(""))
                return;


            // An existing target is deleted first; if that fails the message is shown and the
            // conversion stops.
            if (File.Exists(KmzFileName))
            {
                try
                {
                    File.Delete(KmzFileName);
                }
                catch (IOException iox)
                {
                    MessageBox.Show(iox.Message);
                    return;
                }
            }
   
            BCSV.Outfile = KmzFileName;
            BCSV.First = true;
            // The progress bar maximum is the file's total line count; it steps once per non-empty
            // line passed on.
            int myLinesOfFiles = File.ReadAllLines(filePath).Length;
            progressBar1.Maximum = myLinesOfFiles;
            progressBar1.Value = 0;

            pctElektoni.Visible = false;
            MyInterpreter.UnilogString = null;
            MyInterpreter.MlinkString = null;
            // The interpreter receives the selected time window and the CSV flag before parsing
            // starts, and its UNILOG and MLINK strings are cleared so nothing from an earlier run
            // is reused.
            MyInterpreter.Von = saveFrom;
            MyInterpreter.Bis = saveTo;
            MyInterpreter.Csv = true;
            int zeilen = 0;
            try
            {
                using (StreamReader sr2 = new StreamReader(filePath, System.Text.Encoding.Default))
                {
                    lblMessages.Text = "konvertiere...";
                    lblMessages.Visible = true;
                    this.Refresh();

                    // The setup block is skipped as in parseForHighlightRange.
                    if (Setupzeile_gefunden)
                        sr2.BaseStream.Seek(Setupzeile.Length, SeekOrigin.Begin);

                    string line;
                    while ((line = sr2.ReadLine()) != null)
                    {
                        if (line != "")
                        {
                            // Each non-empty line goes to MyInterpreter.Parse in file order;
                            // BCSV.Flush after the loop writes out what was collected.
                            MyInterpreter.Parse(line);
                            zeilen++;
                            progressBar1.PerformStep();
                        }
                    }
                    pctElektoni.Visible = true;
                    lblMessages.Text = "csv Datei erfolgreich erzeugt!";
                    this.Refresh();
                    BCSV.Flush();
                }
            }
            catch (Exception)
            {
                // zeilen tells how many lines were parsed before the error.
                lblMessages.Text = "Das ist keine gültige SM .nmea Datei!  Zeile:"+zeilen.ToString();
                lblMessages.ForeColor = System.Drawing.Color.Red;
                lblMessages.Visible = true;
            }

        } // ende nach .csv


    }
}
