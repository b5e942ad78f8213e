/*
 * Encrypts and decrypts strings with Rijndael in CBC mode, 256-bit blocks and PKCS7 padding,
 * passing ciphertext as Base64. Both methods build identical cipher settings, so decryption needs
 * the same key and IV strings that were used to encrypt.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Telravo {
	public static class StringCipher
    {
        public static string Decrypt(string keyString, string ivString, string cipherString)
        {
            byte[] cipherBytes = Convert.FromBase64String(cipherString);
            byte[] plainText = new byte[cipherBytes.Length];
            MemoryStream ms = new MemoryStream(cipherBytes);
            CryptoStream cs;
            string plainTextString;

            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            rijndaelCipher.Padding = PaddingMode.PKCS7;
            rijndaelCipher.Mode = CipherMode.CBC;
            // A 256-bit block is wider than AES's fixed 128 bits, so plain AES tools cannot read
            // this output.
            rijndaelCipher.KeySize = 256;
            rijndaelCipher.BlockSize = 256;


            // The key must encode to 16, 24 or 32 ASCII bytes and the IV to 32, matching the
            // block, or creating the transform throws.
            byte[] key = Encoding.ASCII.GetBytes(keyString);
            byte[] iv = Encoding.ASCII.GetBytes(ivString);

            ICryptoTransform decryptor = rijndaelCipher.CreateDecryptor(key, iv);

            cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);

            cs.Read(plainText, 0, plainText.Length);

            plainTextString = System.Text.Encoding.ASCII.GetString(plainText);

            return plainTextString;
        }

        public static string Encrypt(string keyString, string ivString, string plainString)
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            rijndaelCipher.Padding = PaddingMode.PKCS7;
            rijndaelCipher.Mode = CipherMode.CBC;
            rijndaelCipher.KeySize = 256;
            rijndaelCipher.BlockSize = 256;
            byte[] key = Encoding.ASCII.GetBytes(keyString);
            byte[] iv = Encoding.ASCII.GetBytes(ivString);
            ICryptoTransform encryptor = rijndaelCipher.CreateEncryptor(key, iv);
            MemoryStream cipherStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(cipherStream, encryptor, CryptoStreamMode.Write);
            // Non-ASCII characters become '?' here and do not survive a round trip.
            byte[] inputBytes = Encoding.ASCII.GetBytes(plainString);
            cryptoStream.Write(inputBytes, 0, inputBytes.Length);
            cryptoStream.FlushFinalBlock();
            // Example: 40 input bytes pad to 64, two blocks, giving 88 Base64 characters; exactly
            // 32 bytes still gains a full padding block.
            byte[] cipherBytes = cipherStream.ToArray();

            return Convert.ToBase64String(cipherBytes);
        }
    }
}
