namespace MilaZo
{
    /// <summary>
    /// Implicit values 0 and 1; inserting members shifts later values.
    /// </summary>
    public enum MinMaxArt
    {
        hight,
        speed
    }
}
