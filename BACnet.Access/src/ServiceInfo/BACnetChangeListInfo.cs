namespace BACnet.Access.ServiceInfo {
  using System;
  using System.Runtime.InteropServices;
  using BACnet.Types;

  /// <summary>
  /// BACnetChangeListInfo structure, wrapper around the unmanaged BACnetChangeListInfo stuct.
  /// </summary>
  public sealed class BACnetChangeListInfo : BACnetData {
    /// <summary>
    /// Size in bytes of the corresponding unmanaged structure.
    /// </summary>
    public const int StructSize = 40;
    /// <summary>
    /// Reference to a BACnetObjectID wrapper, which encapsulates the managed BACnetObjectID structure.
    /// </summary>
    private BACnetObjectID objectID;
    /// <summary>
    /// Reference to a BACnetPropContents wrapper, which encapsulates the requested changes to the list.
    /// </summary>
    private BACnetPropContents elements;

    /// <summary>
    /// Calls the unmanaged BACnetInitARLEHookInfo function.
    /// </summary>
    /// <param name="pInfo">Pointer to BACnetChangeListInfo structure.</param>
    /// <param name="pObject">Pointer to BACnetObjectID structure containing BACnet object id.</param>
    /// <param name="ePropertyID">BACnet property identifier.</param>
    /// <param name="pElements">Pointer to BACnetPropContents structure containing changes to the list.</param>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetInitARLEHookInfo(IntPtr pInfo, IntPtr pObject, BACnetPropertyID ePropertyID, IntPtr pElements);

    /// <summary>
    /// Calls the unmanaged BACnetCopyARLEHookInfoObjectID function.
    /// </summary>
    /// <param name="pInfo">Pointer to BACnetChangeListInfo structure.</param>
    /// <param name="pObjectID">Pointer to the destination BACnetObjectID structure.</param>
    /// <returns>True if copy was successful, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCopyARLEHookInfoObjectID(IntPtr pInfo, IntPtr pObjectID);

    /// <summary>
    /// Calls the unmanaged BACnetGetARLEHookInfoObjectIDPtr function.
    /// </summary>
    /// <param name="pInfo">Pointer to the BACnetChangeListInfo structure.</param>
    /// <returns>Pointer to the BACnetObjectID structure contained in the BACnetChangeListInfo structure.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    private static extern IntPtr BACnetGetARLEHookInfoObjectIDPtr(IntPtr pInfo);

    /// <summary>
    /// Calls the unmanaged BACnetSetARLEHookInfoPropID function.
    /// </summary>
    /// <param name="pInfo">Pointer to the BACnetChangeListInfo structure.</param>
    /// <param name="ePropertyID">BACnet property identifier.</param>
    /// <returns>True if the property identifier is successfully set, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetSetARLEHookInfoPropID(IntPtr pInfo, BACnetPropertyID ePropertyID);

    /// <summary>
    /// Calls the unmanaged BACnetGetARLEHookInfoPropID function.
    /// </summary>
    /// <param name="pInfo">Pointer to the BACnetChangeListInfo structure.</param>
    /// <returns>Property id enumeration.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern BACnetPropertyID BACnetGetARLEHookInfoPropID(IntPtr pInfo);

    /// <summary>
    /// Calls the unmanaged BACnetSetARLEHookInfoIndex function.
    /// </summary>
    /// <param name="pInfo">Pointer to the BACnetChangeListInfo structure.</param>
    /// <param name="nIndex">Index of the referenced list element.</param>
    /// <returns>True if index is successfully set, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetSetARLEHookInfoIndex(IntPtr pInfo, int nIndex);

    /// <summary>
    /// Calls the unmanaged BACnetGetARLEHookInfoIndex function.
    /// </summary>
    /// <param name="pInfo">Pointer to the BACnetChangeListInfo structure.</param>
    /// <returns>Index of the referenced list element.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern int BACnetGetARLEHookInfoIndex(IntPtr pInfo);

    /// <summary>
    /// Calls the unmanaged BACnetCloneARLEHookInfoElements function.
    /// </summary>
    /// <param name="pInfo">Pointer to the destination BACnetChangeListInfo structure.</param>
    /// <param name="pElements">Pointer the source BACnetPropContents structure.</param>
    /// <returns>True if clone was successful, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCloneARLEHookInfoElements(IntPtr pInfo, IntPtr pElements);

    /// <summary>
    /// Calls the unmanaged BACnetGetARLEHookInfoElementsPtr function.
    /// </summary>
    /// <param name="pInfo">Pointer to the BACnetChangeListInfo structure.</param>
    /// <returns>Pointer to the BACnetPropContents structure contained in the BACnetChangeListInfo structure.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    private static extern IntPtr BACnetGetARLEHookInfoElementsPtr(IntPtr pInfo);

    /// <summary>
    /// Calls the unmanaged BACnetCloneARLEHookInfo function.
    /// </summary>
    /// <param name="pDestInfo">Pointer to the destination BACnetChangeListInfo structure.</param>
    /// <param name="pSrcInfo">Pointer the source BACnetChangeListInfo structure.</param>
    /// <returns>True if clone was successful, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCloneARLEHookInfo(IntPtr pDestInfo, IntPtr pSrcInfo);

    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetChangeListInfo"/> class,
    /// wrapper around the BACnetChangeListInfo structure constructor with no parameters.
    /// </summary>
    public BACnetChangeListInfo() : base(BACnetChangeListInfo.StructSize) {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetChangeListInfo"/> class,
    /// wrapper around the BACnetChangeListInfo structure constructor with an IntPtr parameter.
    /// </summary>
    /// <param name="pSrcInfo">Pointer to the unmanaged BACnetChangeListInfo structure.</param>
    public BACnetChangeListInfo(IntPtr pSrcInfo) : base(pSrcInfo) => this.elements = new BACnetPropContents(BACnetGetARLEHookInfoElementsPtr(pSrcInfo));

    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetChangeListInfo"/> class,
    /// wrapper around the BACnetChangeListInfo structure copy constructor.
    /// </summary>
    /// <param name="srcInfo">Reference to the source BACnetChangeListInfo object.</param>
    public BACnetChangeListInfo(BACnetChangeListInfo srcInfo) : base(BACnetChangeListInfo.StructSize) => this.Clone(srcInfo);

    /// <summary>
    /// Init here copies the caller's elements into the structure; the caller keeps ownership of its
    /// wrapper. The Init result is discarded.
    /// </summary>
    public BACnetChangeListInfo(BACnetObjectID objectID, BACnetPropertyID propertyID, BACnetPropContents elements) : base(BACnetChangeListInfo.StructSize) => this.Init(objectID, propertyID, elements);

    /// <summary>
    /// Releases all resources owned by the object. Optionally, frees the buffer owned by the wrapped structure.
    /// </summary>
    /// <param name="disposing">If true, frees the data buffer owned by the structure (if any)./></param>
    protected override void Dispose(bool disposing) {
      if (!this.Disposed) {
        if (disposing) {
          // elements, if present, wraps this structure's embedded elements and is owned by this object.
          if (this.elements != null) {
            this.elements.Dispose();
          }

          // objectID exists only if ObjectID was read; otherwise there is nothing to release here.
          if (this.objectID != null) {
            this.objectID.Dispose();
          }
        }

        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Initialization structure method for a BACnetChangeListInfo structure.
    /// </summary>
    /// <param name="objectID">Object identifier of the list.</param>
    /// <param name="propertyID">BACnet property identifier.</param>
    /// <param name="elements">Changes to the list.</param>
    /// <returns>True if the structure was initialized successfully, false otherwise.</returns>
    public bool Init(BACnetObjectID objectID, BACnetPropertyID propertyID, BACnetPropContents elements) {

      // On success elements wraps the structure's embedded copy; on failure the field stays as it was
      // and nothing is stored.
      if (BACnetInitARLEHookInfo(this.DataPtr, objectID.DataPtr, propertyID, elements.DataPtr)) {
        this.elements = this.elements ?? new BACnetPropContents(BACnetGetARLEHookInfoElementsPtr(this.DataPtr));
        return true;
      }

      return false;
    }

    /// <summary>
    /// Clones the BACnetChangeListInfo structure and its members.
    /// </summary>
    /// <param name="changeListInfo">Reference to the source BACnetChangeListInfo object.</param>
    /// <returns>True if copy was successful, false otherwise.</returns>
    public bool Clone(BACnetChangeListInfo changeListInfo) {
      // The native clone copies the whole structure; the managed elements reference wraps this
      // structure's own copy.
      if (BACnetCloneARLEHookInfo(this.DataPtr, changeListInfo.DataPtr)) {
        // The elements wrapper refers to the embedded elements of this structure.
        this.elements = this.elements ?? new BACnetPropContents(BACnetGetARLEHookInfoElementsPtr(this.DataPtr));
        return true;
      }

      return false;
    }

    /// <summary>
    /// Gets the size of the unmanaged object.
    /// </summary>
    /// <value>
    /// The size of the unmanaged data.
    /// </value>
    public override int DataSize => BACnetChangeListInfo.StructSize;

    /// <summary>
    /// Gets the pointer to the unmanaged BACnetObjectID structure contained in the BACnetChangeListInfo, wrapper
    /// for the unmanaged BACnetGetARLEHookInfoObjectIDPtr function.
    /// </summary>
    /// <value>
    /// Pointer to the BACnetObjectID structure contained in BACnetChangeListInfo structure.
    /// </value>
    private IntPtr ObjectIDPtr => BACnetGetARLEHookInfoObjectIDPtr(DataPtr);

    /// <summary>
    /// Gets the object identifier of the list.
    /// </summary>
    /// <value>
    /// Reference to the BACnetObjectID object.
    /// </value>
    public BACnetObjectID ObjectID {
      // Lazy creation
      get {
        // Re-fetching the pointer keeps a previously returned wrapper in step after Init or Clone
        // rewrite the structure.
        if (this.objectID == null) {
          this.objectID = new BACnetObjectID(this.ObjectIDPtr);
        } else {
          this.objectID.DataPtr = this.ObjectIDPtr;
        }

        return this.objectID;
      }
    }

    /// <summary>
    /// Gets or sets the BACnet property identifier, wrapper for the unmanaged BACnetGetARLEHookInfoPropID and
    /// BACnetSetARLEHookInfoPropID functions.
    /// </summary>
    /// <value>
    /// Property identifier.
    /// </value>
    /// <exception cref="BACnetAccessException">
    /// Thrown if BACnetSetARLEHookInfoPropID fails.
    /// </exception>
    public BACnetPropertyID PropertyID {
      get => BACnetGetARLEHookInfoPropID(DataPtr);
      set {
        // A failed native set throws, so PropertyID never quietly keeps its old value.
        if (!BACnetSetARLEHookInfoPropID(DataPtr, value)) {
          throw new BACnetAccessException();
        }
      }
    }

    /// <summary>
    /// Gets or sets the index of the referenced list element, wrapper for the unmanaged
    /// BACnetGetARLEHookInfoIndex and BACnetSetARLEHookInfoIndex functions.
    /// </summary>
    /// <value>
    /// Index of the referenced list element.
    /// </value>
    /// <exception cref="BACnetAccessException">
    /// Thrown if BACnetSetARLEHookInfoIndex fails.
    /// </exception>
    public int Index {
      // The index is a signed int; any range rule is left to the native setter, whose failure
      // throws.
      get => BACnetGetARLEHookInfoIndex(DataPtr);
      set {
        if (!BACnetSetARLEHookInfoIndex(DataPtr, value)) {
          throw new BACnetAccessException();
        }
      }
    }

    /// <summary>
    /// Gets or sets the changes to the list, wrapper for the unmanaged CloneARLEHookInfoElements function.
    /// </summary>
    /// <value>
    /// Reference to the BACnetPropContents structure.
    /// </value>
    /// <exception cref="BACnetAccessException">
    /// Thrown if BACnetCloneARLEHookInfoElements fails.
    /// </exception>
    public BACnetPropContents Elements {
      get {
        // When no elements wrapper is held, one wrapping the structure's embedded elements is created.
        if (this.elements == null) {
          this.elements = new BACnetPropContents(BACnetGetARLEHookInfoElementsPtr(DataPtr));
        }

        return this.elements;
      }

      set {
        // The value is cloned into the structure; elements wraps the embedded copy, not the value.
        if (!BACnetCloneARLEHookInfoElements(DataPtr, value.DataPtr)) {
          throw new BACnetAccessException();
        }
        this.elements = this.elements ?? new BACnetPropContents(BACnetGetARLEHookInfoElementsPtr(DataPtr));
      }
    }
  }
}
