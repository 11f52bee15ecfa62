/*
 * Wraps one contiguous unmanaged block of fixed-size items and exposes each item as a managed T
 * whose DataPtr points into that block. The constructors either wrap an existing pointer or have
 * the base class allocate itemSize * itemCount bytes, and then allocArray builds the wrappers. The
 * item size is given directly or derived from a BACnetDataType through GetTaggedValueSize.
 * Disposing the array disposes every item wrapper first and then the base data.
 */
using System;
using BACnet.Types;

namespace BACnet.Access
{
    /// <summary>
    /// This class wraps a C++-array of BACnetPropValues.
    /// </summary>
    public sealed class BACnetArray<T> : BACnetData
        where T : BACnetData, new()
    {
        /// <summary>
        /// Byte stride between consecutive items; GetDataPtrForItem and DataSize both depend on it.
        /// </summary>
        private int itemSize;
        private BACnetDataType dataType;

        /// <summary>
        /// Create array-wrapper for unsafe access.
        /// </summary>
        /// <param name="itemsPtr">Data-Ptr</param>
        /// <param name="itemSize">Item size</param>
        public BACnetArray(IntPtr itemsPtr, int itemSize, int itemCount, bool allocItems = true)
            : base(itemsPtr, BACnetData.Flags.IsArray)
        {
            this.itemSize = itemSize;
            // An unchecked cast of -1 marks that no data type is known when only a raw item size
            // was given; DataType then reports this value.
            dataType = unchecked((BACnetDataType)(-1));
            
            allocArray(itemCount, allocItems);
        }

        /// <summary>
        /// Create array-wrapper for unsafe access.
        /// </summary>
        /// <param name="itemsPtr">Data-Ptr</param>
        /// <param name="dataType">Item data-type</param>
        public BACnetArray(IntPtr itemsPtr, BACnetDataType dataType, int itemCount, bool allocItems = true)
            : base(itemsPtr, BACnetData.Flags.IsArray)
        {
            itemSize = GetTaggedValueSize(dataType);
            this.dataType = dataType;
            
            allocArray(itemCount, allocItems);
        }

        /// <summary>
        /// Create array-wrapper for unsafe access.
        /// </summary>
        public BACnetArray(BACnetPropContents contents, bool allocItems = true) 
            : base(contents.BufferPtr, BACnetData.Flags.IsArray)
        {
            dataType = contents.Type;
            itemSize = GetTaggedValueSize(dataType);
            
            allocArray(contents.ElementsNum, allocItems);
        }

        /// <summary>
        /// The base allocates the whole block in one piece, e.g. itemSize 32 and itemCount 3 give
        /// 96 bytes.
        /// </summary>
        public BACnetArray(int itemSize, int itemCount, bool allocItems = true) 
            : base(itemSize * itemCount, BACnetData.Flags.IsArray)
        {
            this.itemSize = itemSize;
            dataType = unchecked((BACnetDataType)(-1));
            
            allocArray(itemCount, allocItems);
        }

        public BACnetArray(BACnetDataType dataType, int itemCount, bool allocItems = true) 
            : base(GetTaggedValueSize(dataType) * itemCount, BACnetData.Flags.IsArray)
        {
            itemSize = GetTaggedValueSize(dataType);
            this.dataType = dataType;
            
            allocArray(itemCount, allocItems);
        }

        /// <summary>
        /// allocItems is forced to true so that every Items[i] exists as a CloneTo target;
        /// sourceItems and each of its entries must be non-null.
        /// </summary>
        public BACnetArray(BACnetDataType dataType, T[] sourceItems)
            : base(GetTaggedValueSize(dataType) * sourceItems.Length, BACnetData.Flags.IsArray)
        {
            itemSize = GetTaggedValueSize(dataType);
            this.dataType = dataType;
            
            allocArray(sourceItems.Length, true);

            for (int i = 0; i < sourceItems.Length; i++ )
            {
                sourceItems[i].CloneTo(Items[i]);
            }
        }

        #region Properties...

        public int ItemSize => itemSize;

        /// <summary>
        /// Derived from the length of Items rather than from a stored count, so it matches the
        /// count passed to allocArray.
        /// </summary>
        public override int DataSize => itemSize * Items.Length;

        public override BACnetDataType DataType => dataType;

        public override int ElementCount => Items.Length;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            { 
                if (disposing)
                {
                    if (Items != null)
                    {
                        // Entries stay null when the array was built with allocItems false, so
                        // each one is checked before it is disposed.
                        Array.ForEach(Items, item => {
                                                        if (item != null) 
                                                        { 
                                                            item.Dispose(); 
                                                        }
                                                     });
                    }
                }
                // No unmanaged resources of its own to free
                base.Dispose(disposing);
            }
        }

        private void allocArray(int itemCount, bool allocItems)
        {
            // With allocItems false the array holds only nulls, and the caller is left to fill it.
            Items = new T[itemCount];

            if (allocItems)
            {
                for (int i = 0; i < itemCount; i++ )
                {
                    // The object initializer assigns DataPtr after T's parameterless constructor
                    // has run, pointing the wrapper at its slot in this block.
                    var newItem = new T()
                    {
                        DataPtr = GetDataPtrForItem(i)
                    };

                    Items[i] = newItem;
                }
            }
        }

        public IntPtr GetDataPtrForItem(int index)
        {
            // Offset arithmetic on IntPtr, e.g. index 2 with itemSize 32 gives DataPtr + 64.
            return DataPtr + (index * itemSize);
        }

        public T[] Items { get; private set; }
    }
}
