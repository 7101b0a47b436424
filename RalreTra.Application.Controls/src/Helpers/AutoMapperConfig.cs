/*
 * Builds the one static AutoMapper configuration that converts domain records into screen models
 * and back, for categories, switch lists, users, switches, predefined devices, scheduled
 * configurations, settings and log messages. Configure resets the static Mapper and registers
 * every map inside one Initialize callback. It then lets MappingConfiguration.CreateSwitchMapping
 * add further maps to the same cfg, and validates the finished configuration. Maps made through
 * the static Mapper depend on Configure having run, and a second call replaces all earlier maps.
 * Custom resolvers run on each Map call: they rebuild category Parent links, turn PoE numbers into
 * resource text, convert the hardware version between int and string, and parse or format log
 * timestamps.
 */
using AutoMapper;
using RalreTra.Application.Controls.Business.Configuration;
using RalreTra.Application.Controls.Model;
using RalreTra.Common.Messaging;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Resources;
using RalreTra.Domain.Domain.Base;
using RalreTra.Domain.Domain.ControllerDomain;
using RalreTra.Domain.Domain.SettingsDomain;
using RalreTra.Domain.Domain.SnmpDomain;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.SyslogDomain;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Domain.Domain.ZeroTouchConfig;
using System;
using System.Linq;

namespace RalreTra.Application.Controls.Helpers
{
    /// <summary>
    /// Auto mapper comfiguration for all profiles
    /// </summary>
    public static partial class AutoMapperConfig
    {
        /// <summary>
        /// Configures the mapping of the AutoMapper
        /// </summary>
        public static void Configure()
        {
            // The static configuration is built once per call, all maps in one Initialize; Reset
            // lets a later call of Init build it again.
            Mapper.Reset();
            // Every CreateMap must sit inside this callback, because the static configuration is
            // built from it once it returns. A map added after Initialize, or outside the
            // callback, is unknown to Mapper, and mapping that pair throws a missing type map
            // error at call time. The MappingConfiguration call at the end of the callback reuses
            // the same cfg, so its maps are validated together with the ones below. A type pair
            // declared in both places would clash, so a map belongs in only one of them.
            Mapper.Initialize(cfg => {
            #region Category

            // Go from Category to CategoryModel  
            MappingHelper.IgnoreAuditable<Category, CategoryModel>(cfg.CreateMap<Category, CategoryModel>()
                .ForMember(m => m.Devices, o => o.Ignore())
                .ForMember(m => m.CountAlarms, o => o.Ignore())
                .ForMember(m => m.CountChildren, o => o.Ignore())
                .ForMember(m => m.CountSelf, o => o.Ignore())
                .ForMember(m => m.CountAllDevices, o => o.Ignore())
                .ForMember(m => m.ContainsAlarm, o => o.Ignore())
                .ForMember(m => m.ShowAlarmIcon, o => o.Ignore())
                .ForMember(m => m.SwitchList, o => o.Ignore())
                .ForMember(m => m.Parent, o => o.Ignore()));

            // Go from CategoryModel to Category  
            MappingHelper.IgnoreAuditable<CategoryModel, Category>(cfg.CreateMap<CategoryModel, Category>()
                .ForMember(m => m.DevicetoCategories, o => o.Ignore())
                .ForMember(m => m.SwitchList, o => o.Ignore()));
            #endregion

            #region Switch List

            // Switch List
            cfg.CreateMap<SwitchList, SwitchListModel>()
                .ForMember(m => m.Users, o => o.Ignore())
                .ForMember(m => m.Categories, o => o.MapFrom((s, d) => {

                        // Add the children
                        foreach (Category sourceCategory in s.Categories.ToList())
                        {
                            // Is the is a parent check to add it as child
                            if (sourceCategory.ParentId.HasValue)
                            {
                                // First throws InvalidOperationException when a ParentId names no
                                // category in the same list, so a list holding a child without its
                                // parent fails the whole map. The lookup is linear per child, so n
                                // categories cost up to n*n comparisons.
                                Category targetCategory = s.Categories.First(c => c.Id == sourceCategory.ParentId.Value);
                                // This writes Parent back onto the source Category objects, so
                                // mapping a SwitchList changes the domain graph it was given, and
                                // mapping it twice sets the same links again.
                                sourceCategory.Parent = targetCategory;
                            }
                        }

                        // Only root categories are returned; children stay reachable through
                        // Parent. A list whose categories all carry a ParentId yields an empty
                        // sequence, and an empty list yields an empty sequence as well.
                        return s.Categories.Where(c => !c.ParentId.HasValue);
                    }
                ));

            // AllDevices, ModifiedBy and DateModified are left untouched on the destination, so a
            // later save must fill them from somewhere else.
            MappingHelper.IgnoreAuditable<SwitchListModel, SwitchList>(cfg.CreateMap<SwitchListModel, SwitchList>()
                .ForMember(m => m.Categories, o => o.MapFrom((s, d) =>
                {
                    // Add the children
                    foreach (CategoryModel sourceCategory in s.Categories.ToList())
                    {
                        // Is the is a parent check to add it as child
                        if (sourceCategory.ParentId.HasValue)
                        {
                            // Same rule as the domain direction: every ParentId must name a
                            // category in this list, or First throws and the map fails.
                            CategoryModel targetCategory = s.Categories.First(c => c.Id == sourceCategory.ParentId.Value);
                            // Parent is set on the screen models themselves before mapping, so the
                            // source SwitchListModel is changed by this call.
                            sourceCategory.Parent = targetCategory;
                        }
                    }

                    // Only categories without a ParentId reach the destination Categories;
                    // children travel only through the Parent links set above.
                    return s.Categories.Where(c => !c.ParentId.HasValue);
                }
                ))
                .ForMember(m => m.AllDevices, o => o.Ignore()).ForMember(m => m.ModifiedBy, o => o.Ignore())
                .ForMember(m => m.DateModified, o => o.Ignore()));

            #endregion

            #region User

            // Go from UserModel to user
            cfg.CreateMap<UserModel, User>()
                .ForMember(m => m.Token, o => o.Ignore())
                .ForMember(m => m.ModifiedBy, o => o.Ignore())
                .ForMember(m => m.DateModified, o => o.Ignore())
                .ForMember(m => m.State, o => o.Ignore())
                .ForMember(m => m.IsOnline, o => o.MapFrom(u => u.IsOnline));

            // Go from user to UserModel
            cfg.CreateMap<User, UserModel>()
                .ForMember(m => m.NewPassword, o => o.Ignore())
                .ForMember(m => m.NewPasswordConfirm, o => o.Ignore())
                .ForMember(m => m.ValidatePassword, o => o.Ignore())
                .ForMember(m => m.ValidateUsername, o => o.Ignore())
                .ForMember(m => m.OriginalUsername, o => o.Ignore())
                .ForMember(m => m.IsOnline, o => o.MapFrom(u => u.IsOnline));

            #endregion

            #region Switch

            // Server switch record to screen model. Fields with differing names are mapped by
            // hand; ignored members are screen-only state that the record does not carry.
            cfg.CreateMap<SwitchlistObject, SwitchModel>()
                .ForMember(m => m.Id, o => o.MapFrom(f => f.Id))
                .ForMember(m => m.McMACAddress, o => o.MapFrom(f => f.McMacAddress))
                .ForMember(m => m.CustomerDefaultConfigChecksum, o => o.MapFrom(f => f.CustomerDefaultConfigChecksum))
                .ForMember(m => m.CustomerDefaultConfigSize, o => o.MapFrom(f => f.CustomerDefaultConfigSize))
                .ForMember(m => m.CustomerRebootConfigChecksum, o => o.MapFrom(f => f.CustomerRebootConfigChecksum))
                .ForMember(m => m.CustomerRebootConfigSize, o => o.MapFrom(f => f.CustomerRebootConfigSize))
                .ForMember(m => m.MC_FW_Version, o => o.MapFrom(f => f.MC_FW_Version))
                .ForMember(m => m.ActiveLinks, o => o.Ignore())
                .ForMember(m => m.Alarms, o => o.Ignore())
                .ForMember(m => m.Category, o => o.Ignore())
                .ForMember(m => m.DefVLAN, o => o.Ignore())
                .ForMember(m => m.PortSecuritySetup, o => o.Ignore())
                .ForMember(m => m.TPHeadPosition, o => o.Ignore())
                .ForMember(m => m.LocalLog, o => o.Ignore())
                .ForMember(m => m.ActiveMacAddress, o => o.MapFrom(f => f.MacAddress))
                .ForMember(m => m.Description, o => o.MapFrom(f => f.SwitchDescription))
                .ForMember(m => m.DeviceMACAddress, o => o.MapFrom(f => f.DeviceMacAdress))
                .ForMember(m => m.FirmwareUpdate, o => o.MapFrom(f => f.FirmwareUpdateName))
                .ForMember(m => m.FirmwareUpdateRunning, o => o.Ignore())
                .ForMember(m => m.HasAlarms, o => o.Ignore())
                .ForMember(m => m.HasBeenUpdated, o => o.Ignore())
                .ForMember(m => m.IPv4Address, o => o.MapFrom(f => f.IpAddress))
                .ForMember(m => m.IPv6Address, o => o.MapFrom(f => f.ActiveIPv6Address))
                .ForMember(m => m.Location, o => o.MapFrom(f => f.SwitchLocation))
                .ForMember(m => m.MgmtFirmwareVers, o => o.MapFrom(f => f.FirmwareVersion))
                .ForMember(m => m.MgmtHardwareVers, o => o.MapFrom(f => f.MgmtHWVersion.ToString()))
                .ForMember(m => m.Name, o => o.MapFrom(f => f.SwitchName))
                .ForMember(m => m.PoE, o => o.MapFrom((f, d) =>
                {
                    // PoEState is turned into display text from the resource table, so the model
                    // holds localized text rather than the raw number. Any value outside 0 to 3,
                    // negative ones included, shows the unknown text.
                    switch (f.PoEState)
                    {
                        // The default branch sits first, but switch order does not matter in C#;
                        // the numbered cases still match before it.
                        default: return ResourcesGlobal.UnknownUpdateManager;
                        // A record with PoEState 0 gets the UpdateFW resource text. The resource
                        // property is read inside the resolver, so the text is fetched on each Map
                        // call and not once when Configure runs.
                        case 0: return ResourcesGlobal.UpdateFW;
                        // A PoEState of 1 gives the not-installed text. The map from SwitchModel
                        // back to SwitchlistObject ignores PoEState, so this text is never turned
                        // back into a number and the record keeps its own value.
                        case 1: return ResourcesGlobal.Text_Not_installed;
                        // For example, a record with PoEState 2 produces a SwitchModel whose PoE
                        // holds the powered text, while any other member of the model comes from
                        // its own rule above.
                        case 2: return ResourcesGlobal.Powered;
                        // Each case returns, so no break is needed. A new PoE state number needs
                        // its own case with a resource text here; without one it takes the default
                        // branch.
                        case 3: return ResourcesGlobal.NotPowered;
                    }
                }))
                .ForMember(m => m.PortDefaultVoiceVLANs, o => o.Ignore())
                .ForMember(m => m.Redundancy, o => o.MapFrom(f => f.RedundancySetup))
                .ForMember(m => m.RedundancyDetails, o => o.Ignore())
                .ForMember(m => m.TimeScheduledFirmwareUpdate, o => o.MapFrom(f => f.FirmwareUpdateTime))
                .ForMember(m => m.TotalBootsValue, o => o.Ignore())
                .ForMember(m => m.Type, o => o.MapFrom(f => f.SwitchType))
                .ForMember(m => m.VoiceVLAN, o => o.Ignore())
                .ForMember(m => m.IsOnline, o => o.MapFrom(s => s.IsOnline))
                .ForMember(m => m.DateCreated, o => o.MapFrom(s => s.DateCreated))
                .ForMember(m => m.CreatedBy, o => o.MapFrom(s => s.CreatedBy))
                .ForMember(m => m.DiscoveryState, o => o.Ignore())
                .ForMember(m => m.DiscoveryStateText, o => o.Ignore())
                .ForMember(m => m.FilledBy, o => o.MapFrom(f => f.FilledBy))
                .ForMember(m => m.IsOnlineIPv4, o => o.Ignore())
                .ForMember(m => m.IsOnlineIPv6, o => o.Ignore())
                .ForMember(m => m.IsNew, o => o.MapFrom(s => s.IsNew))
                .ForMember(m => m.CliScriptFileSize, o => o.MapFrom(f => f.CliScriptFileSize))
                .ForMember(m => m.CliScriptFileChecksum, o => o.MapFrom(f => f.CliScriptFileChecksum))
                ;

            // Go from Switch to switchlist object
            cfg.CreateMap<SwitchModel, SwitchlistObject>()
                .ForMember(m => m.IsOnline, o => o.MapFrom(s => s.IsOnline))
                .ForMember(m => m.ActiveLinks, o => o.Ignore())
                .ForMember(m => m.Devices, o => o.Ignore())
                .ForMember(m => m.LocalLoggingState, o => o.Ignore())
                .ForMember(m => m.MacAddress, o => o.MapFrom(f => f.ActiveMacAddress))
                .ForMember(m => m.DeviceMacAdress, o => o.MapFrom(f => f.DeviceMACAddress))
                .ForMember(m => m.FirmwareUpdateName, o => o.MapFrom(f => f.FirmwareUpdate))
                .ForSourceMember(m => m.FirmwareUpdateRunning, o => o.DoNotValidate())
                .ForSourceMember(m => m.HasAlarms, o => o.DoNotValidate())
                .ForSourceMember(m => m.ActiveMacAddress, o => o.DoNotValidate())
                .ForSourceMember(m => m.DefVLAN, o => o.DoNotValidate())
                .ForSourceMember(m => m.HasBeenUpdated, o => o.DoNotValidate())
                .ForMember(m => m.ActiveIPv6Address, o => o.MapFrom(f => f.IPv6Address))
                .ForMember(m => m.SwitchName, o => o.MapFrom(f => f.Name))
                .ForMember(m => m.PoEState, o => o.Ignore())
                .ForSourceMember(m => m.PortDefaultVoiceVLANs, o => o.DoNotValidate())
                .ForMember(m => m.RedundancySetup, o => o.MapFrom(f => f.Redundancy))
                .ForSourceMember(m => m.RedundancyDetails, o => o.DoNotValidate())
                .ForSourceMember(m => m.TotalBootsValue, o => o.DoNotValidate())
                .ForMember(m => m.FirmwareUpdateTime, o => o.MapFrom(f => f.TimeScheduledFirmwareUpdate))
                .ForMember(m => m.TotalBoots, o => o.Ignore())
                .ForMember(m => m.ActiveVoiceVlanIds, o => o.MapFrom(f => f.VoiceVLAN))
                .ForMember(m => m.Category, o => o.Ignore())
                .ForMember(m => m.PortSecuritySetup, o => o.Ignore())
                .ForMember(m => m.Id, o => o.MapFrom(f => f.Id))
                .ForMember(m => m.McMacAddress, o => o.MapFrom(f => f.McMACAddress))
                .ForMember(m => m.CustomerDefaultConfigChecksum, o => o.MapFrom(f => f.CustomerDefaultConfigChecksum))
                .ForMember(m => m.CustomerDefaultConfigSize, o => o.MapFrom(f => f.CustomerDefaultConfigSize))
                .ForMember(m => m.CustomerRebootConfigChecksum, o => o.MapFrom(f => f.CustomerRebootConfigChecksum))
                .ForMember(m => m.CustomerRebootConfigSize, o => o.MapFrom(f => f.CustomerRebootConfigSize))
                .ForMember(m => m.MC_FW_Version, o => o.MapFrom(f => f.MC_FW_Version))
                .ForMember(m => m.ActiveLinks, o => o.Ignore())
                .ForMember(m => m.ActionSuccess, o => o.Ignore())
                .ForMember(m => m.ActiveVlanIds, o => o.Ignore())
                .ForMember(m => m.ActiveVoiceVlanIds, o => o.Ignore())
                .ForMember(m => m.Alarms, o => o.Ignore())
                .ForMember(m => m.Category, o => o.Ignore())
                .ForMember(m => m.Check, o => o.Ignore())
                .ForMember(m => m.Contact, o => o.Ignore())
                .ForMember(m => m.CreatedBy, o => o.Ignore())
                .ForMember(m => m.DateCreated, o => o.Ignore())
                .ForMember(m => m.DateModified, o => o.Ignore())
                .ForMember(m => m.Domain, o => o.Ignore())
                .ForMember(m => m.ErzNr, o => o.Ignore())
                .ForMember(m => m.FilledBy, o => o.MapFrom(f => f.FilledBy))
                .ForMember(m => m.FirmwareUpdateName, o => o.MapFrom(f => f.FirmwareUpdate))
                .ForMember(m => m.FirmwareUpdateTime, o => o.MapFrom(f => f.TimeScheduledFirmwareUpdate))
                .ForMember(m => m.FirmwareVersion, o => o.MapFrom(f => f.MgmtFirmwareVers))
                .ForMember(m => m.IPv6LinkLokalAddress, o => o.MapFrom(f => f.IPv6LinkLokalAddress))
                .ForMember(m => m.IPv6_Lokal_Link_Address_Support, o => o.Ignore())
                .ForMember(m => m.IPv6_Support, o => o.Ignore())
                .ForMember(m => m.IpAddress, o => o.MapFrom(f => f.IPv4Address))
                .ForMember(m => m.LastSeen, o => o.Ignore())
                .ForMember(m => m.LastSeenView, o => o.Ignore())
                .ForMember(m => m.LfdNr, o => o.Ignore())                
                .ForMember(m => m.LocalLoggingCount, o => o.Ignore())
                .ForMember(m => m.LocalLoggingState, o => o.Ignore())
                .ForMember(m => m.MMCState, o => o.Ignore())
                .ForMember(m => m.MacState, o => o.Ignore())
                .ForMember(m => m.MaintenanceMode, o => o.Ignore())
                .ForMember(m => m.MgmtHWSubVersion, o => o.Ignore())
                .ForMember(m => m.MgmtHWVersion, o => o.MapFrom(f => int.Parse(f.MgmtHardwareVers)))
                .ForMember(m => m.ModifiedBy, o => o.Ignore())
                .ForMember(m => m.NextMacAddress, o => o.Ignore())
                .ForMember(m => m.PortSecuritySetup, o => o.Ignore())
                .ForMember(m => m.QuestionmarkFilled, o => o.Ignore())
                .ForMember(m => m.RSTPState, o => o.Ignore())
                .ForMember(m => m.RedundancySetup, o => o.MapFrom(f => f.Redundancy))
                .ForMember(m => m.SerieNo, o => o.Ignore())
                .ForMember(m => m.State, o => o.Ignore())
                .ForMember(m => m.SwitchDescription, o => o.MapFrom(f => f.Description))
                .ForMember(m => m.SwitchLocation, o => o.MapFrom(f => f.Location))
                .ForMember(m => m.SwitchType, o => o.MapFrom(f => f.Type))
                .ForMember(m => m.Tag, o => o.Ignore())
                .ForMember(m => m.TempMax, o => o.Ignore())
                .ForMember(m => m.TempMin, o => o.Ignore())
                .ForMember(m => m.Temperature, o => o.Ignore())
                .ForMember(m => m.Temperature_State, o => o.Ignore())
                .ForMember(m => m.TpHeadPosition, o => o.Ignore())
                .ForMember(m => m.SystemUptime, o => o.Ignore())
                .ForMember(m => m.PoEState, o => o.Ignore())
                .ForSourceMember(m => m.CanMoveToDeviceList, o => o.DoNotValidate())
                .ForSourceMember(m => m.IsDirty, o => o.DoNotValidate())
                .ForMember(m => m.active_link, o => o.Ignore())
                .ForMember(m => m.isFixedIpAddress, o => o.Ignore())
                .ForMember(d => d.PortSecuritySetupStr, o => o.Ignore())
                .ForMember(d => d.ActiveLinksStr, o => o.Ignore())
                .ForMember(d => d.ActiveVoiceVlanIdsStr, o => o.Ignore())
                .ForMember(d => d.ActiveVlanIdsStr, o => o.Ignore())
                .ForMember(m => m.InputPowerPoE, o => o.Ignore())
                .ForMember(m => m.InputVoltagePoE, o => o.Ignore())
                .ForMember(m => m.InputVoltageStatePoE, o => o.Ignore())
                .ForMember(m => m.Statistic_counter_description, o => o.Ignore())
                .ForMember(m => m.Statistic_counter_value, o => o.Ignore())
                .ForMember(m => m.FirmwareUpdateStatus, o => o.Ignore())
                .ForMember(m => m.FW_request_type, o => o.Ignore())
                .ForMember(m => m.FW_familie, o => o.Ignore())
                .ForMember(m => m.SubnetMask, o => o.Ignore())
                .ForMember(m => m.Gateway, o => o.Ignore())
                .ForMember(m => m.DateCreated, o => o.MapFrom(s => s.DateCreated))
                .ForMember(m => m.CreatedBy, o => o.MapFrom(s => s.CreatedBy))
                .ForMember(m => m.IsFlashing, o => o.Ignore())
                .ForMember(m => m.RunningBootPartition, o => o.Ignore())
                .ForMember(m => m.BackupFirmwareVersion, o => o.Ignore())
                .ForMember(m => m.IsNew, o => o.MapFrom(s => s.IsNew))
                .ForMember(m => m.MacAddresses, o => o.Ignore())
                .ForMember(m => m.CliScriptFileSize, o => o.MapFrom(f => f.CliScriptFileSize))
                .ForMember(m => m.CliScriptFileChecksum, o => o.MapFrom(f => f.CliScriptFileChecksum))
            ;

            // Live status only overlays measured values onto an existing switch record. Id is
            // ignored so mapping status into a record never changes its identity, and every other
            // unnamed destination member is left out by IgnoreAllNonExisting. Members of
            // SwitchStatus that are not named here are therefore never copied.
            IgnoreAllNonExisting<SwitchStatus, SwitchlistObject>(cfg.CreateMap<SwitchStatus, SwitchlistObject>()
                .ForMember(so => so.InputPowerPoE, o => o.MapFrom(st => st.InputPowerPoE))
                .ForMember(so => so.InputVoltagePoE, o => o.MapFrom(st => st.InputVoltagePoE))
                .ForMember(so => so.InputVoltageStatePoE, o => o.MapFrom(st => st.InputVoltageStatePoE))
                .ForMember(so => so.LastSeen, o => o.MapFrom(st => st.LastSeen))
                .ForMember(so => so.LocalLoggingCount, o => o.MapFrom(st => st.LocalLoggingCount))
                .ForMember(so => so.Statistic_counter_description, o => o.MapFrom(st => st.Statistic_counter_description))
                .ForMember(so => so.Statistic_counter_value, o => o.MapFrom(st => st.Statistic_counter_value))
                .ForMember(so => so.Id, o => o.Ignore())
                .ForMember(so => so.SystemUptime, o => o.MapFrom(st => st.SystemUptime))
                .ForMember(so => so.MacAddresses, o => o.MapFrom(st => st.MacAddresses))
                .ForMember(so => so.Temperature, o => o.MapFrom(st => st.Temperature))
                .ForMember(so => so.Temperature_State, o => o.MapFrom(st => st.Temperature_State))
                );
            #endregion

            #region Predefined Device

            // Go from PredefinedDeviceModel  to PredefinedDevice 
            MappingHelper.IgnoreAuditable<PredefinedDeviceModel, PredefinedDevice>(cfg.CreateMap<PredefinedDeviceModel, PredefinedDevice>()
                .ForMember(m => m.ModifiedBy, o => o.Ignore())
                .ForMember(m => m.DateModified, o => o.Ignore())
                .ForMember(m => m.State, o => o.Ignore()));

            // Go from PredefinedDevice to PredefinedDeviceModel
            MappingHelper.IgnoreAuditable<PredefinedDevice, PredefinedDeviceModel>(cfg.CreateMap<PredefinedDevice, PredefinedDeviceModel>()
                .ForMember(m => m.HasErrors, o => o.Ignore())
                .ForMember(m => m.IsValid, o => o.Ignore())
                .ForMember(m => m.ValidationResult, o => o.Ignore()));

            // Go from PredefinedDeviceModel to PredefinedDeviceModel
            MappingHelper.IgnoreAuditable<PredefinedDeviceModel, PredefinedDeviceModel>(cfg.CreateMap<PredefinedDeviceModel, PredefinedDeviceModel>());

            #endregion

            #region TimeScheduledConfig

            // Go from TimeScheduledConfigurationModel  to TimeScheduledConfiguration 
            MappingHelper.IgnoreAuditable<TimeScheduledConfigurationModel, TimeScheduledConfiguration>(cfg.CreateMap<TimeScheduledConfigurationModel, TimeScheduledConfiguration>()
                .ForMember(m => m.ModifiedBy, o => o.Ignore())
                .ForMember(m => m.DateModified, o => o.Ignore())
                .ForMember(m => m.State, o => o.Ignore()));

            // Go from TimeScheduledConfiguration to TimeScheduledConfigurationModel
            MappingHelper.IgnoreAuditable<TimeScheduledConfiguration, TimeScheduledConfigurationModel>(cfg.CreateMap<TimeScheduledConfiguration, TimeScheduledConfigurationModel>()
                .ForMember(m => m.HasErrors, o => o.Ignore())
                .ForMember(m => m.IsValid, o => o.Ignore())
                .ForMember(m => m.ValidationResult, o => o.Ignore()));

            // Go from TimeScheduledConfigurationModel to TimeScheduledConfigurationModel
            MappingHelper.IgnoreAuditable<TimeScheduledConfigurationModel, TimeScheduledConfigurationModel>(cfg.CreateMap<TimeScheduledConfigurationModel, TimeScheduledConfigurationModel>());

            #endregion

            #region Settings

            // Go from settings poll to contracts setting
            cfg.CreateMap<PollSettingsModel, PollSettings>();
            // The poll, discovery and mail settings share member names on both sides, so plain
            // convention mapping covers them. A member added to only one side makes the validation
            // at the end throw.
            cfg.CreateMap<PollSettings, PollSettingsModel>();
            // Convention mapping only; a member renamed on one side must get an explicit rule
            // here.
            cfg.CreateMap<AutoDiscoverySettingsModel, AutoDiscoverySettings>();
            // The reverse direction is declared separately because AutoMapper does not infer
            // reverse maps from the one above. Without this line, mapping AutoDiscoverySettings to
            // its model throws a missing type map error at call time, and validation does not
            // catch it.
            cfg.CreateMap<AutoDiscoverySettings, AutoDiscoverySettingsModel>();
            // Convention mapping only; the validation call at the end catches any member that
            // exists on one side only.
            cfg.CreateMap<EMailSettingsModel, EMailSettings>();
            // Name matching follows AutoMapper conventions, which also flatten: a destination
            // member such as AB can be filled from a source path A.B. A rename on either side can
            // therefore change which source is picked, instead of leaving a member unmapped for
            // validation to report.
            cfg.CreateMap<EMailSettings, EMailSettingsModel>();

            // Go from settings poll to contracts setting
            MappingHelper.IgnoreAuditable<GeneralSettingsModel, GeneralSettings>(cfg.CreateMap<GeneralSettingsModel, GeneralSettings>()
                .ForMember(m => m.ClientKnownSwitchesAutodiscoveryInterval, o => o.MapFrom(m => m.SwitchOfflineInterval))
                .ForMember(m => m.ClientUserSessionTimeout, o => o.MapFrom(m => m.UserSessionTimeout))
                .ForMember(m => m.DatabasePath, o => o.MapFrom(m => m.DatabasePath))
                .ForMember(m => m.FilePath, o => o.MapFrom(m => m.FilePath))
                .ForMember(m => m.InternetProtocolVersion, o => o.MapFrom(m => m.InternetProtocolVersion))
                .ForMember(m => m.EnableScheduledImport, o => o.MapFrom(m => m.EnableScheduledImport))
                .ForMember(m => m.ImportDevicesFile, o => o.MapFrom(m => m.ImportDevicesFile))
                .ForMember(m => m.TimeToImport, o => o.MapFrom(m => m.TimeToImport))
                .ForMember(m => m.RepeatImportEveryXHours, o => o.MapFrom(m => m.RepeatImportEveryXHours))
                .ForMember(m => m.CategoryLevel, o => o.MapFrom(m => m.CategoryLevel))
                .ForMember(m => m.TargetDeviceListId, o => o.MapFrom(m => m.TargetDeviceListId))
                .ForMember(m => m.DeleteNotExisting, o => o.MapFrom(m => m.DeleteNotExisting))
                .ForMember(m => m.CategorySeparator, o => o.MapFrom(m => m.CategorySeparator))
                .ForMember(m => m.FileValueSeparator, o => o.MapFrom(m => m.FileValueSeparator))
                .ForMember(m => m.OfflineSwitchTimeout, o => o.MapFrom(m => m.OfflineSwitchTimeout))
                .ForMember(m => m.EnableTimeScheduledConfiguration, o => o.MapFrom(m => m.EnableTimeScheduledConfiguration))
                .ForMember(m => m.SwitchUsername, o => o.MapFrom(m => m.SwitchUsername))
                .ForMember(m => m.SwitchPassword, o => o.MapFrom(m => m.SwitchPassword))
                );
            // Go from settings poll to contracts setting
            MappingHelper.IgnoreAuditable<GeneralSettings, GeneralSettingsModel>(cfg.CreateMap<GeneralSettings, GeneralSettingsModel>()
                .ForMember(s => s.SwitchOfflineInterval, o => o.MapFrom(s => s.ClientKnownSwitchesAutodiscoveryInterval))
                .ForMember(s => s.UserSessionTimeout, o => o.MapFrom(s => s.ClientUserSessionTimeout))
                .ForMember(s => s.DatabasePath, o => o.MapFrom(s => s.DatabasePath))
                .ForMember(s => s.FilePath, o => o.MapFrom(s => s.FilePath))
                .ForMember(s => s.InternetProtocolVersion, o => o.MapFrom(s => s.InternetProtocolVersion))
                .ForMember(s => s.EnableScheduledImport, o => o.MapFrom(s => s.EnableScheduledImport))
                .ForMember(s => s.ImportDevicesFile, o => o.MapFrom(s => s.ImportDevicesFile))
                .ForMember(s => s.TimeToImport, o => o.MapFrom(s => s.TimeToImport))
                .ForMember(m => m.RepeatImportEveryXHours, o => o.MapFrom(m => m.RepeatImportEveryXHours))
                .ForMember(s => s.CategoryLevel, o => o.MapFrom(s => s.CategoryLevel))
                .ForMember(s => s.TargetDeviceListId, o => o.MapFrom(s => s.TargetDeviceListId))
                .ForMember(s => s.DeleteNotExisting, o => o.MapFrom(s => s.DeleteNotExisting))
                .ForMember(s => s.CategorySeparator, o => o.MapFrom(s => s.CategorySeparator))
                .ForMember(s => s.FileValueSeparator, o => o.MapFrom(s => s.FileValueSeparator))
                .ForMember(s => s.OfflineSwitchTimeout, o => o.MapFrom(s => s.OfflineSwitchTimeout))
                .ForMember(s => s.EnableTimeScheduledConfiguration, o => o.MapFrom(s => s.EnableTimeScheduledConfiguration))
                .ForMember(s => s.SwitchUsername, o => o.MapFrom(s => s.SwitchUsername))
                .ForMember(s => s.SwitchPassword, o => o.MapFrom(s => s.SwitchPassword))
                .ForMember(s => s.HasErrors, o => o.Ignore())
                .ForMember(s => s.IsValid, o => o.Ignore())
                .ForMember(s => s.ValidationResult, o => o.Ignore())
            );

            // Go from settings poll to contracts setting
            cfg.CreateMap<LogMessagesSettingsModel, LogMessagesSettings >();
            // Convention mapping, like the other plain settings pairs; the names on both sides
            // must stay aligned.
            cfg.CreateMap<LogMessagesSettings , LogMessagesSettingsModel>();
            // The UDP settings pair also maps by name alone.
            cfg.CreateMap<UdpSettingsModel, UdpSettings>();
            // A new member on UdpSettings without a match on the model fails the validation below.
            cfg.CreateMap<UdpSettings, UdpSettingsModel>();

            #endregion

            #region Diag Log
            // Go from syslog to diag log message
            MappingHelper.IgnoreAuditable<SyslogMessage, LogMessageModel>(cfg.CreateMap<SyslogMessage, LogMessageModel>()
                .ForMember(s => s.Id, o => o.MapFrom(m => m.Id))
                .ForMember(s => s.Message, o => o.MapFrom(m => m.Message))
                .ForMember(s => s.SenderIPAddress, o => o.MapFrom(m => m.SenderIPAddress))
                .ForMember(s => s.MessageType, o =>  o.MapFrom(m => m.MessageType))
                .ForMember(s => s.TimeStamp, o => o.MapFrom(m => (DateTime.Parse(m.TimeStamp))))
                );

            // Go from diag log message to syslog
            MappingHelper.IgnoreAuditable<LogMessageModel, SyslogMessage>(cfg.CreateMap<LogMessageModel, SyslogMessage>()
                .ForMember(m => m.Id, o => o.MapFrom(s => s.Id))
                .ForMember(m => m.Message, o => o.MapFrom(s => s.Message))
                .ForMember(m => m.MessageType, o => o.MapFrom(s => s.MessageType))
                .ForMember(m => m.SenderIPAddress, o => o.MapFrom(s => s.SenderIPAddress))
                .ForMember(m => m.TimeStamp, o => o.MapFrom(s => s.TimeStamp.ToString("dd.MM.yyyy HH:mm:ss")))
                .ForMember(m => m.Facility, o => o.Ignore())
                .ForMember(m => m.Hostname, o => o.Ignore())
                .ForMember(m => m.Severity, o => o.Ignore())
                );

            // Go from snmp trap to diag log message
            MappingHelper.IgnoreAuditable<SnmpTrapMessage, LogMessageModel>(cfg.CreateMap<SnmpTrapMessage, LogMessageModel>()
                .ForMember(s => s.Id, o => o.MapFrom(m => m.Id))
                .ForMember(s => s.Message, o => o.MapFrom(m => m.Message))
                .ForMember(s => s.SenderIPAddress, o => o.MapFrom(m => m.SenderIPAddress))
                .ForMember(s => s.MessageType, o => o.MapFrom(m => m.MessageType))
                .ForMember(s => s.TimeStamp, o => o.MapFrom(m => (DateTime.Parse(m.TimeStamp))))
                );

            // Go from diag log message to snmp trap
            MappingHelper.IgnoreAuditable<LogMessageModel, SnmpTrapMessage>(cfg.CreateMap<LogMessageModel, SnmpTrapMessage>()
                .ForMember(m => m.Id, o => o.MapFrom(s => s.Id))
                .ForMember(m => m.Info, o => o.Ignore())
                .ForMember(m => m.Message, o => o.MapFrom(s => s.Message))
                .ForMember(m => m.MessageType, o => o.MapFrom(s => s.MessageType))
                .ForMember(m => m.SenderIPAddress, o => o.MapFrom(s => s.SenderIPAddress))
                .ForMember(m => m.TimeStamp, o => o.MapFrom(s => s.TimeStamp.ToString("dd.MM.yyyy HH:mm:ss")))
                );

            // Go from zero touch config message to diag log message
            MappingHelper.IgnoreAuditable<ZeroTouchConfigMessage, LogMessageModel>(cfg.CreateMap<ZeroTouchConfigMessage, LogMessageModel>()
                .ForMember(s => s.Id, o => o.MapFrom(m => m.Id))
                .ForMember(s => s.Message, o => o.MapFrom(m => m.Message))
                .ForMember(s => s.SenderIPAddress, o => o.MapFrom(m => m.SenderIPAddress))
                .ForMember(s => s.MessageType, o => o.MapFrom(m => m.MessageType))
                .ForMember(s => s.TimeStamp, o => o.MapFrom(m => (DateTime.Parse(m.TimeStamp))))
                );

            // Go from diag log message to zero touch config message
            MappingHelper.IgnoreAuditable<LogMessageModel, ZeroTouchConfigMessage>(cfg.CreateMap<LogMessageModel, ZeroTouchConfigMessage>()
                .ForMember(m => m.Id, o => o.MapFrom(s => s.Id))
                .ForMember(m => m.MessageType, o => o.MapFrom(s => s.MessageType))
                .ForMember(m => m.SenderIPAddress, o => o.MapFrom(s => s.SenderIPAddress))
                .ForMember(m => m.TimeStamp, o => o.MapFrom(s => s.TimeStamp.ToString("dd.MM.yyyy HH:mm:ss")))
                .ForMember(m => m.CategoryName, o => o.Ignore())
                .ForMember(m => m.MACAddress, o => o.Ignore())
                .ForMember(m => m.ConfigFileName, o => o.Ignore())
                .ForMember(m => m.FirmwareVersion, o => o.Ignore())
            );

            // Go from controller message to diag log message
            MappingHelper.IgnoreAuditable<ControllerMessage, LogMessageModel>(cfg.CreateMap<ControllerMessage, LogMessageModel>()
                .ForMember(s => s.Id, o => o.MapFrom(m => m.Id))
                .ForMember(s => s.Message, o => o.MapFrom(m => m.Message))
                .ForMember(s => s.SenderIPAddress, o => o.MapFrom(m => m.SenderIPAddress))
                .ForMember(s => s.MessageType, o => o.MapFrom(m => m.MessageType))
                .ForMember(s => s.TimeStamp, o => o.MapFrom(m => (DateTime.Parse(m.TimeStamp))))
                );

            // Go from diag log message to controller message
            MappingHelper.IgnoreAuditable<LogMessageModel, ControllerMessage>(cfg.CreateMap<LogMessageModel, ControllerMessage>()
                .ForMember(m => m.Id, o => o.MapFrom(s => s.Id))
                .ForMember(m => m.MessageType, o => o.MapFrom(s => s.MessageType))
                .ForMember(m => m.SenderIPAddress, o => o.MapFrom(s => s.SenderIPAddress))
                .ForMember(m => m.TimeStamp, o => o.MapFrom(s => s.TimeStamp.ToString("dd.MM.yyyy HH:mm:ss")))
                .ForMember(m => m.Message, o => o.MapFrom(s => s.Message))
            );
            ///Https://github.com/jbogard/AutoMapper/wiki/Configuration-validation
            MappingConfiguration.CreateSwitchMapping(cfg);
            });
            // The check runs after Initialize has finished, so it covers every map, including
            // those from CreateSwitchMapping. It throws if any destination member has no matching
            // source, no MapFrom and no Ignore, which makes Configure fail before any mapping
            // happens. It does not run the resolver lambdas, so their failures appear only when
            // Map is called. For example, int.Parse of a MgmtHardwareVers of "12" gives 12, but
            // "abc" throws FormatException. DateTime.Parse fails the same way on a timestamp text
            // it cannot read, and First fails on a category whose parent is missing.
            Mapper.AssertConfigurationIsValid();
            #endregion
        }
    }
}
