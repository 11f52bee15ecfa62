/*
 * Wraps a BACnet string built from a native pointer, a .NET string or a
 * LannonexOptionalCharString, and turns its text back into a LannonexOptionalCharString. Equality
 * goes by string type and text, and the reported data type is octet string.
 */
using System;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access
{
    public class BACnetOptionalString : BACnetString
    {
        public BACnetOptionalString()
        { }

        public BACnetOptionalString(IntPtr stringPtr)
            : base(stringPtr)
        { }

        public BACnetOptionalString(IntPtr stringPtr, string s, BACnetStringType type = BACnetStringType.ANSI_X34)
            : base(stringPtr, s, type)
        { }

        public BACnetOptionalString(string s, BACnetStringType type = BACnetStringType.ANSI_X34)
            : base(s, type)
        { }

        /// <summary>
        /// Only the wrapped value's text is taken; the encoding comes from the type argument,
        /// ANSI_X34 unless given.
        /// </summary>
        public BACnetOptionalString(LannonexOptionalCharString ocs, BACnetStringType type = BACnetStringType.ANSI_X34)
            : base(ocs.Value, type)
        { }

        /// <summary>
        /// Objects of other classes, plain BACnetString included, compare unequal even when type
        /// and text match.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            BACnetOptionalString ocs = obj as BACnetOptionalString;

            if (ocs == null)
                return false;

            if (this.StringType != ocs.StringType)
                return false;

            if (this.GetString() != ocs.GetString())
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // The hash is taken from the native data pointer.
            return DataPtr.GetHashCode();
        }

        public static LannonexOptionalCharString ToLannonexOptionalCharString(IntPtr stringPtr)
        {
            // The using block disposes the temporary wrapper after its text has been read into the
            // result.
            using (BACnetOptionalString name = new BACnetOptionalString(stringPtr))
            {
                return name.ToLannonexOptionalCharString();
            }
        }

        public LannonexOptionalCharString ToLannonexOptionalCharString()
        {
            return new LannonexOptionalCharString(this.GetString());
        }

        public override BACnetDataType DataType
        {
            get { return BACnetDataType.BACNET_DATA_TYPE_OCTET_STRING; }
        }
    }
}
