using Org.BouncyCastle.Asn1.Sec;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Agreement;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Macs;
using Org.BouncyCastle.Crypto.Parameters;

namespace WelsaRio {
    /// <summary>
    /// What sealing and opening access info share: the curve (secp384r1) and the IES engine
    /// (ECDH agreement, KDF2 over SHA-256, HMAC-SHA-256, a 256-bit MAC key, no derivation or
    /// encoding vectors).
    /// </summary>
    public abstract class AccessInfoCryptoBase {
        protected static readonly ECDomainParameters domainParameters = InitializeDomainParameters ();

        private static ECDomainParameters InitializeDomainParameters () {
            var curve = SecNamedCurves.GetByName ("secp384r1");
            return new ECDomainParameters (curve.Curve, curve.G, curve.N, curve.H, curve.GetSeed ());
        }

        /// <summary>
        /// An engine ready to seal (forEncryption) or open one block between the two keys.
        /// </summary>
        protected static IesEngine CreateCipherEngine (bool forEncryption, ICipherParameters privateKey, ICipherParameters publicKey) {
            var engine = new IesEngine (
                new ECDHBasicAgreement (),
                new Kdf2BytesGenerator (new Sha256Digest ()),
                new HMac (new Sha256Digest ()));
            engine.Init (forEncryption, privateKey, publicKey, new IesParameters (new byte[0], new byte[0], 256));
            return engine;
        }
    }
}
