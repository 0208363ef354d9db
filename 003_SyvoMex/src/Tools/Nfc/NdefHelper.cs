/*
 * Produces the NFC buffer for one configuration as a hex string. A new NDefBlockMessageFormatter
 * receives a single block, and the bytes it formats become uppercase hex pairs once the dashes
 * from BitConverter.ToString are removed, so two bytes give four characters. The two methods
 * differ only in whether the block is passed as text or as bytes.
 */
using System;

namespace SyvoMex.Tools.Nfc
{
    public class NdefHelper
    {
        public static string getFormattedBuffer(string configuration)
        {
            NDefBlockMessageFormatter blockFormatter = new NDefBlockMessageFormatter();
            blockFormatter.addNdefBlock(configuration);

            return BitConverter.ToString(blockFormatter.getFormattedNfcBuffer()).Replace("-", "");
        }

        public static string getFormattedBufferElason(byte [] configuration)
        {
            NDefBlockMessageFormatter blockFormatter = new NDefBlockMessageFormatter();
            blockFormatter.addNdefBlock(configuration);

            return BitConverter.ToString(blockFormatter.getFormattedNfcBuffer()).Replace("-", "");
        }
    }
}
