using AutoMapper;

using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Business.Configuration
{
    public static class MappingConfiguration
    {
        public static void CreateMappingConfiguration()
        {
            // The maps below are created by AutoMapperConfig.Configure, in its Initialize. Validation
            // runs after every map is created, so an unmapped destination member fails here at
            // startup rather than at the first copy.
            Mapper.AssertConfigurationIsValid();
        }
        internal static void CreateSwitchMapping(IMapperConfigurationExpression cfg)
        {
            // Devices is left out of the copy, and properties without a public setter are skipped
            // so validation does not reject them.
            cfg.CreateMap<SwitchlistObject, SwitchlistObject>().ForMember(s => s.Devices, o => { o.Ignore(); }).IgnoreAllPropertiesWithAnInaccessibleSetter();
            // AllDevices is excluded, so copying a switch list leaves that collection on the
            // destination untouched.
            cfg.CreateMap<SwitchList, SwitchList>().ForMember(s => s.AllDevices, o => { o.Ignore(); });
            cfg.CreateMap<Category, Category>();
        }
    }
}
