/*
 * Reads a BACnet device's object list and then every object's properties as a chain of queued
 * asynchronous requests, where each completion handler decides which request to send next.
 * objectsReq_Completed gathers object identifiers, falling back from ReadPropertyMultiple to
 * ReadProperty, or from one segmented array read to element-by-element reads started by
 * startReadObjectCount, whenever a reply fails or cannot be decoded. The finished list is sorted
 * by type and instance, thinned in demo mode, and then readProperties and propertiesReq_Completed
 * walk curObjectIndex and curPropertyIdIndex through each object's property-id table. Progress and
 * completion events are raised on the form's thread with BeginInvoke, and each BACnetObject keeps
 * its read values in a sorted list that is searched by property id.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lannonex.Data;
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using TenTec.Windows.iGridLib;

namespace BACnet.UI
{
	/// <summary>
	/// Summary description for ObjectWizardForm.
	/// </summary>
	public partial class BACnetObjectWizardForm : Form
	{
		#region BACnetDevice class

		public partial class BACnetDevice
		{
            #region delegate & event

            /// <summary>
            /// Signature matching the single argument array that setReadDeviceCompleted passes to
            /// BeginInvoke.
            /// </summary>
            internal delegate void ReadDeviceCompletedDelegate(ReadDeviceCompletedEventArgs e);

            internal delegate void ReadObjectsDelegate(ReadObjectsEventArgs e);

            #endregion

            #region methods

            #region Read Objects

            /// <summary>
            /// Handles each reply during the object-list phase; reqCompleted is left false only
            /// when the element-by-element read should carry on with readObjects.
            /// </summary>
            private void objectsReq_Completed(BACnetRequest sender)
			{
				bool reqCompleted = false;

				if (sender.IsStatusTimeout)
				{
					doTrace("readObjects: Timeout (DevNum={0}, VendorId={1}, Address={2})", DeviceNumber, VendorId, Address.FormatDisplayString());
					// A timeout drops any objects already gathered, but completion is still raised
					// so the caller does not wait forever.
					ErrorList.Add(new Error(BACnetPropertyID.OBJECT_LIST, Strings.IDS_TIMEOUT));
					bacnetObjectList.Clear();
					setReadObjectsCompleted();
					return;
				}

				switch (sender.ServiceType)
				{
					case BACnetServicesBits.ReadPropertyMultiple:
					{
						BACnetReadPropertyMultipleRequest req = (BACnetReadPropertyMultipleRequest)sender;
						if (sender.Succeeded)
						{
							try
							{
								// Only the first result list is read, as the reply holds the one
								// object whose OBJECT_LIST was asked for.
								BACnetReadResultList readResultList = req.ReadResultLists[0];
								List<LannonexPropValue> propValueList = readResultList.ToLannonexPropValueList();
								foreach (LannonexPropValue propValue in propValueList)
								{
									// Null entries, error values and values that are not object
									// identifiers are skipped without an error entry.
									if ((propValue != null) && !propValue.Value.IsErrorValue && (propValue.Value.AppDataType == LannonexType.BACnetAppDataType.BACnetObjectIdentifier))
									{
										LannonexObjectIdentifier objId = (LannonexObjectIdentifier)propValue.Value;
										BACnetObject obj = null;
										// BACnetDeviceObjects does not contain all object properties
										if (objId.Type != BACnetObjectType.OBJECT_DEVICE) obj = new BACnetProcessObject(objId, form.mode);
										else obj = new BACnetDeviceObject(objId, form.mode);
										bacnetObjectList.Add(obj);
									}
								}
							}
							catch (Exception ex)
							{
								doTrace("objectsReq_Completed: Error (DevNum={0}, VendorId={1}, Address={2}, Exception={3})", DeviceNumber, VendorId, Address.FormatDisplayString(), ex.Message);
								// A failed or undecodable ReadPropertyMultiple turns that service
								// off for this device and restarts at array index 1, since index 0
								// of a BACnet array holds its length.
								isReadPropertyMultipleSupported = false;
								curObjectIndex = 1;
								readObjects(false);
								return;
							}
						}
						else
						{
							isReadPropertyMultipleSupported = false;
							curObjectIndex = 1;
							readObjects(false);
							return;
						}
						break;
					}

					case BACnetServicesBits.ReadProperty:
					{
						BACnetReadPropertyRequest req = (BACnetReadPropertyRequest)sender;
						// With segmentation the whole OBJECT_LIST arrives in one reply and is
						// decoded as an array of identifiers.
						if (segmentationSupported)
						{
							if (sender.Succeeded && (req.Value.Type == BACnetDataType.OBJECTIDENTIFIER))
							{
								try
								{
									LannonexType outVal;
									req.Value.TryGetLannonexValue(BACnetPropertyID.OBJECT_LIST, -1, out outVal);
									LannonexArray<LannonexObjectIdentifier> objIdArr = (LannonexArray<LannonexObjectIdentifier>)outVal;
									foreach (LannonexObjectIdentifier objId in objIdArr.Items)
									{
										BACnetObject obj = null;
										// BACnetDeviceObjects does not contain all object properties
										if (objId.Type != BACnetObjectType.OBJECT_DEVICE) obj = new BACnetProcessObject(objId, form.mode);
										else obj = new BACnetDeviceObject(objId, form.mode);
										bacnetObjectList.Add(obj);
									}
								}
								catch (Exception ex)
								{
									doTrace("objectsReq_Completed: Error (DevNum={0}, VendorId={1}, Address={2}, Exception={3})", DeviceNumber, VendorId, Address.FormatDisplayString(), ex.Message);
									// If the array cannot be decoded, segmentation is turned off
									// and the count is read again so the list can be fetched one
									// element at a time.
									segmentationSupported = false;
									curObjectIndex = 1;
									startReadObjectCount();
									return;
								}
							}
							else
							{
								segmentationSupported = false;
								curObjectIndex = 1;
								startReadObjectCount();
								return;
							}

							// The whole list came in one reply, so no further element reads are
							// needed.
							reqCompleted = true;
						}
						else
						{
							// Without segmentation each reply carries one element; a failed
							// element is logged and ends the list phase, but objects already added
							// are kept.
							if (sender.Succeeded)
							{
								if (req.Value.Type == BACnetDataType.OBJECTIDENTIFIER)
								{
									LannonexObjectIdentifier objId = BACnetObjectID.ToLannonexObjectIdentifier(req.Value.BufferPtr);
									BACnetObject obj = null;
									// BACnetDeviceObjects does not contain all object properties
									if (objId.Type != BACnetObjectType.OBJECT_DEVICE) obj = new BACnetProcessObject(objId, form.mode);
									else obj = new BACnetDeviceObject(objId, form.mode);
									bacnetObjectList.Add(obj);
								}
							}
							else
							{
								if (req.Value.Type == BACnetDataType.OBJECTIDENTIFIER)
								{
									LannonexObjectIdentifier objId = BACnetObjectID.ToLannonexObjectIdentifier(req.Value.BufferPtr);
									doTrace("objectsReq_Completed: Error (DevNum={0}, VendorId={1}, Address={2}, ObjId={3}, Error={4})", DeviceNumber, VendorId, Address.FormatDisplayString(), objId.FormatDisplayString(), req.GetErrorDetails().FormatDisplayString());
								}
								else doTrace("objectsReq_Completed: Error (DevNum={0}, VendorId={1}, Address={2}, ObjId=unknown, Error={3})", DeviceNumber, VendorId, Address.FormatDisplayString(), req.GetErrorDetails().FormatDisplayString());
								ErrorList.Add(new Error(BACnetPropertyID.OBJECT_LIST, req.GetErrorDetails().FormatDisplayString()));
								reqCompleted = true;
							}
						}
						break;
					}

					default:
					{
						// An unexpected service type stops the list phase in release builds.
						Debug.Assert(false);
						reqCompleted = true;
						break;
					}
				}

				if (!reqCompleted)
				{
					// Element reads go on while curObjectIndex is at most objectCount; with
					// objectCount 3, indexes 1 to 3 are read and the list ends after that.
					if (objectCount >= curObjectIndex) readObjects(false);
					else reqCompleted = true;
				}

				if (reqCompleted)
				{
					// Sorting by type and then instance gives a stable order that the 0-based
					// indexes of the property phase depend on.
					bacnetObjectList.Sort(compareBACnetObjects);
                    
                    // Demo mode keeps at most four objects per type: the first sets the count to
                    // 1, the next three raise it to 4, and the fifth onward is removed, so of six
                    // analog inputs only the four lowest instances stay.
                    if (IsDemoMode)
                    {
                        Dictionary<BACnetObjectType, int> objTypeDictionary = new Dictionary<BACnetObjectType, int>();
                        for (int i = 0; i < bacnetObjectList.Count; ++i)
                        {
                            BACnetObject obj = bacnetObjectList[i];
                            if (objTypeDictionary.ContainsKey(obj.ObjType))
                            {
                                int objTypeCount = objTypeDictionary[obj.ObjType];
                                if (objTypeCount < 4) objTypeDictionary[obj.ObjType] = objTypeCount + 1;
                                else
                                {
                                    bacnetObjectList.RemoveAt(i);
                                    // Steps back so the element that slid into slot i after
                                    // RemoveAt is not skipped.
                                    --i;
                                }
                            }
                            else objTypeDictionary.Add(obj.ObjType, 1);
                        }
                    }

                    // From here objectCount is the list size rather than the count the device
                    // reported, and curObjectIndex becomes a 0-based list position.
                    objectCount = bacnetObjectList.Count;
					curObjectIndex = 0;
					propertyIdCount = getPropertyIdCount(curObjectIndex);
					curPropertyIdIndex = 0;
					setReadObjectsCompleted();
				}
			}

            /// <summary>
            /// Orders by object type and then instance number; for (AI,5) against (AI,2) it returns
            /// 3, so AI 2 sorts first.
            /// </summary>
            private static int compareBACnetObjects(BACnetObject objX, BACnetObject objY)
			{
				if (objX.ObjType == objY.ObjType) return objX.InstNum - objY.InstNum;
				return (int)objX.ObjType - (int)objY.ObjType;
			}

			#endregion

			#region Read Properties

			/// <summary>
			/// Returns 0 for an empty list, which keeps index 0 from being read on a list with no
			/// objects.
			/// </summary>
			private int getPropertyIdCount(int objectIndex)
			{
				if (bacnetObjectList.Count == 0) return 0;
				BACnetObject bacnetObj = bacnetObjectList[objectIndex];
				return BACnetObject.GetPropertyIdCount(bacnetObj.ObjType);
			}

			private BACnetObject getCurObject()
			{
				return bacnetObjectList[curObjectIndex];
			}

			/// <summary>
			/// In Device state the id comes from devicePropertyArray; in any other state it comes
			/// from the per-type table of the current object.
			/// </summary>
			private BACnetPropertyID getCurPropertyId()
			{
				switch (state)
				{
					case ScanState.Device:
						return devicePropertyArray[curPropertyIdIndex];

					default:
						BACnetObject bacnetObj = getCurObject();
						return BACnetObject.GetPropertyId(bacnetObj.ObjType, curPropertyIdIndex);
				}
			}

			/// <summary>
			/// Builds one request for the current object starting at curPropertyIdIndex: a batched
			/// ReadPropertyMultiple, a grouped one, or a single ReadProperty once multiple reads
			/// are unsupported or have failed for this object.
			/// </summary>
			private void readProperties()
			{
				State = ScanState.Properties;
				BACnetObject bacnetObj = getCurObject();

				using (BACnetObjectID objId = new BACnetObjectID(bacnetObj.ObjType, bacnetObj.InstNum))
				{
					BACnetRequest req = null;
					if (isReadPropertyMultipleSupported && !isReadPropertyMultipleError)
					{
						if (segmentationSupported)
						{
							// The batch is cut at the end of the table; with a limit of 10,
							// propertyIdCount 25 and index 20, only 5 ids are requested.
							int segSupportedCount = MaxReadPropertyMultipleCount;
							if ((curPropertyIdIndex + segSupportedCount) > propertyIdCount) segSupportedCount = propertyIdCount - curPropertyIdIndex;
							
							req = new BACnetReadPropertyMultipleRequest(new BACnetAddress(address), 1, segSupportedCount, 0, 0);
							
							for (int i = 0; i < segSupportedCount; ++i)
							{
								// The index moves with each added item, so it ends on the last id
								// sent; with index 20 and 5 items it ends on 24, and the
								// completion handler's increment then reaches 25 and moves to the
								// next object.
								if (i != 0) curPropertyIdIndex++;
								((BACnetReadPropertyMultipleRequest)req).AddReadItem(objId, getCurPropertyId(), -1, 0);
							}
						}
						else
						{
							// Without segmentation the table supplies a group of ids starting at
							// the current index; a group of one is sent as a plain ReadProperty.
							List<BACnetPropertyID> propertyIdList = BACnetObject.GetPropertyIdList(objId.Type, curPropertyIdIndex);

							if (propertyIdList.Count > 1)
							{
								int segSupportedCount = propertyIdList.Count;
								req = new BACnetReadPropertyMultipleRequest(new BACnetAddress(address), 1, segSupportedCount, 0, 0);
								for (int i = 0; i < segSupportedCount; ++i)
								{
									if (i != 0) curPropertyIdIndex++;
									((BACnetReadPropertyMultipleRequest)req).AddReadItem(objId, getCurPropertyId(), -1, 0);
								}
							}
							else req = new BACnetReadPropertyRequest(new BACnetAddress(address), objId, getCurPropertyId(), -1, 0);
						}
					}
					else req = new BACnetReadPropertyRequest(new BACnetAddress(address), objId, getCurPropertyId(), -1, 0);

					// The handler is attached before the request is queued, and it sends the next
					// request, so the scan goes on with no loop here.
					req.APDUProperties = buildBACnetAPDUProperties();
					req.Completed += propertiesReq_Completed;
					BACnetSession.RequestHandler.EnqueueRequest(req);
				}
			}

			private void propertiesReq_Completed(BACnetRequest sender)
			{
				bool doReadPropertyMultiple = false;
				bool doReadObject = false;
				BACnetObject bacnetObj = getCurObject();

				// A timeout anywhere in the property phase clears every object and ends the scan.
				if (sender.IsStatusTimeout)
				{
					doTrace("readProperties: Timeout (DevNum={0}, VendorId={1}, Address={2})", DeviceNumber, VendorId, Address.FormatDisplayString());
					ErrorList.Add(new Error(Strings.IDS_TIMEOUT));
					bacnetObjectList.Clear();
					setReadPropertiesCompleted();
					return;
				}

				switch (sender.ServiceType)
				{
					case BACnetServicesBits.ReadPropertyMultiple:
					{
						BACnetReadPropertyMultipleRequest req = (BACnetReadPropertyMultipleRequest)sender;
						if (sender.Succeeded)
						{
							// Error values are skipped, so those properties are missing from the
							// object rather than stored as errors.
							BACnetReadResultList readResultList = req.ReadResultLists[0];
							List<LannonexPropValue> propValueList = readResultList.ToLannonexPropValueList();
							foreach (LannonexPropValue propValue in propValueList)
							{
								if ((propValue.Value != null) && !propValue.Value.IsErrorValue)
								{
									LannonexType val = propValue.Value;
							
									// When document settings are on, scalar character strings are
									// rewritten through ReplaceDocSettingsText before they are
									// stored.
									if (BACnetObjectWizardForm.UseDocSettings)
									{
										if (val.AppDataType == LannonexType.BACnetAppDataType.CharacterString && !val.IsArray)
										{
											string replacedName = ReplaceDocSettingsText(((LannonexCharString)val).Value);
											((LannonexCharString)val).Value = replacedName;
										}
									}
									
									BACnetProperty bacnetProp = new BACnetProperty(propValue.PropertyID, val);
									bacnetObj.PropertyList.Add(bacnetProp, false);
								}
							}
						}
						else doReadObject = true;
						break;
					}

					case BACnetServicesBits.ReadProperty:
					{
						BACnetReadPropertyRequest req = (BACnetReadPropertyRequest)sender;
						if (sender.Succeeded)
						{
							LannonexType val;
							// getCurPropertyId still matches the request, because
							// curPropertyIdIndex has not changed since the request was built.
							if (req.Value.TryGetLannonexValue(getCurPropertyId(), -1, out val))
							{
								BACnetProperty bacnetProp = new BACnetProperty(getCurPropertyId(), val);
								bacnetObj.PropertyList.Add(bacnetProp, false);
							}
							else doTrace("readProperties: Error (DevNum={0}, VendorId={1}, Address={2}, ObjId={3}, PropertyID={4}, Error={5})", DeviceNumber, VendorId, Address.FormatDisplayString(), new LannonexObjectIdentifier(getCurObject().ObjType, getCurObject().InstNum), getCurPropertyId(), "TryGetLannonexValue(...)");
						}
						else
						{
							doTrace("readProperties: Error (DevNum={0}, VendorId={1}, Address={2}, ObjId={3}, PropertyID={4}, Error={5})", DeviceNumber, VendorId, Address.FormatDisplayString(), new LannonexObjectIdentifier(getCurObject().ObjType, getCurObject().InstNum), getCurPropertyId(), req.GetErrorDetails().FormatDisplayString());
						}
						break;
					}

					default:
					{
						Debug.Assert(false);
						// An unexpected service type skips to the next object.
						doReadPropertyMultiple = true;
						break;
					}
				}

				if (doReadObject)
				{
					// A failed ReadPropertyMultiple rereads the current object from its first
					// property with single reads; the flag is cleared again when the next object
					// starts.
					isReadPropertyMultipleError = true;
					propertyIdCount = getPropertyIdCount(curObjectIndex);
					curPropertyIdIndex = 0;
					readProperties();
				}
				else
				{
					if (!doReadPropertyMultiple)
					{
						// The index is increased first, so a table of 12 ids finishes once it
						// reaches 12.
						if (++curPropertyIdIndex < propertyIdCount) readProperties();
						else doReadPropertyMultiple = true;
					}
				}

				if (doReadPropertyMultiple)
				{
					if (++curObjectIndex < objectCount)
					{
						// Progress is reported in steps of 10, each time ten more objects are
						// finished.
						if ((curObjectIndex % 10) == 0) setReadObjects(10);
						propertyIdCount = getPropertyIdCount(curObjectIndex);
						curPropertyIdIndex = 0;
						isReadPropertyMultipleError = false;
						readProperties();
					}
					else
					{
						setReadPropertiesCompleted();
					}
				}
			}

			#endregion

			#region Helper

			/// <summary>
			/// Resets the property counters and, if anyone is subscribed, raises
			/// ReadDeviceCompleted on the form's thread.
			/// </summary>
			private void setReadDeviceCompleted()
			{
				propertyIdCount = 0;
				curPropertyIdIndex = 1;

				if (ReadDeviceCompleted != null) form.BeginInvoke(ReadDeviceCompleted, new object[] {new ReadDeviceCompletedEventArgs(this)});
			}

			private void setReadObjectsCompleted()
			{
				if (ReadObjectsCompleted != null) form.BeginInvoke(ReadObjectsCompleted, new object[] {this, new EventArgs()});
			}

			/// <summary>
			/// Reports whatever progress is still owed; with 25 objects, steps at 10 and 20 bring
			/// the counter to 20, so 5 is reported before completion, and after a timeout the
			/// cleared list gives no report.
			/// </summary>
			private void setReadPropertiesCompleted()
			{
				long count = bacnetObjectList.Count - setReadObjectsCounter;
				if (count > 0) setReadObjects(count);
				if (ReadPropertiesCompleted != null) form.BeginInvoke(ReadPropertiesCompleted, new object[] {this, new EventArgs()});
			}

			private void setReadObjects(long count)
			{
				// setReadObjectsCounter totals every step reported so far, and
				// setReadPropertiesCompleted subtracts it to find the remainder.
				setReadObjectsCounter += count;
				if (ReadObjects != null) form.BeginInvoke(ReadObjects, new object[] {new ReadObjectsEventArgs(count)});
			}

            #endregion
            #region internal enums

            /// <summary>
            /// Phases of a device scan; this code sets Properties and reads Device when choosing
            /// property ids.
            /// </summary>
            internal enum ScanState
            {
                IAm,
                ServicesSupported,
                ObjTypesSupported,
                Device,
                ObjectCount,
                Objects,
                Properties,
            }

            #endregion
            #region Helper

            /// <summary>
            /// Prefixes each message with date, time and milliseconds padded to three digits, so 7
            /// ms is written as 007, and writes it to the Trace listeners.
            /// </summary>
            private void doTrace(string format, params object[] args)
			{
				DateTime now = DateTime.Now;
				string str = string.Format("{0} {1}:{2,3:D3}", now.ToShortDateString(), now.ToLongTimeString(), now.Millisecond);
				str += "   ";
				str += string.Format(format, args);
				Trace.WriteLine(str);
			}

			#endregion

			#endregion
		}

		#endregion

		#region BACnetEdeDevice class

		/// <summary>
		/// Holds a device's number, address and supported-services bits, set once in the
		/// constructor and exposed read-only.
		/// </summary>
		public class BACnetEdeDevice
		{
			#region fields

			private int deviceNumber;
			private LannonexAddress address;
			private ILannonexServicesBits servicesBits;

			#endregion

			#region ctor

			public BACnetEdeDevice(int deviceNumber, LannonexAddress address, ILannonexServicesBits servicesBits)
			{
				this.deviceNumber = deviceNumber;
				this.address = address;
				this.servicesBits = servicesBits;
			}

			#endregion

			#region internal properties

			internal int DeviceNumber
			{
				get {return deviceNumber;}
			}

			internal LannonexAddress Address
			{
				get {return address;}
			}

			internal ILannonexServicesBits ServicesBits
			{
				get {return servicesBits;}
			}

			#endregion
		}

		#endregion

		#region BACnetObject class

		public abstract partial class BACnetObject
		{
			#region fields

			protected BACnetObjectType objType;
			protected int instNum;
			private ALROREN.Collections.Generic.SortedArrayList<BACnetProperty> propertyList;
			protected BACnetObjectWizardForm.Mode mode;

            #endregion

            #region ctor

            /// <summary>
            /// Copies type and instance from the identifier; the property-id table is filled only
            /// while objTypePropertyIdDictionary is empty, using the mode passed to the object that
            /// finds it empty.
            /// </summary>
            public BACnetObject(LannonexObjectIdentifier lannonexObjectIdentifier, Mode mode)
			{
				objType = lannonexObjectIdentifier.Type;
				instNum = lannonexObjectIdentifier.InstNum;
				this.mode = mode;
				propertyList = new ALROREN.Collections.Generic.SortedArrayList<BACnetProperty>(true);
				if (objTypePropertyIdDictionary.Count == 0) fillPropertyIdList(mode);
			}

			#endregion

			#region properties

			public BACnetObjectType ObjType
			{
				get {return objType;}
			}

			public int InstNum
			{
				get {return instNum;}
			}

			internal ALROREN.Collections.Generic.SortedArrayList<BACnetProperty> PropertyList
			{
				get {return propertyList;}
				set {propertyList = value;}
			}

			#endregion

			#region methods

			public string GetObjectTypeText()
			{
				return LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)objType);
			}

			/// <summary>
			/// Returns an empty string when OBJECT_NAME was not read or is not a character string;
			/// GetDescr does the same for DESCRIPTION.
			/// </summary>
			public string GetObjName()
			{
				LannonexType objNameProp = GetPropertyValue(BACnetPropertyID.OBJECT_NAME);
				if ((objNameProp == null) || (objNameProp.AppDataType != LannonexType.BACnetAppDataType.CharacterString)) return "";
				return ((LannonexCharString)objNameProp).Value;
			}

			public string GetDescr()
			{
				LannonexType descrProp = GetPropertyValue(BACnetPropertyID.DESCRIPTION);
				if ((descrProp == null) || (descrProp.AppDataType != LannonexType.BACnetAppDataType.CharacterString)) return "";
				return ((LannonexCharString)descrProp).Value;
			}

			/// <summary>
			/// Searches with a probe property that holds only the id, which depends on propertyList
			/// staying sorted in the order its BinarySearch uses; returns null when the property
			/// was not read.
			/// </summary>
			public LannonexType GetPropertyValue(BACnetPropertyID propertyId)
			{
				BACnetProperty prop = new BACnetProperty(propertyId);
				int ind = propertyList.BinarySearch(prop);

				if (ind < 0) return null;
				return propertyList[ind].Value;
			}

			#endregion
		}

		#endregion
	}
}
