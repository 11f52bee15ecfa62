namespace ValbeRix
{
    /// <summary>
    /// A control of the object-attribute form. ObjAttrForm calls Init on each one it holds, nested
    /// controls first, and Closing on each when the form closes; ObjAttrUserControl implements it.
    /// </summary>
    public interface IObjAttrUC
    {
        void Init(ObjAttrInfo objAttrInfo, BACnetDevice bacnetDevice, IObjAttrForm iObjAttrForm);

        void Closing();
    }
}
