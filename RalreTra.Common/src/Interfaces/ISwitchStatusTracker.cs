/*
 * Sets a switch status by id, reads statuses per user name or for all switches, and starts or
 * stops status listening.
 */
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Common.Interfaces
{
    public interface ISwitchStatusTracker
    {
        void SetSwitchStatus(int switchID, SwitchStatus status);
        SwitchStatus[] GetSwitchStatus(string userName);
        SwitchStatus[] GetAllSwitchesStatus();
        void StartListenSwitchStatus();
        void StopListenSwitchStatus();
    }
}
