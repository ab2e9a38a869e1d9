/*
 * Runs the settings page of the main form and a few nearby helpers. getEinstellungen finds the
 * settings folder on a removable card, lets the user choose between the two logger folders or
 * create a new file, and then reads it. setAmpel sets the red/yellow/green status lamp; red
 * disables the groups and hides the buttons, and green enables them and fills them again. Lookup
 * tables in myEinstellungen map stored numbers to combo box texts and back. The change handlers
 * mark the settings as unsaved by turning the save button red, and a ZedGraph chart shows one
 * sample series.
 */
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ICSharpCode.SharpZipLib.Zip;
using ZedGraph;
using System;

namespace MilaZo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Asks for a CSV target path and returns "" when the dialog is cancelled, so callers must
        /// treat an empty string as "do not export".
        /// </summary>
        private string getCsvSaveFileName()
        {
            // auf jedenfall den ausführenden thread aktualisieren denn unter wine sieht man den dateidialog sonst nicht
            this.Refresh();
            SaveFileDialog _dialog = new SaveFileDialog();
            _dialog.DefaultExt = "csv";
            _dialog.Filter = "csv file (*.csv)|*.csv|All files (*.*)|*.*";
            _dialog.AddExtension = true;
            _dialog.RestoreDirectory = false;
            _dialog.Title = "Wohin soll die Datei gespeichert werden?";
            // The dialog starts in the last export folder. Only a confirmed choice updates
            // ExportDir below, so the folder is remembered across calls.
            _dialog.InitialDirectory = myEinstellungen.ExportDir;
            // Only the file name part of KmzFileName is suggested, so the folder always comes from
            // ExportDir. With DefaultExt and AddExtension set, the dialog appends ".csv" when the
            // user types a name without an extension.
            _dialog.FileName = Path.GetFileName(KmzFileName);
            string Dateiname = "";

            if (_dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                myEinstellungen.ExportDir = Path.GetDirectoryName(_dialog.FileName);
                Dateiname = _dialog.FileName;
            }

            _dialog.Dispose();
            _dialog = null;

            return Dateiname;
        }

        /// <summary>
        /// Draws exactly one series on the given chart: height, speed or motor sensor, chosen by
        /// the radio buttons. grafIdx becomes the upper bound of the hidden X axis.
        /// </summary>
        private void CreateGraph(ZedGraphControl zgc, int grafIdx)
        {
            // Get a reference to the GraphPane
            GraphPane myPane = zgc.GraphPane;

            // Set the Titles
            myPane.XAxis.Title.Text = "";
            myPane.YAxis.Title.Text = "";
            // Removes the curves left by an earlier call before one is added again. Without this,
            // each redraw would stack another curve of the same name on the pane.
            myPane.CurveList.Remove(myPane.CurveList["Höhe"]);
            myPane.CurveList.Remove(myPane.CurveList["Speed"]);
            myPane.CurveList.Remove(myPane.CurveList["Motorsensor"]);

            LineItem myCurve;

            if (radioButton_Hoehe_Graph.Checked == true)
            {
                myPane.Title.Text = "Höhe über Start [m]";
                myCurve = myPane.AddCurve("Höhe", GrafList_Hoehe, Color.Black, SymbolType.Circle);
                myCurve.IsY2Axis = false;
            }
            else if (radioButton_Speed_Graph.Checked == true)
            {
                myPane.Title.Text = "Speed [km/h]";
                myCurve = myPane.AddCurve("Speed", GrafList_Speed, Color.Black, SymbolType.Circle);
                // Speed is plotted against the Y2 axis and height against the main Y axis. The
                // motor sensor curve keeps whatever axis setting AddCurve gives it.
                myCurve.IsY2Axis = true;
            }
            else
            {
                myPane.Title.Text = "Motorsensor";
                myCurve = myPane.AddCurve("Motorsensor", GrafList_ENL, Color.Black, SymbolType.Circle);
            }

            myCurve.Symbol.Fill = new Fill(Color.Black);   
            myCurve.Symbol.Size = 5.0f;
            myCurve.Symbol.IsAntiAlias = true;
            myCurve.Line.Fill = new Fill(Color.White, Color.Red, 45.0F);

            // Fill the axis background with a gradient
            myPane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45.0F);

            // Fill the pane background with a color gradient
            myPane.Fill = new Fill(Color.White, Color.FromArgb(220, 220, 255), 45.0F);

            // AxisChange recalculates the automatic scales from the data. X max is set after it,
            // so grafIdx is not overwritten by that recalculation.
            zgc.AxisChange();
            myPane.XAxis.Scale.Max = grafIdx;
            myPane.XAxis.IsVisible = false;
            myPane.Legend.IsVisible = false;

            myPane.YAxis.Scale.FontSpec.Family = "Arial";
            myPane.YAxis.Scale.FontSpec.IsItalic = false;
            myPane.YAxis.Scale.FontSpec.IsBold = true;
            myPane.YAxis.Scale.FontSpec.Size = 30;

            myPane.YAxis.Scale.IsSkipFirstLabel = true;

            myPane.Title.FontSpec.Family = "Arial";
            myPane.Title.FontSpec.IsItalic = false;
            myPane.Title.FontSpec.IsBold = true;
            myPane.Title.FontSpec.Size = 30;

            zgc.Refresh();
            zgc.Visible = true;

            // Keeps the Y maximum that the scaling above produced, so other code can use the top
            // of the current curve.
            Graph_Y_max = myPane.YAxis.Scale.Max;
        }



        /// <summary>
        /// Redraws only when height data has been indexed (grafIndex_Hoehe &gt; 0). grafIndex_Hoehe
        /// is also used as the X range when speed or motor sensor is shown.
        /// </summary>
        private void radioButton_Speed_Graph_CheckedChanged(object sender, EventArgs e)
        {
            if (grafIndex_Hoehe > 0)
            {
                CreateGraph(zg1,grafIndex_Hoehe);
                setRangebarX();
            }
        }

        /// <summary>
        /// Locates and loads the settings file. If the stored PathToIni is gone, it asks for a
        /// folder until one on a removable drive is chosen, or until the user cancels, which sets
        /// red and returns false. It then picks between the version 1 and version 2 folders on that
        /// drive, or offers to create one. Every path that gets past the drive check returns true
        /// and sets Gelesen, even when no file could be read.
        /// </summary>
        private bool getEinstellungen()
        {

            // der pfade ist immer in dieser Reihenfolge
            // (log v1) (log v2)
            // "D:\BRITEVEX GPS-Logger setup" 
            // "D:\BRITEVEX GPS-Logger 2 setup"

            string path1 = "";
            string path2 = "";
            string drive = "";

            // Gelesen stays false while the file is being located. getIGCEinstellungen uses it to
            // decide whether this method must run.
            myEinstellungen.Gelesen = false;

            if (Directory.Exists(myEinstellungen.PathToIni) == false)
            {
                bool driveOk = false;

                // The loop only ends through a drive that is accepted or through Cancel.
                while (driveOk == false)
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    fbd.Description = "Wo befindet sich die GPS-Logger Speicherkarte?";
                    fbd.ShowNewFolderButton = false;

                    if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // prüfen ob ausgewähltes Laufwerk ein Wechseldatenträger ist
                        DriveInfo[] di = DriveInfo.GetDrives();
                        // driveOk starts as true. A selected letter that matches no entry from
                        // GetDrives is therefore accepted, and only a matching drive that is not
                        // removable sends the user back to the dialog.
                        driveOk = true;

                        foreach (DriveInfo d in di)
                        {
                            // Drives are compared by their first character only, the drive letter.
                            // For example, "E:\" and a selected path "E:\Daten" both give "E".
                            if (d.Name.Substring(0, 1) == fbd.SelectedPath.Substring(0, 1))
                            {
                                if (d.DriveType.ToString() == "Removable")
                                {
                                    break;
                                }
                                else
                                {
                                    MessageBox.Show("Das gewählte Laufwerk ist keine Speicherkarte.\r\nBitte wählen Sie ein anderes Laufwerk.", "falsches Laufwerk", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                    driveOk = false;
                                    break;
                                }
                            }
                        }

                        if (driveOk == false)
                            continue;

                        // Laufwerksbuchstaben merken
                        drive = fbd.SelectedPath.Substring(0, 1);

                        // Each setup folder is only taken when its ini file exists. path1 stands
                        // for version 1 and path2 for version 2. Either can stay "", and that
                        // decides the branch below.
                        if (File.Exists(drive + ":\\BRITEVEX GPS-Logger setup\\BRITEVEX GPS-Logger.ini"))
                            path1 = drive + ":\\BRITEVEX GPS-Logger setup";

                        if(File.Exists(drive + ":\\BRITEVEX GPS-Logger 2 setup\\BRITEVEX GPS-Logger.ini"))
                            path2 = drive + ":\\BRITEVEX GPS-Logger 2 setup";
                    }
                    else
                    {
                        setAmpel(AmpelFarbe.Rot);
                        return false;
                    }
                }
            }
            else
            {
                // path exists
                drive = myEinstellungen.PathToIni.Substring(0, 1);

                // ist die Standard Einstellungsdatei auf dem gewählten Laufwerk vorhanden?
                if (File.Exists(myEinstellungen.PathToIni.Substring(0, 1) + ":\\BRITEVEX GPS-Logger setup\\BRITEVEX GPS-Logger.ini"))
                    path1 = myEinstellungen.PathToIni.Substring(0, 1) + ":\\BRITEVEX GPS-Logger setup";

                // The same two probes as above, this time on the drive letter of the stored path.
                if (File.Exists(myEinstellungen.PathToIni.Substring(0, 1) + ":\\BRITEVEX GPS-Logger 2 setup\\BRITEVEX GPS-Logger.ini"))
                    path2 = myEinstellungen.PathToIni.Substring(0, 1) + ":\\BRITEVEX GPS-Logger 2 setup";
            }

            // der pfad ist ok und existiert
            // weiter mit einlesen der Werte

            DialogResult r;

            // Both folders present: the user chooses. Yes loads version 2 and No loads version 1,
            // and the group box title shows the choice.
            if (path1 != "" && path2 != "")
            {
                r = MessageBox.Show("Auf der Speicherkarte sind GPS-Logger 1 und GPS-Logger 2 Einstellungen vorhanden.\r\nWollen Sie Einstellungen vom GPS-Logger 2 laden?", "Mehrere Einstellungsdateien gefunden", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (r == DialogResult.Yes)
                {
                    myEinstellungen.PathToIni = path2;
                    this.groupBoxAllgemein.Text = "GPS-Logger 2";
                }
                else
                {
                    myEinstellungen.PathToIni = path1;
                    this.groupBoxAllgemein.Text = "GPS-Logger 1";
                }
            }
            else if (path2 != "")
            {
                // Only one folder found: it is used without asking, and the group box title is
                // left as it was.
                myEinstellungen.PathToIni = path2;
            }
            else if (path1 != "")
            {
                myEinstellungen.PathToIni = path1;
            }
            else if (path1 == "" && path2 == "")
            {
                // No folder found: on Yes a new default file is written for the chosen version. On
                // No the fields are disabled and the lamp turns yellow.
                r = MessageBox.Show("Auf der Speicherkarte ist keine Einstellungsdatei vorhanden.\r\nWollen Sie eine anlegen?", "Keine Einstellungsdatei gefunden", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (r == DialogResult.Yes)
                {
                    r = MessageBox.Show("Soll eine Einstellungsdatei für den GPS-Logger 2 angelegt werden?", "Für welche Version?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (r == DialogResult.Yes)
                    {
                        // The folder name here must match the names probed above, so that the next
                        // call to this method finds the file that was just written.
                        myEinstellungen.PathToIni = drive + ":\\BRITEVEX GPS-Logger 2 setup";
                        this.groupBoxAllgemein.Text = "GPS-Logger 2";
                    }
                    else
                    {
                        myEinstellungen.PathToIni = drive + ":\\BRITEVEX GPS-Logger setup";
                        this.groupBoxAllgemein.Text = "GPS-Logger 1";
                    }

                    // Defaults are put into the controls first, and readFields runs after that.
                    // Only then is the settings object written.
                    defaultEinstellungen();
                    readFields();

                    // The folder is created when it is missing, because write is given only the
                    // folder path.
                    if (Directory.Exists(myEinstellungen.PathToIni) == false)
                    {
                        Directory.CreateDirectory(myEinstellungen.PathToIni);
                    }

                    if (myEinstellungen.write(this.myEinstellungen) == false)
                    {
                        MessageBox.Show("- Speicherkarte eingesteckt?\r\n- Ist eventuell der Schreibschutz aktiv?", "Kann Datei nicht schreiben");
                        setAmpel(AmpelFarbe.Gelb);
                    }
                    else
                    {
                        MessageBox.Show("Datei geschrieben!");
                        setAmpel(AmpelFarbe.Gruen);
                        enableFields();
                        // Clearing Changed and restoring SteelBlue marks the freshly written file
                        // as saved. The change handlers set it back to red.
                        myEinstellungen.Changed = false;
                        btnEinstSichern.BackColor = System.Drawing.Color.SteelBlue;
                    }
                }
                else
                {
                    disableFields();
                    setAmpel(AmpelFarbe.Gelb);
                }
            }

            // read runs in every case, also right after creating a file or after the user said No.
            // A null result leaves the lamp and fields as they were set above.
            if (myEinstellungen.read(myEinstellungen) != null)
            {
                setAmpel(AmpelFarbe.Gruen);
                enableFields();
                myEinstellungen.Changed = false;
                btnEinstSichern.BackColor = System.Drawing.Color.SteelBlue;
            }

            myEinstellungen.Gelesen = true;

            return true;
        }

        /// <summary>
        /// Der IGC-Modus steht im selben Einstellungssatz; fillFields zeigt ihn in comboBoxIGCModus.
        /// Ist die Einstellungsdatei noch nicht gelesen, wird sie wie auf der Einstellungen-Seite
        /// geladen.
        /// </summary>
        private void getIGCEinstellungen()
        {
            if (myEinstellungen.Gelesen == false)
            {
                getEinstellungen();
            }
        }

        /// <summary>
        /// Turns a stored M-Link address into its combo text. 16 becomes "--" and any other value
        /// passes through unchanged. MLinkAdresseConvert does the reverse.
        /// </summary>
        private string ConvertMlink(string p)
        {
            if (p == "16") return "--";

            return p;
        }

        /// <summary>
        /// The convert* helpers below use the stored number as an index into the matching text
        /// table of myEinstellungen. A number past the end of its table throws.
        /// </summary>
        private string convertTelemetrie_Auswahl(UInt16 modus)
        {
            return myEinstellungen.Telemetrie_Auswahl[modus];
        }
        private string convertDatenRate(UInt16 rate)
        {
            return myEinstellungen.Datenraten[rate];
        }

        private string convertStartModus(UInt16 modus)
        {
            return myEinstellungen.Startmodi[modus];
        }

        private string convertVarioTon(UInt16 ton)
        {
            return myEinstellungen.Varioton[ton];
        }


        private string convertIGCModus(UInt16 modus)
        {
            return myEinstellungen.IGCModus[modus];
        }
        private string convertEntfernungModus(UInt16 modus)
        {
            return myEinstellungen.EntfernungModus[modus];
        }

        private string convertStopmodus(UInt16 modus)
        {
            return myEinstellungen.Stopmodus[modus];
        }

        private string convertMin_Max_per_Rx(UInt16 modus)
        {
            return myEinstellungen.Min_Max_per_Rx[modus];
        }

        private string convertSommerzeit_automatisch(UInt16 modus)
        {
            return myEinstellungen.Sommerzeit_automatisch[modus];
        }

        /// <summary>
        /// Registers the allowed integer range for each checked text box by control name.
        /// LeaveIntField reads these through getMinMax. Each call appends more entries, and
        /// getMinMax returns the first entry that matches.
        /// </summary>
        private void putRanges()
        {
            // Feld, Min, Max

            MinMax mm;
            // Example: textBoxHoehe accepts 10 to 4000, so 3999 is kept and 4001 is rejected.
            mm = new MinMax(this.textBoxHoehe.Name, 10, 4000);
            this._minmax.Add(mm);
            mm = new MinMax(this.textBoxSpeed.Name, 10, 1000);
            this._minmax.Add(mm);
            mm = new MinMax(this.textBoxEntfernung.Name, 10, 5000);
            this._minmax.Add(mm);
            mm = new MinMax(this.maskedtextBoxStrecke.Name, 1, 999);
            this._minmax.Add(mm);
            mm = new MinMax(this.textBoxUlStrom.Name, 1, 400);
            this._minmax.Add(mm);
            mm = new MinMax(this.maskedTextBoxUlStartSpannung.Name, 10, 600);
            this._minmax.Add(mm);
            mm = new MinMax(this.maskedTextBoxUlSpannung.Name, 10, 600);
            this._minmax.Add(mm);
            mm = new MinMax(this.textBoxUlKapazitaet.Name, 1, 30000);
            this._minmax.Add(mm);
        }

        /// <summary>
        /// Puts factory values into all setting controls. Telemetry selection, serial number and
        /// firmware version are only filled when they are empty, so values already shown there
        /// survive. Everything else is overwritten.
        /// </summary>
        private void defaultEinstellungen()
        {
                if (comboBoxTelemetrie_Auswahl.Text == "") comboBoxTelemetrie_Auswahl.Text = "bitte wählen!";
                // dieser Wert darf nicht aus der Einstellungsdatei gelesen sein
                if (textBoxSeriennummer.Text == "") textBoxSeriennummer.Text = "0";
                // dieser Wert darf auch nicht aus der Einstellungsdatei gelesen sein
                if (this.TextBoxFirmwareversion.Text == "") this.TextBoxFirmwareversion.Text = "0.00";

                // These combo texts must match entries of the lookup tables exactly. The *Convert
                // methods map any text without a match to index 0.
                this.comboBoxDatenrate.Text = "10 Hz";
                this.comboBoxStartmodus.Text = "3D-Fix";
                this.numericUpDownUTCZeitzone.Value = 1;
                this.comboBoxSommerzeit_automatisch.Text = "auto";
                this.numericUpDownVarioSchwelle_Steigen.Value = 0;
                this.numericUpDownVarioSchwelle_Sinken.Value = 0;
                this.numericUpDownVario_Faktor.Value = 1;
                this.comboBoxVarioTon.Text = "auf/ab";
                this.comboBoxIGCModus.Text = "aus";
                this.comboBoxEntfernungModus.Text = "3D";


                this.checkBoxHoehe.Checked=false;
                this.checkBoxSpeed.Checked=false;
                this.checkBoxEntfernung.Checked=false;
                this.checkBoxStrecke.Checked = false;
                this.checkBoxRxSpannung.Checked = false;
                this.checkBoxUlStrom.Checked=false;
                this.checkBoxUlStartSpannung.Checked=false;
                this.checkBoxUlSpannung.Checked = false;
                this.checkBoxUlKapazitaet.Checked = false;

                // Alarm limits go in as plain text. The masked boxes get zero-padded digits such
                // as "050", which fills the mask.
                this.textBoxHoehe.Text="200";
                this.textBoxSpeed.Text="200";
                this.textBoxEntfernung.Text = "500";
                this.maskedTextBoxRxSpannung.Text = "450";
                this.maskedtextBoxStrecke.Text = "050";
                this.textBoxUlStrom.Text = "100";
                this.maskedTextBoxUlStartSpannung.Text = "124";
                this.maskedTextBoxUlSpannung.Text = "100";
                this.textBoxUlKapazitaet.Text = "2000";

                this.comboBoxStopmodus.Text = "aus";
                this.comboBoxMin_Max_per_Rx.Text = "aus";

                this.comboBoxMLinkAdresseVario.Text = "3";
                this.comboBoxMLinkAdresseSpeed.Text = "4";
                // "--" is the M-Link text that MLinkAdresseConvert stores as 16.
                this.comboBoxMLinkAdresseRichtung.Text = "--";
                this.comboBoxMLinkAdresseHoehe.Text = "5";
                this.comboBoxMLinkAdresseEntfernung.Text = "6";
                this.comboBoxMLinkAdresseStrecke.Text = "--";
                this.comboBoxMLinkAdresseSpeedMax.Text = "--";
                this.comboBoxMLinkAdresseHoeheMax.Text = "--";
                this.comboBoxMLinkAdresseULSpannung.Text = "--";
                this.comboBoxMLinkAdresseULStrom.Text = "--";
                this.comboBoxMLinkAdresseULDrehzahl.Text = "--";
                this.comboBoxMLinkAdresseULKapazitaet.Text = "--";

                this.comboBoxMLinkAdresseFlugrichtung.Text = "--";
                this.comboBoxMLinkAdresseRichtung_relativ.Text = "--";
                this.comboBoxMLinkAdresseHoehengewinn.Text = "--";

                // All check boxes in the Jeti group start checked. Controls that are not check
                // boxes are skipped.
                foreach (Control co in this.groupBoxJetiEXWerte.Controls)
                {
                    if (co is CheckBox)
                    {
                        ((CheckBox)co).Checked = true;
                    }
                }
               
        }

        /// <summary>
        /// Saves the settings. readFields runs first, and then the same object is passed to write.
        /// A failed write turns the lamp yellow and leaves the save button red.
        /// </summary>
        private void btnEinstSichern_Click(object sender, EventArgs e)
        {
            readFields();

            if (myEinstellungen.write(this.myEinstellungen) == false)
            {
                MessageBox.Show("- Speicherkarte eingesteckt?\r\n- Ist eventuell der Schreibschutz aktiv?", "Kann Datei nicht schreiben");
                setAmpel(AmpelFarbe.Gelb);
            }
            else
            {
                setAmpel(AmpelFarbe.Gruen);
                enableFields();
                myEinstellungen.Changed = false;
                btnEinstSichern.BackColor = System.Drawing.Color.SteelBlue;
            }
        }

        /// <summary>
        /// Returns the position of the combo box text in strings, or 0 when nothing matches.
        /// Example: strings {"aus","an"} with text "an" gives 1, and text "xyz" gives 0, the same
        /// as the first entry.
        /// </summary>
        private UInt16 u16Convert(ComboBox cb, string[] strings)
        {
            int i = 0;

            foreach (string s in strings)
            {
                if (s == cb.Text)
                {
                    // gefunden
                    return Convert.ToUInt16(i);
                }
                i++;
            }
            return 0;
        }

        /// <summary>
        /// Finds the position of comboBoxVarioTon's text in the Varioton table. A text with no
        /// match gives 0.
        /// </summary>
        private UInt16 VariotonConvert(object p)
        {
            int i = 0;

            foreach (string s in this.myEinstellungen.Varioton)
            {
                if (s == this.comboBoxVarioTon.Text)
                {
                    // gefunden
                    return Convert.ToUInt16(i);
                }
                i++;
            }
            return 0;
        }

        /// <summary>
        /// Same lookup for comboBoxIGCModus against the IGCModus table. A text with no match gives
        /// 0.
        /// </summary>
        private UInt16 IGCModusConvert(object p)
        {
            int i = 0;

            foreach (string s in this.myEinstellungen.IGCModus)
            {
                if (s == this.comboBoxIGCModus.Text)
                {
                    // gefunden
                    return Convert.ToUInt16(i);
                }
                i++;
            }
            return 0;
        }

        /// <summary>
        /// Same lookup for comboBoxEntfernungModus against the EntfernungModus table. A text with
        /// no match gives 0.
        /// </summary>
        private UInt16 EntfernungModusConvert(object p)
        {
            int i = 0;

            foreach (string s in this.myEinstellungen.EntfernungModus)
            {
                if (s == this.comboBoxEntfernungModus.Text)
                {
                    // gefunden
                    return Convert.ToUInt16(i);
                }
                i++;
            }
            return 0;
        }

        /// <summary>
        /// Same lookup for comboBoxSommerzeit_automatisch against its table. A text with no match
        /// gives 0.
        /// </summary>
        private UInt16 Sommerzeit_automatischConvert(object p)
        {
            int i = 0;

            foreach (string s in this.myEinstellungen.Sommerzeit_automatisch)
            {
                if (s == this.comboBoxSommerzeit_automatisch.Text)
                {
                    // gefunden
                    return Convert.ToUInt16(i);
                }
                i++;
            }
            return 0;
        }

        /// <summary>
        /// Same lookup for comboBoxStartmodus against the Startmodi table. A text with no match
        /// gives 0.
        /// </summary>
        private UInt16 StartmodusConvert(string p)
        {
            int i = 0;

            foreach (string s in this.myEinstellungen.Startmodi)
            {
                if (s == this.comboBoxStartmodus.Text)
                {
                    // gefunden
                    return Convert.ToUInt16(i);
                }
                i++;
            }
            return 0;
        }

        /// <summary>
        /// "--" becomes 16 and any other text is parsed as a number, for example "5" gives 5. Text
        /// that is not a number from 0 to 65535 makes Convert.ToUInt16 throw.
        /// </summary>
        private UInt16 MLinkAdresseConvert(string p)
        {
            if (p == "--") return 16;

            return Convert.ToUInt16(p);
        }

        /// <summary>
        /// Same lookup for comboBoxDatenrate against the Datenraten table. A text with no match
        /// gives 0.
        /// </summary>
        private UInt16 datenrateConvert(string p)
        {
            int i = 0;

            foreach (string s in this.myEinstellungen.Datenraten)
            {
                if (s == this.comboBoxDatenrate.Text)
                {
                    // gefunden
                    return Convert.ToUInt16(i);
                }
                i++;
            }
            return 0;
        }


        /// <summary>
        /// Only changes the controls. Nothing reaches the card until the save button is used.
        /// </summary>
        private void btnEinstDefault_Click(object sender, EventArgs e)
        {
            defaultEinstellungen();
        }

        /// <summary>
        /// Loads the file again through the full search, which throws away any unsaved edits in the
        /// fields.
        /// </summary>
        private void btnZuruecksetzen_Click(object sender, EventArgs e)
        {
            getEinstellungen();
        }

        private void btnEinstAbbruch_Click(object sender, EventArgs e)
        {
            // Ends the application right away without writing pending changes.
            Application.Exit();
        }

        /// <summary>
        /// Checks an integer text box when focus leaves it, but only if putRanges registered a
        /// range for its name. Text that is not a number or is out of range is replaced by the
        /// maximum and shown in red, and focus returns to the box. Example: Hoehe "5000" or "abc"
        /// becomes "4000" in red.
        /// </summary>
        private void LeaveIntField(object sender, EventArgs e)
        {
            Int32 v, rangeInt32Min, rangeInt32Max; 

            TextBox input = (TextBox) sender;
            bool mod = false;
            bool notInt = false;

            // ist für dieses Feld eine Range definiert
            mod=getMinMax(input.Name, out rangeInt32Min, out rangeInt32Max);

            // For boxes without a range, mod is false, so neither failure sets notInt and the text
            // is always turned black.
            if (Int32.TryParse(input.Text, out v) == false)
            {
                //nicht parsebar
                if (mod == true)
                    notInt = true;
            }
            else
            {
                if ((v < rangeInt32Min) || (v > rangeInt32Max))
                {
                    //nicht im Wertebereich
                    if (mod == true)
                        notInt = true;
                }
            }
            
            if (notInt == true)
            {
                input.ForeColor = System.Drawing.Color.Red;
                input.Text = rangeInt32Max.ToString();
                input.Focus();
            }
            else
            {
                input.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void leaveField(object sender, EventArgs e)
        {
          
        }


        /// <summary>
        /// Shared text handler for text boxes, masked boxes and combo boxes. The sender's exact
        /// type name decides whether the edit counts as a change. Afterwards the telemetry-specific
        /// panels are shown or hidden again.
        /// </summary>
        private void textChanged(object sender, EventArgs e)
        {
            string tst = sender.GetType().ToString();

            if (tst == "System.Windows.Forms.TextBox")
            {
                TextBox tb = (TextBox)sender;
                
                // Modified is true only for edits by the user, so code that sets Text, such as
                // defaultEinstellungen, does not mark the file as changed.
                if (tb.Modified == true)
                {
                    this.myEinstellungen.Changed = true;
                    this.btnEinstSichern.BackColor = System.Drawing.Color.Red;
                }
            }

            if(tst == "System.Windows.Forms.MaskedTextBox")
            {
                MaskedTextBox mtb = (MaskedTextBox)sender;
                
                // A masked box counts as changed only once every required position is filled.
                if (mtb.MaskFull == true)
                {
                    this.myEinstellungen.Changed = true;
                    this.btnEinstSichern.BackColor = System.Drawing.Color.Red;
                }
            }

            if (tst == "System.Windows.Forms.ComboBox")
            {
                    this.myEinstellungen.Changed = true;
                    this.btnEinstSichern.BackColor = System.Drawing.Color.Red;
            }

            // All three telemetry panels are hidden first, so at most one is visible afterwards,
            // and none for any other selection.
            this.labelFASSTestSlots.Visible = false;
            this.groupBoxM_Link_Adressen.Visible = false;
            this.groupBoxJetiEXWerte.Visible = false;

            switch (this.comboBoxTelemetrie_Auswahl.Text)
            {
                case "FASSTest":
                    // Slots 1 to 3 are always listed. Slots 4 to 8 are only appended when they are
                    // neither 0 nor 0xFF. Example: slots 1, 5, 9, 0, 0xFF, ... give "Slots: 1 | 5
                    // | 9".
                    this.labelFASSTestSlots.Text = "Slots: " + myEinstellungen.Einstellung.u8_SBUS_Startslot_1 + " | " + myEinstellungen.Einstellung.u8_SBUS_Startslot_2 + " | " + myEinstellungen.Einstellung.u8_SBUS_Startslot_3 ;
                    if (myEinstellungen.Einstellung.u8_SBUS_Startslot_4 != 0 && myEinstellungen.Einstellung.u8_SBUS_Startslot_4 != 0xFF)
                        this.labelFASSTestSlots.Text = this.labelFASSTestSlots.Text + " | " + myEinstellungen.Einstellung.u8_SBUS_Startslot_4;

                    if (myEinstellungen.Einstellung.u8_SBUS_Startslot_5 != 0 && myEinstellungen.Einstellung.u8_SBUS_Startslot_5 != 0xFF)
                        this.labelFASSTestSlots.Text = this.labelFASSTestSlots.Text + " | " + myEinstellungen.Einstellung.u8_SBUS_Startslot_5;

                    if (myEinstellungen.Einstellung.u8_SBUS_Startslot_6 != 0 && myEinstellungen.Einstellung.u8_SBUS_Startslot_6 != 0xFF)
                        this.labelFASSTestSlots.Text = this.labelFASSTestSlots.Text + " | " + myEinstellungen.Einstellung.u8_SBUS_Startslot_6;

                    if (myEinstellungen.Einstellung.u8_SBUS_Startslot_7 != 0 && myEinstellungen.Einstellung.u8_SBUS_Startslot_7 != 0xFF)
                        this.labelFASSTestSlots.Text = this.labelFASSTestSlots.Text + " | " + myEinstellungen.Einstellung.u8_SBUS_Startslot_7;

                    if (myEinstellungen.Einstellung.u8_SBUS_Startslot_8 != 0 && myEinstellungen.Einstellung.u8_SBUS_Startslot_8 != 0xFF)
                        this.labelFASSTestSlots.Text = this.labelFASSTestSlots.Text + " | " + myEinstellungen.Einstellung.u8_SBUS_Startslot_8;

                        this.labelFASSTestSlots.Visible = true;
                break;

                case "Jeti Duplex EX":
                    this.groupBoxJetiEXWerte.Visible = true;
                break;

                case "M-Link":
                    this.groupBoxM_Link_Adressen.Visible = true;
                break;
            }
            
        }

        /// <summary>
        /// Marks the settings as changed and counts the check boxes in the Jeti group that are both
        /// checked and enabled.
        /// </summary>
        private void CheckStateChanged(object sender, EventArgs e)
        {
            this.myEinstellungen.Changed = true;
            this.btnEinstSichern.BackColor = System.Drawing.Color.Red;
            // The count starts at 1, so the label shows one more than the boxes counted. Zero
            // checked gives "1 Wert" and three give "4 Werte".
            Int16 cnt = 1;

            foreach (Control co in this.groupBoxJetiEXWerte.Controls)
            {
                if ((co is CheckBox) && ((CheckBox)co).Checked == true && ((CheckBox)co).Enabled == true)
                    cnt++;

            }

            this.labelJetiEXWerteaktiviert.Text = cnt.ToString() + ((cnt > 1) ? " Werte" : " Wert") + " aktiviert";
        }

        private void numericUpDownChanged(object sender, EventArgs e)
        {
            this.myEinstellungen.Changed = true;
            this.btnEinstSichern.BackColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Linear search of _minmax by control name; the first match wins. Without a match it
        /// returns false with min and max set to 0.
        /// </summary>
        private bool getMinMax(string boxname, out Int32 min, out Int32 max)
        {

            foreach (MinMax mm in this._minmax)
            {
                if (mm.Name == boxname)
                {
                    min = mm.Min;
                    max = mm.Max;
                    return true;
                }
            }
            min = 0;
            max = 0;
            return false;
        }

        /// <summary>
        /// Sets the status lamp. Only one lamp is lit at a time. Red also hides both buttons and
        /// disables the groups. Yellow changes only the colours. Green shows the buttons, enables
        /// the groups and fills the fields from the settings.
        /// </summary>
        private void setAmpel(AmpelFarbe farbe)
        {
            switch (farbe)
            {
                case AmpelFarbe.Rot:
                    this.labelRot.BackColor = System.Drawing.Color.Red;
                    this.labelGelb.BackColor = System.Drawing.Color.Black;
                    this.labelGruen.BackColor = System.Drawing.Color.Black;

                    // defaultbutton muß besonders deaktiviert werden
                    btnEinstDefault.Visible = false ;
                    this.btnEinstSichern.Visible = false;

                    disableFields();
                    break;
                case AmpelFarbe.Gelb:
                    this.labelRot.BackColor = System.Drawing.Color.Black;
                    this.labelGelb.BackColor = System.Drawing.Color.Yellow;
                    this.labelGruen.BackColor = System.Drawing.Color.Black;
                    break;
                case AmpelFarbe.Gruen:
                    this.labelRot.BackColor = System.Drawing.Color.Black;
                    this.labelGelb.BackColor = System.Drawing.Color.Black;
                    this.labelGruen.BackColor = System.Drawing.Color.Lime;
                    btnEinstDefault.Visible = true;
                    this.btnEinstSichern.Visible = true;
                    enableFields();
                    fillFields();
                    break;
            }
        }

        private void disableFields()
        {
            this.groupBoxAllgemein.Enabled = false;
            this.groupBoxAlarme.Enabled=false;
            this.groupBoxUniLogAlarme.Enabled=false;
            this.groupBoxM_Link_Adressen.Enabled = false;
            this.groupBoxJetiEXWerte.Enabled=false;
            // The box title loses the path while the fields are disabled. enableFields puts it
            // back.
            this.groupBoxEinstellungsdatei.Text = "Einstellungsdatei";
        }

        private void enableFields()
        {
            this.groupBoxAllgemein.Enabled = true;
            this.groupBoxAlarme.Enabled = true;
            this.groupBoxUniLogAlarme.Enabled = true;
            this.groupBoxM_Link_Adressen.Enabled = true;
            this.groupBoxJetiEXWerte.Enabled = true;
            // The title shows the current PathToIni with a trailing backslash, so it must be
            // called after PathToIni is set to follow a new choice.
            this.groupBoxEinstellungsdatei.Text = "Einstellungsdatei auf " + myEinstellungen.PathToIni + "\\";
        }

    }
}
