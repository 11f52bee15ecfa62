using System;
using System.Collections.Generic;
using System.Linq;
using TenTec.Windows.iGridLib;
using Lannonex.Data;
using BACnet.Types;


namespace ValbeRix
{
    /// <summary>
    /// There is one instance of this class for each BACnet device from which we will
    /// be exporting trendlog records
    /// </summary>
    public class TrendLogExportDevice
    {
        /// <summary>
        /// One instance per device; CurRowListIndex starts at -1 so no row is current until the
        /// caller advances it, and RowList starts empty.
        /// </summary>
        public TrendLogExportDevice(int devInstNum)
        {
            DevInstNum = devInstNum;
            RowList = new List<TenTec.Windows.iGridLib.iGRow>();
            CurRowListIndex = -1;
        }
        /// <summary>
        /// The instance if of the device
        /// </summary>
        public int DevInstNum { get; private set; }
        /// <summary>
        /// List of rows in the grid that relate to this device
        /// </summary>
        public List<TenTec.Windows.iGridLib.iGRow> RowList { get; private set; }
        /// <summary>
        /// Index of the current entry in RowList on which processing is occurring
        /// </summary>
        public int CurRowListIndex { get; set; }
        /// <summary>
        /// For the current trendlog object (as indicated by CurRowListIndex) if one or 
        /// more of the objects have a device objec tinstnace of unknown we'll need to read
        /// those objects as we'll likely need them for the export
        /// </summary>
        public LannonexDevObjPropReference[] TrendDevObjPropRefs { get; private set; }
        /// <summary>
        /// List of unknown BACnet objects we will need for the exporting of the trend log data as established by
        /// call to ReadUnknownRefObjects
        /// </summary>
        public BACnetProcessObject[] UnknownBACnetObjects { get; private set; }
        /// <summary>
        /// Indicates whether  all RowList enries have been processed
        /// </summary>
        public bool IsCompleted
        {
            get
            {
                // Completed means the current index has reached the last row, so the caller should
                // advance only while this is false. With 3 rows, indexes 0 and 1 leave work to do
                // and index 2 completes. An empty list reports completed even at -1.
                if (CurRowListIndex >= (RowList.Count - 1))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Based upon the BACnet object on which we are currently processing atrendlog exports for, 
        /// figure out if it is TL or TLM based upon the type accodingly
        /// decode the Trendlog_Device_Object_Property or Trendlog_Multiple_Object_Properties
        /// and create a list of BACnet objects that we will likely need to figure out how to iterpret
        /// the clients's request
        /// </summary>
        public void ReadUnknownRefObjects()
        {
            // Both arrays are cleared first so values from the previously processed row never leak
            // into this one, even when the switch below finds nothing to read.
            TrendDevObjPropRefs = null;
            UnknownBACnetObjects = null;
            // The row's Tag must hold a BACnetProcessObject and CurRowListIndex must be a valid
            // index; an index of -1 or past the end throws here.
            BACnetProcessObject trendLogObj = (BACnetProcessObject)RowList[CurRowListIndex].Tag;
            LannonexObjectIdentifier objId = new LannonexObjectIdentifier(trendLogObj.ObjId.Type, trendLogObj.ObjId.InstNum);
            switch (objId.Type)
            {
                case BACnetObjectType.OBJECT_TRENDLOG:
                    if (trendLogObj.TrendlogDeviceObjProp != null)
                    {
                        TrendDevObjPropRefs = new LannonexDevObjPropReference[1];
                        TrendDevObjPropRefs[0] = trendLogObj.TrendlogDeviceObjProp;
                        // The object array is sized to match the reference array so that index x
                        // in one always pairs with index x in the other; its slots start null and
                        // are filled only for references that need reading.
                        UnknownBACnetObjects = new BACnetProcessObject[1];
                    }
                    else
                    {
                        TrendDevObjPropRefs = null;
                        UnknownBACnetObjects = null;
                    }
                    break;
                case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                    if (trendLogObj.TrendlogMultipleDeviceObjProp != null)
                    {
                        // One slot per item of the multiple-object property, so a TrendLogMultiple
                        // with 4 members yields 4 references and 4 object slots.
                        TrendDevObjPropRefs = new LannonexDevObjPropReference[trendLogObj.TrendlogMultipleDeviceObjProp.Items.Count];
                        for (int x = 0; x < trendLogObj.TrendlogMultipleDeviceObjProp.Items.Count; x++)
                        {
                            TrendDevObjPropRefs[x] = trendLogObj.TrendlogMultipleDeviceObjProp.Items[x];
                        }
                        UnknownBACnetObjects = new BACnetProcessObject[trendLogObj.TrendlogMultipleDeviceObjProp.Items.Count];
                    }
                    else
                    {
                        TrendDevObjPropRefs = null;
                        UnknownBACnetObjects = null;
                    }
                    break;
                // Only Trendlog and TrendLogMultiple carry monitored object references; any other
                // type leaves both arrays null and nothing is read.
                default:
                    TrendDevObjPropRefs = null;
                    UnknownBACnetObjects = null;
                    break;
            }
            if (TrendDevObjPropRefs != null)
            {
                for (int x = 0; x < TrendDevObjPropRefs.Length; x++)
                {
                    LannonexDevObjPropReference devObjPropRef = TrendDevObjPropRefs[x];
                    //If there is a device instantce is specified we'll need to figure out what the object
                    //it references is. We look it up first if we have done a scan, if we have not done a 
                    //scan then this is a remite object and we try to resolv it with a Read Unknown Requst
                    if (UnknownBACnetObjects[x] == null && devObjPropRef.HasDeviceID)
                    {
                        BACnetDevice device = null;
                        // A device found under the scan tree is already known, so nothing is read
                        // for it; only devices absent from the scan are queried directly.
                        foreach (BACnetDeviceTreeNode node in MainForm.Current.ScanTreeNode.Nodes)
                        {
                            BACnetDevice d = (BACnetDevice)node.Tag;
                            if (d.DeviceNumber == devObjPropRef.DeviceID.InstNum)
                            {
                                device = d;
                                break;
                            }
                        }
                        // A reference whose object is itself a Device is not read even when its
                        // device is unknown.
                        if (device == null && devObjPropRef.ObjectID.Type != BACnetObjectType.OBJECT_DEVICE)
                        {
                            BACnetDevice unknownDevice = new BACnetDevice(devObjPropRef.DeviceID.InstNum);
                            UnknownBACnetObjects[x] = new BACnetProcessObject(devObjPropRef.ObjectID, unknownDevice);
                            List<BACnetPropertyID> propIds = new List<BACnetPropertyID>();
                            propIds.Add(BACnetPropertyID.objectName);
                            propIds.Add(BACnetPropertyID.description);
                            // The property set depends on the object kind: analog objects need
                            // resolution and units to scale and label values, binary and
                            // multistate objects need state texts, and every object gets name and
                            // description.
                            if (ALROREN.Database.OdbObject.IsAnalogObjType(devObjPropRef.ObjectID.Type))
                            {
                                propIds.Add(BACnetPropertyID.resolution);
                                propIds.Add(BACnetPropertyID.units);
                            }
                            else if (ALROREN.Database.OdbObject.IsBinaryObjType(devObjPropRef.ObjectID.Type) ||
                                        ALROREN.Database.OdbObject.IsMultistateObjType(devObjPropRef.ObjectID.Type))
                            {
                                propIds.Add(BACnetPropertyID.stateText);
                            }
                            UnknownDevicePropertiesReader propReader = new UnknownDevicePropertiesReader();
                            DateTime start = DateTime.Now;
                            System.Diagnostics.Trace.WriteLine(string.Format("{0}: 1",start.ToLongTimeString()));
                            // The slot index x is passed as the tag so the reply can be matched
                            // back to its slot below. The read is synchronous, so this method
                            // blocks until each unknown object answers or fails.
                            ReadPropertiesEventArgs ev = propReader.ReadSync(UnknownBACnetObjects[x], propIds.ToArray(), x);
                            start=DateTime.Now;
                            System.Diagnostics.Trace.WriteLine(string.Format("{0}: 2",start.ToLongTimeString()));
                            // On error or an empty reply the object keeps only its identifier and
                            // device, with no name or labels filled in.
                            if (!ev.IsError && ev.PropertyList != null)
                            {
                                // The tag returned with the reply selects the slot, which is the
                                // same slot as x because the call is synchronous.
                                BACnetProcessObject pObj = UnknownBACnetObjects[(int)ev.Tag];
                                foreach (BACnetProperty prop in ev.PropertyList)
                                {
                                    // Each property is applied only when its value has the
                                    // expected BACnet data type; a value that is null or of
                                    // another type is ignored and leaves the field as it was.
                                    LannonexType val = prop.Value;
                                    switch (prop.PropertyId)
                                    {
                                        case BACnetPropertyID.description:
                                            if (val != null && val.AppDataType == LannonexType.BACnetAppDataType.BACnetCharString)
                                            {
                                                pObj.Descr = ((LannonexCharString)val).Value;
                                            }
                                            break;
                                        case BACnetPropertyID.objectName:
                                            if (val != null && val.AppDataType == LannonexType.BACnetAppDataType.BACnetCharString)
                                            {
                                                pObj.ObjName = ((LannonexCharString)val).Value;
                                            }
                                            break;
                                        case BACnetPropertyID.resolution:
                                            if (val != null)
                                            {
                                                double? resolution = null;
                                                // Resolution may arrive as real, double, unsigned or
                                                // integer and is widened to double; any other type
                                                // sets Resolution to null.
                                                switch (val.AppDataType)
                                                {
                                                    case LannonexType.BACnetAppDataType.BACnetReal:
                                                        resolution = ((LannonexReal)val).Value;
                                                        break;
                                                    case LannonexType.BACnetAppDataType.BACnetDouble:
                                                        resolution = ((LannonexDouble)val).Value;
                                                        break;
                                                    case LannonexType.BACnetAppDataType.BACnetUnsigned:
                                                        resolution = ((LannonexUnsigned)val).Value;
                                                        break;
                                                    case LannonexType.BACnetAppDataType.BACnetInteger:
                                                        resolution = ((LannonexInteger)val).Value;
                                                        break;
                                                }
                                                pObj.Resolution = resolution;
                                            }
                                            break;
                                        case BACnetPropertyID.units:
                                            if (val != null && val.AppDataType == LannonexType.BACnetAppDataType.BACnetEnumerated)
                                            {
                                                pObj.UnitId = (BACnetEngineeringUnits)((LannonexEnumerated)val).GetEnumValue<BACnetUnits>();
                                            }
                                            break;
                                        case BACnetPropertyID.stateText:
                                            // State text must be a character-string array; the
                                            // list is rebuilt from the reply rather than appended
                                            // to.
                                            if (val != null &&
                                                val.AppDataType == LannonexType.BACnetAppDataType.BACnetCharString &&
                                                val.BasicType == LannonexType.BasicTypes.Array)
                                            {
                                                LannonexArray<LannonexCharString> t = (LannonexArray<LannonexCharString>)val;
                                                pObj.StateTextList = new List<string>();
                                                foreach (LannonexCharString c in t.Items)
                                                {
                                                    pObj.StateTextList.Add(c.Value);
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
