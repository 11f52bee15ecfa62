using BACnet.Types;

namespace Lannonex.Data {
    /// <summary>
    /// Named view of a BACnetDaysOfWeek bit string: bit 0 is Monday, bit 6 Sunday.
    /// </summary>
    public interface ILannonexDayOfWeekBits {
        bool IsMonday { get; set; }
        bool IsTuesday { get; set; }
        bool IsWednesday { get; set; }
        bool IsThursday { get; set; }
        bool IsFriday { get; set; }
        bool IsSaturday { get; set; }
        bool IsSunday { get; set; }

        /// <summary>All seven days as one flags value.</summary>
        BACnetDayOfWeek DaysOfWeek { get; set; }
    }

    /// <summary>
    /// Named view of a BACnetEventTransitionBits bit string: to-offnormal, to-fault, to-normal.
    /// </summary>
    public interface ILannonexEventTransitionBits {
        bool ToOffNormal { get; set; }
        bool ToFault { get; set; }
        bool ToNormal { get; set; }

        /// <summary>The three transitions as one flags value.</summary>
        BACnetEventTransitions EventTransitions { get; set; }
    }

    /// <summary>
    /// Named view of a BACnetLimitEnable bit string: low limit, high limit.
    /// </summary>
    public interface ILannonexLimitEnableBits {
        bool LowLimitEnable { get; set; }
        bool HighLimitEnable { get; set; }
    }

    /// <summary>
    /// Named view of a trend log's BACnetLogStatus bit string.
    /// </summary>
    public interface ILannonexLogStatusBits {
        bool LogDisabled { get; set; }
        bool BufferPurged { get; set; }
        bool LogInterrupted { get; set; }
    }

    /// <summary>
    /// Named view of an event log's BACnetLogStatus bit string.
    /// </summary>
    public interface ILannonexEventLogStatusBits {
        bool LogDisabled { get; set; }
        bool BufferPurged { get; set; }
        bool LogInterrupted { get; set; }
    }
}
