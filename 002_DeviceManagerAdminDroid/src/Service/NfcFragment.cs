/*
 * Handles NFC tags for the Android app. It acts as the reader callback and switches between
 * reading and writing on the isReading flag. View models post WRITE_TAG or CLEAR_TAG with a hex
 * payload to enter write mode, and CANCEL_WRITE to leave it. Tags arrive through OnTagDiscovered,
 * either directly or via the NEW_INTENT message. Reading pulls pages from a MifareUltralight tag
 * until the length in the page-4 header is covered, then posts the hex text as READING_TAG;
 * writing wraps the stored payload in a Tools header chosen by the runtime type of DataService's
 * RawTag and writes it page by page from page 4. Both paths cross into a second sector through
 * changeSector and report failure with FAIL_TAG.
 */
using System;
using System.Linq;
using Android.Nfc;
using Android.OS;
using Android.Views;

using AndroidX.Fragment.App;
using Android.Nfc.Tech;
using Xamarin.Forms;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.Utils;
using DeviceManagerAdmin.ViewModel.Nfc;
using DeviceManagerAdmin.Droid.Utils;
using ElaTagClassLibrary.ElaTags.Elason.Configuration;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V200;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration;
using ElaTagClassLibrary.ElaTags.Wirepas.Configuration;
using ElaTagClassLibrary.ElaTags.Wirepas.Configuration.V110;
using ElaTagClassLibrary.ElaTags.Quuppa.Configuration;
using ElaTagClassLibrary.ElaTags.Lora.Configuration;
using System.Threading.Tasks;
using DeviceManagerAdmin.ViewModel.Nfc.Datalogger;

namespace DeviceManagerAdmin.Droid.Service
{
    public class NfcFragment : Fragment, NfcAdapter.IReaderCallback
    {
        /// <summary>
        /// Mode flag read by OnTagDiscovered: true by default, cleared by WRITE_TAG and CLEAR_TAG,
        /// and set again by CANCEL_WRITE, by a successful write, and after each tag that arrives
        /// through NEW_INTENT.
        /// </summary>
        private bool isReading = true;
        /// <summary>
        /// Hex byte appended after the single-record payloads, and also used to pad the final page
        /// chunk up to eight hex characters.
        /// </summary>
        private static String END = "FE";
        /// <summary>
        /// Hex payload to write, stored by the WRITE_TAG and CLEAR_TAG handlers and read by
        /// WriteTag when the next tag arrives.
        /// </summary>
        private string raw;


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Tags delivered as intents go through the same callback; isReading is reset
            // afterwards, so a write attempted this way is not retried on the next tag even when
            // it failed.
            MessagingCenter.Subscribe<App, Tag>(Xamarin.Forms.Application.Current, "NEW_INTENT", (sender, arg) =>
            {
                this.OnTagDiscovered(arg);
                this.isReading = true;
            });

            // Three view models send WRITE_TAG with the same effect; MessagingCenter matches on
            // the sender type given here, so each sender needs its own subscription.
            MessagingCenter.Subscribe<ContainerNfcViewModel, string>(this, "WRITE_TAG", (sender, arg) =>
            {
                this.isReading = false;
                raw = arg;
            });

            MessagingCenter.Subscribe<DataloggerNfcViewModel, string>(this, "WRITE_TAG", (sender, arg) =>
            {
                this.isReading = false;
                raw = arg;
            });

            MessagingCenter.Subscribe<ConfigSecurityViewModel, string>(this, "WRITE_TAG", (sender, arg) =>
            {
                this.isReading = false;
                raw = arg;
            });

            // CLEAR_TAG reuses the write path; when its payload is empty, WriteTag zero-fills the
            // tag instead of writing a record.
            MessagingCenter.Subscribe<ContainerNfcViewModel, string>(this, "CLEAR_TAG", (sender, arg) =>
            {
                this.isReading = false;
                raw = arg;
            });

            MessagingCenter.Subscribe<ContainerNfcViewModel, string>(this, "CANCEL_WRITE", (sender, arg) =>
            {
                this.isReading = true;
            });
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public void OnTagDiscovered(Tag tag)
        {
            // DETECTED_TAG goes out before any tag I/O, so listeners learn of the tag even if the
            // read or write then fails.
            MessagingCenter.Send(Xamarin.Forms.Application.Current, "DETECTED_TAG");
            if (isReading)
            {
                ReadTag(MifareUltralight.Get(tag));
            }
            else
            {
                // WriteTag returns true on success, which leaves read mode on; on failure its
                // false overrides the true set in its catch, so the next tag retries the write
                // with the same payload.
                isReading = WriteTag(MifareUltralight.Get(tag));
            }
        }

        /// <summary>
        /// Each ReadPages call returns four pages (16 bytes), appended as 32 uppercase hex
        /// characters without dashes, and the loop stops once raw.Length exceeds twice sizeRaw plus
        /// 40. The default sizeRaw of 40 only keeps the loop going until page 4 is read on the
        /// second pass. Example: if page 4 gives sizeRaw 80, the limit becomes 200, so the loop
        /// stops after the seventh read at 224 characters, covering pages 0 to 27.
        /// </summary>
        private void ReadTag(MifareUltralight tag)
        {
            String raw = String.Empty;
            int index = 0;
            int sizeRaw = 40;
            Boolean sectorChanged = false;

            try
            {
                // Blocks the calling thread for 800 ms before connecting.
                Task.Delay(800).Wait();
                tag.Connect();
                string readed = string.Empty;

                while (raw.Length <= (sizeRaw * 2) + 40)
                {
                    readed = BitConverter.ToString(tag.ReadPages(index)).Replace("-", "");
                    // Page 4 holds the record header. A "03FF" marker means a two-byte length at
                    // hex offset 4; otherwise the length is a single byte at offset 2. The
                    // sectorChanged flag stops page 4 of the second sector being parsed as a header.
                    if (index == 4 && !sectorChanged)
                    {
                        if (readed.Contains("03FF"))
                        {
                            // Contains finds the marker anywhere in the 16 bytes, but the length
                            // is always taken from hex offset 4; for example, page-4 hex beginning
                            // 03FF0123 gives rawSize 0123, so sizeRaw is 291.
                            string rawSize = readed.Substring(4, 4);
                            sizeRaw = Convert.ToInt32(rawSize, 16);
                        }
                        else
                        {
                            // Example: page-4 hex beginning 0350 gives rawSize 50, so sizeRaw is
                            // 80.
                            string rawSize = readed.Substring(2, 2);
                            sizeRaw = Convert.ToInt32(rawSize, 16);
                        }
                    }
                    raw += readed;
                    index += 4;
                    // The first sector's pages end here, so reading continues from page 0 of
                    // sector 1. A failed sector change fails the read.
                    if (index >= 223)
                    {
                        if (!changeSector(tag, 1))
                        {
                            throw new TagLostException();
                        }
                        index = 0;
                        sectorChanged = true;
                    }
                }
                tag.Close();
                // Only this message is posted through the main thread; FAIL_TAG and the write
                // messages go out on the calling thread.
                Device.BeginInvokeOnMainThread(()=> MessagingCenter.Send<App, string>((App)Xamarin.Forms.Application.Current, "READING_TAG", raw));
            }
            catch (Exception)
            {
                // A tag of another technology has no MifareUltralight, so there is nothing to close.
                tag?.Close();
                // Whatever hex was read before the failure goes out with FAIL_TAG.
                MessagingCenter.Send<App, string>((App)Xamarin.Forms.Application.Current, "FAIL_TAG", raw);
            }
        }

        /// <summary>
        /// Runs a two-step sector select: the C2 FF packet, then the sector number followed by
        /// three zero bytes. It returns false when a reply is a single byte with both bits of 0x0A
        /// clear, or when the first step throws or returns null. Otherwise it returns true. An
        /// exception on the second step also counts as success, matching tags that acknowledge the
        /// select by not answering.
        /// </summary>
        private Boolean changeSector(MifareUltralight tag, int sector)
        {
            try
            {
                byte[] CMD_SELECT_DESELECT_SECTOR = { 0xC2, 0xFF };
                byte[] CMD_SELECT_SECTOR = new[] { (byte)sector, (byte)0x00, (byte)0x00, (byte)0x00 };

                byte[] ret = tag.Transceive(CMD_SELECT_DESELECT_SECTOR);

                if (ret == null)
                {
                    throw new TagLostException();
                }
                else if (ret.Length == 1 && (ret[0] & 0x0A) == 0)
                {
                    return false;
                }
                else
                {
                    try
                    {
                        // A null reply throws at the check below, and the inner catch turns that
                        // into true as well.
                        byte[] ret1 = tag.Transceive(CMD_SELECT_SECTOR);
                        if (ret1 == null)
                        {
                            throw new TagLostException();
                        }
                        else if (ret1.Length == 1 && (ret1[0] & 0x0A) == 0)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }catch (Exception)
                    {
                        return true;
                    }
                    
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Connects, posts WRITING_TAG, then splits the framed payload into eight-hex-character
        /// chunks, one per four-byte page. Chunks are written from page 4 up to page 223, then from
        /// page 0 after changeSector(1). Returns true after posting WRITE_OK, or false after
        /// FAIL_TAG when any step throws.
        /// </summary>
        private Boolean WriteTag(MifareUltralight tag)
        {
            try
            {
                // The header goes on a copy, so a retry after a failed write sends raw as it came.
                string raw = this.raw;
                tag.Connect();
                MessagingCenter.Send<App>((App)Xamarin.Forms.Application.Current, "WRITING_TAG");

                    // An empty payload, or IsConnected reporting false, takes the zero-fill branch
                    // below.
                    if (tag.IsConnected && raw != string.Empty)
                    {
                        var DataToWrite = new System.Collections.Generic.List<string>();
                        // The framing depends on the runtime type of the shared RawTag. When it
                        // matches none of these types, DataToWrite stays empty, no page is written
                        // and the method still reports WRITE_OK.
                        if (DataService.getInstance().RawTag is TagElasonBase)
                        {
                            raw = Tools.generateElasonHeader(raw) + raw + END;
                            var sliceInParts = Converter.SplitInParts(raw, 8);
                            foreach (var data in sliceInParts)
                            {
                                DataToWrite.Add(data.ToString());
                            }
                            // If the last chunk has 4 characters, END is added twice to reach 8,
                            // filling its four-byte page.
                            while (DataToWrite.Last().Length < 8)
                            {
                                DataToWrite[DataToWrite.Count - 1] += END;
                            }
                        }
                        else if (DataService.getInstance().RawTag is TagBle)
                        {
                            raw = Tools.generateBleHeader(raw) + raw + END;
                            var sliceInParts = Converter.SplitInParts(raw, 8);
                            foreach (var data in sliceInParts)
                            {
                                DataToWrite.Add(data.ToString());
                            }
                            while (DataToWrite.Last().Length < 8)
                            {
                                DataToWrite[DataToWrite.Count - 1] += END;
                            }
                        }
                        else if (DataService.getInstance().RawTag is TagBleValues)
                        {
                            // Two-record layout: the payload is cut at its first HEADER_R_JSON
                            // marker, each part gets its own header, and no END is appended. A
                            // payload without the marker throws in the Tools helpers and ends in
                            // FAIL_TAG.
                            raw = Tools.generateBle1kHeader(raw) + Tools.getFirstRecord(raw) + Tools.generateBle1kSecondHeader(raw) + Tools.getSecondRecord(raw);
                            var sliceInParts = Converter.SplitInParts(raw, 8);
                            foreach (var data in sliceInParts)
                            {
                                DataToWrite.Add(data.ToString());
                            }
                            while (DataToWrite.Last().Length < 8)
                            {
                                DataToWrite[DataToWrite.Count - 1] += END;
                            }
                        }else if (DataService.getInstance().RawTag is TagWleValues) {
                            raw = Tools.generateBle1kHeader(raw) + Tools.getFirstRecord(raw) + Tools.generateBle1kSecondHeader(raw) + Tools.getSecondRecord(raw);
                            var sliceInParts = Converter.SplitInParts(raw, 8);
                            foreach (var data in sliceInParts)
                            {
                                DataToWrite.Add(data.ToString());
                            }
                            while (DataToWrite.Last().Length < 8)
                            {
                                DataToWrite[DataToWrite.Count - 1] += END;
                            }
                        } else if (DataService.getInstance().RawTag is TagWle) {
                            // TagWle, TagQp and TagLora use the same header and END terminator as
                            // TagBle.
                            raw = Tools.generateBleHeader(raw) + raw + END;
                            var sliceInParts = Converter.SplitInParts(raw, 8);
                            foreach (var data in sliceInParts)
                            {
                                DataToWrite.Add(data.ToString());
                            }
                            while (DataToWrite.Last().Length < 8)
                            {
                                DataToWrite[DataToWrite.Count - 1] += END;
                            }
                        }
                        else if (DataService.getInstance().RawTag is TagQp)
                        {
                            raw = Tools.generateBleHeader(raw) + raw + END;
                            var sliceInParts = Converter.SplitInParts(raw, 8);
                            foreach (var data in sliceInParts)
                            {
                                DataToWrite.Add(data.ToString());
                            }
                            while (DataToWrite.Last().Length < 8)
                            {
                                DataToWrite[DataToWrite.Count - 1] += END;
                            }
                        }
                        else if (DataService.getInstance().RawTag is TagLora)
                        {
                            raw = Tools.generateBleHeader(raw) + raw + END;
                            var sliceInParts = Converter.SplitInParts(raw, 8);
                            foreach (var data in sliceInParts)
                            {
                                DataToWrite.Add(data.ToString());
                            }
                            while (DataToWrite.Last().Length < 8)
                            {
                                DataToWrite[DataToWrite.Count - 1] += END;
                            }
                        }

                        // Writing starts at page 4, so pages 0 to 3 are left as they are.
                        int index = 4;
                        foreach (var stringRaw in DataToWrite)
                        {
                            byte[] byteRaw = Converter.StringToByteArray(stringRaw);
                            tag.WritePage(index, byteRaw);
                            index++;
                            // After page 223 the next chunk goes to page 0 of sector 1.
                            if (index >= 224)
                            {
                                if (!changeSector(tag, 1))
                                {
                                    throw new TagLostException();
                                }
                                index = 0;
                            }
                        }

                    }
                    else
                    {
                        // Zero-fills 351 pages starting at page 4; the index wraps to page 0 of
                        // sector 1 after page 225.
                        int index = 4;
                        byte[] byteRaw = new byte[4];
                        for(int i = 0; i <= 350; i++)
                        {
                            tag.WritePage(index, byteRaw);
                            index++;
                            if (index >= 226)
                            {
                                if (!changeSector(tag, 1))
                                {
                                    throw new TagLostException();
                                }
                                index = 0;
                            }
                        }
                    }
                    tag.Close();
                    // Write mode ends here, and OnTagDiscovered also stores the returned true.
                    this.isReading = true;
                    MessagingCenter.Send<App, string>((App)Xamarin.Forms.Application.Current, "WRITE_OK", string.Empty);
                    return true;

            }
            catch (Exception)
            {
                // A tag of another technology has no MifareUltralight, so there is nothing to close.
                tag?.Close();
                this.isReading = true;
                MessagingCenter.Send<App, string>((App)Xamarin.Forms.Application.Current, "FAIL_TAG", string.Empty);
                return false;
            }
        }

    }

}
