namespace GPS_Konverter.Properties
{
    /// <summary>
    /// Die Optionen des Programms (Benutzereinstellungen). Farben sind sechs Hex-Ziffern ohne '#',
    /// Schalter "0"/"1" oder "ja"/"nein"; ein leerer PathToIni lässt beim ersten Mal nach der
    /// Speicherkarte fragen.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string Google
        {
            get
            {
                return ((string)(this["Google"]));
            }
            set
            {
                this["Google"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ffffff")]
        public string HeightLineColor
        {
            get
            {
                return ((string)(this["HeightLineColor"]));
            }
            set
            {
                this["HeightLineColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ffaa00")]
        public string HeightPolyStyleColor
        {
            get
            {
                return ((string)(this["HeightPolyStyleColor"]));
            }
            set
            {
                this["HeightPolyStyleColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("mittel")]
        public string DetailIconStyleScale
        {
            get
            {
                return ((string)(this["DetailIconStyleScale"]));
            }
            set
            {
                this["DetailIconStyleScale"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.00")]
        public string DirectionIconStyleScale
        {
            get
            {
                return ((string)(this["DirectionIconStyleScale"]));
            }
            set
            {
                this["DirectionIconStyleScale"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public string DirectionIconFreq
        {
            get
            {
                return ((string)(this["DirectionIconFreq"]));
            }
            set
            {
                this["DirectionIconFreq"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ComPort
        {
            get
            {
                return ((string)(this["ComPort"]));
            }
            set
            {
                this["ComPort"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public string MaximumDOP
        {
            get
            {
                return ((string)(this["MaximumDOP"]));
            }
            set
            {
                this["MaximumDOP"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public string MaximumError
        {
            get
            {
                return ((string)(this["MaximumError"]));
            }
            set
            {
                this["MaximumError"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PathToIni
        {
            get
            {
                return ((string)(this["PathToIni"]));
            }
            set
            {
                this["PathToIni"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("relativeToGround")]
        public string Hoehe
        {
            get
            {
                return ((string)(this["Hoehe"]));
            }
            set
            {
                this["Hoehe"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string IconsLocal
        {
            get
            {
                return ((string)(this["IconsLocal"]));
            }
            set
            {
                this["IconsLocal"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("nein")]
        public string SearchForOnlineUpdate
        {
            get
            {
                return ((string)(this["SearchForOnlineUpdate"]));
            }
            set
            {
                this["SearchForOnlineUpdate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("nein")]
        public string SearchForFirmwareUpdate
        {
            get
            {
                return ((string)(this["SearchForFirmwareUpdate"]));
            }
            set
            {
                this["SearchForFirmwareUpdate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int minSatelliten
        {
            get
            {
                return ((int)(this["minSatelliten"]));
            }
            set
            {
                this["minSatelliten"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int minFix
        {
            get
            {
                return ((int)(this["minFix"]));
            }
            set
            {
                this["minFix"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public double maxHDOP
        {
            get
            {
                return ((double)(this["maxHDOP"]));
            }
            set
            {
                this["maxHDOP"] = value;
            }
        }
    }
}
