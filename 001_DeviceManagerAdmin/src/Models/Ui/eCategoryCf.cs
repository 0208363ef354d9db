/*
 * Lists configuration categories, with UNKNWOWN as the zero default.
 */
namespace DeviceManagerAdmin.Models.Ui
{
    public enum eCategoryCf
    {
        UNKNWOWN,
        GENERAL_CONFIG,
        BLOCK_DATA,
        PRESCENCE,
        SCAN_RESPONSE,
        BLOCK_SCAN_RESPONSE
    }
}
