namespace ValbeRix
{
    /// <summary>
    /// One APDU rule of the plausibility check: whether it is checked, and the value (timeout,
    /// segment timeout or number of retries) that a device's setting is compared with.
    /// </summary>
    public class PlausibilityApdu
    {
        private bool check;
        private int value;

        /// <summary>
        /// Defaults: check off, value 0.
        /// </summary>
        public PlausibilityApdu()
        {
            check = false;
            value = 0;
        }

        public PlausibilityApdu(bool check, int value)
        {
            this.check = check;
            this.value = value;
        }

        public bool Check
        {
            get { return check; }
            set { check = value; }
        }

        public int Value
        {
            get { return value; }
            set { this.value = value; }
        }
    }
}
