/*
 * A property panel for a trend-log-multiple object. It shows the object's properties, writes its
 * start and stop times and its list of logged object-property references, and reads its log buffer
 * for display as a list or a chart. updateControls refreshes the widgets from
 * objAttrInfo.PropertyList on each call, but leaves alone any group whose control has focus. A
 * buffer read starts a BACnetLogMultipleBufferReader, plus one property reader for each reference
 * to a device missing from the scan tree. Their completion handlers fill logRecordsMultiple and
 * two arrays kept in list-box order; the show buttons check those arrays against the current list
 * before opening a form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using BACnet.ServiceModel;
using BACnet.Types;
using BACnet.Access;

using Lannonex.Data;
using ALROREN.Trend;
using ALROREN.Database;

namespace ValbeRix {
	public partial class ObjAttrTrendlogMultipleUC : ObjAttrUserControl {
		/// <summary>
		/// Records from the last successful buffer read, kept in buffer order. The list form and
		/// the chart both use them, and each record carries one entry per list-box reference.
		/// </summary>
		LannonexLogRecordMultiple[] logRecordsMultiple;

		/// <summary>
		/// Buffer size taken from the device's buffer-size text box in updateControls. It sets the
		/// read-count maximum, serves as the fill-level divisor and is the count restored when
		/// "read all" is checked.
		/// </summary>
		private uint bufferSize;

		public ObjAttrTrendlogMultipleUC() {
			this.InitializeComponent();
			// Stands in as the read count until updateControls reads the real buffer size from the
			// device.
			this.bufferSize = 9999;
            this.unknownDevicePropertiesReaderList = new List<UnknownDevicePropertiesReader>();
			// Any property reader still running when the handle goes away is stopped in the
			// handler below, so it cannot finish against a dead panel.
			this.HandleDestroyed += new EventHandler(ObjAttrTrendlogMultipleUC_HandleDestroyed);
		}

		/// <summary>
		/// Stops and forgets every pending unknown-device reader. Any that still complete
		/// afterwards will not find themselves in the list.
		/// </summary>
		void ObjAttrTrendlogMultipleUC_HandleDestroyed(object sender, EventArgs e) {
			foreach (UnknownDevicePropertiesReader udr in this.unknownDevicePropertiesReaderList)
                udr.Stop();
            this.unknownDevicePropertiesReaderList.Clear();
		}

		protected override void initControls() {
			this.ActiveControl = this.tabControl;

			// Opens on the read-out tab, whatever tab order the designer set.
			this.tabControl.SelectedTab = this.tabPageTrend;
			this.groupBoxStartTime.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_START_TIME, null);
			this.groupBoxStopTime.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_STOP_TIME, null);
			this.groupBoxLogDeviceObjectProperty.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_LOG_DEVICE_OBJECT_PROPERTY, null);
            
			// Maximum is raised before Value is set. A NumericUpDown throws when Value falls
			// outside Minimum..Maximum, and the default of 9999 would not fit a smaller designer
			// maximum.
			this.numericUpDownLogBufferReadCount.Minimum = 1;
			this.numericUpDownLogBufferReadCount.Maximum = decimal.MaxValue;
			this.numericUpDownLogBufferReadCount.Value = this.bufferSize;

			this.toolTip.SetToolTip(this.buttonWriteStartTime, Properties.Resources.IDS_SEND);
			this.toolTip.SetToolTip(this.buttonWriteStopTime, Properties.Resources.IDS_SEND);
			this.toolTip.SetToolTip(this.buttonShowTrendBufferList, Properties.Resources.IDS_LIST);
			this.toolTip.SetToolTip(this.buttonShowTrend, Properties.Resources.IDS_GRAPHIC);
			this.toolTip.SetToolTip(this.buttonReadLogBuffer, Properties.Resources.IDS_READ_LOGBUFFER);
			this.toolTip.SetToolTip(this.buttonWriteLogDeviceObjectProperty, Properties.Resources.IDS_SEND);

			// Without the write-properties licence flag, every button that sends data to the
			// device or edits the reference list is disabled. The delete button is also re-enabled
			// by list selection.
			if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties) { // No activation for WriteProperties
				this.buttonWriteStartTime.Enabled = false;
				this.buttonWriteStopTime.Enabled = false;
				this.buttonWriteLogDeviceObjectProperty.Enabled = false;

				this.buttonAddObjPropRef.Enabled = false;
				this.buttonDeleteObjPropRef.Enabled = false;
			}
		}

		#region [Editors content and object data]

		/// <summary>
		/// Runs on each property refresh. Start time, stop time and the reference list are applied
		/// by hand, and then the fill level is computed from the buffer-size and record-count text
		/// boxes.
		/// </summary>
		protected override void updateControls() {
			List<BACnetProperty> propertyList = this.objAttrInfo.PropertyList;
			
            foreach (BACnetProperty item in propertyList) {
				LannonexType propertyValue = item.Value;
				switch (item.PropertyId) {
					case BACnetPropertyID.PROP_START_TIME: {
							if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.DateTime) {
								this.groupBoxStartTime.Enabled = true;

								LannonexDateTime _propertyValue = (LannonexDateTime)propertyValue;
								// Skipped while the user is in one of these three controls, so a
								// periodic refresh cannot overwrite a date or time being edited.
								if (this.ActiveControl != this.checkBoxStartTimeActive && this.ActiveControl != this.dateTimePickerStartDate && this.ActiveControl != this.dateTimePickerStartTime) {
									// A value with any wildcard in its date or time counts as "not
									// active": the checkbox clears and the pickers disable.
									// Otherwise both pickers get the same local DateTime, and each
									// one shows its own part of it.
									if (!_propertyValue.Date.HasWildcards && !_propertyValue.Time.HasWildcards) {
										this.checkBoxStartTimeActive.Checked = true;
										this.dateTimePickerStartDate.Enabled = true;
										this.dateTimePickerStartTime.Enabled = true;
										this.dateTimePickerStartDate.Value = _propertyValue.ToDateTime(DateTimeKind.Local);
										this.dateTimePickerStartTime.Value = _propertyValue.ToDateTime(DateTimeKind.Local);
									} else {
										this.checkBoxStartTimeActive.Checked = false;
										this.dateTimePickerStartDate.Enabled = false;
										this.dateTimePickerStartTime.Enabled = false;
									}
								}
							}
						}
						break;
					// Same handling as the start time, applied to the stop-time group.
					case BACnetPropertyID.PROP_STOP_TIME: {
							if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.DateTime) {
								this.groupBoxStopTime.Enabled = true;

								LannonexDateTime _propertyValue = (LannonexDateTime)propertyValue;
								if (this.ActiveControl != this.checkBoxStopTimeActive && this.ActiveControl != this.dateTimePickerStopDate && this.ActiveControl != this.dateTimePickerStopTime) {
									if (!_propertyValue.Date.HasWildcards && !_propertyValue.Time.HasWildcards) {
										this.checkBoxStopTimeActive.Checked = true;
										this.dateTimePickerStopDate.Enabled = true;
										this.dateTimePickerStopTime.Enabled = true;
										this.dateTimePickerStopDate.Value = _propertyValue.ToDateTime(DateTimeKind.Local);
										this.dateTimePickerStopTime.Value = _propertyValue.ToDateTime(DateTimeKind.Local);
									} else {
										this.checkBoxStopTimeActive.Checked = false;
										this.dateTimePickerStopDate.Enabled = false;
										this.dateTimePickerStopTime.Enabled = false;
									}
								}
							}
						}
						break;
					// Only an array of device-object-property references is accepted. Anything
					// else leaves the group disabled as the designer set it.
					case BACnetPropertyID.PROP_LOG_DEVICE_OBJECT_PROPERTY: {
							if (propertyValue != null && 
								propertyValue.BasicType == LannonexType.BasicTypes.Array &&
								propertyValue.AppDataType == LannonexType.BACnetAppDataType.DevObjPropReference) {

								string xmlValue = propertyValue.XmlString;

								this.groupBoxLogDeviceObjectProperty.Enabled = true;

								LannonexArray<LannonexDevObjPropReference> _propertyValue = (LannonexArray<LannonexDevObjPropReference>)propertyValue;

								// Focus on the list or its add or delete button means local edits
								// may not have been written yet. In that case the list is not
								// rebuilt from the device value.
								if (this.ActiveControl != this.listBoxLogDeviceObjectProperty &&
									this.ActiveControl != this.buttonAddObjPropRef &&
									this.ActiveControl != this.buttonDeleteObjPropRef) {
									this.listBoxLogDeviceObjectProperty.BeginUpdate();

									this.listBoxLogDeviceObjectProperty.Items.Clear();
									// Wraps each device reference in a DevObjPropRef in array
									// order. The read-out arrays later rely on this order.
									for (int i = 0; i < _propertyValue.Count; i++) {
										LannonexDevObjPropReference devObjPropRef = _propertyValue.Items[i];

										DevObjPropRef devObjPropRefItem = new DevObjPropRef(devObjPropRef);
										this.listBoxLogDeviceObjectProperty.Items.Add(devObjPropRefItem);
									}

									this.listBoxLogDeviceObjectProperty.EndUpdate();
								}
							}
						}
						break;
				}
			}
			// The label shows 0 % unless both text boxes parse. If either is empty, or
			// Convert.ToUInt32 throws, the catch leaves fillLevel at 0.
			uint fillLevel = 0;
			try {
	            string bufferSize = this.textBoxUCBufferSize.GetText();
	            string recordCount = this.textBoxUCRecordCount.GetText();
	            
	            if (!String.IsNullOrWhiteSpace(bufferSize)) {
	                // A successful parse replaces the field, so later reads and "read all" use the
	                // device's size rather than 9999.
	                this.bufferSize = Convert.ToUInt32(bufferSize);
	                if (this.bufferSize >= 1) {
						this.numericUpDownLogBufferReadCount.Maximum = this.bufferSize;
	                }
	
	                if (!String.IsNullOrWhiteSpace(recordCount)) {
	                	uint _recordCount = Convert.ToUInt32(recordCount);
						// Integer percentage that rounds down. A buffer of 200 with 50 records
						// gives 50*100/200 = 25, and 1 record of 3 gives 100/3 = 33.
						fillLevel = (this.bufferSize > 0) ? (_recordCount * 100) / this.bufferSize : 0;
	                }
	            }
			} catch (Exception) {
			}
            this.labelLogBufferReadFillLevel.Text = string.Format("{0} %", fillLevel);
            
			// A nonzero log interval disables the COV resubscription interval control. Nothing
			// here enables it again.
			if (this.numericUpDownUnitUCLogInterval.GetValue() != decimal.Zero)
				this.numericUpDownUnitUCCOVResubscribeInterval.Enabled = false;
		}

		#endregion

        #region [TrendLogMultiple Configuration]

        /// <summary>
        /// When inactive, a default LannonexDateTime is written instead of the picker values.
        /// </summary>
        private void buttonWriteStartTime_Click(object sender, EventArgs e) {
			Lannonex.Data.LannonexDateTime trendTime = new Lannonex.Data.LannonexDateTime();
            if (this.checkBoxStartTimeActive.Checked) {
                // The date comes from the date picker and the time from the separate time picker,
                // so each picker supplies only its own half.
                trendTime = new LannonexDateTime(new Lannonex.Data.LannonexDate(this.dateTimePickerStartDate.Value), new Lannonex.Data.LannonexTime(this.dateTimePickerStartTime.Value));
            }
			this.iObjAttrForm.WriteProperty(BACnetPropertyID.PROP_START_TIME, trendTime, null, true);
		}

		/// <summary>
		/// Mirror of the start-time write, for the stop time. An unchecked "active" box sends a
		/// default LannonexDateTime.
		/// </summary>
		private void buttonWriteStopTime_Click(object sender, EventArgs e) {
			Lannonex.Data.LannonexDateTime trendTime = new Lannonex.Data.LannonexDateTime();
            if (this.checkBoxStopTimeActive.Checked) {
                trendTime = new LannonexDateTime(new Lannonex.Data.LannonexDate(this.dateTimePickerStopDate.Value), new Lannonex.Data.LannonexTime(this.dateTimePickerStopTime.Value));
            }
			this.iObjAttrForm.WriteProperty(BACnetPropertyID.PROP_STOP_TIME, trendTime, null, true);
		}

		#endregion

		#region [TrendLogMultiple read-out]

        /// <summary>
        /// One resolved object per list reference, indexed like the list box. The array is
        /// reallocated on each buffer read, filled by unknown-device completions and by
        /// updateTrendDevObjPropRefs, and then used to label the chart series.
        /// </summary>
        private BACnetObject[] trendDevObjPropRefs;
        
        /// <summary>
        /// Placeholder objects for references to devices missing from the scan tree, at the same
        /// index as the reference. Slots stay null for known devices and for references without a
        /// device id.
        /// </summary>
        private BACnetProcessObject[] unknownBACnetObjects;
        /// <summary>
        /// Readers still in flight. The show buttons warn while this list is non-empty, because
        /// metadata for unknown devices may be incomplete.
        /// </summary>
        private List<UnknownDevicePropertiesReader> unknownDevicePropertiesReaderList;
        
		/// <summary>
		/// Starts an asynchronous buffer read, then rebuilds the per-reference arrays and starts
		/// metadata reads for unknown devices. The arrays are sized from the list box at this
		/// moment, and the show handlers later compare them against it.
		/// </summary>
		private void buttonReadLogBuffer_Click(object sender, EventArgs e) {
			BACnetObject bacnetObject = this.objAttrInfo.BACnetObject;
			LannonexObjectIdentifier lannonexMonitoredObjectId = new LannonexObjectIdentifier(bacnetObject.ObjId.Type, bacnetObject.ObjId.InstNum);
			
            // Addresses the device that owns this object and identifies the trend-log-multiple
            // object itself as the buffer source.
            BACnetLogMultipleBufferReader bufferReader = new BACnetLogMultipleBufferReader(new BACnetAddress(bacnetObject.BACnetDevice.Address), lannonexMonitoredObjectId);
			if (!this.checkBoxLogBufferReadAll.Checked) {
				// The sign of the count picks the direction. With 50 entries, "before" (vor) gives
				// -50 and "after" (nach) gives 50.
				int chunkSize = this.radioButtonLogBufferReadBefore.Checked ? (int)this.numericUpDownLogBufferReadCount.Value * -1 : (int)this.numericUpDownLogBufferReadCount.Value;
				// Only the time picker's Value is used. The two pickers copy each other's full
				// DateTime, so it carries the chosen date as well.
				Lannonex.Data.LannonexDateTime startTime = new Lannonex.Data.LannonexDateTime(this.dateTimePickerLogBufferReadStartTime.Value);
                bufferReader.InitByTime2(startTime, chunkSize);
			}
            bufferReader.ReaderCompleted += new EventHandler<BACnetLogMultipleBufferReaderCompletedEventArgs>(this.logBufferReader_ReaderCompleted);
            // Completion arrives through logBufferReader_ReaderCompleted. The argument 128 is
            // passed to the reader unchanged.
            bufferReader.Start(128);
            
            // setting up object property references for trend reference
            foreach (UnknownDevicePropertiesReader udr in this.unknownDevicePropertiesReaderList)
                udr.Stop();
            // Earlier readers were stopped just above. Clearing the list prevents stale readers
            // from writing into the arrays that are reallocated next.
            this.unknownDevicePropertiesReaderList.Clear();
            
            // Fresh arrays throw away any objects resolved by an earlier read.
            this.trendDevObjPropRefs = new BACnetObject[this.listBoxLogDeviceObjectProperty.Items.Count];
            this.unknownBACnetObjects = new BACnetProcessObject[this.listBoxLogDeviceObjectProperty.Items.Count];
            
            for (int i = 0; i < this.listBoxLogDeviceObjectProperty.Items.Count; i++) {
	           	DevObjPropRef item = (DevObjPropRef) this.listBoxLogDeviceObjectProperty.Items[i];
	            LannonexDevObjPropReference lannonexDevObjPropRef = item.LannonexDevObjPropRef;
	            // Only references that name a device are looked up. A reference without a device
	            // id points at this control's own device, which updateTrendDevObjPropRefs resolves
	            // directly.
	            if ((this.unknownBACnetObjects[i] == null) && lannonexDevObjPropRef.HasDeviceID) {
		            BACnetDevice bacnetDevice = null;
		            
		                foreach (BACnetDeviceTreeNode deviceNode in MainForm.Current.ScanTreeNode.Nodes) {
		                    BACnetDevice _bacnetDevice = (BACnetDevice)deviceNode.Tag;
		                    if (_bacnetDevice.DeviceNumber == lannonexDevObjPropRef.DeviceID.InstNum) {
		                        bacnetDevice = _bacnetDevice;
		                        break;
		                    }
		                }
		                
		                // Devices found in the scan tree need no extra read, since their object
		                // list is searched later. References whose object is itself a device
		                // object are skipped.
		                if (bacnetDevice == null && lannonexDevObjPropRef.ObjectID.Type != BACnetObjectType.OBJECT_DEVICE) {
		                	BACnetDevice unknownDevice = new BACnetDevice(lannonexDevObjPropRef.DeviceID.InstNum);
		                	this.unknownBACnetObjects[i] = new BACnetProcessObject(lannonexDevObjPropRef.ObjectID, unknownDevice);
		                	
		                	// The name is always requested. Analog types also request range,
		                	// resolution and units, while binary and multistate types request
		                	// state texts.
		                	List<BACnetPropertyID> propertyIds = new List<BACnetPropertyID> {
		                		BACnetPropertyID.PROP_OBJECT_NAME,	// mandatory
		                		BACnetPropertyID.PROP_DESCRIPTION,  // optional
		                	};
		                	
		                	if (OdbObject.IsAnalogObjType(lannonexDevObjPropRef.ObjectID.Type)) {
			                	propertyIds.Add(BACnetPropertyID.PROP_MIN_PRES_VALUE);	// optional
			                	propertyIds.Add(BACnetPropertyID.PROP_MAX_PRES_VALUE);	// optional
			                	propertyIds.Add(BACnetPropertyID.PROP_RESOLUTION);		// optional
			                	propertyIds.Add(BACnetPropertyID.PROP_UNITS);			// optional
		                	} else if (OdbObject.IsBinaryObjType(lannonexDevObjPropRef.ObjectID.Type) || OdbObject.IsMultistateObjType(lannonexDevObjPropRef.ObjectID.Type)) {
			                	propertyIds.Add(BACnetPropertyID.PROP_STATE_TEXT);		// optional
		                	}
		                	
		                	// The reader is registered before it starts, so its completion handler
		                	// can remove it from the list.
		                	UnknownDevicePropertiesReader udpr = new UnknownDevicePropertiesReader();
		                	this.unknownDevicePropertiesReaderList.Add(udpr);

		                	udpr.ReaderCompleted += new EventHandler<ReadPropertiesEventArgs>(this.unknownDevicePropertiesReader_ReaderCompleted);
		                	// The index i travels as the tag. The completion handler uses it to
		                	// find the matching slot in both arrays.
		                	udpr.StartRead(this.unknownBACnetObjects[i], propertyIds.ToArray(), i);
		                }
	            }
            }
		}

        /// <summary>
        /// Handles the buffer reader's completion, which may come from another thread. On success
        /// it replaces logRecordsMultiple and fills the summary boxes.
        /// </summary>
        private void logBufferReader_ReaderCompleted(object sender, BACnetLogMultipleBufferReaderCompletedEventArgs e) {
			// A completion arriving after the panel's handle is gone has nothing left to update.
			if (this.IsDisposed || !this.IsHandleCreated) {
				return;
			}
			// Re-enters this same method on the UI thread through Invoke, because the text boxes
			// below may only be touched from the thread that owns them.
			if (this.InvokeRequired) {
				LogMultipleBufferReaderCompletedDelegate _logBufferReaderCompleted = new LogMultipleBufferReaderCompletedDelegate(this.logBufferReader_ReaderCompleted);
				this.Invoke(_logBufferReaderCompleted, new object[] { sender, e });
				return;
			}
			// A failure with details shows them and keeps the previous records and summary. A
			// failure without details falls through and uses e.LogRecords.
			if (!e.Succeeded && e.ErrorDetails != null) {
				MessageBox.Show(this, e.ErrorDetails.ToString(), Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			this.logRecordsMultiple = e.LogRecords;

			this.textBoxLogBufferRecordFromDate.Text = "";
			this.textBoxLogBufferRecordFromTime.Text = "";
			this.textBoxLogBufferRecordToDate.Text = "";
			this.textBoxLogBufferRecordToTime.Text = "";
			// Setting the count raises its TextChanged handler, which decides whether the list and
			// chart buttons become enabled. An unchanged count raises no event.
			this.textBoxLogBufferRecordCount.Text = this.logRecordsMultiple.Length.ToString();
			
			// The first and last records give the time span, which assumes the reader returns them
			// in buffer order. An empty result leaves the span boxes blank.
			if (this.logRecordsMultiple.Length > 0) {
				DateTime from = this.logRecordsMultiple[0].TimeStamp.ToDateTime(DateTimeKind.Local);
				this.textBoxLogBufferRecordFromDate.Text = from.ToShortDateString();
                this.textBoxLogBufferRecordFromTime.Text = from.ToShortTimeString();

                DateTime to = this.logRecordsMultiple[this.logRecordsMultiple.Length - 1].TimeStamp.ToDateTime(DateTimeKind.Local);
				this.textBoxLogBufferRecordToDate.Text = to.ToShortDateString();
                this.textBoxLogBufferRecordToTime.Text = to.ToShortTimeString();
			}
	  	}
        
        /// <summary>
        /// Fills the placeholder object for one unknown-device reference from the properties read.
        /// The tag selects the slot, and the object ends up in trendDevObjPropRefs.
        /// </summary>
        private void unknownDevicePropertiesReader_ReaderCompleted(object sender, ReadPropertiesEventArgs e) {
            UnknownDevicePropertiesReader udpr = (UnknownDevicePropertiesReader) sender;
            // Removed before any early return, so an error or an empty result still counts as
            // finished for the pending-reader warning.
            this.unknownDevicePropertiesReaderList.Remove(udpr);
            
            if (e.IsError) {
            	MessageBox.Show(this, e.Error, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            	return;
            }
            if (e.PropertyList == null) {
            	return;
            }
            
		    // The same instance is held in unknownBACnetObjects. Changes made here are therefore
		    // visible to the list form, which receives that array.
		    BACnetProcessObject bo = this.unknownBACnetObjects[(int)e.Tag];
            foreach (BACnetProperty bp in e.PropertyList) {
				LannonexType propertyValue = bp.Value;

				switch (bp.PropertyId) {
					case BACnetPropertyID.PROP_OBJECT_NAME: {
							if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.CharacterString) {
                                bo.ObjName = ((LannonexCharString)propertyValue).Value;
							}
						}
						break;
                    case BACnetPropertyID.PROP_DESCRIPTION: {
							if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.CharacterString) {
								bo.Descr = ((LannonexCharString)propertyValue).Value;
							}
						}
						break;
					// Real, Double, Unsigned and Integer values are widened to double. Any other
					// data type stores null, which replaces a value set earlier.
					case BACnetPropertyID.PROP_MIN_PRES_VALUE: {
							if (propertyValue != null) {
								double? minPresValue = null;
								
								switch (propertyValue.AppDataType) {
									case LannonexType.BACnetAppDataType.Real: {
											minPresValue = ((LannonexReal)propertyValue).Value;
										}
										break;
									case LannonexType.BACnetAppDataType.Double: {
											minPresValue = ((LannonexDouble)propertyValue).Value;
										}
										break;
									case LannonexType.BACnetAppDataType.Unsigned: {
											minPresValue = ((LannonexUnsigned)propertyValue).Value;
										}
										break;
									case LannonexType.BACnetAppDataType.Integer: {
											minPresValue = ((LannonexInteger)propertyValue).Value;
										}
										break;
                                }
								
								// Assigned even when null, so an unsupported type clears the
								// minimum.
								bo.MinPresValue = minPresValue;
							}
						}
						break;
					case BACnetPropertyID.PROP_MAX_PRES_VALUE: {
							if (propertyValue != null) {
								double? maxPresValue = null;
								
								switch (propertyValue.AppDataType) {
									case LannonexType.BACnetAppDataType.Real: {
											maxPresValue = ((LannonexReal)propertyValue).Value;
										}
										break;
									case LannonexType.BACnetAppDataType.Double: {
											maxPresValue = ((LannonexDouble)propertyValue).Value;
										}
										break;
									case LannonexType.BACnetAppDataType.Unsigned: {
											maxPresValue = ((LannonexUnsigned)propertyValue).Value;
										}
										break;
									case LannonexType.BACnetAppDataType.Integer: {
											maxPresValue = ((LannonexInteger)propertyValue).Value;
										}
										break;
                                }
								
								bo.MaxPresValue = maxPresValue;
							}
						}
						break;
					case BACnetPropertyID.PROP_RESOLUTION: {
							if (propertyValue != null) {
								double? resolution = null;
								
								switch (propertyValue.AppDataType) {
									case LannonexType.BACnetAppDataType.Real: {
											resolution = ((LannonexReal)propertyValue).Value;
										}
										break;
									case LannonexType.BACnetAppDataType.Double: {
											resolution = ((LannonexDouble)propertyValue).Value;
										}
										break;
									case LannonexType.BACnetAppDataType.Unsigned: {
											resolution = ((LannonexUnsigned)propertyValue).Value;
										}
										break;
									case LannonexType.BACnetAppDataType.Integer: {
											resolution = ((LannonexInteger)propertyValue).Value;
										}
										break;
                                }
								
								bo.Resolution = resolution;
							}
						}
						break;
					case BACnetPropertyID.PROP_UNITS: {
							if (propertyValue != null && 
                                propertyValue is LannonexEnumerated && 
                                propertyValue.AppDataType == LannonexType.BACnetAppDataType.Enumerated) {
								// The enumerated value is read as BACnetUnits and then cast to
								// BACnetEngineeringUnits for the object.
								bo.UnitId = (BACnetEngineeringUnits)((LannonexEnumerated)propertyValue).GetEnumValue<BACnetUnits>();
							}
						}
						break;
					// The state texts replace any earlier list and keep the array's order. Only a
					// character-string array is accepted.
					case BACnetPropertyID.PROP_STATE_TEXT: {
							if (propertyValue != null && 
                                propertyValue.AppDataType == LannonexType.BACnetAppDataType.CharacterString &&
								propertyValue.BasicType == LannonexType.BasicTypes.Array) {
								LannonexArray<LannonexCharString> _propertyValue = (LannonexArray<LannonexCharString>)propertyValue;
								bo.StateTextList = new List<string>();
								foreach (LannonexCharString bcs in _propertyValue.Items) {
									bo.StateTextList.Add(bcs.Value);
								}
							}
						}
						break;
				}
			}


			// Stored even when no property matched, so the slot still gets the placeholder with
			// whatever was already on it.
			this.trendDevObjPropRefs[(Int32)e.Tag] = bo;
        }
        
		/// <summary>
		/// Opens the buffer list form. It needs a non-empty reference list and arrays built by a
		/// read for the same number of references.
		/// </summary>
		private void buttonShowTrendBufferList_Click(object sender, EventArgs e) {
			if (this.listBoxLogDeviceObjectProperty.Items.Count == 0) {
				return;
			}
			// The arrays were sized at the last buffer read and must match the current list.
			if (this.unknownBACnetObjects.Length != this.listBoxLogDeviceObjectProperty.Items.Count) {
				return;
			}
            
            // Only a warning: the form still opens, with whatever metadata has arrived so far.
            if (this.unknownDevicePropertiesReaderList.Count > 0) {
            	MessageBox.Show(this, Properties.Resources.IDS_E_READ_UNKOWN_DEVICES, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            
            List<LannonexDevObjPropReference> devObjPropRefs = new List<LannonexDevObjPropReference>();
            foreach (DevObjPropRef item in this.listBoxLogDeviceObjectProperty.Items) {
				LannonexDevObjPropReference lannonexDevObjPropRef = item.LannonexDevObjPropRef;
				devObjPropRefs.Add(lannonexDevObjPropRef);
			}
			// References are passed in list-box order, matching the entry order inside each
			// multiple record and the unknown-object array.
			TrendLogMultipleBufferForm tlbForm = new TrendLogMultipleBufferForm(this.logRecordsMultiple, this.objAttrInfo, devObjPropRefs, this.unknownBACnetObjects);
            tlbForm.ShowDialog(this);
		}

		/// <summary>
		/// Resolves every list reference to a BACnetObject in trendDevObjPropRefs and sets the
		/// chart button. It returns true only when every reference resolves to a chartable property
		/// and there are at most 10 of them.
		/// </summary>
		private bool updateTrendDevObjPropRefs() {
			if (this.listBoxLogDeviceObjectProperty.Items.Count == 0) {
				this.buttonShowTrend.Enabled = false;
				return false;
			}
			// The arrays were sized at the last buffer read and must match the current list. The
			// button stays as it is, since a new read with an unchanged count does not enable it.
			if (this.trendDevObjPropRefs.Length != this.listBoxLogDeviceObjectProperty.Items.Count) {
				return false;
			}
			
			for (int i = 0; i < this.listBoxLogDeviceObjectProperty.Items.Count; i++) {
				DevObjPropRef item = (DevObjPropRef) this.listBoxLogDeviceObjectProperty.Items[i];
				LannonexDevObjPropReference lannonexDevObjPropRef = item.LannonexDevObjPropRef;
				
				BACnetDevice bacnetDevice = null;
				// A reference without a device id belongs to this control's own device. Any other
				// reference is matched against the scan tree by device number.
				if (!lannonexDevObjPropRef.HasDeviceID) {
					bacnetDevice = this.bacnetDevice;
				} else {
					foreach (BACnetDeviceTreeNode deviceNode in MainForm.Current.ScanTreeNode.Nodes) {
						BACnetDevice _bacnetDevice = (BACnetDevice)deviceNode.Tag;
						if (_bacnetDevice.DeviceNumber == lannonexDevObjPropRef.DeviceID.InstNum) {
							bacnetDevice = _bacnetDevice;
							break;
						}
					}
				}
					
				// Any reference to a device object disables the chart for the whole set.
				if (lannonexDevObjPropRef.ObjectID.Type == BACnetObjectType.OBJECT_DEVICE) {
					this.buttonShowTrend.Enabled = false;
					return false;
				}

				if (bacnetDevice != null) {
					BACnetObject bacnetObject = new BACnetProcessObject(lannonexDevObjPropRef.ObjectID);
					// BinarySearch assumes the device's object list is sorted. A negative result
					// means the object is not known, and the chart is refused.
					int bol_idx = bacnetDevice.BACnetObjectList.BinarySearch(bacnetObject);
					if (bol_idx < 0) {
						this.buttonShowTrend.Enabled = false;
						return false;
					}
    				bacnetObject = bacnetDevice.BACnetObjectList[bol_idx];

					this.trendDevObjPropRefs[i] = bacnetObject;

					if (!OdbObject.IsPropertyAnalog(bacnetObject.ObjId.Type, lannonexDevObjPropRef.PropertyID) 
						&& !OdbObject.IsPropertyState(bacnetObject.ObjId.Type, lannonexDevObjPropRef.PropertyID)) {
						this.buttonShowTrend.Enabled = false;
						return false;
					}

					this.buttonShowTrend.Enabled = true;
				} else if (this.unknownBACnetObjects[i] != null) {
					this.trendDevObjPropRefs[i] = this.unknownBACnetObjects[i];
					
					if (!OdbObject.IsPropertyAnalog(this.unknownBACnetObjects[i].ObjId.Type, lannonexDevObjPropRef.PropertyID)
						&& !OdbObject.IsPropertyState(this.unknownBACnetObjects[i].ObjId.Type, lannonexDevObjPropRef.PropertyID)) {
						this.buttonShowTrend.Enabled = false;
						return false;
					}

					this.buttonShowTrend.Enabled = true;
				} else {
					// Reached when the device is unknown and no placeholder exists. The method
					// returns false without changing the button, so an earlier enabled state
					// stays.
					return false;
				}
			}
			
            // The per-item checks may already have enabled the button. More than 10 references
            // still disables it, which caps the chart at 10 series.
            if (this.listBoxLogDeviceObjectProperty.Items.Count > 10) {
                this.buttonShowTrend.Enabled = false;
                return false;
            }

			return true;
		}

		/// <summary>
		/// Splits the multiple records into one time series per reference and opens them in a chart
		/// dialog. Any exception on the way is shown to the user instead of propagating.
		/// </summary>
		private void buttonShowTrend_Click(object sender, EventArgs e) {
			if (!this.updateTrendDevObjPropRefs()) {
				return;
			}
			
			// Only a warning, as with the list form: unknown-device metadata may still be missing,
			// and the chart opens anyway.
			if (this.unknownDevicePropertiesReaderList.Count > 0) {
				MessageBox.Show(this, Properties.Resources.IDS_E_READ_UNKOWN_DEVICES, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			try {
                string TrendFormText = "";				
				// The title becomes "[ project ]", or "[ project ] [ description ]" when the
				// project has a description.
				if (!String.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.ProjectDescr)) {
                    TrendFormText = String.Format("[ {0} ] [ {1} ]", MainForm.Current.PrjInfo.Project,  MainForm.Current.PrjSettings.ProjectDescr);
				} else {
					TrendFormText = String.Format("[ {0} ]", MainForm.Current.PrjInfo.Project);
				}

				BACnetTrendForm trendForm = new BACnetTrendForm(MainForm.Current, MainForm.Current.AppSettings.UserName, TrendFormText, Properties.Resources.IDS_APP_TITLE, MainForm.Current.PrintPageSettings, false);
				trendForm.TrendConfiguration = MainForm.Current;
				
				// One empty series per reference, so series i receives entry i of every record.
				List<List<LannonexLogRecord>> _logData = new List<List<LannonexLogRecord>>();
                for (int i = 0; i < this.trendDevObjPropRefs.Length; i++) {
					_logData.Add(new List<LannonexLogRecord>());
                }

				foreach (LannonexLogRecordMultiple recordMultiple in this.logRecordsMultiple) {
                    // Only LogData entries become chart points. Other record tags add no
                    // points.
                    if (recordMultiple.LogDatum.Tag == BACnetLogRecordMultipleType.LogData) {
	                    LannonexDateTime timestamp = recordMultiple.TimeStamp;
	                    LannonexArray<LannonexLogRecordMultipleEntry> da = recordMultiple.LogDatum.DataEntries;
	                    
	                    // Every data record must hold exactly one entry per reference. A mismatch
	                    // throws and ends up in the catch as a message box.
	                    if (da.Items.Count != _logData.Count) {
	                        throw new ArgumentOutOfRangeException("illegal data entries length");
	                    }
	
	                    for (int i = 0; i < da.Items.Count; i++) {
	                        LannonexLogRecordMultipleEntry value = da.Items[i];
	                        LannonexLogDatum valueLD = null;
	                        // Each multiple-record entry kind maps to the single-log datum kind of
	                        // the same name, wrapping the choice's value. An unknown kind throws.
	                        switch (value.Tag) {
	                            case BACnetLogRecordMultipleDataType.AnyValue: {
                                        valueLD = new LannonexLogDatum(((LannonexChoice)value).Value, BACnetLogRecordType.AnyValue);
	                                }
	                                break;
	                            case BACnetLogRecordMultipleDataType.BitStringValue: {
                                        valueLD = new LannonexLogDatum(((LannonexChoice)value).Value, BACnetLogRecordType.BitStringValue);
	                                }
	                                break;
	                            case BACnetLogRecordMultipleDataType.BoolValue: {
                                        valueLD = new LannonexLogDatum(((LannonexChoice)value).Value, BACnetLogRecordType.BoolValue);
	                                }  
	                                break;
	                            case BACnetLogRecordMultipleDataType.EnumValue: {
                                        valueLD = new LannonexLogDatum(((LannonexChoice)value).Value, BACnetLogRecordType.EnumValue);
	                                }
	                                break;
	                            case BACnetLogRecordMultipleDataType.Failure: {
                                        valueLD = new LannonexLogDatum(((LannonexChoice)value).Value, BACnetLogRecordType.Failure);
	                                }
	                                break;
	                            case BACnetLogRecordMultipleDataType.NullValue: {
                                        valueLD = new LannonexLogDatum(((LannonexChoice)value).Value, BACnetLogRecordType.NullValue);
	                                }
	                                break;
	                            case BACnetLogRecordMultipleDataType.RealValue: {
                                        valueLD = new LannonexLogDatum(((LannonexChoice)value).Value, BACnetLogRecordType.RealValue);
	                                }
	                                break;
	                            case BACnetLogRecordMultipleDataType.SignedValue: {
                                        valueLD = new LannonexLogDatum(((LannonexChoice)value).Value, BACnetLogRecordType.SignedValue);
	                                }
	                                break;
	                            case BACnetLogRecordMultipleDataType.UnsignedValue: {
                                        valueLD = new LannonexLogDatum(((LannonexChoice)value).Value, BACnetLogRecordType.UnsignedValue);
	                                }   
	                                break;
	                            default:
	                                throw new ArgumentOutOfRangeException("illegal data type");
	                        }
	                        // Each entry reuses the timestamp of its record, so all series share
	                        // the same time points.
	                        _logData[i].Add(new LannonexLogRecord(timestamp, valueLD));
	                    }
                    }
				}

                // Both sizes come from trendDevObjPropRefs.Length, so they always agree after the
                // loop that built the series.
                if (this.trendDevObjPropRefs.Length != _logData.Count) {
                    throw new ArgumentOutOfRangeException("illegal data length");
                }
	            for (int i = 0; i < this.trendDevObjPropRefs.Length; i++) {
		            BACnetObject bacnetObject = this.trendDevObjPropRefs[i];
		            DevObjPropRef item = (DevObjPropRef) this.listBoxLogDeviceObjectProperty.Items[i];
		            LannonexDevObjPropReference lannonexDevObjPropRef = item.LannonexDevObjPropRef;
				
		            TrendBACnetObject tsbo = new TrendBACnetObject(bacnetObject, lannonexDevObjPropRef.PropertyID);
		            // Empty series are skipped. If AddObjData refuses a series, the method returns
		            // without showing the chart.
		            if (_logData[i].Count > 0 && !trendForm.AddObjData(tsbo, _logData[i].ToArray()))
		                return;
	            }

                trendForm.Height = 600;
                trendForm.ShowDialog(this);
            } catch (Exception ex) {
                MessageBox.Show(this, ex.ToString(), Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
            }
		}
		#endregion

		#region [TrendLogMultiple Buffer read events]

		/// <summary>
		/// Signature used to marshal the buffer completion onto the UI thread through Invoke.
		/// </summary>
		private delegate void LogMultipleBufferReaderCompletedDelegate(object sender, BACnetLogMultipleBufferReaderCompletedEventArgs e);

		/// <summary>
		/// "Read all" is checked by default. Unchecking it enables direction, start time and count
		/// together, since the read handler only uses them when it is unchecked.
		/// </summary>
		private void checkBoxLogBufferReadAll_CheckedChanged(object sender, EventArgs e) {
			bool enabled = !this.checkBoxLogBufferReadAll.Checked;

			this.radioButtonLogBufferReadBefore.Enabled = enabled;
			this.radioButtonLogBufferReadAfter.Enabled = enabled;
			this.labelLogBufferReadStartTime.Enabled = enabled;
			this.dateTimePickerLogBufferReadStartDate.Enabled = enabled;
			this.dateTimePickerLogBufferReadStartTime.Enabled = enabled;
			this.labelLogBufferReadCount.Enabled = enabled;
			this.numericUpDownLogBufferReadCount.Enabled = enabled;

			// When reading all, the count is reset to the buffer size, when that is not 0.
			if (!enabled && this.bufferSize >= 1) {
				this.numericUpDownLogBufferReadCount.Value = this.bufferSize;
			}
		}

		/// <summary>
		/// The pickers follow the checkbox. The write handler also checks it and sends a default
		/// value when it is unchecked.
		/// </summary>
		private void checkBoxStartTimeActive_CheckedChanged(object sender, EventArgs e) {
			bool enabled = this.checkBoxStartTimeActive.Checked;
			
			this.dateTimePickerStartDate.Enabled = enabled;
			this.dateTimePickerStartTime.Enabled = enabled;
		}
		
		private void checkBoxStopTimeActive_CheckedChanged(object sender, EventArgs e) {
			bool enabled = this.checkBoxStopTimeActive.Checked;
			
			this.dateTimePickerStopDate.Enabled = enabled;
			this.dateTimePickerStopTime.Enabled = enabled;
		}

		/// <summary>
		/// The two read-start pickers copy each other's full DateTime. Once the second picker
		/// already holds the same value, the change handlers have nothing left to pass back and
		/// forth.
		/// </summary>
		private void dateTimePickerLogBufferReadStartDate_ValueChanged(object sender, EventArgs e) {
			this.dateTimePickerLogBufferReadStartTime.Value = this.dateTimePickerLogBufferReadStartDate.Value;
		}

		private void dateTimePickerLogBufferReadStartTime_ValueChanged(object sender, EventArgs e) {
			this.dateTimePickerLogBufferReadStartDate.Value = this.dateTimePickerLogBufferReadStartTime.Value;
		}

		/// <summary>
		/// Decides whether the list and chart buttons are enabled each time the shown record count
		/// changes, after a read or a tab switch.
		/// </summary>
		private void textBoxLogBufferRecordCount_TextChanged(object sender, EventArgs e) {
			// The text is only set by this code, as a number or "0", so the conversion sees
			// digits.
			int recordCount = Convert.ToInt32(this.textBoxLogBufferRecordCount.Text);

			if (this.listBoxLogDeviceObjectProperty.Items.Count > 0 && recordCount > 0) {
				bool isTrendType = false;
				// isTrendType becomes true as soon as any reference's property is neither analog
				// nor state, and then both buttons are disabled.
				foreach (DevObjPropRef item in this.listBoxLogDeviceObjectProperty.Items) {
					LannonexDevObjPropReference lannonexDevObjPropRef = item.LannonexDevObjPropRef;
					if (!OdbObject.IsPropertyAnalog(lannonexDevObjPropRef.ObjectID.Type, lannonexDevObjPropRef.PropertyID)
						&& !OdbObject.IsPropertyState(lannonexDevObjPropRef.ObjectID.Type, lannonexDevObjPropRef.PropertyID)
					) {
						isTrendType = true;
						break;
					}
				}

				// All properties passed the test, so the list is offered and
				// updateTrendDevObjPropRefs decides on the chart button.
				if (!isTrendType) {
                    this.buttonShowTrendBufferList.Enabled = true;
		            this.updateTrendDevObjPropRefs();
                    return;
				}

                this.buttonShowTrendBufferList.Enabled = false;
                this.buttonShowTrend.Enabled = false;
                return;
            }

            this.buttonShowTrendBufferList.Enabled = false;
            this.buttonShowTrend.Enabled = false;
		}

		#endregion

		#region [TrendLogMultiple Object-Property-Reference]

		/// <summary>
		/// Delete is only possible with a selection, which keeps SelectedIndex valid in the delete
		/// handler.
		/// </summary>
		private void listBoxLogDeviceObjectProperty_SelectedIndexChanged(object sender, EventArgs e) {
			this.buttonDeleteObjPropRef.Enabled = this.listBoxLogDeviceObjectProperty.SelectedIndex >= 0;
		}

		/// <summary>
		/// Lets the user pick a device, object and property and adds it to the local list. The
		/// device is only changed by the separate write button.
		/// </summary>
		private void buttonAddObjPropRef_Click(object sender, EventArgs e) {
            // Communication stops while the modal picker is open and resumes afterwards, whether
            // the dialog is confirmed or cancelled.
            MainForm.Current.StopCommunication();
            
			List<BACnetDevice> _bacnetDevices = new List<BACnetDevice>();
			foreach (BACnetDeviceTreeNode deviceNode in MainForm.Current.ScanTreeNode.Nodes) {
				BACnetDevice _bacnetDevice = (BACnetDevice)deviceNode.Tag;
				_bacnetDevices.Add(_bacnetDevice);
			}
			int? _curInstNum = this.bacnetDevice.DeviceNumber;
			
			SelectDevObjPropForm selectDevObjPropForm = new SelectDevObjPropForm(_bacnetDevices, _curInstNum, null, null, false);
			if (selectDevObjPropForm.ShowDialog(this) == DialogResult.OK) {
				SelectDevObjPropForm.DevObjProp selectedItem = selectDevObjPropForm.GetSelectedItem();
				LannonexDevObjPropReference lannonexDevObjPropRef = null;
				// A pick on this control's own device is stored without a device id. A pick on any
				// other device carries that device's identifier.
				if (selectedItem.DevInstNum == this.bacnetDevice.DeviceNumber) {
					lannonexDevObjPropRef = new LannonexDevObjPropReference(selectedItem.ObjId, selectedItem.Property);
				} else {
					lannonexDevObjPropRef = new LannonexDevObjPropReference(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, selectedItem.DevInstNum), selectedItem.ObjId, selectedItem.Property);
				}
				DevObjPropRef item = new DevObjPropRef(lannonexDevObjPropRef);
				this.listBoxLogDeviceObjectProperty.Items.Add(item);
			}
			
			MainForm.Current.StartCommunication();
		}

		/// <summary>
		/// Removes only the local entry. The change reaches the device once the write button sends
		/// the whole list.
		/// </summary>
		private void buttonDeleteObjPropRef_Click(object sender, EventArgs e) {
			this.listBoxLogDeviceObjectProperty.Items.RemoveAt(this.listBoxLogDeviceObjectProperty.SelectedIndex);
			// Focus goes back to the list, which is one of the controls that stop updateControls
			// from rebuilding it from the device value.
			this.ActiveControl = this.listBoxLogDeviceObjectProperty;
		}

		/// <summary>
		/// Sends the complete list in list-box order as the new reference array, replacing the
		/// device's whole array.
		/// </summary>
		private void buttonWriteLogDeviceObjectProperty_Click(object sender, EventArgs e) {
			LannonexArray<LannonexDevObjPropReference> lannonexDevObjPropRefList = new LannonexArray<LannonexDevObjPropReference>();

			foreach (DevObjPropRef item in this.listBoxLogDeviceObjectProperty.Items) {
				lannonexDevObjPropRefList.Items.Add(item.LannonexDevObjPropRef);
			}

			this.iObjAttrForm.WriteProperty(BACnetPropertyID.PROP_LOG_DEVICE_OBJECT_PROPERTY, lannonexDevObjPropRefList, null, true);
		}

        #endregion

		/// <summary>
		/// Any tab change clears the loaded-buffer summary and disables both show buttons.
		/// Resetting the count to "0" also runs its TextChanged handler, which disables them as
		/// well.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
            this.textBoxLogBufferRecordFromDate.Text = "";
            this.textBoxLogBufferRecordFromTime.Text = "";
            this.textBoxLogBufferRecordToDate.Text = "";
            this.textBoxLogBufferRecordToTime.Text = "";
			this.textBoxLogBufferRecordCount.Text = "0";
			
            this.buttonShowTrendBufferList.Enabled = false;
            this.buttonShowTrend.Enabled = false;
		}
	}
}
