using BACnet.Types;
using Lannonex.Data;
using Xunit;

namespace ValbeRix.Tests.LannonexData {
    /// <summary>
    /// A date entered for a schedule or calendar is accepted only up to the last day of its month.
    /// </summary>
    public class LannonexDateTests {
        [Fact]
        public void DayOfMonthStopsAtTheLastDayOfTheMonth() {
            Assert.True(new LannonexDate(2024, BACnetMonth.February, 29, BACnetDayOfWeek.THURSDAY).IsValidDate(false));
            Assert.False(new LannonexDate(2023, BACnetMonth.February, 29, BACnetDayOfWeek.WEDNESDAY).IsValidDate(false));
            Assert.False(new LannonexDate(2023, BACnetMonth.April, 31, BACnetDayOfWeek.Monday).IsValidDate(false));
        }
    }
}
