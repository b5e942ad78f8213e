// Stand-in for Unity IAP 1.x's UnityEngine.Purchasing.Security (no store available here) and the GooglePlayTangle/AppleTangle
// classes its obfuscator generates into a project: no keys, and no receipt is valid but the ones the stand-in store issued
// for a purchase that a test paid (see Purchasing.cs).
using System;

namespace UnityEngine.Purchasing.Security
{
    public interface IPurchaseReceipt { }

    public class IAPSecurityException : Exception
    {
        public IAPSecurityException() { }
        public IAPSecurityException(string message) : base(message) { }
    }

    public class CrossPlatformValidator
    {
        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId) { }

        /// <summary>Nothing is bought here, so no receipt checks out, but one the stand-in store issued (once).</summary>
        public IPurchaseReceipt[] Validate(string unityIAPReceipt)
        {
            if (unityIAPReceipt != null && StandInStore.IssuedReceipts.Remove(unityIAPReceipt))
                return new IPurchaseReceipt[0];
            throw new IAPSecurityException("no store: the receipt cannot be validated");
        }
    }

    public class GooglePlayTangle
    {
        public static byte[] Data() { return new byte[0]; }
    }

    public class AppleTangle
    {
        public static byte[] Data() { return new byte[0]; }
    }
}
