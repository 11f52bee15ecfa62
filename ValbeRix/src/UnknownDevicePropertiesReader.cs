/*
 * Reads a list of properties from one BACnet device by running a chain of asynchronous requests,
 * then hands the actual read to PropertiesReader. Starting from a known device object, it sends a
 * Who-Is limited to that device number and waits for the matching I-Am under a one-shot timer.
 * Starting from a bare address, it first reads the device's object identifier and then its maximum
 * APDU length. Both paths then read the protocol services supported and pass device, properties
 * and tag on. Every failure, and the final result, is reported through ReaderCompleted, which the
 * ReadSync methods wait for with an AutoResetEvent.
 */
using System;
using System.Threading;

using Lannonex.Data;

using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using BACnet.Types;

using ValbeRix.Properties;

namespace ValbeRix
{
	/// <summary>
    /// liest die Eigenschaften eine BACnet-Gerätes über eine angegebenen Adresse, 
    /// wenn die Objektidentifier noch nicht bekannt ist
	/// </summary>
	public class UnknownDevicePropertiesReader
	{
		/// <summary>
		/// The device being read. The object overload of StartRead sets it at once, but the address
		/// overload sets it only after the object identifier has been read. Error results before
		/// that point carry whatever the field held before, which is null on a fresh reader.
		/// </summary>
		private BACnetObject bacnetObject;
		private BACnetPropertyID[] properties;
		private object tag;
		/// <summary>
		/// One-shot timer bounding the wait for an I-Am; only the object-based path creates it,
		/// which is why stopTimer checks for null.
		/// </summary>
		private Timer iAmTimer;
		public event EventHandler<ReadPropertiesEventArgs> ReaderCompleted;
		/// <summary>
		/// Last result raised through ReaderCompleted; ReadSync returns it once the wait ends.
		/// </summary>
		private ReadPropertiesEventArgs readPropertiesEventArgs;

		/// <summary>
		/// Created by ReadSync and set by PropertiesReader_ReaderCompleted; it stays null for
		/// purely asynchronous use, hence the null check there.
		/// </summary>
		private EventWaitHandle syncCompletedEvent;
		
		public UnknownDevicePropertiesReader()
		{
		}

		public ReadPropertiesEventArgs ReadSync(BACnetObject bacnetObject, BACnetPropertyID[] properties, object tag = null)
		{
			// Blocks the calling thread until ReaderCompleted fires. If StartRead reports a
			// failure synchronously from its catch block, the event is set before WaitOne, but an
			// AutoResetEvent stays signalled until a waiter consumes it, so WaitOne still returns
			// at once. An empty properties array throws out of StartRead before any wait.
			ReaderCompleted += PropertiesReader_ReaderCompleted;
			syncCompletedEvent = new AutoResetEvent(false);
			StartRead(bacnetObject, properties, tag);

			DateTime t = DateTime.Now;
			System.Diagnostics.Trace.WriteLine(string.Format("{0}: -1", t.ToLongTimeString()));
			syncCompletedEvent.WaitOne();
			t = DateTime.Now;
			System.Diagnostics.Trace.WriteLine(string.Format("{0}: -2", t.ToLongTimeString()));
			return readPropertiesEventArgs;
		}

		public ReadPropertiesEventArgs ReadSync(LannonexAddress lannonexAddress, BACnetPropertyID[] properties, object tag = null)
		{
			// Same blocking pattern for the address-based path, where the result arrives only
			// after up to three chained requests and the PropertiesReader read complete.
			ReaderCompleted += PropertiesReader_ReaderCompleted;
			syncCompletedEvent = new AutoResetEvent(false);
			StartRead(lannonexAddress, properties, tag);
			syncCompletedEvent.WaitOne();
			return readPropertiesEventArgs;
		}

		/// <summary>
		/// Runs on whichever thread raised ReaderCompleted (timer, I-Am handler or request
		/// completion) and releases the thread waiting in ReadSync.
		/// </summary>
		private void PropertiesReader_ReaderCompleted(object sender, ReadPropertiesEventArgs e)
		{
			DateTime t = DateTime.Now;
			System.Diagnostics.Trace.WriteLine(string.Format("{0}: -3", t.ToLongTimeString()));
			if (syncCompletedEvent != null)
			{
				syncCompletedEvent.Set();
			}
		}

		/// <summary>
		/// liest die Eigenschaften eine BACnet-Gerätes
		/// </summary>
		/// <param name="bacnetObject">das BACnetObject mit dem Typ "Device", über das die Eigenschaften gelesen werden</param>
		/// <param name="properties">Array mit den zu lesenden Eigenschaften</param>
		public void StartRead(BACnetObject bacnetObject, BACnetPropertyID[] properties, object tag = null)
		{
			this.bacnetObject = bacnetObject;
			this.properties = properties;
			this.tag = tag;

			// This check sits outside the try, so an empty array throws to the caller instead of
			// being reported through ReaderCompleted.
			if (properties.Length == 0)
			{
				throw new ArgumentException("properties.Length");
			}
			try
			{
				// The handler is attached before the Who-Is is queued so that an early reply is
				// not missed.
				BACnetSession.IAm += IAm;
				// Low and high limit are both the device's own number, so only that device should
				// answer, and it is asked to reply by unicast.
				BACnetWhoIsRequest whoIsReq = new BACnetWhoIsRequest(BACnetAddrResolutionMethod.UnicastIAm, bacnetObject.BACnetDevice.DeviceNumber, bacnetObject.BACnetDevice.DeviceNumber);
				BACnetSession.RequestHandler.EnqueueRequest(whoIsReq);
				DateTime t = DateTime.Now;
				System.Diagnostics.Trace.WriteLine(string.Format("{0}: Start Timer", t.ToLongTimeString()));
				iAmTimer = new Timer(IAmTimerProc);
				// ScanTimeout is in seconds, so a value of 5 arms the timer for 5000 ms, and
				// Timeout.Infinite as the period makes it fire only once.
				iAmTimer.Change(MainForm.Current.PrjSettings.ScanTimeout * 1000, Timeout.Infinite);
			}
			catch (Exception e)
			{
				// A failure while subscribing, queueing or arming the timer becomes an error
				// result instead of an exception.
				readPropertiesEventArgs = new ReadPropertiesEventArgs(this.bacnetObject, e.Message, this.tag);
				if (ReaderCompleted != null)
				{
					ReaderCompleted(this, readPropertiesEventArgs);
				}
			}
		}

		/// <summary>
		/// liest die Eigenschaften eine BACnet-Gerätes über eine angegebene Adresse, wenn die Objektidentifier noch nicht bekannt ist
		/// </summary>
		/// <param name="lannonexAddress"></param>
		/// <param name="properties">Array mit den zu lesenden Eigenschaften</param>
		public void StartRead(LannonexAddress lannonexAddress, BACnetPropertyID[] properties, object tag = null)
		{
			// properties and tag are stored first because the later completion handlers and
			// PropertiesReader read them from these fields.
			this.properties = properties;
			this.tag = tag;
			if (properties.Length == 0)
			{
				throw new ArgumentException("properties.Length");
			}
			startReadObjectIdentifier(lannonexAddress);
		}

		/// <summary>
		/// Fires when no matching I-Am arrived within ScanTimeout seconds and ends the read with
		/// the message IAm-Timeout.
		/// </summary>
		private void IAmTimerProc(object state)
		{
			DateTime t = DateTime.Now;
			System.Diagnostics.Trace.WriteLine(string.Format("{0}: IAmTimerProc", t.ToLongTimeString()));
			stopTimer();
			// The I-Am handler is removed so a late reply cannot start another read.
			BACnetSession.IAm -= IAm;
			readPropertiesEventArgs = new ReadPropertiesEventArgs(bacnetObject, "IAm-Timeout", tag);
			if (ReaderCompleted != null)
			{
				ReaderCompleted(this, readPropertiesEventArgs);
			}
		}

		/// <summary>
		/// Detaches the I-Am handler and disarms the timer, ignoring any exception; requests
		/// already enqueued are not touched here.
		/// </summary>
		public void Stop()
		{
			try
			{
				BACnetSession.IAm -= IAm;
				stopTimer();
			}
			catch (Exception )
			{

			}
		}

		private void stopTimer()
		{
			try
			{
				if (iAmTimer != null)
				{
					// Disarms the timer before disposing it; exceptions, such as the
					// ObjectDisposedException from a timer disposed by an earlier call, are
					// swallowed.
					iAmTimer.Change(Timeout.Infinite, Timeout.Infinite);
					iAmTimer.Dispose();
				}
			}
			catch (Exception )
			{

			}
		}

		private void IAm(object sender, BACnetHookEventArgs<BACnetIAmInfo> e)
		{
			DateTime t = DateTime.Now;
			System.Diagnostics.Trace.WriteLine(string.Format("{0}: IAm", t.ToLongTimeString()));
			// The I-Am event is session-wide, so replies from other devices are ignored and the
			// timer keeps running.
			if (e.Context.Info.DeviceNumber != bacnetObject.BACnetDevice.DeviceNumber)
			{
				return;
			}
			// Unsubscribing and stopping the timer first ends the wait, so later I-Am replies are
			// not handled and the timer does not fire again.
			BACnetSession.IAm -= IAm;
			stopTimer();
			// The I-Am supplies both address and maximum APDU length, so this path skips
			// startReadMaxAPDULengthAccepted and goes straight to the services read.
			bacnetObject.BACnetDevice.Address = e.Context.Source.ToLannonexAddress();
			bacnetObject.BACnetDevice.MaxAPDULengthAccepted = e.Context.Info.MaxAPDULengthAccepted;

			startReadServicesSupported();
		}

		/// <summary>
		/// liest die Objektidentifier des Gerätes
		/// </summary>
		/// <param name="lannonexAddress"></param>
		private void startReadObjectIdentifier(LannonexAddress lannonexAddress)
		{
			using (BACnetObjectID deviceBACnetObjectID = new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, 4194303))
			{
				// The device is addressed here only by the given address; the object identifier in
				// the reply tells which device answered.
				BACnetReadPropertyRequest req = new BACnetReadPropertyRequest(new BACnetAddress(lannonexAddress), deviceBACnetObjectID,
					BACnetPropertyID.ObjectIdentifier, -1, 0);
				req.APDUProperties = new BACnetAPDUProperties(MainForm.Current.PrjSettings.APDUProperties);

				req.Completed += objectIdentifierReq_Completed;
				BACnetSession.RequestHandler.EnqueueRequest(req);
			}
		}

		private void objectIdentifierReq_Completed(BACnetRequest sender)
		{
			BACnetReadPropertyRequest req = (BACnetReadPropertyRequest)sender;
			// All three completion handlers follow this pattern: a timeout or a failed request
			// ends the chain with an error result, a reply of the wrong data type ends it with
			// IDS_E_UNEXPECTED_DATATYPE, and only a correct reply starts the next step.
			if (sender.IsStatusTimeout)
			{
				readPropertiesEventArgs = new ReadPropertiesEventArgs(bacnetObject, ValbeRix.Properties.Resources.IDS_E_READ_TIMEOUT, tag);
				if (ReaderCompleted != null)
				{
					ReaderCompleted(this, readPropertiesEventArgs);
				}
			}
			else if (sender.Succeeded)
			{
				if (req.Value.Type != BACnetDataType.BACDT_OBJECT_ID)
				{
					readPropertiesEventArgs = new ReadPropertiesEventArgs(bacnetObject, Resources.IDS_E_UNEXPECTED_DATATYPE, tag);
					if (ReaderCompleted != null)
					{
						ReaderCompleted(this, readPropertiesEventArgs);
					}
				}
				else
				{
					// The instance number of the returned identifier becomes the device number,
					// and the address the request was sent to becomes the device address.
					LannonexObjectIdentifier lannonexObjId = new BACnetObjectID(req.Value.BufferPtr).ToLannonexObjectIdentifier();
					BACnetDevice bacnetDevice = new BACnetDevice(lannonexObjId.InstNum, req.Destination.ToLannonexAddress());
					bacnetObject = new BACnetDeviceObject(lannonexObjId, bacnetDevice);
					startReadMaxAPDULengthAccepted();
				}
			}
			else
			{
				readPropertiesEventArgs = new ReadPropertiesEventArgs(bacnetObject, req.GetErrorDetails().FormatDisplayString(), tag);
				if (ReaderCompleted != null)
				{
					ReaderCompleted(this, readPropertiesEventArgs);
				}
			}
		}

		/// <summary>
		/// liest die maximal mögliche Datenlänge für APDU
		/// </summary>
		private void startReadMaxAPDULengthAccepted()
		{
			using (BACnetObjectID deviceBACnetObjectID = new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, bacnetObject.BACnetDevice.DeviceNumber))
			{
				BACnetReadPropertyRequest req = new BACnetReadPropertyRequest(new BACnetAddress(bacnetObject.BACnetDevice.Address),
					deviceBACnetObjectID, BACnetPropertyID.MaxAPDULengthAccepted, -1, 0);
				// These APDU properties come from the MaxAPDULengthAccepted of the newly created
				// BACnetDevice, because the device's real limit is what this request reads.
				req.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(bacnetObject.BACnetDevice.MaxAPDULengthAccepted);

				req.Completed += maxAPDULengthAcceptedReq_Completed;
				BACnetSession.RequestHandler.EnqueueRequest(req);
			}
		}

		private void maxAPDULengthAcceptedReq_Completed(BACnetRequest sender)
		{
			BACnetReadPropertyRequest req = (BACnetReadPropertyRequest)sender;
			if (sender.IsStatusTimeout)
			{
				readPropertiesEventArgs = new ReadPropertiesEventArgs(bacnetObject, ValbeRix.Properties.Resources.IDS_E_READ_TIMEOUT, tag);
				if (ReaderCompleted != null)
				{
					ReaderCompleted(this, readPropertiesEventArgs);
				}
			}
			else if (sender.Succeeded)
			{
				if (req.Value.Type != BACnetDataType.BACDT_UNSIGNED_INTEGER)
				{
					readPropertiesEventArgs = new ReadPropertiesEventArgs(bacnetObject, Resources.IDS_E_UNEXPECTED_DATATYPE, tag);
					if (ReaderCompleted != null)
					{
						ReaderCompleted(this, readPropertiesEventArgs);
					}
				}
				else
				{
					// The unsigned value is cast to int and then sets the APDU size for the
					// following services request.
					bacnetObject.BACnetDevice.MaxAPDULengthAccepted = (int)req.Value.UnsignedValue;
					startReadServicesSupported();
				}
			}
			else
			{
				readPropertiesEventArgs = new ReadPropertiesEventArgs(bacnetObject, req.GetErrorDetails().FormatDisplayString(), tag);
				if (ReaderCompleted != null)
				{
					ReaderCompleted(this, readPropertiesEventArgs);
				}
			}
		}

		/// <summary>
		/// liest die unterstüzten Services
		/// </summary>
		private void startReadServicesSupported()
		{
			System.Diagnostics.Trace.WriteLine("startReadServicesSupported");
			using (BACnetObjectID deviceBACnetObjectID = new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, bacnetObject.BACnetDevice.DeviceNumber))
			{
				BACnetReadPropertyRequest req = new BACnetReadPropertyRequest(new BACnetAddress(bacnetObject.BACnetDevice.Address), 
					deviceBACnetObjectID, BACnetPropertyID.ProtocolServicesSupported, -1, 0);
				req.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(bacnetObject.BACnetDevice.MaxAPDULengthAccepted);
				
				req.Completed += servicesSupportedReq_Completed;
				BACnetSession.RequestHandler.EnqueueRequest(req);
			}
		}

		private void servicesSupportedReq_Completed(BACnetRequest sender)
		{
			BACnetReadPropertyRequest req = (BACnetReadPropertyRequest)sender;
			if (sender.IsStatusTimeout)
			{
				readPropertiesEventArgs = new ReadPropertiesEventArgs(bacnetObject, ValbeRix.Properties.Resources.IDS_E_READ_TIMEOUT, tag);
				if (ReaderCompleted != null)
				{
					ReaderCompleted(this, readPropertiesEventArgs);
				}
			}
			else if (sender.Succeeded)
			{
				if (req.Value.Type != BACnetDataType.BACDT_BIT_STRING)
				{
					readPropertiesEventArgs = new ReadPropertiesEventArgs(bacnetObject, Resources.IDS_E_UNEXPECTED_DATATYPE, tag);
					if (ReaderCompleted != null)
					{
						ReaderCompleted(this, readPropertiesEventArgs);
					}
				}
				else
				{
					LannonexBitString supportedServices = new BACnetBitString(req.Value.BufferPtr).ToLannonexBitString();
					// The supported-services bit string is kept on the device before
					// PropertiesReader reads the requested properties with the same tag.
					bacnetObject.BACnetDevice.ServicesBits = supportedServices;
					PropertiesReader propertiesReader = new PropertiesReader();
					propertiesReader.ReaderCompleted += propertiesReader_ReaderCompleted;
					propertiesReader.StartRead(bacnetObject, properties, tag);
				}
			}
			else
			{
				readPropertiesEventArgs = new ReadPropertiesEventArgs(bacnetObject, req.GetErrorDetails().FormatDisplayString(), tag);
				if (ReaderCompleted != null)
				{
					ReaderCompleted(this, readPropertiesEventArgs);
				}
			}
		}

		/// <summary>
		/// Stores PropertiesReader's result for ReadSync and forwards it unchanged as this reader's
		/// own result.
		/// </summary>
		private void propertiesReader_ReaderCompleted(object sender, ReadPropertiesEventArgs e)
		{
			readPropertiesEventArgs = e;
		    ReaderCompleted?.Invoke(this, readPropertiesEventArgs);
        }
	}
}
