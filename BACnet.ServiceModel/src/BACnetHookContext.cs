/*
 * Carries the data of a BACnet service or network message to handlers of hook events. Each context
 * builds source and destination BACnetAddress objects from native address pointers, owns the info
 * it is given, and disposes all three when it is disposed. The service context also keeps a
 * transaction handle that marks the request as confirmed, while the network context keeps a source
 * network port id instead. The event-args types wrap a context and let a handler report failure by
 * setting Error.
 */
using System;
using BACnet.Access;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.ServiceModel {

  public class BACnetHookContext<T> : IDisposable where T : BACnetData {

    /* ctors */
    public BACnetHookContext (IntPtr srcAddrPtr, IntPtr destAddrPtr, IntPtr transactionHandle, T info) {

      this.source = new BACnetAddress (srcAddrPtr);
      this.destination = new BACnetAddress (destAddrPtr);

      this.transactionHandle = transactionHandle;
      this.info = info;
    }

    ~BACnetHookContext () { Dispose (false); }

    public BACnetAddress Source { get { return source; } }
    public BACnetAddress Destination { get { return destination; } }
    public IntPtr TransactionHandle { get { return transactionHandle; } }
    /// <summary>
    /// A request counts as confirmed when its transaction handle differs from
    /// BACnetHandle.InvalidHandle.
    /// </summary>
    public Boolean IsConfirmed { get { return transactionHandle != BACnetHandle.InvalidHandle; } }
    public T Info { get { return info; } }

    /// <summary>
    /// Runs once per instance; when called from the finalizer (disposing false) it only marks the
    /// context disposed, because the wrapped objects may already have been finalized.
    /// </summary>
    private void Dispose (Boolean disposing) {

      if (disposed)
        return;

      disposed = true;

      if (disposing) { 
      
        source.Dispose ();
        destination.Dispose ();
        // Info passed to the constructor is disposed together with the context, so it cannot be
        // used once the context is disposed.
        info.Dispose ();
      }
    }

    public void Dispose () {
      
      Dispose (true);
      // After an explicit dispose has released everything, the finalizer is no longer needed.
      GC.SuppressFinalize (this);
    }

    private BACnetAddress source;
    private BACnetAddress destination;
    private IntPtr transactionHandle;
    private T info;
    private Boolean disposed;

  } // end class BACnetHookContext

  /// <summary>
  /// Follows the same ownership and disposal rules as BACnetHookContext, for messages that carry a
  /// source network port id and no transaction handle.
  /// </summary>
  public class BACnetNetworkHookContext<T> : IDisposable where T : BACnetData {

    /* ctors */
    public BACnetNetworkHookContext (Byte sourceNetworkPortId, IntPtr srcAddrPtr, IntPtr destAddrPtr, T info) {

      this.sourceNetworkPortId = sourceNetworkPortId;
      this.source = new BACnetAddress (srcAddrPtr);
      this.destination = new BACnetAddress (destAddrPtr);
      this.info = info;
    }

    ~BACnetNetworkHookContext () { Dispose (false); }

    public Byte SourceNetworkPortId { get { return sourceNetworkPortId; } }
    public BACnetAddress Source { get { return source; } }
    public BACnetAddress Destination { get { return destination; } }
    public T Info { get { return info; } }

    private void Dispose (Boolean disposing) {

      if (disposed)
        return;

      disposed = true;

      if (disposing) { 
      
        source.Dispose ();
        destination.Dispose ();
        info.Dispose ();
      }
    }

    public void Dispose () {
      
      Dispose (true);
      GC.SuppressFinalize (this);
    }

    private Byte sourceNetworkPortId;
    private BACnetAddress source;
    private BACnetAddress destination;
    private T info;
    private Boolean disposed;

  } // end class BACnetNetworkHookContext

  /// <summary>
  /// Holds the context without disposing it.
  /// </summary>
  public class BACnetHookEventArgs<T> : EventArgs where T : BACnetData {

    /* ctors */
    public BACnetHookEventArgs (BACnetHookContext<T> context) {

      this.context = context;
    }

    public BACnetHookContext<T> Context { get { return context; } }

    public Boolean Failed { get { return Error != null; } }
    /// <summary>
    /// A handler signals failure by setting Error, and Failed is true whenever Error is non-null.
    /// </summary>
    public LannonexError Error { get; set; }

    private BACnetHookContext<T> context;

  } // end class BACnetHookEventArgs

  public class BACnetNetworkHookEventArgs<T> : EventArgs where T : BACnetData {

    /* ctors */
    public BACnetNetworkHookEventArgs (BACnetNetworkHookContext<T> context) {

      this.context = context;
    }

    public BACnetNetworkHookContext<T> Context { get { return context; } }

    public Boolean Failed { get { return Error != null; } }
    /// <summary>
    /// Works the same way as Error on BACnetHookEventArgs.
    /// </summary>
    public LannonexError Error { get; set; }

    private BACnetNetworkHookContext<T> context;

  } // end class BACnetNetworkHookEventArgs

} // end namespace BACnet.ServiceModel
