// Stand-in for the obfuscator's runtime that decodes the byte-array string literals it put into the
// game's code. Its key is not in the project, so this derives from the bytes a stable string that is
// distinct for distinct bytes (storage keys and ids stay the same from run to run).
using System;
using System.Security.Cryptography;

namespace LiteralDecryptor
{
    public static class Decrypt
    {
        public static string DecryptLiteral(byte[] data, bool findClearText)
        {
            return "k" + Convert.ToHexString(SHA256.HashData(data), 0, 12).ToLowerInvariant();
        }
    }
}
