/*
 * Declares the calls that object-attribute controls make on their host form. Property writes name
 * the target by BACnetPropertyID, and present-value writes take an optional command priority. Show
 * calls pass a list-valued property to the form. The string overloads take the value as entered
 * text, while the other overloads take it as a typed or Lannonex value.
 */
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    /// The form that hosts the object-attribute controls. The controls write their property values
    /// and open the detail dialogs through it; ObjAttrForm implements it.
    /// </summary>
    public interface IObjAttrForm
    {
        /// <summary>
        /// Because priority and showError have defaults, a caller passing only the property and the
        /// value gets a null priority and showError true.
        /// </summary>
        void WriteProperty(BACnetPropertyID propertyId, LannonexType value, int? priority = null, bool showError = true);

        void WriteRealProperty(BACnetPropertyID propertyId, string value);

        void WriteDoubleProperty(BACnetPropertyID propertyId, string value);

        void WriteUnsignedProperty(BACnetPropertyID propertyId, string value);

        void WriteIntegerProperty(BACnetPropertyID propertyId, string value);

        void WriteCharacterStringProperty(BACnetPropertyID propertyId, string value);

        void WritePresentValueReal(string presentValue, int? priority);

        void WritePresentValueEnumerated(int? presentValue, int? priority);

        // Called with the value alone, which writes without priority.
        void WritePresentValueUnsigned(uint? presentValue, int? priority = null);

        /// <summary>
        /// This overload has no default priority, so a call with one argument can only bind to the
        /// uint? overload above. That includes a lone null, which converts to both uint? and
        /// string.
        /// </summary>
        void WritePresentValueUnsigned(string presentValue, int? priority);

        void WritePresentValueDouble(string presentValue, int? priority);

        void WritePresentValueInteger(string presentValue, int? priority);

        void WritePresentValueCharacterString(string presentValue, int? priority);

        void WritePresentValue(LannonexType presentValue, int? priority);

        void WriteAlarmValue(bool active);

        void WritePolarity(bool normal);

        void ShowEventTimeStamps(LannonexArray<LannonexTimestamp> eventTimeStamps);

        void ShowEventMessageTexts(LannonexArray<LannonexCharString> eventMessageTexts);

        void ShowEventMessageTextsConfig(LannonexArray<LannonexCharString> eventMessageTextsConfig);

        void ShowBitStringValueBits(LannonexArray<LannonexCharString> bitText, LannonexBitString bitMask);

        void ShowVmacEntries(LannonexArray<LannonexVMACEntry> vmacEntries);

        void ShowRouterEntries(LannonexArray<LannonexRouterEntry> routerEntries);
    }
}
