namespace LanlaNex.Platform.Security
{
    using System.Security.Permissions;
    using LanlaNex.Platform.Utility;

    /// <summary>
    /// Provides the public key used to sign the platform assemblies.
    /// </summary>
    public class CodeSigning
    {
        /// <summary>
        /// The public key, hex encoded.
        /// </summary>
        public const string PublicKeyString = "0024000004800000940000000602000000240000525341310004000001000100e54d96df78fd008e61f550d2c21b46999f5226749ccd2a35069494168271439bf220856e655714882d9f47d6dfcc83e5d78e9e1d0180467b8a5ffa0db378d4cd23b80b941ace900772f39af5f8f084cb5e84d6d28f84d1cc7e1d6829882b87e413dc560a809d7fda9a27e799640d2887885132e6e2521b3161045db8cd8c4b99";

        private static StrongNamePublicKeyBlob publicKey = null;
        private static object criticalSection = new object();
        /// <summary>
        /// The bytes are decoded once, when the type is initialized, and PublicKey returns that
        /// same array every time, so a caller that writes into it changes it for every later
        /// caller.
        /// </summary>
        private static readonly byte[] publicKeyBytes = HexEncoding.ToByteArray(PublicKeyString);

        private CodeSigning()
        {
        }

        /// <summary>
        /// Gets the public key as a strong name key blob.
        /// </summary>
        public static StrongNamePublicKeyBlob PublicKeyBlob
        {
            get
            {
                // The lock ensures only one blob is ever created; once created, the same instance
                // is returned to all callers.
                lock (criticalSection)
                {
                    if (publicKey == null)
                    {
                        publicKey = new StrongNamePublicKeyBlob(PublicKey);
                    }
                }

                return publicKey;
            }
        }

        /// <summary>
        /// Gets the public key bytes.
        /// </summary>
        public static byte[] PublicKey
        {
            get
            {
                return publicKeyBytes;
            }
        }
    }
}
