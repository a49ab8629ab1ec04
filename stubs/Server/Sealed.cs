// Stand-in for the back end's side of the app's sealed payloads (WelsaRio.AccessInfoEncryptor,
// ZendaNex.Crypto.AesGcm).
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Org.BouncyCastle.Asn1.Sec;
using Org.BouncyCastle.Crypto.Agreement;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Macs;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;

namespace Server
{
    /// <summary>
    /// Opens what the app seals to the back end's public key: the encoded one-time public key of the
    /// sender (an uncompressed P-384 point), then an IES block (ECDH, KDF2/SHA-256, HMAC-SHA-256).
    /// Answers to the sequence login are sealed with the AES-256 key the app sends: a 16-byte nonce,
    /// then GCM ciphertext and its 128-bit tag.
    /// </summary>
    public static class Sealed
    {
        static readonly ECDomainParameters domain = fromCurve();
        static readonly SecureRandom random = new SecureRandom();

        static ECDomainParameters fromCurve()
        {
            var curve = SecNamedCurves.GetByName("secp384r1");
            return new ECDomainParameters(curve.Curve, curve.G, curve.N, curve.H, curve.GetSeed());
        }

        /// <summary>The private key the server holds (hex), set from the catalog at start.</summary>
        public static string PrivateKeyHex { get; set; }

        static IesEngine createEngine()
        {
            return new IesEngine(new ECDHBasicAgreement(), new Kdf2BytesGenerator(new Sha256Digest()), new HMac(new Sha256Digest()));
        }

        /// <summary>
        /// Returns the plain bytes, or null when the payload cannot be opened with the key held
        /// here.
        /// </summary>
        public static byte[] Open(byte[] sealedBytes)
        {
            try
            {
                int pointLength = 1 + 2 * ((domain.Curve.FieldSize + 7) / 8);
                var senderKey = new ECPublicKeyParameters(domain.Curve.DecodePoint(sealedBytes.AsSpan(0, pointLength).ToArray()), domain);
                var ownKey = new ECPrivateKeyParameters(new BigInteger(PrivateKeyHex, 16), domain);
                var engine = createEngine();
                engine.Init(false, ownKey, senderKey, new IesParameters(new byte[0], new byte[0], 256));
                return engine.ProcessBlock(sealedBytes, pointLength, sealedBytes.Length - pointLength);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string OpenString(byte[] sealedBytes)
        {
            var bytes = Open(sealedBytes);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        public static string OpenCompressedString(byte[] sealedBytes)
        {
            var bytes = Open(sealedBytes);
            if (bytes == null)
                return null;
            using var input = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress);
            using var reader = new StreamReader(input, Encoding.UTF8);
            return reader.ReadToEnd();
        }

        /// <summary>
        /// Gzips the text and seals it with the app's AES-256 key (nonce, ciphertext, tag).
        /// </summary>
        public static byte[] SealCompressedWithKey(string text, byte[] key)
        {
            var packed = new MemoryStream();
            using (var gzip = new GZipStream(packed, CompressionMode.Compress, true))
            {
                var bytes = Encoding.UTF8.GetBytes(text);
                gzip.Write(bytes, 0, bytes.Length);
            }
            var plain = packed.ToArray();
            var nonce = new byte[16];
            random.NextBytes(nonce);
            var gcm = new GcmBlockCipher(new AesEngine());
            gcm.Init(true, new AeadParameters(new KeyParameter(key), 128, nonce));
            var output = new byte[nonce.Length + gcm.GetOutputSize(plain.Length)];
            Buffer.BlockCopy(nonce, 0, output, 0, nonce.Length);
            int length = gcm.ProcessBytes(plain, 0, plain.Length, output, nonce.Length);
            gcm.DoFinal(output, nonce.Length + length);
            return output;
        }
    }
}
