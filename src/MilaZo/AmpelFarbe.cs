namespace MilaZo
{
    /// <summary>
    /// Members take implicit values 0, 1, 2; reordering changes them.
    /// </summary>
    public enum AmpelFarbe
    {
        Rot,
        Gelb,
        Gruen
    }
}
