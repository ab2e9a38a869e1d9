namespace MilaZo
{
    /// <summary>
    /// Ein Stil-Element der KML-Datei: Style ist der Name des Knotens, Text sein Inhalt.
    /// </summary>
    public class XmlStyle
    {
        public string Style { get; set; }
        public string Text { get; set; }

        public XmlStyle(string style, string text)
        {
            Style = style;
            Text = text;
        }
    }
}
