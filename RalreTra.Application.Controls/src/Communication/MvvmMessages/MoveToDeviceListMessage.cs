/*
 * Plain payload, not a MessageBase, about one SwitchlistObject with three flags. The one-argument
 * constructor leaves all flags false; the four-argument form chains to it and then sets them.
 */
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class MoveToDeviceListMessage
    {
        public SwitchlistObject NewSwitch { get; set; }
        public bool IsOnline { get; set; }
        public bool AddSwitchToList { get; set; }
        public bool UpdateSwitchInGrid { get; set; }

        public MoveToDeviceListMessage(SwitchlistObject newSwitch)
        {
            NewSwitch = newSwitch;
        }

        /// <summary>
        /// Sets the switch first through the shorter constructor, then the flags.
        /// </summary>
        public MoveToDeviceListMessage(SwitchlistObject newSwitch, bool isOnline, bool addSwitchToList, bool updateSwitchInGrid) : this(newSwitch)
        {
            IsOnline = isOnline;
            AddSwitchToList = addSwitchToList;
            UpdateSwitchInGrid = updateSwitchInGrid;
        }
    }
}
