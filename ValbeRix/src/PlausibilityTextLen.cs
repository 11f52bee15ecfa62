/*
 * Holds one text-length rule: whether it applies, whether the text length must equal the limit or
 * stay within it, and the limit in characters. The result form reads two of these from project
 * settings, one for object names and one for descriptions.
 */
namespace ValbeRix
{
    public class PlausibilityTextLen
    {
        /// <summary>
        /// The result form treats Smaller as "length at most Len", so with Len 40 a text of exactly
        /// 40 characters passes.
        /// </summary>
        public enum PlausibilityCompares
        {
            Equal,
            Smaller
        }
        private bool check;
        private PlausibilityCompares compare;
        private int len;

        public PlausibilityTextLen()
        {
            check = false;
            compare = PlausibilityCompares.Equal;
            len = 40;
        }

        public PlausibilityTextLen(bool check, PlausibilityCompares compare, int len)
        {
            this.check = check;
            this.compare = compare;
            this.len = len;
        }

        public bool Check
        {
            get { return check; }
            set { check = value; }
        }

        public PlausibilityCompares Compare
        {
            get { return compare; }
            set { compare = value; }
        }

        public int Len
        {
            get { return len; }
            set { len = value; }
        }
    }
}
