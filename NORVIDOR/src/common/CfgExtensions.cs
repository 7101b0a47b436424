using RalreTra.Controller.Configuration;
using RalreTra.Controller.Utils;

namespace NORVIDOR.common
{
    public static class CfgExtensions
    {
        /// <summary>
        /// The port's description as TabPage_Port stores it: the first 15 characters in
        /// Port_Description, the rest in Port_Description_Ext where long names are enabled
        /// (Global_Cap_10 bit 0x100).
        /// </summary>
        public static string GetPortName(this Cfg cfg, int pos)
        {
            string name = Converter.CharArr2String(cfg.cfg_Ext.Port_Description[pos].Descr);
            if (((uint)cfg.cfg_Cap.Global_Cap_10).IsInBit(256u))
                name += Converter.CharArr2String(cfg.cfg_Ext.Port_Description_Ext[pos].Descr);
            return name;
        }
    }
}
