using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace MilaZo.Tests
{
    public class KonverterTests
    {
        static string Uhrzeit(int sekunde)
        {
            return new DateTime(2026, 12, 14, 10, 0, sekunde).ToLocalTime().TimeOfDay.ToString();
        }

        static XmlDocument LeseKml(string pfad)
        {
            string text;
            if (pfad.EndsWith(".kmz"))
            {
                using (ZipFile zip = new ZipFile(pfad))
                using (StreamReader sr = new StreamReader(zip.GetInputStream(zip.GetEntry(Path.GetFileNameWithoutExtension(pfad) + ".kml"))))
                    text = sr.ReadToEnd();
            }
            else
                text = File.ReadAllText(pfad);
            // ohne den Namensraum der KML, damit XPath die Knoten beim Namen findet
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(text.Replace(" xmlns=\"http://earth.google.com/kml/2.2\"", ""));
            return doc;
        }

        static string[] Csv(Form1 form, string name)
        {
            return File.ReadAllLines(Hilfe.Speichern(form, "btnCsv_Click", name), System.Text.Encoding.Unicode);
        }

        static XmlNodeList Placemarks(XmlDocument doc, string ordner)
        {
            return doc.SelectNodes("//Folder[starts-with(name,'" + ordner + "')]/Placemark");
        }

        [Fact]
        public void LogOeffnen_zeigtZeitraumKommentarGraphUndStarthoehe()
        {
            Form1 form = Hilfe.Oeffne("logger1.nmea");

            Assert.Equal("logger1.nmea", Hilfe.Feld<TextBox>(form, "txtBoxNmeaFile").Text);
            Assert.Equal(Uhrzeit(0), Hilfe.Feld<TextBox>(form, "textBoxStartzeit").Text);
            Assert.Equal(Uhrzeit(5), Hilfe.Feld<TextBox>(form, "textBoxEndezeit").Text);
            Assert.Equal("00:00:05", Hilfe.Feld<TextBox>(form, "textBoxDauer").Text);
            Assert.Equal("545.4", Hilfe.Feld<TextBox>(form, "textBoxStartHoehe").Text);
            TextBox kommentar = Hilfe.Feld<TextBox>(form, "textBoxDateiKommentar");
            Assert.True(kommentar.Font.Italic);

            ComboBox farbe = Hilfe.Feld<ComboBox>(form, "comboBoxFarbe");
            Assert.Equal("Steigen (GPS) m/s", farbe.Text);
            Assert.Contains("A1 (UNILOG) °C", farbe.Items.Cast<string>());
            Assert.Contains("3 (MLINK) 12.5 V", farbe.Items.Cast<string>());
            Assert.Equal(2 + 7 + 9 + 3, farbe.Items.Count);

            ZedGraph.ZedGraphControl zg1 = Hilfe.Feld<ZedGraph.ZedGraphControl>(form, "zg1");
            Assert.Equal(6, zg1.GraphPane.CurveList["Höhe"].Points.Count);
            Hilfe.Feld<RadioButton>(form, "radioButton_Speed_Graph").Checked = true;
            Assert.Null(zg1.GraphPane.CurveList["Höhe"]);
            Assert.Equal(32.4 * 1.852, zg1.GraphPane.CurveList["Speed"].Points[3].Y, 2);
        }

        [Fact]
        public void Logger2_zeigtMotorsensorUndKonvertiertAusSmgps2()
        {
            Form1 form = Hilfe.Oeffne("logger2.nmea");
            form.Show();
            RadioButton enl = Hilfe.Feld<RadioButton>(form, "radioButton_ENL_Graph");
            Assert.True(enl.Visible);
            enl.Checked = true;
            Assert.Equal(6, Hilfe.Feld<ZedGraph.ZedGraphControl>(form, "zg1").GraphPane.CurveList["Motorsensor"].Points.Count);
            Assert.Contains("Motorsensor (GPS2) ENL", Hilfe.Feld<ComboBox>(form, "comboBoxFarbe").Items.Cast<string>());

            // gefärbt nach einem Wert aus $SMGPS2: verschiedene Farben, auch die Endmarke mit acht Hex-Ziffern
            Hilfe.Feld<ComboBox>(form, "comboBoxFarbe").Text = "Beschl.X (GPS2) g";
            XmlDocument doc = LeseKml(Hilfe.Speichern(form, "ParseButton_Click", "flug2.kml"));
            Assert.Equal(6 + 1, Placemarks(doc, "Details").Count);
            string[] farben = Placemarks(doc, "Details").Cast<XmlNode>().Select(p => p.SelectSingleNode("Style/IconStyle/color").InnerText).ToArray();
            Assert.All(farben, f => Assert.Matches("^[0-9a-f]{8}$", f));
            Assert.Equal(6 + 1, farben.Distinct().Count());
            Assert.Contains("Noise 79 ENL", Placemarks(doc, "Details")[0].SelectSingleNode("description").InnerText);
            Assert.Equal("UniLog 2", Hilfe.Feld<Label>(form, "labelMMUnilog").Text);
            Assert.Contains("999", Hilfe.Feld<TextBox>(form, "textBoxSmgpsMaxima").Text);
            form.Close();
        }

        [Fact]
        public void Kmz_enthaeltDetailsSpurMaximaEndeUndIcon()
        {
            Form1 form = Hilfe.Oeffne("logger1.nmea");
            Hilfe.Feld<CheckBox>(form, "IconsLocal").Checked = true;
            string ziel = Hilfe.Speichern(form, "ParseButton_Click", "flug.kmz");

            using (ZipFile zip = new ZipFile(ziel))
                Assert.NotNull(zip.GetEntry("plane.png"));
            XmlDocument doc = LeseKml(ziel);
            XmlNodeList details = Placemarks(doc, "Details");
            Assert.Equal(6 + 1, details.Count);
            Assert.Equal("Details Steigen (GPS) m/s", doc.SelectSingleNode("//Folder/Folder/name").InnerText);
            Assert.StartsWith("Ende: ", details[6].SelectSingleNode("name").InnerText);
            // gefärbt nach Steigen: unterschiedliche Werte, unterschiedliche Farben
            Assert.NotEqual(details[0].SelectSingleNode("Style/IconStyle/color").InnerText, details[2].SelectSingleNode("Style/IconStyle/color").InnerText);
            string spur = doc.SelectSingleNode("//Placemark[name='Höhe']/LineString/coordinates").InnerText;
            Assert.StartsWith("11.51", spur);
            Assert.True(spur.Trim().Split(' ').Length >= 6);
            // die Spur hat den Höhenmodus der Punkte
            string modus = doc.SelectSingleNode("//Placemark[name='Höhe']/LineString/altitudeMode").InnerText;
            Assert.All(details.Cast<XmlNode>(), p => Assert.Equal(modus, p.SelectSingleNode("Point/altitudeMode").InnerText));

            XmlNodeList maxima = Placemarks(doc, "Maxima");
            Assert.Contains(maxima.Cast<XmlNode>(), p => p.SelectSingleNode("name").InnerText == "Höhe NN max.  " + (55.3).ToString() + " m");
            Assert.Contains(maxima.Cast<XmlNode>(), p => p.SelectSingleNode("name").InnerText.StartsWith("MLINK max. 3"));
            Assert.StartsWith((55.3).ToString() + " m", Hilfe.Feld<TextBox>(form, "textBoxSmgpsMaxima").Text);
            Assert.Contains("12,5 V", Hilfe.Feld<TextBox>(form, "textBoxMlinkMaxima").Text.Replace('.', ','));
            Assert.Contains("°C", Hilfe.Feld<TextBox>(form, "textBoxUnilogMaxima").Text);

            // nach Speed gefärbt: der Bereich beginnt bei 5 Knoten, auch die schnellsten Punkte haben
            // eine Farbe aus acht Hex-Ziffern
            Hilfe.Feld<ComboBox>(form, "comboBoxFarbe").Text = "Speed (GPS) km/h";
            Assert.All(Placemarks(LeseKml(Hilfe.Speichern(form, "ParseButton_Click", "speed.kml")), "Details").Cast<XmlNode>(),
                p => Assert.Matches("^[0-9a-f]{8}$", p.SelectSingleNode("Style/IconStyle/color").InnerText));
        }

        [Fact]
        public void Csv_KopfUndEineZeileJePosition()
        {
            Form1 form = Hilfe.Oeffne("logger1.nmea");
            string[] csv = Csv(form, "flug.csv");
            Assert.Equal(1 + 6, csv.Length);
            Assert.StartsWith(BuildCsvFile.CSVKOPF, csv[0]);
            Assert.Contains("UNILOG A1 [°C]", csv[0]);
            Assert.Contains("MLINK3 [V]", csv[0]);
            Assert.StartsWith("14.12.2026;" + new DateTime(2026, 12, 14, 10, 0, 0).ToLocalTime().ToLongTimeString(), csv[1]);
        }

        [Fact]
        public void Zeitbereich_engtBeideKonvertierungenEin_undZeitZurueck()
        {
            Form1 form = Hilfe.Oeffne("logger1.nmea");
            CommonLib.ZzzzRangeBar bar = Hilfe.Feld<CommonLib.ZzzzRangeBar>(form, "zzzzRangeBar1");
            bar.SelectRange(1, 4);
            Hilfe.Rufe(form, "OnRangeChanging", bar, EventArgs.Empty);

            Assert.Equal("00:00:03", Hilfe.Feld<TextBox>(form, "textBoxDauer").Text);
            Assert.Equal(Uhrzeit(1), Hilfe.Feld<TextBox>(form, "textBoxStartzeitmanuell").Text);
            Assert.Equal(1 + 4, Csv(form, "teil.csv").Length);
            Assert.Equal(4 + 1, Placemarks(LeseKml(Hilfe.Speichern(form, "ParseButton_Click", "teil.kml")), "Details").Count);

            Hilfe.Rufe(form, "buttonZeitZurück_Click", null, EventArgs.Empty);
            Assert.Equal("00:00:05", Hilfe.Feld<TextBox>(form, "textBoxDauer").Text);
            Assert.Equal(1 + 6, Csv(form, "ganz.csv").Length);
        }

        [Fact]
        public void Starthoehe_verschiebtHoehen_undZurueck()
        {
            Form1 form = Hilfe.Oeffne("logger1.nmea");
            Hilfe.Feld<RadioButton>(form, "radioButtonNormalNull").Checked = true;
            TextBox starthoehe = Hilfe.Feld<TextBox>(form, "textBoxStartHoehe");
            starthoehe.Text = "645.4";
            Assert.EndsWith(",645.4", Placemarks(LeseKml(Hilfe.Speichern(form, "ParseButton_Click", "hoch.kml")), "Details")[0].SelectSingleNode("Point/coordinates").InnerText);

            Hilfe.Rufe(form, "buttonStartHZurück_Click", null, EventArgs.Empty);
            Assert.Equal("545.4", starthoehe.Text);
            Assert.Equal(0, Hilfe.Feld<NmeaInterpreter>(form, "MyInterpreter").HoehenDifferenz);
        }

        [Fact]
        public void Kommentar_wirdAngehaengtUndErsetzt()
        {
            // mit Setupzeile: das Ersetzen schreibt das ganze Log neu
            Form1 form = Hilfe.Oeffne("setup.nmea");
            string pfad = Hilfe.Feld<string>(form, "filePath");
            TextBox kommentar = Hilfe.Feld<TextBox>(form, "textBoxDateiKommentar");
            foreach (string text in new[] { "Erster Flug", "Zweiter Flug" })
            {
                Hilfe.Rufe(form, "textBoxDateiKommentar_Enter", null, EventArgs.Empty);
                kommentar.Text = text;
                Hilfe.Rufe(form, "textBoxDateiKommentar_leave", null, EventArgs.Empty);
            }
            string[] zeilen = File.ReadAllLines(pfad, System.Text.Encoding.Default);
            Assert.Equal(new[] { "$KOMMENTAR,Zweiter Flug*" }, zeilen.Where(z => z.Contains("$KOMMENTAR")).ToArray());
            Assert.Equal(1 + 3 * 6 + 1, zeilen.Length);
            // wie der Logger: ein Byte je Zeichen, keine Byte-Order-Mark
            Assert.Equal((byte)'$', File.ReadAllBytes(pfad)[0]);

            Form1 wieder = new Form1(new[] { pfad });
            Assert.Equal("Zweiter Flug", Hilfe.Feld<TextBox>(wieder, "textBoxDateiKommentar").Text);
            Assert.False(Hilfe.Feld<TextBox>(wieder, "textBoxDateiKommentar").Font.Italic);
            Assert.Equal(Uhrzeit(0), Hilfe.Feld<TextBox>(wieder, "textBoxStartzeit").Text);
            Assert.Equal(1 + 3, Csv(wieder, "wieder.csv").Length);
        }

        [Fact]
        public void HdopUndGenauigkeit_folgenEinander()
        {
            Form1 form = new Form1(new string[0]);
            Hilfe.Feld<TextBox>(form, "MaximumDOP").Text = "2";
            Assert.Equal("12", Hilfe.Feld<TextBox>(form, "MaximumError").Text);
            Hilfe.Feld<TextBox>(form, "MaximumError").Text = "18";
            Assert.Equal("3", Hilfe.Feld<TextBox>(form, "MaximumDOP").Text);

            // beim Tippen: das Komma bleibt stehen, ein Buchstabe wird 0
            Hilfe.Feld<TextBox>(form, "MaximumDOP").Text = "2,";
            Assert.Equal("2,", Hilfe.Feld<TextBox>(form, "MaximumDOP").Text);
            Assert.Equal("12", Hilfe.Feld<TextBox>(form, "MaximumError").Text);
            Hilfe.Feld<TextBox>(form, "MaximumError").Text = "x";
            Assert.Equal("0", Hilfe.Feld<TextBox>(form, "MaximumError").Text);
            Assert.Equal("0", Hilfe.Feld<TextBox>(form, "MaximumDOP").Text);
        }

        [Fact]
        public void UngueltigeDatei_gibtRoteMeldung()
        {
            string leer = Path.Combine(Path.GetDirectoryName(Hilfe.Kopie("logger1.nmea")), "leer.nmea");
            File.WriteAllText(leer, "");
            Form1 form = new Form1(new[] { leer });
            Label meldung = Hilfe.Feld<Label>(form, "lblMessages");
            Assert.StartsWith("Das ist keine gültige", meldung.Text);
            Assert.Equal(Color.Red, meldung.ForeColor);
        }

        [Fact]
        public void Setupzeile_wirdUebersprungen()
        {
            Form1 form = Hilfe.Oeffne("setup.nmea");
            Assert.True(Hilfe.Feld<bool>(form, "Setupzeile_gefunden"));
            Assert.Equal(Uhrzeit(0), Hilfe.Feld<TextBox>(form, "textBoxStartzeit").Text);
            Assert.Equal("545.4", Hilfe.Feld<TextBox>(form, "textBoxStartHoehe").Text);
            Assert.Equal(1 + 3, Csv(form, "setup.csv").Length);
        }

        [Fact]
        public void Pruefsumme()
        {
            NmeaInterpreter nmea = new NmeaInterpreter();
            Assert.True(nmea.IsValid("$GPGSA,A,3,04,05,09,12,24,25,29,31,,,,,2.1,1.2,1.7*37"));
            Assert.False(nmea.IsValid("$GPGSA,A,3,04,05,09,12,24,25,29,31,,,,,2.1,1.2,1.8*37"));
            Assert.False(nmea.IsValid("$SMGPS,0.0 m*2a"));
            Assert.False(nmea.IsValid("$GPGSA,A,3*37\r"));
            Assert.True(nmea.IsValid("$KOMMENTAR,ohne Pruefsumme*"));

            // die Zeile mit falscher Prüfsumme fehlt, die übrigen Positionen bleiben
            Form1 form = Hilfe.Oeffne("checksumme.nmea");
            Assert.False(form.IsValid(File.ReadAllLines(Hilfe.Feld<string>(form, "filePath"), System.Text.Encoding.Default)[17]));
            Assert.Equal(1 + 5, Csv(form, "pruef.csv").Length);
        }

        [Fact]
        public void Zeitfilter_schliesstGrenzenEin()
        {
            GlobalVar.GPS_Version = 1;
            NmeaInterpreter nmea = new NmeaInterpreter();
            int positionen = 0;
            nmea.PositionReceived += delegate { positionen++; };
            nmea.Von = new DateTime(2026, 12, 14, 10, 0, 2).ToLocalTime();
            nmea.Bis = nmea.Von;
            foreach (string zeile in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "logger1.nmea"), System.Text.Encoding.Default))
                nmea.Parse(zeile);
            Assert.Equal(1, positionen);

            // Sekundenbruchteile mit zwei und vier Stellen sind Tausendstel wie die drei Stellen des Loggers
            string zeit = null;
            nmea.PositionReceived += (z, s, h, la, lo, b, g1, g2, m, u, a, c, f, ge, mo, v, p) => zeit = z;
            nmea.Bis = nmea.Von.AddSeconds(1);
            foreach (string bruch in new[] { "25", "2500" })
            {
                nmea.ParseGPRMC("$GPRMC,100002." + bruch + ",A,4807.0400,N,01131.0020,E,20.0,90.0,141226,,*00");
                nmea.ParseSMGPS("$SMGPS,39.6 m,3.5 m/s*00");
                Assert.EndsWith(".250", zeit);
            }
        }

        [Fact]
        public void MinMaxMarken_nurBeiGuterGpsQualitaet()
        {
            Form1 form = Hilfe.Oeffne("logger1.nmea");
            typeof(Form1).GetField("maxHDOP", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, 1.0);
            string[] namen = Placemarks(LeseKml(Hilfe.Speichern(form, "ParseButton_Click", "hdop.kml")), "Maxima").Cast<XmlNode>().Select(p => p.SelectSingleNode("name").InnerText).ToArray();
            Assert.DoesNotContain(namen, n => n.StartsWith("Höhe NN") || n.StartsWith("Speed") || n.StartsWith("GPS"));
            Assert.Contains(namen, n => n.StartsWith("UNILOG max."));
        }

        [Theory]
        [InlineData(null, "UNILOG A1 [];UNILOG A2 [];UNILOG A3 []")]
        [InlineData("$UNILOG,15.3 V,10 A,150 W,9000 rpm,4.93 VRx,0 m,21.5 °C,3.1 V,0.5 A", "UNILOG A1 [°C];UNILOG A2 [V];UNILOG A3 [A]")]
        [InlineData("$UL2,14.12.26,10:00:00,100,24.5,12,0,1.5,301,9800,5.1,800,120,21.5,3.2,0.8,4.1,4.1,4.1,4.1,4.1,4.1,1013.2,35.8,1500,1100,4,1,2", "UL2 A1 [°C];UL2 A2 [mV];UL2 A3 [kph]")]
        public void CsvKopf_nachLoggerdaten(string unilog, string erwartet)
        {
            string ziel = Path.Combine(Path.GetDirectoryName(Hilfe.Kopie("logger1.nmea")), "kopf.csv");
            BuildCsvFile bcsv = new BuildCsvFile(ziel, ";");
            bcsv.First = true;
            string[] gps1 = "$SMGPS,0.0 m,0.0 m/s,4.95 VRx,0.10 km,0 m,123 °,1:25 (40km/h)".Split(',');
            bcsv.WriteCsvLine("14.12.2026 10:00:00.000", "9,26", "0", "48.1", "11.5", 90, gps1, null, null,
                unilog == null ? null : unilog.Split(','), 8, 1, 46.9, 3, 1.2, 1.7, 2.1);
            bcsv.Flush();
            Assert.Contains(erwartet, File.ReadAllLines(ziel, System.Text.Encoding.Unicode)[0]);
        }

        [Theory]
        [InlineData("logger1.nmea", "Steigen (GPS) m/s", 2, -2.8, 3.5)]
        [InlineData("logger1.nmea", "Spannung (UNILOG) V", 1, 14.3, 15.3)]
        [InlineData("logger1.nmea", "4 (MLINK) 1.0 A", 4, 1.0, 3.5)]
        [InlineData("logger1.nmea", "Speed (GPS) km/h", 7, 5 * 1.852, 32.4 * 1.852)]
        // Logger 2: $SMGPS und $SMGPS2 nebeneinander, jede Gruppe nur aus ihrem Satz
        [InlineData("logger2.nmea", "Rx Spannung (GPS) VRx", 3, 4.95, 4.95)]
        [InlineData("logger2.nmea", "Beschl.X (GPS2) g", 1, 0.20, 0.25)]
        public void Farbindex(string datei, string eintrag, int index, double von, double bis)
        {
            Form1 form = Hilfe.Oeffne(datei);
            object[] a = { eintrag, null, null, null, null, null, null, null };
            Hilfe.Rufe(form, "parseForHighlightRange", a);
            Assert.Equal(index, (int)a[3]);
            Assert.Equal(von, (float)a[1], 3);
            Assert.Equal(bis, (float)a[2], 3);
        }
    }
}
