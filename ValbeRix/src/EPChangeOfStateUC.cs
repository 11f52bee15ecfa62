/*
 * Edits a change-of-state event parameter, which holds a time delay and a list of state values.
 * updateControls reads the event-parameters and object-property-reference properties from
 * objAttrInfo, resolves the referenced object either in the current device or in a scanned device,
 * and fills listBoxValues from the stored states. It then starts an asynchronous PropertiesReader
 * for the referenced property. When that read completes, reader_ReaderCompleted fills
 * listBoxAvailableValues with every candidate state of the property's data type, leaving out those
 * already assigned. The arrow buttons move entries between the two lists, and the EPChangeOfState
 * getter rebuilds the parameter from listBoxValues.
 */
using System;
using ValbeRix.Properties;
using System.Windows.Forms;
using System.Collections.Generic;
using Lannonex.Data;
using BACnet.Types;

namespace ValbeRix
{
	public partial class EPChangeOfStateUC : ObjAttrUserControl
	{
		/// <summary>
		/// Pairs a state value with its display text. ToString returns the text, so the list boxes
		/// show it and FindStringExact compares against it.
		/// </summary>
		private class StateValue
		{
			private LannonexType value;
			private string text;

			public StateValue( LannonexType value, string text )
			{
				this.value = value;
				this.text = text;
			}

			public LannonexType Value
			{
				get { return this.value; }
			}

			public string Text
			{
				get { return this.text; }
			}

			public override string ToString()
			{
				return this.text;
			}
		}

		/// <summary>
		/// True while a PropertiesReader is running, so repeated updateControls calls do not start
		/// a second read. It is cleared in reader_ReaderCompleted.
		/// </summary>
		private bool propertiesReaderWorking;
		/// <summary>
		/// Data type of the referenced property, taken from the last completed read. It stays null
		/// until a read succeeds, and while it is null the getter returns an empty array.
		/// </summary>
		private LannonexType.BACnetAppDataType? valuesAppDataType;

		public EPChangeOfStateUC() : base()
		{
			// This call is required by the designer.
			this.InitializeComponent();
		}
			
		public LannonexEPChangeOfState EPChangeOfState 
		{
			get
			{
				// Defaults to an empty unsigned array when the type is unknown or is none of the
				// three handled cases. Assigned entries whose type differs from valuesAppDataType
				// are dropped; for example, with ENUMERATED recorded, a stored UNSIGNED 2 is left
				// out.
				ILannonexArray<LannonexType> valueArray = new LannonexArray<LannonexUnsigned>();	

                if( this.valuesAppDataType != null )
				{
					switch( this.valuesAppDataType.Value )
					{
						case LannonexType.BACnetAppDataType.UNSIGNED:
				        	LannonexArray<LannonexUnsigned> uintArray = new LannonexArray<LannonexUnsigned>();
							foreach( StateValue stateValue in this.listBoxValues.Items )
							{
								if( stateValue.Value.AppDataType == this.valuesAppDataType.Value )
								{
									uintArray.Items.Add( (LannonexUnsigned)stateValue.Value );
								}
							}
						    valueArray = uintArray;
							break;

						case LannonexType.BACnetAppDataType.ENUMERATED:
							LannonexArray<LannonexEnumerated> enumArray = new LannonexArray<LannonexEnumerated>();
							foreach( StateValue stateValue in this.listBoxValues.Items )
							{
								if( stateValue.Value.AppDataType == this.valuesAppDataType.Value )
								{
									enumArray.Items.Add( (LannonexEnumerated)stateValue.Value );
								}
							}
						    valueArray = enumArray;
							break;

						case LannonexType.BACnetAppDataType.BOOLEAN:
							LannonexArray<LannonexBoolean> boolArray = new LannonexArray<LannonexBoolean>();
							foreach( StateValue stateValue in this.listBoxValues.Items )
							{
								if( stateValue.Value.AppDataType == this.valuesAppDataType.Value )
								{
									boolArray.Items.Add( (LannonexBoolean)stateValue.Value );
								}
							}
						    valueArray = boolArray;
							break;
					}
				}
				
				return new LannonexEPChangeOfState( Convert.ToUInt32( this.numericUpDownTimeDelay.Value ), valueArray );
			}
		}

		/// <summary>
		/// The add and remove buttons start disabled and are enabled only by the selection handlers
		/// below.
		/// </summary>
		protected override void initControls()
		{
			this.ActiveControl = this.groupBoxTimeDelay;
			this.groupBoxTimeDelay.Text = MainForm.Current.GetBACnetPropertyText( BACnetPropertyID.PROP_TIME_DELAY );
			this.buttonAddValue.Enabled = false;
			this.buttonDeleteValue.Enabled = false;
		}

		protected override void updateControls()
		{
			// Skips the refresh while the user is working in one of the inner controls, so their
			// input and selection are not overwritten.
			if( this.ActiveControl == this.numericUpDownTimeDelay 
				|| this.ActiveControl == this.listBoxAvailableValues
				|| this.ActiveControl == this.listBoxValues
				|| this.ActiveControl == this.buttonAddValue
				|| this.ActiveControl == this.buttonDeleteValue
			  ) return;
			// Finds the property with BinarySearch, using a probe that carries only the ID, so
			// PropertyList must be sorted. If the property is missing or holds the wrong type, the
			// controls stay disabled.
			BACnetProperty bacnetProperty = new BACnetProperty( BACnetPropertyID.PROP_EVENT_PARAMETERS );
			int index = this.objAttrInfo.PropertyList.BinarySearch( bacnetProperty );
			if( index < 0 ) return;
			bacnetProperty = this.objAttrInfo.PropertyList[index];
			LannonexType lannonexType = bacnetProperty.Value;
			if( lannonexType == null || lannonexType.AppDataType != LannonexType.BACnetAppDataType.EVENT_PARAMETER ) return;
			LannonexEventParameter lannonexEventParameter = (LannonexEventParameter)lannonexType;
			// A parameter of another event type is replaced by a fresh change-of-state parameter,
			// so the controls show its defaults instead of foreign data.
			if( lannonexEventParameter.Tag != BACnetEventType.ChangeOfState )
			{
				lannonexEventParameter = new LannonexEventParameter( BACnetEventType.ChangeOfState );
			}
			LannonexEPChangeOfState lannonexEPChangeOfState = lannonexEventParameter.EPChangeOfState;
			bacnetProperty = new BACnetProperty( BACnetPropertyID.PROP_OBJECT_PROPERTY_REFERENCE );
			index = this.objAttrInfo.PropertyList.BinarySearch( bacnetProperty );
			if( index < 0 ) return;
			bacnetProperty = this.objAttrInfo.PropertyList[index];
			lannonexType = bacnetProperty.Value;
			if( lannonexType == null || lannonexType.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_LIST_OF_DEV_OBJ_PROP_REF ) return;
			LannonexDevObjPropReference lannonexDevObjPropRef = (LannonexDevObjPropReference)lannonexType;
			// Without a device ID the referenced object is looked up in this control's own device.
			// The binary-search probe is a BACnetDeviceObject for device references and a
			// BACnetProcessObject otherwise, built from type and instance number.
			BACnetObject bacnetRefObject = null;
			if( !lannonexDevObjPropRef.HasDeviceID )
			{
				BACnetObject tmpBACnetObject = null;
				if( lannonexDevObjPropRef.ObjectID.Type == BACnetObjectType.OBJECT_DEVICE )
				{
					tmpBACnetObject = new BACnetDeviceObject( new LannonexObjectIdentifier( lannonexDevObjPropRef.ObjectID.Type, lannonexDevObjPropRef.ObjectID.InstNum ) );
				}
				else
				{
					tmpBACnetObject = new BACnetProcessObject( new LannonexObjectIdentifier( lannonexDevObjPropRef.ObjectID.Type, lannonexDevObjPropRef.ObjectID.InstNum ) );
				}
				index = this.bacnetDevice.BACnetObjectList.BinarySearch( tmpBACnetObject );
				if( index >= 0 )
				{
					bacnetRefObject = this.bacnetDevice.BACnetObjectList[index];
				}
			}
			else
			{
				// With a device ID, each scanned device with a matching number is searched,
				// stopping at the first one that contains the object. If none does,
				// bacnetRefObject stays null.
				foreach( BACnetDeviceTreeNode bacnetDeviceTreeNode in MainForm.Current.ScanTreeNode.Nodes )
				{
					BACnetDevice bacnetRefDevice = (BACnetDevice)bacnetDeviceTreeNode.Tag;
					if( bacnetRefDevice.DeviceNumber == lannonexDevObjPropRef.DeviceID.InstNum )
					{
						BACnetObject tmpBACnetObject = null;
						if( lannonexDevObjPropRef.ObjectID.Type == BACnetObjectType.OBJECT_DEVICE )
						{
							tmpBACnetObject = new BACnetDeviceObject( new LannonexObjectIdentifier( lannonexDevObjPropRef.ObjectID.Type, lannonexDevObjPropRef.ObjectID.InstNum ) );
						}
						else
						{
							tmpBACnetObject = new BACnetProcessObject( new LannonexObjectIdentifier( lannonexDevObjPropRef.ObjectID.Type, lannonexDevObjPropRef.ObjectID.InstNum ) );
						}
						index = bacnetRefDevice.BACnetObjectList.BinarySearch( tmpBACnetObject );
						if( index >= 0 )
						{
							bacnetRefObject = bacnetRefDevice.BACnetObjectList[index];
							break;
						}
					}
				}
			}
			// Stored states are listed even when the referenced object was not found; getStateText
			// then falls back to the bracketed display string.
			this.groupBoxTimeDelay.Enabled = true;
			this.numericUpDownTimeDelay.Value = (Decimal)lannonexEPChangeOfState.TimeDelay;
			this.groupBoxListOfValues.Enabled = true;
			this.listBoxValues.BeginUpdate();
			this.listBoxValues.Items.Clear();
			if( lannonexEPChangeOfState.PropertyStatesArray != null )
			{
				foreach( LannonexType state in lannonexEPChangeOfState.PropertyStatesArray.Items )
				{
					this.listBoxValues.Items.Add( new StateValue( state, this.getStateText( state, bacnetRefObject ) ) );
				}
			}
			this.listBoxValues.EndUpdate();
			List<BACnetPropertyID> propIdsToRead = new List<BACnetPropertyID>();
			propIdsToRead.Add( lannonexDevObjPropRef.PropertyID );
			// lade digitale Werte des Funktionsblocks aus
			if( bacnetRefObject != null && !this.propertiesReaderWorking )
			{
				// A read starts only when the object was resolved and no read is pending. A call
				// made while a read is running leaves the available list to that earlier read.
				this.propertiesReaderWorking = true;
				PropertiesReader reader = new PropertiesReader();
				reader.ReaderCompleted += new System.EventHandler<ReadPropertiesEventArgs>( reader_ReaderCompleted );
				reader.StartRead( bacnetRefObject, propIdsToRead.ToArray(), null );
			}
		}
		
		/// <summary>
		/// The list is cleared and the busy flag reset before the result is checked. A failed read
		/// therefore leaves the list empty and lets the next updateControls retry. Only a result
		/// with exactly one property is used.
		/// </summary>
		private void reader_ReaderCompleted( object sender, ReadPropertiesEventArgs e )
		{
			this.listBoxAvailableValues.BeginUpdate();
			this.listBoxAvailableValues.Items.Clear();
			this.propertiesReaderWorking = false;
			if( e.IsError || e.PropertyList == null || e.PropertyList.Count != 1 )
			{
				this.listBoxAvailableValues.EndUpdate();
				return;
			}
			LannonexType lannonexType = e.PropertyList[0].Value;
			this.valuesAppDataType = lannonexType.AppDataType;
			// Candidates are skipped when their text already appears in listBoxValues, because the
			// match is made by display text and not by value.
			foreach( StateValue stateValue in this.getAvailableStateValues( lannonexType, e.BACnetObject ) )
			{
				if( this.listBoxValues.FindStringExact( stateValue.ToString() ) == -1 )
				{
					this.listBoxAvailableValues.Items.Add( stateValue );
				}
			}
			this.listBoxAvailableValues.EndUpdate();
		}

		/// <summary>
		/// Relies on the button being enabled only while an item is selected. The moved item is
		/// appended at the end of the other list.
		/// </summary>
		private void buttonAddValue_Click( object sender, EventArgs e )
		{
			int index = this.listBoxAvailableValues.SelectedIndex;
			StateValue tmpStateValue = (StateValue)this.listBoxAvailableValues.Items[index];
			this.listBoxAvailableValues.Items.RemoveAt( index );
			this.listBoxValues.Items.Add( tmpStateValue );
		}

		private void buttonDeleteValue_Click( object sender, EventArgs e )
		{
			int index = this.listBoxValues.SelectedIndex;
			StateValue tmpStateValue = (StateValue)this.listBoxValues.Items[index];
			this.listBoxValues.Items.RemoveAt( index );
			this.listBoxAvailableValues.Items.Add( tmpStateValue );
		}

		/// <summary>
		/// Keeps the add button usable only while something is selected, which buttonAddValue_Click
		/// depends on.
		/// </summary>
		private void listBoxAvailableValues_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( this.listBoxAvailableValues.SelectedIndex == -1 )
			{
				this.buttonAddValue.Enabled = false;
			}
			else
			{
				this.buttonAddValue.Enabled = true;
			}			
		}
		
		/// <summary>
		/// Does the same for the remove button, which buttonDeleteValue_Click depends on.
		/// </summary>
		private void listBoxValues_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( this.listBoxValues.SelectedIndex == -1 )
			{
				this.buttonDeleteValue.Enabled = false;
			}
			else
			{
				this.buttonDeleteValue.Enabled = true;
			}			
		}
		
		/// <summary>
		/// Switches MainForm.Current.CurBACnetDevice to the referenced object's device while the
		/// text is built, then restores the saved device before returning.
		/// </summary>
		private string getStateText( LannonexType state, BACnetObject bacnetRefObject )
		{
			BACnetDevice saveDevice = MainForm.Current.CurBACnetDevice;
			if( bacnetRefObject != null && bacnetRefObject.BACnetDevice != null )
			{
				MainForm.Current.CurBACnetDevice = bacnetRefObject.BACnetDevice;
			}
			string text = null;

			switch( state.AppDataType )
			{
				case LannonexType.BACnetAppDataType.UNSIGNED:
					List<string> stateTextList = null;
					// Device objects have no StateTextList, so for them unsigned states fall
					// through to the fallback text.
					if( bacnetRefObject != null && bacnetRefObject.ObjId.Type != BACnetObjectType.OBJECT_DEVICE )
					{
						stateTextList = ((BACnetProcessObject)bacnetRefObject).StateTextList;
					}
					// Unsigned states are 1-based indexes into StateTextList. The value 3 reads
					// index 2 and shows "[3] " followed by the third text, while 0 gives -1 and
					// uses the fallback.
					int stateIndex = (int)((LannonexUnsigned)state).Value - 1;
					if( stateIndex >= 0 && stateTextList != null && stateTextList.Count > stateIndex )
					{
						text = string.Format( "[{0}] {1}", stateIndex + 1, stateTextList[stateIndex] );
					}
					break;
					
				case LannonexType.BACnetAppDataType.ENUMERATED:
					LannonexEnumerated lannonexEnum = (LannonexEnumerated)state;
					text = LannonexEnumerated.GetDisplayStringForType( lannonexEnum.EnumType, lannonexEnum.EnumValue );
					break;

				case LannonexType.BACnetAppDataType.BOOLEAN:
					text = ((LannonexType)(LannonexBoolean)state).FormatDisplayString();
					break;
			}
			// Any case that yields null or blank text, including types not handled above, shows
			// the value's display string in square brackets.
			if( string.IsNullOrWhiteSpace( text ) )
			{
				text = string.Format( "[{0}]", state.FormatDisplayString() );
			}

			MainForm.Current.CurBACnetDevice = saveDevice;
			return text;
		}
		
		/// <summary>
		/// Builds every selectable state for the referenced property's type and labels each one
		/// through getStateText. Other types return an empty array.
		/// </summary>
		private StateValue[] getAvailableStateValues( LannonexType lannonexRefType, BACnetObject bacnetRefObject )
		{
			List<StateValue> stateValues = new List<StateValue>();

			switch( lannonexRefType.AppDataType )
			{
				case LannonexType.BACnetAppDataType.UNSIGNED:
					List<string> stateTextList = null;
					if( bacnetRefObject != null && bacnetRefObject.ObjId.Type != BACnetObjectType.OBJECT_DEVICE )
					{
						stateTextList = ((BACnetProcessObject)bacnetRefObject).StateTextList;
					}
					if( stateTextList != null )
					{
						// Yields one value per state text, counting from 1; three texts give the
						// values 1, 2 and 3.
						for( uint i = 1; i <= ( stateTextList.Count ); i++ )
						{
							LannonexUnsigned tmpValue = new LannonexUnsigned( i );
							stateValues.Add( new StateValue( tmpValue, this.getStateText( tmpValue, bacnetRefObject ) ) );
						}
					}
					break;

				case LannonexType.BACnetAppDataType.BOOLEAN:
					LannonexBoolean lannonexBool;
					lannonexBool = new LannonexBoolean( false );
					stateValues.Add( new StateValue( lannonexBool, this.getStateText( lannonexBool, bacnetRefObject ) ) );
					lannonexBool = new LannonexBoolean( true );
					stateValues.Add( new StateValue( lannonexBool, this.getStateText( lannonexBool, bacnetRefObject ) ) );
					break;

				case LannonexType.BACnetAppDataType.ENUMERATED:
					Type enumType = ((LannonexEnumerated)lannonexRefType).EnumType;
					// Reliability values come from the dictionary entry with key 0 first, then
					// from the entry for the device's vendor identifier when one exists.
					if( enumType == typeof( BACnetReliability ) )
					{
						Dictionary<BACnetReliability, string> reliabilityDictionary;
						if( MainForm.Current.BACReliabilitiesDictionary.TryGetValue( 0, out reliabilityDictionary ) && reliabilityDictionary != null )
						{
							foreach( BACnetReliability reliability in reliabilityDictionary.Keys )
							{
								LannonexEnumerated tmpValue = new LannonexEnumerated( reliability );
								stateValues.Add( new StateValue( tmpValue, this.getStateText( tmpValue, bacnetRefObject ) ) );
							}
						}
						reliabilityDictionary = null;
						uint? vendorId = bacnetRefObject.BACnetDevice.GetVendorIdentifier();
						if( vendorId != null && MainForm.Current.BACReliabilitiesDictionary.TryGetValue( vendorId.Value, out reliabilityDictionary ) && reliabilityDictionary != null )
						{
							foreach( BACnetReliability reliability in reliabilityDictionary.Keys )
							{
								LannonexEnumerated tmpValue = new LannonexEnumerated( reliability );
								stateValues.Add( new StateValue( tmpValue, this.getStateText( tmpValue, bacnetRefObject ) ) );
							}
						}
					}
					else
					{
						// Any other enum type lists all values declared by that enum.
						foreach( int value in Enum.GetValues( enumType ) )
						{
							LannonexEnumerated tmpValue = new LannonexEnumerated( value, enumType );
							stateValues.Add( new StateValue( tmpValue, this.getStateText( tmpValue, bacnetRefObject ) ) );
						}
					}
					break;
			}
			return stateValues.ToArray();
		}
	}
}
