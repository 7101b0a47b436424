// Names of capability bits of the configuration's Cfg_Cap words, one enum per word
// (CAP = Global_Cap, CAP2 = Global_Cap_2, ...). The bit values are this project's own definition;
// a bit the code also tests by its number has that number. The bits starting with U mark a
// feature the device does not have.
namespace RalreTra.Controller.Utils
{
    public static class Global
    {
        public enum CAP : uint { RSTP = 0x0010, Subfunction_Int_Alarm = 0x0020, RADIUS_CLIENT = 0x1000, POE = 0x4000, TRAP = 0x8000 }
        public enum CAP2 : uint { UPORT_BCAST = 0x0020, UTEMPSENSOR_OPERATION = 0x0040 }
        public enum CAP3 : uint { TFTP_FW_LOAD = 0x0001, SFP = 0x8000 }
        public enum CAP5 : uint { SUBFUNCTION_CLIENT_REMOVE = 0x2000 }
        public enum CAP6 : uint { INTERNAL_MNGMT_WARNING = 0x0020 }
        public enum CAP7 : uint { TRAP_CFG_CHANGED = 0x0002, TRAP_FSM = 0x0008 }
        public enum CAP9 : uint { TRAP_REASONCODE = 0x0001, WIZARD_INT_ALARM = 0x0002 }
        public enum CAP10 : uint { TRAP_PORT_STATE_CHANGE = 0x0080 }
        public enum CAP11 : uint { TRAP_INT_ALARM = 0x8000 }
    }
}
