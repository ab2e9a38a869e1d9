/*
 * Main window of a converter and setup tool for a GPS logger. It reads a logged .nmea file line by
 * line through NmeaInterpreter. It keeps the fixes whose HDOP passes the limit typed by the user
 * and writes them as KML placemarks through BuildKmzFile, optionally zipped to .kmz, or as CSV
 * lines through BuildCsvFile. The constructor subscribes to the interpreter's HDOP and position
 * events, so each position is filtered by the HDOP value received last. A range bar narrows the
 * conversion to a time window through SaveFrom and SaveTo, while other handlers check online for
 * firmware and program updates and drive the logger's menu over a serial port.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Net;
using MilaZo;
using System.Diagnostics;
using System.Collections.Generic;
using System.Globalization;

namespace MilaZo
{
    /// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Command-line arguments go to the constructor, where a first argument is opened as
            // the .nmea file at start-up.
            Application.Run(new Form1(args));
        }

        #region Felder

        /// <summary>
        /// Receives one placemark per accepted fix while parsing; parseNmeaFile resets its min/max
        /// state and display settings before each conversion.
        /// </summary>
        private BuildKmzFile BKF = new BuildKmzFile();
        /// <summary>
        /// Built with a null first argument and ";"; OnPositionReceived writes one line to it per
        /// accepted fix when the interpreter reports csv.
        /// </summary>
        private BuildCsvFile BCSV = new BuildCsvFile(null, ";");
        /// <summary>
        /// Raises PositionReceived and HDOPReceived while parsing; both are subscribed in the
        /// constructor before any file is read.
        /// </summary>
        private NmeaInterpreter MyInterpreter = new NmeaInterpreter();
        /// <summary>
        /// Shared by the COM tab buttons and ProcessCmdKey; every write in this class first checks
        /// isOpen.
        /// </summary>
        private ComManager ComPort = new ComManager();
        /// <summary>
        /// Its lists fill the combo boxes, and its "ja"/"nein" flags decide the update checks at
        /// start-up.
        /// </summary>
        private Einstellungen myEinstellungen = new Einstellungen();
        private List<MinMax> _minmax = new List<MinMax>();

        /// <summary>
        /// Last HDOP reported by the interpreter; a position is dropped while this is 0 or above
        /// the limit in MaximumDOP.
        /// </summary>
        private double CurrentHDOP;
        private double Graph_Y_max;
        private double saveHoehe;
        private double maxHDOP;
        private int grafIndex_Hoehe;
        private int grafIndex_Speed;
        private int grafIndex_ENL;
        private int minSatelliten;
        private int minFix;
        private ZedGraph.PointPairList GrafList_Hoehe = new ZedGraph.PointPairList();
        private ZedGraph.PointPairList GrafList_Speed = new ZedGraph.PointPairList();
        private ZedGraph.PointPairList GrafList_ENL = new ZedGraph.PointPairList();

        /// <summary>
        /// Full path of the opened .nmea file; parseNmeaFile reads it and derives the export name
        /// from it through nameKmzFile.
        /// </summary>
        private string filePath;
        /// <summary>
        /// Target path chosen by the user; the document is always written under the same name with
        /// .kml, and only a .kmz target is zipped afterwards.
        /// </summary>
        private string KmzFileName;
        private string KommentarString;
        private string textBoxDateiKommentar_alt;
        private string DefaultCOMPort;
        private string DirectionIconFreq;
        private string DirectionIconStyleScale;
        private System.Xml.XmlDocument KmlFile;
        private Color LineColor;
        private Color PolyColor;
        // die Zahlen in den Logs haben immer einen Punkt
        private CultureInfo cultureInfo = new CultureInfo("en-US");

        /// <summary>
        /// Start and end of the loaded file; OnRangeChanging counts the range bar's seconds from
        /// these two values.
        /// </summary>
        private DateTime dateiStartzeit;
        private DateTime dateiEndezeit;
        /// <summary>
        /// Bounds of the chosen window, handed to the interpreter as Von and Bis before parsing.
        /// </summary>
        private DateTime saveFrom;
        private DateTime saveTo;

        // "$SETUP," + 192 Byte Einstellungen + CR LF
        private char[] Setupzeile = new char[201];
        /// <summary>
        /// When set, both readers seek past the first Setupzeile.Length (201) bytes of the stream
        /// before reading, skipping the setup line.
        /// </summary>
        private bool Setupzeile_gefunden;

        /// <summary>
        /// The four properties are plain accessors over the backing fields, so code outside the
        /// form can read and set the file times and the chosen window.
        /// </summary>
        public DateTime DateiStartzeit
        {
            get { return dateiStartzeit; }
            set { dateiStartzeit = value; }
        }

        public DateTime DateiEndezeit
        {
            get { return dateiEndezeit; }
            set { dateiEndezeit = value; }
        }

        public DateTime SaveFrom
        {
            get { return saveFrom; }
            set { saveFrom = value; }
        }

        public DateTime SaveTo
        {
            get { return saveTo; }
            set { saveTo = value; }
        }

        #endregion

        /// <summary>
        /// Event handlers are attached first, then ranges and configuration are loaded, and only
        /// after that are the combo boxes filled and a file from the command line opened.
        /// </summary>
        public Form1(string[] args)
        {
            InitializeComponent();

            MyInterpreter.PositionReceived += new NmeaInterpreter.PositionReceivedEventHandler(OnPositionReceived);
            MyInterpreter.HDOPReceived += new NmeaInterpreter.HDOPReceivedEventHandler(OnHDOPReceived);

            putRanges();
            initConfiguration();

            // Auswahllisten der Einstellungsdatei
            comboBoxTelemetrie_Auswahl.Items.AddRange(myEinstellungen.Telemetrie_Auswahl);
            comboBoxDatenrate.Items.AddRange(myEinstellungen.Datenraten);
            comboBoxStartmodus.Items.AddRange(myEinstellungen.Startmodi);
            comboBoxSommerzeit_automatisch.Items.AddRange(myEinstellungen.Sommerzeit_automatisch);
            comboBoxVarioTon.Items.AddRange(myEinstellungen.Varioton);
            comboBoxEntfernungModus.Items.AddRange(myEinstellungen.EntfernungModus);
            comboBoxStopmodus.Items.AddRange(myEinstellungen.Stopmodus);
            comboBoxMin_Max_per_Rx.Items.AddRange(myEinstellungen.Min_Max_per_Rx);
            comboBoxIGCModus.Items.AddRange(myEinstellungen.IGCModus);

            // Lists the ports present right now; DefaultCOMPort is shown as text even when it is
            // not among them.
            comboBoxCOMPort.Items.AddRange(ComPort.listPorts());
            comboBoxCOMPort.Text = DefaultCOMPort;

            // .nmea Datei in den Kommandozeilenparametern angegeben
            if (args.Length > 0)
            {
                // Only the first argument is used; it becomes filePath for later conversions, and
                // the text box shows just the file name.
                filePath = args[0];
                txtBoxNmeaFile.Text = new FileInfo(filePath).Name;
                openFile(filePath);
            }

            // The flag is compared with "ja", so any other value counts as off. Passing false
            // keeps the check silent when the firmware is already current.
            if (myEinstellungen.SearchForFirmwareUpdate == "ja")
            {
                searchFirmwareUpdate(false);
            }

            if (myEinstellungen.SearchForOnlineUpdate == "ja")
            {
                // Both handlers are added only here, and each removes itself when raised, so they
                // serve this one start-up check.
                upctrlMain.checkForUpdatesCompleted += new updateSystemDotNet.checkForUpdatesCompletedEventHandler(this.upctrlMain_checkForUpdatesCompleted);
                upctrlMain.updateFound += new updateSystemDotNet.updateFoundEventHandler(this.upctrlMain_updateFound);
                upctrlMain.checkForUpdatesAsync();
            }
        }
        
		private void btnEnd_Click(object sender, System.EventArgs e)
		{
			// Settings are saved before exiting; btnComEnd_Click exits without saving them.
			saveConfiguration();
			Application.Exit();
		}
		
		private void btnOpenNmea_Click(object sender, System.EventArgs e)
		{
			// Open nmea-file, ask for site
			lblMessages.Text = "";
			KmlExportOpenNmeaFile();
		}

		private void ParseButton_Click(object sender, System.EventArgs e)
		{		
			//start conversion => parse complete file
			lblMessages.Text = "";
			lblMessages.ForeColor = Color.Black;
			// Without a chosen file the button does nothing.
			if (!txtBoxNmeaFile.Text.Equals(""))
			{
				parseNmeaFile();
			}
		}

        #region Parameter

        //maximum horizontal dilution of precision
        //it is a measurement of the effect of horizontal 
        //satellite geometry on the accuracy of fix

        private void MaximumDOP_TextChanged(object sender, System.EventArgs e)
        {
            // Keeps the HDOP limit and the error field in step at 6 metres per HDOP unit; for
            // example, HDOP 2.5 gives 15. Text that does not parse resets the box to "0", which
            // raises this handler again with 0.
            double mHDOP;
            // leer oder keine Zahl gilt als 0
            if (!double.TryParse(MaximumDOP.Text, out mHDOP))
                MaximumDOP.Text = "0";

            //convert to accuracy; das andere Feld schreibt dabei nicht zurück, sonst verschwände beim Tippen z.B. das Komma von "2,"
            MaximumError.TextChanged -= MaximumError_TextChanged;
            MaximumError.Text = System.Convert.ToString(mHDOP * 6);
            // Reattached right away, so typing in MaximumError still converts back into this box.
            MaximumError.TextChanged += MaximumError_TextChanged;
        }

        private void MaximumError_TextChanged(object sender, System.EventArgs e)
        {
            // Inverse of MaximumDOP_TextChanged: an error of 15 m gives HDOP 2.5. Unparsable text
            // becomes "0" and yields HDOP 0.
            double mLocalErr;
            //meterortung in m (accuracy); leer oder keine Zahl gilt als 0
            if (!double.TryParse(MaximumError.Text, out mLocalErr))
                MaximumError.Text = "0";

            //convert to hdop values
            MaximumDOP.TextChanged -= MaximumDOP_TextChanged;
            MaximumDOP.Text = System.Convert.ToString(mLocalErr/6);
            MaximumDOP.TextChanged += MaximumDOP_TextChanged;
        }

        #endregion

        #region Zeitbereich

        /// <summary>
        /// Left empty; the window is computed continuously in OnRangeChanging while the bar moves.
        /// </summary>
        private void OnRangeChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The range bar works in seconds from the file start. RangeMinimum seconds are cut from
        /// the front, and TotalMaximum minus RangeMaximum seconds are cut from the end.
        /// </summary>
        private void OnRangeChanging(object sender, System.EventArgs e)
        {
            if (dateiStartzeit.ToString() != "" && dateiEndezeit.ToString() != "")
            {
                // Ticks are wrapped as TimeSpan so that seconds can be added and subtracted.
                // Hours, Minutes and Seconds of these spans then give the time of day, because
                // whole days go into Days.
                TimeSpan startSpan = new TimeSpan(dateiStartzeit.Ticks);
                TimeSpan endeSpan = new TimeSpan(dateiEndezeit.Ticks);

                //Dauer des gewählten Bereichs
                TimeSpan gesamt = dateiEndezeit - dateiStartzeit;
                int sekunden = (int)gesamt.TotalSeconds;
                // Example: a file from 10:00:00 to 12:00:00 lasts 7200 s. With TotalMaximum 7200,
                // RangeMinimum 600 and RangeMaximum 6600, this gives 7200 - 600 - 600 = 6000 s.
                sekunden = sekunden - zzzzRangeBar1.RangeMinimum - (zzzzRangeBar1.TotalMaximum - zzzzRangeBar1.RangeMaximum);
                // TimeSpan(0, 0, s) splits the seconds into days, hours, minutes and seconds. Days
                // are shown in a separate box because Hours wraps at 24; the 6000 s above show as
                // 00 and 01:40:00.
                TimeSpan dauer = new TimeSpan(0, 0, sekunden);
                textBoxDauerTag.Text = dauer.Days.ToString("00");
                textBoxDauer.Text = dauer.Hours.ToString("00") + ":" + dauer.Minutes.ToString("00") + ":" + dauer.Seconds.ToString("00");

                //Start und Ende des gewählten Bereichs
                startSpan += new TimeSpan(0, 0, zzzzRangeBar1.RangeMinimum);
                endeSpan -= new TimeSpan(0, 0, zzzzRangeBar1.TotalMaximum - zzzzRangeBar1.RangeMaximum);
                // In the example, saveFrom becomes 10:10:00 and saveTo becomes 11:50:00; the dates
                // are shown separately because the window may span midnight.
                saveFrom = new DateTime(startSpan.Ticks);
                saveTo = new DateTime(endeSpan.Ticks);

                textBoxStartManuellTag.Text = saveFrom.Date.ToString("dd.MM.yy");
                textBoxEndeManuellTag.Text = saveTo.Date.ToString("dd.MM.yy");
                textBoxStartzeitmanuell.Text = startSpan.Hours.ToString("00") + ":" + startSpan.Minutes.ToString("00") + ":" + startSpan.Seconds.ToString("00");
                textBoxEndezeitmanuell.Text = endeSpan.Hours.ToString("00") + ":" + endeSpan.Minutes.ToString("00") + ":" + endeSpan.Seconds.ToString("00");
            }
        }

        #endregion

        #region Konverter_Tab

        /// <summary>
        /// Stores the value so that the next OnPositionReceived call can filter on it.
        /// </summary>
        private void OnHDOPReceived(double value)
        {
            CurrentHDOP = value;
        }
        /// <summary>
        /// Called by the interpreter for each position in the log. Example: with a limit of 2.5, a
        /// fix with HDOP 1.8 is kept, while fixes with 3.0 or 0 are dropped.
        /// </summary>
        private void OnPositionReceived(string time, string speed, string height, string latitude,
            string longitude, double bearing, string[] gps1words, string[] gps2words,
            string[] mlinkwords, string[] unilogwords, int anzahlSatelliten, bool csv, int fix,
            double geoid, int mode2, double CurrentVDOP, double CurrentPDOP)
        {
            //compare with maximum allowed values 
            string LongLat;
            // The limit is parsed anew for every fix; the TextChanged handlers keep the text
            // numeric by resetting bad input to "0", and a limit of 0 drops every fix with a
            // positive HDOP.
            double maxHDOQ = double.Parse(MaximumDOP.Text);
            
            if (CurrentHDOP <= maxHDOQ && CurrentHDOP!=0)
            {
                // KML coordinates list longitude before latitude.
                LongLat = longitude + "," + latitude; 
                if (!csv)
                {
                    // Each accepted fix becomes a detail placemark with the detail icon colour in
                    // the open KML document, carrying the raw sentence words of all sources.
                    BKF.xmlPlacemark(time, speed, height, 
                        0, BuildKmzFile.DetailIconStyleColor, 
                        "", LongLat, "", 
                        bearing, gps1words, gps2words, mlinkwords, unilogwords, anzahlSatelliten, CurrentHDOP, PlacemarkMode.detail,
                        true, fix);
                }
                else
                {
                    // CSV mode passes latitude and longitude separately, together with geoid, mode
                    // and all three DOP values.
                    BCSV.WriteCsvLine(time, speed, height, latitude,
                        longitude, bearing, gps1words, gps2words, mlinkwords,
                        unilogwords, anzahlSatelliten, fix, geoid, mode2, CurrentHDOP, CurrentVDOP, CurrentPDOP);
                }
            }
        }

        //search for a word in the nmea file
        //feedback is complete line found
        private string searchInNmeaFile(string findme)
        {
            // Returns the first line that contains findme, or "" when no line matches. The setup
            // line is skipped the same way as in parseNmeaFile.
            string returnString = "";
            
            // The path is rebuilt from nameKmzFile plus ".nmea" rather than taken from filePath
            // itself.
            string FileName = nameKmzFile(filePath) + ".nmea";
            
            using (StreamReader sr = new StreamReader(FileName, Encoding.Default))
            {
                if (Setupzeile_gefunden)
                    sr.BaseStream.Seek(Setupzeile.Length, SeekOrigin.Begin);

                while ((returnString = sr.ReadLine()) != null)
                {
                    if (returnString.Contains(findme))
                    {
                        // Min/max values in BKF are reset before the found line is returned.
                        BKF.initMinMax();
                        return returnString;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Runs a full KML/KMZ export. It builds a default name, takes the target from
        /// getKmzSaveFileName and configures BKF. It then opens the .kml document and feeds every
        /// line of filePath to the interpreter, whose position events write placemarks. Last it
        /// closes the document, zips it for a .kmz target and may open the result.
        /// </summary>
        private void parseNmeaFile()
        {
            // The name gets a suffix from the chosen highlight, and the umlauts ö, ä and ü are
            // replaced by oe, ae and ue.
            KmzFileName = nameKmzFile(filePath);

            //	Graphic settings adding to file name
            KmzFileName += createHighlight(comboBoxFarbe.Text);

            // replace umlauts
            KmzFileName = KmzFileName.Replace("ö", "oe");
            KmzFileName = KmzFileName.Replace("ä", "ae");
            KmzFileName = KmzFileName.Replace("ü", "ue");

            
            // The name built above is replaced by the dialog result; an empty result stops the
            // export before any file is created.
            KmzFileName = getKmzSaveFileName();
            if (KmzFileName.Equals(""))
                return;

            // The two strings are KML altitudeMode values: heights above sea level, or heights
            // above the terrain.
            if (radioButtonNormalNull.Checked)
            {
                BKF.setAltitudeMode("absolute");
                MyInterpreter.AnzeigeHoehe = "absolut";
            }
            else
            {
                BKF.setAltitudeMode("relativeToGround");
                MyInterpreter.AnzeigeHoehe = "relativeToGround";
            }

            //KmlFile will be saved as .kml!! => 
            //change name to kmz later (if user has checked the checkbox)
            KmlFile = BKF.openKmzFile(KmzFileName.Replace(".kmz", ".kml"), 
                comboBoxFarbe.Text, KommentarString);

            //--------------  kopiere die Icon-Datei in die angegebene Exportdatei Ebene!
            System.IO.FileInfo file = new System.IO.FileInfo(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\plane.png");
            // plane.png from the program folder is copied next to the target and overwrites any
            // old copy. It is deleted again only for a .kmz export with local icons.
            System.IO.FileInfo dicret = new System.IO.FileInfo(KmzFileName);
            file.CopyTo(System.IO.Path.Combine(dicret.Directory.ToString(), "plane.png"), true);
            // -------------------------------------------------------------------------------

            progressBar1.Value = 0;
            // The picture is hidden during the export and shown again after a successful run.
            pctElektoni.Visible = false;
                       
            BKF.IconsFromLocal = IconsLocal.Checked; 

            // KML colours are aabbggrr, so alpha 00 makes the height line fully transparent.
            BKF.HeightLineStyleColor = "00ffffff";
            BKF.HeightLineWidth = "0.1";

            // Direction icons are always twice the detail scale. Any other text leaves both scales
            // as they were from the previous run.
            if (combScale.Text == "klein")
            {
                BKF.DetailIconStyleScale = "0.25";
                BKF.DirectionIconStyleScale = "0.50";
            }

            if (combScale.Text == "mittel")
            {
                BKF.DetailIconStyleScale = "0.50";
                BKF.DirectionIconStyleScale = "1.00";
            }

            if (combScale.Text == "gross")
            {
                BKF.DetailIconStyleScale = "1.00";
                BKF.DirectionIconStyleScale = "2.00";
            }

            BKF.DirectionIconFreq = DirectionIconFreq;
            BKF.exePath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

            BKF.Highlight = comboBoxFarbe.Text;
            BKF.CultureInfo = cultureInfo;

            BKF.CompDistance = 0.0;

            //start over 
            MyInterpreter.UnilogString = null;
            MyInterpreter.MlinkString = null;
            BKF.ul2MaxDatum = "";
            BKF.ul2MinDatum = "";
            BKF.ul2MaxTime = "";
            BKF.ul2MinTime = "";

            //Minima/Maxima zurücksetzen 
            //wird auch gemacht in BKF.writeLastMark () !!!
            BKF.initMinMax();

            BKF.minFix = this.minFix;
            BKF.MinSatelliten = this.minSatelliten;
            BKF.MaxHDOP = this.maxHDOP;

            this.Refresh();
            // calculate color function
            // steigend [a-b] ; fallend [b-a]      b max ; a min
            float HightsTo;
            float HightsFrom;
            string mStrHighLight;
            int mindPlusCon;
            string mHighLightName;
            float mFallend;
            int anzahlZeilen;

            // parseForHighlightRange returns the colour factor and, through its out parameters,
            // the height range, direction, index and the line count.
            BKF.ColorFactor = parseForHighlightRange(comboBoxFarbe.Text, out HightsFrom, out HightsTo,
                out mindPlusCon, out mStrHighLight, out mHighLightName, out mFallend, out anzahlZeilen);
            
            // The line count is the progress maximum because the read loop steps once per line.
            progressBar1.Maximum = anzahlZeilen;

            // A factor of 0 is replaced by 1.
            if (BKF.ColorFactor == 0)
                BKF.ColorFactor = 1;

            BKF.NegFac = mFallend;
            BKF.Hightsindex = mindPlusCon;
            BKF.HightsFrom = HightsFrom;
            if (radioButtonNormalNull.Checked == true)
            {
                // The altitude start is set only for heights above sea level; in terrain mode it
                // keeps its earlier value.
                BKF.AltitudeStart = Convert.ToInt32(HightsFrom);
            }
            BKF.BeWert = HightsFrom;

            // =====  end calculation for color =============================

            MyInterpreter.Von = saveFrom;
            // Only fixes inside the chosen window reach OnPositionReceived through the
            // interpreter.
            MyInterpreter.Bis = saveTo;
            // The KML export runs with the interpreter's Csv flag off.
            MyInterpreter.Csv = false;

            try
            {
                using (StreamReader sr = new StreamReader(filePath, Encoding.Default))
                {
                    string InputLine;
                    int Zeilennummer = 0;

                    lblMessages.Text = "konvertiere...";
                    lblMessages.Visible = true;
                    this.Refresh();

                    // The seek happens before the first ReadLine, so the reader has buffered
                    // nothing yet and starts at the new position.
                    if (Setupzeile_gefunden)
                        sr.BaseStream.Seek(Setupzeile.Length, SeekOrigin.Begin);

                    while ((InputLine = sr.ReadLine()) != null)
                    {
                        // Empty lines and lines of 9 characters or fewer are not parsed, but they
                        // are still counted for the progress bar.
                        if (InputLine != "" && InputLine.Length > 9)
                        {
                            try
                            {
                                // A line that fails shows the error message in red, but the loop
                                // goes on with the next line.
                                MyInterpreter.Parse(InputLine);
                            }
                            catch (Exception e)
                            {
                                lblMessages.Text = "Das ist keine gültige BRITEVEX .nmea Datei!";
                                lblMessages.ForeColor = Color.Red;
                                lblMessages.Visible = true;
                            }
                        }
                        Zeilennummer++;
                        // PerformStep stops at the bar's Maximum, so the bar never overflows the
                        // line count.
                        progressBar1.PerformStep();
                    }
                    //Minima & Maxima in overlay anzeigen
                    BKF.writeLastMark(labelMMSmgps, textBoxSmgps, textBoxSmgpsMinima, textBoxSmgpsMaxima,
                                    labelMMMlink, textBoxMlink, textBoxMlinkMinima, textBoxMlinkMaxima,
                                    labelMMUnilog, textBoxUnilog, textBoxUnilogMinima, textBoxUnilogMaxima);
                    
                    lblMessages.Text = "kml Datei erfolgreich generiert!";
                    this.Refresh();

                    // Equals is case-sensitive, so only a lower-case ".kmz" target is zipped; any
                    // other target is closed as written.
                    string mExtension = System.IO.Path.GetExtension(KmzFileName);
                    if (mExtension.Equals(".kmz"))
                    {
                        //previsously saved as .kml
                        BKF.closeKmzFile(KmzFileName.Replace(".kmz", ".kml"));

                        lblMessages.Text += " komprimiere...";
                        this.Refresh();
                        // The .kml is closed first, then packed into the .kmz, and the temporary
                        // .kml is deleted afterwards.
                        BKF.ZipKmzFile(KmzFileName);

                        lblMessages.Text = "kmz Datei erfolgreich generiert!";
                        this.Refresh();

                        //delete .kml
                        System.IO.File.Delete(KmzFileName.Replace(".kmz", ".kml"));

                        //delete .png
                        if (IconsLocal.Checked)
                        {
                            System.IO.FileInfo fileInfo = new System.IO.FileInfo(KmzFileName);
                            System.IO.File.Delete(System.IO.Path.Combine(fileInfo.Directory.ToString(), "plane.png"));
                        }

                    }
                    else
                    {
                        BKF.closeKmzFile(KmzFileName);
                    }

                    pctElektoni.Visible = true;
                    if (checkBoxGoogle.Checked)
                    {
                        // Call Google Earth to open the generated kmz file
                        Process myProcess = new Process();

                        // Starting a document path lets the shell open it with the program
                        // registered for its extension; a failure only shows a message.
                        myProcess.StartInfo.FileName = KmzFileName;
                        try
                        {
                            myProcess.Start();
                        }
                        catch (Exception e)
                        {
                            lblMessages.Text = "Google Earth konnte nicht gestartet werden!";
                            lblMessages.ForeColor = Color.Red;
                            lblMessages.Visible = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from reading, closing, zipping or deleting lands here and shows
                // the same invalid-file message.
                lblMessages.Text = "Das ist keine gültige BRITEVEX .nmea Datei!";
                lblMessages.ForeColor = Color.Red;
                lblMessages.Visible = true;
            }
        }

        /// <summary>
        /// Device settings are read only the first time their tab is opened, while the IGC settings
        /// are read again on every visit.
        /// </summary>
        private void tabControlKonverter_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tabControlKonverter.SelectedTab == tabPageEinstellungen && myEinstellungen.Gelesen == false)
            {
                getEinstellungen();
            }

            if (tabControlKonverter.SelectedTab == tabPageIGC)
            {
                getIGCEinstellungen();
            }
        }

		private void btnCsv_Click(object sender, System.EventArgs e)
		{
			lblMessages.Text = "";
			lblMessages.ForeColor = Color.Black;
			if (!txtBoxNmeaFile.Text.Equals(""))
			{
				// nmeaToCsv handles the CSV export; OnPositionReceived takes the CSV path when the
				// interpreter reports csv.
				nmeaToCsv();
			}
		}

		/// <summary>
		/// Clears the min/max boxes of the three data sources, plus the duration and start height.
		/// </summary>
		private void clearMinMax()
		{
			textBoxSmgpsMinima.Text = "";
			textBoxSmgpsMaxima.Text = "";
			textBoxMlinkMinima.Text = "";
			textBoxMlinkMaxima.Text = "";
			textBoxUnilogMinima.Text = "";
			textBoxUnilogMaxima.Text = "";
			textBoxDauer.Text = "";
			textBoxStartHoehe.Text = "";
		}
		#endregion //Konverter_Registerkarte

		#region Updates

		/// <summary>
		/// Compares the logger's firmware version from the settings with the newest version named
		/// in the first line of an online text file. Versions are integers in hundredths. Logger 1
		/// gets an update program saved where the user chooses, while other loggers get an update
		/// file copied onto the memory card. Returns false only when the online list cannot be
		/// opened, and true on every other path.
		/// </summary>
		private bool searchFirmwareUpdate(bool ManuelleSuche)
		{
			// The settings must be read first because they hold the installed firmware version and
			// the settings path used for the card.
			if (getEinstellungen())
			{
				if (myEinstellungen.SearchForFirmwareUpdate == "ja" || ManuelleSuche)
				{
					try
					{
                        // A fixed culture gives version numbers with a decimal point.
                        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
						WebClient client = new WebClient();
						lblMessages.Text = "Es wird online nach Firmware Updates gesucht...";
						Stream strm;
						try
						{

							strm = client.OpenRead("http://www.logger-hersteller.example/download/GLFirmwareVerlauf.txt");
						}
						catch (WebException)
						{
							MessageBox.Show("Es konnte nicht online nach Updates gesucht werden." +
								"\r\n" +
								"Bitte überprüfen Sie Ihre Internetverbindung."
								, "Update Suche fehlgeschlagen!");
							return false;
						}
						StreamReader sr = new StreamReader(strm, Encoding.Default);

						string line;
						string newestFirm = "";
						string forUserString = "";

						// The first line is the newest version; all later lines form the text
						// shown to the user.
						line = sr.ReadLine();	// Erste Zeile gibt die neueste Firmwareversion an
						newestFirm = line;

						// Every remaining line is appended with a line break; the final ReadLine
						// that returns null still adds one more break.
						do
						{
							line = sr.ReadLine();
							forUserString += line;
							forUserString += "\r\n";
						}
						while (line != null);

						strm.Close();

						// Version 1 selects the downloadable update program; any other version
						// goes to the memory-card branch.
						if (GlobalVar.GPS_Version == 1)
						{
							// Example: a newest version of 123 formats as 1.23, giving a file name
							// ending in "v1.23.exe".
							string NewVersionFileName = "BRITEVEX GPS-Logger update v" + string.Format(culture, "{0:0.00}", Convert.ToDouble(newestFirm) / 100) + ".exe";
							string DownloadURL = "http://www.logger-hersteller.example/download/" + NewVersionFileName;
							// A stored version of 0 means the card holds no version yet, so no
							// offer is made; a manual search then explains this.
							if (myEinstellungen.Einstellung.u16_Firmwareversion != 0 && myEinstellungen.Einstellung.u16_Firmwareversion < Convert.ToDouble(newestFirm))
							{
								string text = "Wollen Sie Ihre aktuelle Firmwareversion v" + string.Format(culture, "{0:0.00}", Convert.ToDouble(myEinstellungen.Einstellung.u16_Firmwareversion) / 100) +
									"\r\ndurch die neueste Firmwareversion v" + string.Format(culture, "{0:0.00}", Convert.ToDouble(newestFirm) / 100) +
									" ersetzen?\r\n\r\n";
								text += forUserString;
								string caption = "Es gibt eine neue Firmware für Ihren GPS-Logger";
								MessageBoxButtons buttons = MessageBoxButtons.YesNo;
								DialogResult nextresult;

								nextresult = MessageBox.Show(text, caption, buttons);
								if (nextresult == DialogResult.Yes)
								{

									SaveFileDialog saveFileDialog1 = new SaveFileDialog();
									saveFileDialog1.DefaultExt = "exe";
									saveFileDialog1.Filter = "Update file (*.exe)|*.exe";
									saveFileDialog1.AddExtension = true;
									saveFileDialog1.RestoreDirectory = false;
									saveFileDialog1.Title = "Wohin soll das Update gespeichert werden?";
									saveFileDialog1.FileName = NewVersionFileName;
									// Cancelling the save dialog ends the search with true and
									// skips the status reset at the end.
									if (saveFileDialog1.ShowDialog() != DialogResult.OK)
									{
										return true;
									}
									try
									{
										// A HEAD request checks that the file exists. The download
										// starts only on status 200 at the exact URL; a redirect
										// or other status is turned into a WebException so it
										// shows the same download error.
										HttpWebRequest request = (HttpWebRequest)WebRequest.Create(DownloadURL);
										request.Method = "HEAD";
										request.Credentials = CredentialCache.DefaultCredentials;

										using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
										{

											if (response.StatusCode == HttpStatusCode.OK &&
													response.ResponseUri.ToString() == DownloadURL)
											{
												// The WebClient that read the version list is reused
												// for the download.
												client.DownloadFile(DownloadURL, saveFileDialog1.FileName);
												buttons = MessageBoxButtons.YesNo;
												caption = "Neue Version erfolgreich herunter geladen!";
												text = "Das Update auf Version v" + string.Format(culture, "{0:0.00}", Convert.ToDouble(newestFirm) / 100) +
													" kann jetzt über das USB-Interface auf dem GPS-Logger installiert werden." + "\r\n" +
													"Soll das Update direkt gestartet werden?";
												nextresult = MessageBox.Show(text, caption, buttons);
												if (nextresult == DialogResult.Yes)
												{
													try
													{
														Process myProcess = new Process();
														myProcess.StartInfo.FileName = saveFileDialog1.FileName;

														myProcess.Start();
													}
													catch (Exception e)
													{
														System.Windows.Forms.MessageBox.Show("Das Update konnte nicht gestartet werden!");
													}
												}
											}
											else
											{
												throw new WebException();
											}
										}
									}
									catch (WebException)
									{
										MessageBox.Show("Die neue Firmware konnte nicht heruntergeladen werden!" + "\r\n" +
											"Bitte überprüfen Sie die Internetverbindung oder laden Sie die Datei manuell von www.logger-hersteller.example."
											, "Fehler beim Download!");
									}
								}
							}
							else
							{
								// Without a newer version, only a manual search reports anything.
								if (ManuelleSuche)
								{
									if (myEinstellungen.Einstellung.u16_Firmwareversion == 0)
									{
										System.Windows.Forms.MessageBox.Show("Auf der Speicherkarte ist noch keine Firmware Versionsnummer abgelegt." + "\r\n" +
											"Bitte starten Sie den GPS-Logger zuerst einmal mit dieser Speicherkarte."
											, "Firmware Version unbekannt!");
									}
									else
									{
										System.Windows.Forms.MessageBox.Show("Ihre Version v" + string.Format(culture, "{0:0.00}", Convert.ToDouble(myEinstellungen.Einstellung.u16_Firmwareversion) / 100) + " ist aktuell.", "Keine neue Firmware Version gefunden!");
									}
								}
							}
						}
						else
						{
							///--	Logger 2 Firmware Check		--

							//Check if BRITEVEX GPS-Logger 2 update file already exists on SD.
							String mFile =
								myEinstellungen.PathToIni.Substring(0, 1) + ":\\BRITEVEX GPS-Logger 2 update\\GL2v" + newestFirm + ".UPD";
							//Sourcepath online
							String OnlineUrl =
								"http://www.logger-hersteller.example/download/GPS-Logger 2/GL2v" + newestFirm + ".UPD";
							// The target folder lies on the drive letter of PathToIni. A file with
							// the newest version already present there suppresses the offer.
							if (myEinstellungen.Einstellung.u16_Firmwareversion != 0
								&& myEinstellungen.Einstellung.u16_Firmwareversion < Convert.ToDouble(newestFirm)
								&& System.IO.File.Exists(mFile) == false)
							{
								string text = "Wollen Sie Ihre aktuelle Firmwareversion v" + string.Format(culture, "{0:0.00}", Convert.ToDouble(myEinstellungen.Einstellung.u16_Firmwareversion) / 100) +
									"\r\ndurch die neueste Firmwareversion v" + string.Format(culture, "{0:0.00}", Convert.ToDouble(newestFirm) / 100) +
									" ersetzen?\r\n\r\n";
								text += forUserString;
								string caption = "Es gibt eine neue Firmware für Ihren GPS-Logger 2";
								MessageBoxButtons buttons = MessageBoxButtons.YesNo;
								DialogResult nextresult;

								nextresult = MessageBox.Show(text, caption, buttons);
								if (nextresult == DialogResult.Yes)
								{
									try
									{
										//Check online path
										HttpWebRequest request = (HttpWebRequest)WebRequest.Create(OnlineUrl);
										request.Method = "HEAD";
										request.Credentials = CredentialCache.DefaultCredentials;

										using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
										{
											// As in the logger 1 branch, the file is fetched only
											// after a HEAD request confirms status 200 at the
											// unredirected URL. Otherwise the WebException path
											// reports the failure.
											if (response.StatusCode == HttpStatusCode.OK &&
													response.ResponseUri.ToString() == OnlineUrl)
											{
												//	Download new firmwareUpdate to SD
												//	Check exist update folder, create if not exist
												if (!System.IO.Directory.Exists(myEinstellungen.PathToIni.Substring(0, 1) + ":\\BRITEVEX GPS-Logger 2 update"))
													System.IO.Directory.CreateDirectory(myEinstellungen.PathToIni.Substring(0, 1) + ":\\BRITEVEX GPS-Logger 2 update");

												//Download firmware, notify user when everything is ok
												client.DownloadFile(OnlineUrl, mFile);
												// The folder is created if missing, so the download
												// can write the file directly onto the card.
												System.Windows.Forms.MessageBox.Show("Die Version v" + string.Format(culture, "{0:0.00}", Convert.ToDouble(newestFirm) / 100) + " wird beim nächsten Start des GPS-Logger 2 installiert."
														, "Neue Version erfolgreich auf die Speicherkarte geladen!");
											}
											else
											{
												throw new WebException();
											}
										}
									}
									catch (WebException)
									{
										MessageBox.Show("Die neue Firmware konnte nicht heruntergeladen werden!" + "\r\n" +
												"Bitte überprüfen Sie die Internetverbindung oder laden Sie die Datei manuell von www.logger-hersteller.example."
												, "Fehler beim Download!");
									}
								}
							}
							else
							{
								if (ManuelleSuche)
								{
									// Here the offer was skipped: the file exists, the stored
									// version is 0, or the stored version is not older. Any
									// mismatch between the two versions is reported as the file
									// already being on the card.
									if (Convert.ToDouble(newestFirm) != myEinstellungen.Einstellung.u16_Firmwareversion)
									{
										System.Windows.Forms.MessageBox.Show("Die neueste Version v" + string.Format(culture, "{0:0.00}", Convert.ToDouble(newestFirm) / 100) + " ist bereits auf der Speicherkarte." + "\r\n" +
											"Bitte starten Sie den GPS-Logger 2 mit dieser Speicherkarte um das Update zu installieren."
											, "Neue Firmware bereits auf der Speicherkarte!");
									}
									else
									{
										System.Windows.Forms.MessageBox.Show("Ihre Version v" + string.Format(culture, "{0:0.00}", Convert.ToDouble(myEinstellungen.Einstellung.u16_Firmwareversion) / 100) + " ist aktuell.", "Keine neue Firmware Version gefunden!");
									}
								}
							}
						}
					}
					catch (Exception)
					{
						//Do not crash if update not working
					}
				}
			}
			// The status text is cleared after success, after a swallowed error, and when the
			// settings could not be read.
			lblMessages.Text = "";
			return true;
		}

		private void checkBoxSearchForOnlineUpdate_CheckedChanged(object sender, System.EventArgs e)
		{
			// Stored as the "ja"/"nein" strings that the constructor compares at start-up.
			if (checkBoxSearchForOnlineUpdate.Checked)
			{
				myEinstellungen.SearchForOnlineUpdate = "ja";
			}
			else
			{
				myEinstellungen.SearchForOnlineUpdate = "nein";
			}
		}

		private void checkBoxSearchForFirmwareUpdate_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same "ja"/"nein" convention as the online-update flag.
			if (checkBoxSearchForFirmwareUpdate.Checked)
			{
				myEinstellungen.SearchForFirmwareUpdate = "ja";
			}
			else
			{
				myEinstellungen.SearchForFirmwareUpdate = "nein";
			}
		}

		private void btnSearchFirmwareUpdate_Click(object sender, System.EventArgs e)
		{
			// A manual search also reports a current or unknown firmware version.
			searchFirmwareUpdate(true);
		}

		private void btnRunUpdateInteractive_Click(object sender, System.EventArgs e)
		{
			// The program closes itself and restarts once the interactive update has finished.
			upctrlMain.autoCloseHostApplication = true;
			upctrlMain.restartApplication = true;
			upctrlMain.updateInteractive(this);
		}

		private void upctrlMain_checkForUpdatesCompleted(object sender, updateSystemDotNet.appEventArgs.checkForUpdatesCompletedEventArgs e)
		{
			//remove event handler if not required
			upctrlMain.checkForUpdatesCompleted -= new updateSystemDotNet.checkForUpdatesCompletedEventHandler(this.upctrlMain_checkForUpdatesCompleted);

			if (e.Error != null)
			{
				// als Meldung wie bei der Firmware-Suche; aus diesem Ereignis geworfen, beendete es das Programm
				MessageBox.Show("Es konnte nicht online nach Updates gesucht werden." +
					"\r\n" +
					"Bitte überprüfen Sie Ihre Internetverbindung."
					, "Update Suche fehlgeschlagen!");
			}
		}

		/// <summary>
		/// Triggered when a check-for-update operation was found update and waiting for confirmation from user to start
		/// updating process.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void upctrlMain_updateFound(object sender, updateSystemDotNet.appEventArgs.updateFoundEventArgs e)
		{
			//remove event handler if not required
			upctrlMain.updateFound -= new updateSystemDotNet.updateFoundEventHandler(this.upctrlMain_updateFound);

			//set autoCloseHostApplication and restartApplication to true if you want the host application
			//automatically close itself and restart itself after the update process completed
			upctrlMain.autoCloseHostApplication = true;
			upctrlMain.restartApplication = true;
			upctrlMain.updateInteractive(this);
		}
		#endregion //Updates ////////////////////////////////////

		#region COM Einstellungen

		private void btnOpenPort_Click(object sender, System.EventArgs e)
		{
			// Logger output is written into this box while the port is open.
			ComPort.DisplayWindow = richTextBoxLoggerAnzeige;

			// open gets the chosen port name and 10000; on failure the power-supply hint is shown.
			bool ret = ComPort.open(comboBoxCOMPort.Text, 10000);
			if (ret)
			{
				textBoxComMessage.Text = "Comport geöffnet";
				richTextBox_Hinweis_Stromversorgung.Visible = false;
			}
			else
			{
				richTextBoxLoggerAnzeige.Text = "";
				textBoxComMessage.Text = "Comport Fehler";
				richTextBox_Hinweis_Stromversorgung.Visible = true;
			}
		}

		private void btnClosePort_Click(object sender, System.EventArgs e)
		{
			// The status always reads closed afterwards, even if the port was not open.
			if (ComPort.isOpen)
			{
				ComPort.close();
			}
			textBoxComMessage.Text = "Comport geschlossen";
			richTextBox_Hinweis_Stromversorgung.Visible = true;
			richTextBoxLoggerAnzeige.Text = "";
		}

		private void btnListPorts_Click(object sender, System.EventArgs e)
		{
			ComPort.DisplayWindow = richTextBoxLoggerAnzeige;
			textBoxComMessage.Text = "suche GPS-Logger";
			Cursor.Current = Cursors.WaitCursor;
			// searchPort returns "" when no logger answers. The combo box, the status text and the
			// power-supply hint all follow that result.
			string port = ComPort.searchPort(this);
			if (port != "")
			{
				comboBoxCOMPort.Text = port;
			}
			Cursor.Current = Cursors.Default;
			textBoxComMessage.Text = port != "" ? "Comport geöffnet" : "Comport Fehler";
			richTextBox_Hinweis_Stromversorgung.Visible = port == "";
		}

		#endregion //com reg vorne

		#region + | - Menü

		/// <summary>
		/// Each menu button sends an ESC [ sequence of the cursor-key kind, using the same mapping
		/// as ProcessCmdKey: plus ESC[B, minus ESC[A, enter ESC[C, escape ESC[D.
		/// </summary>
		private void btnPlus_Click(object sender, System.EventArgs e)
		{
			if (ComPort.isOpen)
			{
				ComPort.WriteData(((char)0x1b) + "[B");
			}
		}

		private void btnMinus_Click(object sender, System.EventArgs e)
		{
			if (ComPort.isOpen)
			{
				ComPort.WriteData(((char)0x1b) + "[A");
			}
		}

		private void btnEnt_Click(object sender, System.EventArgs e)
		{
			if (ComPort.isOpen)
			{
				ComPort.WriteData(((char)0x1b) + "[C");
			}
		}

		private void btnEsc_Click(object sender, System.EventArgs e)
		{
			if (ComPort.isOpen)
			{
				ComPort.WriteData(((char)0x1b) + "[D");
			}
		}

		private void btnComEnd_Click(object sender, System.EventArgs e)
		{
			// Exits without saving the configuration, unlike btnEnd_Click.
			Application.Exit();
		}
        #endregion

        /// <summary>
        /// On the COM tab, numeric-keypad plus and minus, Escape and Return go to the logger and
        /// are consumed even while the port is closed, so they never reach the form's controls. All
        /// other keys and tabs go through the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            //Tasten nur aktiv wenn aktiver Tab = Tab.COM
            if (tabControlKonverter.SelectedTab == tabPageCOM)
            {
                switch (keyData)
                {
                    case Keys.Subtract:
                        if (ComPort.isOpen)
                        {
                            ComPort.WriteData(((char)0x1b) + "[A");
                        }
                        return true;
                    case Keys.Add:
                        if (ComPort.isOpen)
                        {
                            ComPort.WriteData(((char)0x1b) + "[B");
                        }
                        return true;

                    case Keys.Escape:
                        if (ComPort.isOpen)
                        {
                            ComPort.WriteData(((char)0x1b) + "[D");
                        }
                        return true;
                    case Keys.Return:
                        if (ComPort.isOpen)
                        {
                            ComPort.WriteData(((char)0x1b) + "[C");
                        }
                        return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

	}
}
