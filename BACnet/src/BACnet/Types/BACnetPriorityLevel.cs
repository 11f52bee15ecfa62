/*
 * Valid priority levels span 1 to 16; the named levels lie inside that range, with Default at 16.
 */
namespace BACnet.Types
{
    public static class BACnetPriorityLevel
    {
        public const int MinValue = 1;
        public const int MaxValue = 0x10;
        public const int MaxLevels = 0x10;
        public const int ManualLifeSafety = 1;
        public const int AutoLifeSafety = 2;
        public const int CriticalEquipCtrl = 5;
        public const int MinimumOff = 6;
        public const int ManualOperator = 8;
        public const int Default = 0x10;
        /// <summary>
        /// -1 lies outside 1..16, so it never equals a valid level.
        /// </summary>
        public const int Void = -1;
    }
}
