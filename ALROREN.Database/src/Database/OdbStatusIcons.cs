/*
 * Picks status and command-priority icons from the StatusIcons resources and works out a single
 * status symbol from BACnet status flags and acknowledged transitions. Resource names are built
 * from a format string plus a priority number or an enum name, and a missing or non-icon resource
 * comes back as null. The status symbol follows a fixed precedence: offline, then alarm, then
 * fault, then out of service, then overridden, then OK. The bool-array overload packs its arrays
 * into flag enums and calls the enum overload, which does all the ranking.
 */
using BACnet.Types;
using ALROREN.Database;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ALROREN.Database
{
    public static class OdbStatusIcons
    {
        /// <summary>
        /// Formatted with either a priority number, as in "Status_Prio7", or a symbol enum name.
        /// </summary>
        private const string statusPrioFmt = "Status_Prio{0}"; // priority values (1... 16)

        /// <summary>
        /// The result has one entry per list item, in enumeration order; disabled entries leave
        /// null slots.
        /// </summary>
        public static Icon[] GetCommandPrioIcons(ICollection<CmdPrio> cmdPrioList)
        {
            Icon[] retVal = new Icon[cmdPrioList.Count];
            int i = 0;
            foreach (CmdPrio cmdPrio in cmdPrioList)
            {
                retVal[i++] = GetCommandPrioIcon(cmdPrio.Priority, cmdPrio.Symbol);
            }
            return retVal;
        }

        /// <summary>
        /// Disabled gives no icon and Default falls back to the numbered priority icon. Any other
        /// symbol loads the resource named after that enum member.
        /// </summary>
        public static Icon GetCommandPrioIcon(int priority, OdbCommandPrioSymbol cmdPrioSymbol)
        {
            switch (cmdPrioSymbol)
            {
                case OdbCommandPrioSymbol.Disabled:
                    return null;
                case OdbCommandPrioSymbol.Default:
                    return GetDefaultCmdPrioIcon(priority);
                default:
                    return StatusIcons.ResourceManager.GetObject(string.Format(statusPrioFmt, cmdPrioSymbol)) as Icon;
            }
        }

        public static Icon GetDefaultCmdPrioIcon(int priority)
        {
            // Only the 16 priority levels 1 to 16 have icons; anything else throws before the
            // resource lookup.
            if (priority < 1 || priority > 16)
            {
                throw new ArgumentOutOfRangeException("priority");
            }
            return StatusIcons.ResourceManager.GetObject(string.Format(statusPrioFmt, priority)) as Icon;
        }

        public static Icon GetStatusIcon(OdbStatusSymbol statusSymbol)
        {
            // No icon is shown for an undefined or OK status.
            if (statusSymbol == OdbStatusSymbol.Undefined || statusSymbol == OdbStatusSymbol.OK)
            {
                return null;
            }
            return StatusIcons.ResourceManager.GetObject(string.Format("Status_{0}", statusSymbol)) as Icon;
        }

        /// <summary>
        /// The arrays must hold exactly 5 flags and 3 transitions, or be null. Null status flags
        /// give OK; null transitions count as all acknowledged.
        /// </summary>
        public static OdbStatusSymbol GetPriorizedStatusSymbol(bool[] statusFlags, bool[] ackedTransitions, OdbStatusFlags includedFlags)
        {
            if (statusFlags != null && statusFlags.Length != 5)
            {
                throw new ArgumentException("statusFlags");
            }
            if (ackedTransitions != null && ackedTransitions.Length != 3)
            {
                throw new ArgumentException("ackedTransitions");
            }

            if (statusFlags == null)
            {
                return OdbStatusSymbol.OK;
            }

            OdbStatusFlags eventStateFlag = OdbStatusFlags.None;
            for (int i = 0; i < statusFlags.Length; i++)
            {
                // Array element i sets flag bit i, and only bits that are also in includedFlags
                // are kept.
                OdbStatusFlags flagMask = (OdbStatusFlags)(1 << i);
                if ((flagMask & includedFlags) != OdbStatusFlags.None)
                {
                    if (statusFlags[i])
                    {
                        eventStateFlag |= (OdbStatusFlags)(1 << i);
                    }
                }
            }

            // Starts with all three transitions acknowledged and clears bit i for each false
            // entry.
            BACnetEventTransitions ackedTransitionsFlag = BACnetEventTransitions.ToNormal | 
                    BACnetEventTransitions.ToFault | 
                    BACnetEventTransitions.ToOffNormal;
            if (ackedTransitions != null)
            {
                for (int i = 0; i < ackedTransitions.Length; i++)
                {
                    if (ackedTransitions[i] == false)
                    {
                        ackedTransitionsFlag &= ~(BACnetEventTransitions)(1 << i);
                    }
                }
            }

            return GetPriorizedStatusSymbol(eventStateFlag, ackedTransitionsFlag, includedFlags);
        }

        public static OdbStatusSymbol GetPriorizedStatusSymbol(OdbStatusFlags statusFlags, BACnetEventTransitions ackedTransitions)
        {
            // Includes every flag category.
            return GetPriorizedStatusSymbol(statusFlags, ackedTransitions, OdbStatusFlags.All);
        }
        public static OdbStatusSymbol GetPriorizedStatusSymbol(OdbStatusFlags statusFlags, BACnetEventTransitions ackedTransitions, OdbStatusFlags includedFlags)
        {
            // Categories left out of includedFlags are masked from the flags. An excluded alarm or
            // fault category also counts its transition as acknowledged, so it cannot produce a
            // "not acknowledged" symbol.
            statusFlags &= includedFlags;
            if ((includedFlags & OdbStatusFlags.InAlarm) != OdbStatusFlags.InAlarm)
            {
                ackedTransitions |= BACnetEventTransitions.ToOffNormal;
            }
            if ((includedFlags & OdbStatusFlags.Fault) != OdbStatusFlags.Fault)
            {
                ackedTransitions |= BACnetEventTransitions.ToFault;
            }

            // The first matching check wins. For example, with fault set, alarm clear, ToOffNormal
            // acknowledged and ToFault not acknowledged, the result is FltActive.
            if ((statusFlags & OdbStatusFlags.Offline) == OdbStatusFlags.Offline)
            {
                return OdbStatusSymbol.OffL;
            }

            if ((statusFlags & OdbStatusFlags.InAlarm) == OdbStatusFlags.InAlarm)
            {
                if ((ackedTransitions & BACnetEventTransitions.ToOffNormal) == BACnetEventTransitions.ToOffNormal)
                {
                    return OdbStatusSymbol.InAlActiveAcked;
                }
                else
                {
                    return OdbStatusSymbol.InAlActive;
                }
            }
            else if ((ackedTransitions & BACnetEventTransitions.ToOffNormal) != BACnetEventTransitions.ToOffNormal)
            {
                return OdbStatusSymbol.InAlInactiveNotAcked;
            }

            if ((statusFlags & OdbStatusFlags.Fault) == OdbStatusFlags.Fault)
            {
                if ((ackedTransitions & BACnetEventTransitions.ToFault) == BACnetEventTransitions.ToFault)
                {
                    return OdbStatusSymbol.FltActiveAcked;
                }
                else
                {
                    return OdbStatusSymbol.FltActive;
                }
            }
            else if ((ackedTransitions & BACnetEventTransitions.ToFault) != BACnetEventTransitions.ToFault)
            {
                return OdbStatusSymbol.FltInactiveNotAcked;
            }

            if ((statusFlags & OdbStatusFlags.OutOfService) == OdbStatusFlags.OutOfService)
            {
                return OdbStatusSymbol.OoS;
            }

            if ((statusFlags & OdbStatusFlags.Overridden) == OdbStatusFlags.Overridden)
            {
                return OdbStatusSymbol.Ovr;
            }

            return OdbStatusSymbol.OK;
        }

  

    }
}
