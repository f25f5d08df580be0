using System;
using System.Security.Cryptography;
using System.Text;

namespace Palladium.BusinessService.Zaltetro
{
    public class GuidCreation
    {
        static readonly Guid AppNamespace = System.Guid.Parse("12345678-1234-1234-1234-123456789abc");

        public static Guid CreateNameBasedGuid(Guid guid1, Guid guid2)
        {
            // Both GUIDs use the default hyphenated format, so each adds 36 characters. Changing
            // the format, the order or the namespace changes every identifier already stored.
            string combinedInput = guid1.ToString() + guid2.ToString();
            Guid newGuid = AppNamespace;

            // Convert the GUID to a byte array
            byte[] guidBytes = newGuid.ToByteArray();
            byte[] inputBytes = Encoding.UTF8.GetBytes(combinedInput);

            // Combine the GUID bytes with the input bytes
            byte[] combinedBytes = new byte[guidBytes.Length + inputBytes.Length];
            Buffer.BlockCopy(guidBytes, 0, combinedBytes, 0, guidBytes.Length);
            Buffer.BlockCopy(inputBytes, 0, combinedBytes, guidBytes.Length, inputBytes.Length);

            // Compute the SHA1 hash
            using (SHA1 sha1 = SHA1.Create())
            {
                byte[] hashBytes = sha1.ComputeHash(combinedBytes);

                // Use the first 16 bytes for the new GUID
                byte[] newGuidBytes = new byte[16];
                // SHA-1 gives 20 bytes, and only the first 16 are kept.
                Array.Copy(hashBytes, 0, newGuidBytes, 0, 16);

                // Set the version to 5 (SHA-1 based)
                newGuidBytes[6] = (byte)((newGuidBytes[6] & 0x0F) | 0x50);

                // Set the variant to DCE 1.1
                newGuidBytes[8] = (byte)((newGuidBytes[8] & 0x3F) | 0x80);

                // Create and return the new GUID
                newGuid = new Guid(newGuidBytes);
            }
            return newGuid;
        }


        public static Guid GenerateDeterministicGuidForProducts(string obberenPartNumberId, int zaltetroProductId)
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                // With no separator, part "A1" with product 23 and part "A12" with product 3 give
                // the same identifier. A null part number hashes only the product number.
                string input = obberenPartNumberId + zaltetroProductId.ToString();
                byte[] hashBytes = sha1.ComputeHash(Encoding.UTF8.GetBytes(input));
                byte[] guidBytes = new byte[16];
                Array.Copy(hashBytes, guidBytes, 16);
                // Version and variant bits are left as hashed.
                return new Guid(guidBytes);
            }
        }
    }

}
