namespace ValbeRix
{
    /// <summary>
    /// Attribute editor user control for the BACnetCharacterStringValue object class: the controls of the
    /// octet string value editor (names, present value with its priority array, status).
    /// </summary>
    public class ObjAttrCharacterStringValueUC : ObjAttrOctetStringValueUC
    {
        public ObjAttrCharacterStringValueUC()
        {
        }

        public ObjAttrCharacterStringValueUC(bool selectCmdPrioTab)
            : base(selectCmdPrioTab)
        {
        }
    }
}
