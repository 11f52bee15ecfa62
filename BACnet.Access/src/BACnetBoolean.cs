namespace BACnet.Access
{
    /// <summary>
    /// Converts between the native one-byte boolean and Boolean.
    /// </summary>
    public static class BACnetBoolean
    {
        public static bool FromBoolean(byte value)
        {
            return value != 0;
        }

        public static byte ToBoolean(bool value)
        {
            return value ? (byte)1 : (byte)0;
        }
    }
}
