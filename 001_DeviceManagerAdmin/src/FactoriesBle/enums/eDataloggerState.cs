/*
 * Enumerates four datalogger states, with UNKNOWN as the zero default.
 */
using Plugin.BluetoothLE;

namespace DeviceManagerAdmin.FactoriesBle.enums
{
    public enum eDataloggerState
    {
        UNKNOWN,
        SUCESS,
        NOT_STATED,
        BAD_PWD
    }
}
