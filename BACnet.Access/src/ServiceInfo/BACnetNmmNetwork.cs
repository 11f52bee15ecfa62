namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// 
    /// <para>BACnet object that represents the local machine's network link.
    /// </para>
    /// 
    /// </summary>
    public sealed class BACnetNmmNetwork : BACnetData
    {
        #region STRUCTURE_SIZE..................................................

        /// <summary>
        /// The size of the struct in memory.
        /// <para>Value: 1038</para>
        /// </summary>
        public const int StructSize = 1038;

        #endregion
    }
}
