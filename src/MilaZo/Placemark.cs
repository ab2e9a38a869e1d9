namespace MilaZo
{
    /// <summary>
    /// Ein Punkt der Flugbahn mit den Werten aller Sensoren zu seiner Zeit. Ein neuer Punkt hat
    /// leere Texte, ein GPS1words mit einem leeren Feld (appendMinMax schreibt nur Punkte, deren
    /// GPS1words[0] gesetzt ist) und keine weiteren Wortlisten.
    /// </summary>
    public class Placemark
    {
        public string Time { get; set; }
        public string Speed { get; set; }
        public string Height { get; set; }
        public string Coordinates { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Special { get; set; }
        public string Special_Einheit { get; set; }
        public double Distance { get; set; }
        public double Bearing { get; set; }
        public double HDOP { get; set; }
        public int AnzahlSatelliten { get; set; }
        public int Fix { get; set; }
        public string[] GPS1words { get; set; }
        public string[] GPS2words { get; set; }
        public string[] Mlinkwords { get; set; }
        public string[] Unilogwords { get; set; }

        public Placemark()
        {
            Time = "";
            Speed = "";
            Height = "";
            Coordinates = "";
            Name = "";
            Description = "";
            Special = "";
            Special_Einheit = "";
            GPS1words = new string[1];
        }
    }
}
