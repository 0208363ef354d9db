/*
 * Describes one scanned Bluetooth LE tag for the UI. It holds the scan result, display strings,
 * raw advertising bytes, type and service, flags, and per-type readings. The ConnectedOptions and
 * DataloggerEn12830 objects are created with each tag, and they notify bound views when their
 * values change. The tag's own auto-properties raise no change events, so the UI only sees a
 * change if the tag is re-bound.
 */
using System;
using System.Collections.Generic;

using Plugin.BluetoothLE;

namespace DeviceManagerAdmin.Models.Ui.Bluetooth
{
    public class BluetoothTag
    {
        public IScanResult Device { get; set; }
        public string IconTag { get; set; }
        public string TagName { get; set; }
        /// <summary>
        /// Starts as an empty string rather than null, so string operations on the MAC work before
        /// it is known.
        /// </summary>
        public string TagMac { get; set; } = String.Empty;
        public string TagRssi { get; set; }
        public eTagType TagType { get; set; }
        public eTagService TagService { get; set; }
        public byte[] RawData { get; set; }
        /// <summary>
        /// Defaults to true, so a new tag counts as visible until it is hidden.
        /// </summary>
        public bool VisibleAndroid { get; set; } = true;
        public bool Favorite { get; set; }
        public bool Custom { get; set; }
        /// <summary>
        /// Per-type readings keyed by tag type; one instance is created for each tag, and a
        /// duplicate key overwrites only through the indexer.
        /// </summary>
        public Dictionary<eTagType, string> ListData { get; set; } = new Dictionary<eTagType, string>();
        public string FontFav { get; set; }
        public ConnectedOptions ConnectedOptions { get; set; } = new ConnectedOptions();
        public DataloggerEn12830 DataloggerEn12830 { get; set; } = new DataloggerEn12830();
        public bool isUpdate { get; set; }

        /// <summary>
        /// Collapses related tag types into one short label: for example, MAG, MAG_CPT and MAG_ST
        /// all return "MAG". Any type not listed returns an empty string.
        /// </summary>
        public string getAssociatedType(eTagType tagType)
        {
            if (tagType == eTagType.T)
            {
                return "T";
            }
            else if ((tagType == eTagType.RHT))
            {
                return "RHT";
            }
            else if ((tagType == eTagType.MAG) || (tagType == eTagType.MAG_CPT) || (tagType == eTagType.MAG_ST))
            {
                return "MAG";
            }
            else if ((tagType == eTagType.MOV) || (tagType == eTagType.MOV_CPT) || (tagType == eTagType.MOV_ST))
            {
                return "MOV";
            }
            else if (tagType == eTagType.DIGI_IN)
            {
                return "Digi IN";
            }
            else if (tagType == eTagType.DIGI_OUT)
            {
                return "Digi OUT";
            }
            else if (tagType == eTagType.ANG)
            {
                return "ANG";
            }

            return "";
        }
    }

}
