namespace _UbloxConf
{
    /// <summary>
    /// Buffers of the UBX GNSS exchange: Buffer1 takes a received CFG-GNSS reply, Buffer2 holds
    /// the frame to send, recividos counts the bytes received, and GNSSRx keeps the reply parsed.
    /// </summary>
    public class GpsBuffer
    {
        // The largest CFG-GNSS reply: 6 header bytes, 4 bytes, 255 blocks of 8 and 2 checksum bytes.
        public byte[] Buffer1 = new byte[6 + 4 + 255 * 8 + 2];
        // The CFG-GNSS frame with one block: 6 header bytes, 12 of payload and 2 checksum bytes.
        public byte[] Buffer2 = new byte[20];
        public int recividos;
        public GnssRx GNSSRx = new GnssRx();

        /// <summary>
        /// Puts the UBX checksum of Buffer2 right after its payload: summed from the class byte at
        /// 2 to the end of the payload, whose length is at 4 and 5; with 12 it lands at 18 and 19.
        /// </summary>
        public void CalcularChecksum()
        {
            int Longitud = (Buffer2[4] | (Buffer2[5] << 8)) + 6;
            byte CRC_A = 0;
            byte CRC_B = 0;
            for (int Posicion = 2; Posicion < Longitud; Posicion++)
            {
                CRC_A = (byte)(CRC_A + Buffer2[Posicion]);
                CRC_B = (byte)(CRC_B + CRC_A);
            }
            Buffer2[Longitud] = CRC_A;
            Buffer2[Longitud + 1] = CRC_B;
        }
    }

    /// <summary>
    /// A parsed CFG-GNSS reply: its header and one BlockGnss per configuration block.
    /// </summary>
    public class GnssRx
    {
        public byte msgVer;
        public byte numTrkChHw;
        public byte numTrkChUse;
        public byte numConfigBlocks;
        public BlockGnss[] BlockGnss1 = new BlockGnss[255];
    }
}
