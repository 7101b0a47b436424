// Stand-in for the RalreTra WCF server: the settings service (RalreTra.WcfServiceClient's ISettingsService) on the
// in-memory store. Saved settings leave a controller log message, as the server reports a change.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RalreTra.Common.Messaging;
using RalreTra.Common.Messaging.Base;
using RalreTra.Common.Messaging.Files;
using RalreTra.Common.Messaging.Settings;
using RalreTra.Domain.Domain.Base;
using RalreTra.Domain.Enums;
using RalreTra.WcfServiceClient.SettingsService;

namespace RalreTra.StandInServer
{
	class SettingsService : ServiceBase, ISettingsService
	{
		static ResponseGetAllSettingsMessage Settings { get { return S.Settings; } }

		bool Set(BaseMessage m, string what, Action set)
		{
			return Do(m, s =>
			{
				set();
				S.ControllerLog(s, LogMessageType.ControllerSettingsChanged, what + " changed by " + s.User.Username);
				return true;
			});
		}

		/// <summary>Stores an entity as new (Id 0) or over the stored one with its Id.</summary>
		static T Save<T>(Session s, List<T> table, T entity) where T : ModifyableDomain
		{
			int index = table.FindIndex(e => e.Id == entity.Id);
			if (index < 0)
			{
				entity.Id = S.NextId();
				entity.DateCreated = DateTime.Now;
				table.Add(entity);
			}
			else
			{
				entity.DateModified = DateTime.Now;
				table[index] = entity;
			}
			S.Publish(s, index < 0 ? DeviceState.Added : DeviceState.Updated, null, entity);
			return entity;
		}

		static bool Remove<T>(Session s, List<T> table, IEnumerable<T> entities) where T : IdentifyableDomain
		{
			var removed = table.Where(e => entities.Any(r => r.Id == e.Id)).ToList();
			removed.ForEach(e => { table.Remove(e); S.Publish(s, DeviceState.Deleted, null, e); });
			return removed.Count > 0;
		}

		// The client loads the settings at login before it keeps its token (LoginViewModel.DoLogin),
		// so they are served without a session.
		public ResponseGetAllSettingsMessage GetAllSettings(RequestGetAllSettingsMessage m) { lock (S.Lock) return Settings; }
		public ResponseGetAutoDiscoverySettingsMessage GetAutoDiscoverySettings(RequestGetAutoDiscoverySettingsMessage m) { return Do(m, s => new ResponseGetAutoDiscoverySettingsMessage { AutoDiscoverySettings = Settings.AutoDiscoverySettings }); }
		public ResponseGetAppSettingsMessage GetAppSettings(RequestGetAppSettingsMessage m) { return Do(m, s => new ResponseGetAppSettingsMessage { AppSettings = Settings.AppSettings }); }
		public ResponseGetGeneralSettingsMessage GetGeneralSettings(RequestGetGeneralSettingsMessage m) { return Do(m, s => new ResponseGetGeneralSettingsMessage { GeneralSettings = Settings.GeneralSettings }); }
		public ResponseGetPollSettingsMessage GetPollSettings(RequestGetPollSettingsMessage m) { return Do(m, s => new ResponseGetPollSettingsMessage { PollSettings = Settings.PollSettings }); }
		public ResponseGetUDPSettingsMessage GetUDPSettings(RequestGetUDPSettingsMessage m) { return Do(m, s => new ResponseGetUDPSettingsMessage { UdpSettings = Settings.UdpSettings }); }
		public ResponseGetEMailSettingsMessage GetEMailSettings(RequestGetEMailSettingsMessage m) { return Do(m, s => new ResponseGetEMailSettingsMessage { EMailSettings = Settings.EMailSettings }); }
		public ResponseGetLogMessagesSettingsMessage GetLogMessagesSettings(RequestGetLogMessagesSettingsMessage m) { return Do(m, s => new ResponseGetLogMessagesSettingsMessage { LogMessagesSettings = Settings.LogMessagesSettings }); }
		public ResponseGetPredefinedDevicesMessage GetPredefinedDevices(RequestGetPredefinedDevicesMessage m) { return Do(m, s => new ResponseGetPredefinedDevicesMessage { PredefinedDevices = S.PredefinedDevices.ToList() }); }
		public ResponseGetConfigFilesOnServerMessage GetConfigFilesOnServer(RequestGetConfigFilesOnServerMessage m) { return Do(m, s => new ResponseGetConfigFilesOnServerMessage { ConfigFilesOnServer = S.PredefinedFiles.Keys.ToArray() }); }
		public ResponseGetTimeScheduledConfigurationsMessage GetTimeScheduledConfigurations(RequestGetTimeScheduledConfigurationsMessage m) { return Do(m, s => new ResponseGetTimeScheduledConfigurationsMessage { TimeScheduledConfigurations = S.TimeScheduledConfigurations.ToList() }); }

		public bool SetAllSettings(RequestSetAllSettingsMessage m)
		{
			return Set(m, "Settings", () =>
			{
				Settings.AutoDiscoverySettings = m.AutoDiscoverySettings ?? Settings.AutoDiscoverySettings;
				Settings.GeneralSettings = m.GeneralSettings ?? Settings.GeneralSettings;
				Settings.PollSettings = m.PollSettings ?? Settings.PollSettings;
				Settings.UdpSettings = m.UdpSettings ?? Settings.UdpSettings;
				Settings.EMailSettings = m.EMailSettings ?? Settings.EMailSettings;
				Settings.LogMessagesSettings = m.LogMessagesSettings ?? Settings.LogMessagesSettings;
				Settings.AppSettings = m.AppSettings ?? Settings.AppSettings;
			});
		}

		public bool SetAppSettings(RequestSetAppSettingsMessage m) { return Set(m, "Application settings", () => Settings.AppSettings = m.AppSettings); }
		public bool SetAutoDiscoverySettings(RequestSetAutoDiscoverySettingsMessage m) { return Set(m, "Automatic discovery settings", () => Settings.AutoDiscoverySettings = m.AutoDiscoverySettings); }
		public bool SetGeneralSettings(RequestSetGeneralSettingsMessage m) { return Set(m, "General settings", () => Settings.GeneralSettings = m.GeneralSettings); }
		public bool SetPollSettings(RequestSetPollSettingsMessage m) { return Set(m, "Poll settings", () => Settings.PollSettings = m.PollSettings); }
		public bool SetUDPSettings(RequestSetUDPSettingsMessage m) { return Set(m, "UDP settings", () => Settings.UdpSettings = m.UdpSettings); }
		public bool SetEMailSettings(RequestSetEMailSettingsMessage m) { return Set(m, "E-mail settings", () => Settings.EMailSettings = m.EMailSettings); }
		// This request carries no token (it is no BaseMessage), so it passes no session check.
		public bool SetLogMessagesSettings(RequestSetLogMessagesSettingsMessage m) { lock (S.Lock) Settings.LogMessagesSettings = m.LogMessagesSettings; return true; }

		public ResponseSavePredefinedDeviceMessage SavePredefinedDevice(RequestSavePredefinedDeviceMessage m) { return Do(m, s => new ResponseSavePredefinedDeviceMessage { PredefinedDevice = Save(s, S.PredefinedDevices, m.PredefinedDevice) }); }
		public ResponseUniquePredefinedDeviceConfirmationMessage IsPredefinedDeviceUnique(RequestUniquePredefinedDeviceConfirmationMessage m) { return Do(m, s => new ResponseUniquePredefinedDeviceConfirmationMessage { PredefinedDeviceIsUnique = !S.PredefinedDevices.Any(d => d.Id != m.DeviceId && string.Equals(d.MACAddress, m.MACAddress, StringComparison.OrdinalIgnoreCase)) }); }
		public ResponseSaveTimeScheduledConfigurationMessage SaveTimeScheduledConfiguration(RequestSaveTimeScheduledConfigurationMessage m) { return Do(m, s => new ResponseSaveTimeScheduledConfigurationMessage { TimeScheduledConfiguration = Save(s, S.TimeScheduledConfigurations, m.TimeScheduledConfiguration) }); }
		public bool DeleteSettingsFile(DeleteFileMessage m) { return Do(m, s => S.DefaultFiles.Remove(m.FileName)); }
		public bool DeletePredefinedDeviceFile(DeleteFileMessage m) { return Do(m, s => S.PredefinedFiles.Remove(m.FileName)); }
		public bool DeletePredefinedDeviceFiles(DeleteFilesMessage m) { return Do(m, s => m.FileNames.Count(f => S.PredefinedFiles.Remove(f)) > 0); }
		public bool DeletePredefinedDevice(RequestDeletePredefinedDeviceMessage m) { return Do(m, s => Remove(s, S.PredefinedDevices, new[] { m.PredefinedDevice })); }
		public bool DeletePredefinedDevices(RequestDeletePredefinedDevicesMessage m) { return Do(m, s => Remove(s, S.PredefinedDevices, m.PredefinedDevices)); }
		public bool DeleteTimeScheduledConfiguration(RequestDeleteTimeScheduledConfigurationMessage m) { return Do(m, s => Remove(s, S.TimeScheduledConfigurations, new[] { m.TimeScheduledConfiguration })); }
		public bool DeleteTimeScheduledConfigurations(RequestDeleteTimeScheduledConfigurationsMessage m) { return Do(m, s => Remove(s, S.TimeScheduledConfigurations, m.TimeScheduledConfigurations)); }
		public bool ServerHasSettingsFile(RequestServerHasFileMessage m) { return Do(m, s => S.DefaultFiles.ContainsKey(m.FileName)); }
		public bool ServerHasPredefinedDeviceFile(RequestServerHasFileMessage m) { return Do(m, s => S.PredefinedFiles.ContainsKey(m.FileName)); }
		// The scheduled import reads a file on the server's disk, which this stand-in does not keep.
		public bool RunTimeScheduledImport(RequestRunTimeScheduledImportMessage m) { return Do(m, s => false); }

		// The Task twins of the contract share their operation with the plain ones.
		public Task<ResponseGetAllSettingsMessage> GetAllSettingsAsync(RequestGetAllSettingsMessage m) { return Task.FromResult(GetAllSettings(m)); }
		public Task<ResponseGetAutoDiscoverySettingsMessage> GetAutoDiscoverySettingsAsync(RequestGetAutoDiscoverySettingsMessage m) { return Task.FromResult(GetAutoDiscoverySettings(m)); }
		public Task<ResponseGetAppSettingsMessage> GetAppSettingsAsync(RequestGetAppSettingsMessage m) { return Task.FromResult(GetAppSettings(m)); }
		public Task<ResponseGetGeneralSettingsMessage> GetGeneralSettingsAsync(RequestGetGeneralSettingsMessage m) { return Task.FromResult(GetGeneralSettings(m)); }
		public Task<ResponseGetPollSettingsMessage> GetPollSettingsAsync(RequestGetPollSettingsMessage m) { return Task.FromResult(GetPollSettings(m)); }
		public Task<ResponseGetUDPSettingsMessage> GetUDPSettingsAsync(RequestGetUDPSettingsMessage m) { return Task.FromResult(GetUDPSettings(m)); }
		public Task<ResponseGetEMailSettingsMessage> GetEMailSettingsAsync(RequestGetEMailSettingsMessage m) { return Task.FromResult(GetEMailSettings(m)); }
		public Task<ResponseGetLogMessagesSettingsMessage> GetLogMessagesSettingsAsync(RequestGetLogMessagesSettingsMessage m) { return Task.FromResult(GetLogMessagesSettings(m)); }
		public Task<ResponseGetPredefinedDevicesMessage> GetPredefinedDevicesAsync(RequestGetPredefinedDevicesMessage m) { return Task.FromResult(GetPredefinedDevices(m)); }
		public Task<ResponseGetConfigFilesOnServerMessage> GetConfigFilesOnServerAsync(RequestGetConfigFilesOnServerMessage m) { return Task.FromResult(GetConfigFilesOnServer(m)); }
		public Task<ResponseGetTimeScheduledConfigurationsMessage> GetTimeScheduledConfigurationsAsync(RequestGetTimeScheduledConfigurationsMessage m) { return Task.FromResult(GetTimeScheduledConfigurations(m)); }
		public Task<bool> SetAllSettingsAsync(RequestSetAllSettingsMessage m) { return Task.FromResult(SetAllSettings(m)); }
		public Task<bool> SetAppSettingsAsync(RequestSetAppSettingsMessage m) { return Task.FromResult(SetAppSettings(m)); }
		public Task<bool> SetAutoDiscoverySettingsAsync(RequestSetAutoDiscoverySettingsMessage m) { return Task.FromResult(SetAutoDiscoverySettings(m)); }
		public Task<bool> SetGeneralSettingsAsync(RequestSetGeneralSettingsMessage m) { return Task.FromResult(SetGeneralSettings(m)); }
		public Task<bool> SetPollSettingsAsync(RequestSetPollSettingsMessage m) { return Task.FromResult(SetPollSettings(m)); }
		public Task<bool> SetUDPSettingsAsync(RequestSetUDPSettingsMessage m) { return Task.FromResult(SetUDPSettings(m)); }
		public Task<bool> SetEMailSettingsAsync(RequestSetEMailSettingsMessage m) { return Task.FromResult(SetEMailSettings(m)); }
		public Task<bool> SetLogMessagesSettingsAsync(RequestSetLogMessagesSettingsMessage m) { return Task.FromResult(SetLogMessagesSettings(m)); }
		public Task<ResponseSavePredefinedDeviceMessage> SavePredefinedDeviceAsync(RequestSavePredefinedDeviceMessage m) { return Task.FromResult(SavePredefinedDevice(m)); }
		public Task<ResponseUniquePredefinedDeviceConfirmationMessage> IsPredefinedDeviceUniqueAsync(RequestUniquePredefinedDeviceConfirmationMessage m) { return Task.FromResult(IsPredefinedDeviceUnique(m)); }
		public Task<ResponseSaveTimeScheduledConfigurationMessage> SaveTimeScheduledConfigurationAsync(RequestSaveTimeScheduledConfigurationMessage m) { return Task.FromResult(SaveTimeScheduledConfiguration(m)); }
		public Task<bool> DeleteSettingsFileAsync(DeleteFileMessage m) { return Task.FromResult(DeleteSettingsFile(m)); }
		public Task<bool> DeletePredefinedDeviceFileAsync(DeleteFileMessage m) { return Task.FromResult(DeletePredefinedDeviceFile(m)); }
		public Task<bool> DeletePredefinedDeviceFilesAsync(DeleteFilesMessage m) { return Task.FromResult(DeletePredefinedDeviceFiles(m)); }
		public Task<bool> DeletePredefinedDeviceAsync(RequestDeletePredefinedDeviceMessage m) { return Task.FromResult(DeletePredefinedDevice(m)); }
		public Task<bool> DeletePredefinedDevicesAsync(RequestDeletePredefinedDevicesMessage m) { return Task.FromResult(DeletePredefinedDevices(m)); }
		public Task<bool> DeleteTimeScheduledConfigurationAsync(RequestDeleteTimeScheduledConfigurationMessage m) { return Task.FromResult(DeleteTimeScheduledConfiguration(m)); }
		public Task<bool> DeleteTimeScheduledConfigurationsAsync(RequestDeleteTimeScheduledConfigurationsMessage m) { return Task.FromResult(DeleteTimeScheduledConfigurations(m)); }
		public Task<bool> ServerHasSettingsFileAsync(RequestServerHasFileMessage m) { return Task.FromResult(ServerHasSettingsFile(m)); }
		public Task<bool> ServerHasPredefinedDeviceFileAsync(RequestServerHasFileMessage m) { return Task.FromResult(ServerHasPredefinedDeviceFile(m)); }
		public Task<bool> RunTimeScheduledImportAsync(RequestRunTimeScheduledImportMessage m) { return Task.FromResult(RunTimeScheduledImport(m)); }
	}
}
