/*
 * Keeps the logger's settings as a packed binary struct and moves it to and from a settings file
 * in the folder PathToIni. read fills the struct from the file's bytes, checks a checksum over the
 * first 190 bytes against the stored one, and sets GlobalVar.GPS_Version from the hardware
 * version. write lays the struct out the same way and writes its first 190 bytes, followed by a
 * freshly computed checksum. The string arrays hold display texts by position, and the flags and
 * directory strings are plain state for callers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MilaZo
{
    [Serializable()]
    public class Einstellungen
    {
        /// <summary>
        /// Pack = 1 removes alignment padding, so the layout matches the file byte for byte at the
        /// offsets given in the field comments, 192 bytes in total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct struct_Einstellungen

        {

            public UInt16 u16_Seriennummer;            //0
            public UInt16 u16_Datenrate;		        //2
            public UInt16 u16_Startmodus;		    	   //4
            public Int16 i16_UTC_Zeitzone;		    //6
            public UInt16 u16_Einheiten;		    	//8
            public UInt16 u16_Vario_Schwelle_Steigen;   //10
            public UInt16 u16_Vario_Ton;		    	   //12
            public UInt16 u16_Stopmodus;		    	//14
            public UInt16 u16_Entfernung_Modus;	    //16
            public UInt16 u16_Vario_Schwelle_Sinken;   //18
            public UInt16 u16_Sommerzeit_automatisch;  //20
            public UInt16 u16_Telemetrie_Auswahl;	    //22
            public UInt16 u16_Min_Max_per_Rx;		    //24
            /// <summary>
            /// Without Pack = 1, this 4-byte field would be aligned to offset 28, shifting every
            /// later field by two bytes.
            /// </summary>
            public UInt32 u32_Jeti_EX_Ausblenden;	    //26
            public UInt16 u16_Vario_Faktor;             //30
            /// <summary>
            /// SizeConst fixes how many elements each array field marshals: 1 here and at i16_C, 10
            /// at i16_B, and 68 bytes at frei.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public Int16[] i16_A;		        		//32
            public UInt16 u16_Telemetrie_Alarme;	    //34
            public Int16 i16_Hoehe_Alarm;		    	//36
            public Int16 i16_Speed_Alarm;		    	//38
            public Int16 i16_Entfernung_Alarm;	    //40
            public Int16 i16_Rx_Spannung_Alarm;	    //42
            public Int16 i16_Strecke_Alarm;		    //44
            public Int16 i16_UL_Strom_Alarm;		    //46
            public Int16 i16_UL_Startspannung_Alarm;   //48
            public Int16 i16_UL_Spannung_Alarm;	    //50
            public Int16 i16_UL_Kapazitaet_Alarm;	    //52
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public Int16[] i16_B;    				//54
            public UInt16 u16_M_Link_Adresse_Vario;    //74
            public UInt16 u16_M_Link_Adresse_Speed;    //76
            public UInt16 u16_M_Link_Adresse_Richtung; //78
            public UInt16 u16_M_Link_Adresse_Hoehe;    //80
            public UInt16 u16_M_Link_Adresse_Entfernung;//82
            public UInt16 u16_M_Link_Adresse_Strecke;  //84
            public UInt16 u16_M_Link_Adresse_Speed_Max;//86
            public UInt16 u16_M_Link_Adresse_Hoehe_Max;//88
            public UInt16 u16_M_Link_Adresse_UL_Spannung;//90
            public UInt16 u16_M_Link_Adresse_UL_Strom; //92
            public UInt16 u16_M_Link_Adresse_UL_Drehzahl;//94
            public UInt16 u16_M_Link_Adresse_UL_Kapazitaet;//96
            public UInt16 u16_M_Link_Adresse_Flugrichtung;//98
            public UInt16 u16_M_Link_Adresse_Richtung_relativ;//100
            public UInt16 u16_M_Link_Adresse_Hoehengewinn;//102
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public Int16[] i16_C;				        //104
            public UInt16 u16_Firmwareversion;			//106
            public UInt16 u16_IGC_Modus;                //108
            public Byte u8_SBUS_Startslot_1;            //110
            public Byte u8_SBUS_Startslot_2;            //111
            public Byte u8_SBUS_Startslot_3;            //112
            public Byte u8_SBUS_Startslot_4;            //113
            public Byte u8_SBUS_Startslot_5;            //114
            public Byte u8_SBUS_Startslot_6;            //115
            public Byte u8_SBUS_Startslot_7;            //116
            public Byte u8_SBUS_Startslot_8;            //117
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
            public Byte[] frei;                         //118 - 185
            public UInt16 u16_Betaversion;              //186
            public UInt16 u16_Hardwareversion;          //188
            /// <summary>
            /// The last two bytes. read compares this field with the computed checksum, while write
            /// ignores it and writes a new checksum in its place.
            /// </summary>
            public UInt16 u16_Checksumme;               //190
        };

        /// <summary>
        /// The folder of the settings file; read and write both append a backslash and the fixed
        /// file name to it.
        /// </summary>
        private string pathToIni;

        public string PathToIni
        {
            get { return pathToIni; }
            set { pathToIni = value; }
        }

        /// <summary>
        /// Display texts for the settings choices, each array ordered by index; index 0 here is a
        /// prompt rather than a system.
        /// </summary>
        public string[] Telemetrie_Auswahl = { "bitte wählen!", "FASSTest", "JR DMSS", "HoTT", 
												"Jeti Duplex EX", "M-Link", "FrSky"};

        public string[] Datenraten = { "10 Hz", "5 Hz", "2 Hz", "1 Hz" };

        public string[] Startmodi = { "manuell", "3D-Fix", "> 20 m", "> 20 km/h" };

        public string[] Varioton = { "aus", "auf/ab", "auf", "ab" };

        public string[] IGCModus = { "aus", "ein" };

        public string[] EntfernungModus = { "3D", "2D" };

        public string[] Stopmodus = { "aus", "Landung" };

        public string[] Sommerzeit_automatisch = { "manuell", "auto" };

        public string[] Min_Max_per_Rx = { "aus", "ein" };

        /// <summary>
        /// Plain flags with no logic of their own; neither read nor write sets them.
        /// </summary>
        private bool changed;
        private bool gelesen;

        private string importDir;
        private string exportDir;
        private string searchForOnlineUpdate;
        private string searchForFirmwareUpdate;
        /// <summary>
        /// Held by value, so the Einstellung property returns a copy. To change one field, a caller
        /// copies the struct, edits it and assigns it back, while the array fields stay shared
        /// between copies.
        /// </summary>
        private struct_Einstellungen einstellung;

        #region Telemetrie-Variablenmaske:

        /// <summary>
        /// Single-bit flags that combine with |: HOEHE | SPEED gives 0x0003, and the highest bit,
        /// 0x0100, still fits in 16 bits.
        /// </summary>
        public enum TelemetrieAlarme
        {
            HOEHE = 0x0001,
            SPEED = 0x0002,
            ENTFERNUNG = 0x0004,
            STRECKE = 0x0008,
            RX_SPANNUNG = 0x0010,
            UL_STROM = 0x0020,
            UL_STARTSPANNUNG = 0x0040,
            UL_SPANNUNG = 0x0080,
            UL_KAPAZITAET = 0x0100
        }

        #endregion

        public string ImportDir
        {
            get { return importDir; }
            set { importDir = value; }
        }

        public string ExportDir
        {
            get { return exportDir; }
            set { exportDir = value; }
        }

        public string SearchForOnlineUpdate
        {
            get { return searchForOnlineUpdate; }
            set { searchForOnlineUpdate = value; }
        }

        public string SearchForFirmwareUpdate
        {
            get { return searchForFirmwareUpdate; }
            set { searchForFirmwareUpdate = value; }
        }

        public Einstellungen.struct_Einstellungen Einstellung
        {
            get { return einstellung; }
            set { einstellung = value; }
        }

        public bool Changed
        {
            get { return changed; }
            set { changed = value; }
        }

        public bool Gelesen
        {
            get { return gelesen; }
            set { gelesen = value; }
        }

        /// <summary>
        /// Fills and returns the passed object, not this one, but reads from this instance's
        /// PathToIni. Returns null on any exception, such as a missing file or a null argument.
        /// </summary>
        public Einstellungen read(Einstellungen myEinstellungen)
        {
            try
            {
                FileStream f = new FileStream(pathToIni + "\\BRITEVEX GPS-Logger.ini",FileMode.Open);

                // 192 bytes, the packed size of the struct.
                int numBytes = Marshal.SizeOf(typeof(struct_Einstellungen));
                byte[] data = new byte[numBytes];
                int amt = 0;
                int size = data.Length;
                // Read may return fewer bytes than asked, so the loop runs until the buffer is
                // full or the file ends. A short file leaves the rest zero: after 100 bytes, bytes
                // 100 to 191, including the stored checksum, stay 0.
                while (amt < size)
                {
                    int readBytes = f.Read(data, amt, size - amt);
                    if (readBytes <= 0)
                        break;
                    amt += readBytes;
                }

                // Pinning keeps the array from moving while PtrToStructure copies from its
                // address, and the handle is freed right after the copy.
                GCHandle pinnedHandle = GCHandle.Alloc(data, GCHandleType.Pinned);

                // Convert back into Object (stuff)
                myEinstellungen.Einstellung = (struct_Einstellungen)Marshal.PtrToStructure(pinnedHandle.AddrOfPinnedObject(), typeof(struct_Einstellungen));
                pinnedHandle.Free();

                Byte[] array = new Byte[190];

                // Only bytes 0 to 189 are checksummed, which leaves out the stored checksum at
                // bytes 190 and 191.
                System.Buffer.BlockCopy(data,0,array,0, 190);

                Crc16Ccitt crc16 = new Crc16Ccitt(InitialCrcValue.Zeros);

                int checksum = crc16.ComputeChecksum(array);


                // A mismatch only shows a message box; the settings are still returned.
                if (myEinstellungen.Einstellung.u16_Checksumme != checksum)
                {
                    MessageBox.Show("Falsche Checksumme!");
                }
                // A hardware version of 200 selects GPS version 2. Any other value, including 0
                // from a short file, selects 1.
                if (myEinstellungen.Einstellung.u16_Hardwareversion == 200)
                {
                    GlobalVar.GPS_Version = 2;
                }
                else
                {
                    GlobalVar.GPS_Version = 1;
                }
                f.Close();
                return myEinstellungen;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes myEinstellungen.Einstellung into this instance's PathToIni folder. Returns true
        /// once both streams are closed and false on any exception.
        /// </summary>
        public bool write(Einstellungen myEinstellungen)
        {
            try
            {
                // Create a BinaryWriter.
                FileStream f = new FileStream(pathToIni + "\\BRITEVEX GPS-Logger.ini", FileMode.Create);
                // FileMode.Create has already created or emptied the file, so its old contents are
                // gone even if a later step fails.
                BinaryWriter b = new System.IO.BinaryWriter(f);

                int numBytes = Marshal.SizeOf(typeof(struct_Einstellungen));
                byte[] data = new byte[numBytes];

                // StructureToPtr fills the pinned array in place, and false is passed because the
                // fresh zeroed buffer holds no earlier structure to free.
                GCHandle pinnedHandle = GCHandle.Alloc(data, GCHandleType.Pinned);

                // Convert Settings-Struct into byte-stream 
                Marshal.StructureToPtr(myEinstellungen.Einstellung, pinnedHandle.AddrOfPinnedObject(), false);
                pinnedHandle.Free();

                Byte[] array = new Byte[190];

                // This is the same 190-byte range that read checksums, so the file is laid out as
                // data followed by checksum.
                System.Buffer.BlockCopy(data, 0, array, 0, 190);

                b.Write(array);

                Crc16Ccitt crc16 = new Crc16Ccitt(InitialCrcValue.Zeros);

                int checksum = crc16.ComputeChecksum(array);

                // The int checksum is cut to 16 bits and written little-endian as bytes 190 and
                // 191, which read maps onto u16_Checksumme. The file totals 192 bytes, matching
                // read's buffer.
                b.Write((UInt16)checksum);
                b.Close();
                f.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// ASCII encoding writes one byte per character and turns each character above 127 into
        /// '?'.
        /// </summary>
        private byte[] StringToByteArray(string str)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetBytes(str);
        }
    }
}
