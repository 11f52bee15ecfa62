namespace BACnet.Types
{
    /// <summary>
    /// Result code of a BVLC-Result message; zero is successful completion, the others are NAKs.
    /// </summary>
    public enum BACnetBvllResultCode
    {
        BvlcResultSuccessfulCompletion = 0
    }
}
