namespace MilaZo
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlKonverter = new System.Windows.Forms.TabControl();
            this.tabPageNmea = new System.Windows.Forms.TabPage();
            this.tabPageEinstellungen = new System.Windows.Forms.TabPage();
            this.tabPageIGC = new System.Windows.Forms.TabPage();
            this.tabPageCOM = new System.Windows.Forms.TabPage();
            this.btnOpenNmea = new System.Windows.Forms.Button();
            this.txtBoxNmeaFile = new System.Windows.Forms.TextBox();
            this.zg1 = new ZedGraph.ZedGraphControl();
            this.zzzzRangeBar1 = new CommonLib.ZzzzRangeBar();
            this.radioButton_Hoehe_Graph = new System.Windows.Forms.RadioButton();
            this.radioButton_Speed_Graph = new System.Windows.Forms.RadioButton();
            this.radioButton_ENL_Graph = new System.Windows.Forms.RadioButton();
            this.labelDatei = new System.Windows.Forms.Label();
            this.textBoxStartZeitTag = new System.Windows.Forms.TextBox();
            this.textBoxStartzeit = new System.Windows.Forms.TextBox();
            this.labelDateiBis = new System.Windows.Forms.Label();
            this.textBoxEndeZeitTag = new System.Windows.Forms.TextBox();
            this.textBoxEndezeit = new System.Windows.Forms.TextBox();
            this.labelAuswahl = new System.Windows.Forms.Label();
            this.textBoxStartManuellTag = new System.Windows.Forms.TextBox();
            this.textBoxStartzeitmanuell = new System.Windows.Forms.TextBox();
            this.labelAuswahlBis = new System.Windows.Forms.Label();
            this.textBoxEndeManuellTag = new System.Windows.Forms.TextBox();
            this.textBoxEndezeitmanuell = new System.Windows.Forms.TextBox();
            this.buttonZeitZurück = new System.Windows.Forms.Button();
            this.labelDauer = new System.Windows.Forms.Label();
            this.textBoxDauerTag = new System.Windows.Forms.TextBox();
            this.textBoxDauer = new System.Windows.Forms.TextBox();
            this.labelStartHoehe = new System.Windows.Forms.Label();
            this.textBoxStartHoehe = new System.Windows.Forms.TextBox();
            this.buttonStartHZurück = new System.Windows.Forms.Button();
            this.labelKommentar = new System.Windows.Forms.Label();
            this.textBoxDateiKommentar = new System.Windows.Forms.TextBox();
            this.labelFarbe = new System.Windows.Forms.Label();
            this.comboBoxFarbe = new System.Windows.Forms.ComboBox();
            this.btnAboutBox = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.ParseButton = new System.Windows.Forms.Button();
            this.btnCsv = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblMessages = new System.Windows.Forms.Label();
            this.pctElektoni = new System.Windows.Forms.PictureBox();
            this.groupBoxOptionen = new System.Windows.Forms.GroupBox();
            this.checkBoxGoogle = new System.Windows.Forms.CheckBox();
            this.IconsLocal = new System.Windows.Forms.CheckBox();
            this.labelScale = new System.Windows.Forms.Label();
            this.combScale = new System.Windows.Forms.ComboBox();
            this.radioButtonNormalNull = new System.Windows.Forms.RadioButton();
            this.radioButtonRelativ = new System.Windows.Forms.RadioButton();
            this.labelMaximumDOP = new System.Windows.Forms.Label();
            this.MaximumDOP = new System.Windows.Forms.TextBox();
            this.labelMaximumError = new System.Windows.Forms.Label();
            this.MaximumError = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBoxUpdates = new System.Windows.Forms.GroupBox();
            this.checkBoxSearchForOnlineUpdate = new System.Windows.Forms.CheckBox();
            this.checkBoxSearchForFirmwareUpdate = new System.Windows.Forms.CheckBox();
            this.btnRunUpdateInteractive = new System.Windows.Forms.Button();
            this.btnSearchFirmwareUpdate = new System.Windows.Forms.Button();
            this.labelMMSmgps = new System.Windows.Forms.Label();
            this.textBoxSmgps = new System.Windows.Forms.TextBox();
            this.textBoxSmgpsMinima = new System.Windows.Forms.TextBox();
            this.textBoxSmgpsMaxima = new System.Windows.Forms.TextBox();
            this.labelMMMlink = new System.Windows.Forms.Label();
            this.textBoxMlink = new System.Windows.Forms.TextBox();
            this.textBoxMlinkMinima = new System.Windows.Forms.TextBox();
            this.textBoxMlinkMaxima = new System.Windows.Forms.TextBox();
            this.labelMMUnilog = new System.Windows.Forms.Label();
            this.textBoxUnilog = new System.Windows.Forms.TextBox();
            this.textBoxUnilogMinima = new System.Windows.Forms.TextBox();
            this.textBoxUnilogMaxima = new System.Windows.Forms.TextBox();
            this.groupBoxEinstellungsdatei = new System.Windows.Forms.GroupBox();
            this.labelRot = new System.Windows.Forms.Label();
            this.labelGelb = new System.Windows.Forms.Label();
            this.labelGruen = new System.Windows.Forms.Label();
            this.btnEinstSichern = new System.Windows.Forms.Button();
            this.btnEinstDefault = new System.Windows.Forms.Button();
            this.btnZuruecksetzen = new System.Windows.Forms.Button();
            this.btnEinstAbbruch = new System.Windows.Forms.Button();
            this.groupBoxAllgemein = new System.Windows.Forms.GroupBox();
            this.labelTelemetrie = new System.Windows.Forms.Label();
            this.comboBoxTelemetrie_Auswahl = new System.Windows.Forms.ComboBox();
            this.labelFASSTestSlots = new System.Windows.Forms.Label();
            this.labelSeriennummer = new System.Windows.Forms.Label();
            this.textBoxSeriennummer = new System.Windows.Forms.TextBox();
            this.labelFirmwareversion = new System.Windows.Forms.Label();
            this.TextBoxFirmwareversion = new System.Windows.Forms.TextBox();
            this.labelBetaversion = new System.Windows.Forms.Label();
            this.labelDatenrate = new System.Windows.Forms.Label();
            this.comboBoxDatenrate = new System.Windows.Forms.ComboBox();
            this.labelStartmodus = new System.Windows.Forms.Label();
            this.comboBoxStartmodus = new System.Windows.Forms.ComboBox();
            this.labelUTCZeitzone = new System.Windows.Forms.Label();
            this.numericUpDownUTCZeitzone = new System.Windows.Forms.NumericUpDown();
            this.labelSommerzeit = new System.Windows.Forms.Label();
            this.comboBoxSommerzeit_automatisch = new System.Windows.Forms.ComboBox();
            this.labelVarioSteigen = new System.Windows.Forms.Label();
            this.numericUpDownVarioSchwelle_Steigen = new System.Windows.Forms.NumericUpDown();
            this.labelVarioSinken = new System.Windows.Forms.Label();
            this.numericUpDownVarioSchwelle_Sinken = new System.Windows.Forms.NumericUpDown();
            this.labelVarioFaktor = new System.Windows.Forms.Label();
            this.numericUpDownVario_Faktor = new System.Windows.Forms.NumericUpDown();
            this.labelVarioTon = new System.Windows.Forms.Label();
            this.comboBoxVarioTon = new System.Windows.Forms.ComboBox();
            this.labelEntfernungModus = new System.Windows.Forms.Label();
            this.comboBoxEntfernungModus = new System.Windows.Forms.ComboBox();
            this.labelStopmodus = new System.Windows.Forms.Label();
            this.comboBoxStopmodus = new System.Windows.Forms.ComboBox();
            this.labelMinMaxRx = new System.Windows.Forms.Label();
            this.comboBoxMin_Max_per_Rx = new System.Windows.Forms.ComboBox();
            this.groupBoxAlarme = new System.Windows.Forms.GroupBox();
            this.checkBoxHoehe = new System.Windows.Forms.CheckBox();
            this.textBoxHoehe = new System.Windows.Forms.TextBox();
            this.checkBoxSpeed = new System.Windows.Forms.CheckBox();
            this.textBoxSpeed = new System.Windows.Forms.TextBox();
            this.checkBoxEntfernung = new System.Windows.Forms.CheckBox();
            this.textBoxEntfernung = new System.Windows.Forms.TextBox();
            this.checkBoxStrecke = new System.Windows.Forms.CheckBox();
            this.maskedtextBoxStrecke = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxRxSpannung = new System.Windows.Forms.CheckBox();
            this.maskedTextBoxRxSpannung = new System.Windows.Forms.MaskedTextBox();
            this.groupBoxUniLogAlarme = new System.Windows.Forms.GroupBox();
            this.checkBoxUlStrom = new System.Windows.Forms.CheckBox();
            this.textBoxUlStrom = new System.Windows.Forms.TextBox();
            this.checkBoxUlStartSpannung = new System.Windows.Forms.CheckBox();
            this.maskedTextBoxUlStartSpannung = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxUlSpannung = new System.Windows.Forms.CheckBox();
            this.maskedTextBoxUlSpannung = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxUlKapazitaet = new System.Windows.Forms.CheckBox();
            this.textBoxUlKapazitaet = new System.Windows.Forms.TextBox();
            this.groupBoxM_Link_Adressen = new System.Windows.Forms.GroupBox();
            this.labelMLinkVario = new System.Windows.Forms.Label();
            this.comboBoxMLinkAdresseVario = new System.Windows.Forms.ComboBox();
            this.labelMLinkSpeed = new System.Windows.Forms.Label();
            this.comboBoxMLinkAdresseSpeed = new System.Windows.Forms.ComboBox();
            this.labelMLinkRichtung = new System.Windows.Forms.Label();
            this.comboBoxMLinkAdresseRichtung = new System.Windows.Forms.ComboBox();
            this.labelMLinkHoehe = new System.Windows.Forms.Label();
            this.comboBoxMLinkAdresseHoehe = new System.Windows.Forms.ComboBox();
            this.labelMLinkEntfernung = new System.Windows.Forms.Label();
            this.comboBoxMLinkAdresseEntfernung = new System.Windows.Forms.ComboBox();
            this.labelMLinkStrecke = new System.Windows.Forms.Label();
            this.comboBoxMLinkAdresseStrecke = new System.Windows.Forms.ComboBox();
            this.labelMLinkSpeedMax = new System.Windows.Forms.Label();
            this.comboBoxMLinkAdresseSpeedMax = new System.Windows.Forms.ComboBox();
            this.labelMLinkHoeheMax = new System.Windows.Forms.Label();
            this.comboBoxMLinkAdresseHoeheMax = new System.Windows.Forms.ComboBox();
            this.labelMLinkULSpannung = new System.Windows.Forms.Label();
            this.comboBoxMLinkAdresseULSpannung = new System.Windows.Forms.ComboBox();
            this.labelMLinkULStrom = new System.Windows.Forms.Label();
            this.comboBoxMLinkAdresseULStrom = new System.Windows.Forms.ComboBox();
            this.labelMLinkULDrehzahl = new System.Windows.Forms.Label();
            this.comboBoxMLinkAdresseULDrehzahl = new System.Windows.Forms.ComboBox();
            this.labelMLinkULKapazitaet = new System.Windows.Forms.Label();
            this.comboBoxMLinkAdresseULKapazitaet = new System.Windows.Forms.ComboBox();
            this.labelMLinkFlugrichtung = new System.Windows.Forms.Label();
            this.comboBoxMLinkAdresseFlugrichtung = new System.Windows.Forms.ComboBox();
            this.labelMLinkRichtung_relativ = new System.Windows.Forms.Label();
            this.comboBoxMLinkAdresseRichtung_relativ = new System.Windows.Forms.ComboBox();
            this.labelMLinkHoehengewinn = new System.Windows.Forms.Label();
            this.comboBoxMLinkAdresseHoehengewinn = new System.Windows.Forms.ComboBox();
            this.groupBoxJetiEXWerte = new System.Windows.Forms.GroupBox();
            this.checkBoxJetiEX2 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX3 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX4 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX5 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX6 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX7 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX8 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX9 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX10 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX11 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX12 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX13 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX14 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX15 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX16 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX17 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX18 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX19 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX20 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX21 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX22 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX23 = new System.Windows.Forms.CheckBox();
            this.checkBoxJetiEX24 = new System.Windows.Forms.CheckBox();
            this.labelJetiEXWerteaktiviert = new System.Windows.Forms.Label();
            this.labelIGCModus = new System.Windows.Forms.Label();
            this.comboBoxIGCModus = new System.Windows.Forms.ComboBox();
            this.labelIGCHinweis = new System.Windows.Forms.Label();
            this.labelCOMPort = new System.Windows.Forms.Label();
            this.comboBoxCOMPort = new System.Windows.Forms.ComboBox();
            this.btnListPorts = new System.Windows.Forms.Button();
            this.btnOpenPort = new System.Windows.Forms.Button();
            this.btnClosePort = new System.Windows.Forms.Button();
            this.textBoxComMessage = new System.Windows.Forms.TextBox();
            this.richTextBox_Hinweis_Stromversorgung = new System.Windows.Forms.RichTextBox();
            this.richTextBoxLoggerAnzeige = new System.Windows.Forms.RichTextBox();
            this.btnPlus = new System.Windows.Forms.Button();
            this.btnMinus = new System.Windows.Forms.Button();
            this.btnEnt = new System.Windows.Forms.Button();
            this.btnEsc = new System.Windows.Forms.Button();
            this.btnComEnd = new System.Windows.Forms.Button();
            this.upctrlMain = new updateSystemDotNet.Controller.updateController();
            this.tabControlKonverter.SuspendLayout();
            this.tabPageNmea.SuspendLayout();
            this.tabPageEinstellungen.SuspendLayout();
            this.tabPageIGC.SuspendLayout();
            this.tabPageCOM.SuspendLayout();
            this.groupBoxOptionen.SuspendLayout();
            this.groupBoxUpdates.SuspendLayout();
            this.groupBoxEinstellungsdatei.SuspendLayout();
            this.groupBoxAllgemein.SuspendLayout();
            this.groupBoxAlarme.SuspendLayout();
            this.groupBoxUniLogAlarme.SuspendLayout();
            this.groupBoxM_Link_Adressen.SuspendLayout();
            this.groupBoxJetiEXWerte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUTCZeitzone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVarioSchwelle_Steigen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVarioSchwelle_Sinken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVario_Faktor)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlKonverter
            // 
            this.tabControlKonverter.Controls.Add(this.tabPageNmea);
            this.tabControlKonverter.Controls.Add(this.tabPageEinstellungen);
            this.tabControlKonverter.Controls.Add(this.tabPageIGC);
            this.tabControlKonverter.Controls.Add(this.tabPageCOM);
            this.tabControlKonverter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlKonverter.Name = "tabControlKonverter";
            this.tabControlKonverter.SelectedIndexChanged += new System.EventHandler(this.tabControlKonverter_SelectedIndexChanged);
            // 
            // tabPageNmea
            // 
            this.tabPageNmea.Controls.Add(this.btnOpenNmea);
            this.tabPageNmea.Controls.Add(this.txtBoxNmeaFile);
            this.tabPageNmea.Controls.Add(this.zg1);
            this.tabPageNmea.Controls.Add(this.zzzzRangeBar1);
            this.tabPageNmea.Controls.Add(this.radioButton_Hoehe_Graph);
            this.tabPageNmea.Controls.Add(this.radioButton_Speed_Graph);
            this.tabPageNmea.Controls.Add(this.radioButton_ENL_Graph);
            this.tabPageNmea.Controls.Add(this.labelDatei);
            this.tabPageNmea.Controls.Add(this.textBoxStartZeitTag);
            this.tabPageNmea.Controls.Add(this.textBoxStartzeit);
            this.tabPageNmea.Controls.Add(this.labelDateiBis);
            this.tabPageNmea.Controls.Add(this.textBoxEndeZeitTag);
            this.tabPageNmea.Controls.Add(this.textBoxEndezeit);
            this.tabPageNmea.Controls.Add(this.labelAuswahl);
            this.tabPageNmea.Controls.Add(this.textBoxStartManuellTag);
            this.tabPageNmea.Controls.Add(this.textBoxStartzeitmanuell);
            this.tabPageNmea.Controls.Add(this.labelAuswahlBis);
            this.tabPageNmea.Controls.Add(this.textBoxEndeManuellTag);
            this.tabPageNmea.Controls.Add(this.textBoxEndezeitmanuell);
            this.tabPageNmea.Controls.Add(this.buttonZeitZurück);
            this.tabPageNmea.Controls.Add(this.labelDauer);
            this.tabPageNmea.Controls.Add(this.textBoxDauerTag);
            this.tabPageNmea.Controls.Add(this.textBoxDauer);
            this.tabPageNmea.Controls.Add(this.labelStartHoehe);
            this.tabPageNmea.Controls.Add(this.textBoxStartHoehe);
            this.tabPageNmea.Controls.Add(this.buttonStartHZurück);
            this.tabPageNmea.Controls.Add(this.labelKommentar);
            this.tabPageNmea.Controls.Add(this.textBoxDateiKommentar);
            this.tabPageNmea.Controls.Add(this.labelFarbe);
            this.tabPageNmea.Controls.Add(this.comboBoxFarbe);
            this.tabPageNmea.Controls.Add(this.btnAboutBox);
            this.tabPageNmea.Controls.Add(this.btnEnd);
            this.tabPageNmea.Controls.Add(this.ParseButton);
            this.tabPageNmea.Controls.Add(this.btnCsv);
            this.tabPageNmea.Controls.Add(this.progressBar1);
            this.tabPageNmea.Controls.Add(this.lblMessages);
            this.tabPageNmea.Controls.Add(this.pctElektoni);
            this.tabPageNmea.Controls.Add(this.groupBoxOptionen);
            this.tabPageNmea.Controls.Add(this.groupBoxUpdates);
            this.tabPageNmea.Controls.Add(this.labelMMSmgps);
            this.tabPageNmea.Controls.Add(this.textBoxSmgps);
            this.tabPageNmea.Controls.Add(this.textBoxSmgpsMinima);
            this.tabPageNmea.Controls.Add(this.textBoxSmgpsMaxima);
            this.tabPageNmea.Controls.Add(this.labelMMMlink);
            this.tabPageNmea.Controls.Add(this.textBoxMlink);
            this.tabPageNmea.Controls.Add(this.textBoxMlinkMinima);
            this.tabPageNmea.Controls.Add(this.textBoxMlinkMaxima);
            this.tabPageNmea.Controls.Add(this.labelMMUnilog);
            this.tabPageNmea.Controls.Add(this.textBoxUnilog);
            this.tabPageNmea.Controls.Add(this.textBoxUnilogMinima);
            this.tabPageNmea.Controls.Add(this.textBoxUnilogMaxima);
            this.tabPageNmea.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNmea.UseVisualStyleBackColor = true;
            this.tabPageNmea.Name = "tabPageNmea";
            this.tabPageNmea.Text = "Konverter";
            // 
            // tabPageEinstellungen
            // 
            this.tabPageEinstellungen.Controls.Add(this.groupBoxEinstellungsdatei);
            this.tabPageEinstellungen.Controls.Add(this.groupBoxAllgemein);
            this.tabPageEinstellungen.Controls.Add(this.groupBoxAlarme);
            this.tabPageEinstellungen.Controls.Add(this.groupBoxUniLogAlarme);
            this.tabPageEinstellungen.Controls.Add(this.groupBoxM_Link_Adressen);
            this.tabPageEinstellungen.Controls.Add(this.groupBoxJetiEXWerte);
            this.tabPageEinstellungen.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEinstellungen.UseVisualStyleBackColor = true;
            this.tabPageEinstellungen.Name = "tabPageEinstellungen";
            this.tabPageEinstellungen.Text = "Einstellungen";
            // 
            // tabPageIGC
            // 
            this.tabPageIGC.Controls.Add(this.labelIGCModus);
            this.tabPageIGC.Controls.Add(this.comboBoxIGCModus);
            this.tabPageIGC.Controls.Add(this.labelIGCHinweis);
            this.tabPageIGC.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIGC.UseVisualStyleBackColor = true;
            this.tabPageIGC.Name = "tabPageIGC";
            this.tabPageIGC.Text = "IGC";
            // 
            // tabPageCOM
            // 
            this.tabPageCOM.Controls.Add(this.labelCOMPort);
            this.tabPageCOM.Controls.Add(this.comboBoxCOMPort);
            this.tabPageCOM.Controls.Add(this.btnListPorts);
            this.tabPageCOM.Controls.Add(this.btnOpenPort);
            this.tabPageCOM.Controls.Add(this.btnClosePort);
            this.tabPageCOM.Controls.Add(this.textBoxComMessage);
            this.tabPageCOM.Controls.Add(this.richTextBox_Hinweis_Stromversorgung);
            this.tabPageCOM.Controls.Add(this.richTextBoxLoggerAnzeige);
            this.tabPageCOM.Controls.Add(this.btnPlus);
            this.tabPageCOM.Controls.Add(this.btnMinus);
            this.tabPageCOM.Controls.Add(this.btnEnt);
            this.tabPageCOM.Controls.Add(this.btnEsc);
            this.tabPageCOM.Controls.Add(this.btnComEnd);
            this.tabPageCOM.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCOM.UseVisualStyleBackColor = true;
            this.tabPageCOM.Name = "tabPageCOM";
            this.tabPageCOM.Text = "COM";
            // 
            // btnOpenNmea
            // 
            this.btnOpenNmea.Location = new System.Drawing.Point(8, 8);
            this.btnOpenNmea.Size = new System.Drawing.Size(120, 25);
            this.btnOpenNmea.Name = "btnOpenNmea";
            this.btnOpenNmea.Text = "nmea Datei öffnen";
            this.btnOpenNmea.Click += new System.EventHandler(this.btnOpenNmea_Click);
            // 
            // txtBoxNmeaFile
            // 
            this.txtBoxNmeaFile.Location = new System.Drawing.Point(135, 10);
            this.txtBoxNmeaFile.Size = new System.Drawing.Size(415, 20);
            this.txtBoxNmeaFile.ReadOnly = true;
            this.txtBoxNmeaFile.Name = "txtBoxNmeaFile";
            // 
            // zg1
            // 
            this.zg1.Location = new System.Drawing.Point(0, 40);
            this.zg1.Size = new System.Drawing.Size(550, 250);
            this.zg1.Name = "zg1";
            // 
            // zzzzRangeBar1
            // 
            this.zzzzRangeBar1.Location = new System.Drawing.Point(21, 292);
            this.zzzzRangeBar1.Size = new System.Drawing.Size(526, 28);
            this.zzzzRangeBar1.Name = "zzzzRangeBar1";
            this.zzzzRangeBar1.RangeChanging += new System.EventHandler(this.OnRangeChanging);
            this.zzzzRangeBar1.RangeChanged += new System.EventHandler(this.OnRangeChanged);
            // 
            // radioButton_Hoehe_Graph
            // 
            this.radioButton_Hoehe_Graph.AutoSize = true;
            this.radioButton_Hoehe_Graph.Location = new System.Drawing.Point(8, 324);
            this.radioButton_Hoehe_Graph.Checked = true;
            this.radioButton_Hoehe_Graph.Name = "radioButton_Hoehe_Graph";
            this.radioButton_Hoehe_Graph.Text = "Höhe";
            this.radioButton_Hoehe_Graph.CheckedChanged += new System.EventHandler(this.radioButton_Speed_Graph_CheckedChanged);
            // 
            // radioButton_Speed_Graph
            // 
            this.radioButton_Speed_Graph.AutoSize = true;
            this.radioButton_Speed_Graph.Location = new System.Drawing.Point(110, 324);
            this.radioButton_Speed_Graph.Name = "radioButton_Speed_Graph";
            this.radioButton_Speed_Graph.Text = "Speed";
            this.radioButton_Speed_Graph.CheckedChanged += new System.EventHandler(this.radioButton_Speed_Graph_CheckedChanged);
            // 
            // radioButton_ENL_Graph
            // 
            this.radioButton_ENL_Graph.AutoSize = true;
            this.radioButton_ENL_Graph.Location = new System.Drawing.Point(220, 324);
            this.radioButton_ENL_Graph.Visible = false;
            this.radioButton_ENL_Graph.Name = "radioButton_ENL_Graph";
            this.radioButton_ENL_Graph.Text = "Motorsensor";
            this.radioButton_ENL_Graph.CheckedChanged += new System.EventHandler(this.radioButton_Speed_Graph_CheckedChanged);
            // 
            // labelDatei
            // 
            this.labelDatei.AutoSize = true;
            this.labelDatei.Location = new System.Drawing.Point(8, 356);
            this.labelDatei.Name = "labelDatei";
            this.labelDatei.Text = "Datei:";
            // 
            // textBoxStartZeitTag
            // 
            this.textBoxStartZeitTag.Location = new System.Drawing.Point(100, 353);
            this.textBoxStartZeitTag.Size = new System.Drawing.Size(65, 20);
            this.textBoxStartZeitTag.ReadOnly = true;
            this.textBoxStartZeitTag.Name = "textBoxStartZeitTag";
            // 
            // textBoxStartzeit
            // 
            this.textBoxStartzeit.Location = new System.Drawing.Point(170, 353);
            this.textBoxStartzeit.Size = new System.Drawing.Size(80, 20);
            this.textBoxStartzeit.ReadOnly = true;
            this.textBoxStartzeit.Name = "textBoxStartzeit";
            // 
            // labelDateiBis
            // 
            this.labelDateiBis.AutoSize = true;
            this.labelDateiBis.Location = new System.Drawing.Point(258, 356);
            this.labelDateiBis.Name = "labelDateiBis";
            this.labelDateiBis.Text = "bis";
            // 
            // textBoxEndeZeitTag
            // 
            this.textBoxEndeZeitTag.Location = new System.Drawing.Point(285, 353);
            this.textBoxEndeZeitTag.Size = new System.Drawing.Size(65, 20);
            this.textBoxEndeZeitTag.ReadOnly = true;
            this.textBoxEndeZeitTag.Name = "textBoxEndeZeitTag";
            // 
            // textBoxEndezeit
            // 
            this.textBoxEndezeit.Location = new System.Drawing.Point(355, 353);
            this.textBoxEndezeit.Size = new System.Drawing.Size(80, 20);
            this.textBoxEndezeit.ReadOnly = true;
            this.textBoxEndezeit.Name = "textBoxEndezeit";
            // 
            // labelAuswahl
            // 
            this.labelAuswahl.AutoSize = true;
            this.labelAuswahl.Location = new System.Drawing.Point(8, 382);
            this.labelAuswahl.Name = "labelAuswahl";
            this.labelAuswahl.Text = "Auswahl:";
            // 
            // textBoxStartManuellTag
            // 
            this.textBoxStartManuellTag.Location = new System.Drawing.Point(100, 379);
            this.textBoxStartManuellTag.Size = new System.Drawing.Size(65, 20);
            this.textBoxStartManuellTag.ReadOnly = true;
            this.textBoxStartManuellTag.Name = "textBoxStartManuellTag";
            // 
            // textBoxStartzeitmanuell
            // 
            this.textBoxStartzeitmanuell.Location = new System.Drawing.Point(170, 379);
            this.textBoxStartzeitmanuell.Size = new System.Drawing.Size(80, 20);
            this.textBoxStartzeitmanuell.ReadOnly = true;
            this.textBoxStartzeitmanuell.Name = "textBoxStartzeitmanuell";
            // 
            // labelAuswahlBis
            // 
            this.labelAuswahlBis.AutoSize = true;
            this.labelAuswahlBis.Location = new System.Drawing.Point(258, 382);
            this.labelAuswahlBis.Name = "labelAuswahlBis";
            this.labelAuswahlBis.Text = "bis";
            // 
            // textBoxEndeManuellTag
            // 
            this.textBoxEndeManuellTag.Location = new System.Drawing.Point(285, 379);
            this.textBoxEndeManuellTag.Size = new System.Drawing.Size(65, 20);
            this.textBoxEndeManuellTag.ReadOnly = true;
            this.textBoxEndeManuellTag.Name = "textBoxEndeManuellTag";
            // 
            // textBoxEndezeitmanuell
            // 
            this.textBoxEndezeitmanuell.Location = new System.Drawing.Point(355, 379);
            this.textBoxEndezeitmanuell.Size = new System.Drawing.Size(80, 20);
            this.textBoxEndezeitmanuell.ReadOnly = true;
            this.textBoxEndezeitmanuell.Name = "textBoxEndezeitmanuell";
            // 
            // buttonZeitZurück
            // 
            this.buttonZeitZurück.Location = new System.Drawing.Point(445, 377);
            this.buttonZeitZurück.Size = new System.Drawing.Size(105, 24);
            this.buttonZeitZurück.Name = "buttonZeitZurück";
            this.buttonZeitZurück.Text = "Zeit zurück";
            this.buttonZeitZurück.Click += new System.EventHandler(this.buttonZeitZurück_Click);
            // 
            // labelDauer
            // 
            this.labelDauer.AutoSize = true;
            this.labelDauer.Location = new System.Drawing.Point(8, 408);
            this.labelDauer.Name = "labelDauer";
            this.labelDauer.Text = "Dauer (Tage):";
            // 
            // textBoxDauerTag
            // 
            this.textBoxDauerTag.Location = new System.Drawing.Point(100, 405);
            this.textBoxDauerTag.Size = new System.Drawing.Size(30, 20);
            this.textBoxDauerTag.ReadOnly = true;
            this.textBoxDauerTag.Name = "textBoxDauerTag";
            // 
            // textBoxDauer
            // 
            this.textBoxDauer.Location = new System.Drawing.Point(135, 405);
            this.textBoxDauer.Size = new System.Drawing.Size(80, 20);
            this.textBoxDauer.ReadOnly = true;
            this.textBoxDauer.Name = "textBoxDauer";
            // 
            // labelStartHoehe
            // 
            this.labelStartHoehe.AutoSize = true;
            this.labelStartHoehe.Location = new System.Drawing.Point(8, 436);
            this.labelStartHoehe.Name = "labelStartHoehe";
            this.labelStartHoehe.Text = "Starthöhe [m]:";
            // 
            // textBoxStartHoehe
            // 
            this.textBoxStartHoehe.Location = new System.Drawing.Point(100, 433);
            this.textBoxStartHoehe.Size = new System.Drawing.Size(80, 20);
            this.textBoxStartHoehe.Name = "textBoxStartHoehe";
            this.textBoxStartHoehe.TextChanged += new System.EventHandler(this.textBoxStartHoehe_TextChanged);
            // 
            // buttonStartHZurück
            // 
            this.buttonStartHZurück.Location = new System.Drawing.Point(190, 431);
            this.buttonStartHZurück.Size = new System.Drawing.Size(160, 24);
            this.buttonStartHZurück.Name = "buttonStartHZurück";
            this.buttonStartHZurück.Text = "Starthöhe zurück";
            this.buttonStartHZurück.Click += new System.EventHandler(this.buttonStartHZurück_Click);
            // 
            // labelKommentar
            // 
            this.labelKommentar.AutoSize = true;
            this.labelKommentar.Location = new System.Drawing.Point(8, 464);
            this.labelKommentar.Name = "labelKommentar";
            this.labelKommentar.Text = "Kommentar:";
            // 
            // textBoxDateiKommentar
            // 
            this.textBoxDateiKommentar.Location = new System.Drawing.Point(100, 461);
            this.textBoxDateiKommentar.Size = new System.Drawing.Size(450, 20);
            this.textBoxDateiKommentar.Name = "textBoxDateiKommentar";
            this.textBoxDateiKommentar.Enter += new System.EventHandler(this.textBoxDateiKommentar_Enter);
            this.textBoxDateiKommentar.Leave += new System.EventHandler(this.textBoxDateiKommentar_leave);
            // 
            // labelFarbe
            // 
            this.labelFarbe.AutoSize = true;
            this.labelFarbe.Location = new System.Drawing.Point(570, 8);
            this.labelFarbe.Name = "labelFarbe";
            this.labelFarbe.Text = "Färbung nach:";
            // 
            // comboBoxFarbe
            // 
            this.comboBoxFarbe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFarbe.Location = new System.Drawing.Point(570, 26);
            this.comboBoxFarbe.Size = new System.Drawing.Size(260, 21);
            this.comboBoxFarbe.Name = "comboBoxFarbe";
            // 
            // btnAboutBox
            // 
            this.btnAboutBox.Location = new System.Drawing.Point(850, 8);
            this.btnAboutBox.Size = new System.Drawing.Size(130, 25);
            this.btnAboutBox.Name = "btnAboutBox";
            this.btnAboutBox.Text = "Info";
            this.btnAboutBox.Click += new System.EventHandler(this.btnAboutBox_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.Location = new System.Drawing.Point(850, 38);
            this.btnEnd.Size = new System.Drawing.Size(130, 25);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Text = "Beenden";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // ParseButton
            // 
            this.ParseButton.Location = new System.Drawing.Point(570, 60);
            this.ParseButton.Size = new System.Drawing.Size(130, 28);
            this.ParseButton.Name = "ParseButton";
            this.ParseButton.Text = "kml/kmz erzeugen";
            this.ParseButton.Click += new System.EventHandler(this.ParseButton_Click);
            // 
            // btnCsv
            // 
            this.btnCsv.Location = new System.Drawing.Point(710, 60);
            this.btnCsv.Size = new System.Drawing.Size(130, 28);
            this.btnCsv.Name = "btnCsv";
            this.btnCsv.Text = "csv erzeugen";
            this.btnCsv.Click += new System.EventHandler(this.btnCsv_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(570, 96);
            this.progressBar1.Size = new System.Drawing.Size(410, 16);
            this.progressBar1.Name = "progressBar1";
            // 
            // lblMessages
            // 
            this.lblMessages.Location = new System.Drawing.Point(570, 118);
            this.lblMessages.Size = new System.Drawing.Size(350, 44);
            this.lblMessages.Name = "lblMessages";
            // 
            // pctElektoni
            // 
            this.pctElektoni.Location = new System.Drawing.Point(930, 116);
            this.pctElektoni.Size = new System.Drawing.Size(50, 46);
            this.pctElektoni.Name = "pctElektoni";
            // 
            // groupBoxOptionen
            // 
            this.groupBoxOptionen.Controls.Add(this.checkBoxGoogle);
            this.groupBoxOptionen.Controls.Add(this.IconsLocal);
            this.groupBoxOptionen.Controls.Add(this.labelScale);
            this.groupBoxOptionen.Controls.Add(this.combScale);
            this.groupBoxOptionen.Controls.Add(this.radioButtonNormalNull);
            this.groupBoxOptionen.Controls.Add(this.radioButtonRelativ);
            this.groupBoxOptionen.Controls.Add(this.labelMaximumDOP);
            this.groupBoxOptionen.Controls.Add(this.MaximumDOP);
            this.groupBoxOptionen.Controls.Add(this.labelMaximumError);
            this.groupBoxOptionen.Controls.Add(this.MaximumError);
            this.groupBoxOptionen.Controls.Add(this.btnSave);
            this.groupBoxOptionen.Location = new System.Drawing.Point(570, 168);
            this.groupBoxOptionen.Size = new System.Drawing.Size(410, 190);
            this.groupBoxOptionen.Name = "groupBoxOptionen";
            this.groupBoxOptionen.Text = "Optionen";
            // 
            // checkBoxGoogle
            // 
            this.checkBoxGoogle.AutoSize = true;
            this.checkBoxGoogle.Location = new System.Drawing.Point(10, 20);
            this.checkBoxGoogle.Name = "checkBoxGoogle";
            this.checkBoxGoogle.Text = "Ergebnis in Google Earth öffnen";
            // 
            // IconsLocal
            // 
            this.IconsLocal.AutoSize = true;
            this.IconsLocal.Location = new System.Drawing.Point(10, 44);
            this.IconsLocal.Name = "IconsLocal";
            this.IconsLocal.Text = "Flugzeug-Icons lokal (plane.png)";
            // 
            // labelScale
            // 
            this.labelScale.AutoSize = true;
            this.labelScale.Location = new System.Drawing.Point(10, 73);
            this.labelScale.Name = "labelScale";
            this.labelScale.Text = "Icongröße:";
            // 
            // combScale
            // 
            this.combScale.Items.AddRange(new object[] { "klein", "mittel", "gross" });
            this.combScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combScale.Location = new System.Drawing.Point(120, 70);
            this.combScale.Size = new System.Drawing.Size(100, 21);
            this.combScale.Name = "combScale";
            // 
            // radioButtonNormalNull
            // 
            this.radioButtonNormalNull.AutoSize = true;
            this.radioButtonNormalNull.Location = new System.Drawing.Point(10, 100);
            this.radioButtonNormalNull.Name = "radioButtonNormalNull";
            this.radioButtonNormalNull.Text = "Höhe absolut (NN)";
            // 
            // radioButtonRelativ
            // 
            this.radioButtonRelativ.AutoSize = true;
            this.radioButtonRelativ.Location = new System.Drawing.Point(190, 100);
            this.radioButtonRelativ.Name = "radioButtonRelativ";
            this.radioButtonRelativ.Text = "Höhe relativ zum Boden";
            // 
            // labelMaximumDOP
            // 
            this.labelMaximumDOP.AutoSize = true;
            this.labelMaximumDOP.Location = new System.Drawing.Point(10, 131);
            this.labelMaximumDOP.Name = "labelMaximumDOP";
            this.labelMaximumDOP.Text = "max. HDOP:";
            // 
            // MaximumDOP
            // 
            this.MaximumDOP.Location = new System.Drawing.Point(120, 128);
            this.MaximumDOP.Size = new System.Drawing.Size(60, 20);
            this.MaximumDOP.Name = "MaximumDOP";
            this.MaximumDOP.TextChanged += new System.EventHandler(this.MaximumDOP_TextChanged);
            // 
            // labelMaximumError
            // 
            this.labelMaximumError.AutoSize = true;
            this.labelMaximumError.Location = new System.Drawing.Point(200, 131);
            this.labelMaximumError.Name = "labelMaximumError";
            this.labelMaximumError.Text = "Genauigkeit [m]:";
            // 
            // MaximumError
            // 
            this.MaximumError.Location = new System.Drawing.Point(310, 128);
            this.MaximumError.Size = new System.Drawing.Size(60, 20);
            this.MaximumError.Name = "MaximumError";
            this.MaximumError.TextChanged += new System.EventHandler(this.MaximumError_TextChanged);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(10, 156);
            this.btnSave.Size = new System.Drawing.Size(160, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Optionen speichern";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBoxUpdates
            // 
            this.groupBoxUpdates.Controls.Add(this.checkBoxSearchForOnlineUpdate);
            this.groupBoxUpdates.Controls.Add(this.checkBoxSearchForFirmwareUpdate);
            this.groupBoxUpdates.Controls.Add(this.btnRunUpdateInteractive);
            this.groupBoxUpdates.Controls.Add(this.btnSearchFirmwareUpdate);
            this.groupBoxUpdates.Location = new System.Drawing.Point(570, 362);
            this.groupBoxUpdates.Size = new System.Drawing.Size(410, 110);
            this.groupBoxUpdates.Name = "groupBoxUpdates";
            this.groupBoxUpdates.Text = "Updates";
            // 
            // checkBoxSearchForOnlineUpdate
            // 
            this.checkBoxSearchForOnlineUpdate.AutoSize = true;
            this.checkBoxSearchForOnlineUpdate.Location = new System.Drawing.Point(10, 20);
            this.checkBoxSearchForOnlineUpdate.Name = "checkBoxSearchForOnlineUpdate";
            this.checkBoxSearchForOnlineUpdate.Text = "beim Start nach Programm-Updates suchen";
            this.checkBoxSearchForOnlineUpdate.CheckedChanged += new System.EventHandler(this.checkBoxSearchForOnlineUpdate_CheckedChanged);
            // 
            // checkBoxSearchForFirmwareUpdate
            // 
            this.checkBoxSearchForFirmwareUpdate.AutoSize = true;
            this.checkBoxSearchForFirmwareUpdate.Location = new System.Drawing.Point(10, 44);
            this.checkBoxSearchForFirmwareUpdate.Name = "checkBoxSearchForFirmwareUpdate";
            this.checkBoxSearchForFirmwareUpdate.Text = "beim Start nach Firmware-Updates suchen";
            this.checkBoxSearchForFirmwareUpdate.CheckedChanged += new System.EventHandler(this.checkBoxSearchForFirmwareUpdate_CheckedChanged);
            // 
            // btnRunUpdateInteractive
            // 
            this.btnRunUpdateInteractive.Location = new System.Drawing.Point(10, 72);
            this.btnRunUpdateInteractive.Size = new System.Drawing.Size(160, 25);
            this.btnRunUpdateInteractive.Name = "btnRunUpdateInteractive";
            this.btnRunUpdateInteractive.Text = "Programm-Update";
            this.btnRunUpdateInteractive.Click += new System.EventHandler(this.btnRunUpdateInteractive_Click);
            // 
            // btnSearchFirmwareUpdate
            // 
            this.btnSearchFirmwareUpdate.Location = new System.Drawing.Point(180, 72);
            this.btnSearchFirmwareUpdate.Size = new System.Drawing.Size(160, 25);
            this.btnSearchFirmwareUpdate.Name = "btnSearchFirmwareUpdate";
            this.btnSearchFirmwareUpdate.Text = "Firmware suchen";
            this.btnSearchFirmwareUpdate.Click += new System.EventHandler(this.btnSearchFirmwareUpdate_Click);
            // 
            // labelMMSmgps
            // 
            this.labelMMSmgps.AutoSize = true;
            this.labelMMSmgps.Location = new System.Drawing.Point(8, 492);
            this.labelMMSmgps.Visible = false;
            this.labelMMSmgps.Name = "labelMMSmgps";
            this.labelMMSmgps.Text = "GPS-Logger";
            // 
            // textBoxSmgps
            // 
            this.textBoxSmgps.Location = new System.Drawing.Point(8, 510);
            this.textBoxSmgps.Size = new System.Drawing.Size(120, 160);
            this.textBoxSmgps.Multiline = true;
            this.textBoxSmgps.ReadOnly = true;
            this.textBoxSmgps.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxSmgps.WordWrap = false;
            this.textBoxSmgps.Visible = false;
            this.textBoxSmgps.Name = "textBoxSmgps";
            // 
            // textBoxSmgpsMinima
            // 
            this.textBoxSmgpsMinima.Location = new System.Drawing.Point(130, 510);
            this.textBoxSmgpsMinima.Size = new System.Drawing.Size(95, 160);
            this.textBoxSmgpsMinima.Multiline = true;
            this.textBoxSmgpsMinima.ReadOnly = true;
            this.textBoxSmgpsMinima.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxSmgpsMinima.WordWrap = false;
            this.textBoxSmgpsMinima.Visible = false;
            this.textBoxSmgpsMinima.Name = "textBoxSmgpsMinima";
            // 
            // textBoxSmgpsMaxima
            // 
            this.textBoxSmgpsMaxima.Location = new System.Drawing.Point(227, 510);
            this.textBoxSmgpsMaxima.Size = new System.Drawing.Size(95, 160);
            this.textBoxSmgpsMaxima.Multiline = true;
            this.textBoxSmgpsMaxima.ReadOnly = true;
            this.textBoxSmgpsMaxima.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxSmgpsMaxima.WordWrap = false;
            this.textBoxSmgpsMaxima.Visible = false;
            this.textBoxSmgpsMaxima.Name = "textBoxSmgpsMaxima";
            // 
            // labelMMMlink
            // 
            this.labelMMMlink.AutoSize = true;
            this.labelMMMlink.Location = new System.Drawing.Point(338, 492);
            this.labelMMMlink.Visible = false;
            this.labelMMMlink.Name = "labelMMMlink";
            this.labelMMMlink.Text = "M-Link";
            // 
            // textBoxMlink
            // 
            this.textBoxMlink.Location = new System.Drawing.Point(338, 510);
            this.textBoxMlink.Size = new System.Drawing.Size(120, 160);
            this.textBoxMlink.Multiline = true;
            this.textBoxMlink.ReadOnly = true;
            this.textBoxMlink.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMlink.WordWrap = false;
            this.textBoxMlink.Visible = false;
            this.textBoxMlink.Name = "textBoxMlink";
            // 
            // textBoxMlinkMinima
            // 
            this.textBoxMlinkMinima.Location = new System.Drawing.Point(460, 510);
            this.textBoxMlinkMinima.Size = new System.Drawing.Size(95, 160);
            this.textBoxMlinkMinima.Multiline = true;
            this.textBoxMlinkMinima.ReadOnly = true;
            this.textBoxMlinkMinima.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMlinkMinima.WordWrap = false;
            this.textBoxMlinkMinima.Visible = false;
            this.textBoxMlinkMinima.Name = "textBoxMlinkMinima";
            // 
            // textBoxMlinkMaxima
            // 
            this.textBoxMlinkMaxima.Location = new System.Drawing.Point(557, 510);
            this.textBoxMlinkMaxima.Size = new System.Drawing.Size(95, 160);
            this.textBoxMlinkMaxima.Multiline = true;
            this.textBoxMlinkMaxima.ReadOnly = true;
            this.textBoxMlinkMaxima.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMlinkMaxima.WordWrap = false;
            this.textBoxMlinkMaxima.Visible = false;
            this.textBoxMlinkMaxima.Name = "textBoxMlinkMaxima";
            // 
            // labelMMUnilog
            // 
            this.labelMMUnilog.AutoSize = true;
            this.labelMMUnilog.Location = new System.Drawing.Point(668, 492);
            this.labelMMUnilog.Visible = false;
            this.labelMMUnilog.Name = "labelMMUnilog";
            this.labelMMUnilog.Text = "UniLog";
            // 
            // textBoxUnilog
            // 
            this.textBoxUnilog.Location = new System.Drawing.Point(668, 510);
            this.textBoxUnilog.Size = new System.Drawing.Size(120, 160);
            this.textBoxUnilog.Multiline = true;
            this.textBoxUnilog.ReadOnly = true;
            this.textBoxUnilog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxUnilog.WordWrap = false;
            this.textBoxUnilog.Visible = false;
            this.textBoxUnilog.Name = "textBoxUnilog";
            // 
            // textBoxUnilogMinima
            // 
            this.textBoxUnilogMinima.Location = new System.Drawing.Point(790, 510);
            this.textBoxUnilogMinima.Size = new System.Drawing.Size(95, 160);
            this.textBoxUnilogMinima.Multiline = true;
            this.textBoxUnilogMinima.ReadOnly = true;
            this.textBoxUnilogMinima.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxUnilogMinima.WordWrap = false;
            this.textBoxUnilogMinima.Visible = false;
            this.textBoxUnilogMinima.Name = "textBoxUnilogMinima";
            // 
            // textBoxUnilogMaxima
            // 
            this.textBoxUnilogMaxima.Location = new System.Drawing.Point(887, 510);
            this.textBoxUnilogMaxima.Size = new System.Drawing.Size(95, 160);
            this.textBoxUnilogMaxima.Multiline = true;
            this.textBoxUnilogMaxima.ReadOnly = true;
            this.textBoxUnilogMaxima.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxUnilogMaxima.WordWrap = false;
            this.textBoxUnilogMaxima.Visible = false;
            this.textBoxUnilogMaxima.Name = "textBoxUnilogMaxima";
            // 
            // groupBoxEinstellungsdatei
            // 
            this.groupBoxEinstellungsdatei.Controls.Add(this.labelRot);
            this.groupBoxEinstellungsdatei.Controls.Add(this.labelGelb);
            this.groupBoxEinstellungsdatei.Controls.Add(this.labelGruen);
            this.groupBoxEinstellungsdatei.Controls.Add(this.btnEinstSichern);
            this.groupBoxEinstellungsdatei.Controls.Add(this.btnEinstDefault);
            this.groupBoxEinstellungsdatei.Controls.Add(this.btnZuruecksetzen);
            this.groupBoxEinstellungsdatei.Controls.Add(this.btnEinstAbbruch);
            this.groupBoxEinstellungsdatei.Location = new System.Drawing.Point(8, 6);
            this.groupBoxEinstellungsdatei.Size = new System.Drawing.Size(972, 58);
            this.groupBoxEinstellungsdatei.Name = "groupBoxEinstellungsdatei";
            this.groupBoxEinstellungsdatei.Text = "Einstellungsdatei";
            // 
            // labelRot
            // 
            this.labelRot.BackColor = System.Drawing.Color.Black;
            this.labelRot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelRot.Location = new System.Drawing.Point(12, 24);
            this.labelRot.Size = new System.Drawing.Size(22, 22);
            this.labelRot.Name = "labelRot";
            // 
            // labelGelb
            // 
            this.labelGelb.BackColor = System.Drawing.Color.Black;
            this.labelGelb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGelb.Location = new System.Drawing.Point(38, 24);
            this.labelGelb.Size = new System.Drawing.Size(22, 22);
            this.labelGelb.Name = "labelGelb";
            // 
            // labelGruen
            // 
            this.labelGruen.BackColor = System.Drawing.Color.Black;
            this.labelGruen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGruen.Location = new System.Drawing.Point(64, 24);
            this.labelGruen.Size = new System.Drawing.Size(22, 22);
            this.labelGruen.Name = "labelGruen";
            // 
            // btnEinstSichern
            // 
            this.btnEinstSichern.BackColor = System.Drawing.Color.SteelBlue;
            this.btnEinstSichern.ForeColor = System.Drawing.Color.White;
            this.btnEinstSichern.Location = new System.Drawing.Point(110, 20);
            this.btnEinstSichern.Size = new System.Drawing.Size(130, 28);
            this.btnEinstSichern.Name = "btnEinstSichern";
            this.btnEinstSichern.Text = "Sichern";
            this.btnEinstSichern.Click += new System.EventHandler(this.btnEinstSichern_Click);
            // 
            // btnEinstDefault
            // 
            this.btnEinstDefault.Location = new System.Drawing.Point(250, 20);
            this.btnEinstDefault.Size = new System.Drawing.Size(150, 28);
            this.btnEinstDefault.Name = "btnEinstDefault";
            this.btnEinstDefault.Text = "Grundeinstellungen";
            this.btnEinstDefault.Click += new System.EventHandler(this.btnEinstDefault_Click);
            // 
            // btnZuruecksetzen
            // 
            this.btnZuruecksetzen.Location = new System.Drawing.Point(410, 20);
            this.btnZuruecksetzen.Size = new System.Drawing.Size(130, 28);
            this.btnZuruecksetzen.Name = "btnZuruecksetzen";
            this.btnZuruecksetzen.Text = "Zurücksetzen";
            this.btnZuruecksetzen.Click += new System.EventHandler(this.btnZuruecksetzen_Click);
            // 
            // btnEinstAbbruch
            // 
            this.btnEinstAbbruch.Location = new System.Drawing.Point(550, 20);
            this.btnEinstAbbruch.Size = new System.Drawing.Size(130, 28);
            this.btnEinstAbbruch.Name = "btnEinstAbbruch";
            this.btnEinstAbbruch.Text = "Abbrechen";
            this.btnEinstAbbruch.Click += new System.EventHandler(this.btnEinstAbbruch_Click);
            // 
            // groupBoxAllgemein
            // 
            this.groupBoxAllgemein.Controls.Add(this.labelTelemetrie);
            this.groupBoxAllgemein.Controls.Add(this.comboBoxTelemetrie_Auswahl);
            this.groupBoxAllgemein.Controls.Add(this.labelFASSTestSlots);
            this.groupBoxAllgemein.Controls.Add(this.labelSeriennummer);
            this.groupBoxAllgemein.Controls.Add(this.textBoxSeriennummer);
            this.groupBoxAllgemein.Controls.Add(this.labelFirmwareversion);
            this.groupBoxAllgemein.Controls.Add(this.TextBoxFirmwareversion);
            this.groupBoxAllgemein.Controls.Add(this.labelBetaversion);
            this.groupBoxAllgemein.Controls.Add(this.labelDatenrate);
            this.groupBoxAllgemein.Controls.Add(this.comboBoxDatenrate);
            this.groupBoxAllgemein.Controls.Add(this.labelStartmodus);
            this.groupBoxAllgemein.Controls.Add(this.comboBoxStartmodus);
            this.groupBoxAllgemein.Controls.Add(this.labelUTCZeitzone);
            this.groupBoxAllgemein.Controls.Add(this.numericUpDownUTCZeitzone);
            this.groupBoxAllgemein.Controls.Add(this.labelSommerzeit);
            this.groupBoxAllgemein.Controls.Add(this.comboBoxSommerzeit_automatisch);
            this.groupBoxAllgemein.Controls.Add(this.labelVarioSteigen);
            this.groupBoxAllgemein.Controls.Add(this.numericUpDownVarioSchwelle_Steigen);
            this.groupBoxAllgemein.Controls.Add(this.labelVarioSinken);
            this.groupBoxAllgemein.Controls.Add(this.numericUpDownVarioSchwelle_Sinken);
            this.groupBoxAllgemein.Controls.Add(this.labelVarioFaktor);
            this.groupBoxAllgemein.Controls.Add(this.numericUpDownVario_Faktor);
            this.groupBoxAllgemein.Controls.Add(this.labelVarioTon);
            this.groupBoxAllgemein.Controls.Add(this.comboBoxVarioTon);
            this.groupBoxAllgemein.Controls.Add(this.labelEntfernungModus);
            this.groupBoxAllgemein.Controls.Add(this.comboBoxEntfernungModus);
            this.groupBoxAllgemein.Controls.Add(this.labelStopmodus);
            this.groupBoxAllgemein.Controls.Add(this.comboBoxStopmodus);
            this.groupBoxAllgemein.Controls.Add(this.labelMinMaxRx);
            this.groupBoxAllgemein.Controls.Add(this.comboBoxMin_Max_per_Rx);
            this.groupBoxAllgemein.Location = new System.Drawing.Point(8, 70);
            this.groupBoxAllgemein.Size = new System.Drawing.Size(480, 400);
            this.groupBoxAllgemein.Name = "groupBoxAllgemein";
            this.groupBoxAllgemein.Text = "GPS-Logger 1";
            // 
            // labelTelemetrie
            // 
            this.labelTelemetrie.AutoSize = true;
            this.labelTelemetrie.Location = new System.Drawing.Point(10, 25);
            this.labelTelemetrie.Name = "labelTelemetrie";
            this.labelTelemetrie.Text = "Telemetrie:";
            // 
            // comboBoxTelemetrie_Auswahl
            // 
            this.comboBoxTelemetrie_Auswahl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTelemetrie_Auswahl.Location = new System.Drawing.Point(200, 22);
            this.comboBoxTelemetrie_Auswahl.Size = new System.Drawing.Size(150, 21);
            this.comboBoxTelemetrie_Auswahl.Name = "comboBoxTelemetrie_Auswahl";
            this.comboBoxTelemetrie_Auswahl.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelFASSTestSlots
            // 
            this.labelFASSTestSlots.AutoSize = true;
            this.labelFASSTestSlots.Location = new System.Drawing.Point(360, 25);
            this.labelFASSTestSlots.Visible = false;
            this.labelFASSTestSlots.Name = "labelFASSTestSlots";
            // 
            // labelSeriennummer
            // 
            this.labelSeriennummer.AutoSize = true;
            this.labelSeriennummer.Location = new System.Drawing.Point(10, 51);
            this.labelSeriennummer.Name = "labelSeriennummer";
            this.labelSeriennummer.Text = "Seriennummer:";
            // 
            // textBoxSeriennummer
            // 
            this.textBoxSeriennummer.Location = new System.Drawing.Point(200, 48);
            this.textBoxSeriennummer.Size = new System.Drawing.Size(80, 20);
            this.textBoxSeriennummer.ReadOnly = true;
            this.textBoxSeriennummer.Name = "textBoxSeriennummer";
            this.textBoxSeriennummer.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // labelFirmwareversion
            // 
            this.labelFirmwareversion.AutoSize = true;
            this.labelFirmwareversion.Location = new System.Drawing.Point(10, 77);
            this.labelFirmwareversion.Name = "labelFirmwareversion";
            this.labelFirmwareversion.Text = "Firmwareversion:";
            // 
            // TextBoxFirmwareversion
            // 
            this.TextBoxFirmwareversion.Location = new System.Drawing.Point(200, 74);
            this.TextBoxFirmwareversion.Size = new System.Drawing.Size(80, 20);
            this.TextBoxFirmwareversion.ReadOnly = true;
            this.TextBoxFirmwareversion.Name = "TextBoxFirmwareversion";
            this.TextBoxFirmwareversion.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // labelBetaversion
            // 
            this.labelBetaversion.AutoSize = true;
            this.labelBetaversion.Location = new System.Drawing.Point(290, 77);
            this.labelBetaversion.Name = "labelBetaversion";
            // 
            // labelDatenrate
            // 
            this.labelDatenrate.AutoSize = true;
            this.labelDatenrate.Location = new System.Drawing.Point(10, 103);
            this.labelDatenrate.Name = "labelDatenrate";
            this.labelDatenrate.Text = "Datenrate:";
            // 
            // comboBoxDatenrate
            // 
            this.comboBoxDatenrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDatenrate.Location = new System.Drawing.Point(200, 100);
            this.comboBoxDatenrate.Size = new System.Drawing.Size(150, 21);
            this.comboBoxDatenrate.Name = "comboBoxDatenrate";
            this.comboBoxDatenrate.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelStartmodus
            // 
            this.labelStartmodus.AutoSize = true;
            this.labelStartmodus.Location = new System.Drawing.Point(10, 129);
            this.labelStartmodus.Name = "labelStartmodus";
            this.labelStartmodus.Text = "Startmodus:";
            // 
            // comboBoxStartmodus
            // 
            this.comboBoxStartmodus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStartmodus.Location = new System.Drawing.Point(200, 126);
            this.comboBoxStartmodus.Size = new System.Drawing.Size(150, 21);
            this.comboBoxStartmodus.Name = "comboBoxStartmodus";
            this.comboBoxStartmodus.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelUTCZeitzone
            // 
            this.labelUTCZeitzone.AutoSize = true;
            this.labelUTCZeitzone.Location = new System.Drawing.Point(10, 155);
            this.labelUTCZeitzone.Name = "labelUTCZeitzone";
            this.labelUTCZeitzone.Text = "UTC-Zeitzone [h]:";
            // 
            // numericUpDownUTCZeitzone
            // 
            this.numericUpDownUTCZeitzone.Location = new System.Drawing.Point(200, 152);
            this.numericUpDownUTCZeitzone.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownUTCZeitzone.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDownUTCZeitzone.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.numericUpDownUTCZeitzone.Name = "numericUpDownUTCZeitzone";
            this.numericUpDownUTCZeitzone.ValueChanged += new System.EventHandler(this.numericUpDownChanged);
            // 
            // labelSommerzeit
            // 
            this.labelSommerzeit.AutoSize = true;
            this.labelSommerzeit.Location = new System.Drawing.Point(10, 181);
            this.labelSommerzeit.Name = "labelSommerzeit";
            this.labelSommerzeit.Text = "Sommerzeit:";
            // 
            // comboBoxSommerzeit_automatisch
            // 
            this.comboBoxSommerzeit_automatisch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSommerzeit_automatisch.Location = new System.Drawing.Point(200, 178);
            this.comboBoxSommerzeit_automatisch.Size = new System.Drawing.Size(150, 21);
            this.comboBoxSommerzeit_automatisch.Name = "comboBoxSommerzeit_automatisch";
            this.comboBoxSommerzeit_automatisch.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelVarioSteigen
            // 
            this.labelVarioSteigen.AutoSize = true;
            this.labelVarioSteigen.Location = new System.Drawing.Point(10, 207);
            this.labelVarioSteigen.Name = "labelVarioSteigen";
            this.labelVarioSteigen.Text = "Vario Schwelle Steigen [m/s]:";
            // 
            // numericUpDownVarioSchwelle_Steigen
            // 
            this.numericUpDownVarioSchwelle_Steigen.Location = new System.Drawing.Point(200, 204);
            this.numericUpDownVarioSchwelle_Steigen.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownVarioSchwelle_Steigen.DecimalPlaces = 1;
            this.numericUpDownVarioSchwelle_Steigen.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownVarioSchwelle_Steigen.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownVarioSchwelle_Steigen.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownVarioSchwelle_Steigen.Name = "numericUpDownVarioSchwelle_Steigen";
            this.numericUpDownVarioSchwelle_Steigen.ValueChanged += new System.EventHandler(this.numericUpDownChanged);
            // 
            // labelVarioSinken
            // 
            this.labelVarioSinken.AutoSize = true;
            this.labelVarioSinken.Location = new System.Drawing.Point(10, 233);
            this.labelVarioSinken.Name = "labelVarioSinken";
            this.labelVarioSinken.Text = "Vario Schwelle Sinken [m/s]:";
            // 
            // numericUpDownVarioSchwelle_Sinken
            // 
            this.numericUpDownVarioSchwelle_Sinken.Location = new System.Drawing.Point(200, 230);
            this.numericUpDownVarioSchwelle_Sinken.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownVarioSchwelle_Sinken.DecimalPlaces = 1;
            this.numericUpDownVarioSchwelle_Sinken.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownVarioSchwelle_Sinken.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownVarioSchwelle_Sinken.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownVarioSchwelle_Sinken.Name = "numericUpDownVarioSchwelle_Sinken";
            this.numericUpDownVarioSchwelle_Sinken.ValueChanged += new System.EventHandler(this.numericUpDownChanged);
            // 
            // labelVarioFaktor
            // 
            this.labelVarioFaktor.AutoSize = true;
            this.labelVarioFaktor.Location = new System.Drawing.Point(10, 259);
            this.labelVarioFaktor.Name = "labelVarioFaktor";
            this.labelVarioFaktor.Text = "Vario Faktor:";
            // 
            // numericUpDownVario_Faktor
            // 
            this.numericUpDownVario_Faktor.Location = new System.Drawing.Point(200, 256);
            this.numericUpDownVario_Faktor.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownVario_Faktor.DecimalPlaces = 1;
            this.numericUpDownVario_Faktor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownVario_Faktor.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownVario_Faktor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownVario_Faktor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownVario_Faktor.Name = "numericUpDownVario_Faktor";
            this.numericUpDownVario_Faktor.ValueChanged += new System.EventHandler(this.numericUpDownChanged);
            // 
            // labelVarioTon
            // 
            this.labelVarioTon.AutoSize = true;
            this.labelVarioTon.Location = new System.Drawing.Point(10, 285);
            this.labelVarioTon.Name = "labelVarioTon";
            this.labelVarioTon.Text = "Vario Ton:";
            // 
            // comboBoxVarioTon
            // 
            this.comboBoxVarioTon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVarioTon.Location = new System.Drawing.Point(200, 282);
            this.comboBoxVarioTon.Size = new System.Drawing.Size(150, 21);
            this.comboBoxVarioTon.Name = "comboBoxVarioTon";
            this.comboBoxVarioTon.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelEntfernungModus
            // 
            this.labelEntfernungModus.AutoSize = true;
            this.labelEntfernungModus.Location = new System.Drawing.Point(10, 311);
            this.labelEntfernungModus.Name = "labelEntfernungModus";
            this.labelEntfernungModus.Text = "Entfernung:";
            // 
            // comboBoxEntfernungModus
            // 
            this.comboBoxEntfernungModus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEntfernungModus.Location = new System.Drawing.Point(200, 308);
            this.comboBoxEntfernungModus.Size = new System.Drawing.Size(150, 21);
            this.comboBoxEntfernungModus.Name = "comboBoxEntfernungModus";
            this.comboBoxEntfernungModus.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelStopmodus
            // 
            this.labelStopmodus.AutoSize = true;
            this.labelStopmodus.Location = new System.Drawing.Point(10, 337);
            this.labelStopmodus.Name = "labelStopmodus";
            this.labelStopmodus.Text = "Stopmodus:";
            // 
            // comboBoxStopmodus
            // 
            this.comboBoxStopmodus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStopmodus.Location = new System.Drawing.Point(200, 334);
            this.comboBoxStopmodus.Size = new System.Drawing.Size(150, 21);
            this.comboBoxStopmodus.Name = "comboBoxStopmodus";
            this.comboBoxStopmodus.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelMinMaxRx
            // 
            this.labelMinMaxRx.AutoSize = true;
            this.labelMinMaxRx.Location = new System.Drawing.Point(10, 363);
            this.labelMinMaxRx.Name = "labelMinMaxRx";
            this.labelMinMaxRx.Text = "Min/Max per Rx:";
            // 
            // comboBoxMin_Max_per_Rx
            // 
            this.comboBoxMin_Max_per_Rx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMin_Max_per_Rx.Location = new System.Drawing.Point(200, 360);
            this.comboBoxMin_Max_per_Rx.Size = new System.Drawing.Size(150, 21);
            this.comboBoxMin_Max_per_Rx.Name = "comboBoxMin_Max_per_Rx";
            this.comboBoxMin_Max_per_Rx.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // groupBoxAlarme
            // 
            this.groupBoxAlarme.Controls.Add(this.checkBoxHoehe);
            this.groupBoxAlarme.Controls.Add(this.textBoxHoehe);
            this.groupBoxAlarme.Controls.Add(this.checkBoxSpeed);
            this.groupBoxAlarme.Controls.Add(this.textBoxSpeed);
            this.groupBoxAlarme.Controls.Add(this.checkBoxEntfernung);
            this.groupBoxAlarme.Controls.Add(this.textBoxEntfernung);
            this.groupBoxAlarme.Controls.Add(this.checkBoxStrecke);
            this.groupBoxAlarme.Controls.Add(this.maskedtextBoxStrecke);
            this.groupBoxAlarme.Controls.Add(this.checkBoxRxSpannung);
            this.groupBoxAlarme.Controls.Add(this.maskedTextBoxRxSpannung);
            this.groupBoxAlarme.Location = new System.Drawing.Point(496, 70);
            this.groupBoxAlarme.Size = new System.Drawing.Size(235, 160);
            this.groupBoxAlarme.Name = "groupBoxAlarme";
            this.groupBoxAlarme.Text = "Telemetrie-Alarme";
            // 
            // checkBoxHoehe
            // 
            this.checkBoxHoehe.AutoSize = true;
            this.checkBoxHoehe.Location = new System.Drawing.Point(10, 22);
            this.checkBoxHoehe.Name = "checkBoxHoehe";
            this.checkBoxHoehe.Text = "Höhe [m]";
            this.checkBoxHoehe.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // textBoxHoehe
            // 
            this.textBoxHoehe.Location = new System.Drawing.Point(150, 20);
            this.textBoxHoehe.Size = new System.Drawing.Size(70, 20);
            this.textBoxHoehe.Name = "textBoxHoehe";
            this.textBoxHoehe.TextChanged += new System.EventHandler(this.textChanged);
            this.textBoxHoehe.Leave += new System.EventHandler(this.LeaveIntField);
            // 
            // checkBoxSpeed
            // 
            this.checkBoxSpeed.AutoSize = true;
            this.checkBoxSpeed.Location = new System.Drawing.Point(10, 48);
            this.checkBoxSpeed.Name = "checkBoxSpeed";
            this.checkBoxSpeed.Text = "Speed [km/h]";
            this.checkBoxSpeed.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // textBoxSpeed
            // 
            this.textBoxSpeed.Location = new System.Drawing.Point(150, 46);
            this.textBoxSpeed.Size = new System.Drawing.Size(70, 20);
            this.textBoxSpeed.Name = "textBoxSpeed";
            this.textBoxSpeed.TextChanged += new System.EventHandler(this.textChanged);
            this.textBoxSpeed.Leave += new System.EventHandler(this.LeaveIntField);
            // 
            // checkBoxEntfernung
            // 
            this.checkBoxEntfernung.AutoSize = true;
            this.checkBoxEntfernung.Location = new System.Drawing.Point(10, 74);
            this.checkBoxEntfernung.Name = "checkBoxEntfernung";
            this.checkBoxEntfernung.Text = "Entfernung [m]";
            this.checkBoxEntfernung.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // textBoxEntfernung
            // 
            this.textBoxEntfernung.Location = new System.Drawing.Point(150, 72);
            this.textBoxEntfernung.Size = new System.Drawing.Size(70, 20);
            this.textBoxEntfernung.Name = "textBoxEntfernung";
            this.textBoxEntfernung.TextChanged += new System.EventHandler(this.textChanged);
            this.textBoxEntfernung.Leave += new System.EventHandler(this.LeaveIntField);
            // 
            // checkBoxStrecke
            // 
            this.checkBoxStrecke.AutoSize = true;
            this.checkBoxStrecke.Location = new System.Drawing.Point(10, 100);
            this.checkBoxStrecke.Name = "checkBoxStrecke";
            this.checkBoxStrecke.Text = "Strecke [km]";
            this.checkBoxStrecke.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // maskedtextBoxStrecke
            // 
            this.maskedtextBoxStrecke.Mask = "00.0";
            this.maskedtextBoxStrecke.Location = new System.Drawing.Point(150, 98);
            this.maskedtextBoxStrecke.Size = new System.Drawing.Size(70, 20);
            this.maskedtextBoxStrecke.Name = "maskedtextBoxStrecke";
            this.maskedtextBoxStrecke.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // checkBoxRxSpannung
            // 
            this.checkBoxRxSpannung.AutoSize = true;
            this.checkBoxRxSpannung.Location = new System.Drawing.Point(10, 126);
            this.checkBoxRxSpannung.Name = "checkBoxRxSpannung";
            this.checkBoxRxSpannung.Text = "Rx Spannung [V]";
            this.checkBoxRxSpannung.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // maskedTextBoxRxSpannung
            // 
            this.maskedTextBoxRxSpannung.Mask = "0.00";
            this.maskedTextBoxRxSpannung.Location = new System.Drawing.Point(150, 124);
            this.maskedTextBoxRxSpannung.Size = new System.Drawing.Size(70, 20);
            this.maskedTextBoxRxSpannung.Name = "maskedTextBoxRxSpannung";
            this.maskedTextBoxRxSpannung.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // groupBoxUniLogAlarme
            // 
            this.groupBoxUniLogAlarme.Controls.Add(this.checkBoxUlStrom);
            this.groupBoxUniLogAlarme.Controls.Add(this.textBoxUlStrom);
            this.groupBoxUniLogAlarme.Controls.Add(this.checkBoxUlStartSpannung);
            this.groupBoxUniLogAlarme.Controls.Add(this.maskedTextBoxUlStartSpannung);
            this.groupBoxUniLogAlarme.Controls.Add(this.checkBoxUlSpannung);
            this.groupBoxUniLogAlarme.Controls.Add(this.maskedTextBoxUlSpannung);
            this.groupBoxUniLogAlarme.Controls.Add(this.checkBoxUlKapazitaet);
            this.groupBoxUniLogAlarme.Controls.Add(this.textBoxUlKapazitaet);
            this.groupBoxUniLogAlarme.Location = new System.Drawing.Point(740, 70);
            this.groupBoxUniLogAlarme.Size = new System.Drawing.Size(240, 160);
            this.groupBoxUniLogAlarme.Name = "groupBoxUniLogAlarme";
            this.groupBoxUniLogAlarme.Text = "UniLog-Alarme";
            // 
            // checkBoxUlStrom
            // 
            this.checkBoxUlStrom.AutoSize = true;
            this.checkBoxUlStrom.Location = new System.Drawing.Point(10, 22);
            this.checkBoxUlStrom.Name = "checkBoxUlStrom";
            this.checkBoxUlStrom.Text = "Strom [A]";
            this.checkBoxUlStrom.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // textBoxUlStrom
            // 
            this.textBoxUlStrom.Location = new System.Drawing.Point(155, 20);
            this.textBoxUlStrom.Size = new System.Drawing.Size(70, 20);
            this.textBoxUlStrom.Name = "textBoxUlStrom";
            this.textBoxUlStrom.TextChanged += new System.EventHandler(this.textChanged);
            this.textBoxUlStrom.Leave += new System.EventHandler(this.LeaveIntField);
            // 
            // checkBoxUlStartSpannung
            // 
            this.checkBoxUlStartSpannung.AutoSize = true;
            this.checkBoxUlStartSpannung.Location = new System.Drawing.Point(10, 48);
            this.checkBoxUlStartSpannung.Name = "checkBoxUlStartSpannung";
            this.checkBoxUlStartSpannung.Text = "Startspannung [V]";
            this.checkBoxUlStartSpannung.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // maskedTextBoxUlStartSpannung
            // 
            this.maskedTextBoxUlStartSpannung.Mask = "00.0";
            this.maskedTextBoxUlStartSpannung.Location = new System.Drawing.Point(155, 46);
            this.maskedTextBoxUlStartSpannung.Size = new System.Drawing.Size(70, 20);
            this.maskedTextBoxUlStartSpannung.Name = "maskedTextBoxUlStartSpannung";
            this.maskedTextBoxUlStartSpannung.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // checkBoxUlSpannung
            // 
            this.checkBoxUlSpannung.AutoSize = true;
            this.checkBoxUlSpannung.Location = new System.Drawing.Point(10, 74);
            this.checkBoxUlSpannung.Name = "checkBoxUlSpannung";
            this.checkBoxUlSpannung.Text = "Spannung [V]";
            this.checkBoxUlSpannung.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // maskedTextBoxUlSpannung
            // 
            this.maskedTextBoxUlSpannung.Mask = "00.0";
            this.maskedTextBoxUlSpannung.Location = new System.Drawing.Point(155, 72);
            this.maskedTextBoxUlSpannung.Size = new System.Drawing.Size(70, 20);
            this.maskedTextBoxUlSpannung.Name = "maskedTextBoxUlSpannung";
            this.maskedTextBoxUlSpannung.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // checkBoxUlKapazitaet
            // 
            this.checkBoxUlKapazitaet.AutoSize = true;
            this.checkBoxUlKapazitaet.Location = new System.Drawing.Point(10, 100);
            this.checkBoxUlKapazitaet.Name = "checkBoxUlKapazitaet";
            this.checkBoxUlKapazitaet.Text = "Kapazität [mAh]";
            this.checkBoxUlKapazitaet.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // textBoxUlKapazitaet
            // 
            this.textBoxUlKapazitaet.Location = new System.Drawing.Point(155, 98);
            this.textBoxUlKapazitaet.Size = new System.Drawing.Size(70, 20);
            this.textBoxUlKapazitaet.Name = "textBoxUlKapazitaet";
            this.textBoxUlKapazitaet.TextChanged += new System.EventHandler(this.textChanged);
            this.textBoxUlKapazitaet.Leave += new System.EventHandler(this.LeaveIntField);
            // 
            // groupBoxM_Link_Adressen
            // 
            this.groupBoxM_Link_Adressen.Controls.Add(this.labelMLinkVario);
            this.groupBoxM_Link_Adressen.Controls.Add(this.comboBoxMLinkAdresseVario);
            this.groupBoxM_Link_Adressen.Controls.Add(this.labelMLinkSpeed);
            this.groupBoxM_Link_Adressen.Controls.Add(this.comboBoxMLinkAdresseSpeed);
            this.groupBoxM_Link_Adressen.Controls.Add(this.labelMLinkRichtung);
            this.groupBoxM_Link_Adressen.Controls.Add(this.comboBoxMLinkAdresseRichtung);
            this.groupBoxM_Link_Adressen.Controls.Add(this.labelMLinkHoehe);
            this.groupBoxM_Link_Adressen.Controls.Add(this.comboBoxMLinkAdresseHoehe);
            this.groupBoxM_Link_Adressen.Controls.Add(this.labelMLinkEntfernung);
            this.groupBoxM_Link_Adressen.Controls.Add(this.comboBoxMLinkAdresseEntfernung);
            this.groupBoxM_Link_Adressen.Controls.Add(this.labelMLinkStrecke);
            this.groupBoxM_Link_Adressen.Controls.Add(this.comboBoxMLinkAdresseStrecke);
            this.groupBoxM_Link_Adressen.Controls.Add(this.labelMLinkSpeedMax);
            this.groupBoxM_Link_Adressen.Controls.Add(this.comboBoxMLinkAdresseSpeedMax);
            this.groupBoxM_Link_Adressen.Controls.Add(this.labelMLinkHoeheMax);
            this.groupBoxM_Link_Adressen.Controls.Add(this.comboBoxMLinkAdresseHoeheMax);
            this.groupBoxM_Link_Adressen.Controls.Add(this.labelMLinkULSpannung);
            this.groupBoxM_Link_Adressen.Controls.Add(this.comboBoxMLinkAdresseULSpannung);
            this.groupBoxM_Link_Adressen.Controls.Add(this.labelMLinkULStrom);
            this.groupBoxM_Link_Adressen.Controls.Add(this.comboBoxMLinkAdresseULStrom);
            this.groupBoxM_Link_Adressen.Controls.Add(this.labelMLinkULDrehzahl);
            this.groupBoxM_Link_Adressen.Controls.Add(this.comboBoxMLinkAdresseULDrehzahl);
            this.groupBoxM_Link_Adressen.Controls.Add(this.labelMLinkULKapazitaet);
            this.groupBoxM_Link_Adressen.Controls.Add(this.comboBoxMLinkAdresseULKapazitaet);
            this.groupBoxM_Link_Adressen.Controls.Add(this.labelMLinkFlugrichtung);
            this.groupBoxM_Link_Adressen.Controls.Add(this.comboBoxMLinkAdresseFlugrichtung);
            this.groupBoxM_Link_Adressen.Controls.Add(this.labelMLinkRichtung_relativ);
            this.groupBoxM_Link_Adressen.Controls.Add(this.comboBoxMLinkAdresseRichtung_relativ);
            this.groupBoxM_Link_Adressen.Controls.Add(this.labelMLinkHoehengewinn);
            this.groupBoxM_Link_Adressen.Controls.Add(this.comboBoxMLinkAdresseHoehengewinn);
            this.groupBoxM_Link_Adressen.Location = new System.Drawing.Point(496, 236);
            this.groupBoxM_Link_Adressen.Size = new System.Drawing.Size(484, 180);
            this.groupBoxM_Link_Adressen.Visible = false;
            this.groupBoxM_Link_Adressen.Name = "groupBoxM_Link_Adressen";
            this.groupBoxM_Link_Adressen.Text = "M-Link Adressen";
            // 
            // labelMLinkVario
            // 
            this.labelMLinkVario.AutoSize = true;
            this.labelMLinkVario.Location = new System.Drawing.Point(10, 25);
            this.labelMLinkVario.Name = "labelMLinkVario";
            this.labelMLinkVario.Text = "Vario:";
            // 
            // comboBoxMLinkAdresseVario
            // 
            this.comboBoxMLinkAdresseVario.Items.AddRange(new object[] { "--", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBoxMLinkAdresseVario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMLinkAdresseVario.Location = new System.Drawing.Point(105, 22);
            this.comboBoxMLinkAdresseVario.Size = new System.Drawing.Size(55, 21);
            this.comboBoxMLinkAdresseVario.Name = "comboBoxMLinkAdresseVario";
            this.comboBoxMLinkAdresseVario.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelMLinkSpeed
            // 
            this.labelMLinkSpeed.AutoSize = true;
            this.labelMLinkSpeed.Location = new System.Drawing.Point(10, 55);
            this.labelMLinkSpeed.Name = "labelMLinkSpeed";
            this.labelMLinkSpeed.Text = "Speed:";
            // 
            // comboBoxMLinkAdresseSpeed
            // 
            this.comboBoxMLinkAdresseSpeed.Items.AddRange(new object[] { "--", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBoxMLinkAdresseSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMLinkAdresseSpeed.Location = new System.Drawing.Point(105, 52);
            this.comboBoxMLinkAdresseSpeed.Size = new System.Drawing.Size(55, 21);
            this.comboBoxMLinkAdresseSpeed.Name = "comboBoxMLinkAdresseSpeed";
            this.comboBoxMLinkAdresseSpeed.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelMLinkRichtung
            // 
            this.labelMLinkRichtung.AutoSize = true;
            this.labelMLinkRichtung.Location = new System.Drawing.Point(10, 85);
            this.labelMLinkRichtung.Name = "labelMLinkRichtung";
            this.labelMLinkRichtung.Text = "Richtung:";
            // 
            // comboBoxMLinkAdresseRichtung
            // 
            this.comboBoxMLinkAdresseRichtung.Items.AddRange(new object[] { "--", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBoxMLinkAdresseRichtung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMLinkAdresseRichtung.Location = new System.Drawing.Point(105, 82);
            this.comboBoxMLinkAdresseRichtung.Size = new System.Drawing.Size(55, 21);
            this.comboBoxMLinkAdresseRichtung.Name = "comboBoxMLinkAdresseRichtung";
            this.comboBoxMLinkAdresseRichtung.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelMLinkHoehe
            // 
            this.labelMLinkHoehe.AutoSize = true;
            this.labelMLinkHoehe.Location = new System.Drawing.Point(10, 115);
            this.labelMLinkHoehe.Name = "labelMLinkHoehe";
            this.labelMLinkHoehe.Text = "Höhe:";
            // 
            // comboBoxMLinkAdresseHoehe
            // 
            this.comboBoxMLinkAdresseHoehe.Items.AddRange(new object[] { "--", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBoxMLinkAdresseHoehe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMLinkAdresseHoehe.Location = new System.Drawing.Point(105, 112);
            this.comboBoxMLinkAdresseHoehe.Size = new System.Drawing.Size(55, 21);
            this.comboBoxMLinkAdresseHoehe.Name = "comboBoxMLinkAdresseHoehe";
            this.comboBoxMLinkAdresseHoehe.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelMLinkEntfernung
            // 
            this.labelMLinkEntfernung.AutoSize = true;
            this.labelMLinkEntfernung.Location = new System.Drawing.Point(10, 145);
            this.labelMLinkEntfernung.Name = "labelMLinkEntfernung";
            this.labelMLinkEntfernung.Text = "Entfernung:";
            // 
            // comboBoxMLinkAdresseEntfernung
            // 
            this.comboBoxMLinkAdresseEntfernung.Items.AddRange(new object[] { "--", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBoxMLinkAdresseEntfernung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMLinkAdresseEntfernung.Location = new System.Drawing.Point(105, 142);
            this.comboBoxMLinkAdresseEntfernung.Size = new System.Drawing.Size(55, 21);
            this.comboBoxMLinkAdresseEntfernung.Name = "comboBoxMLinkAdresseEntfernung";
            this.comboBoxMLinkAdresseEntfernung.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelMLinkStrecke
            // 
            this.labelMLinkStrecke.AutoSize = true;
            this.labelMLinkStrecke.Location = new System.Drawing.Point(170, 25);
            this.labelMLinkStrecke.Name = "labelMLinkStrecke";
            this.labelMLinkStrecke.Text = "Strecke:";
            // 
            // comboBoxMLinkAdresseStrecke
            // 
            this.comboBoxMLinkAdresseStrecke.Items.AddRange(new object[] { "--", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBoxMLinkAdresseStrecke.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMLinkAdresseStrecke.Location = new System.Drawing.Point(265, 22);
            this.comboBoxMLinkAdresseStrecke.Size = new System.Drawing.Size(55, 21);
            this.comboBoxMLinkAdresseStrecke.Name = "comboBoxMLinkAdresseStrecke";
            this.comboBoxMLinkAdresseStrecke.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelMLinkSpeedMax
            // 
            this.labelMLinkSpeedMax.AutoSize = true;
            this.labelMLinkSpeedMax.Location = new System.Drawing.Point(170, 55);
            this.labelMLinkSpeedMax.Name = "labelMLinkSpeedMax";
            this.labelMLinkSpeedMax.Text = "Speed max.:";
            // 
            // comboBoxMLinkAdresseSpeedMax
            // 
            this.comboBoxMLinkAdresseSpeedMax.Items.AddRange(new object[] { "--", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBoxMLinkAdresseSpeedMax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMLinkAdresseSpeedMax.Location = new System.Drawing.Point(265, 52);
            this.comboBoxMLinkAdresseSpeedMax.Size = new System.Drawing.Size(55, 21);
            this.comboBoxMLinkAdresseSpeedMax.Name = "comboBoxMLinkAdresseSpeedMax";
            this.comboBoxMLinkAdresseSpeedMax.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelMLinkHoeheMax
            // 
            this.labelMLinkHoeheMax.AutoSize = true;
            this.labelMLinkHoeheMax.Location = new System.Drawing.Point(170, 85);
            this.labelMLinkHoeheMax.Name = "labelMLinkHoeheMax";
            this.labelMLinkHoeheMax.Text = "Höhe max.:";
            // 
            // comboBoxMLinkAdresseHoeheMax
            // 
            this.comboBoxMLinkAdresseHoeheMax.Items.AddRange(new object[] { "--", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBoxMLinkAdresseHoeheMax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMLinkAdresseHoeheMax.Location = new System.Drawing.Point(265, 82);
            this.comboBoxMLinkAdresseHoeheMax.Size = new System.Drawing.Size(55, 21);
            this.comboBoxMLinkAdresseHoeheMax.Name = "comboBoxMLinkAdresseHoeheMax";
            this.comboBoxMLinkAdresseHoeheMax.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelMLinkULSpannung
            // 
            this.labelMLinkULSpannung.AutoSize = true;
            this.labelMLinkULSpannung.Location = new System.Drawing.Point(170, 115);
            this.labelMLinkULSpannung.Name = "labelMLinkULSpannung";
            this.labelMLinkULSpannung.Text = "UL Spannung:";
            // 
            // comboBoxMLinkAdresseULSpannung
            // 
            this.comboBoxMLinkAdresseULSpannung.Items.AddRange(new object[] { "--", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBoxMLinkAdresseULSpannung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMLinkAdresseULSpannung.Location = new System.Drawing.Point(265, 112);
            this.comboBoxMLinkAdresseULSpannung.Size = new System.Drawing.Size(55, 21);
            this.comboBoxMLinkAdresseULSpannung.Name = "comboBoxMLinkAdresseULSpannung";
            this.comboBoxMLinkAdresseULSpannung.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelMLinkULStrom
            // 
            this.labelMLinkULStrom.AutoSize = true;
            this.labelMLinkULStrom.Location = new System.Drawing.Point(170, 145);
            this.labelMLinkULStrom.Name = "labelMLinkULStrom";
            this.labelMLinkULStrom.Text = "UL Strom:";
            // 
            // comboBoxMLinkAdresseULStrom
            // 
            this.comboBoxMLinkAdresseULStrom.Items.AddRange(new object[] { "--", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBoxMLinkAdresseULStrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMLinkAdresseULStrom.Location = new System.Drawing.Point(265, 142);
            this.comboBoxMLinkAdresseULStrom.Size = new System.Drawing.Size(55, 21);
            this.comboBoxMLinkAdresseULStrom.Name = "comboBoxMLinkAdresseULStrom";
            this.comboBoxMLinkAdresseULStrom.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelMLinkULDrehzahl
            // 
            this.labelMLinkULDrehzahl.AutoSize = true;
            this.labelMLinkULDrehzahl.Location = new System.Drawing.Point(330, 25);
            this.labelMLinkULDrehzahl.Name = "labelMLinkULDrehzahl";
            this.labelMLinkULDrehzahl.Text = "UL Drehzahl:";
            // 
            // comboBoxMLinkAdresseULDrehzahl
            // 
            this.comboBoxMLinkAdresseULDrehzahl.Items.AddRange(new object[] { "--", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBoxMLinkAdresseULDrehzahl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMLinkAdresseULDrehzahl.Location = new System.Drawing.Point(425, 22);
            this.comboBoxMLinkAdresseULDrehzahl.Size = new System.Drawing.Size(55, 21);
            this.comboBoxMLinkAdresseULDrehzahl.Name = "comboBoxMLinkAdresseULDrehzahl";
            this.comboBoxMLinkAdresseULDrehzahl.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelMLinkULKapazitaet
            // 
            this.labelMLinkULKapazitaet.AutoSize = true;
            this.labelMLinkULKapazitaet.Location = new System.Drawing.Point(330, 55);
            this.labelMLinkULKapazitaet.Name = "labelMLinkULKapazitaet";
            this.labelMLinkULKapazitaet.Text = "UL Kapazität:";
            // 
            // comboBoxMLinkAdresseULKapazitaet
            // 
            this.comboBoxMLinkAdresseULKapazitaet.Items.AddRange(new object[] { "--", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBoxMLinkAdresseULKapazitaet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMLinkAdresseULKapazitaet.Location = new System.Drawing.Point(425, 52);
            this.comboBoxMLinkAdresseULKapazitaet.Size = new System.Drawing.Size(55, 21);
            this.comboBoxMLinkAdresseULKapazitaet.Name = "comboBoxMLinkAdresseULKapazitaet";
            this.comboBoxMLinkAdresseULKapazitaet.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelMLinkFlugrichtung
            // 
            this.labelMLinkFlugrichtung.AutoSize = true;
            this.labelMLinkFlugrichtung.Location = new System.Drawing.Point(330, 85);
            this.labelMLinkFlugrichtung.Name = "labelMLinkFlugrichtung";
            this.labelMLinkFlugrichtung.Text = "Flugrichtung:";
            // 
            // comboBoxMLinkAdresseFlugrichtung
            // 
            this.comboBoxMLinkAdresseFlugrichtung.Items.AddRange(new object[] { "--", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBoxMLinkAdresseFlugrichtung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMLinkAdresseFlugrichtung.Location = new System.Drawing.Point(425, 82);
            this.comboBoxMLinkAdresseFlugrichtung.Size = new System.Drawing.Size(55, 21);
            this.comboBoxMLinkAdresseFlugrichtung.Name = "comboBoxMLinkAdresseFlugrichtung";
            this.comboBoxMLinkAdresseFlugrichtung.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelMLinkRichtung_relativ
            // 
            this.labelMLinkRichtung_relativ.AutoSize = true;
            this.labelMLinkRichtung_relativ.Location = new System.Drawing.Point(330, 115);
            this.labelMLinkRichtung_relativ.Name = "labelMLinkRichtung_relativ";
            this.labelMLinkRichtung_relativ.Text = "Richtung rel.:";
            // 
            // comboBoxMLinkAdresseRichtung_relativ
            // 
            this.comboBoxMLinkAdresseRichtung_relativ.Items.AddRange(new object[] { "--", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBoxMLinkAdresseRichtung_relativ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMLinkAdresseRichtung_relativ.Location = new System.Drawing.Point(425, 112);
            this.comboBoxMLinkAdresseRichtung_relativ.Size = new System.Drawing.Size(55, 21);
            this.comboBoxMLinkAdresseRichtung_relativ.Name = "comboBoxMLinkAdresseRichtung_relativ";
            this.comboBoxMLinkAdresseRichtung_relativ.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelMLinkHoehengewinn
            // 
            this.labelMLinkHoehengewinn.AutoSize = true;
            this.labelMLinkHoehengewinn.Location = new System.Drawing.Point(330, 145);
            this.labelMLinkHoehengewinn.Name = "labelMLinkHoehengewinn";
            this.labelMLinkHoehengewinn.Text = "Höhengewinn:";
            // 
            // comboBoxMLinkAdresseHoehengewinn
            // 
            this.comboBoxMLinkAdresseHoehengewinn.Items.AddRange(new object[] { "--", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.comboBoxMLinkAdresseHoehengewinn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMLinkAdresseHoehengewinn.Location = new System.Drawing.Point(425, 142);
            this.comboBoxMLinkAdresseHoehengewinn.Size = new System.Drawing.Size(55, 21);
            this.comboBoxMLinkAdresseHoehengewinn.Name = "comboBoxMLinkAdresseHoehengewinn";
            this.comboBoxMLinkAdresseHoehengewinn.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // groupBoxJetiEXWerte
            // 
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX2);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX3);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX4);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX5);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX6);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX7);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX8);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX9);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX10);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX11);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX12);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX13);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX14);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX15);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX16);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX17);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX18);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX19);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX20);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX21);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX22);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX23);
            this.groupBoxJetiEXWerte.Controls.Add(this.checkBoxJetiEX24);
            this.groupBoxJetiEXWerte.Controls.Add(this.labelJetiEXWerteaktiviert);
            this.groupBoxJetiEXWerte.Location = new System.Drawing.Point(496, 236);
            this.groupBoxJetiEXWerte.Size = new System.Drawing.Size(484, 180);
            this.groupBoxJetiEXWerte.Visible = false;
            this.groupBoxJetiEXWerte.Name = "groupBoxJetiEXWerte";
            this.groupBoxJetiEXWerte.Text = "Jeti EX Werte";
            // 
            // checkBoxJetiEX2
            // 
            this.checkBoxJetiEX2.AutoSize = true;
            this.checkBoxJetiEX2.Location = new System.Drawing.Point(10, 20);
            this.checkBoxJetiEX2.Name = "checkBoxJetiEX2";
            this.checkBoxJetiEX2.Text = "Wert 2";
            this.checkBoxJetiEX2.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX3
            // 
            this.checkBoxJetiEX3.AutoSize = true;
            this.checkBoxJetiEX3.Location = new System.Drawing.Point(10, 44);
            this.checkBoxJetiEX3.Name = "checkBoxJetiEX3";
            this.checkBoxJetiEX3.Text = "Wert 3";
            this.checkBoxJetiEX3.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX4
            // 
            this.checkBoxJetiEX4.AutoSize = true;
            this.checkBoxJetiEX4.Location = new System.Drawing.Point(10, 68);
            this.checkBoxJetiEX4.Name = "checkBoxJetiEX4";
            this.checkBoxJetiEX4.Text = "Wert 4";
            this.checkBoxJetiEX4.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX5
            // 
            this.checkBoxJetiEX5.AutoSize = true;
            this.checkBoxJetiEX5.Location = new System.Drawing.Point(10, 92);
            this.checkBoxJetiEX5.Name = "checkBoxJetiEX5";
            this.checkBoxJetiEX5.Text = "Wert 5";
            this.checkBoxJetiEX5.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX6
            // 
            this.checkBoxJetiEX6.AutoSize = true;
            this.checkBoxJetiEX6.Location = new System.Drawing.Point(10, 116);
            this.checkBoxJetiEX6.Name = "checkBoxJetiEX6";
            this.checkBoxJetiEX6.Text = "Wert 6";
            this.checkBoxJetiEX6.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX7
            // 
            this.checkBoxJetiEX7.AutoSize = true;
            this.checkBoxJetiEX7.Location = new System.Drawing.Point(10, 140);
            this.checkBoxJetiEX7.Name = "checkBoxJetiEX7";
            this.checkBoxJetiEX7.Text = "Wert 7";
            this.checkBoxJetiEX7.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX8
            // 
            this.checkBoxJetiEX8.AutoSize = true;
            this.checkBoxJetiEX8.Location = new System.Drawing.Point(128, 20);
            this.checkBoxJetiEX8.Name = "checkBoxJetiEX8";
            this.checkBoxJetiEX8.Text = "Wert 8";
            this.checkBoxJetiEX8.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX9
            // 
            this.checkBoxJetiEX9.AutoSize = true;
            this.checkBoxJetiEX9.Location = new System.Drawing.Point(128, 44);
            this.checkBoxJetiEX9.Name = "checkBoxJetiEX9";
            this.checkBoxJetiEX9.Text = "Wert 9";
            this.checkBoxJetiEX9.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX10
            // 
            this.checkBoxJetiEX10.AutoSize = true;
            this.checkBoxJetiEX10.Location = new System.Drawing.Point(128, 68);
            this.checkBoxJetiEX10.Name = "checkBoxJetiEX10";
            this.checkBoxJetiEX10.Text = "Wert 10";
            this.checkBoxJetiEX10.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX11
            // 
            this.checkBoxJetiEX11.AutoSize = true;
            this.checkBoxJetiEX11.Location = new System.Drawing.Point(128, 92);
            this.checkBoxJetiEX11.Name = "checkBoxJetiEX11";
            this.checkBoxJetiEX11.Text = "Wert 11";
            this.checkBoxJetiEX11.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX12
            // 
            this.checkBoxJetiEX12.AutoSize = true;
            this.checkBoxJetiEX12.Location = new System.Drawing.Point(128, 116);
            this.checkBoxJetiEX12.Name = "checkBoxJetiEX12";
            this.checkBoxJetiEX12.Text = "Wert 12";
            this.checkBoxJetiEX12.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX13
            // 
            this.checkBoxJetiEX13.AutoSize = true;
            this.checkBoxJetiEX13.Location = new System.Drawing.Point(128, 140);
            this.checkBoxJetiEX13.Name = "checkBoxJetiEX13";
            this.checkBoxJetiEX13.Text = "Wert 13";
            this.checkBoxJetiEX13.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX14
            // 
            this.checkBoxJetiEX14.AutoSize = true;
            this.checkBoxJetiEX14.Location = new System.Drawing.Point(246, 20);
            this.checkBoxJetiEX14.Name = "checkBoxJetiEX14";
            this.checkBoxJetiEX14.Text = "Wert 14";
            this.checkBoxJetiEX14.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX15
            // 
            this.checkBoxJetiEX15.AutoSize = true;
            this.checkBoxJetiEX15.Location = new System.Drawing.Point(246, 44);
            this.checkBoxJetiEX15.Name = "checkBoxJetiEX15";
            this.checkBoxJetiEX15.Text = "Wert 15";
            this.checkBoxJetiEX15.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX16
            // 
            this.checkBoxJetiEX16.AutoSize = true;
            this.checkBoxJetiEX16.Location = new System.Drawing.Point(246, 68);
            this.checkBoxJetiEX16.Name = "checkBoxJetiEX16";
            this.checkBoxJetiEX16.Text = "Wert 16";
            this.checkBoxJetiEX16.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX17
            // 
            this.checkBoxJetiEX17.AutoSize = true;
            this.checkBoxJetiEX17.Location = new System.Drawing.Point(246, 92);
            this.checkBoxJetiEX17.Name = "checkBoxJetiEX17";
            this.checkBoxJetiEX17.Text = "Wert 17";
            this.checkBoxJetiEX17.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX18
            // 
            this.checkBoxJetiEX18.AutoSize = true;
            this.checkBoxJetiEX18.Location = new System.Drawing.Point(246, 116);
            this.checkBoxJetiEX18.Name = "checkBoxJetiEX18";
            this.checkBoxJetiEX18.Text = "Wert 18";
            this.checkBoxJetiEX18.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX19
            // 
            this.checkBoxJetiEX19.AutoSize = true;
            this.checkBoxJetiEX19.Location = new System.Drawing.Point(246, 140);
            this.checkBoxJetiEX19.Name = "checkBoxJetiEX19";
            this.checkBoxJetiEX19.Text = "Wert 19";
            this.checkBoxJetiEX19.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX20
            // 
            this.checkBoxJetiEX20.AutoSize = true;
            this.checkBoxJetiEX20.Location = new System.Drawing.Point(364, 20);
            this.checkBoxJetiEX20.Name = "checkBoxJetiEX20";
            this.checkBoxJetiEX20.Text = "Wert 20";
            this.checkBoxJetiEX20.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX21
            // 
            this.checkBoxJetiEX21.AutoSize = true;
            this.checkBoxJetiEX21.Location = new System.Drawing.Point(364, 44);
            this.checkBoxJetiEX21.Name = "checkBoxJetiEX21";
            this.checkBoxJetiEX21.Text = "Wert 21";
            this.checkBoxJetiEX21.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX22
            // 
            this.checkBoxJetiEX22.AutoSize = true;
            this.checkBoxJetiEX22.Location = new System.Drawing.Point(364, 68);
            this.checkBoxJetiEX22.Name = "checkBoxJetiEX22";
            this.checkBoxJetiEX22.Text = "Wert 22";
            this.checkBoxJetiEX22.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX23
            // 
            this.checkBoxJetiEX23.AutoSize = true;
            this.checkBoxJetiEX23.Location = new System.Drawing.Point(364, 92);
            this.checkBoxJetiEX23.Name = "checkBoxJetiEX23";
            this.checkBoxJetiEX23.Text = "Wert 23";
            this.checkBoxJetiEX23.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxJetiEX24
            // 
            this.checkBoxJetiEX24.AutoSize = true;
            this.checkBoxJetiEX24.Location = new System.Drawing.Point(364, 116);
            this.checkBoxJetiEX24.Name = "checkBoxJetiEX24";
            this.checkBoxJetiEX24.Text = "Wert 24";
            this.checkBoxJetiEX24.CheckedChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // labelJetiEXWerteaktiviert
            // 
            this.labelJetiEXWerteaktiviert.AutoSize = true;
            this.labelJetiEXWerteaktiviert.Location = new System.Drawing.Point(10, 160);
            this.labelJetiEXWerteaktiviert.Name = "labelJetiEXWerteaktiviert";
            // 
            // labelIGCModus
            // 
            this.labelIGCModus.AutoSize = true;
            this.labelIGCModus.Location = new System.Drawing.Point(10, 15);
            this.labelIGCModus.Name = "labelIGCModus";
            this.labelIGCModus.Text = "IGC-Modus:";
            // 
            // comboBoxIGCModus
            // 
            this.comboBoxIGCModus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIGCModus.Location = new System.Drawing.Point(120, 12);
            this.comboBoxIGCModus.Size = new System.Drawing.Size(100, 21);
            this.comboBoxIGCModus.Name = "comboBoxIGCModus";
            this.comboBoxIGCModus.SelectedIndexChanged += new System.EventHandler(this.textChanged);
            // 
            // labelIGCHinweis
            // 
            this.labelIGCHinweis.AutoSize = true;
            this.labelIGCHinweis.Location = new System.Drawing.Point(10, 45);
            this.labelIGCHinweis.Name = "labelIGCHinweis";
            this.labelIGCHinweis.Text = "Der IGC-Modus gehört zur Einstellungsdatei und wird mit \"Sichern\" auf der Seite Einstellungen gespeichert.";
            // 
            // labelCOMPort
            // 
            this.labelCOMPort.AutoSize = true;
            this.labelCOMPort.Location = new System.Drawing.Point(10, 13);
            this.labelCOMPort.Name = "labelCOMPort";
            this.labelCOMPort.Text = "Port:";
            // 
            // comboBoxCOMPort
            // 
            this.comboBoxCOMPort.Location = new System.Drawing.Point(60, 10);
            this.comboBoxCOMPort.Size = new System.Drawing.Size(120, 21);
            this.comboBoxCOMPort.Name = "comboBoxCOMPort";
            // 
            // btnListPorts
            // 
            this.btnListPorts.Location = new System.Drawing.Point(190, 8);
            this.btnListPorts.Size = new System.Drawing.Size(150, 25);
            this.btnListPorts.Name = "btnListPorts";
            this.btnListPorts.Text = "GPS-Logger suchen";
            this.btnListPorts.Click += new System.EventHandler(this.btnListPorts_Click);
            // 
            // btnOpenPort
            // 
            this.btnOpenPort.Location = new System.Drawing.Point(350, 8);
            this.btnOpenPort.Size = new System.Drawing.Size(100, 25);
            this.btnOpenPort.Name = "btnOpenPort";
            this.btnOpenPort.Text = "öffnen";
            this.btnOpenPort.Click += new System.EventHandler(this.btnOpenPort_Click);
            // 
            // btnClosePort
            // 
            this.btnClosePort.Location = new System.Drawing.Point(460, 8);
            this.btnClosePort.Size = new System.Drawing.Size(100, 25);
            this.btnClosePort.Name = "btnClosePort";
            this.btnClosePort.Text = "schließen";
            this.btnClosePort.Click += new System.EventHandler(this.btnClosePort_Click);
            // 
            // textBoxComMessage
            // 
            this.textBoxComMessage.Location = new System.Drawing.Point(570, 10);
            this.textBoxComMessage.Size = new System.Drawing.Size(200, 20);
            this.textBoxComMessage.ReadOnly = true;
            this.textBoxComMessage.Name = "textBoxComMessage";
            // 
            // richTextBox_Hinweis_Stromversorgung
            // 
            this.richTextBox_Hinweis_Stromversorgung.Location = new System.Drawing.Point(10, 45);
            this.richTextBox_Hinweis_Stromversorgung.Size = new System.Drawing.Size(760, 50);
            this.richTextBox_Hinweis_Stromversorgung.ReadOnly = true;
            this.richTextBox_Hinweis_Stromversorgung.Name = "richTextBox_Hinweis_Stromversorgung";
            this.richTextBox_Hinweis_Stromversorgung.Text = "Bitte verbinden Sie den GPS-Logger über das USB-Interface mit dem PC und versorgen Sie ihn mit Strom (Empfängerakku). Wählen Sie dann den Port und \"öffnen\" oder lassen Sie den GPS-Logger suchen.";
            // 
            // richTextBoxLoggerAnzeige
            // 
            this.richTextBoxLoggerAnzeige.Font = new System.Drawing.Font("Courier New", 10F);
            this.richTextBoxLoggerAnzeige.Location = new System.Drawing.Point(10, 100);
            this.richTextBoxLoggerAnzeige.Size = new System.Drawing.Size(420, 260);
            this.richTextBoxLoggerAnzeige.ReadOnly = true;
            this.richTextBoxLoggerAnzeige.Name = "richTextBoxLoggerAnzeige";
            // 
            // btnPlus
            // 
            this.btnPlus.Location = new System.Drawing.Point(445, 100);
            this.btnPlus.Size = new System.Drawing.Size(80, 30);
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.Text = "+";
            this.btnPlus.Click += new System.EventHandler(this.btnPlus_Click);
            // 
            // btnMinus
            // 
            this.btnMinus.Location = new System.Drawing.Point(445, 135);
            this.btnMinus.Size = new System.Drawing.Size(80, 30);
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.Text = "-";
            this.btnMinus.Click += new System.EventHandler(this.btnMinus_Click);
            // 
            // btnEnt
            // 
            this.btnEnt.Location = new System.Drawing.Point(445, 170);
            this.btnEnt.Size = new System.Drawing.Size(80, 30);
            this.btnEnt.Name = "btnEnt";
            this.btnEnt.Text = "Enter";
            this.btnEnt.Click += new System.EventHandler(this.btnEnt_Click);
            // 
            // btnEsc
            // 
            this.btnEsc.Location = new System.Drawing.Point(445, 205);
            this.btnEsc.Size = new System.Drawing.Size(80, 30);
            this.btnEsc.Name = "btnEsc";
            this.btnEsc.Text = "Esc";
            this.btnEsc.Click += new System.EventHandler(this.btnEsc_Click);
            // 
            // btnComEnd
            // 
            this.btnComEnd.Location = new System.Drawing.Point(445, 330);
            this.btnComEnd.Size = new System.Drawing.Size(80, 30);
            this.btnComEnd.Name = "btnComEnd";
            this.btnComEnd.Text = "Beenden";
            this.btnComEnd.Click += new System.EventHandler(this.btnComEnd_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 710);
            this.Controls.Add(this.tabControlKonverter);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GPS-Konverter";
            this.tabControlKonverter.ResumeLayout(false);
            this.tabPageNmea.ResumeLayout(false);
            this.tabPageNmea.PerformLayout();
            this.tabPageEinstellungen.ResumeLayout(false);
            this.tabPageEinstellungen.PerformLayout();
            this.tabPageIGC.ResumeLayout(false);
            this.tabPageIGC.PerformLayout();
            this.tabPageCOM.ResumeLayout(false);
            this.tabPageCOM.PerformLayout();
            this.groupBoxOptionen.ResumeLayout(false);
            this.groupBoxOptionen.PerformLayout();
            this.groupBoxUpdates.ResumeLayout(false);
            this.groupBoxUpdates.PerformLayout();
            this.groupBoxEinstellungsdatei.ResumeLayout(false);
            this.groupBoxEinstellungsdatei.PerformLayout();
            this.groupBoxAllgemein.ResumeLayout(false);
            this.groupBoxAllgemein.PerformLayout();
            this.groupBoxAlarme.ResumeLayout(false);
            this.groupBoxAlarme.PerformLayout();
            this.groupBoxUniLogAlarme.ResumeLayout(false);
            this.groupBoxUniLogAlarme.PerformLayout();
            this.groupBoxM_Link_Adressen.ResumeLayout(false);
            this.groupBoxM_Link_Adressen.PerformLayout();
            this.groupBoxJetiEXWerte.ResumeLayout(false);
            this.groupBoxJetiEXWerte.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUTCZeitzone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVarioSchwelle_Steigen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVarioSchwelle_Sinken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVario_Faktor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlKonverter;
        private System.Windows.Forms.TabPage tabPageNmea;
        private System.Windows.Forms.TabPage tabPageEinstellungen;
        private System.Windows.Forms.TabPage tabPageIGC;
        private System.Windows.Forms.TabPage tabPageCOM;
        private System.Windows.Forms.Button btnOpenNmea;
        private System.Windows.Forms.TextBox txtBoxNmeaFile;
        private ZedGraph.ZedGraphControl zg1;
        private CommonLib.ZzzzRangeBar zzzzRangeBar1;
        private System.Windows.Forms.RadioButton radioButton_Hoehe_Graph;
        private System.Windows.Forms.RadioButton radioButton_Speed_Graph;
        private System.Windows.Forms.RadioButton radioButton_ENL_Graph;
        private System.Windows.Forms.Label labelDatei;
        private System.Windows.Forms.TextBox textBoxStartZeitTag;
        private System.Windows.Forms.TextBox textBoxStartzeit;
        private System.Windows.Forms.Label labelDateiBis;
        private System.Windows.Forms.TextBox textBoxEndeZeitTag;
        private System.Windows.Forms.TextBox textBoxEndezeit;
        private System.Windows.Forms.Label labelAuswahl;
        private System.Windows.Forms.TextBox textBoxStartManuellTag;
        private System.Windows.Forms.TextBox textBoxStartzeitmanuell;
        private System.Windows.Forms.Label labelAuswahlBis;
        private System.Windows.Forms.TextBox textBoxEndeManuellTag;
        private System.Windows.Forms.TextBox textBoxEndezeitmanuell;
        private System.Windows.Forms.Button buttonZeitZurück;
        private System.Windows.Forms.Label labelDauer;
        private System.Windows.Forms.TextBox textBoxDauerTag;
        private System.Windows.Forms.TextBox textBoxDauer;
        private System.Windows.Forms.Label labelStartHoehe;
        private System.Windows.Forms.TextBox textBoxStartHoehe;
        private System.Windows.Forms.Button buttonStartHZurück;
        private System.Windows.Forms.Label labelKommentar;
        private System.Windows.Forms.TextBox textBoxDateiKommentar;
        private System.Windows.Forms.Label labelFarbe;
        private System.Windows.Forms.ComboBox comboBoxFarbe;
        private System.Windows.Forms.Button btnAboutBox;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Button ParseButton;
        private System.Windows.Forms.Button btnCsv;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblMessages;
        private System.Windows.Forms.PictureBox pctElektoni;
        private System.Windows.Forms.GroupBox groupBoxOptionen;
        private System.Windows.Forms.CheckBox checkBoxGoogle;
        private System.Windows.Forms.CheckBox IconsLocal;
        private System.Windows.Forms.Label labelScale;
        private System.Windows.Forms.ComboBox combScale;
        private System.Windows.Forms.RadioButton radioButtonNormalNull;
        private System.Windows.Forms.RadioButton radioButtonRelativ;
        private System.Windows.Forms.Label labelMaximumDOP;
        private System.Windows.Forms.TextBox MaximumDOP;
        private System.Windows.Forms.Label labelMaximumError;
        private System.Windows.Forms.TextBox MaximumError;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox groupBoxUpdates;
        private System.Windows.Forms.CheckBox checkBoxSearchForOnlineUpdate;
        private System.Windows.Forms.CheckBox checkBoxSearchForFirmwareUpdate;
        private System.Windows.Forms.Button btnRunUpdateInteractive;
        private System.Windows.Forms.Button btnSearchFirmwareUpdate;
        private System.Windows.Forms.Label labelMMSmgps;
        private System.Windows.Forms.TextBox textBoxSmgps;
        private System.Windows.Forms.TextBox textBoxSmgpsMinima;
        private System.Windows.Forms.TextBox textBoxSmgpsMaxima;
        private System.Windows.Forms.Label labelMMMlink;
        private System.Windows.Forms.TextBox textBoxMlink;
        private System.Windows.Forms.TextBox textBoxMlinkMinima;
        private System.Windows.Forms.TextBox textBoxMlinkMaxima;
        private System.Windows.Forms.Label labelMMUnilog;
        private System.Windows.Forms.TextBox textBoxUnilog;
        private System.Windows.Forms.TextBox textBoxUnilogMinima;
        private System.Windows.Forms.TextBox textBoxUnilogMaxima;
        private System.Windows.Forms.GroupBox groupBoxEinstellungsdatei;
        private System.Windows.Forms.Label labelRot;
        private System.Windows.Forms.Label labelGelb;
        private System.Windows.Forms.Label labelGruen;
        private System.Windows.Forms.Button btnEinstSichern;
        private System.Windows.Forms.Button btnEinstDefault;
        private System.Windows.Forms.Button btnZuruecksetzen;
        private System.Windows.Forms.Button btnEinstAbbruch;
        private System.Windows.Forms.GroupBox groupBoxAllgemein;
        private System.Windows.Forms.Label labelTelemetrie;
        private System.Windows.Forms.ComboBox comboBoxTelemetrie_Auswahl;
        private System.Windows.Forms.Label labelFASSTestSlots;
        private System.Windows.Forms.Label labelSeriennummer;
        private System.Windows.Forms.TextBox textBoxSeriennummer;
        private System.Windows.Forms.Label labelFirmwareversion;
        private System.Windows.Forms.TextBox TextBoxFirmwareversion;
        private System.Windows.Forms.Label labelBetaversion;
        private System.Windows.Forms.Label labelDatenrate;
        private System.Windows.Forms.ComboBox comboBoxDatenrate;
        private System.Windows.Forms.Label labelStartmodus;
        private System.Windows.Forms.ComboBox comboBoxStartmodus;
        private System.Windows.Forms.Label labelUTCZeitzone;
        private System.Windows.Forms.NumericUpDown numericUpDownUTCZeitzone;
        private System.Windows.Forms.Label labelSommerzeit;
        private System.Windows.Forms.ComboBox comboBoxSommerzeit_automatisch;
        private System.Windows.Forms.Label labelVarioSteigen;
        private System.Windows.Forms.NumericUpDown numericUpDownVarioSchwelle_Steigen;
        private System.Windows.Forms.Label labelVarioSinken;
        private System.Windows.Forms.NumericUpDown numericUpDownVarioSchwelle_Sinken;
        private System.Windows.Forms.Label labelVarioFaktor;
        private System.Windows.Forms.NumericUpDown numericUpDownVario_Faktor;
        private System.Windows.Forms.Label labelVarioTon;
        private System.Windows.Forms.ComboBox comboBoxVarioTon;
        private System.Windows.Forms.Label labelEntfernungModus;
        private System.Windows.Forms.ComboBox comboBoxEntfernungModus;
        private System.Windows.Forms.Label labelStopmodus;
        private System.Windows.Forms.ComboBox comboBoxStopmodus;
        private System.Windows.Forms.Label labelMinMaxRx;
        private System.Windows.Forms.ComboBox comboBoxMin_Max_per_Rx;
        private System.Windows.Forms.GroupBox groupBoxAlarme;
        private System.Windows.Forms.CheckBox checkBoxHoehe;
        private System.Windows.Forms.TextBox textBoxHoehe;
        private System.Windows.Forms.CheckBox checkBoxSpeed;
        private System.Windows.Forms.TextBox textBoxSpeed;
        private System.Windows.Forms.CheckBox checkBoxEntfernung;
        private System.Windows.Forms.TextBox textBoxEntfernung;
        private System.Windows.Forms.CheckBox checkBoxStrecke;
        private System.Windows.Forms.MaskedTextBox maskedtextBoxStrecke;
        private System.Windows.Forms.CheckBox checkBoxRxSpannung;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxRxSpannung;
        private System.Windows.Forms.GroupBox groupBoxUniLogAlarme;
        private System.Windows.Forms.CheckBox checkBoxUlStrom;
        private System.Windows.Forms.TextBox textBoxUlStrom;
        private System.Windows.Forms.CheckBox checkBoxUlStartSpannung;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxUlStartSpannung;
        private System.Windows.Forms.CheckBox checkBoxUlSpannung;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxUlSpannung;
        private System.Windows.Forms.CheckBox checkBoxUlKapazitaet;
        private System.Windows.Forms.TextBox textBoxUlKapazitaet;
        private System.Windows.Forms.GroupBox groupBoxM_Link_Adressen;
        private System.Windows.Forms.Label labelMLinkVario;
        private System.Windows.Forms.ComboBox comboBoxMLinkAdresseVario;
        private System.Windows.Forms.Label labelMLinkSpeed;
        private System.Windows.Forms.ComboBox comboBoxMLinkAdresseSpeed;
        private System.Windows.Forms.Label labelMLinkRichtung;
        private System.Windows.Forms.ComboBox comboBoxMLinkAdresseRichtung;
        private System.Windows.Forms.Label labelMLinkHoehe;
        private System.Windows.Forms.ComboBox comboBoxMLinkAdresseHoehe;
        private System.Windows.Forms.Label labelMLinkEntfernung;
        private System.Windows.Forms.ComboBox comboBoxMLinkAdresseEntfernung;
        private System.Windows.Forms.Label labelMLinkStrecke;
        private System.Windows.Forms.ComboBox comboBoxMLinkAdresseStrecke;
        private System.Windows.Forms.Label labelMLinkSpeedMax;
        private System.Windows.Forms.ComboBox comboBoxMLinkAdresseSpeedMax;
        private System.Windows.Forms.Label labelMLinkHoeheMax;
        private System.Windows.Forms.ComboBox comboBoxMLinkAdresseHoeheMax;
        private System.Windows.Forms.Label labelMLinkULSpannung;
        private System.Windows.Forms.ComboBox comboBoxMLinkAdresseULSpannung;
        private System.Windows.Forms.Label labelMLinkULStrom;
        private System.Windows.Forms.ComboBox comboBoxMLinkAdresseULStrom;
        private System.Windows.Forms.Label labelMLinkULDrehzahl;
        private System.Windows.Forms.ComboBox comboBoxMLinkAdresseULDrehzahl;
        private System.Windows.Forms.Label labelMLinkULKapazitaet;
        private System.Windows.Forms.ComboBox comboBoxMLinkAdresseULKapazitaet;
        private System.Windows.Forms.Label labelMLinkFlugrichtung;
        private System.Windows.Forms.ComboBox comboBoxMLinkAdresseFlugrichtung;
        private System.Windows.Forms.Label labelMLinkRichtung_relativ;
        private System.Windows.Forms.ComboBox comboBoxMLinkAdresseRichtung_relativ;
        private System.Windows.Forms.Label labelMLinkHoehengewinn;
        private System.Windows.Forms.ComboBox comboBoxMLinkAdresseHoehengewinn;
        private System.Windows.Forms.GroupBox groupBoxJetiEXWerte;
        private System.Windows.Forms.CheckBox checkBoxJetiEX2;
        private System.Windows.Forms.CheckBox checkBoxJetiEX3;
        private System.Windows.Forms.CheckBox checkBoxJetiEX4;
        private System.Windows.Forms.CheckBox checkBoxJetiEX5;
        private System.Windows.Forms.CheckBox checkBoxJetiEX6;
        private System.Windows.Forms.CheckBox checkBoxJetiEX7;
        private System.Windows.Forms.CheckBox checkBoxJetiEX8;
        private System.Windows.Forms.CheckBox checkBoxJetiEX9;
        private System.Windows.Forms.CheckBox checkBoxJetiEX10;
        private System.Windows.Forms.CheckBox checkBoxJetiEX11;
        private System.Windows.Forms.CheckBox checkBoxJetiEX12;
        private System.Windows.Forms.CheckBox checkBoxJetiEX13;
        private System.Windows.Forms.CheckBox checkBoxJetiEX14;
        private System.Windows.Forms.CheckBox checkBoxJetiEX15;
        private System.Windows.Forms.CheckBox checkBoxJetiEX16;
        private System.Windows.Forms.CheckBox checkBoxJetiEX17;
        private System.Windows.Forms.CheckBox checkBoxJetiEX18;
        private System.Windows.Forms.CheckBox checkBoxJetiEX19;
        private System.Windows.Forms.CheckBox checkBoxJetiEX20;
        private System.Windows.Forms.CheckBox checkBoxJetiEX21;
        private System.Windows.Forms.CheckBox checkBoxJetiEX22;
        private System.Windows.Forms.CheckBox checkBoxJetiEX23;
        private System.Windows.Forms.CheckBox checkBoxJetiEX24;
        private System.Windows.Forms.Label labelJetiEXWerteaktiviert;
        private System.Windows.Forms.Label labelIGCModus;
        private System.Windows.Forms.ComboBox comboBoxIGCModus;
        private System.Windows.Forms.Label labelIGCHinweis;
        private System.Windows.Forms.Label labelCOMPort;
        private System.Windows.Forms.ComboBox comboBoxCOMPort;
        private System.Windows.Forms.Button btnListPorts;
        private System.Windows.Forms.Button btnOpenPort;
        private System.Windows.Forms.Button btnClosePort;
        private System.Windows.Forms.TextBox textBoxComMessage;
        private System.Windows.Forms.RichTextBox richTextBox_Hinweis_Stromversorgung;
        private System.Windows.Forms.RichTextBox richTextBoxLoggerAnzeige;
        private System.Windows.Forms.Button btnPlus;
        private System.Windows.Forms.Button btnMinus;
        private System.Windows.Forms.Button btnEnt;
        private System.Windows.Forms.Button btnEsc;
        private System.Windows.Forms.Button btnComEnd;
        private updateSystemDotNet.Controller.updateController upctrlMain;
    }
}
