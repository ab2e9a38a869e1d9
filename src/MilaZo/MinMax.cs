namespace MilaZo
{
    /// <summary>
    /// Erlaubter Wertebereich eines Eingabefelds, nach dem Namen des Feldes.
    /// </summary>
    public class MinMax
    {
        public string Name { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }

        public MinMax(string name, int min, int max)
        {
            Name = name;
            Min = min;
            Max = max;
        }
    }
}
