/*
 * Turns the raw integer codes of custom frame configuration fields, plus the eCategoryCf category,
 * into display text. Each static method covers one kind of field and maps each value it lists to a
 * fixed label through an if/else chain. Most labels come from TranslateExtension.GetLangRessource
 * by resource key. The scale, type-size and indexed UUID/DATA labels are built from fixed literal
 * strings and are not localized. The methods keep no state and don't call one another, so they can
 * be called in any order, and every one returns the UNKNOWN resource for a value it doesn't list.
 */
using System;

using Xamarin.Essentials;
using Xamarin.Forms.Xaml;

using Plugin.BluetoothLE;


using DeviceManagerAdmin.Models.Ui;
using DeviceManagerAdmin.MarkupExtension;


namespace DeviceManagerAdmin.Factories.CustomFrame
{

    //==================================================================================
    //
    //
    //  Customized Text
    //
    //===================================================================================
    public static class CustomFrameText
    {

        //-------------------------------------------------------------------------
        public static string getAssociatedTitle(eCategoryCf value, int no = 0)
        {
            // Tests run in order and stop at the first match. GENERAL_CONFIG gives the localized
            // CF_TITLE_GENERAL text. BLOCK_DATA gives only the number and a trailing separator,
            // not translated: no = 3 gives "3 - ", and leaving no at its default gives "0 - ". Any
            // other category gets the UNKNOWN text.
            if (value.Equals(eCategoryCf.GENERAL_CONFIG)) { return TranslateExtension.GetLangRessource("CF_TITLE_GENERAL"); }
            else if (value.Equals(eCategoryCf.BLOCK_DATA)) { return no.ToString() + " - "; }
            else { return TranslateExtension.GetLangRessource("UNKNOWN"); }
        }
        /// <summary>
        /// Maps the selector values 0 to 4 to five localized labels: presence, types, flags, block
        /// type and block data. Negative values and values above 4 give UNKNOWN.
        /// </summary>
        public static string getAdvFrameAssociated(int value)
        {
            // Example: 3 fails the tests for 0, 1 and 2 and returns the localized CF_ADV_BLOC_TYPE
            // text. Both 5 and -1 reach the final branch and return UNKNOWN.
            if (value.Equals(0)) { return TranslateExtension.GetLangRessource("CF_ADV_PRESENCE"); }
            else if (value.Equals(1)) { return TranslateExtension.GetLangRessource("CF_ADV_TYPES"); }
            else if (value.Equals(2)) { return TranslateExtension.GetLangRessource("CF_ADV_FLAGS"); }
            else if (value.Equals(3)) { return TranslateExtension.GetLangRessource("CF_ADV_BLOC_TYPE"); }
            else if (value.Equals(4)) { return TranslateExtension.GetLangRessource("CF_ADV_BLOC_DATA"); }
            else { return TranslateExtension.GetLangRessource("UNKNOWN"); }
        }
        /// <summary>
        /// Only the six codes 0, 1, 17, 18, 19 and 20 are recognized. The gap 2–16 and anything
        /// above 20 return UNKNOWN, so a new code needs its own branch and resource key.
        /// </summary>
        public static string getPresenceAssociated(int value)
        {
            // Example: 19 fails the tests for 0, 1, 17 and 18 and returns the localized
            // CF_PRE_C2_OK text, while 21 falls through every test to UNKNOWN.
            if (value.Equals(0)) { return TranslateExtension.GetLangRessource("CF_PRE_NO"); }
            else if (value.Equals(1)) { return TranslateExtension.GetLangRessource("CF_PRE"); }
            else if (value.Equals(17)) { return TranslateExtension.GetLangRessource("CF_PRE_C1_OK"); }
            else if (value.Equals(18)) { return TranslateExtension.GetLangRessource("CF_PRE_C1_NOK"); }
            else if (value.Equals(19)) { return TranslateExtension.GetLangRessource("CF_PRE_C2_OK"); }
            else if (value.Equals(20)) { return TranslateExtension.GetLangRessource("CF_PRE_C2_NOK"); }
            else { return TranslateExtension.GetLangRessource("UNKNOWN"); }
        }
        /// <summary>
        /// Only 1, 4 and 5 are recognized. Every other value, including 0, 2 and 3, yields UNKNOWN.
        /// </summary>
        public static string getAdvTypeAssociated(int value)
        {
            // Example: 4 returns the localized CF_ADV_TYPE_NO_CONNECT text, while 2 passes all
            // three tests without a match and returns UNKNOWN.
            if (value.Equals(1)) { return TranslateExtension.GetLangRessource("CF_ADV_TYPE_ALL"); }
            else if (value.Equals(4)) { return TranslateExtension.GetLangRessource("CF_ADV_TYPE_NO_CONNECT"); }
            else if (value.Equals(5)) { return TranslateExtension.GetLangRessource("CF_ADV_TYPE_EMPTY"); }
            else { return TranslateExtension.GetLangRessource("UNKNOWN"); }
        }
        /// <summary>
        /// The recognized values are 1, 2, 4, 5, 6, 8 and 16. Each is matched as a whole number,
        /// not bit by bit: 5 and 6 have their own labels, while another sum such as 3 or 12 returns
        /// UNKNOWN.
        /// </summary>
        public static string getAdvFlagsAssociated(int value)
        {
            // Example: 8 returns the localized CF_ADV_FLAG_CONTROLLER text, while 7, which is 1 +
            // 2 + 4, is not listed and returns UNKNOWN.
            if (value.Equals(1)) { return TranslateExtension.GetLangRessource("CF_ADV_FLAG_LIMITED"); }
            else if (value.Equals(2)) { return TranslateExtension.GetLangRessource("CF_ADV_FLAG_DISCO"); }
            else if (value.Equals(4)) { return TranslateExtension.GetLangRessource("CF_ADV_FLAG_NO_BR"); }
            else if (value.Equals(5)) { return TranslateExtension.GetLangRessource("CF_ADV_FLAG_STAND_LIMITED"); }
            else if (value.Equals(6)) { return TranslateExtension.GetLangRessource("CF_ADV_FLAG_STAND"); }
            else if (value.Equals(8)) { return TranslateExtension.GetLangRessource("CF_ADV_FLAG_CONTROLLER"); }
            else if (value.Equals(16)) { return TranslateExtension.GetLangRessource("CF_ADV_FLAG_HOST"); }
            else { return TranslateExtension.GetLangRessource("UNKNOWN"); }
        }
        /// <summary>
        /// Fifteen values are recognized: 2 through 10, then 20, 21, 22, 32, 33 and 255. Every
        /// other value returns UNKNOWN, including 0, 1, 11–19, 23–31 and 34–254.
        /// </summary>
        public static string getBlockTypeAssociated(int value)
        {
            // Values 2 to 7 pair up by UUID width, with the INC key on the even value and the CON
            // key on the odd one. So 4 gives CF_BLOCK_UUID_32_INC and 5 gives
            // CF_BLOCK_UUID_32_CON.
            if (value.Equals(2)) { return TranslateExtension.GetLangRessource("CF_BLOCK_UUID_16_INC"); }
            else if (value.Equals(3)) { return TranslateExtension.GetLangRessource("CF_BLOCK_UUID_16_CON"); }
            else if (value.Equals(4)) { return TranslateExtension.GetLangRessource("CF_BLOCK_UUID_32_INC"); }
            else if (value.Equals(5)) { return TranslateExtension.GetLangRessource("CF_BLOCK_UUID_32_CON"); }
            else if (value.Equals(6)) { return TranslateExtension.GetLangRessource("CF_BLOCK_UUID_128_INC"); }
            else if (value.Equals(7)) { return TranslateExtension.GetLangRessource("CF_BLOCK_UUID_128_CON"); }
            else if (value.Equals(8)) { return TranslateExtension.GetLangRessource("CF_BLOCK_SHORT_NAME"); }
            else if (value.Equals(9)) { return TranslateExtension.GetLangRessource("CF_BLOCK_COMPL_NAME"); }
            else if (value.Equals(10)) { return TranslateExtension.GetLangRessource("CF_BLOCK_TX_POWER"); }
            else if (value.Equals(20)) { return TranslateExtension.GetLangRessource("CF_BLOCK_UUID_16_SOL"); }
            else if (value.Equals(21)) { return TranslateExtension.GetLangRessource("CF_BLOCK_UUID_128_SOL"); }
            else if (value.Equals(22)) { return TranslateExtension.GetLangRessource("CF_BLOCK_SERV_DATA_16"); }
            else if (value.Equals(32)) { return TranslateExtension.GetLangRessource("CF_BLOCK_SERV_DATA_32"); }
            else if (value.Equals(33)) { return TranslateExtension.GetLangRessource("CF_BLOCK_SERV_DATA_128"); }
            else if (value.Equals(255)) { return TranslateExtension.GetLangRessource("CF_BLOCK_MFR_DATA"); }
            else { return TranslateExtension.GetLangRessource("UNKNOWN"); }
        }
        /// <summary>
        /// Combines three localized named labels with three numbered ranges whose text is built
        /// from literals, so the range labels are not translated.
        /// </summary>
        public static string getBlockDataAssociated(int value)
        {
            // Each range branch subtracts the range start to get a zero-based index: 5 gives
            // "UUID32 2", 31 gives "UUID128 15" and 57 gives "DATA 25". Values 7 to 15, values
            // above 57 and negative values match nothing and return UNKNOWN.
            if (value.Equals(0)) { return TranslateExtension.GetLangRessource("CF_DATA_16_LSB"); }
            else if (value.Equals(1)) { return TranslateExtension.GetLangRessource("CF_DATA_16_MSB"); }
            else if (value.Equals(2)) { return TranslateExtension.GetLangRessource("CF_DATA_SIZE"); }
            else if ((value >= 3) && (value <= 6)) { return "UUID32 " + (value - 3).ToString(); }
            else if ((value >= 16) && (value <= 31)) { return "UUID128 " + (value - 16).ToString(); }
            else if ((value >= 32) && (value <= 57)) { return "DATA " + (value - 32).ToString(); }
            else { return TranslateExtension.GetLangRessource("UNKNOWN"); }
        }
        /// <summary>
        /// Each listed value can be read as sixteen times a row number plus a column number. Column
        /// 0 gives a single localized label; the listed values are 0, 16, 32, 48, 64, 80 and 128.
        /// Columns 1 to 7 in rows 9 to 13 give a literal scale prefix followed by a localized
        /// presence label.
        /// </summary>
        public static string getDataAssociated(int value)
        {
            // Example: 163 = 10 × 16 + 3. Row 10 selects CF_PRE_C1_NOK and column 3 selects "x10",
            // the same text getCondDataMultAssociated(3) returns, so the result is "x10 / " plus
            // the CF_PRE_C1_NOK text. Rows 9, 11, 12 and 13 select CF_PRE, CF_PRE_C1_OK,
            // CF_PRE_C2_NOK and CF_PRE_C2_OK in the same way. Column 0 in rows 9–13, columns 8–15,
            // and unlisted values such as 96 or 129 return UNKNOWN.
            if (value.Equals(0)) { return TranslateExtension.GetLangRessource("CF_PRE_NO_DATA"); }
            else if (value.Equals(16)) { return TranslateExtension.GetLangRessource("CF_PRE_DATA"); }
            else if (value.Equals(32)) { return TranslateExtension.GetLangRessource("CF_PRE_C1_OK_DATA"); }
            else if (value.Equals(48)) { return TranslateExtension.GetLangRessource("CF_PRE_C1_NOK_DATA"); }
            else if (value.Equals(64)) { return TranslateExtension.GetLangRessource("CF_PRE_C2_OK_DATA"); }
            else if (value.Equals(80)) { return TranslateExtension.GetLangRessource("CF_PRE_C2_NOK_DATA"); }
            else if (value.Equals(128)) { return TranslateExtension.GetLangRessource("CF_PRE_NO_DATA_SENSOR"); }
            else if (value.Equals(145)) { return "x1000 / " + TranslateExtension.GetLangRessource("CF_PRE"); }
            else if (value.Equals(161)) { return "x1000 / " + TranslateExtension.GetLangRessource("CF_PRE_C1_NOK"); }
            else if (value.Equals(177)) { return "x1000 / " + TranslateExtension.GetLangRessource("CF_PRE_C1_OK"); }
            else if (value.Equals(193)) { return "x1000 / " + TranslateExtension.GetLangRessource("CF_PRE_C2_NOK"); }
            else if (value.Equals(209)) { return "x1000 / " + TranslateExtension.GetLangRessource("CF_PRE_C2_OK"); }
            else if (value.Equals(146)) { return "x100 / " + TranslateExtension.GetLangRessource("CF_PRE"); }
            else if (value.Equals(162)) { return "x100 / " + TranslateExtension.GetLangRessource("CF_PRE_C1_NOK"); }
            else if (value.Equals(178)) { return "x100 / " + TranslateExtension.GetLangRessource("CF_PRE_C1_OK"); }
            else if (value.Equals(194)) { return "x100 / " + TranslateExtension.GetLangRessource("CF_PRE_C2_NOK"); }
            else if (value.Equals(210)) { return "x100 / " + TranslateExtension.GetLangRessource("CF_PRE_C2_OK"); }
            else if (value.Equals(147)) { return "x10 / " + TranslateExtension.GetLangRessource("CF_PRE"); }
            else if (value.Equals(163)) { return "x10 / " + TranslateExtension.GetLangRessource("CF_PRE_C1_NOK"); }
            else if (value.Equals(179)) { return "x10 / " + TranslateExtension.GetLangRessource("CF_PRE_C1_OK"); }
            else if (value.Equals(195)) { return "x10 / " + TranslateExtension.GetLangRessource("CF_PRE_C2_NOK"); }
            else if (value.Equals(211)) { return "x10 / " + TranslateExtension.GetLangRessource("CF_PRE_C2_OK"); }
            else if (value.Equals(148)) { return "x1 / " + TranslateExtension.GetLangRessource("CF_PRE"); }
            else if (value.Equals(164)) { return "x1 / " + TranslateExtension.GetLangRessource("CF_PRE_C1_NOK"); }
            else if (value.Equals(180)) { return "x1 / " + TranslateExtension.GetLangRessource("CF_PRE_C1_OK"); }
            else if (value.Equals(196)) { return "x1 / " + TranslateExtension.GetLangRessource("CF_PRE_C2_NOK"); }
            else if (value.Equals(212)) { return "x1 / " + TranslateExtension.GetLangRessource("CF_PRE_C2_OK"); }
            else if (value.Equals(149)) { return "/10 / " + TranslateExtension.GetLangRessource("CF_PRE"); }
            else if (value.Equals(165)) { return "/10 / " + TranslateExtension.GetLangRessource("CF_PRE_C1_NOK"); }
            else if (value.Equals(181)) { return "/10 / " + TranslateExtension.GetLangRessource("CF_PRE_C1_OK"); }
            else if (value.Equals(197)) { return "/10 / " + TranslateExtension.GetLangRessource("CF_PRE_C2_NOK"); }
            else if (value.Equals(213)) { return "/10 / " + TranslateExtension.GetLangRessource("CF_PRE_C2_OK"); }
            else if (value.Equals(150)) { return "/100 / " + TranslateExtension.GetLangRessource("CF_PRE"); }
            else if (value.Equals(166)) { return "/100 / " + TranslateExtension.GetLangRessource("CF_PRE_C1_NOK"); }
            else if (value.Equals(182)) { return "/100 / " + TranslateExtension.GetLangRessource("CF_PRE_C1_OK"); }
            else if (value.Equals(198)) { return "/100 / " + TranslateExtension.GetLangRessource("CF_PRE_C2_NOK"); }
            else if (value.Equals(214)) { return "/100 / " + TranslateExtension.GetLangRessource("CF_PRE_C2_OK"); }
            else if (value.Equals(151)) { return "/1000 / " + TranslateExtension.GetLangRessource("CF_PRE"); }
            else if (value.Equals(167)) { return "/1000 / " + TranslateExtension.GetLangRessource("CF_PRE_C1_NOK"); }
            else if (value.Equals(183)) { return "/1000 / " + TranslateExtension.GetLangRessource("CF_PRE_C1_OK"); }
            else if (value.Equals(199)) { return "/1000 / " + TranslateExtension.GetLangRessource("CF_PRE_C2_NOK"); }
            else if (value.Equals(215)) { return "/1000 / " + TranslateExtension.GetLangRessource("CF_PRE_C2_OK"); }
            else { return TranslateExtension.GetLangRessource("UNKNOWN"); }
        }
        /// <summary>
        /// Recognizes 1 through 28 and 225 through 231. The range 29–224 and anything else returns
        /// UNKNOWN.
        /// </summary>
        public static string getDataSensorAssociated(int value)
        {
            // Value 11 is listed, but it returns the same UNKNOWN text as the fallback, so a
            // caller cannot tell it apart from an unlisted value by the result alone.
            if (value.Equals(1)) { return TranslateExtension.GetLangRessource("CF_TEMP"); }
            else if (value.Equals(2)) { return TranslateExtension.GetLangRessource("CF_RH"); }
            else if (value.Equals(3)) { return TranslateExtension.GetLangRessource("CF_MAG_2"); }
            else if (value.Equals(4)) { return TranslateExtension.GetLangRessource("CF_MOV_2"); }
            else if (value.Equals(5)) { return TranslateExtension.GetLangRessource("CF_ACC_X"); }
            else if (value.Equals(6)) { return TranslateExtension.GetLangRessource("CF_ACC_Y"); }
            else if (value.Equals(7)) { return TranslateExtension.GetLangRessource("CF_ACC_Z"); }
            else if (value.Equals(8)) { return TranslateExtension.GetLangRessource("CF_DI_2"); }
            else if (value.Equals(9)) { return TranslateExtension.GetLangRessource("CF_AI"); }
            else if (value.Equals(10)) { return TranslateExtension.GetLangRessource("CF_PIR_2"); }
            else if (value.Equals(11)) { return TranslateExtension.GetLangRessource("UNKNOWN"); }
            else if (value.Equals(12)) { return TranslateExtension.GetLangRessource("CF_BATT_1"); }
            else if (value.Equals(13)) { return TranslateExtension.GetLangRessource("CF_BATT_2"); }
            else if (value.Equals(14)) { return TranslateExtension.GetLangRessource("CF_Tx_0"); }
            else if (value.Equals(15)) { return TranslateExtension.GetLangRessource("CF_Tx_1"); }
            else if (value.Equals(16)) { return TranslateExtension.GetLangRessource("CF_MAG_CPT"); }
            else if (value.Equals(17)) { return TranslateExtension.GetLangRessource("CF_MAG_STATE"); }
            else if (value.Equals(18)) { return TranslateExtension.GetLangRessource("CF_MOV_CPT"); }
            else if (value.Equals(19)) { return TranslateExtension.GetLangRessource("CF_MOV_STATE"); }
            else if (value.Equals(20)) { return TranslateExtension.GetLangRessource("CF_DI_CPT"); }
            else if (value.Equals(21)) { return TranslateExtension.GetLangRessource("CF_DI_STATE"); }
            else if (value.Equals(22)) { return TranslateExtension.GetLangRessource("CF_PIR_CPT"); }
            else if (value.Equals(23)) { return TranslateExtension.GetLangRessource("CF_PIR_STATE"); }
            else if (value.Equals(24)) { return TranslateExtension.GetLangRessource("CF_TX_RAW"); }
            else if (value.Equals(25)) { return TranslateExtension.GetLangRessource("CF_TOUCH_2"); }
            else if (value.Equals(26)) { return TranslateExtension.GetLangRessource("CF_TOUCH_CPT"); }
            else if (value.Equals(27)) { return TranslateExtension.GetLangRessource("CF_TOUCH_STATE"); }
            else if (value.Equals(28)) { return TranslateExtension.GetLangRessource("CF_PROXIR"); }
            else if (value.Equals(225)) { return TranslateExtension.GetLangRessource("CF_NAME"); }
            else if (value.Equals(226)) { return TranslateExtension.GetLangRessource("CF_MFR_ID"); }
            else if (value.Equals(227)) { return TranslateExtension.GetLangRessource("CF_EDDY_NID"); }
            else if (value.Equals(228)) { return TranslateExtension.GetLangRessource("CF_EDDY_BID"); }
            else if (value.Equals(229)) { return TranslateExtension.GetLangRessource("CF_IBEACON_UUID"); }
            else if (value.Equals(230)) { return TranslateExtension.GetLangRessource("CF_IBEACON_MAJOR"); }
            else if (value.Equals(231)) { return TranslateExtension.GetLangRessource("CF_IBEACON_MINOR"); }
            else { return TranslateExtension.GetLangRessource("UNKNOWN"); }
        }
        /// <summary>
        /// Returns fixed, untranslated type labels for 1 to 21. Only the fallback for other values
        /// is localized.
        /// </summary>
        public static string getDataSizeAssociated(int value)
        {
            // Values run in groups: 1–2 are the 8-bit types, 3–6 are the 16-bit types with LSB or
            // MSB order, then come four values each for uint32 (7–10), int32 (11–14) and FP32
            // (15–18) and three for FP24 (19–21). Each of those last groups carries a bracketed
            // bit range. Example: 13 gives "int32 [16-23]" and 22 gives UNKNOWN.
            if (value.Equals(1)) { return "uint8"; }
            else if (value.Equals(2)) { return "int8"; }
            else if (value.Equals(3)) { return "uint16 LSB"; }
            else if (value.Equals(4)) { return "uint16 MSB"; }
            else if (value.Equals(5)) { return "int16 LSB"; }
            else if (value.Equals(6)) { return "int16 MSB"; }
            else if (value.Equals(7)) { return "uint32 [0-7]"; }
            else if (value.Equals(8)) { return "uint32 [8-15]"; }
            else if (value.Equals(9)) { return "uint32 [16-23]"; }
            else if (value.Equals(10)) { return "uint32 [24-31]"; }
            else if (value.Equals(11)) { return "int32 [0-7]"; }
            else if (value.Equals(12)) { return "int32 [8-15]"; }
            else if (value.Equals(13)) { return "int32 [16-23]"; }
            else if (value.Equals(14)) { return "int32 [24-31]"; }
            else if (value.Equals(15)) { return "FP32 [0-7]"; }
            else if (value.Equals(16)) { return "FP32 [8-15]"; }
            else if (value.Equals(17)) { return "FP32 [16-23]"; }
            else if (value.Equals(18)) { return "FP32 [24-31]"; }
            else if (value.Equals(19)) { return "FP24 [0-7]"; }
            else if (value.Equals(20)) { return "FP24 [8-15]"; }
            else if (value.Equals(21)) { return "FP24 [16-23]"; }
            else { return TranslateExtension.GetLangRessource("UNKNOWN"); }
        }
        /// <summary>
        /// Maps 1 to 7 onto seven scale labels running from "x1000" down to "/1000", each step a
        /// factor of ten. Zero, negative values and values above 7 return UNKNOWN.
        /// </summary>
        public static string getCondDataMultAssociated(int value)
        {
            // These are the same prefixes getDataAssociated puts in front of its presence labels,
            // in the same column order. Neither method calls the other, so a label change here has
            // to be repeated there by hand.
            if (value.Equals(1)) { return "x1000"; }
            else if (value.Equals(2)) { return "x100"; }
            else if (value.Equals(3)) { return "x10"; }
            else if (value.Equals(4)) { return "x1"; }
            else if (value.Equals(5)) { return "/10"; }
            else if (value.Equals(6)) { return "/100"; }
            else if (value.Equals(7)) { return "/1000"; }
            else { return TranslateExtension.GetLangRessource("UNKNOWN"); }
        }
    }
}
