/*
 * Shows a property whose value is a list (time stamps, message texts, bit texts and masks, and the
 * entry tables) as a single button that opens a viewer for it. The button starts disabled.
 * updateControls enables it only when the property holds an array of the expected type, and
 * usually stores that array in the button's Tag. The click handler passes the stored array to the
 * matching iObjAttrForm viewer. The BitMask/BitText pair is the exception: its two properties are
 * read together and looked up again on click.
 */
using System;
using Lannonex.Data;
using BACnet.Types;
using System.Windows.Forms;

namespace ValbeRix
{
	public partial class PropButtonUC : ObjAttrUserControl
	{
		public BACnetPropertyID
		PropertyId
		{
			get;
			set;
		}

		public
		PropButtonUC()
		{
			this.InitializeComponent();
		}

		protected override
		void initControls()
		{
			this.button.Text =
			  MainForm.Current.GetBACnetPropertyText(
			    this.PropertyId);
		}

		/// <summary>
		/// Nothing is enabled unless this control's own PropertyId is found in the list. An entry
		/// of the wrong type or a null value leaves the button disabled and Tag unchanged.
		/// </summary>
		protected override
		void updateControls()
		{
			var
			objAttrInfo =
			this.objAttrInfo;

			var
			objId =
			objAttrInfo.BACnetObject;

			var
			propertyList =
			objAttrInfo.PropertyList;

			var
			property = new BACnetProperty(this.PropertyId);
			var
			iProp =
			propertyList.BinarySearch(property);

			if (iProp >= 0)
			{
				property =
				propertyList[iProp];

				var
				value =
				property.Value;
				var
				propertyId =
				property.PropertyId;

				// An id with no case throws, so every PropertyId given to this control needs a
				// case both here and in button_Click.
				switch (propertyId)
				{
				case
				  BACnetPropertyID.EventTimeStamps:
					if ((value != null) &&
					  (value.AppDataType ==
					  LannonexType.BACnetAppDataType.BACnetTimeStamp) &&
					  (value.BasicType ==
					  LannonexType.BasicTypes.Array))
					{
						this.button.Enabled =
						  true;
						this.button.Tag =
						(LannonexArray<LannonexTimestamp>)(value);
					}
					break;

				case
				  BACnetPropertyID.EventMessageTexts: // 351
				case
				  BACnetPropertyID.EventMessageTextsConfig: // 352
					if ((value != null) &&
					  (value.AppDataType ==
					  LannonexType.BACnetAppDataType.CharacterString) &&
					  (value.BasicType ==
					  LannonexType.BasicTypes.Array))
					{
						this.button.Enabled =
						  true;
						this.button.Tag =
						(LannonexArray<LannonexCharString>)(value);
					}
					break;

				// Both BitText and BitMask are looked up, whichever of the two this control
				// represents, and Tag is not set. The button is enabled if either is present and
				// non-empty, but disabled when both exist with different sizes. For example, 4
				// texts against 3 bits disables it.
				case
				  BACnetPropertyID.BitMask: // 342
				case
				  BACnetPropertyID.BitText: // 343
					LannonexArray<LannonexCharString>
					stateTexts =
					null;
					var
					property2ET =
					new BACnetProperty(BACnetPropertyID.BitText);
					var
					iProp2ET =
					propertyList.BinarySearch(property2ET);

					if (iProp2ET >= 0)
					{
						property2ET =
						propertyList[iProp2ET];

						var
						value2ET =
						property2ET.Value;

						if ((value2ET != null) &&
						  (value2ET.AppDataType ==
						  LannonexType.BACnetAppDataType.CharacterString) &&
						  (value2ET.BasicType ==
						  LannonexType.BasicTypes.Array))
						{
							stateTexts =
							(LannonexArray<LannonexCharString>)value2ET;

							if (stateTexts.Items.Count > 0)
							{
								this.button.Enabled =
								  true;
							}
							else
							{
								// An empty text array counts as absent, so it neither enables the
								// button nor takes part in the size check.
								stateTexts =
								null;
							}
						}
					}
					LannonexBitString
					stateFlags =
					null;
					var
					property2SF =
					new BACnetProperty(BACnetPropertyID.BitMask);
					var
					iProp2SF =
					propertyList.BinarySearch(property2SF);

					if (iProp2SF >= 0)
					{
						property2SF = propertyList[iProp2SF];
						var
						value2SF =
						property2SF.Value;

						if ((value2SF != null) &&
						  (value2SF.AppDataType ==
						  LannonexType.BACnetAppDataType.BACnetBitString))
						{
							stateFlags =
							(LannonexBitString)value2SF;

							if (stateFlags.BitCount > 0)
							{
								this.button.Enabled =
								  true;
							}
							else
							{
								// A zero-length bit string is likewise treated as absent.
								stateFlags =
								null;
							}
						}
					}

					if ((stateTexts != null) &&
					  (stateFlags != null) &&
					    (stateTexts.Items.Count != stateFlags.BitCount))
					{
						this.button.Enabled =
						  false;
					}
					break;

				case (BACnetPropertyID)429:
					// The type is compared as a raw int against the value marked VMACEntry; the
					// RoutingTable case below does the same with RouterEntry.
					if ((value != null) &&
					  ((int)value.AppDataType == 214/*VMACEntry*/) &&
					  (value.BasicType ==
					  LannonexType.BasicTypes.Array))
					{
						this.button.Enabled =
						  true;
						this.button.Tag =
						(LannonexArray<LannonexVMACEntry>)(value);
					}
					break;

				case
				  BACnetPropertyID.RoutingTable: // 428
					if ((value != null) &&
					  ((int)value.AppDataType == 213/*RouterEntry*/) &&
					  (value.BasicType ==
					  LannonexType.BasicTypes.Array))
					{
						this.button.Enabled =
						  true;
						this.button.Tag =
						(LannonexArray<LannonexRouterEntry>)(value);
					}
					break;

				default:
					throw new
					  NotImplementedException(
					  "unknown PropertyID");
				}
			}
		}

		void
		button_Click(object
		sender,
		EventArgs
		e)
		{
			// Each branch except BitMask/BitText casts button.Tag, which updateControls fills at
			// the moment it enables the button. EventMessageTexts and EventMessageTextsConfig
			// share one check there but open different viewers here.
			switch (this.PropertyId)
			{
			case
			  BACnetPropertyID.EventTimeStamps:
				this.iObjAttrForm.ShowEventTimeStamps(
				  (LannonexArray<LannonexTimestamp>)this.button.Tag);
				break;

			case
			  BACnetPropertyID.EventMessageTexts: // 351
				this.iObjAttrForm.ShowEventMessageTexts(
				  (LannonexArray<LannonexCharString>)this.button.Tag);
				break;

			case
			  BACnetPropertyID.EventMessageTextsConfig: // 352
				this.iObjAttrForm.ShowEventMessageTextsConfig(
				  (LannonexArray<LannonexCharString>)this.button.Tag);
				break;

			case
			  BACnetPropertyID.BitMask: // 342
			case
			  BACnetPropertyID.BitText: // 343
				var
				objAttrInfo =
				this.objAttrInfo;

				var
				objId =
				objAttrInfo.BACnetObject;

				var
				propertyList =
				objAttrInfo.PropertyList;

				// Reads the current list again at click time, so the viewer gets the latest pair.
				// An empty text array or an empty bit string is passed as null.
				LannonexArray<LannonexCharString>
				stateTexts =
				null;
				var
				property1 =
				new BACnetProperty(BACnetPropertyID.BitText);
				var
				iProp1 =
				propertyList.BinarySearch(property1);

				if (iProp1 >= 0)
				{
					property1 =
					propertyList[iProp1];

					var
					value1 =
					property1.Value;

					if ((value1 != null) &&
					  (value1.AppDataType ==
					  LannonexType.BACnetAppDataType.CharacterString) &&
					  (value1.BasicType ==
					  LannonexType.BasicTypes.Array))
					{
						stateTexts =
						(LannonexArray<LannonexCharString>)value1;

						if (stateTexts.Items.Count == 0)
						{
							stateTexts =
							null;
						}
					}
				}
				LannonexBitString
				stateFlags =
				null;
				var
				property2 =
				new BACnetProperty(BACnetPropertyID.BitMask);
				var
				iProp2 =
				propertyList.BinarySearch(property2);

				if (iProp2 >= 0)
				{
					property2 =
					propertyList[iProp2];

					var
					value2 =
					property2.Value;

					if ((value2 != null) &&
					  (value2.AppDataType ==
					  LannonexType.BACnetAppDataType.BACnetBitString))
					{
						stateFlags =
						(LannonexBitString)value2;

						if (stateFlags.BitCount == 0)
						{
							stateFlags =
							null;
						}
					}
				}
				// Either argument may be null, for example when only one of the two properties
				// exists.
				this.iObjAttrForm.ShowBitStringValueBits(
				  stateTexts,
				  stateFlags);

				break;

			case (BACnetPropertyID)429:
				this.iObjAttrForm.ShowVmacEntries(
				  (LannonexArray<LannonexVMACEntry>)this.button.Tag);
				break;

			case
			  BACnetPropertyID.RoutingTable: // 428
				this.iObjAttrForm.ShowRouterEntries(
				  (LannonexArray<LannonexRouterEntry>)this.button.Tag);
				break;

			default:
				throw new
				  NotImplementedException(
				  "unknown PropertyID");
			}
		}

		void
		PropButtonUC_Load(object
		sender,
		EventArgs
		e)
		{
			// In the designer the raw enum name stands in for the text that initControls would
			// normally supply.
			if (this.DesignMode)
			{
				this.button.Text =
				  this.PropertyId.ToString();
			}
		}
	}
}
