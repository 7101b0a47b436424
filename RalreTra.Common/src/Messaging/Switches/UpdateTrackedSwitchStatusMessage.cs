/*
 * An MVVM Light messenger notification, not a wire contract, that reports a new SwitchStatus for
 * the switch with SwitchID. Both values are fixed at construction.
 */
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Common.Messaging.Switches
{
  public class UpdateTrackedSwitchStatusMessage : MessageBase
  {
    public UpdateTrackedSwitchStatusMessage(int switchID, SwitchStatus switchStatus)
    {
      SwitchID = switchID;
      SwitchStatus = switchStatus;
    }

    public SwitchStatus SwitchStatus { get; private set; }
    public int SwitchID { get; private set; }
  }
}
