/*
 * Routes errors reported by the native bacaccess library into .NET exceptions. SetExceptionHandler
 * registers a StdCall managed callback with the library. When the library calls it, the routine
 * name and message arrive as ANSI string pointers, and the callback turns them into a thrown
 * BACnetAccessException. The library name and calling convention declared here are shared by the
 * other wrappers' imports.
 */
using System;
using System.Runtime.InteropServices;

using BACnet.Access.DateTime;
using BACnet.Types;

using Lannonex.Data;

namespace BACnet.Access
{
    public static class BACnetAccessAPI
    {
        public const String AssemblyName = @"bacaccess.dll";
        public const CallingConvention AssemblyCallingConvention = CallingConvention.StdCall;

        // keeps the registered callback alive while the native library holds it

        private static BACnetAccessExceptionCallback exceptionCallback;

        #region Delegates

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void BACnetAccessExceptionCallback(IntPtr rtNamePtr, IntPtr msgPtr, int severity);

        #endregion Delegates

        [DllImport(AssemblyName,
                   EntryPoint = "BACnetSetAccessExceptionHandler",
                   CallingConvention = AssemblyCallingConvention)]
        public static extern void BACnetSetAccessExceptionHandler(BACnetAccessExceptionCallback exceptionCallback);
       
        /// <summary>
        /// Example: routine R, message M and severity 2 give "BACnet Access Exception in R:'M',
        /// severity=2".
        /// </summary>
        public static void BACnetAccessExceptionHandler(IntPtr rtNamePtr, IntPtr msgPtr, int severity)
        {
            String rtName = Marshal.PtrToStringAnsi(rtNamePtr);
            String message = Marshal.PtrToStringAnsi(msgPtr);
            throw new BACnetAccessException("BACnet Access Exception in " + rtName + ":'" + message + "'"
                                            + ", severity=" + severity);
        }

        public static void SetExceptionHandler(bool setHandler = true)
        {
            if (setHandler)
            {
                exceptionCallback = BACnetAccessExceptionHandler;
                BACnetSetAccessExceptionHandler(exceptionCallback);
            }
            else
            {
                // The library is told to drop the callback before the managed reference is
                // released, so it never calls a collected delegate.
                BACnetSetAccessExceptionHandler(null);
                exceptionCallback = null;
            }
        }
    }

    public class BACnetAccessException : Exception
    {
        private String message;

        public BACnetAccessException(String message)
        {
            this.message = message;
        }

        public BACnetAccessException()
        {
            this.message = @"BACstac Access operation failed";
        }

        /// <summary>
        /// Returns the field set by the constructors; the base Exception never receives the text.
        /// </summary>
        public override String Message
        {
            get
            {
                return this.message;
            }
        }
    }
}
