namespace RalreTra.Controller.Resources {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ResourcesMessageBox {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Opening way for public properties")]
        internal ResourcesMessageBox() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalreTra.Controller.Resources.ResourcesMessageBox", typeof(ResourcesMessageBox).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string mbtAddressLearningDisabled {
            get {
                return ResourceManager.GetString("mbtAddressLearningDisabled", resourceCulture);
            }
        }
        
        public static string mbtAutoSizeColumnsPerformanceWarning {
            get {
                return ResourceManager.GetString("mbtAutoSizeColumnsPerformanceWarning", resourceCulture);
            }
        }
        
        public static string mbtChangeingOffsetDelteInstances {
            get {
                return ResourceManager.GetString("mbtChangeingOffsetDelteInstances", resourceCulture);
            }
        }
        
        public static string mbtChangeVLANTableMode {
            get {
                return ResourceManager.GetString("mbtChangeVLANTableMode", resourceCulture);
            }
        }
        
        public static string mbtClearLogFile {
            get {
                return ResourceManager.GetString("mbtClearLogFile", resourceCulture);
            }
        }
        
        public static string mbtConvertMD5WriteConfig {
            get {
                return ResourceManager.GetString("mbtConvertMD5WriteConfig", resourceCulture);
            }
        }
        
        public static string mbtConvertSHA1WriteConfig {
            get {
                return ResourceManager.GetString("mbtConvertSHA1WriteConfig", resourceCulture);
            }
        }
        
        public static string mbtCurrentlyLoadingSwitchlist {
            get {
                return ResourceManager.GetString("mbtCurrentlyLoadingSwitchlist", resourceCulture);
            }
        }
        
        public static string mbtDatabaseEntriesMissing {
            get {
                return ResourceManager.GetString("mbtDatabaseEntriesMissing", resourceCulture);
            }
        }
        
        public static string mbtDeleteDatabaseAndHistoryFiles {
            get {
                return ResourceManager.GetString("mbtDeleteDatabaseAndHistoryFiles", resourceCulture);
            }
        }
        
        public static string mbtDeleteSelectedCategory {
            get {
                return ResourceManager.GetString("mbtDeleteSelectedCategory", resourceCulture);
            }
        }
        
        public static string mbtDeviceHasChangedOutside {
            get {
                return ResourceManager.GetString("mbtDeviceHasChangedOutside", resourceCulture);
            }
        }
        
        public static string mbtDeviceListIncludesCategories {
            get {
                return ResourceManager.GetString("mbtDeviceListIncludesCategories", resourceCulture);
            }
        }
        
        public static string mbtEnterConfigFileName {
            get {
                return ResourceManager.GetString("mbtEnterConfigFileName", resourceCulture);
            }
        }
        
        public static string mbtEnterNewAdminNamePwd {
            get {
                return ResourceManager.GetString("mbtEnterNewAdminNamePwd", resourceCulture);
            }
        }
        
        public static string mbtEntryErrorMaxLength {
            get {
                return ResourceManager.GetString("mbtEntryErrorMaxLength", resourceCulture);
            }
        }
        
        public static string mbtErrorAllInstancesUsed {
            get {
                return ResourceManager.GetString("mbtErrorAllInstancesUsed", resourceCulture);
            }
        }
        
        public static string mbtErrorAutoConfigBasicConfigNotAllowed {
            get {
                return ResourceManager.GetString("mbtErrorAutoConfigBasicConfigNotAllowed", resourceCulture);
            }
        }
        
        public static string mbtErrorAutoConfigIPAddressesExceeded {
            get {
                return ResourceManager.GetString("mbtErrorAutoConfigIPAddressesExceeded", resourceCulture);
            }
        }
        
        public static string mbtErrorAutoConfigNoIpAddressesFound {
            get {
                return ResourceManager.GetString("mbtErrorAutoConfigNoIpAddressesFound", resourceCulture);
            }
        }
        
        public static string mbtErrorAutoConfigWrongPortNumber {
            get {
                return ResourceManager.GetString("mbtErrorAutoConfigWrongPortNumber", resourceCulture);
            }
        }
        
        public static string mbtErrorAutoDiscoverCantStart {
            get {
                return ResourceManager.GetString("mbtErrorAutoDiscoverCantStart", resourceCulture);
            }
        }
        
        public static string mbtErrorCantCreateAllFolders {
            get {
                return ResourceManager.GetString("mbtErrorCantCreateAllFolders", resourceCulture);
            }
        }
        
        public static string mbtErrorCantDeleteFile {
            get {
                return ResourceManager.GetString("mbtErrorCantDeleteFile", resourceCulture);
            }
        }
        
        public static string mbtErrorCantDeleteLockFile {
            get {
                return ResourceManager.GetString("mbtErrorCantDeleteLockFile", resourceCulture);
            }
        }
        
        public static string mbtErrorCantExecute {
            get {
                return ResourceManager.GetString("mbtErrorCantExecute", resourceCulture);
            }
        }
        
        public static string mbtErrorCantLockFile {
            get {
                return ResourceManager.GetString("mbtErrorCantLockFile", resourceCulture);
            }
        }
        
        public static string mbtErrorCantWriteFile {
            get {
                return ResourceManager.GetString("mbtErrorCantWriteFile", resourceCulture);
            }
        }
        
        public static string mbtErrorCatchSaveInit {
            get {
                return ResourceManager.GetString("mbtErrorCatchSaveInit", resourceCulture);
            }
        }
        
        public static string mbtErrorCategoryCannotEmpty {
            get {
                return ResourceManager.GetString("mbtErrorCategoryCannotEmpty", resourceCulture);
            }
        }
        
        public static string mbtErrorCategoryExistThisLevel {
            get {
                return ResourceManager.GetString("mbtErrorCategoryExistThisLevel", resourceCulture);
            }
        }
        
        public static string mbtErrorClearFailedAlarm {
            get {
                return ResourceManager.GetString("mbtErrorClearFailedAlarm", resourceCulture);
            }
        }
        
        public static string mbtErrorClearFailedDeviceDown {
            get {
                return ResourceManager.GetString("mbtErrorClearFailedDeviceDown", resourceCulture);
            }
        }
        
        public static string mbtErrorConfigAdminPasswordInsecure {
            get {
                return ResourceManager.GetString("mbtErrorConfigAdminPasswordInsecure", resourceCulture);
            }
        }
        
        public static string mbtErrorConfigFileDamaged {
            get {
                return ResourceManager.GetString("mbtErrorConfigFileDamaged", resourceCulture);
            }
        }
        
        public static string mbtErrorConfigUserPasswordInsecure {
            get {
                return ResourceManager.GetString("mbtErrorConfigUserPasswordInsecure", resourceCulture);
            }
        }
        
        public static string mbtErrorCouldNotOpen {
            get {
                return ResourceManager.GetString("mbtErrorCouldNotOpen", resourceCulture);
            }
        }
        
        public static string mbtErrorCouldNotOpenFile {
            get {
                return ResourceManager.GetString("mbtErrorCouldNotOpenFile", resourceCulture);
            }
        }
        
        public static string mbtErrorCSVFileNotValid {
            get {
                return ResourceManager.GetString("mbtErrorCSVFileNotValid", resourceCulture);
            }
        }
        
        public static string mbtErrorDatabaseEntryNotExists {
            get {
                return ResourceManager.GetString("mbtErrorDatabaseEntryNotExists", resourceCulture);
            }
        }
        
        public static string mbtErrorDatabaseFileMissing {
            get {
                return ResourceManager.GetString("mbtErrorDatabaseFileMissing", resourceCulture);
            }
        }
        
        public static string mbtErrorDefineSecurePassword {
            get {
                return ResourceManager.GetString("mbtErrorDefineSecurePassword", resourceCulture);
            }
        }
        
        public static string mbtErrorDeleteConfigFile {
            get {
                return ResourceManager.GetString("mbtErrorDeleteConfigFile", resourceCulture);
            }
        }
        
        public static string mbtErrorDeviceXYZInDeviceListIPv4 {
            get {
                return ResourceManager.GetString("mbtErrorDeviceXYZInDeviceListIPv4", resourceCulture);
            }
        }
        
        public static string mbtErrorDeviceXYZInDeviceListIPv6 {
            get {
                return ResourceManager.GetString("mbtErrorDeviceXYZInDeviceListIPv6", resourceCulture);
            }
        }
        
        public static string mbtErrorDomainIdUsed {
            get {
                return ResourceManager.GetString("mbtErrorDomainIdUsed", resourceCulture);
            }
        }
        
        public static string mbtErrorEmptyUserField {
            get {
                return ResourceManager.GetString("mbtErrorEmptyUserField", resourceCulture);
            }
        }
        
        public static string mbtErrorExcelExportCopyTemplate {
            get {
                return ResourceManager.GetString("mbtErrorExcelExportCopyTemplate", resourceCulture);
            }
        }
        
        public static string mbtErrorExcelExportFailed {
            get {
                return ResourceManager.GetString("mbtErrorExcelExportFailed", resourceCulture);
            }
        }
        
        public static string mbtErrorExcelExportTemplateMissing {
            get {
                return ResourceManager.GetString("mbtErrorExcelExportTemplateMissing", resourceCulture);
            }
        }
        
        public static string mbtErrorFabricAuthenticationKeyNotIdentic {
            get {
                return ResourceManager.GetString("mbtErrorFabricAuthenticationKeyNotIdentic", resourceCulture);
            }
        }
        
        public static string mbtErrorFileMissing {
            get {
                return ResourceManager.GetString("mbtErrorFileMissing", resourceCulture);
            }
        }
        
        public static string mbtErrorFileNotExist {
            get {
                return ResourceManager.GetString("mbtErrorFileNotExist", resourceCulture);
            }
        }
        
        public static string mbtErrorFirmwareFileEmpty {
            get {
                return ResourceManager.GetString("mbtErrorFirmwareFileEmpty", resourceCulture);
            }
        }
        
        public static string mbtErrorFirmwareFileMissing {
            get {
                return ResourceManager.GetString("mbtErrorFirmwareFileMissing", resourceCulture);
            }
        }
        
        public static string mbtErrorFirmwareVersion {
            get {
                return ResourceManager.GetString("mbtErrorFirmwareVersion", resourceCulture);
            }
        }
        
        public static string mbtErrorFolderMissing {
            get {
                return ResourceManager.GetString("mbtErrorFolderMissing", resourceCulture);
            }
        }
        
        public static string mbtErrorFolderWriteProtected {
            get {
                return ResourceManager.GetString("mbtErrorFolderWriteProtected", resourceCulture);
            }
        }
        
        public static string mbtErrorHelpFileMissing {
            get {
                return ResourceManager.GetString("mbtErrorHelpFileMissing", resourceCulture);
            }
        }
        
        public static string mbtErrorHistoryConfigMissing {
            get {
                return ResourceManager.GetString("mbtErrorHistoryConfigMissing", resourceCulture);
            }
        }
        
        public static string mbtErrorImportFailed {
            get {
                return ResourceManager.GetString("mbtErrorImportFailed", resourceCulture);
            }
        }
        
        public static string mbtErrorInstallTelnetClient {
            get {
                return ResourceManager.GetString("mbtErrorInstallTelnetClient", resourceCulture);
            }
        }
        
        public static string mbtErrorInvalidCategoryName {
            get {
                return ResourceManager.GetString("mbtErrorInvalidCategoryName", resourceCulture);
            }
        }
        
        public static string mbtErrorIPAddressIsNotValid {
            get {
                return ResourceManager.GetString("mbtErrorIPAddressIsNotValid", resourceCulture);
            }
        }
        
        public static string mbtErrorIPv4AddressIsNotValid {
            get {
                return ResourceManager.GetString("mbtErrorIPv4AddressIsNotValid", resourceCulture);
            }
        }
        
        public static string mbtErrorIPv6AddressIsNotValid {
            get {
                return ResourceManager.GetString("mbtErrorIPv6AddressIsNotValid", resourceCulture);
            }
        }
        
        public static string mbtErrorIPv6InterfaceNotSupported {
            get {
                return ResourceManager.GetString("mbtErrorIPv6InterfaceNotSupported", resourceCulture);
            }
        }
        
        public static string mbtErrorLastOpenDeviceListNotFound {
            get {
                return ResourceManager.GetString("mbtErrorLastOpenDeviceListNotFound", resourceCulture);
            }
        }
        
        public static string mbtErrorLicenseFileMissing {
            get {
                return ResourceManager.GetString("mbtErrorLicenseFileMissing", resourceCulture);
            }
        }
        
        public static string mbtErrorLoggingActivatedWarning {
            get {
                return ResourceManager.GetString("mbtErrorLoggingActivatedWarning", resourceCulture);
            }
        }
        
        public static string mbtErrorLoggingDeleteLogfile {
            get {
                return ResourceManager.GetString("mbtErrorLoggingDeleteLogfile", resourceCulture);
            }
        }
        
        public static string mbtErrorLoggingDeleteLogfileQuestion {
            get {
                return ResourceManager.GetString("mbtErrorLoggingDeleteLogfileQuestion", resourceCulture);
            }
        }
        
        public static string mbtErrorLoggingNoLogfileFound {
            get {
                return ResourceManager.GetString("mbtErrorLoggingNoLogfileFound", resourceCulture);
            }
        }
        
        public static string mbtErrorMacAddressNotValid {
            get {
                return ResourceManager.GetString("mbtErrorMacAddressNotValid", resourceCulture);
            }
        }
        
        public static string mbtErrorMapiSendFailed {
            get {
                return ResourceManager.GetString("mbtErrorMapiSendFailed", resourceCulture);
            }
        }
        
        public static string mbtErrorNexConCantWritePassword {
            get {
                return ResourceManager.GetString("mbtErrorNexConCantWritePassword", resourceCulture);
            }
        }
        
        public static string mbtErrorNexConDefaultValuesCorrupt {
            get {
                return ResourceManager.GetString("mbtErrorNexConDefaultValuesCorrupt", resourceCulture);
            }
        }
        
        public static string mbtErrorNexConInterface {
            get {
                return ResourceManager.GetString("mbtErrorNexConInterface", resourceCulture);
            }
        }
        
        public static string mbtErrorNexConMacModeNoDevice {
            get {
                return ResourceManager.GetString("mbtErrorNexConMacModeNoDevice", resourceCulture);
            }
        }
        
        public static string mbtErrorNexConNoInterfaceFound {
            get {
                return ResourceManager.GetString("mbtErrorNexConNoInterfaceFound", resourceCulture);
            }
        }
        
        public static string mbtErrorNoFileToSaveEntered {
            get {
                return ResourceManager.GetString("mbtErrorNoFileToSaveEntered", resourceCulture);
            }
        }
        
        public static string mbtErrorNoIdEntered {
            get {
                return ResourceManager.GetString("mbtErrorNoIdEntered", resourceCulture);
            }
        }
        
        public static string mbtErrorNoParameterForUpdate {
            get {
                return ResourceManager.GetString("mbtErrorNoParameterForUpdate", resourceCulture);
            }
        }
        
        public static string mbtErrorNotReachableMacLldp {
            get {
                return ResourceManager.GetString("mbtErrorNotReachableMacLldp", resourceCulture);
            }
        }
        
        public static string mbtErrorNotReachableSfp {
            get {
                return ResourceManager.GetString("mbtErrorNotReachableSfp", resourceCulture);
            }
        }
        
        public static string mbtErrorNotSupportedV330 {
            get {
                return ResourceManager.GetString("mbtErrorNotSupportedV330", resourceCulture);
            }
        }
        
        public static string mbtErrorOpenAcrobat {
            get {
                return ResourceManager.GetString("mbtErrorOpenAcrobat", resourceCulture);
            }
        }
        
        public static string mbtErrorParameterAutoclose {
            get {
                return ResourceManager.GetString("mbtErrorParameterAutoclose", resourceCulture);
            }
        }
        
        public static string mbtErrorParameterIpMissing {
            get {
                return ResourceManager.GetString("mbtErrorParameterIpMissing", resourceCulture);
            }
        }
        
        public static string mbtErrorPasswordEncryptionModeHasChanged {
            get {
                return ResourceManager.GetString("mbtErrorPasswordEncryptionModeHasChanged", resourceCulture);
            }
        }
        
        public static string mbtErrorPasswordLength {
            get {
                return ResourceManager.GetString("mbtErrorPasswordLength", resourceCulture);
            }
        }
        
        public static string mbtErrorPasswordNotIdentic {
            get {
                return ResourceManager.GetString("mbtErrorPasswordNotIdentic", resourceCulture);
            }
        }
        
        public static string mbtErrorPasswordNotIdenticAdmin {
            get {
                return ResourceManager.GetString("mbtErrorPasswordNotIdenticAdmin", resourceCulture);
            }
        }
        
        public static string mbtErrorPasswordNotIdenticAuth {
            get {
                return ResourceManager.GetString("mbtErrorPasswordNotIdenticAuth", resourceCulture);
            }
        }
        
        public static string mbtErrorPasswordNotIdenticEncr {
            get {
                return ResourceManager.GetString("mbtErrorPasswordNotIdenticEncr", resourceCulture);
            }
        }
        
        public static string mbtErrorPasswordNotIdenticMd5 {
            get {
                return ResourceManager.GetString("mbtErrorPasswordNotIdenticMd5", resourceCulture);
            }
        }
        
        public static string mbtErrorPasswordNotIdenticSharedSecret {
            get {
                return ResourceManager.GetString("mbtErrorPasswordNotIdenticSharedSecret", resourceCulture);
            }
        }
        
        public static string mbtErrorPasswordNotIdenticUser {
            get {
                return ResourceManager.GetString("mbtErrorPasswordNotIdenticUser", resourceCulture);
            }
        }
        
        public static string mbtErrorPasswordStrength {
            get {
                return ResourceManager.GetString("mbtErrorPasswordStrength", resourceCulture);
            }
        }
        
        public static string mbtErrorPasswordStrength1 {
            get {
                return ResourceManager.GetString("mbtErrorPasswordStrength1", resourceCulture);
            }
        }
        
        public static string mbtErrorReadDevices4CSVMacFailed {
            get {
                return ResourceManager.GetString("mbtErrorReadDevices4CSVMacFailed", resourceCulture);
            }
        }
        
        public static string mbtErrorReadDevices4InventoryFailed {
            get {
                return ResourceManager.GetString("mbtErrorReadDevices4InventoryFailed", resourceCulture);
            }
        }
        
        public static string mbtErrorRemoveColumnCheck {
            get {
                return ResourceManager.GetString("mbtErrorRemoveColumnCheck", resourceCulture);
            }
        }
        
        public static string mbtErrorRingPortUsed {
            get {
                return ResourceManager.GetString("mbtErrorRingPortUsed", resourceCulture);
            }
        }
        
        public static string mbtErrorSaveDeviceList {
            get {
                return ResourceManager.GetString("mbtErrorSaveDeviceList", resourceCulture);
            }
        }
        
        public static string mbtErrorSSHClientNotExist {
            get {
                return ResourceManager.GetString("mbtErrorSSHClientNotExist", resourceCulture);
            }
        }
        
        public static string mbtErrorStartIpAddress {
            get {
                return ResourceManager.GetString("mbtErrorStartIpAddress", resourceCulture);
            }
        }
        
        public static string mbtErrorStartIpAddressLowerEndIp {
            get {
                return ResourceManager.GetString("mbtErrorStartIpAddressLowerEndIp", resourceCulture);
            }
        }
        
        public static string mbtErrorStartIpv6Address {
            get {
                return ResourceManager.GetString("mbtErrorStartIpv6Address", resourceCulture);
            }
        }
        
        public static string mbtErrorStartIpv6AddressLowerEndIp {
            get {
                return ResourceManager.GetString("mbtErrorStartIpv6AddressLowerEndIp", resourceCulture);
            }
        }
        
        public static string mbtErrorTelnetClientNotExist {
            get {
                return ResourceManager.GetString("mbtErrorTelnetClientNotExist", resourceCulture);
            }
        }
        
        public static string mbtErrorTextEmpty {
            get {
                return ResourceManager.GetString("mbtErrorTextEmpty", resourceCulture);
            }
        }
        
        public static string mbtErrorTimeoutNoDevices {
            get {
                return ResourceManager.GetString("mbtErrorTimeoutNoDevices", resourceCulture);
            }
        }
        
        public static string mbtErrorTimeScheduleNotPossible {
            get {
                return ResourceManager.GetString("mbtErrorTimeScheduleNotPossible", resourceCulture);
            }
        }
        
        public static string mbtErrorTooManyEditors {
            get {
                return ResourceManager.GetString("mbtErrorTooManyEditors", resourceCulture);
            }
        }
        
        public static string mbtErrorUpdateConfigFailed {
            get {
                return ResourceManager.GetString("mbtErrorUpdateConfigFailed", resourceCulture);
            }
        }
        
        public static string mbtErrorVlanIdUsed {
            get {
                return ResourceManager.GetString("mbtErrorVlanIdUsed", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongChar {
            get {
                return ResourceManager.GetString("mbtErrorWrongChar", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongChar1 {
            get {
                return ResourceManager.GetString("mbtErrorWrongChar1", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongChar2 {
            get {
                return ResourceManager.GetString("mbtErrorWrongChar2", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongChar3 {
            get {
                return ResourceManager.GetString("mbtErrorWrongChar3", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongChar4 {
            get {
                return ResourceManager.GetString("mbtErrorWrongChar4", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongDeviceList {
            get {
                return ResourceManager.GetString("mbtErrorWrongDeviceList", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongKey {
            get {
                return ResourceManager.GetString("mbtErrorWrongKey", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongNumberOfChars {
            get {
                return ResourceManager.GetString("mbtErrorWrongNumberOfChars", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongTime {
            get {
                return ResourceManager.GetString("mbtErrorWrongTime", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValue {
            get {
                return ResourceManager.GetString("mbtErrorWrongValue", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueDeleteFailedVlanIdUsedIee802 {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueDeleteFailedVlanIdUsedIee802", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueDeleteFailedVlanIdUsedMrpX {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueDeleteFailedVlanIdUsedMrpX", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueDeleteFailedVlanIdUsedRadius {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueDeleteFailedVlanIdUsedRadius", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueDeleteFailedVlanIdUsedRadiusGuest {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueDeleteFailedVlanIdUsedRadiusGuest", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueDeleteFailedVlanIdUsedRadiusInaccess {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueDeleteFailedVlanIdUsedRadiusInaccess", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueDeleteFailedVlanIdUsedX {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueDeleteFailedVlanIdUsedX", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueIpAddress0 {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueIpAddress0", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueIpAddressRange {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueIpAddressRange", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueIpAddressRangeToMuchIp {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueIpAddressRangeToMuchIp", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueISIDInTable {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueISIDInTable", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueMaxChar {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueMaxChar", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueMinCharAuth {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueMinCharAuth", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueMinCharPrivacy {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueMinCharPrivacy", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueMSTPName {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueMSTPName", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueNoVlanId {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueNoVlanId", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueNumberVlanIds {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueNumberVlanIds", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueRange {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueRange", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueRangeWithPrefix {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueRangeWithPrefix", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueVlandIdNotFound {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueVlandIdNotFound", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueVLANid {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueVLANid", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueVLANIdFrom {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueVLANIdFrom", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueVlanIdInTable {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueVlanIdInTable", resourceCulture);
            }
        }
        
        public static string mbtErrorWrongValueVLANidVoiceIDSame {
            get {
                return ResourceManager.GetString("mbtErrorWrongValueVLANidVoiceIDSame", resourceCulture);
            }
        }
        
        public static string mbtErrrorNexConNoDevices {
            get {
                return ResourceManager.GetString("mbtErrrorNexConNoDevices", resourceCulture);
            }
        }
        
        public static string mbtEvaluationFunctionNotSupported {
            get {
                return ResourceManager.GetString("mbtEvaluationFunctionNotSupported", resourceCulture);
            }
        }
        
        public static string mbtEvaluationImportSwitchlist {
            get {
                return ResourceManager.GetString("mbtEvaluationImportSwitchlist", resourceCulture);
            }
        }
        
        public static string mbtEvaluationOnlyXDeviceConfigRead {
            get {
                return ResourceManager.GetString("mbtEvaluationOnlyXDeviceConfigRead", resourceCulture);
            }
        }
        
        public static string mbtEvaluationOnlyXDeviceCopyMaster {
            get {
                return ResourceManager.GetString("mbtEvaluationOnlyXDeviceCopyMaster", resourceCulture);
            }
        }
        
        public static string mbtEvaluationOnlyXDeviceLoad {
            get {
                return ResourceManager.GetString("mbtEvaluationOnlyXDeviceLoad", resourceCulture);
            }
        }
        
        public static string mbtEvaluationOnlyXDeviceMoveToDeviceList {
            get {
                return ResourceManager.GetString("mbtEvaluationOnlyXDeviceMoveToDeviceList", resourceCulture);
            }
        }
        
        public static string mbtEvaluationOnlyXDeviceSave {
            get {
                return ResourceManager.GetString("mbtEvaluationOnlyXDeviceSave", resourceCulture);
            }
        }
        
        public static string mbtEvaluationOnlyXDeviceUpdateFirmware {
            get {
                return ResourceManager.GetString("mbtEvaluationOnlyXDeviceUpdateFirmware", resourceCulture);
            }
        }
        
        public static string mbtEvaluationOnlyXItemsAllowed {
            get {
                return ResourceManager.GetString("mbtEvaluationOnlyXItemsAllowed", resourceCulture);
            }
        }
        
        public static string mbtEvaluationOnlyXItemsLoad {
            get {
                return ResourceManager.GetString("mbtEvaluationOnlyXItemsLoad", resourceCulture);
            }
        }
        
        public static string mbtImportedSwitchesIgnoredMessage {
            get {
                return ResourceManager.GetString("mbtImportedSwitchesIgnoredMessage", resourceCulture);
            }
        }
        
        public static string mbtImportedSwitchesIgnoredTitle {
            get {
                return ResourceManager.GetString("mbtImportedSwitchesIgnoredTitle", resourceCulture);
            }
        }
        
        public static string mbtImportSuccess {
            get {
                return ResourceManager.GetString("mbtImportSuccess", resourceCulture);
            }
        }
        
        public static string mbtImportToExistingCategory {
            get {
                return ResourceManager.GetString("mbtImportToExistingCategory", resourceCulture);
            }
        }
        
        public static string mbtInfoAllowedChars {
            get {
                return ResourceManager.GetString("mbtInfoAllowedChars", resourceCulture);
            }
        }
        
        public static string mbtInfoAllowedCharsWithSpace {
            get {
                return ResourceManager.GetString("mbtInfoAllowedCharsWithSpace", resourceCulture);
            }
        }
        
        public static string mbtInfoDefaultVLANChanged {
            get {
                return ResourceManager.GetString("mbtInfoDefaultVLANChanged", resourceCulture);
            }
        }
        
        public static string mbtInfoSpecialMode {
            get {
                return ResourceManager.GetString("mbtInfoSpecialMode", resourceCulture);
            }
        }
        
        public static string mbtInventtroyListOpenNow {
            get {
                return ResourceManager.GetString("mbtInventtroyListOpenNow", resourceCulture);
            }
        }
        
        public static string mbtIpAddressChanged {
            get {
                return ResourceManager.GetString("mbtIpAddressChanged", resourceCulture);
            }
        }
        
        public static string mbtIpAlreadyInCategory {
            get {
                return ResourceManager.GetString("mbtIpAlreadyInCategory", resourceCulture);
            }
        }
        
        public static string mbtIpv4NotValid {
            get {
                return ResourceManager.GetString("mbtIpv4NotValid", resourceCulture);
            }
        }
        
        public static string mbtIpv6NotValid {
            get {
                return ResourceManager.GetString("mbtIpv6NotValid", resourceCulture);
            }
        }
        
        public static string mbTitelEntryError {
            get {
                return ResourceManager.GetString("mbTitelEntryError", resourceCulture);
            }
        }
        
        public static string mbTitelError {
            get {
                return ResourceManager.GetString("mbTitelError", resourceCulture);
            }
        }
        
        public static string mbTitelInfo {
            get {
                return ResourceManager.GetString("mbTitelInfo", resourceCulture);
            }
        }
        
        public static string mbTitelQuestion {
            get {
                return ResourceManager.GetString("mbTitelQuestion", resourceCulture);
            }
        }
        
        public static string mbTitelWarning {
            get {
                return ResourceManager.GetString("mbTitelWarning", resourceCulture);
            }
        }
        
        public static string mbtMacAdressListOpenNow {
            get {
                return ResourceManager.GetString("mbtMacAdressListOpenNow", resourceCulture);
            }
        }
        
        public static string mbtMessageDeviceListEmpty {
            get {
                return ResourceManager.GetString("mbtMessageDeviceListEmpty", resourceCulture);
            }
        }
        
        public static string mbtMsvFileMissing {
            get {
                return ResourceManager.GetString("mbtMsvFileMissing", resourceCulture);
            }
        }
        
        public static string mbtNexConMoreThanOneSwitchDetected {
            get {
                return ResourceManager.GetString("mbtNexConMoreThanOneSwitchDetected", resourceCulture);
            }
        }
        
        public static string mbtNoCheckParameters {
            get {
                return ResourceManager.GetString("mbtNoCheckParameters", resourceCulture);
            }
        }
        
        public static string mbtNoDeviceChecked {
            get {
                return ResourceManager.GetString("mbtNoDeviceChecked", resourceCulture);
            }
        }
        
        public static string mbtNoNewDeviceAdded {
            get {
                return ResourceManager.GetString("mbtNoNewDeviceAdded", resourceCulture);
            }
        }
        
        public static string mbtNumCheckDevices {
            get {
                return ResourceManager.GetString("mbtNumCheckDevices", resourceCulture);
            }
        }
        
        public static string mbtPasswortResetDefaultValues {
            get {
                return ResourceManager.GetString("mbtPasswortResetDefaultValues", resourceCulture);
            }
        }
        
        public static string mbtQuestionAddAllDevicesWithDoubleMAC {
            get {
                return ResourceManager.GetString("mbtQuestionAddAllDevicesWithDoubleMAC", resourceCulture);
            }
        }
        
        public static string mbtQuestionAddDeviceWithDoubleMAC {
            get {
                return ResourceManager.GetString("mbtQuestionAddDeviceWithDoubleMAC", resourceCulture);
            }
        }
        
        public static string mbtQuestionCableDiagAllPorts {
            get {
                return ResourceManager.GetString("mbtQuestionCableDiagAllPorts", resourceCulture);
            }
        }
        
        public static string mbtQuestionCableDiagPort {
            get {
                return ResourceManager.GetString("mbtQuestionCableDiagPort", resourceCulture);
            }
        }
        
        public static string mbtQuestionCloseApplication {
            get {
                return ResourceManager.GetString("mbtQuestionCloseApplication", resourceCulture);
            }
        }
        
        public static string mbtQuestionCloseKlimaTest {
            get {
                return ResourceManager.GetString("mbtQuestionCloseKlimaTest", resourceCulture);
            }
        }
        
        public static string mbtQuestionDeleteScript {
            get {
                return ResourceManager.GetString("mbtQuestionDeleteScript", resourceCulture);
            }
        }
        
        public static string mbtQuestionOverwriteDefaults {
            get {
                return ResourceManager.GetString("mbtQuestionOverwriteDefaults", resourceCulture);
            }
        }
        
        public static string mbtQuestionResetAll {
            get {
                return ResourceManager.GetString("mbtQuestionResetAll", resourceCulture);
            }
        }
        
        public static string mbtQuestionRestartApplication {
            get {
                return ResourceManager.GetString("mbtQuestionRestartApplication", resourceCulture);
            }
        }
        
        public static string mbtQuestionsRemoveInstance {
            get {
                return ResourceManager.GetString("mbtQuestionsRemoveInstance", resourceCulture);
            }
        }
        
        public static string mbtRemoveAllDevices {
            get {
                return ResourceManager.GetString("mbtRemoveAllDevices", resourceCulture);
            }
        }
        
        public static string mbtRemoveCheckedDevice {
            get {
                return ResourceManager.GetString("mbtRemoveCheckedDevice", resourceCulture);
            }
        }
        
        public static string mbtRemoveCheckedDeviceAndDeleteDb {
            get {
                return ResourceManager.GetString("mbtRemoveCheckedDeviceAndDeleteDb", resourceCulture);
            }
        }
        
        public static string mbtRestartNORVIDOR {
            get {
                return ResourceManager.GetString("mbtRestartNORVIDOR", resourceCulture);
            }
        }
        
        public static string mbtSaveChangesDatabase {
            get {
                return ResourceManager.GetString("mbtSaveChangesDatabase", resourceCulture);
            }
        }
        
        public static string mbtSaveChangesTo {
            get {
                return ResourceManager.GetString("mbtSaveChangesTo", resourceCulture);
            }
        }
        
        public static string mbtSaveChangesToList {
            get {
                return ResourceManager.GetString("mbtSaveChangesToList", resourceCulture);
            }
        }
        
        public static string mbtSaveChangesToListFilex {
            get {
                return ResourceManager.GetString("mbtSaveChangesToListFilex", resourceCulture);
            }
        }
        
        public static string mbtSaveConfig {
            get {
                return ResourceManager.GetString("mbtSaveConfig", resourceCulture);
            }
        }
        
        public static string mbtSaveInventoryList {
            get {
                return ResourceManager.GetString("mbtSaveInventoryList", resourceCulture);
            }
        }
        
        public static string mbtSaveMacListMaster {
            get {
                return ResourceManager.GetString("mbtSaveMacListMaster", resourceCulture);
            }
        }
        
        public static string mbtSelectDeviceBeforeOpenDevice {
            get {
                return ResourceManager.GetString("mbtSelectDeviceBeforeOpenDevice", resourceCulture);
            }
        }
        
        public static string mbtSelectDeviceBeforeOpenNexCon {
            get {
                return ResourceManager.GetString("mbtSelectDeviceBeforeOpenNexCon", resourceCulture);
            }
        }
        
        public static string mbtSelectDisplayColumns {
            get {
                return ResourceManager.GetString("mbtSelectDisplayColumns", resourceCulture);
            }
        }
        
        public static string mbtSelectFutureDate {
            get {
                return ResourceManager.GetString("mbtSelectFutureDate", resourceCulture);
            }
        }
        
        public static string mbtSelectOneOrMoreConfigs4Update {
            get {
                return ResourceManager.GetString("mbtSelectOneOrMoreConfigs4Update", resourceCulture);
            }
        }
        
        public static string mbtSelectTelnetClient {
            get {
                return ResourceManager.GetString("mbtSelectTelnetClient", resourceCulture);
            }
        }
        
        public static string mbtSendingPingRequest {
            get {
                return ResourceManager.GetString("mbtSendingPingRequest", resourceCulture);
            }
        }
        
        public static string mbtSwitchRestartedFixIp {
            get {
                return ResourceManager.GetString("mbtSwitchRestartedFixIp", resourceCulture);
            }
        }
        
        public static string mbtThemeChanged {
            get {
                return ResourceManager.GetString("mbtThemeChanged", resourceCulture);
            }
        }
        
        public static string mbtUpdateConfigSuccessful {
            get {
                return ResourceManager.GetString("mbtUpdateConfigSuccessful", resourceCulture);
            }
        }
        
        public static string mbtUpdateSelectedDevices {
            get {
                return ResourceManager.GetString("mbtUpdateSelectedDevices", resourceCulture);
            }
        }
        
        public static string mbtUpdateSuccessfulAndFailed {
            get {
                return ResourceManager.GetString("mbtUpdateSuccessfulAndFailed", resourceCulture);
            }
        }
        
        public static string mbtUsage {
            get {
                return ResourceManager.GetString("mbtUsage", resourceCulture);
            }
        }
        
        public static string mbtVLANIdMSTIRemapped {
            get {
                return ResourceManager.GetString("mbtVLANIdMSTIRemapped", resourceCulture);
            }
        }
        
        public static string mbtWarningAgeingTime {
            get {
                return ResourceManager.GetString("mbtWarningAgeingTime", resourceCulture);
            }
        }
        
        public static string mbtWarningAttemptOvertakeUserSession {
            get {
                return ResourceManager.GetString("mbtWarningAttemptOvertakeUserSession", resourceCulture);
            }
        }
        
        public static string mbtWarningChangeManagerAuth {
            get {
                return ResourceManager.GetString("mbtWarningChangeManagerAuth", resourceCulture);
            }
        }
        
        public static string mbtWarningDamageInterface {
            get {
                return ResourceManager.GetString("mbtWarningDamageInterface", resourceCulture);
            }
        }
        
        public static string mbtWarningDeleteSNMP {
            get {
                return ResourceManager.GetString("mbtWarningDeleteSNMP", resourceCulture);
            }
        }
        
        public static string mbtWarningFactoryDefault {
            get {
                return ResourceManager.GetString("mbtWarningFactoryDefault", resourceCulture);
            }
        }
        
        public static string mbtWarningFileLocked {
            get {
                return ResourceManager.GetString("mbtWarningFileLocked", resourceCulture);
            }
        }
        
        public static string mbtWarningMasterPasswordChecked {
            get {
                return ResourceManager.GetString("mbtWarningMasterPasswordChecked", resourceCulture);
            }
        }
        
        public static string mbtWarningMemoryCard {
            get {
                return ResourceManager.GetString("mbtWarningMemoryCard", resourceCulture);
            }
        }
        
        public static string mbtWarningMoveToDeviceList {
            get {
                return ResourceManager.GetString("mbtWarningMoveToDeviceList", resourceCulture);
            }
        }
        
        public static string mbtWarningPOEInterface {
            get {
                return ResourceManager.GetString("mbtWarningPOEInterface", resourceCulture);
            }
        }
        
        public static string mbtWarningPOEInterface2 {
            get {
                return ResourceManager.GetString("mbtWarningPOEInterface2", resourceCulture);
            }
        }
        
        public static string mbtWarningProcessAlreadyRunning {
            get {
                return ResourceManager.GetString("mbtWarningProcessAlreadyRunning", resourceCulture);
            }
        }
        
        public static string mbtWarningRestartDeviceEditor {
            get {
                return ResourceManager.GetString("mbtWarningRestartDeviceEditor", resourceCulture);
            }
        }
        
        public static string mbtWarningScriptIsEmpty {
            get {
                return ResourceManager.GetString("mbtWarningScriptIsEmpty", resourceCulture);
            }
        }
        
        public static string mbtWarningSTPDebug {
            get {
                return ResourceManager.GetString("mbtWarningSTPDebug", resourceCulture);
            }
        }
        
        public static string mbtWriteSuccesful {
            get {
                return ResourceManager.GetString("mbtWriteSuccesful", resourceCulture);
            }
        }
        
        public static string mbtWrrorWrongNetmask {
            get {
                return ResourceManager.GetString("mbtWrrorWrongNetmask", resourceCulture);
            }
        }
    }
}
