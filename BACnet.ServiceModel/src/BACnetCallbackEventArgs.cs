/*
 * Carries the arguments of a BACnet property callback. The constructor wraps the raw object-ID and
 * contents pointers in Access wrapper objects once and stores the rest as given. Read-only
 * properties then expose these values, and Status is the only member a handler can change.
 */
using System;

namespace BACnet.ServiceModel
{
    public class BACnetCallbackEventArgs : EventArgs
    {
        private IntPtr objectHandle;
        private int deviceInstNumber;
        private Access.BACnetObjectID objectID;
        private Types.BACnetPropertyID propertyID;
        private int index;
        private Access.BACnetPropContents contents;
        private IntPtr userPtr;

        public BACnetCallbackEventArgs(IntPtr objectHandle, int deviceInstNumber,
            IntPtr objectIDPtr, Types.BACnetPropertyID propertyID,
            int index, IntPtr contentsPtr, IntPtr userPtr)
        {
            this.objectHandle = objectHandle;
            this.deviceInstNumber = deviceInstNumber;
            // The wrapper is built here from objectIDPtr, so ObjectID returns this same instance
            // on every read.
            this.objectID = new Access.BACnetObjectID(objectIDPtr);
            this.propertyID = propertyID;
            this.index = index;
            this.contents = new Access.BACnetPropContents(contentsPtr);
            this.userPtr = userPtr;
            // Status starts as NOT_FOUND and keeps that value unless some code assigns another
            // one.
            Status = Types.BACnetCallbackStatus.NOT_FOUND;
        }

        public IntPtr ObjectHandle
        {
            get { return objectHandle; }
        }
        
        public Access.BACnetObjectID ObjectID
        {
            get { return objectID; }
        }

        public Types.BACnetPropertyID PropertyID
        {
            get { return propertyID; }
        }

        public int Index
        {
            get { return index; }
        }

        public Access.BACnetPropContents Contents
        {
            get { return contents; }
        }
        
        public IntPtr UserPtr
        {
            get { return userPtr; }
        }

        /// <summary>
        /// Handlers assign this to report the callback's outcome.
        /// </summary>
        public Types.BACnetCallbackStatus Status 
        {
            get;
            set;
        }
    }
}
