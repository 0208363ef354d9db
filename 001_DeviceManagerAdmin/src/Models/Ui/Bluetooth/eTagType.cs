/*
 * Defines two enums: eTagService names service or manufacturer data as a source, and eTagType
 * lists tag kinds, with NONE as the zero default.
 */
namespace DeviceManagerAdmin.Models.Ui.Bluetooth
{
    public enum eTagService
    {
        SERVICE_DATA,
        MANUFACTURER_DATA
    }
    public enum eTagType
    {
        NONE,
        ID,
        T,
        RHT,
        MAG_CPT, //nb de déclenchements aimant
        MAG_ST, //état de l'aimant
        MOV_CPT,
        MOV_ST,
        ANG_X,
        ANG_Y,
        ANG_Z,
        IBEACON,
        EDDYSTONE,
        DIGI_IN,
        DIGI_OUT,
        ANALOG_IN,
        PIR,
        PIR_ST,
        PIR_CNT,
        TOUCH,
        PROXIR,
        MAG,
        MOV,
        ANG,
        BATTERY,
        FAVORITE,
        CUSTOM
    }
}
