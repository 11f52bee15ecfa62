using ALROREN.Collections.Generic;
using BACnet.Types;
using Lannonex.Data;
using Xunit;

namespace ValbeRix.Tests.Part001 {
    /// <summary>
    /// The group-member list keeps its rows keyed by object property references without an array
    /// index, and finds a row again from a read result, whose index is -1 for the whole property.
    /// </summary>
    public class GroupMemberReferenceTests {
        [Fact]
        public void ResultWithoutIndexFindsTheListedMember() {
            var ai1 = new LannonexObjectIdentifier(BACnetObjectType.OBJECT_ANALOG_INPUT, 1);
            var ai2 = new LannonexObjectIdentifier(BACnetObjectType.OBJECT_ANALOG_INPUT, 2);
            var rows = new SortedArrayList<LannonexObjPropReference>(true, null, false);
            // As the list fills its rows: a property listed twice for one object gets one row.
            foreach (var key in new[] {
                    new LannonexObjPropReference(ai2, BACnetPropertyID.PresentValue),
                    new LannonexObjPropReference(ai1, BACnetPropertyID.PresentValue),
                    new LannonexObjPropReference(ai1, BACnetPropertyID.Description),
                    new LannonexObjPropReference(ai1, BACnetPropertyID.PresentValue) }) {
                if (rows.BinarySearch(key) < 0)
                    rows.Add(key);
            }

            Assert.Equal(3, rows.Count);
            int found = rows.BinarySearch(new LannonexObjPropReference(ai1, BACnetPropertyID.PresentValue, -1));
            Assert.True(found >= 0);
            Assert.Equal(ai1, rows[found].ObjectID);
            Assert.Equal(BACnetPropertyID.PresentValue, rows[found].PropertyID);
            Assert.True(rows.BinarySearch(new LannonexObjPropReference(ai2, BACnetPropertyID.Description, -1)) < 0);
            Assert.True(rows.BinarySearch(new LannonexObjPropReference(ai1, BACnetPropertyID.PresentValue, 3)) < 0);
        }
    }
}
