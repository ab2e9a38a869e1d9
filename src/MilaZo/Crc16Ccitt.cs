/*
 * Computes a 16-bit table-driven CRC, high bit first: the constructor builds the 256-entry table
 * from poly and stores the chosen start value, which ComputeChecksum then folds over the bytes
 * with one lookup per byte.
 */
namespace MilaZo
{
  public class Crc16Ccitt {
    const ushort poly = 4129;
    ushort[] table = new ushort[256];
    ushort initialValue = 0;

    public ushort ComputeChecksum(byte[] bytes)
    {
      ushort crc = this.initialValue;
      for(int i = 0; i < bytes.Length; ++i) {
        // The table index is the high byte of crc XORed with the input byte; the ushort cast drops
        // the bits shifted past 16.
        crc = (ushort)((crc << 8) ^ table[(crc >> 8) ^ (0xff & bytes[i])]);
      }
      return crc;
    }

    public byte[] ComputeChecksumBytes(byte[] bytes)
    {
      ushort crc = ComputeChecksum(bytes);
      return new byte[] {(byte)(crc >> 8), (byte)(crc & 0xff)};
    }

    public Crc16Ccitt(InitialCrcValue initialValue)
    {
      this.initialValue = (ushort)initialValue;
      ushort temp, a;
      for(int i = 0; i < table.Length; ++i) {
        temp = 0;
        a = (ushort)(i << 8);
        for(int j = 0; j < 8; ++j) {
          if (((temp ^ a) & 0x8000) != 0) {
            temp = (ushort)((temp << 1) ^ poly);
          } else {
            temp <<= 1;
          }
          a <<= 1;
        }
        table[i] = temp;
      }
    }
  }
}
