namespace MilaZo
{
    /// <summary>
    /// Implicit values 0–2 in declaration order; reordering changes stored values.
    /// </summary>
    public enum PlacemarkMode
    {
        line,
        detail,
        max
    }
}
