/*
 * Copies the logger settings held in myEinstellungen.Einstellung into the form's controls and back
 * again. fillFields turns stored integers into control state: values kept in tenths become
 * decimals, bit masks become checkboxes, and enum-like codes become combo box text through helper
 * converters. readFields reverses each conversion from the current control contents and assigns
 * the result back to myEinstellungen.Einstellung. The two methods are also linked through the text
 * of groupBoxAllgemein, which fillFields sets from GlobalVar.GPS_Version and readFields reads to
 * choose the hardware version, so fillFields must have run before readFields gives a meaningful
 * hardware version. The save button handler passes the work to saveConfiguration.
 */
using System;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;


using updateSystemDotNet.Controller;

using ZedGraph;

using ICSharpCode.SharpZipLib.Zip;




namespace MilaZo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Pushes every field of myEinstellungen.Einstellung into its control, in a fixed order
        /// inside a single try block. If any step throws, for example a converter rejecting a code
        /// or a NumericUpDown refusing a value outside its Minimum and Maximum, the remaining
        /// controls are left as they were. The catch block then loads and stores the default
        /// settings instead. Controls filled before the failing step keep their new values until
        /// the defaults overwrite them.
        /// </summary>
        private void fillFields()
        {

            // One try covers all controls, so a single bad field sends the whole form down the
            // default-settings path rather than skipping just that field.
            try
            {


                #region Telemetrie_Auswahl
                // The helper maps the stored code to the text of a combo box entry. Setting Text
                // selects the item only if that text is in the list.
                comboBoxTelemetrie_Auswahl.Text = convertTelemetrie_Auswahl(myEinstellungen.Einstellung.u16_Telemetrie_Auswahl);
                #endregion

                #region Seriennummer
                // The serial number is shown as plain decimal digits, and readFields parses it
                // back with Convert.ToUInt16.
                textBoxSeriennummer.Text = myEinstellungen.Einstellung.u16_Seriennummer.ToString();
                #endregion

                #region Firmwareversion
                // The version is stored as an integer with two implied decimal places: 123 gives
                // "1" + "." + "23" = "1.23". The "00" format keeps a leading zero in the minor
                // part, so 105 becomes "1.05" and not "1.5".
                TextBoxFirmwareversion.Text = (myEinstellungen.Einstellung.u16_Firmwareversion / 100).ToString() + "." + ((myEinstellungen.Einstellung.u16_Firmwareversion % 100).ToString("00"));

                // The beta field holds a character code. The values 32 (a space), 0 and 0xFFFF all
                // count as "no beta" and clear the label.
                if ((myEinstellungen.Einstellung.u16_Betaversion != 32) && (myEinstellungen.Einstellung.u16_Betaversion != 0) && (myEinstellungen.Einstellung.u16_Betaversion != UInt16.MaxValue))
                {
                    // Convert.ToChar turns the code into its character, so 97 becomes "beta 'a'".
                    labelBetaversion.Text = "beta '" + Convert.ToChar(myEinstellungen.Einstellung.u16_Betaversion).ToString() + "'";
                }
                else
                {
                    labelBetaversion.Text = "";

                }


                #endregion

                #region Datenrate
                // Like the other combo boxes below, the stored code goes through its own converter
                // to become display text. readFields uses the matching reverse converter.
                comboBoxDatenrate.Text = convertDatenRate(myEinstellungen.Einstellung.u16_Datenrate);
                #endregion

                #region Startmodus
                comboBoxStartmodus.Text = convertStartModus(myEinstellungen.Einstellung.u16_Startmodus);
                #endregion

                #region UTC_Zeitzone
                // Assigning to NumericUpDown.Value throws ArgumentOutOfRangeException when the
                // stored zone is outside the control's range. That exception lands in the catch
                // block and triggers the default settings.
                numericUpDownUTCZeitzone.Value = myEinstellungen.Einstellung.i16_UTC_Zeitzone;
                #endregion

                #region Varioempfindlichkeit
                // Both vario thresholds are stored in tenths, so 15 is shown as 1.5. readFields
                // multiplies by 10 to restore the integer.
                numericUpDownVarioSchwelle_Steigen.Value = (decimal)(myEinstellungen.Einstellung.u16_Vario_Schwelle_Steigen * 0.1);
                numericUpDownVarioSchwelle_Sinken.Value = (decimal)(myEinstellungen.Einstellung.u16_Vario_Schwelle_Sinken * 0.1);
                // The factor is stored as tenths above 1.0: 0 shows 1.0 and 5 shows 1.5.
                // readFields subtracts 1 and multiplies by 10, so 1.5 gives back 5.
                numericUpDownVario_Faktor.Value = (decimal)(myEinstellungen.Einstellung.u16_Vario_Faktor * 0.1 + 1.0);
                #endregion

                #region Vario_Ton
                comboBoxVarioTon.Text = convertVarioTon(myEinstellungen.Einstellung.u16_Vario_Ton);
                #endregion

                #region IGC-Modus
                comboBoxIGCModus.Text = convertIGCModus(myEinstellungen.Einstellung.u16_IGC_Modus);
                #endregion

                #region Entfernung-Modus
                comboBoxEntfernungModus.Text = convertEntfernungModus(myEinstellungen.Einstellung.u16_Entfernung_Modus);
                #endregion

                #region Sommerzeit_automatisch
                comboBoxSommerzeit_automatisch.Text = convertSommerzeit_automatisch(myEinstellungen.Einstellung.u16_Sommerzeit_automatisch);
                #endregion

                #region Stopmodus
                comboBoxStopmodus.Text = convertStopmodus(myEinstellungen.Einstellung.u16_Stopmodus);
                #endregion

                #region Min_Max_per_Rx
                comboBoxMin_Max_per_Rx.Text = convertMin_Max_per_Rx(myEinstellungen.Einstellung.u16_Min_Max_per_Rx);
                #endregion

                #region Telemetrie_Alarme

                // Each alarm checkbox mirrors one flag bit of u16_Telemetrie_Alarme. The AND
                // isolates that flag, and any nonzero result means the alarm is on. The same
                // pattern repeats for all nine alarm flags.
                if ((myEinstellungen.Einstellung.u16_Telemetrie_Alarme & (int)Einstellungen.TelemetrieAlarme.HOEHE) > 0)
                {
                    checkBoxHoehe.Checked = true;
                }
                else
                {
                    checkBoxHoehe.Checked = false;
                }

                if ((myEinstellungen.Einstellung.u16_Telemetrie_Alarme & (int)Einstellungen.TelemetrieAlarme.SPEED) > 0)
                {
                    checkBoxSpeed.Checked = true;
                }
                else
                {
                    checkBoxSpeed.Checked = false;
                }

                if ((myEinstellungen.Einstellung.u16_Telemetrie_Alarme & (int)Einstellungen.TelemetrieAlarme.ENTFERNUNG) > 0)
                {
                    checkBoxEntfernung.Checked = true;
                }
                else
                {
                    checkBoxEntfernung.Checked = false;
                }

                if ((myEinstellungen.Einstellung.u16_Telemetrie_Alarme & (int)Einstellungen.TelemetrieAlarme.STRECKE) > 0)
                {
                    checkBoxStrecke.Checked = true;
                }
                else
                {
                    checkBoxStrecke.Checked = false;
                }

                if ((myEinstellungen.Einstellung.u16_Telemetrie_Alarme & (int)Einstellungen.TelemetrieAlarme.RX_SPANNUNG) > 0)
                {
                    checkBoxRxSpannung.Checked = true;
                }
                else
                {
                    checkBoxRxSpannung.Checked = false;
                }

                if ((myEinstellungen.Einstellung.u16_Telemetrie_Alarme & (int)Einstellungen.TelemetrieAlarme.UL_STROM) > 0)
                {
                    checkBoxUlStrom.Checked = true;
                }
                else
                {
                    checkBoxUlStrom.Checked = false;
                }

                if ((myEinstellungen.Einstellung.u16_Telemetrie_Alarme & (int)Einstellungen.TelemetrieAlarme.UL_STARTSPANNUNG) > 0)
                {
                    checkBoxUlStartSpannung.Checked = true;
                }
                else
                {
                    checkBoxUlStartSpannung.Checked = false;
                }

                if ((myEinstellungen.Einstellung.u16_Telemetrie_Alarme & (int)Einstellungen.TelemetrieAlarme.UL_SPANNUNG) > 0)
                {
                    checkBoxUlSpannung.Checked = true;
                }
                else
                {
                    checkBoxUlSpannung.Checked = false;
                }

                if ((myEinstellungen.Einstellung.u16_Telemetrie_Alarme & (int)Einstellungen.TelemetrieAlarme.UL_KAPAZITAET) > 0)
                {
                    checkBoxUlKapazitaet.Checked = true;
                }
                else
                {
                    checkBoxUlKapazitaet.Checked = false;
                }


                #endregion

                #region textBoxHoehe
                // The integer alarm limits are shown unscaled, and readFields parses them with
                // Convert.ToInt16.
                textBoxHoehe.Text = myEinstellungen.Einstellung.i16_Hoehe_Alarm.ToString();
                #endregion

                #region textBoxSpeed
                textBoxSpeed.Text = myEinstellungen.Einstellung.i16_Speed_Alarm.ToString();
                #endregion

                #region textBoxEntfernung
                textBoxEntfernung.Text = myEinstellungen.Einstellung.i16_Entfernung_Alarm.ToString();
                #endregion

                #region textBoxStrecke
                // The distance limit is stored in tenths: 125 becomes 12.5 and is shown as "12.5",
                // while 5 is shown as "00.5". The format uses the current culture's decimal
                // separator.
                maskedtextBoxStrecke.Text = (myEinstellungen.Einstellung.i16_Strecke_Alarm * 0.1).ToString("00.0");
                #endregion

                #region RxSpannung
                // The receiver voltage limit is shown as the raw stored integer, without scaling.
                maskedTextBoxRxSpannung.Text = myEinstellungen.Einstellung.i16_Rx_Spannung_Alarm.ToString();
                #endregion

                #region textBoxUlStrom
                textBoxUlStrom.Text = myEinstellungen.Einstellung.i16_UL_Strom_Alarm.ToString();
                #endregion

                // The start-voltage and voltage limits are also stored in tenths and shown with
                // one decimal, so 74 appears as "07.4".
                maskedTextBoxUlStartSpannung.Text = (myEinstellungen.Einstellung.i16_UL_Startspannung_Alarm * 0.1).ToString("00.0");
                #region textBoxUlSpannung
                maskedTextBoxUlSpannung.Text = (myEinstellungen.Einstellung.i16_UL_Spannung_Alarm * 0.1).ToString("00.0");
                #endregion

                textBoxUlKapazitaet.Text = myEinstellungen.Einstellung.i16_UL_Kapazitaet_Alarm.ToString();

                #region comboBoxMLinkAdresseVario
                // Each M-Link address is turned into a string before ConvertMlink maps it to the
                // combo box text. The same call repeats for every telemetry value.
                comboBoxMLinkAdresseVario.Text = ConvertMlink(myEinstellungen.Einstellung.u16_M_Link_Adresse_Vario.ToString());
                #endregion

                #region comboBoxMLinkAdresseSpeed
                comboBoxMLinkAdresseSpeed.Text = ConvertMlink(myEinstellungen.Einstellung.u16_M_Link_Adresse_Speed.ToString());
                #endregion

                #region comboBoxMLinkAdresseRichtung
                comboBoxMLinkAdresseRichtung.Text = ConvertMlink(myEinstellungen.Einstellung.u16_M_Link_Adresse_Richtung.ToString());
                #endregion

                #region comboBoxMLinkAdresseHoehe
                comboBoxMLinkAdresseHoehe.Text = ConvertMlink(myEinstellungen.Einstellung.u16_M_Link_Adresse_Hoehe.ToString());
                #endregion

                #region comboBoxMLinkAdresseEntfernung
                comboBoxMLinkAdresseEntfernung.Text = ConvertMlink(myEinstellungen.Einstellung.u16_M_Link_Adresse_Entfernung.ToString());
                #endregion

                #region comboBoxMLinkAdresseStrecke
                comboBoxMLinkAdresseStrecke.Text = ConvertMlink(myEinstellungen.Einstellung.u16_M_Link_Adresse_Strecke.ToString());
                #endregion

                #region comboBoxMLinkAdresseSpeedMax
                comboBoxMLinkAdresseSpeedMax.Text = ConvertMlink(myEinstellungen.Einstellung.u16_M_Link_Adresse_Speed_Max.ToString());
                #endregion

                #region comboBoxMLinkAdresseHoeheMax
                comboBoxMLinkAdresseHoeheMax.Text = ConvertMlink(myEinstellungen.Einstellung.u16_M_Link_Adresse_Hoehe_Max.ToString());
                #endregion

                #region comboBoxMLinkAdresseULSpannung
                comboBoxMLinkAdresseULSpannung.Text = ConvertMlink(myEinstellungen.Einstellung.u16_M_Link_Adresse_UL_Spannung.ToString());
                #endregion

                #region comboBoxMLinkAdresseULStrom
                comboBoxMLinkAdresseULStrom.Text = ConvertMlink(myEinstellungen.Einstellung.u16_M_Link_Adresse_UL_Strom.ToString());
                #endregion

                #region comboBoxMLinkAdresseULDrehzahl
                comboBoxMLinkAdresseULDrehzahl.Text = ConvertMlink(myEinstellungen.Einstellung.u16_M_Link_Adresse_UL_Drehzahl.ToString());
                #endregion

                #region comboBoxMLinkAdresseULKapazitaet
                comboBoxMLinkAdresseULKapazitaet.Text = ConvertMlink(myEinstellungen.Einstellung.u16_M_Link_Adresse_UL_Kapazitaet.ToString());
                #endregion

                #region comboBoxMLinkAdresseFlugrichtung
                comboBoxMLinkAdresseFlugrichtung.Text = ConvertMlink(myEinstellungen.Einstellung.u16_M_Link_Adresse_Flugrichtung.ToString());
                #endregion

                #region comboBoxMLinkAdresseRichtung_relativ
                comboBoxMLinkAdresseRichtung_relativ.Text = ConvertMlink(myEinstellungen.Einstellung.u16_M_Link_Adresse_Richtung_relativ.ToString());
                #endregion

                #region comboBoxMLinkAdresseHoehengewinn
                comboBoxMLinkAdresseHoehengewinn.Text = ConvertMlink(myEinstellungen.Einstellung.u16_M_Link_Adresse_Hoehengewinn.ToString());
                #endregion



                // u32_Jeti_EX_Ausblenden uses inverted logic: a set bit hides a value, so the
                // checkbox is cleared. Bit n (1 << n) belongs to checkBoxJetiEXn, so 0x4 is bit 2
                // and EX2, and 0x01000000 is bit 24 and EX24. Bits 0 and 1 are never looked at.
                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00000004) > 0)
                {
                    checkBoxJetiEX2.Checked = false;
                }
                else
                {
                    checkBoxJetiEX2.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00000008) > 0)
                {
                    checkBoxJetiEX3.Checked = false;
                }
                else
                {
                    checkBoxJetiEX3.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00000010) > 0)
                {
                    checkBoxJetiEX4.Checked = false;
                }
                else
                {
                    checkBoxJetiEX4.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00000020) > 0)
                {
                    checkBoxJetiEX5.Checked = false;
                }
                else
                {
                    checkBoxJetiEX5.Checked = true;
                }


                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00000040) > 0)
                {
                    checkBoxJetiEX6.Checked = false;
                }
                else
                {
                    checkBoxJetiEX6.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00000080) > 0)
                {
                    checkBoxJetiEX7.Checked = false;
                }
                else
                {
                    checkBoxJetiEX7.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00000100) > 0)
                {
                    checkBoxJetiEX8.Checked = false;
                }
                else
                {
                    checkBoxJetiEX8.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00000200) > 0)
                {
                    checkBoxJetiEX9.Checked = false;
                }
                else
                {
                    checkBoxJetiEX9.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00000400) > 0)
                {
                    checkBoxJetiEX10.Checked = false;
                }
                else
                {
                    checkBoxJetiEX10.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00000800) > 0)
                {
                    checkBoxJetiEX11.Checked = false;
                }
                else
                {
                    checkBoxJetiEX11.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00001000) > 0)
                {
                    checkBoxJetiEX12.Checked = false;
                }
                else
                {
                    checkBoxJetiEX12.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00002000) > 0)
                {
                    checkBoxJetiEX13.Checked = false;
                }
                else
                {
                    checkBoxJetiEX13.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00004000) > 0)
                {
                    checkBoxJetiEX14.Checked = false;
                }
                else
                {
                    checkBoxJetiEX14.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00008000) > 0)
                {
                    checkBoxJetiEX15.Checked = false;
                }
                else
                {
                    checkBoxJetiEX15.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00010000) > 0)
                {
                    checkBoxJetiEX16.Checked = false;
                }
                else
                {
                    checkBoxJetiEX16.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00020000) > 0)
                {
                    checkBoxJetiEX17.Checked = false;
                }
                else
                {
                    checkBoxJetiEX17.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00040000) > 0)
                {
                    checkBoxJetiEX18.Checked = false;
                }
                else
                {
                    checkBoxJetiEX18.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00080000) > 0)
                {
                    checkBoxJetiEX19.Checked = false;
                }
                else
                {
                    checkBoxJetiEX19.Checked = true;
                }


                // Bits 20 to 24 are still turned into checkbox states even when the boxes are
                // disabled below. This keeps their stored values intact so readFields writes them
                // back unchanged.
                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00100000) > 0)
                {
                    checkBoxJetiEX20.Checked = false;
                }
                else
                {
                    checkBoxJetiEX20.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00200000) > 0)
                {
                    checkBoxJetiEX21.Checked = false;
                }
                else
                {
                    checkBoxJetiEX21.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00400000) > 0)
                {
                    checkBoxJetiEX22.Checked = false;
                }
                else
                {
                    checkBoxJetiEX22.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x00800000) > 0)
                {
                    checkBoxJetiEX23.Checked = false;
                }
                else
                {
                    checkBoxJetiEX23.Checked = true;
                }

                if ((myEinstellungen.Einstellung.u32_Jeti_EX_Ausblenden & 0x01000000) > 0)
                {
                    checkBoxJetiEX24.Checked = false;
                }
                else
                {
                    checkBoxJetiEX24.Checked = true;
                }






                // Only GPS version 2 gets Jeti values 20 to 24 and the Min/Max-per-Rx option. Both
                // are only enabled or disabled here, never hidden.
                if (GlobalVar.GPS_Version == 2)
                {
                    checkBoxJetiEX20.Enabled = true;
                    checkBoxJetiEX21.Enabled = true;
                    checkBoxJetiEX22.Enabled = true;
                    checkBoxJetiEX23.Enabled = true;
                    checkBoxJetiEX24.Enabled = true;

                    comboBoxMin_Max_per_Rx.Enabled = true;

                    // This caption is more than a label: readFields compares it against these
                    // exact strings to set u16_Hardwareversion. Changing the text here means
                    // changing it there too.
                    groupBoxAllgemein.Text = "GPS-Logger 2";
                }
                else
                {
                    checkBoxJetiEX20.Enabled = false;
                    checkBoxJetiEX21.Enabled = false;
                    checkBoxJetiEX22.Enabled = false;
                    checkBoxJetiEX23.Enabled = false;
                    checkBoxJetiEX24.Enabled = false;

                    comboBoxMin_Max_per_Rx.Enabled = false;

                    groupBoxAllgemein.Text = "GPS-Logger 1";
                }




            }
            catch
            {
                // Fallback for unusable settings: the user is told, then defaults are loaded and
                // saved.
                MessageBox.Show("Keine gültigen Einstellungen gefunden! Grundeinstellungen werden geladen.");
                // The three buttons are enabled first because PerformClick does nothing on a
                // disabled button.
                btnEinstSichern.Enabled = true;
                btnEinstDefault.Enabled = true;
                btnZuruecksetzen.Enabled = true;
                // Order matters: the default-settings handler runs first, then the save handler,
                // so that what gets saved is the defaults.
                btnEinstDefault.PerformClick();
                btnEinstSichern.PerformClick();
            }






        }


        /// <summary>
        /// Rebuilds the settings from the controls, reversing each conversion in fillFields, and
        /// assigns the result to myEinstellungen.Einstellung at the end. There is no try/catch
        /// here, so a non-numeric or out-of-range entry makes Convert throw FormatException or
        /// OverflowException to the caller. In that case the final assignment is never reached.
        /// </summary>
        private void readFields()
        {

            // Starting from the current settings keeps any field this method does not set, such as
            // u16_Betaversion, at its existing value.
            Einstellungen.struct_Einstellungen myEinstellung = myEinstellungen.Einstellung;

            #region Telemetrie_Auswahl

            // This helper takes the combo box together with a member of myEinstellungen to produce
            // the code. The same form is used for Stopmodus and Min_Max_per_Rx below.
            myEinstellung.u16_Telemetrie_Auswahl = u16Convert(comboBoxTelemetrie_Auswahl, myEinstellungen.Telemetrie_Auswahl);

            #endregion

            #region Seriennummer
            // Convert.ToUInt16 accepts only digits within 0 to 65535. Any other text throws and
            // aborts the whole read.
            myEinstellung.u16_Seriennummer = Convert.ToUInt16(textBoxSeriennummer.Text);
            #endregion

            #region Firmwareversion
            // fillFields zeigt 123 als "1.23", mit Punkt unter jeder Kultur
            myEinstellung.u16_Firmwareversion = Convert.ToUInt16(Convert.ToDouble(TextBoxFirmwareversion.Text, cultureInfo) * 100);
            #endregion

            #region Datenrate
            myEinstellung.u16_Datenrate = datenrateConvert(comboBoxDatenrate.Text);
            #endregion

            #region Startmodus

            myEinstellung.u16_Startmodus = StartmodusConvert(comboBoxStartmodus.Text);

            #endregion

            #region Varioempfindlichkeit
            // Decimal times 10, rounded by Convert.ToUInt16 to the nearest integer (ties go to
            // even): 1.5 gives 15. A negative result throws OverflowException.
            myEinstellung.u16_Vario_Schwelle_Steigen = Convert.ToUInt16(numericUpDownVarioSchwelle_Steigen.Value * 10);
            myEinstellung.u16_Vario_Schwelle_Sinken = Convert.ToUInt16(numericUpDownVarioSchwelle_Sinken.Value * 10);
            // A factor below 1.0 makes the product negative, and Convert.ToUInt16 then throws
            // OverflowException.
            myEinstellung.u16_Vario_Faktor = Convert.ToUInt16((numericUpDownVario_Faktor.Value - 1) * 10);
            #endregion

            #region Vario_Ton
            myEinstellung.u16_Vario_Ton = VariotonConvert(comboBoxVarioTon.Text);
            #endregion

            #region IGC- Modus
            myEinstellung.u16_IGC_Modus = IGCModusConvert(comboBoxIGCModus.Text);
            #endregion

            #region Entfernung-Modus
            myEinstellung.u16_Entfernung_Modus = EntfernungModusConvert(comboBoxEntfernungModus.Text);
            #endregion

            #region UTC_Zeitzone
            // The explicit decimal-to-Int16 conversion drops any fractional part and throws
            // OverflowException outside the Int16 range.
            myEinstellung.i16_UTC_Zeitzone = (Int16)(numericUpDownUTCZeitzone.Value);
            #endregion

            #region Sommerzeit_automatisch
            myEinstellung.u16_Sommerzeit_automatisch = Sommerzeit_automatischConvert(comboBoxSommerzeit_automatisch.Text);
            #endregion

            #region Stopmodus
            myEinstellung.u16_Stopmodus = u16Convert(comboBoxStopmodus, myEinstellungen.Stopmodus);
            #endregion

            #region Min_Max_per_Rx
            myEinstellung.u16_Min_Max_per_Rx = u16Convert(comboBoxMin_Max_per_Rx, myEinstellungen.Min_Max_per_Rx);
            #endregion





            #region Telemetrie_Alarme

            // The mask is rebuilt from zero, so any bit without a checkbox among the nine is
            // cleared on every read.
            myEinstellung.u16_Telemetrie_Alarme = 0;

            if (checkBoxHoehe.Checked)
            {
                myEinstellung.u16_Telemetrie_Alarme |= (UInt16)Einstellungen.TelemetrieAlarme.HOEHE;
            }

            if (checkBoxSpeed.Checked)
            {
                myEinstellung.u16_Telemetrie_Alarme |= (UInt16)Einstellungen.TelemetrieAlarme.SPEED;
            }

            if (checkBoxEntfernung.Checked)
            {
                myEinstellung.u16_Telemetrie_Alarme |= (UInt16)Einstellungen.TelemetrieAlarme.ENTFERNUNG;
            }

            if (checkBoxStrecke.Checked)
            {
                myEinstellung.u16_Telemetrie_Alarme |= (UInt16)Einstellungen.TelemetrieAlarme.STRECKE;
            }

            if (checkBoxRxSpannung.Checked)
            {
                myEinstellung.u16_Telemetrie_Alarme |= (UInt16)Einstellungen.TelemetrieAlarme.RX_SPANNUNG;
            }

            if (checkBoxUlStrom.Checked)
            {
                myEinstellung.u16_Telemetrie_Alarme |= (UInt16)Einstellungen.TelemetrieAlarme.UL_STROM;
            }

            if (checkBoxUlStartSpannung.Checked)
            {
                myEinstellung.u16_Telemetrie_Alarme |= (UInt16)Einstellungen.TelemetrieAlarme.UL_STARTSPANNUNG;
            }

            if (checkBoxUlSpannung.Checked)
            {
                myEinstellung.u16_Telemetrie_Alarme |= (UInt16)Einstellungen.TelemetrieAlarme.UL_SPANNUNG;
            }

            if (checkBoxUlKapazitaet.Checked)
            {
                myEinstellung.u16_Telemetrie_Alarme |= (UInt16)Einstellungen.TelemetrieAlarme.UL_KAPAZITAET;
            }


            #endregion

            #region textBoxHoehe
            // The alarm limits must be whole numbers within the Int16 range (-32768 to 32767),
            // otherwise Convert.ToInt16 throws.
            myEinstellung.i16_Hoehe_Alarm = Convert.ToInt16(textBoxHoehe.Text);
            #endregion

            #region textBoxSpeed
            myEinstellung.i16_Speed_Alarm = Convert.ToInt16(textBoxSpeed.Text);
            #endregion

            #region textBoxEntfernung
            myEinstellung.i16_Entfernung_Alarm = Convert.ToInt16(textBoxEntfernung.Text);
            #endregion

            #region RxSpannung
            // The receiver voltage text is parsed as a double and multiplied by 100, so "4.8" is
            // stored as 480. The result must fit in Int16.
            myEinstellung.i16_Rx_Spannung_Alarm = Convert.ToInt16(Convert.ToDouble(maskedTextBoxRxSpannung.Text) * 100);
            #endregion

            #region textBoxStrecke
            myEinstellung.i16_Strecke_Alarm = Convert.ToInt16(Convert.ToDouble(maskedtextBoxStrecke.Text) * 10);
            #endregion

            #region textBoxUlStrom
            myEinstellung.i16_UL_Strom_Alarm = Convert.ToInt16(textBoxUlStrom.Text);
            #endregion

            #region maskedTextBoxUlStartSpannung
            // Both voltage fields use the same tenths scaling as the distance limit: "07.4"
            // becomes 74.
            myEinstellung.i16_UL_Startspannung_Alarm = Convert.ToInt16(Convert.ToDouble(maskedTextBoxUlStartSpannung.Text) * 10);
            #endregion

            #region maskedTextBoxUlSpannung
            myEinstellung.i16_UL_Spannung_Alarm = Convert.ToInt16(Convert.ToDouble(maskedTextBoxUlSpannung.Text) * 10);
            #endregion

            #region textBoxUlKapazitaet
            myEinstellung.i16_UL_Kapazitaet_Alarm = Convert.ToInt16(textBoxUlKapazitaet.Text);
            #endregion

            #region comboBoxMLinkAdresseVario
            // Each combo box text is turned back into its numeric M-Link address by the reverse of
            // ConvertMlink. The same call repeats for every telemetry value.
            myEinstellung.u16_M_Link_Adresse_Vario = MLinkAdresseConvert(comboBoxMLinkAdresseVario.Text);
            #endregion

            #region comboBoxMLinkAdresseSpeed
            myEinstellung.u16_M_Link_Adresse_Speed = MLinkAdresseConvert(comboBoxMLinkAdresseSpeed.Text);
            #endregion

            #region comboBoxMLinkAdresseRichtung
            myEinstellung.u16_M_Link_Adresse_Richtung = MLinkAdresseConvert(comboBoxMLinkAdresseRichtung.Text);
            #endregion

            #region comboBoxMLinkAdresseHoehe
            myEinstellung.u16_M_Link_Adresse_Hoehe = MLinkAdresseConvert(comboBoxMLinkAdresseHoehe.Text);
            #endregion

            #region comboBoxMLinkAdresseStrecke
            myEinstellung.u16_M_Link_Adresse_Strecke = MLinkAdresseConvert(comboBoxMLinkAdresseStrecke.Text);
            #endregion

            #region comboBoxMLinkAdresseEntfernung
            myEinstellung.u16_M_Link_Adresse_Entfernung = MLinkAdresseConvert(comboBoxMLinkAdresseEntfernung.Text);
            #endregion

            #region comboBoxMLinkAdresseSpeedMax
            myEinstellung.u16_M_Link_Adresse_Speed_Max = MLinkAdresseConvert(comboBoxMLinkAdresseSpeedMax.Text);
            #endregion

            #region comboBoxMLinkAdresseHoeheMax
            myEinstellung.u16_M_Link_Adresse_Hoehe_Max = MLinkAdresseConvert(comboBoxMLinkAdresseHoeheMax.Text);
            #endregion

            #region comboBoxMLinkAdresseULSpannung
            myEinstellung.u16_M_Link_Adresse_UL_Spannung = MLinkAdresseConvert(comboBoxMLinkAdresseULSpannung.Text);
            #endregion

            #region comboBoxMLinkAdresseULStrom
            myEinstellung.u16_M_Link_Adresse_UL_Strom = MLinkAdresseConvert(comboBoxMLinkAdresseULStrom.Text);
            #endregion

            #region comboBoxMLinkAdresseULDrehzahl
            myEinstellung.u16_M_Link_Adresse_UL_Drehzahl = MLinkAdresseConvert(comboBoxMLinkAdresseULDrehzahl.Text);
            #endregion

            #region comboBoxMLinkAdresseULKapazitaet
            myEinstellung.u16_M_Link_Adresse_UL_Kapazitaet = MLinkAdresseConvert(comboBoxMLinkAdresseULKapazitaet.Text);
            #endregion

            #region comboBoxMLinkAdresseFlugrichtung
            myEinstellung.u16_M_Link_Adresse_Flugrichtung = MLinkAdresseConvert(comboBoxMLinkAdresseFlugrichtung.Text);
            #endregion

            #region comboBoxMLinkAdresseRichtung_relativ
            myEinstellung.u16_M_Link_Adresse_Richtung_relativ = MLinkAdresseConvert(comboBoxMLinkAdresseRichtung_relativ.Text);
            #endregion

            #region comboBoxMLinkAdresseHoehengewinn
            myEinstellung.u16_M_Link_Adresse_Hoehengewinn = MLinkAdresseConvert(comboBoxMLinkAdresseHoehengewinn.Text);
            #endregion


            // The hide mask is rebuilt from zero, so bits 0, 1 and 25 to 31 always end up cleared.
            myEinstellung.u32_Jeti_EX_Ausblenden = 0x00000000;

            // An unchecked box sets the bit (value hidden), the inverse of fillFields.
            // checkBoxJetiEXn sets 1 << n, so EX2 sets 0x4.
            if (!checkBoxJetiEX2.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00000004;
            }

            if (!checkBoxJetiEX3.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00000008;
            }

            if (!checkBoxJetiEX4.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00000010;
            }

            if (!checkBoxJetiEX5.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00000020;
            }

            if (!checkBoxJetiEX6.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00000040;
            }

            if (!checkBoxJetiEX7.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00000080;
            }

            if (!checkBoxJetiEX8.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00000100;
            }

            if (!checkBoxJetiEX9.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00000200;
            }

            if (!checkBoxJetiEX10.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00000400;
            }

            if (!checkBoxJetiEX11.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00000800;
            }

            if (!checkBoxJetiEX12.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00001000;
            }

            if (!checkBoxJetiEX13.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00002000;
            }

            if (!checkBoxJetiEX14.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00004000;
            }

            if (!checkBoxJetiEX15.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00008000;
            }

            if (!checkBoxJetiEX16.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00010000;
            }

            if (!checkBoxJetiEX17.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00020000;
            }

            if (!checkBoxJetiEX18.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00040000;
            }

            if (!checkBoxJetiEX19.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00080000;
            }


            // Boxes 20 to 24 are read even when disabled. Since fillFields set their Checked state
            // from the stored bits, those bits pass through unchanged on GPS version 1.
            if (!checkBoxJetiEX20.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00100000;
            }

            if (!checkBoxJetiEX21.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00200000;
            }

            if (!checkBoxJetiEX22.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00400000;
            }

            if (!checkBoxJetiEX23.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x00800000;
            }

            if (!checkBoxJetiEX24.Checked)
            {
                myEinstellung.u32_Jeti_EX_Ausblenden |= 0x01000000;
            }











            #region Hardwareversion
            // The hardware version comes from the caption fillFields wrote: "GPS-Logger 1" gives 1
            // and "GPS-Logger 2" gives 200.
            if (groupBoxAllgemein.Text == "GPS-Logger 1")
            {
                myEinstellung.u16_Hardwareversion = 1;
            }
            else if (groupBoxAllgemein.Text == "GPS-Logger 2")
            {
                myEinstellung.u16_Hardwareversion = 200;
            }
            else
            {
                // Any other caption, such as one left over when fillFields failed before setting
                // it, falls back to 1.
                myEinstellung.u16_Hardwareversion = 1;
            }
            #endregion

            // Only this assignment stores the collected values in myEinstellungen.Einstellung. It
            // is skipped if any conversion above threw.
            myEinstellungen.Einstellung = myEinstellung;

        }




        #region btnSave_Click

        /// <summary>
        /// Click handler for the save button. It only calls saveConfiguration, so the saving logic
        /// itself lives there.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            saveConfiguration();
        }
        #endregion

    }
}
