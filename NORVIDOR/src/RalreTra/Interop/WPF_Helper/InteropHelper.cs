using AutoMapper;
using RalreTra.Controller.Globals;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Interop.WPF_Helper
{
    public static class InteropHelper
    {
        /// <summary>
        /// The AutoMapper rules the main window needs: a device read from the network is copied
        /// over the device of the list (SwitchListViewModel). In client-server mode the view model
        /// locator has already set up AutoMapper with all rules of the application controls, these
        /// included, so nothing is set up again there.
        /// </summary>
        public static void RegisterAutoMapper()
        {
            if (Globals.ClientServer)
            {
                return;
            }
            Mapper.Initialize(cfg => cfg.CreateMap<SwitchlistObject, SwitchlistObject>()
                .ForMember(s => s.Devices, o => o.Ignore())
                .IgnoreAllPropertiesWithAnInaccessibleSetter());
        }
    }
}
