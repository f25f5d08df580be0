using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;



namespace Palladium.Common.Helpers
{
    /// <summary>
    /// Symmetric Rijndael encryption of ASCII text with a string key, producing Base64. Both
    /// directions share the same IV, the key shaping, and the mode handling.
    /// </summary>
    public static class EncryptionHelper
    {
        #region Encryption
        /// <summary>
        /// Encrypts a string
        /// </summary>
        /// <param name="vstrTextToBeEncrypted">Text to be encrypted</param>
        /// <param name="vstrEncryptionKey">Key to Encrypt the String</param>
        /// <returns>Encrypted String</returns>
        public static string EncryptString(string vstrTextToBeEncrypted, string vstrEncryptionKey)
        {

            try
            {

                //Check if string contains blank or null value, if yes then return string unchanged
                if (string.IsNullOrEmpty(vstrTextToBeEncrypted) || string.IsNullOrWhiteSpace(vstrTextToBeEncrypted))
                    return vstrTextToBeEncrypted;

                // The text is encoded as ASCII, so any character above 127 is encrypted as '?' and
                // cannot be recovered.
                byte[] bytDataToBeEncrypted = null;
                byte[] bytEncryptionKey = null;
                byte[] bytEncrypted = null;
                // DecryptString uses this same IV. Changing it on only one side leaves existing
                // ciphertext unreadable.
                byte[] bytIV = new byte[16] { 121, 241, 10, 1, 132, 74, 11, 39, 255, 91, 45, 78, 14, 211, 22, 62 };

                MemoryStream objMemoryStream = new MemoryStream();
                RijndaelManaged objRijndaelManaged = null;

                //Remove any null characters from Text To Be Encrypted
                vstrTextToBeEncrypted = StripNullCharacters(vstrTextToBeEncrypted);

                //Converting Text To Be Encrypted to ASCII byte codes
                bytDataToBeEncrypted = Encoding.ASCII.GetBytes(vstrTextToBeEncrypted);

                //Take only the first 32 characters of the key, or pad it with X up to 32 characters
                if (vstrEncryptionKey.Length >= 32)
                    vstrEncryptionKey = vstrEncryptionKey.Substring(0, 32);
                else
                {
                    // The key is always cut or padded to exactly 32 ASCII characters, which gives
                    // a 256-bit key. For example, "abc" becomes "abc" followed by 29 X characters.
                    // A null key throws here.
                    vstrEncryptionKey = vstrEncryptionKey.PadRight(32, Convert.ToChar("X"));
                }

                //Converting encryption key to ASCII byte codes
                bytEncryptionKey = Encoding.ASCII.GetBytes(vstrEncryptionKey);

                //Using RijndaelManaged object for encryption
                objRijndaelManaged = new RijndaelManaged();
                // Decryption tries CFB first, so this mode must stay in step with funDecrypt.
                objRijndaelManaged.Mode = CipherMode.CFB;


                CryptoStream objCryptoStream = new CryptoStream(objMemoryStream, objRijndaelManaged.CreateEncryptor(bytEncryptionKey, bytIV), CryptoStreamMode.Write);

                //Writing Data using CryptoStream
                objCryptoStream.Write(bytDataToBeEncrypted, 0, bytDataToBeEncrypted.Length);
                // The final padded block is written only by FlushFinalBlock, so it must run before
                // ToArray reads the stream.
                objCryptoStream.FlushFinalBlock();

                //Encrypted byte array
                bytEncrypted = objMemoryStream.ToArray();
                objMemoryStream.Close();
                objCryptoStream.Close();

                //Converting Encrypted Byte Array to String
                return Convert.ToBase64String(bytEncrypted);
            }
            catch (Exception objException)
            {
                //Throwing an Exception from Library
                throw objException;
            }
        }
        #endregion

        #region Decryption
        /// <summary>
        /// Decrypts a string
        /// </summary>
        /// <param name="vstrStringToBeDecrypted">String to Be Decrypted</param>
        /// <param name="vstrDecryptionKey">Key to Decrypt the String</param>
        /// <returns>Decrypted String</returns>
        public static string DecryptString(string vstrStringToBeDecrypted, string vstrDecryptionKey)
        {
            try
            {
                //Check if string contains blank or null value, if yes then return string unchanged
                if (string.IsNullOrEmpty(vstrStringToBeDecrypted) || string.IsNullOrWhiteSpace(vstrStringToBeDecrypted))
                    return vstrStringToBeDecrypted;

                bool blnUseCipher = true;
                byte[] bytDataToBeDecrypted = null;
                byte[] bytTemp = null;
                byte[] bytIV = new byte[16] { 121, 241, 10, 1, 132, 74, 11, 39, 255, 91, 45, 78, 14, 211, 22, 62 };
                RijndaelManaged objRijndaelManaged = new RijndaelManaged();
                MemoryStream objMemoryStream = null;
                CryptoStream objCryptoStream = null;
                byte[] bytDecryptionKey = null;
                int intLength = 0;
                try
                {
                    // On a CryptographicException the text is tried once more in CBC mode. An
                    // error from that second attempt goes to the caller. Invalid Base64 raises
                    // FormatException and is not retried.
                    return funDecrypt(vstrStringToBeDecrypted, vstrDecryptionKey, blnUseCipher, bytDataToBeDecrypted, bytTemp, bytIV, objRijndaelManaged, objMemoryStream, objCryptoStream, bytDecryptionKey, intLength);
                }
                catch (CryptographicException)
                {
                    if (blnUseCipher)
                    {
                        blnUseCipher = false;
                        return funDecrypt(vstrStringToBeDecrypted, vstrDecryptionKey, blnUseCipher, bytDataToBeDecrypted, bytTemp, bytIV, objRijndaelManaged, objMemoryStream, objCryptoStream, bytDecryptionKey, intLength);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return null;
            }
            catch (Exception objException)
            {
                //Throwing an Exception from Library
                throw objException;
            }
        }

        /// <summary>
        /// Performs one decryption attempt in the mode selected by blnUseCipher. The arrays,
        /// streams and length passed in are replaced inside, so nothing comes back to the caller
        /// through them.
        /// </summary>
        private static string funDecrypt(string vstrStringToBeDecrypted, string vstrDecryptionKey,
                                            bool blnUseCipher, byte[] bytDataToBeDecrypted, byte[] bytTemp, byte[] bytIV,
                                            RijndaelManaged objRijndaelManaged, MemoryStream objMemoryStream, CryptoStream objCryptoStream, byte[] bytDecryptionKey,
                                            int intLength)
        {
            //Converting Text To Be Decrypted from Base64 to bytes
            bytDataToBeDecrypted = Convert.FromBase64String(vstrStringToBeDecrypted);
            intLength = vstrDecryptionKey.Length;

            if (intLength >= 32)
                vstrDecryptionKey = vstrDecryptionKey.Substring(0, 32);
            else
            {
                intLength = vstrDecryptionKey.Length;
                // Uses the same 32-character key rule as EncryptString, so the same key string
                // gives the same key bytes.
                vstrDecryptionKey = vstrDecryptionKey.PadRight(32, Convert.ToChar("X"));
            }

            //Converting decryption key to ASCII byte codes
            bytDecryptionKey = Encoding.ASCII.GetBytes(vstrDecryptionKey);

            // The buffer is one byte longer than the ciphertext, and plaintext is never longer
            // than that. The unused tail stays zero and is stripped afterwards. For example, a
            // 16-byte ciphertext holding "hello" leaves 12 trailing zero bytes.
            bytTemp = new byte[bytDataToBeDecrypted.Length + 1];

            using (objMemoryStream = new MemoryStream(bytDataToBeDecrypted))
            {
                // The mode is set on each attempt because the same RijndaelManaged instance is
                // reused for the CBC retry.
                objRijndaelManaged.Mode = blnUseCipher ? CipherMode.CFB : CipherMode.CBC;

                //CryptoStream object for decryption
                using (objCryptoStream = new CryptoStream(objMemoryStream, objRijndaelManaged.CreateDecryptor(bytDecryptionKey, bytIV), CryptoStreamMode.Read))
                {
                    //Used to read decrypted Text from CryptoStream Object
                    objCryptoStream.Read(bytTemp, 0, bytTemp.Length);
                }
            }

            //Converting bytes to string
            //Get the string and remove the trailing null characters from the decrypted string
            return StripNullCharacters(Encoding.ASCII.GetString(bytTemp));
        }

        /// <summary>
        /// Null characters become spaces before trimming. As a result, leading and trailing
        /// whitespace in the original text does not survive an encrypt and decrypt round trip.
        /// </summary>
        private static string StripNullCharacters(string vstrStringWithNulls)
        {
            //Replaces null characters with spaces and trims the result
            vstrStringWithNulls = vstrStringWithNulls.Replace('\0', ' ').Trim();
            return vstrStringWithNulls;
        }
        #endregion
    }
}
