// The names the device editor gives to values of Cfg_Ext and Cfg_Ext_2 fields. Each is an alias
// of the value declared beside the field in RalreTra.Controller.Configuration.
using RalreTra.Controller.Configuration;

namespace RalreTra.Controller.Common
{
    /// <summary>
    /// Constants and enum members give the editor readable names, while the values themselves come
    /// from Cfg and Cfg_Ext. Since they are compile-time constants, code that uses them must be
    /// rebuilt when those change.
    /// </summary>
    public static class Ext
    {
        /// <summary>Entries of the enhanced VLAN table (Cfg_Ext.VLAN_Table_Enhanced_ID).</summary>
        public const int VLAN_TABLE_ENHANCED_SIZE = Cfg.VLAN_TABLE_ENTRIES_ENHANCED;

        /// <summary>
        /// Each member takes its value from the matching Cfg_Ext constant, which must fit the byte
        /// underlying type or the enum fails to compile.
        /// </summary>
        public static class Ext_Values
        {
            /// <summary>Values of Cfg_Ext.Dot1x_mac_bypass.</summary>
            public enum Mac_bypass_values : byte
            {
                /// <summary>
                /// The member names are what the editor shows. Their order here does not matter,
                /// because every numeric value comes from Cfg_Ext.
                /// </summary>
                Disabled = Cfg_Ext.Dot1x_mac_bypass_Values.DOT1X_MAC_BYPASS_DISABLE,
                Mac_bypass_after_each_802_1x_timeout = Cfg_Ext.Dot1x_mac_bypass_Values.DOT1X_MAC_BYPASS_ENABLE,
                Single_Mac_bypass_after_first_802_1x_timeout = Cfg_Ext.Dot1x_mac_bypass_Values.DOT1X_MAC_BYPASS_ENABLE_SINGLE,
                MAC_bypass_after_each_802_1x_timeout_with_802_1x_fallback = Cfg_Ext.Dot1x_mac_bypass_Values.DOT1X_MAC_BYPASS_ENABLE_DOT1X_FALLBACK,
                Single_Mac_bypass_after_first_802_1x_timeout_with_802_1x_fallback = Cfg_Ext.Dot1x_mac_bypass_Values.DOT1X_MAC_BYPASS_ENABLE_SINGLE_DOT1X_FALLBACK,
                MAC_bypass_after_each_802_1x_timeout_or_at_initiation = Cfg_Ext.Dot1x_mac_bypass_Values.DOT1X_IMMEDIATE_MAC_BYPASS,
                Single_mac_bypass_at_initiation = Cfg_Ext.Dot1x_mac_bypass_Values.DOT1X_IMMEDIATE_MAC_BYPASS_SINGLE,
                MAC_bypass_after_each_802_1x_timeout_or_at_initiation_with_802_1x_fallback = Cfg_Ext.Dot1x_mac_bypass_Values.DOT1X_IMMEDIATE_MAC_BYPASS_DOT1X_FALLBACK,
                Single_mac_bypass_at_initiation_with_802_1x_fallback = Cfg_Ext.Dot1x_mac_bypass_Values.DOT1X_IMMEDIATE_MAC_BYPASS_SINGLE_DOT1X_FALLBACK
            }

            /// <summary>Values of Cfg_Ext.Dot1x_transparency.</summary>
            public enum IEEE802X_transparency_values : byte
            {
                /// <summary>
                /// A raw field byte that matches neither constant still casts to this enum, but
                /// ToString then shows the number instead of a name.
                /// </summary>
                IEEE802X_transparency_enable = Cfg_Ext.Dot1x_transparency_Values.DOT1X_TRANSPARENCY_ENABLED,
                IEEE802X_transparency_disable = Cfg_Ext.Dot1x_transparency_Values.DOT1X_TRANSPARENCY_DISABLED
            }
        }

        /// <summary>
        /// Follows the same aliasing pattern as Ext_Values, for the voice VLAN EAP mode field of
        /// Cfg_Ext.
        /// </summary>
        public static class Ext_Values_8
        {
            /// <summary>Values of Cfg_Ext.Dot1x_voice_vlan_eap_mode.</summary>
            public enum Voice_Vlan_EAP_Values : byte
            {
                Voice_vlan_tagged = Cfg_Ext.Dot1x_voice_vlan_eap_mode_values.DOT1X_VOICE_VLAN_EAP_MODE_TAGGED,
                Voice_vlan_untagged = Cfg_Ext.Dot1x_voice_vlan_eap_mode_values.DOT1X_VOICE_VLAN_EAP_MODE_UNTAGGED
            }
        }
    }

    /// <summary>
    /// Uses the same aliasing for Cfg_Ext_2, except the reauth mode below, whose values are written
    /// as literals.
    /// </summary>
    public static class Ext_2
    {
        /// <summary>Entries of the 256 VLAN table (Cfg_Ext_2.VLAN_256_ID).</summary>
        public const int VLAN_TABLE_SIZE_256 = Cfg.VLAN_256_TABLE_ENTRIES;

        /// <summary>Values of Cfg_Ext_2.dot1x_reauth_inaccessible_mode.</summary>
        public enum Reauth_Inaccessible_Mode_Values : byte
        {
            /// <summary>
            /// Nothing ties these literals 0 and 1 to Cfg_Ext_2, so they must be kept equal to the
            /// values stored in dot1x_reauth_inaccessible_mode by hand.
            /// </summary>
            Stay_in_current_active_port_vlan = 0,
            Move_active_port_vlan_to_inaccessible_vlan = 1
        }
    }
}
