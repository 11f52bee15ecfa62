/*
 * Carries the outcome of an alarm acknowledgement for one BACnet object to event handlers. The
 * two-argument constructor marks a failure and keeps its message, while the one-argument
 * constructor leaves IsError false and Error null.
 */
using System;
using BACnet;
using BACnet.Types;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using Lannonex.Data;
using BACnet.UI;
using System.Windows.Forms;

namespace ValbeRix
{
  public class AckAlarmEventArgs : EventArgs
  {
    private bool isError;
    private string error;
    private BACnetObject bacnetObject;

    public AckAlarmEventArgs(BACnetObject bacnetObject, string error)
    {
      this.bacnetObject = bacnetObject;
      this.isError = true;
      this.error = error;
    }

    public AckAlarmEventArgs(BACnetObject bacnetObject) => this.bacnetObject = bacnetObject;

    public bool IsError => this.isError;

    public string Error => this.error;

    public BACnetObject BACnetObject => this.bacnetObject;
  }
}
