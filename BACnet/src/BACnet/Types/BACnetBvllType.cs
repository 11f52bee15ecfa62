namespace BACnet.Types
{
    /// <summary>
    /// BVLC function codes of BACnet/IP (Annex J): 0 result, 1 write-BDT (the only message sent with
    /// data), 2 read-BDT to a BBMD, 3 its ack, 6 read-FDT to a foreign-device BBMD, 7 its ack.
    /// </summary>
    public enum BACnetBvllType
    {
        TypeBacnetBvllBdtAck = 0,
        BVLC_RESULT = 0,
        BvlcTypeBacnetIp = 1,
        BVLC_WRITE_BROADCAST_TABLE = 1,
        TypeBacnetBvllBDT = 2,
        BvlcTypeBroadcastManagementDevice = 2,
        TypeBacnetBvllReadBdtAck = 3,
        BVLC_READ_BROADCAST_TABLE_ACK = 3,
        BvlcTypeForeignDevice = 6,
        READ_FOREIGN_DEVICE_TABLE = 6,
        BVLC_READ_FOREIGN_DEVICE_TABLE_ACK = 7,
        READ_FOREIGN_DEVICE_TABLE_ACK = 7
    }
}
