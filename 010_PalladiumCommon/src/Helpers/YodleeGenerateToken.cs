/*
 * Encrypts a UTF-8 string with an RSA public key given as PEM text, using BouncyCastle PKCS#1
 * padding, and returns the result as lowercase hex. The input is cut into chunks no larger than
 * the input block size, each chunk is encrypted separately, and the cipher blocks are joined in
 * order.
 */
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Palladium.Common.Helpers
{
    public class YodleeGenerateToken
    {
        public string _yodleeeUser;

        public YodleeGenerateToken()
        {
        }

        public string EncryptCredentail(string plainText, string publicKey)
        {
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            RsaKeyParameters publicKeyParams;
            using (var tr = new StringReader(publicKey))
            {
                // The PEM must hold an RSA public key; any other kind of object fails this cast.
                publicKeyParams = (RsaKeyParameters)new PemReader(tr).ReadObject();
            }
            Pkcs1Encoding pkcsEncoding = new Pkcs1Encoding(new RsaEngine());
            pkcsEncoding.Init(true, publicKeyParams);
            int plainTextSize = plainTextBytes.Length;
            // For a 2048-bit key this is 245 bytes, so a 300-byte input makes two 256-byte blocks,
            // giving 1024 hex characters; an empty input returns an empty string.
            int inputBlockSize = pkcsEncoding.GetInputBlockSize();
            List<byte> encrypted = new List<byte>();
            for (int i = 0; i < plainTextSize; i = i + inputBlockSize)
            {
                var inputLength = Math.Min(inputBlockSize, plainTextSize - i);
                byte[] sig = pkcsEncoding.ProcessBlock(plainTextBytes, i, inputLength);
                encrypted.AddRange(sig);
            }
            return ByteArrayToString(encrypted.ToArray());
        }

        public static string ByteArrayToString(byte[] ba)
        {
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2}", b);

            return hex.ToString();
        }
    }
}
