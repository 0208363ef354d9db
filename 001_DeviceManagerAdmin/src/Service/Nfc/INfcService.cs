using System;

namespace DeviceManagerAdmin.Service.Nfc
{
    /// <summary>
    /// NFC of the phone, given by the platform head through DependencyService.
    /// </summary>
    public interface INfcService
    {
        bool ReadingMode { get; set; }

        bool GetNfcStatus();

        String ReadTagiOS();

        void WriteTagiOS(String hex);

        void ClearTagiOS();
    }
}
