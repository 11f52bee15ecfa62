/*
 * Builds a lookup from each BACnet object type to the property ids kept for it, stored as an
 * ordered list of groups of property ids. A single static method fills the shared
 * objTypePropertyIdDictionary one object type at a time, in a fixed order, and gives each type its
 * own new outer list. Groups keep the order in which they are written. Every type starts with
 * ObjectName, and most follow it with Description, then a bundle of value-related ids and
 * EventMessageTexts where the type has them. The Mode argument changes only the Device entry,
 * which gains nine more groups under Mode.ImportAll.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BACnet;
using Lannonex.Data;
using System.IO;
using BACnet.Types;
using BACnet.Access;using System.Linq;

namespace BACnet.UI
{
    public partial class BACnetObjectWizardForm : Form
    {
        public abstract partial class BACnetObject
        {
            
            /// <summary>
            /// Fills objTypePropertyIdDictionary with one entry per object type. Each value is an
            /// outer list of groups: a group of one id stands alone, and a larger group keeps
            /// several ids together in the written order. Dictionary.Add throws ArgumentException
            /// when a key is already present, so a second call fails at the Analog Input entry
            /// unless these keys were removed first. If a throw happens partway, the entries added
            /// before it remain. mode is read only in the Device block.
            /// </summary>
            private static void fillPropertyIdList(Mode mode)
            {
                
                //Analog Input:
                List<List<BACnetPropertyID>> templist = new List<List<BACnetPropertyID>>();
                // ObjectName, Description and EventMessageTexts each get a one-id group ahead of
                // the ten-id value group below, so the Analog Input outer list holds four groups.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                // Holds the present-value range, limits, units, notification class, COV increment,
                // resolution and limit enable. Analog Input has no RelinquishDefault here, unlike
                // the output and value types that follow.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.MinPresValue, BACnetPropertyID.MaxPresValue, BACnetPropertyID.HighLimit, BACnetPropertyID.LowLimit, BACnetPropertyID.Units, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.COVIncrement, BACnetPropertyID.ResolutionProperty, BACnetPropertyID.PresentValue, BACnetPropertyID.LimitEnable });                
                // This templist object becomes the dictionary value itself. That is why a new list
                // is created before the next type instead of clearing this one, which would also
                // empty the stored entry.
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_ANALOG_INPUT, templist);
                
                //Analog Output:
                templist = new List<List<BACnetPropertyID>>();
                // Same layout as Analog Input, except that RelinquishDefault leads the value
                // group, giving it eleven ids.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.RelinquishDefault, BACnetPropertyID.MinPresValue, BACnetPropertyID.MaxPresValue, BACnetPropertyID.HighLimit, BACnetPropertyID.LowLimit, BACnetPropertyID.Units, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.COVIncrement, BACnetPropertyID.ResolutionProperty, BACnetPropertyID.PresentValue, BACnetPropertyID.LimitEnable });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_ANALOG_OUTPUT, templist);
                
                //Analog Value:
                templist = new List<List<BACnetPropertyID>>();
                // Analog Value repeats the Analog Output groups id for id, including
                // RelinquishDefault first.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.RelinquishDefault, BACnetPropertyID.MinPresValue, BACnetPropertyID.MaxPresValue, BACnetPropertyID.HighLimit, BACnetPropertyID.LowLimit, BACnetPropertyID.Units, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.COVIncrement, BACnetPropertyID.ResolutionProperty, BACnetPropertyID.PresentValue, BACnetPropertyID.LimitEnable });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_ANALOG_VALUE, templist);
                
                //Binary Input:
                templist = new List<List<BACnetPropertyID>>();
                // Binary types order their groups differently from the analog ones. The value
                // group comes third, then InactiveText and ActiveText as separate groups, with
                // EventMessageTexts last, for six groups in all.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Binary Input is the only type whose group includes NotifyType. It also has
                // PolarityProperty, which Binary Value lacks.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.PolarityProperty, BACnetPropertyID.NotifyType, BACnetPropertyID.ElapsedActiveTime, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.PresentValue });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.InactiveText });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ActiveText });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_BINARY_INPUT, templist);
                
                //Binary Output:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Binary Output drops NotifyType, keeps PolarityProperty and puts
                // RelinquishDefault first, giving five ids.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.RelinquishDefault, BACnetPropertyID.PolarityProperty, BACnetPropertyID.ElapsedActiveTime, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.PresentValue });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.InactiveText });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ActiveText });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_BINARY_OUTPUT, templist);
                
                //Binary Value:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Binary Value has neither PolarityProperty nor NotifyType, which leaves four ids
                // in its value group.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.RelinquishDefault, BACnetPropertyID.ElapsedActiveTime, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.PresentValue });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.InactiveText });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ActiveText });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_BINARY_VALUE, templist);
                
                //Command:
                templist = new List<List<BACnetPropertyID>>();
                // Command has no multi-id group. ActionTextProperty and ActionProperty are each
                // their own group, and there is no NOTIFICATION_CLASS or EventMessageTexts.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ActionTextProperty });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ActionProperty });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_COMMAND, templist);
                
                //Device:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                // Device departs from the usual order: VendorIdentifier sits between ObjectName
                // and Description, and ProtocolRevision follows. These four groups are added in
                // every mode.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.VendorIdentifier });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ProtocolRevision });
                // Only Mode.ImportAll adds the nine groups below, so Device ends with 13 groups in
                // that mode and 4 in any other. No other type depends on mode.
                if (mode == Mode.ImportAll)
                {
                    // Vendor, model, location, profile, serial number and UUID are added one id
                    // per group.
                    templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.VendorName });
                    templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ModelName });
                    templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Location });
                    templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ProfileName });
                    templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.SerialNumber });
                    templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.DeviceUuid });
                    // The last three groups bundle six, six and five ids. They cover protocol,
                    // firmware and APDU/segmentation settings, local clock values, UTC offset and
                    // daylight status, restore and backup data, and address binding.
                    templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ProtocolVersion, BACnetPropertyID.FirmwareRevision, BACnetPropertyID.ApplicationSoftwareVersion, BACnetPropertyID.SystemStatus, BACnetPropertyID.MaxApduLengthAccepted, BACnetPropertyID.SegmentationSupported });
                    templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.MaxSegmentsAccepted, BACnetPropertyID.APDUSegmentTimeout, BACnetPropertyID.ApduTimeout, BACnetPropertyID.NumberOfApduRetries, BACnetPropertyID.LocalDate, BACnetPropertyID.LocalTime });
                    templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.UtcOffset, BACnetPropertyID.DaylightSavingsStatus, BACnetPropertyID.LastRestoreTime, BACnetPropertyID.BackupFailureTimeout, BACnetPropertyID.DeviceAddressBinding });
                }
                // Runs after the conditional block, so the stored Device value already holds
                // whatever groups the mode selected.
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_DEVICE, templist);
                
                //Event-Enrollment Object
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Event Enrollment pairs NOTIFICATION_CLASS with ObjectPropertyReference in one
                // group, followed by a separate EventMessageTexts group.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.ObjectPropertyReference });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_EVENT_ENROLLMENT, templist);

                //File:
                templist = new List<List<BACnetPropertyID>>();
                // File carries only the name and description groups, two in total; Group below has
                // the same shape.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_FILE, templist);

                //Group:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_GROUP, templist);

                //Loop Object:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Loop uses OutputUnits where the analog types use Units, and has no limit, range
                // or resolution ids in its four-id group.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.OutputUnits, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.COVIncrement, BACnetPropertyID.PresentValue });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_LOOP, templist);
                
                //Multi-State Input:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Multi-state types give StateText its own group before the value group.
                // Multi-State Input has three ids there and no RelinquishDefault.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.StateText });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.NumberOfStates, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.PresentValue });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_MULTI_STATE_INPUT, templist);
                
                //Multi-State Output:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.StateText });
                // Output inserts RelinquishDefault between NOTIFICATION_CLASS and PresentValue,
                // making four ids in the value group.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.NumberOfStates, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.RelinquishDefault, BACnetPropertyID.PresentValue });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT, templist);

                //Notification Class:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Notification Class has no EventMessageTexts group. Its one bundle holds
                // NOTIFICATION_CLASS, AckRequired and Priority.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.AckRequired, BACnetPropertyID.Priority });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_NOTIFICATION_CLASS, templist);

                //Program:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Program has no value bundle, only three one-id groups.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_PROGRAM, templist);
                
                //Schedule:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Schedule keeps ListOfObjectPropertyReferences alone in its group, followed by
                // EventMessageTexts, with no NOTIFICATION_CLASS.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ListOfObjectPropertyReferences });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_SCHEDULE, templist);

                //Averaging:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Averaging ends with ObjectPropertyReference and has no NOTIFICATION_CLASS or
                // EventMessageTexts, giving three groups.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectPropertyReference });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_AVERAGING, templist);
                
                //Multi-State Value:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Multi-State Value matches Multi-State Output group for group, including
                // RelinquishDefault.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.StateText });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.NumberOfStates, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.RelinquishDefault, BACnetPropertyID.PresentValue });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_MULTI_STATE_VALUE, templist);
                
                //Trend-Log:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Trend Log keeps LogDeviceObjectProperty inside its six-id group, alongside
                // ClientCovIncrement, logging type, log interval and record count.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.LogDeviceObjectProperty, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.ClientCovIncrement, BACnetPropertyID.LoggingType, BACnetPropertyID.LogInterval, BACnetPropertyID.RecordCount });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_TRENDLOG, templist);

                //Life Safety Point:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Life Safety Point holds NOTIFICATION_CLASS as a one-id group, for four groups in
                // all; Life Safety Zone below uses the same layout.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.NOTIFICATION_CLASS });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_LIFE_SAFETY_POINT, templist);

                //Life Safety Zone:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.NOTIFICATION_CLASS });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE, templist);

                //Accumulator:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // The Accumulator group has MaxPresValue without MinPresValue, and no COVIncrement
                // or resolution, for seven ids in total.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.MaxPresValue, BACnetPropertyID.HighLimit, BACnetPropertyID.LowLimit, BACnetPropertyID.Units, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.PresentValue, BACnetPropertyID.LimitEnable });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_ACCUMULATOR, templist);

                //Pulse Converter:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Pulse Converter has COVIncrement where Accumulator has MaxPresValue, so it also
                // has seven ids.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.HighLimit, BACnetPropertyID.LowLimit, BACnetPropertyID.Units, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.COVIncrement, BACnetPropertyID.PresentValue, BACnetPropertyID.LimitEnable });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_PULSE_CONVERTER, templist);
                
                //Structured View:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Structured View lists SubordinateList and SubordinateAnnotations separately and
                // pairs NodeType with NodeSubtype. It has no NOTIFICATION_CLASS or
                // EventMessageTexts.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.SubordinateList });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.SubordinateAnnotations });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.NodeType, BACnetPropertyID.NodeSubtype });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_STRUCTURED_VIEW, templist);

                //Large Analog Value:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Large Analog, Integer and Positive Integer Value share this nine-id group: the
                // analog value set without MinPresValue and MaxPresValue.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.RelinquishDefault, BACnetPropertyID.HighLimit, BACnetPropertyID.LowLimit, BACnetPropertyID.Units, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.COVIncrement, BACnetPropertyID.ResolutionProperty, BACnetPropertyID.PresentValue, BACnetPropertyID.LimitEnable });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE, templist);

                //Integer Value:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Same ids in the same order as Large Analog Value.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.RelinquishDefault, BACnetPropertyID.HighLimit, BACnetPropertyID.LowLimit, BACnetPropertyID.Units, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.COVIncrement, BACnetPropertyID.ResolutionProperty, BACnetPropertyID.PresentValue, BACnetPropertyID.LimitEnable });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_INTEGER_VALUE, templist);

                //Positive Integer Value:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Same ids in the same order as Large Analog and Integer Value.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.RelinquishDefault, BACnetPropertyID.HighLimit, BACnetPropertyID.LowLimit, BACnetPropertyID.Units, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.COVIncrement, BACnetPropertyID.ResolutionProperty, BACnetPropertyID.PresentValue, BACnetPropertyID.LimitEnable });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE, templist);

                //BitString Value:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // BitString Value keeps NOTIFICATION_CLASS and an EventMessageTexts group, as
                // CharacterString Value does, unlike the octet string, date and time types.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.RelinquishDefault, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.PresentValue });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_BITSTRING_VALUE, templist);

                //OctetString Value:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // OctetString Value has only RelinquishDefault and PresentValue in its group and
                // no notification or message ids, three groups in all. Time, Date and DateTime
                // Value below use the same shape.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.RelinquishDefault, BACnetPropertyID.PresentValue });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_OCTETSTRING_VALUE, templist);

                //CharacterString Value:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.RelinquishDefault, BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.PresentValue });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE, templist);

                //Time Value:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.RelinquishDefault, BACnetPropertyID.PresentValue });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_TIME_VALUE, templist);

                //Date Value:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.RelinquishDefault, BACnetPropertyID.PresentValue });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_DATE_VALUE, templist);

                //DateTime Value:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.RelinquishDefault, BACnetPropertyID.PresentValue });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_DATETIME_VALUE, templist);

                //Event-Log:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Event Log mirrors the Life Safety layout: NOTIFICATION_CLASS alone, then
                // EventMessageTexts.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.NOTIFICATION_CLASS });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_EVENT_LOG, templist);

                //Trend-Log-Multiple:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Trend Log Multiple puts LogDeviceObjectProperty in its own group and omits
                // ClientCovIncrement, so the next group holds four ids.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.LogDeviceObjectProperty });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.NOTIFICATION_CLASS, BACnetPropertyID.LoggingType, BACnetPropertyID.LogInterval, BACnetPropertyID.RecordCount });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.EventMessageTexts });
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE, templist);

                //Lighting Output:
                templist = new List<List<BACnetPropertyID>>();
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.ObjectName });
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.Description });
                // Lighting Output places COVIncrement between RelinquishDefault and PresentValue
                // and has no notification or message ids.
                templist.Add(new List<BACnetPropertyID>() { BACnetPropertyID.RelinquishDefault, BACnetPropertyID.COVIncrement, BACnetPropertyID.PresentValue });
                // Last entry. Object types not listed in this method get no entry from it, so a
                // lookup by such a type finds no key unless other code adds one.
                objTypePropertyIdDictionary.Add(BACnetObjectType.OBJECT_LIGHTING_OUTPUT, templist);
                
                
            }
        }
    }
}
