/*
 * Wraps a LannonexDevObjPropReference so that its text form comes from MainForm's shared
 * formatting routine rather than from the wrapped type.
 */
using Lannonex.Data;

namespace ValbeRix
{
    public class DevObjPropRef
    {
        private LannonexDevObjPropReference lannonexDevObjPropRef;

        public DevObjPropRef(LannonexDevObjPropReference lannonexDevObjPropRef)
        {
            this.lannonexDevObjPropRef = lannonexDevObjPropRef;
        }

        public LannonexDevObjPropReference LannonexDevObjPropRef
        {
            get
            {
                return lannonexDevObjPropRef;
            }
        }

        /// <summary>
        /// Display text is delegated entirely to MainForm.FormatDevObjPropRefDisplayString.
        /// </summary>
        public override string ToString()
        {
            return MainForm.FormatDevObjPropRefDisplayString(lannonexDevObjPropRef);
        }
    }
}
