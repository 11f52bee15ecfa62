/*
 * Serializable version stamp; a new instance carries the current main and minor numbers, 5 and 0,
 * which the public setters can replace.
 */
using System;

namespace ValbeRix
{
    [Serializable]
    public class HistSerializationVersion
    {
        public const int CurrentMainVersion = 5;
        public const int CurrentMinorVersion = 0;

        public HistSerializationVersion()
        {
            this.MainVersion = CurrentMainVersion;
            this.MinorVersion = CurrentMinorVersion;
        }

        public int MainVersion { get; set; }
        public int MinorVersion { get; set; }
    }
}
