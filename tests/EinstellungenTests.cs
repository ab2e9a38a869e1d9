using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GPS_Konverter.Properties;
using Xunit;

namespace MilaZo.Tests
{
    /// <summary>
    /// Die Speicherkarte ist unter Mono der Ordner "/:" (PathToIni "/:" ergibt das Laufwerk "/").
    /// </summary>
    public class EinstellungenTests : IDisposable
    {
        const string Setup1 = "/:\\BRITEVEX GPS-Logger setup";
        readonly System.Globalization.CultureInfo kultur = System.Globalization.CultureInfo.CurrentCulture;

        public EinstellungenTests()
        {
            Dispose();
            Directory.CreateDirectory("/:");
        }

        public void Dispose()
        {
            foreach (string ordner in new[] { Setup1, "/:\\BRITEVEX GPS-Logger 2 setup", "/:\\BRITEVEX GPS-Logger 2 update" })
                if (Directory.Exists(ordner))
                    Directory.Delete(ordner, true);
            Settings.Default.Reset();
            System.Threading.Thread.CurrentThread.CurrentCulture = kultur;
        }

        /// <summary>
        /// Ein Satz mit jeder Art von Feld: Listen, Zehntel, Masken, Bitmasken, M-Link "--".
        /// </summary>
        public static Einstellungen.struct_Einstellungen Satz(ushort hardware)
        {
            Einstellungen.struct_Einstellungen s = new Einstellungen.struct_Einstellungen();
            s.i16_A = new short[1];
            s.i16_B = new short[10];
            s.i16_C = new short[1];
            s.frei = new byte[68];
            s.u16_Telemetrie_Auswahl = 5;
            s.u16_Seriennummer = 4711;
            s.u16_Firmwareversion = 123;
            s.u16_Datenrate = 2;
            s.u16_Startmodus = 3;
            s.i16_UTC_Zeitzone = -5;
            s.u16_Sommerzeit_automatisch = 1;
            s.u16_Vario_Schwelle_Steigen = 15;
            s.u16_Vario_Schwelle_Sinken = 8;
            s.u16_Vario_Faktor = 5;
            s.u16_Vario_Ton = 2;
            s.u16_IGC_Modus = 1;
            s.u16_Entfernung_Modus = 1;
            s.u16_Stopmodus = 1;
            s.u16_Min_Max_per_Rx = 1;
            s.u16_Telemetrie_Alarme = 0x0155;
            s.i16_Hoehe_Alarm = 300;
            s.i16_Speed_Alarm = 150;
            s.i16_Entfernung_Alarm = 800;
            s.i16_Rx_Spannung_Alarm = 480;
            s.i16_Strecke_Alarm = 125;
            s.i16_UL_Strom_Alarm = 60;
            s.i16_UL_Startspannung_Alarm = 126;
            s.i16_UL_Spannung_Alarm = 105;
            s.i16_UL_Kapazitaet_Alarm = 2200;
            s.u16_M_Link_Adresse_Vario = 3;
            s.u16_M_Link_Adresse_Speed = 16;
            s.u16_M_Link_Adresse_Richtung = 0;
            s.u16_M_Link_Adresse_Hoehe = 15;
            s.u16_M_Link_Adresse_Entfernung = 6;
            s.u16_M_Link_Adresse_Strecke = 16;
            s.u16_M_Link_Adresse_Speed_Max = 7;
            s.u16_M_Link_Adresse_Hoehe_Max = 8;
            s.u16_M_Link_Adresse_UL_Spannung = 9;
            s.u16_M_Link_Adresse_UL_Strom = 10;
            s.u16_M_Link_Adresse_UL_Drehzahl = 11;
            s.u16_M_Link_Adresse_UL_Kapazitaet = 12;
            s.u16_M_Link_Adresse_Flugrichtung = 13;
            s.u16_M_Link_Adresse_Richtung_relativ = 14;
            s.u16_M_Link_Adresse_Hoehengewinn = 16;
            s.u32_Jeti_EX_Ausblenden = 0x01A00014;
            s.u8_SBUS_Startslot_1 = 1;
            s.u8_SBUS_Startslot_2 = 9;
            s.u8_SBUS_Startslot_3 = 17;
            s.u8_SBUS_Startslot_4 = 0xFF;
            s.u8_SBUS_Startslot_5 = 25;
            s.u16_Hardwareversion = hardware;
            return s;
        }

        public static void SchreibeKarte(string ordner, Einstellungen.struct_Einstellungen satz)
        {
            Directory.CreateDirectory(ordner);
            Einstellungen e = new Einstellungen();
            e.PathToIni = ordner;
            e.Einstellung = satz;
            Assert.True(e.write(e));
        }

        static Form1 FormMitKarte()
        {
            Settings.Default.PathToIni = "/:";
            return new Form1(new string[0]);
        }

        [Fact]
        public void EinstellungenTab_liestKarte_SichernGrundeinstellungenZuruecksetzen()
        {
            SchreibeKarte(Setup1, Satz(1));
            Form1 form = FormMitKarte();
            form.Show();
            TabControl tabs = Hilfe.Feld<TabControl>(form, "tabControlKonverter");
            tabs.SelectedTab = Hilfe.Feld<TabPage>(form, "tabPageEinstellungen");

            Assert.Equal(Color.Lime, Hilfe.Feld<Label>(form, "labelGruen").BackColor);
            Assert.Equal("M-Link", Hilfe.Feld<ComboBox>(form, "comboBoxTelemetrie_Auswahl").Text);
            Assert.Equal("1.23", Hilfe.Feld<TextBox>(form, "TextBoxFirmwareversion").Text);
            Assert.Equal("GPS-Logger 1", Hilfe.Feld<GroupBox>(form, "groupBoxAllgemein").Text);
            Button sichern = Hilfe.Feld<Button>(form, "btnEinstSichern");
            Assert.Equal(Color.SteelBlue, sichern.BackColor);

            Hilfe.Feld<ComboBox>(form, "comboBoxDatenrate").Text = "5 Hz";
            Assert.Equal(Color.Red, sichern.BackColor);
            tabs.SelectedTab = Hilfe.Feld<TabPage>(form, "tabPageIGC");
            ComboBox igc = Hilfe.Feld<ComboBox>(form, "comboBoxIGCModus");
            Assert.Equal("ein", igc.Text);
            igc.Text = "aus";
            tabs.SelectedTab = Hilfe.Feld<TabPage>(form, "tabPageEinstellungen");
            sichern.PerformClick();
            Assert.Equal(Color.SteelBlue, sichern.BackColor);

            Einstellungen gelesen = new Einstellungen();
            gelesen.PathToIni = Setup1;
            Einstellungen.struct_Einstellungen satz = gelesen.read(gelesen).Einstellung;
            Assert.Equal(1, satz.u16_Datenrate);
            Assert.Equal(0, satz.u16_IGC_Modus);
            Assert.Equal(4711, satz.u16_Seriennummer);

            Hilfe.Feld<Button>(form, "btnEinstDefault").PerformClick();
            Assert.Equal("10 Hz", Hilfe.Feld<ComboBox>(form, "comboBoxDatenrate").Text);
            Assert.Equal("200", Hilfe.Feld<TextBox>(form, "textBoxHoehe").Text);
            Hilfe.Feld<Button>(form, "btnZuruecksetzen").PerformClick();
            Assert.Equal("5 Hz", Hilfe.Feld<ComboBox>(form, "comboBoxDatenrate").Text);
            Assert.Equal("300", Hilfe.Feld<TextBox>(form, "textBoxHoehe").Text);
        }

        [Fact]
        public void SchreibenUndLesen_mitPruefsummeUndLoggerVersion()
        {
            // CRC-16 mit Polynom 0x1021 und Startwert 0: Prüfwert von "123456789" ist 0x31C3
            Assert.Equal(0x31C3, new Crc16Ccitt(InitialCrcValue.Zeros).ComputeChecksum(System.Text.Encoding.ASCII.GetBytes("123456789")));

            string ordner = Path.GetDirectoryName(Hilfe.Kopie("logger1.nmea"));
            SchreibeKarte(ordner, Satz(200));
            byte[] datei = File.ReadAllBytes(Path.Combine(ordner, "BRITEVEX GPS-Logger.ini"));
            Assert.Equal(192, datei.Length);
            ushort crc = new Crc16Ccitt(InitialCrcValue.Zeros).ComputeChecksum(datei.Take(190).ToArray());
            Assert.Equal(crc, BitConverter.ToUInt16(datei, 190));

            Einstellungen e = new Einstellungen();
            e.PathToIni = ordner;
            GlobalVar.GPS_Version = 1;
            Assert.Equal(Satz(200).u32_Jeti_EX_Ausblenden, e.read(e).Einstellung.u32_Jeti_EX_Ausblenden);
            Assert.Equal(2, GlobalVar.GPS_Version);

            // ein neuer, leerer Satz (wie beim Anlegen einer Einstellungsdatei) lässt sich schreiben
            Einstellungen neu = new Einstellungen();
            neu.PathToIni = ordner;
            Assert.True(neu.write(neu));
            Assert.NotNull(neu.read(neu));
            Assert.Equal(1, GlobalVar.GPS_Version);
        }

        [Theory]
        [InlineData(200, "GPS-Logger 2", true, "de-DE")]
        [InlineData(1, "GPS-Logger 1", false, "en-US")]
        public void FillFieldsUndReadFields_sindUmkehrungen(ushort hardware, string logger, bool ex20, string kulturName)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(kulturName);
            Form1 form = new Form1(new string[0]);
            Einstellungen einst = Hilfe.Feld<Einstellungen>(form, "myEinstellungen");
            Einstellungen.struct_Einstellungen satz = Satz(hardware);
            einst.Einstellung = satz;
            GlobalVar.GPS_Version = hardware == 200 ? 2 : 1;

            Hilfe.Rufe(form, "fillFields");
            Assert.Equal(logger, Hilfe.Feld<GroupBox>(form, "groupBoxAllgemein").Text);
            Assert.Equal(ex20, Hilfe.Feld<CheckBox>(form, "checkBoxJetiEX20").Enabled);
            Assert.Equal(ex20, Hilfe.Feld<ComboBox>(form, "comboBoxMin_Max_per_Rx").Enabled);
            Assert.Equal("--", Hilfe.Feld<ComboBox>(form, "comboBoxMLinkAdresseSpeed").Text);
            Assert.Equal(1.5m, Hilfe.Feld<NumericUpDown>(form, "numericUpDownVario_Faktor").Value);

            einst.Einstellung = new Einstellungen.struct_Einstellungen();
            Hilfe.Rufe(form, "readFields");
            Einstellungen.struct_Einstellungen zurueck = einst.Einstellung;
            foreach (var feld in typeof(Einstellungen.struct_Einstellungen).GetFields())
                if (!feld.FieldType.IsArray && !feld.Name.StartsWith("u8_SBUS"))
                    Assert.True(Equals(feld.GetValue(satz), feld.GetValue(zurueck)), feld.Name);
        }

        [Fact]
        public void LeaveIntField_prueftBereich()
        {
            Form1 form = new Form1(new string[0]);
            TextBox hoehe = Hilfe.Feld<TextBox>(form, "textBoxHoehe");
            hoehe.Text = "5";
            Hilfe.Rufe(form, "LeaveIntField", hoehe, EventArgs.Empty);
            Assert.Equal("4000", hoehe.Text);
            Assert.Equal(Color.Red, hoehe.ForeColor);
            hoehe.Text = "abc";
            Hilfe.Rufe(form, "LeaveIntField", hoehe, EventArgs.Empty);
            Assert.Equal("4000", hoehe.Text);
            hoehe.Text = "4000";
            Hilfe.Rufe(form, "LeaveIntField", hoehe, EventArgs.Empty);
            Assert.Equal(Color.Black, hoehe.ForeColor);
        }

        [Fact]
        public void Telemetrieauswahl_zeigtPassendeTafel_undJetiZaehler()
        {
            // Karte des Loggers 2 mit Jeti: EX2, EX4, EX21, EX23 und EX24 ausgeblendet, die übrigen 18 gezeigt
            Einstellungen.struct_Einstellungen satz = Satz(200);
            satz.u16_Telemetrie_Auswahl = 4;
            SchreibeKarte("/:\\BRITEVEX GPS-Logger 2 setup", satz);
            Form1 form = FormMitKarte();
            form.Show();
            ComboBox telemetrie = Hilfe.Feld<ComboBox>(form, "comboBoxTelemetrie_Auswahl");
            Label fasst = Hilfe.Feld<Label>(form, "labelFASSTestSlots");
            GroupBox mlink = Hilfe.Feld<GroupBox>(form, "groupBoxM_Link_Adressen");
            GroupBox jeti = Hilfe.Feld<GroupBox>(form, "groupBoxJetiEXWerte");
            Label zaehler = Hilfe.Feld<Label>(form, "labelJetiEXWerteaktiviert");
            Hilfe.Feld<TabControl>(form, "tabControlKonverter").SelectedTab = Hilfe.Feld<TabPage>(form, "tabPageEinstellungen");

            // gleich nach dem Laden, ohne Klick
            Assert.Equal("Jeti Duplex EX", telemetrie.Text);
            Assert.True(jeti.Visible);
            Assert.Equal("19 Werte aktiviert", zaehler.Text);
            Assert.Equal(Color.SteelBlue, Hilfe.Feld<Button>(form, "btnEinstSichern").BackColor);

            telemetrie.Text = "FASSTest";
            Assert.True(fasst.Visible);
            Assert.Equal("Slots: 1 | 9 | 17 | 25", fasst.Text);
            Assert.False(mlink.Visible || jeti.Visible);
            telemetrie.Text = "M-Link";
            Assert.True(mlink.Visible);
            Assert.False(fasst.Visible || jeti.Visible);
            telemetrie.Text = "Jeti Duplex EX";
            Assert.True(jeti.Visible);

            Hilfe.Feld<CheckBox>(form, "checkBoxJetiEX2").Checked = true;
            Assert.Equal("20 Werte aktiviert", zaehler.Text);
            form.Close();
        }
    }
}
