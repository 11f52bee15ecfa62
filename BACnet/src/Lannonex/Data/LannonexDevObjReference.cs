/*
 * A two-slot sequence value that pairs an object identifier with an optional device identifier,
 * each kept at a fixed index of the base Values array. A null device slot means "no device"
 * throughout. Equality requires both sides to agree on whether a device is present, the hash XORs
 * the identifiers, and ordering compares device instance numbers before object identifiers.
 */
namespace Lannonex.Data
{
	using System;
	using System.Xml.Serialization;
		
	/// <summary>
	/// Summary description for LannonexDevObjReference.
	/// </summary>
	[Serializable, XmlInclude(typeof(LannonexObjectIdentifier))]
	public sealed class LannonexDevObjReference : 
		LannonexSequence, IComparable<LannonexDevObjReference>
	{
		#region Constructors and Destructor

		/// <summary>
		/// Both slots start empty; the ObjectID getter fills the object slot on first read, while
		/// DeviceID stays null.
		/// </summary>
		public LannonexDevObjReference() 
			: base(_Size)
		{
		}

		public LannonexDevObjReference(LannonexObjectIdentifier objectID)
			: this(objectID, (LannonexObjectIdentifier)null)
		{
		}

		/// <summary>
		/// A null objectID throws ArgumentNullException from the ObjectID setter; a null deviceID
		/// is allowed and means no device.
		/// </summary>
		public LannonexDevObjReference(LannonexObjectIdentifier objectID, LannonexObjectIdentifier deviceID) 
			: base(_Size)
		{
			ObjectID	= objectID;
			DeviceID	= deviceID;
		}

		#endregion

		#region Public Instance Properties
		
		public override LannonexType.BACnetAppDataType AppDataType
		{ 
			get { return LannonexType.BACnetAppDataType.DevObjReference; }
		}
		
		#endregion
		
		#region Public Instance Methods

		public override bool Equals(object obj)
		{
			LannonexDevObjReference other = obj as LannonexDevObjReference;
			
			if(other == null)
			{
				return false;
			}
			
			// Both have/not have DeviceID?

			if(other.HasDeviceID != HasDeviceID)
			{
				return false;
			}

			// Have DeviceID? Check them out!

			if(other.HasDeviceID && ! other.DeviceID.Equals(DeviceID))
			{
				return false;
			}

			// ... and finally compare objIDs

			return other.ObjectID.Equals(ObjectID);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Not quite sure if that's the best hash we can obtain here... for now:

				uint type	= ObjectID.Identifier;
			
				if(HasDeviceID)
				{
					type ^= DeviceID.Identifier;
				}

				// Equal references XOR the same identifiers, so they hash alike; for example,
				// identifiers 5 and 3 give 6.
				return type.GetHashCode();
			}
		}

		#endregion
		
		#region Public Instance Properties

		[XmlIgnore]
		public LannonexObjectIdentifier ObjectID
		{
			get
			{												 
				// Creating a default identifier here means the getter never returns null, which
				// Equals, GetHashCode and CompareTo depend on.
				if(Values[_ObjectID] == null)
				{
					Values[_ObjectID] = new LannonexObjectIdentifier();
				}
				
				return Values[_ObjectID] as LannonexObjectIdentifier;
			}
			set
			{
				if(value == null)
				{
					throw new ArgumentNullException("ObjectID");
				}
				
				Values[0] = value;
			}
		}
		
		[XmlIgnore]
		public LannonexObjectIdentifier DeviceID
		{
			get { return Values[_DeviceID] as LannonexObjectIdentifier; }
			set { Values[_DeviceID] = value; }
		}

		public bool HasDeviceID { get { return (DeviceID != null); } }
		
		#endregion

		#region IComparable<LannonexDevObjReference> Members

		public int CompareTo(LannonexDevObjReference other)
		{
			// A missing device counts as instance 0, so it ties with device instance 0 and falls
			// through to the object comparison.
			int t1 = (HasDeviceID ? (int)DeviceID.InstNum : 0);
			int t2 = (other.HasDeviceID ? (int)other.DeviceID.InstNum : 0);
			
			if(t1 != t2)
			{
				// For example, device instances 7 and 3 give 4, so this reference sorts after the
				// other.
				return t1 - t2;
			}

			return ObjectID.CompareTo(other.ObjectID);
		}

		#endregion
		
		#region Slots

		/// <summary>
		/// The slots of the reference, by index.
		/// </summary>
		public enum Property
		{
			/// <summary>
			/// Each value equals the slot's index in Values.
			/// </summary>
			Object = _ObjectID,
			Device = _DeviceID
		}

		#endregion

		#region Private Constants

		/// <summary>
		/// Slot count passed to the base constructor.
		/// </summary>
		const int _Size = 2;

		const int _ObjectID = 0;
		const int _DeviceID = 1;

		#endregion
	}
}
