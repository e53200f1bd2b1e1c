namespace _MapJob
{
    /// <summary>
    /// Lee un Int32 de buf desde offset: big-endian si bigEndian, si no little-endian.
    /// </summary>
    internal static class ByteOrderConverter
    {
        public static int ReadInt32(byte[] buf, int offset, bool bigEndian)
        {
            if (bigEndian)
            {
                return (buf[offset] << 24) | (buf[offset + 1] << 16) | (buf[offset + 2] << 8) | buf[offset + 3];
            }
            return buf[offset] | (buf[offset + 1] << 8) | (buf[offset + 2] << 16) | (buf[offset + 3] << 24);
        }
    }
}
