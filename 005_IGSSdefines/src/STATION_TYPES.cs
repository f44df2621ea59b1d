/*
 * Station role codes from 0 to 9; SERVER is zero, so a default or zeroed value selects it.
 */
namespace IGSSdefines
{
    public enum STATION_TYPES
    {
        SERVER = 0x0000,
        OPERATOR = 0x0001,
        OPERATOR_DISP_DRV = 0x0002,
        OPERATOR_SUB = 0x0003,
        DUAL_SERVER1 = 0x0004,
        AB_PRI_SERVER = 0x0005,
        AB_SEC_SERVER = 0x0006,
        SINGLE_USER = 0x0007,
        DUAL_SERVER2 = 0x0008,
        OPC_SERVER = 0x0009
    };
}
