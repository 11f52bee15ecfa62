using ALROREN.Database;
using BACnet.Types;
using Xunit;

namespace ValbeRix.Tests.ALROREN_Database
{
  public class OdbObjectTests
  {
    /// <summary>
    /// The schedule editor (ObjAttrScheduleUC) writes a binary, multistate or analog value by the
    /// type of the referenced object: each type family is told apart from the others.
    /// </summary>
    [Fact]
    public void ObjectTypeFamilies_AreToldApart()
    {
      Assert.True(OdbObject.IsBinaryObjType(BACnetObjectType.OBJECT_BINARY_VALUE));
      Assert.False(OdbObject.IsBinaryObjType(BACnetObjectType.OBJECT_MULTI_STATE_INPUT));
      Assert.True(OdbObject.IsMultistateObjType(BACnetObjectType.OBJECT_MULTI_STATE_VALUE));
      Assert.False(OdbObject.IsMultistateObjType(BACnetObjectType.OBJECT_ANALOG_VALUE));
      Assert.True(OdbObject.IsAnalogObjType(BACnetObjectType.OBJECT_PULSE_CONVERTER));
      Assert.False(OdbObject.IsAnalogObjType(BACnetObjectType.OBJECT_BINARY_OUTPUT));
    }
  }
}
