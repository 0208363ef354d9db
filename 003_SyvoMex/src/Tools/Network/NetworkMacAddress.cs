/*
 * Builds and reads back an encrypted token that carries a network hardware address of the machine.
 * GetMacAddress picks the address. GetToken encrypts ASCII text with AES under the class's fixed
 * key and packs the ciphertext and the vector returned by Encrypt into a JSON key object.
 * ExtractMacAdressFromToken reverses those steps with the same key. Both token methods turn any
 * exception into an empty string, so callers cannot tell a malformed token from a wrong key.
 */
using System;
using System.Net.NetworkInformation;

namespace SyvoMex.Tools.Network
{
    public class NetworkMacAddress
    {
        private const string internal_key_32bits = "REPLACE_WITH_64_HEX_CHARACTER_KEY";
        private const char C_SEP = ';';
        private const string KEY_TOKEN = "token=";
        private const string KEY_VI = "modulo=";

        /// <summary>
        /// Extension and file dialog filter for saved token files; the filter pairs a label with
        /// the *.etoken pattern.
        /// </summary>
        public static readonly string TOKEN_EXTENSION = "etoken";
        public static readonly string TOKEN_FILTER = "JALNOTOR Token File | *.etoken";

        public static string GetMacAddress()
        {
            string macAddress = string.Empty;
            long maxSpeed = -1;

            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                Console.WriteLine("Found MAC Address: " + nic.GetPhysicalAddress() + " Type: " + nic.NetworkInterfaceType);

                string tempMac = nic.GetPhysicalAddress().ToString();
                // Keeps the fastest interface whose address text has at least 12 characters. The
                // strict comparison keeps the first of equally fast interfaces. If none qualifies,
                // the result is an empty string.
                if (nic.Speed > maxSpeed
                    && !string.IsNullOrEmpty(tempMac)
                    && tempMac.Length >= 12)
                {
                    Console.WriteLine("New Max Speed = " + nic.Speed + ", MAC: " + tempMac);
                    maxSpeed = nic.Speed;
                    macAddress = tempMac;
                }
            }

            return macAddress;

        }

        public static string GetToken(string info)
        {
            string toret = string.Empty;
            // This one-byte array is replaced by the vector that Encrypt returns through its out
            // parameter.
            byte[] vi = new byte[1];
            try
            {
                byte[] _encryptedData = Crypto.AESKeys.Encrypt(System.Text.Encoding.ASCII.GetBytes(info), Crypto.Utils.ConversionTools.ToByteArray(internal_key_32bits), out vi);
                Crypto.KeyGenericObject keyToret = new Crypto.KeyGenericObject();
                keyToret.type = Crypto.EnuKeyType.jalnotor_user_token;
                // The stored text has the form token=<ciphertext>;modulo=<vector>.
                // ExtractMacAdressFromToken splits it on the separator and on the last '=' in each
                // part.
                keyToret.key = string.Format("{0}{1}{2}{3}{4}", KEY_TOKEN, Crypto.Utils.ConversionTools.ByteArrayToString(_encryptedData), C_SEP, KEY_VI, Crypto.Utils.ConversionTools.ByteArrayToString(vi));
                toret = keyToret.toJson();
            }
            catch
            {
                toret = string.Empty;
            }

            return toret;
        }

        public static string GetTokenMacAddress()
        {
            return GetToken(GetMacAddress());
        }

        public static string ExtractMacAdressFromToken(string token)
        {
            string toret = string.Empty;
            try
            {
                Crypto.KeyGenericObject keyFromJson = new Crypto.KeyGenericObject();
                if (keyFromJson.fromJson(token))
                {
                    // Tokens of any other key type give an empty string, as do keys with fewer
                    // than two parts.
                    if (keyFromJson.type.Equals(Crypto.EnuKeyType.jalnotor_user_token))
                    {
                        string[] splitKey = keyFromJson.key.Split(C_SEP);
                        if (splitKey.Length >= 2)
                        {
                            // Everything up to the last '=' is treated as the label and dropped.
                            // The order of the two parts matters, but the label text is not
                            // checked.
                            byte[] _encryptedData = Crypto.Utils.ConversionTools.ToByteArray(splitKey[0].Substring(splitKey[0].LastIndexOf("=") + 1));
                            byte[] vi = Crypto.Utils.ConversionTools.ToByteArray(splitKey[1].Substring(splitKey[1].LastIndexOf("=") + 1));

                            // Decryption needs the same key constant that GetToken used. The
                            // result is decoded as ASCII, the encoding used before encrypting.
                            byte[] _decryptedData = Crypto.AESKeys.Decrypt(_encryptedData, Crypto.Utils.ConversionTools.ToByteArray(internal_key_32bits), vi);
                            toret = System.Text.Encoding.ASCII.GetString(_decryptedData);
                        }
                    }
                }
            }
            catch
            {
                toret = string.Empty;
            }

            return toret;
        }
    }
}
