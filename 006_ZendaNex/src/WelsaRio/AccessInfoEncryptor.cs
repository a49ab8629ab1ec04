/*
 * Seals text or bytes to a single elliptic-curve public key, optionally gzip-compressing UTF-8
 * text first. Every entry point funnels into the offset/count overload, which makes a fresh key
 * pair per call, runs the base class's cipher engine with its private half and the target public
 * key, and prefixes the output with the new public point's encoding. The target key is looked up
 * again on every seal.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using ZendaNex;

namespace WelsaRio {
    public class AccessInfoEncryptor : AccessInfoCryptoBase {
        // Read at each seal: the key of the app's settings (section App) once the host is up and one
        // is set there, else this one.
        protected static ECPublicKeyParameters publicKey => InitializePublicKey ();

        private static ECPublicKeyParameters InitializePublicKey () {
            // Any null along this chain, meaning no host services, no registered options or no key
            // set, falls through to the built-in hex key.
            var settingsKey = Host.Services?.GetService<IOptions<AppOptions>> ()?.Value.AccessInfoPublicKey;
            return new ECPublicKeyParameters (
                domainParameters.Curve.DecodePoint (
                    Org.BouncyCastle.Utilities.Encoders.Hex.Decode (string.IsNullOrEmpty (settingsKey) ? "0496099060a1a4b35f753f55bd71d1cb369ce8828af94892235e79565372ef69bb370f78edf81939f6d7db5264ca7b796d09878c5b4a13aaa7c836fe7f5da189dc390e49a99752c6e849481f6ba552dfdc0a72e6f51cd5a14c4419bc640dbf4f95" : settingsKey)), domainParameters);
        }

        public static byte [] EncryptBytes (byte [] plaintext) {
            // Null input yields null rather than throwing.
            return plaintext == null ? null : EncryptBytes (plaintext, 0, plaintext.Length);
        }

        public static byte [] EncryptBytes (byte [] plaintext, int offset, int count) {
            // A new random key pair on each call makes two seals of the same input differ.
            var ecKeyGenerationParameters = new ECKeyGenerationParameters (domainParameters, new SecureRandom ());
            var generator = new ECKeyPairGenerator ();
            generator.Init (ecKeyGenerationParameters);
            var aKeyPair = generator.GenerateKeyPair ();

            var ciphertext = CreateCipherEngine (true, aKeyPair.Private, publicKey).ProcessBlock (plaintext, offset, count);

            // Readers must split this encoded point off the front before handing the rest to the
            // engine.
            var aPublicKey = ((ECPublicKeyParameters)aKeyPair.Public).Q.GetEncoded ();

            var fullCiphertext = new byte[aPublicKey.Length + ciphertext.Length];
            Buffer.BlockCopy (aPublicKey, 0, fullCiphertext, 0, aPublicKey.Length);
            Buffer.BlockCopy (ciphertext, 0, fullCiphertext, aPublicKey.Length, ciphertext.Length);

            return fullCiphertext;
        }

        public static byte [] Encrypt (string input) {
            return EncryptBytes (Encoding.UTF8.GetBytes (input));
        }

        public static byte [] EncryptCompressed (string input) {
            var inputBytes = Encoding.UTF8.GetBytes (input);

            using (var compressedStream = new MemoryStream (inputBytes.Length)) {
                // leaveOpen keeps compressedStream usable after the GZipStream is disposed, and
                // that disposal writes the final gzip block.
                using (var dataStream = new GZipStream (compressedStream, CompressionMode.Compress, true))
                using (var inputStream = new MemoryStream (inputBytes)) {
                    inputStream.CopyTo (dataStream);
                }

                // A MemoryStream built with a capacity exposes its buffer, and Count is the
                // written length, not the capacity.
                compressedStream.TryGetBuffer (out ArraySegment<byte> segment);
                return EncryptBytes (segment.Array, segment.Offset, segment.Count);
            }
        }
    }
}
