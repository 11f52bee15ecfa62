/*
 * Holds one process-wide demo flag, which stays false until internal code sets it.
 */
namespace Lannonex.Data
{
    internal static class LannonexDemoMode {

        static LannonexDemoMode() {
            DemoMode = false;
        }

        internal static bool DemoMode {
            get;
            set;
        }
    }
}
