/*
 * Two list boxes hold the same StateValue entries: the assigned fault values and the states still
 * available, and the arrow buttons move entries between them. updateControls, an override of
 * ObjAttrUserControl, rebuilds the assigned list from the read Fault_Parameters and resolves
 * Object_Property_Reference to a known object. It then starts a PropertiesReader for the
 * referenced property. When that read completes, reader_ReaderCompleted records the value's type
 * and offers every state of that type that is not yet assigned. The FPState getter turns the
 * assigned list back into a typed array according to that recorded type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lannonex.Data;
using BACnet.Types;

namespace ValbeRix
{
	/// <summary>
	/// Fault parameter editor for FAULT_STATE: the list of fault values of the property that the
	/// event enrollment monitors. The values offered are the states of the referenced property, read
	/// from its object, like the list of values of EPChangeOfStateUC.
	/// </summary>
	public partial class FPStateUC : ObjAttrUserControl
	{
		/// <summary>
		/// Pairs a value with its display text; ToString returns the text, which the list boxes
		/// show and FindStringExact matches against.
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

			public override string ToString()
			{
				return this.text;
			}
		}

		/// <summary>
		/// Set when a read is started and cleared when it completes, so refreshes that come while a
		/// read is pending start no second one.
		/// </summary>
		private bool propertiesReaderWorking;

		/// <summary>
		/// The type of the referenced property's value, known once it has been read.
		/// </summary>
		private Type valuesType;

		public FPStateUC() : base()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The assigned fault values, all of one type. Until the referenced property has been read
		/// the result is an empty unsigned array.
		/// </summary>
		public LannonexFPState FPState
		{
			get
			{
				// Stays the result when valuesType is null or is none of the three types checked
				// below, which are compared exactly.
				ILannonexArray<LannonexType> valueArray = new LannonexArray<LannonexUnsigned>();
				if( this.valuesType == typeof( LannonexEnumerated ) )
				{
					LannonexArray<LannonexEnumerated> enumArray = new LannonexArray<LannonexEnumerated>();
					foreach( StateValue stateValue in this.listBoxValues.Items )
					{
						// An assigned entry of another type than valuesType is left out of the
						// result.
						if( stateValue.Value is LannonexEnumerated )
						{
							enumArray.Items.Add( (LannonexEnumerated)stateValue.Value );
						}
					}
					valueArray = enumArray;
				}
				else if( this.valuesType == typeof( LannonexBoolean ) )
				{
					LannonexArray<LannonexBoolean> boolArray = new LannonexArray<LannonexBoolean>();
					foreach( StateValue stateValue in this.listBoxValues.Items )
					{
						if( stateValue.Value is LannonexBoolean )
						{
							boolArray.Items.Add( (LannonexBoolean)stateValue.Value );
						}
					}
					valueArray = boolArray;
				}
				else if( this.valuesType == typeof( LannonexUnsigned ) )
				{
					LannonexArray<LannonexUnsigned> uintArray = new LannonexArray<LannonexUnsigned>();
					foreach( StateValue stateValue in this.listBoxValues.Items )
					{
						if( stateValue.Value is LannonexUnsigned )
						{
							uintArray.Items.Add( (LannonexUnsigned)stateValue.Value );
						}
					}
					valueArray = uintArray;
				}
				LannonexFPState fpState = new LannonexFPState();
				fpState.PropertyStatesArray = valueArray;
				return fpState;
			}
		}

		protected override void initControls()
		{
			// Focus goes to the group box rather than to a list or button, so the ActiveControl
			// check in updateControls lets refreshes run; each button stays disabled until its
			// list has a selection.
			this.ActiveControl = this.groupBoxListOfValues;
			this.buttonAddValue.Enabled = false;
			this.buttonDeleteValue.Enabled = false;
		}

		protected override void updateControls()
		{
			// Skip the refresh while the user is working in either list.
			if( this.ActiveControl == this.listBoxAvailableValues
				|| this.ActiveControl == this.listBoxValues
				|| this.ActiveControl == this.buttonAddValue
				|| this.ActiveControl == this.buttonDeleteValue
			  ) return;

			// The fault values read; another fault parameter type shows an empty list.
			LannonexFPState lannonexFPState = null;
			BACnetProperty bacnetProperty = new BACnetProperty( BACnetPropertyID.FaultParameters );
			// BinarySearch expects PropertyList to be sorted by property; a negative index means
			// the property was not read.
			int index = this.objAttrInfo.PropertyList.BinarySearch( bacnetProperty );
			if( index >= 0 && this.objAttrInfo.PropertyList[index].Value is LannonexFaultParameter )
			{
				LannonexFaultParameter faultParameter = (LannonexFaultParameter)this.objAttrInfo.PropertyList[index].Value;
				if( faultParameter.Tag == BACnetFaultParamType.FaultState )
				{
					lannonexFPState = faultParameter.FPState;
				}
			}

			bacnetProperty = new BACnetProperty( BACnetPropertyID.PROP_OBJECT_PROPERTY_REFERENCE );
			index = this.objAttrInfo.PropertyList.BinarySearch( bacnetProperty );
			// Without a usable reference the method returns before the group box is enabled, so
			// both lists stay as they were.
			if( index < 0 ) return;
			LannonexDevObjPropReference lannonexDevObjPropRef = this.objAttrInfo.PropertyList[index].Value as LannonexDevObjPropReference;
			if( lannonexDevObjPropRef == null ) return;
			BACnetObject bacnetRefObject = this.findObject( lannonexDevObjPropRef );

			this.groupBoxListOfValues.Enabled = true;
			this.listBoxValues.BeginUpdate();
			// Rebuilt from the read Fault_Parameters on every refresh, so a parameter of another
			// fault type leaves the list empty.
			this.listBoxValues.Items.Clear();
			if( lannonexFPState != null && lannonexFPState.PropertyStatesArray != null )
			{
				foreach( LannonexType state in lannonexFPState.PropertyStatesArray.Items )
				{
					// With no referenced object, unsigned states get the "[value]" fallback text.
					this.listBoxValues.Items.Add( new StateValue( state, this.getStateText( state, bacnetRefObject ) ) );
				}
			}
			this.listBoxValues.EndUpdate();

			// Reads the referenced property to learn its type and offer its states.
			if( bacnetRefObject != null && !this.propertiesReaderWorking )
			{
				this.propertiesReaderWorking = true;
				PropertiesReader reader = new PropertiesReader();
				reader.ReaderCompleted += new System.EventHandler<ReadPropertiesEventArgs>( reader_ReaderCompleted );
				// Only the referenced property is read; its value serves as a sample whose type
				// decides which states are offered.
				reader.StartRead( bacnetRefObject, new BACnetPropertyID[] { lannonexDevObjPropRef.PropertyID }, null );
			}
		}

		/// <summary>
		/// Without a device ID the reference points into the current device; with one, the scanned
		/// devices are searched by device number. Null when the object is not known.
		/// </summary>
		private BACnetObject findObject( LannonexDevObjPropReference reference )
		{
			List<BACnetDevice> devices = new List<BACnetDevice>();
			if( !reference.HasDeviceID )
			{
				devices.Add( this.bacnetDevice );
			}
			else
			{
				// Every scanned device with a matching number is searched in order, and the first
				// one holding the object wins.
				foreach( BACnetDeviceTreeNode bacnetDeviceTreeNode in MainForm.Current.ScanTreeNode.Nodes )
				{
					BACnetDevice bacnetRefDevice = (BACnetDevice)bacnetDeviceTreeNode.Tag;
					if( bacnetRefDevice.DeviceNumber == reference.DeviceID.InstNum )
					{
						devices.Add( bacnetRefDevice );
					}
				}
			}
			LannonexObjectIdentifier objId = new LannonexObjectIdentifier( reference.ObjectID.Type, reference.ObjectID.InstNum );
			BACnetObject probe;
			// Only the identifier of the probe is set; it serves as the search key for
			// BinarySearch in each device's object list.
			if( reference.ObjectID.Type == BACnetObjectType.OBJECT_DEVICE )
			{
				probe = new BACnetDeviceObject( objId );
			}
			else
			{
				probe = new BACnetProcessObject( objId );
			}
			foreach( BACnetDevice device in devices )
			{
				int index = device.BACnetObjectList.BinarySearch( probe );
				if( index >= 0 )
				{
					return device.BACnetObjectList[index];
				}
			}
			return null;
		}

		/// <summary>
		/// Clears the busy flag first, so a failed read does not block the next one.
		/// </summary>
		private void reader_ReaderCompleted( object sender, ReadPropertiesEventArgs e )
		{
			this.listBoxAvailableValues.BeginUpdate();
			this.listBoxAvailableValues.Items.Clear();
			this.propertiesReaderWorking = false;
			// An error, a missing list, a count other than one or a null value leaves the
			// available list empty and valuesType unchanged.
			if( e.IsError || e.PropertyList == null || e.PropertyList.Count != 1 || e.PropertyList[0].Value == null )
			{
				this.listBoxAvailableValues.EndUpdate();
				return;
			}
			LannonexType lannonexType = e.PropertyList[0].Value;
			// The runtime type is stored, and the FPState getter compares against it exactly.
			this.valuesType = lannonexType.GetType();
			foreach( StateValue stateValue in this.getAvailableStateValues( lannonexType, e.BACnetObject ) )
			{
				// A state already assigned is not offered again.
				if( this.listBoxValues.FindStringExact( stateValue.ToString() ) == -1 )
				{
					// Matching by text means two states with the same text count as one.
					this.listBoxAvailableValues.Items.Add( stateValue );
				}
			}
			this.listBoxAvailableValues.EndUpdate();
		}

		private void buttonAddValue_Click( object sender, EventArgs e )
		{
			// The button is enabled only while a selection exists, so the index is not -1 here;
			// the moved entry goes to the end of the other list.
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

		private void listBoxAvailableValues_SelectedIndexChanged( object sender, EventArgs e )
		{
			this.buttonAddValue.Enabled = this.listBoxAvailableValues.SelectedIndex != -1;
		}

		private void listBoxValues_SelectedIndexChanged( object sender, EventArgs e )
		{
			this.buttonDeleteValue.Enabled = this.listBoxValues.SelectedIndex != -1;
		}

		private string getStateText( LannonexType state, BACnetObject bacnetRefObject )
		{
			string text = null;
			// Unsigned states take their text from the referenced process object's StateTextList;
			// state 0, or a state past the list (for example 5 with three texts), falls back to
			// "[5]".
			if( state is LannonexUnsigned )
			{
				List<string> stateTextList = null;
				if( bacnetRefObject is BACnetProcessObject )
				{
					stateTextList = ((BACnetProcessObject)bacnetRefObject).StateTextList;
				}
				// State numbers start at 1, so state 3 reads "[3] <third text>".
				int stateIndex = (int)((LannonexUnsigned)state).Value - 1;
				if( stateIndex >= 0 && stateTextList != null && stateTextList.Count > stateIndex )
				{
					text = string.Format( "[{0}] {1}", stateIndex + 1, stateTextList[stateIndex] );
				}
			}
			else if( state is LannonexEnumerated )
			{
				LannonexEnumerated lannonexEnum = (LannonexEnumerated)state;
				// The enum type carried by the value picks the display text.
				text = LannonexEnumerated.GetDisplayStringForType( lannonexEnum.EnumType, lannonexEnum.EnumValue );
			}
			else if( state is LannonexBoolean )
			{
				text = state.FormatDisplayString();
			}
			// The fallback "[value]" keeps every entry non-empty, as lists are matched by text.
			if( string.IsNullOrWhiteSpace( text ) )
			{
				text = string.Format( "[{0}]", state.FormatDisplayString() );
			}
			return text;
		}

		private StateValue[] getAvailableStateValues( LannonexType lannonexRefType, BACnetObject bacnetRefObject )
		{
			List<StateValue> stateValues = new List<StateValue>();
			if( lannonexRefType is LannonexUnsigned )
			{
				List<string> stateTextList = null;
				if( bacnetRefObject is BACnetProcessObject )
				{
					stateTextList = ((BACnetProcessObject)bacnetRefObject).StateTextList;
				}
				if( stateTextList != null )
				{
					// Three texts give the unsigned states 1, 2 and 3; an object without a text
					// list offers no unsigned states.
					for( uint i = 1; i <= stateTextList.Count; i++ )
					{
						LannonexUnsigned tmpValue = new LannonexUnsigned( i );
						stateValues.Add( new StateValue( tmpValue, this.getStateText( tmpValue, bacnetRefObject ) ) );
					}
				}
			}
			else if( lannonexRefType is LannonexBoolean )
			{
				// False is offered first, then true.
				foreach( bool b in new bool[] { false, true } )
				{
					LannonexBoolean lannonexBool = new LannonexBoolean( b );
					stateValues.Add( new StateValue( lannonexBool, this.getStateText( lannonexBool, bacnetRefObject ) ) );
				}
			}
			else if( lannonexRefType is LannonexEnumerated )
			{
				Type enumType = ((LannonexEnumerated)lannonexRefType).EnumType;
				// A value without an enum type offers nothing.
				if( enumType != null )
				{
					// A value with several names is offered once.
					HashSet<int> values = new HashSet<int>();
					foreach( object value in Enum.GetValues( enumType ) )
					{
						if( !values.Add( Convert.ToInt32( value ) ) ) continue;
						LannonexEnumerated tmpValue = new LannonexEnumerated( Convert.ToInt32( value ), enumType );
						stateValues.Add( new StateValue( tmpValue, this.getStateText( tmpValue, bacnetRefObject ) ) );
					}
				}
			}
			return stateValues.ToArray();
		}
	}
}
