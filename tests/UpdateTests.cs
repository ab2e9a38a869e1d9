using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using GPS_Konverter.Properties;
using Xunit;

namespace MilaZo.Tests
{
    public class UpdateTests : IDisposable
    {
        public UpdateTests()
        {
            Dispose();
            Directory.CreateDirectory("/:");
        }

        public void Dispose()
        {
            foreach (string ordner in new[] { "/:\\BRITEVEX GPS-Logger setup", "/:\\BRITEVEX GPS-Logger 2 setup", "/:\\BRITEVEX GPS-Logger 2 update" })
                if (Directory.Exists(ordner))
                    Directory.Delete(ordner, true);
            Settings.Default.Reset();
        }

        /// <summary>
        /// Ohne Server zeigt die Firmware-Suche eine MessageBox; der Test bricht vorher ab.
        /// </summary>
        static void ServerErreichbar()
        {
            using (WebClient client = new WebClient())
                Assert.StartsWith("123", client.DownloadString("http://www.logger-hersteller.example/download/GLFirmwareVerlauf.txt"));
        }

        static Einstellungen.struct_Einstellungen Satz(ushort hardware, ushort firmware)
        {
            Einstellungen.struct_Einstellungen s = EinstellungenTests.Satz(hardware);
            s.u16_Firmwareversion = firmware;
            return s;
        }

        [Fact]
        public void Optionen_ueberstehenSpeichernUndNeuenStart()
        {
            // wie beim ersten Start: noch keine user.config, alle Werte auf ihren Vorgaben
            foreach (string datei in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories))
                if (datei.Contains("GPS_Konverter.Tests"))
                    File.Delete(datei);
            Settings.Default.Reload();
            Form1 form = new Form1(new string[0]);
            Hilfe.Feld<CheckBox>(form, "checkBoxGoogle").Checked = true;
            Hilfe.Feld<CheckBox>(form, "IconsLocal").Checked = true;
            Hilfe.Feld<ComboBox>(form, "combScale").Text = "gross";
            Hilfe.Feld<RadioButton>(form, "radioButtonNormalNull").Checked = true;
            Hilfe.Feld<ComboBox>(form, "comboBoxCOMPort").Text = "/dev/ttyUSB7";
            Hilfe.Feld<TextBox>(form, "MaximumDOP").Text = "3";
            Hilfe.Feld<CheckBox>(form, "checkBoxSearchForOnlineUpdate").Checked = true;
            Hilfe.Feld<Einstellungen>(form, "myEinstellungen").PathToIni = "/:";
            Hilfe.Rufe(form, "btnSave_Click", null, EventArgs.Empty);

            Settings.Default.Reload();
            Form1 neu = new Form1(new string[0]);
            Assert.True(Hilfe.Feld<CheckBox>(neu, "checkBoxGoogle").Checked);
            Assert.True(Hilfe.Feld<CheckBox>(neu, "IconsLocal").Checked);
            Assert.Equal("gross", Hilfe.Feld<ComboBox>(neu, "combScale").Text);
            Assert.True(Hilfe.Feld<RadioButton>(neu, "radioButtonNormalNull").Checked);
            Assert.Equal("/dev/ttyUSB7", Hilfe.Feld<ComboBox>(neu, "comboBoxCOMPort").Text);
            Assert.Equal("18", Hilfe.Feld<TextBox>(neu, "MaximumError").Text);
            Assert.True(Hilfe.Feld<CheckBox>(neu, "checkBoxSearchForOnlineUpdate").Checked);
            Assert.False(Hilfe.Feld<CheckBox>(neu, "checkBoxSearchForFirmwareUpdate").Checked);
            Assert.Equal("/:", Hilfe.Feld<Einstellungen>(neu, "myEinstellungen").PathToIni);
        }

        [Fact]
        public void FirmwareSuche_beimStart_aktuelleKarte()
        {
            ServerErreichbar();
            EinstellungenTests.SchreibeKarte("/:\\BRITEVEX GPS-Logger setup", Satz(1, 123));
            Settings.Default.SearchForFirmwareUpdate = "ja";
            Settings.Default.PathToIni = "/:";

            Form1 form = new Form1(new string[0]);
            Assert.True(Hilfe.Feld<Einstellungen>(form, "myEinstellungen").Gelesen);
            Assert.Equal("1.23", Hilfe.Feld<TextBox>(form, "TextBoxFirmwareversion").Text);
            Assert.Equal("", Hilfe.Feld<Label>(form, "lblMessages").Text);
        }

        [Fact]
        public void FirmwareSuche_Logger2KarteOhneVersion_ladetNichts()
        {
            ServerErreichbar();
            EinstellungenTests.SchreibeKarte("/:\\BRITEVEX GPS-Logger 2 setup", Satz(200, 0));
            Settings.Default.PathToIni = "/:";
            Form1 form = new Form1(new string[0]);
            Hilfe.Feld<Einstellungen>(form, "myEinstellungen").SearchForFirmwareUpdate = "ja";

            Assert.True((bool)Hilfe.Rufe(form, "searchFirmwareUpdate", false));
            Assert.Equal(2, GlobalVar.GPS_Version);
            Assert.False(Directory.Exists("/:\\BRITEVEX GPS-Logger 2 update"));
        }

        [Fact]
        public void ComPort_ohneAntwort_zeigtFehlerUndHinweis()
        {
            Form1 form = new Form1(new string[0]);
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            Hilfe.Feld<ComboBox>(form, "comboBoxCOMPort").Text = ports.Length > 0 ? ports[0] : "COM5";
            Hilfe.Rufe(form, "btnOpenPort_Click", null, EventArgs.Empty);
            Assert.Equal("Comport Fehler", Hilfe.Feld<TextBox>(form, "textBoxComMessage").Text);
        }
    }
}
