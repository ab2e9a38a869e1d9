namespace MilaZo
{
    /// <summary>
    /// All values fit in 16 bits, so a ushort cast is lossless.
    /// </summary>
    public enum InitialCrcValue
    { 
        Zeros = 0x0000,
        NonZero1 = 0xffff,
        NonZero2 = 0x1d0f
    }
}
