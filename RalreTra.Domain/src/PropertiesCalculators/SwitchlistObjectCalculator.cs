using System;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Domain.PropertiesCalculators
{
    /// <summary>
    /// Uptime as short time text, last seen as date and time; "?" when the switch never reported.
    /// </summary>
    public class SwitchlistObjectCalculator : ISwitchlistObjectCalculator
    {
        public string CalcLastSeenView(SwitchlistObject switchList)
        {
            return switchList.LastSeen != DateTime.MinValue ? switchList.LastSeen.ToString() : "?";
        }

        public string CalcUpTimeView(SwitchlistObject switchList)
        {
            return switchList.SystemUptime == 0 ? ResourcesGlobal.Text_Not_supported_by_FW : Converter.UintTimeToStringShort(switchList.SystemUptime);
        }
    }
}
