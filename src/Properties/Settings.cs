namespace GPS_Konverter.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono schreibt Werte, die noch auf ihrer Vorgabe stehen, leer in die user.config; beim
        /// nächsten Start wären dann etwa die Farben leer. Jeder Wert wird deshalb vor dem Speichern
        /// einmal gesetzt.
        /// </summary>
        public override void Save()
        {
            foreach (global::System.Configuration.SettingsProperty eigenschaft in this.Properties)
            {
                this[eigenschaft.Name] = this[eigenschaft.Name];
            }
            base.Save();
        }
    }
}
