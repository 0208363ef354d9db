/*
 * Android implementation of INfcService: GetNfcStatus returns true only when a default NFC adapter
 * exists and is enabled, the iOS-named members return an empty string or do nothing, and
 * ReadingMode is a plain stored property.
 */
using System;
using Android.App;
using DeviceManagerAdmin.Service.Nfc;

namespace DeviceManagerAdmin.Droid.Service
{
    public class NfcService : INfcService
    {
        public bool ReadingMode { get; set; }

        public bool GetNfcStatus()
        {
			Android.Nfc.NfcAdapter nfcAdapter = Android.Nfc.NfcAdapter.GetDefaultAdapter(Android.App.Application.Context);
			if (nfcAdapter is null || !nfcAdapter.IsEnabled)
            {
                return false;
            }
            return true;
        }

        public String ReadTagiOS()
        {
            return "";
        }

        public void WriteTagiOS(String hex)
        {
            
        }

        public void ClearTagiOS()
        {
           
        }
    }
}
