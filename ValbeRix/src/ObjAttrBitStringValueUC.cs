namespace ValbeRix
{
    /// <summary>
    /// Attribute editor user control for the BACnetBitStringValue object class: the controls of the
    /// octet string value editor (names, present value with its priority array, status).
    /// </summary>
    public class ObjAttrBitStringValueUC : ObjAttrOctetStringValueUC
    {
        public ObjAttrBitStringValueUC()
        {
        }

        public ObjAttrBitStringValueUC(bool selectCmdPrioTab)
            : base(selectCmdPrioTab)
        {
        }
    }
}
