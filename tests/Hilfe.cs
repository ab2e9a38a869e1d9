using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MilaZo.Tests
{
    /// <summary>
    /// Testdaten, Zugriff auf die privaten Teile von Form1 und die Konvertierung, wie
    /// parseNmeaFile und nmeaToCsv sie nach dem Speichern-Dialog einrichten.
    /// </summary>
    static class Hilfe
    {
        const BindingFlags Alle = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Kopiert eine Testdatei in einen neuen Ordner, da manche Jobs die .nmea-Datei ändern.
        /// </summary>
        public static string Kopie(string name)
        {
            string ordner = Path.Combine(Path.GetTempPath(), "gpsk-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            string ziel = Path.Combine(ordner, name);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name), ziel);
            return ziel;
        }

        public static Form1 Oeffne(string name)
        {
            GlobalVar.GPS_Version = 1;
            return new Form1(new[] { Kopie(name) });
        }

        public static T Feld<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Alle).GetValue(o);
        }

        public static object Rufe(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Alle).Invoke(o, args);
        }

        static string[] Zeilen(Form1 form)
        {
            string pfad = Feld<string>(form, "filePath");
            using (StreamReader sr = new StreamReader(pfad, Encoding.Default))
            {
                if (Feld<bool>(form, "Setupzeile_gefunden"))
                    sr.BaseStream.Seek(Feld<char[]>(form, "Setupzeile").Length, SeekOrigin.Begin);
                return sr.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        /// <summary>
        /// Wie parseNmeaFile nach dem Dialog: Einstellungen an BKF und den Interpreter, jede Zeile
        /// durch MyInterpreter (dessen Ereignisse Form1 an BKF gibt), Ende-Marke, Speichern.
        /// </summary>
        public static void Kmz(Form1 form, string ziel, bool iconsLokal = false)
        {
            BuildKmzFile bkf = Feld<BuildKmzFile>(form, "BKF");
            NmeaInterpreter nmea = Feld<NmeaInterpreter>(form, "MyInterpreter");
            string farbe = Feld<System.Windows.Forms.ComboBox>(form, "comboBoxFarbe").Text;

            bool absolut = Feld<System.Windows.Forms.RadioButton>(form, "radioButtonNormalNull").Checked;
            bkf.setAltitudeMode(absolut ? "absolute" : "relativeToGround");
            nmea.AnzeigeHoehe = absolut ? "absolut" : "relativeToGround";
            bkf.openKmzFile(ziel.Replace(".kmz", ".kml"), farbe, Feld<string>(form, "KommentarString"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plane.png"), Path.Combine(Path.GetDirectoryName(ziel), "plane.png"), true);
            bkf.IconsFromLocal = iconsLokal;
            bkf.HeightLineStyleColor = "00ffffff";
            bkf.HeightLineWidth = "0.1";
            bkf.DetailIconStyleScale = "0.50";
            bkf.DirectionIconStyleScale = "1.00";
            bkf.DirectionIconFreq = Feld<string>(form, "DirectionIconFreq");
            bkf.exePath = AppDomain.CurrentDomain.BaseDirectory;
            bkf.Highlight = farbe;
            bkf.CultureInfo = new CultureInfo("en-US");
            bkf.CompDistance = 0.0;
            nmea.UnilogString = null;
            nmea.MlinkString = null;
            bkf.initMinMax();
            bkf.minFix = Feld<int>(form, "minFix");
            bkf.MinSatelliten = Feld<int>(form, "minSatelliten");
            bkf.MaxHDOP = Feld<double>(form, "maxHDOP");

            object[] a = { farbe, null, null, null, null, null, null, null };
            bkf.ColorFactor = (double)Rufe(form, "parseForHighlightRange", a);
            if (bkf.ColorFactor == 0)
                bkf.ColorFactor = 1;
            bkf.NegFac = (float)a[6];
            bkf.Hightsindex = (int)a[3];
            bkf.HightsFrom = (float)a[1];
            if (absolut)
                bkf.AltitudeStart = Convert.ToInt32((float)a[1]);
            bkf.BeWert = (float)a[1];

            nmea.Von = form.SaveFrom;
            nmea.Bis = form.SaveTo;
            nmea.Csv = false;
            foreach (string zeile in Zeilen(form))
                if (zeile.Length > 9)
                    nmea.Parse(zeile);

            bkf.writeLastMark(Feld<System.Windows.Forms.Label>(form, "labelMMSmgps"), Feld<System.Windows.Forms.TextBox>(form, "textBoxSmgps"),
                Feld<System.Windows.Forms.TextBox>(form, "textBoxSmgpsMinima"), Feld<System.Windows.Forms.TextBox>(form, "textBoxSmgpsMaxima"),
                Feld<System.Windows.Forms.Label>(form, "labelMMMlink"), Feld<System.Windows.Forms.TextBox>(form, "textBoxMlink"),
                Feld<System.Windows.Forms.TextBox>(form, "textBoxMlinkMinima"), Feld<System.Windows.Forms.TextBox>(form, "textBoxMlinkMaxima"),
                Feld<System.Windows.Forms.Label>(form, "labelMMUnilog"), Feld<System.Windows.Forms.TextBox>(form, "textBoxUnilog"),
                Feld<System.Windows.Forms.TextBox>(form, "textBoxUnilogMinima"), Feld<System.Windows.Forms.TextBox>(form, "textBoxUnilogMaxima"));
            bkf.closeKmzFile(ziel.Replace(".kmz", ".kml"));
            if (ziel.EndsWith(".kmz"))
            {
                bkf.ZipKmzFile(ziel);
                File.Delete(ziel.Replace(".kmz", ".kml"));
            }
        }

        /// <summary>
        /// Wie nmeaToCsv nach dem Dialog; gibt die Zeilen der CSV-Datei zurück.
        /// </summary>
        public static string[] Csv(Form1 form)
        {
            string ziel = Feld<string>(form, "filePath").Replace(".nmea", ".csv");
            BuildCsvFile bcsv = Feld<BuildCsvFile>(form, "BCSV");
            NmeaInterpreter nmea = Feld<NmeaInterpreter>(form, "MyInterpreter");
            File.Delete(ziel);
            bcsv.Outfile = ziel;
            bcsv.First = true;
            nmea.UnilogString = null;
            nmea.MlinkString = null;
            nmea.Von = form.SaveFrom;
            nmea.Bis = form.SaveTo;
            nmea.Csv = true;
            foreach (string zeile in Zeilen(form))
                nmea.Parse(zeile);
            bcsv.Flush();
            return File.ReadAllLines(ziel, Encoding.Unicode);
        }
    }
}
